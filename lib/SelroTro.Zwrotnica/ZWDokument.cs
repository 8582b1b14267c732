/*
 * Queries over warehouse documents: movement totals and stock for one article, a WZ report, and
 * sales-document headers. ZwrocWzRaport passes its grouping query to ZwrocPozycjeWz. That method
 * prepends a "wz" CTE holding one filtered row per WZ position with computed net, gross and unpaid
 * values, so the appended query selects from wz. Flags and sentinel arguments go in as SQL
 * parameters that switch filters or sums off inside the query; the SQL text itself does not
 * change.
 */
using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        /// <summary>
        /// Ilości z dokumentów artykułu w magazynie (0: we wszystkich) i jego stany:
        /// -rozchody|przychody|wz|rz|pozostało na PZ|wzd|braki|stan_calkowity|stan_wz|stan_rezerwacji.
        /// Wartości grup, których flaga nie jest ustawiona, są zerami.
        /// </summary>
        public string ObliczPrzychodyRozchody(int artId, int magazynId, bool przychodyRozchody, bool wz, bool rz, bool pozostalo, bool wzdBraki)
        {
            // The poz CTE flags whether each position leaves the chosen magazine (z_magazynu) and,
            // for 'M' documents, whether it enters it as target (do_magazynu). With magazynId 0
            // both flags hold everywhere, so an 'M' transfer counts in both outflows and inflows.
            // Each filtered sum falls back to 0 through coalesce when its flag is off or nothing
            // matches.
            DataTable dt = ZWBaza.ZwrocTabele(
                "with poz as (select d.rodzaj, d.doksp_id, p.ilosc, p.ilosc_na_stanie, (@p1 = 0 or d.nr_magazynu = @p1) z_magazynu, " +
                "d.rodzaj = 'M' and (@p1 = 0 or d.nr_magazynu_docelowego = @p1) do_magazynu " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id where p.art_id = @p0) " +
                "select r.*, s.* from (select " +
                "-coalesce(sum(ilosc) filter (where @p2 and z_magazynu and (rodzaj in ('W', 'M') or rodzaj = 'D' and doksp_id is not null)), 0) rozchody, " +
                "coalesce(sum(ilosc) filter (where @p2 and (z_magazynu and rodzaj in ('Z', '(') or do_magazynu)), 0) przychody, " +
                "coalesce(sum(ilosc) filter (where @p3 and z_magazynu and rodzaj = 'W' and doksp_id is null), 0) wz, " +
                "coalesce(sum(ilosc) filter (where @p4 and z_magazynu and rodzaj = 'R'), 0) rz, " +
                "coalesce(sum(ilosc_na_stanie) filter (where @p5 and (z_magazynu and rodzaj in ('Z', '(') or do_magazynu)), 0) pozostalo, " +
                "coalesce(sum(ilosc) filter (where @p6 and z_magazynu and rodzaj = 'D' and doksp_id is null), 0) wzd, " +
                "coalesce(sum(ilosc) filter (where @p6 and z_magazynu and rodzaj = 'B'), 0) braki from poz) r, " +
                "(select coalesce(sum(stan_calkowity), 0) stan_calkowity, coalesce(sum(stan_wz), 0) stan_wz, " +
                "coalesce(sum(stan_rezerwacji), 0) stan_rezerwacji " +
                "from artykul_magazyn where art_id = @p0 and (@p1 = 0 or nr_magazynu = @p1)) s",
                artId, magazynId, przychodyRozchody, wz, rz, pozostalo, wzdBraki);
            // Both subqueries are aggregates returning exactly one row, and their cross join gives
            // one row, so Rows[0] exists even for an article with no documents. Values are joined
            // using the current culture's formatting.
            return string.Join("|", dt.Rows[0].ItemArray);
        }

        /// <summary>
        /// Dokumenty WZ z sumami pozycji; dozaplatyFA/PG/N: nierozliczona część pozycji o danej akcji docelowej.
        /// </summary>
        public DataTable ZwrocWzRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int[] filie, int? sprzedawcaId)
        {
            // Grouping by dokmag_id gives one row per WZ. The filtered sums split the unpaid net
            // by each position's target action F, G or N; positions with any other target appear
            // only in dozaplaty.
            return ZwrocPozycjeWz(
                "select w.skrot, w.numer, sum(w.wartosc) netto, sum(w.poz_brutto - w.wartosc) vat, sum(w.poz_brutto) brutto, sum(w.poz_dozaplaty) dozaplaty, " +
                "coalesce(sum(w.poz_dozaplaty) filter (where w.poz_docelowo = 'F'), 0) dozaplatyfa, " +
                "coalesce(sum(w.poz_dozaplaty) filter (where w.poz_docelowo = 'G'), 0) dozaplatypg, " +
                "coalesce(sum(w.poz_dozaplaty) filter (where w.poz_docelowo = 'N'), 0) dozaplatyn, " +
                "w.docelowo, w.data_wystawienia, w.nr_obslugi, w.nazwisko_imie, w.uwagi, w.dokmag_id from wz w " +
                "group by w.dokmag_id, w.skrot, w.numer, w.docelowo, w.data_wystawienia, w.nr_obslugi, w.nazwisko_imie, w.uwagi " +
                "order by w.skrot, w.data_wystawienia, w.numer",
                dataOd, dataDo, obslugaId, akcja, nieprzypisane, kontrId, fiks, filie, sprzedawcaId);
        }

        /// <summary>
        /// Wykonuje zapytanie na pozycjach WZ (wz) spełniających filtry raportów WZ. Data MinValue,
        /// obsługa 0, akcja ' ', kontrahent &lt;= 0, filie null i sprzedawca null nie zawężają.
        /// Pozycja jest nierozliczona, dopóki jej WZ nie ma dokumentu sprzedaży.
        /// </summary>
        internal static DataTable ZwrocPozycjeWz(string zapytanie, DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int[] filie, int? sprzedawcaId)
        {
            // dataOd is an inclusive start, and dataDo includes its whole day because the bound is
            // the following midnight. The casts give null parameters a type. When fiks is set,
            // kontrId selects every contractor sharing its FIKS value. akcja is sent as text so
            // that ' ' compares as a string. Net and gross are rounded per position, so report
            // sums add rounded values; for example, 3 × 0.333 gives 1.00.
            return ZWBaza.ZwrocTabele(
                "with wz as (select d.dokmag_id, d.numer, d.data_wystawienia, d.docelowo, d.uwagi, k.skrot, k.nr_obslugi, u.nazwisko_imie, " +
                "p.poz_id, a.prefiks, a.indeks, a.nazwa, p.ilosc, p.cena, p.docelowo poz_docelowo, round(p.ilosc * p.cena, 2) wartosc, " +
                "round(p.ilosc * p.cena * (1 + coalesce(s.procent_vat, 0) / 100), 2) poz_brutto, " +
                "case when d.doksp_id is null then round(p.ilosc * p.cena, 2) else 0.00 end poz_dozaplaty, " +
                "case when d.doksp_id is null then round(p.ilosc * p.cena * (1 + coalesce(s.procent_vat, 0) / 100), 2) else 0.00 end poz_dozaplatybrutto " +
                "from dokument_mag d join kontrahent k on k.kontr_id = d.kontr_id join magazyn m on m.nr_magazynu = d.nr_magazynu " +
                "join pozycja p on p.dokmag_id = d.dokmag_id join artykul a on a.art_id = p.art_id " +
                "left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat left join uzytkownik u on u.uzyt_id = d.uzyt_id " +
                "where d.rodzaj = 'W' and (@p0::timestamp is null or d.data_wystawienia >= @p0) " +
                "and (@p1::timestamp is null or d.data_wystawienia < @p1::timestamp + interval '1 day') " +
                "and (@p2 = 0 or k.nr_obslugi = @p2) and (@p3 = ' ' or d.docelowo = @p3) and (not @p4 or d.doksp_id is null) " +
                "and (@p5 <= 0 or case when @p6 then k.fiks = (select fiks from kontrahent where kontr_id = @p5) else k.kontr_id = @p5 end) " +
                "and (@p7::int[] is null or m.filia_id = any(@p7)) and (@p8::int is null or d.uzyt_id = @p8)) " + zapytanie,
                dataOd == DateTime.MinValue ? (object)null : dataOd, dataDo == DateTime.MinValue ? (object)null : dataDo,
                obslugaId, akcja.ToString(), nieprzypisane, kontrId, fiks, filie, sprzedawcaId);
        }

        /// <summary>
        /// Wiersz dokument_sp dokumentu dokId; tylkoZatwierdzone pomija korektę wprowadzaną (status 'W').
        /// </summary>
        public DataTable ZaladujNaglowekDokumentu(int dokId, bool tylkoZatwierdzone)
        {
            // "is distinct from" keeps rows whose status is null, which "<>" would drop.
            return ZWBaza.ZwrocTabele("select * from dokument_sp where doksp_id = @p0 and (not @p1 or status is distinct from 'W')",
                dokId, tylkoZatwierdzone);
        }

        /// <summary>
        /// Dokumenty zbiorcze (korekty, paragony) są w dokument_sp jak pozostałe.
        /// </summary>
        public DataTable ZaladujNaglowekDokumentuZbiorcza(int dokId)
        {
            // Always passes false, so headers with status 'W' are included.
            return ZaladujNaglowekDokumentu(dokId, false);
        }
    }
}
