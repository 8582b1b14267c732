/*
 * Central database helper. Each query method opens a new Npgsql connection from the "Baza"
 * connection string and builds a command whose positional arguments become @p0, @p1 and so on. It
 * runs the command and disposes the connection before returning. Callers get a filled DataTable, a
 * single value, or an affected-row count, and Wiersze flattens a table into text rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Wspólny dostęp do bazy: połączenie z App.config, wartości przekazywane jako parametry
    /// @p0, @p1, ... w kolejności argumentów.
    /// </summary>
    public static class ZWBaza
    {
        public static string ConnectionString
        {
            // Read from configuration on every access; a missing "Baza" entry makes the indexer
            // return null, so this line throws.
            get { return ConfigurationManager.ConnectionStrings["Baza"].ConnectionString; }
        }

        public static NpgsqlConnection Polacz()
        {
            // The connection is returned already open, and the caller owns it and must dispose it.
            NpgsqlConnection polaczenie = new NpgsqlConnection(ConnectionString);
            polaczenie.Open();
            return polaczenie;
        }

        public static DataTable ZwrocTabele(string sql, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = Polacz())
            using (NpgsqlCommand polecenie = Polecenie(polaczenie, sql, parametry))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(polecenie))
            {
                DataTable dt = new DataTable();
                // Fill loads all rows into memory, so the table stays usable after the connection
                // is disposed.
                adapter.Fill(dt);
                return dt;
            }
        }

        public static object ZwrocWartosc(string sql, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = Polacz())
            using (NpgsqlCommand polecenie = Polecenie(polaczenie, sql, parametry))
            {
                object wynik = polecenie.ExecuteScalar();
                // Both a database NULL and a query with no rows come back as null to the caller.
                return wynik == DBNull.Value ? null : wynik;
            }
        }

        public static int Wykonaj(string sql, params object[] parametry)
        {
            using (NpgsqlConnection polaczenie = Polacz())
            using (NpgsqlCommand polecenie = Polecenie(polaczenie, sql, parametry))
            {
                return polecenie.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Wiersze tabeli jako pola rozdzielone "|" (wartości w bieżącej kulturze), każdy zakończony tekstem koniec.
        /// </summary>
        internal static string[] Wiersze(DataTable dt, string koniec = "")
        {
            // string.Join calls ToString on each value, so decimals and dates follow the current
            // culture and DBNull becomes empty text.
            return dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray) + koniec).ToArray();
        }

        private static NpgsqlCommand Polecenie(NpgsqlConnection polaczenie, string sql, object[] parametry)
        {
            NpgsqlCommand polecenie = new NpgsqlCommand(sql, polaczenie);
            for (int i = 0; i < parametry.Length; i++)
                polecenie.Parameters.AddWithValue("p" + i, parametry[i] ?? DBNull.Value);
            return polecenie;
        }
    }
}
