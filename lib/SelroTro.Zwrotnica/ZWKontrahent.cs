/*
 * Contractor queries for lists, discount profiles, export and blocked accounts, each returning a
 * DataTable through ZWBaza. Boolean parameters turn SQL filters on or off, and a zero opiekun id
 * means no restriction.
 */
using System;
using System.Data;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
    public class ZWKontrahent
    {
        /// <summary>
        /// Odbiorcy (kontr_id, skrot, fiks, trasa); obslugaId 0: wszyscy, inaczej tylko tego opiekuna.
        /// </summary>
        public DataTable ZaladujWszystkichKontrahentow(bool tylkoAktywni, int obslugaId)
        {
            // Only contractors of kind 'O' are returned; the left join keeps contractors without a
            // route, with trasa null.
            return ZWBaza.ZwrocTabele(
                "select k.kontr_id, k.skrot, k.fiks, t.kod trasa from kontrahent k left join trasa t on t.trasa_id = k.trasa_id " +
                "where k.rodzaj = 'O' and (not @p0 or k.aktywny) and (@p1 = 0 or k.nr_obslugi = @p1) order by k.skrot",
                tylkoAktywni, obslugaId);
        }

        /// <summary>
        /// typKontrahenta: 0 wszyscy, 1 odbiorcy, 2 dostawcy; aktywny jako T/N.
        /// </summary>
        public DataTable ZaladujNazwyWszystkichKontrahentow(int typKontrahenta)
        {
            // substr('OD', n, 1) maps 1 to 'O' and 2 to 'D', so the type number selects recipients
            // or suppliers.
            return ZWBaza.ZwrocTabele(
                "select skrot, case when aktywny then 'T' else 'N' end aktywny from kontrahent " +
                "where @p0 = 0 or rodzaj = substr('OD', @p0, 1) order by skrot", typKontrahenta);
        }

        public DataTable ReturnContractorDiscountProfile(bool onlyActive)
        {
            // With onlyActive false, the condition holds for every row and inactive contractors
            // are listed too.
            return ZWBaza.ZwrocTabele(
                "select kontr_id, skrot, nr_profilu_rabat, case when aktywny then 'T' else 'N' end aktywny from kontrahent " +
                "where aktywny or not @p0 order by skrot", onlyActive);
        }

        /// <summary>
        /// Dane kontrahentów opiekuna obslugaId (0: wszystkich); dostawców tylko dla administratora.
        /// </summary>
        public DataTable EksportKontrahentow(bool tylkoAktywni, int obslugaId, bool admin)
        {
            // Quoted aliases keep the exact Polish headers in the returned columns. Without admin
            // only kind 'O' rows pass, and any kind other than 'D' is labelled Odbiorca.
            return ZWBaza.ZwrocTabele(
                "select k.skrot \"Skrót\", k.nazwa \"Nazwa\", k.fiks \"FIKS\", k.nip \"NIP\", k.adres \"Adres\", k.email \"E-mail\", " +
                "case k.rodzaj when 'D' then 'Dostawca' else 'Odbiorca' end \"Rodzaj\", t.kod \"Trasa\", s.nazwa \"Sposób płatności\", " +
                "u.nazwisko_imie \"Opiekun\", f.skrot \"Filia\", case when k.aktywny then 'T' else 'N' end \"Aktywny\" " +
                "from kontrahent k left join trasa t on t.trasa_id = k.trasa_id " +
                "left join s_sposob_platnosci s on s.sposob_platnosci_id = k.sposob_platnosci_id " +
                "left join uzytkownik u on u.uzyt_id = k.nr_obslugi left join filia f on f.filia_id = k.filia_id " +
                "where (k.aktywny or not @p0) and (@p1 = 0 or k.nr_obslugi = @p1) and (@p2 or k.rodzaj = 'O') order by k.skrot",
                tylkoAktywni, obslugaId, admin);
        }

        public DataRow ZaladujKontrahenta(int kontrId)
        {
            DataTable dt = ZWBaza.ZwrocTabele(CLKontrahent.Zapytanie + " where k.kontr_id = @p0", kontrId);
            // Returns the first matching row, or null when no contractor has that id.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Zablokowani kontrahenci: skrot, nazwa, powod_blokady, data_blokady.
        /// </summary>
        public DataTable ZaladujZablokowanychKontrahentow()
        {
            return ZWBaza.ZwrocTabele(
                "select skrot, nazwa, powod_blokady, data_blokady from kontrahent where zablokowany order by skrot");
        }
    }
}
