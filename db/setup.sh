#!/usr/bin/env bash
# Instaluje PostgreSQL (gdy go brak), uruchamia go, zakłada rolę i bazę z App.config i wczytuje schemat.
# Można uruchamiać wielokrotnie.
set -euo pipefail
cd "$(dirname "$0")/.."

polaczenie=$(grep -o 'connectionString="[^"]*"' App.config | head -1)
wartosc() { echo "$polaczenie" | grep -o "$1=[^;\"]*" | cut -d= -f2; }
baza=$(wartosc Database); rola=$(wartosc Username); haslo=$(wartosc Password)

if ! command -v pg_ctlcluster >/dev/null || [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi

wersja=$(ls /usr/lib/postgresql | sort -n | tail -1)
if ! pg_lsclusters -h | grep -q "^$wersja main"; then
    pg_createcluster "$wersja" main >/dev/null
fi
if ! pg_lsclusters -h | grep "^$wersja main" | grep -q online; then
    pg_ctlcluster "$wersja" main start
fi

jako_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtA "$@"; }
if [ -z "$(jako_postgres -c "select 1 from pg_roles where rolname = '$rola'")" ]; then
    jako_postgres -c "create role $rola login password '$haslo'"
fi
if [ -z "$(jako_postgres -c "select 1 from pg_database where datname = '$baza'")" ]; then
    jako_postgres -c "create database $baza owner $rola"
fi

PGOPTIONS="-c client_min_messages=warning" PGPASSWORD="$haslo" psql -h 127.0.0.1 -U "$rola" -d "$baza" -v ON_ERROR_STOP=1 -q -f db/schema.sql
echo "Baza $baza gotowa."
