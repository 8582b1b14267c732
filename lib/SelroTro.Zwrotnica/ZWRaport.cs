/*
 * Builds the report data sets from SQL queries whose parameters go in by position as @p0, @p1 and
 * so on. Each method returns a DataTable, an array of pipe-separated text rows or a single text
 * value, and several share fixed SQL fragments: the sales-position join, the rounded net, VAT and
 * purchase expressions, and the warehouse-scope and settlement queries. Filters are switched off
 * by a sentinel value: 0, -1, int.MinValue, a null array or an empty text, depending on the
 * method. Most date ranges run from the start of dataOd to the end of dataDo, either by comparing
 * ::date values or by using the next midnight as an exclusive upper bound. GenerateStockReport
 * alone assembles its SQL from column fragments that it gets from loader classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Enums;
using SelroTro.Ogolne.Models.Reports;
using ProfiBiznesRynkowy.Dostawy.DTO;
using ProfiBiznesRynkowy.Dostawy.Queries.Queries;
using SelroTro.Raporty;

namespace SelroTro.Zwrotnica
{
    public class ZWRaport
    {
        /// <summary>
        /// Sprzedaż filii w danym dniu z pozycji dokumentów sprzedaży: [0] ilość wydana (rozchód), [1] netto,
        /// [2] brutto, [3] marża netto, [4] kaucje, [5] netto usług.
        /// </summary>
        public decimal[] ReturnDailyTurnover(DateTime dzien, int filiaId)
        {
            // The day is the half-open span from midnight to the next midnight. Every sum is
            // wrapped in coalesce, so a day without sales gives six zeros, not NULLs. For example,
            // two pieces at 10.00 with a purchase price of 7.00 give a net of 20.00 and a margin
            // of 6.00.
            DataRow wiersz = ZWBaza.ZwrocTabele(
                "select coalesce(sum(p.ilosc), 0), coalesce(sum(" + NettoPozycji + "), 0), coalesce(sum(" + NettoPozycji + " + " + VatPozycji + "), 0), " +
                "coalesce(sum(" + NettoPozycji + " - " + ZakupPozycji + "), 0), coalesce(sum(round(p.ilosc * coalesce(a.kaucja, 0), 2)), 0), " +
                "coalesce(sum(case when a.usluga then " + NettoPozycji + " end), 0) " +
                "from " + PozycjeSprzedazy + " where ds.data_wystawienia >= @p0 and ds.data_wystawienia < @p1 and ds.filia_id = @p2",
                dzien.Date, dzien.Date.AddDays(1), filiaId).Rows[0];
            // The six columns come back in SELECT order, and the coalesce wrappers ensure that
            // Convert.ToDecimal never receives DBNull.
            return wiersz.ItemArray.Select(Convert.ToDecimal).ToArray();
        }

        /// <summary>
        /// Pozycje dokumentów sprzedaży, 26 pól "|" w kolejności FmDokumentySprzed.ZapiszCSV (21-23 puste). Kontrahent 0,
        /// pusty prefiks, filie null i wystawiający int.MinValue nie zawężają wyniku.
        /// </summary>
        public string[] RaportDokumentySprzedazy(DateTime dataOd, DateTime dataDo, int kontrId, string prefiks, int[] filie, int wystawiajacyId)
        {
            // wystawiajacyId int.MinValue becomes a null int?, so the "@p5::int is null" test
            // disables the issuer filter. The barcode column takes the smallest barcode of the
            // article, so each position stays one row. The order number is the latest order of
            // this article by this contractor issued no later than the sale. Passing dataDo plus
            // one day as an exclusive bound includes the whole last day.
            return ZwrocWiersze(ZWBaza.ZwrocTabele(
                "select coalesce(k.nazwa, k.skrot), a.nazwa, (select min(kk.kod_kreskowy) from artykul_kodkreskowy kk where kk.art_id = a.art_id), " +
                "a.nr_oryginalu, a.producent, p.ilosc, p.cena, " + NettoPozycji + ", p.cena_zakupu, " + ZakupPozycji + ", p.rabat, " +
                "ds.numer, ds.data_wystawienia::date, dm.numer, k.skrot, a.prefiks, a.art_id, case when a.usluga then 'Usługa' else 'Towar' end, " +
                "pr.nazwa, g.nazwa_grupy, coalesce(d.skrot, a.dostawca_wiodacy), '', '', '', " +
                "(select z.numer from pozycja_zamowienia pz join zamowienie z on z.zam_id = pz.zam_id " +
                "where pz.art_id = p.art_id and pz.kontr_id = ds.kontr_id and z.data_wystawienia <= ds.data_wystawienia order by z.data_wystawienia desc limit 1), " +
                "v.procent_vat " +
                "from " + PozycjeSprzedazy + " left join kontrahent k on k.kontr_id = ds.kontr_id left join prefiks pr on pr.prefiks = a.prefiks " +
                "left join grupa_rabatowa g on g.gr_id = a.nr_grupy_rabatowej left join kontrahent d on d.kontr_id = a.id_dostawcy_wiodacego " +
                "where ds.data_wystawienia >= @p0 and ds.data_wystawienia < @p1 and (@p2 = 0 or ds.kontr_id = @p2) and (@p3 = '' or a.prefiks = @p3) " +
                "and (@p4::int[] is null or ds.filia_id = any(@p4)) and (@p5::int is null or ds.uzyt_id = @p5) " +
                "order by ds.data_wystawienia, ds.numer, p.poz_id",
                dataOd.Date, dataDo.Date.AddDays(1), kontrId, prefiks ?? "", filie, wystawiajacyId == int.MinValue ? (int?)null : wystawiajacyId));
        }

        /// <summary>
        /// Artykuły przyjęte (PZ, przyjęcie komisowe) w okresie zakupu do magazynów filii / magazynu, których od początku
        /// okresu nie wydano tam na WZ; stan i wartość (stan po ostatniej cenie zakupu) w tych magazynach.
        /// </summary>
        public DataTable RaportNierotujaceArtykuly(DateTime dataOd, DateTime dataDo, string prefiks, bool tylkoNiezerowe, int[] filie, int magazynId)
        {
            // "Cena zakupu" is the first element of the prices ordered by receipt date descending,
            // which is the latest price in the period, since PostgreSQL arrays start at 1. The WZ
            // check has no upper date bound, so any issue from dataOd onward excludes the article.
            // The Stan filter sits in the outer query because Stan only exists there. For example,
            // 5 pieces at 12.40 give a Wartość of 62.00.
            return ZWBaza.ZwrocTabele(MagazynyZakresu +
                "select \"Prefiks\", \"Indeks\", \"Nazwa\", \"Data zakupu\", \"Ilość zakupu\", \"Stan\", \"Cena zakupu\", " +
                "round(\"Stan\" * \"Cena zakupu\", 2) as \"Wartość\" from (" +
                "select a.prefiks as \"Prefiks\", a.indeks as \"Indeks\", a.nazwa as \"Nazwa\", max(dm.data_wystawienia)::date as \"Data zakupu\", " +
                "sum(p.ilosc) as \"Ilość zakupu\", (array_agg(p.cena_zakupu order by dm.data_wystawienia desc))[1] as \"Cena zakupu\", " +
                "(select coalesce(sum(am.stan_calkowity), 0) from artykul_magazyn am where am.art_id = a.art_id and am.nr_magazynu in (select nr_magazynu from mag)) as \"Stan\" " +
                "from pozycja p join dokument_mag dm on dm.dokmag_id = p.dokmag_id and dm.rodzaj in ('Z', '(') join artykul a on a.art_id = p.art_id " +
                "where dm.nr_magazynu in (select nr_magazynu from mag) and dm.data_wystawienia >= @p2 and dm.data_wystawienia < @p3 and (@p4 = '' or a.prefiks = @p4) " +
                "and not exists (select 1 from pozycja pw join dokument_mag w on w.dokmag_id = pw.dokmag_id and w.rodzaj = 'W' " +
                "where pw.art_id = a.art_id and w.nr_magazynu in (select nr_magazynu from mag) and w.data_wystawienia >= @p2) " +
                "group by a.art_id) x where not @p5 or \"Stan\" > 0 order by \"Prefiks\", \"Indeks\"",
                filie, magazynId, dataOd.Date, dataDo.Date.AddDays(1), prefiks ?? "", tylkoNiezerowe);
        }

        /// <summary>
        /// Zapisane zapytania klientów, których nie obsłużono (sprzedaz_utracona). Pusty prefiks i kontrahent 0 nie zawężają wyniku.
        /// </summary>
        public DataTable RaportUtraconaSprzedaz(DateTime dataOd, DateTime dataDo, string prefiks, int kontrId)
        {
            // The inner join to artykul drops entries without an article. Entries without a
            // contractor or user stay in the result, with those columns NULL.
            return ZWBaza.ZwrocTabele(
                "select su.data as \"Data\", k.skrot as \"Kontrahent\", a.prefiks as \"Prefiks\", a.indeks as \"Indeks\", a.nazwa as \"Nazwa\", " +
                "su.ilosc as \"Ilość\", su.cena as \"Cena\", round(su.ilosc * su.cena, 2) as \"Wartość\", su.przyczyna as \"Przyczyna\", u.nazwisko_imie as \"Użytkownik\" " +
                "from sprzedaz_utracona su join artykul a on a.art_id = su.art_id left join kontrahent k on k.kontr_id = su.kontr_id " +
                "left join uzytkownik u on u.uzyt_id = su.uzyt_id " +
                "where su.data >= @p0 and su.data < @p1 and (@p2 = '' or a.prefiks = @p2) and (@p3 = 0 or su.kontr_id = @p3) order by su.data",
                dataOd.Date, dataDo.Date.AddDays(1), prefiks ?? "", kontrId);
        }

        /// <summary>
        /// Wiersze "grupa|pozycja|netto|vat|brutto|wartość zakupu|marża" (liczby z kropką): grupa "Sprzedaż" z pozycji WZ dokumentów
        /// sprzedaży (Faktury, Paragony, Korekty, a usługi osobno jako Usługi; marża usług pusta, gdy jej nie uwzględniać) i grupa
        /// "Zakupy" (Przyjęcia PZ, Przyjęcia komisowe; bez wartości zakupu i marży). Filia i magazyn 0 nie zawężają wyniku.
        /// </summary>
        public string[] RaportCalosciowy(DateTime dataOd, DateTime dataDo, int filiaId, int magazynId, bool uwzgledniajMarzeZaUslugi)
        {
            // A single filiaId is wrapped in an array, and 0 becomes null so every branch is
            // included. Sales positions of service articles always land under Usługi, whatever the
            // document type, because that case is tested first; types other than F and P become
            // Korekty. In the Zakupy branch the purchase value fills the netto column and zakup is
            // NULL, so the outer margin is NULL there. For example, a net of 100.00 with a
            // purchase of 70.00 gives a margin of 30.00.
            return ZwrocWiersze(ZWBaza.ZwrocTabele(MagazynyZakresu +
                "select grupa, pozycja, netto, vat, netto + vat, zakup, case when grupa = 'Zakupy' or (pozycja = 'Usługi' and not @p4) then null else netto - zakup end " +
                "from (select 'Sprzedaż' grupa, case when a.usluga then 'Usługi' when ds.rodzaj = 'F' then 'Faktury' when ds.rodzaj = 'P' then 'Paragony' else 'Korekty' end pozycja, " +
                "sum(" + NettoPozycji + ") netto, sum(" + VatPozycji + ") vat, sum(" + ZakupPozycji + ") zakup " +
                "from " + PozycjeSprzedazy + " where ds.data_wystawienia >= @p2 and ds.data_wystawienia < @p3 and dm.nr_magazynu in (select nr_magazynu from mag) group by 1, 2 " +
                "union all select 'Zakupy', case when dm.rodzaj = 'Z' then 'Przyjęcia PZ' else 'Przyjęcia komisowe' end, " +
                "sum(" + ZakupPozycji + "), sum(round(p.ilosc * coalesce(p.cena_zakupu, 0) * coalesce(v.procent_vat, 0) / 100, 2)), null " +
                "from pozycja p join dokument_mag dm on dm.dokmag_id = p.dokmag_id and dm.rodzaj in ('Z', '(') left join s_stawka_vat v on v.nr_stawki_vat = p.nr_stawki_vat " +
                "where dm.data_wystawienia >= @p2 and dm.data_wystawienia < @p3 and dm.nr_magazynu in (select nr_magazynu from mag) group by 1, 2) x " +
                "order by grupa, pozycja",
                filiaId == 0 ? null : new[] { filiaId }, magazynId, dataOd.Date, dataDo.Date.AddDays(1), uwzgledniajMarzeZaUslugi));
        }

        /// <summary>
        /// Dokumenty sprzedaży z płatnością: wartości, suma spłat i pozostało do zapłaty. Kontrahent 0, filie null i sposób
        /// płatności 0 nie zawężają wyniku.
        /// </summary>
        public DataTable ZwrocRaportDokumentyPlatnosc(DateTime dataOd, DateTime dataDo, int kontrId, int[] filie, int sposobPlatnosciId)
        {
            // The lateral subquery sums, per document, the repayments whose status is not 'S'.
            // coalesce makes that sum 0 when there are none, so Pozostało then equals Brutto.
            return ZWBaza.ZwrocTabele(
                "select ds.numer as \"Numer\", ds.data_wystawienia::date as \"Data wystawienia\", k.skrot as \"Kontrahent\", f.skrot as \"Filia\", " +
                "sp.nazwa as \"Sposób płatności\", ds.termin_platnosci as \"Termin płatności\", w.symbol as \"Waluta\", ds.netto as \"Netto\", ds.vat as \"VAT\", " +
                "ds.netto + ds.vat as \"Brutto\", s.kwota as \"Zapłacono\", ds.netto + ds.vat - s.kwota as \"Pozostało\" " +
                "from dokument_sp ds cross join lateral (select coalesce(sum(s.kwota), 0) kwota from splata s join wierzytelnosc w on w.wierz_id = s.wierz_id " +
                "where w.doksp_id = ds.doksp_id and s.status <> 'S') s " +
                "left join kontrahent k on k.kontr_id = ds.kontr_id left join filia f on f.filia_id = ds.filia_id " +
                "left join s_sposob_platnosci sp on sp.sposob_platnosci_id = ds.sposob_platnosci_id left join waluta w on w.nr_waluty = ds.nr_waluty " +
                "where ds.data_wystawienia >= @p0 and ds.data_wystawienia < @p1 and (@p2 = 0 or ds.kontr_id = @p2) " +
                "and (@p3::int[] is null or ds.filia_id = any(@p3)) and (@p4 = 0 or ds.sposob_platnosci_id = @p4) order by ds.data_wystawienia, ds.numer",
                dataOd.Date, dataDo.Date.AddDays(1), kontrId, filie, sposobPlatnosciId);
        }

        /// <summary>
        /// Magazyny filii z @p0 (int[], null: wszystkie) i magazyn @p1 (0: wszystkie) jako "mag".
        /// </summary>
        internal const string MagazynyZakresu =
            "with mag as (select nr_magazynu from magazyn where (@p0::int[] is null or filia_id = any(@p0)) and (@p1 = 0 or nr_magazynu = @p1)) ";

        /// <summary>
        /// The inner joins keep only positions of warehouse documents that are linked to a sales
        /// document. The VAT rate is left-joined, so a position without a rate still counts. The
        /// aliases p, dm, ds, a and v are the ones that the expressions below and the callers'
        /// WHERE clauses refer to.
        /// </summary>
        private const string PozycjeSprzedazy =
            "pozycja p join dokument_mag dm on dm.dokmag_id = p.dokmag_id join dokument_sp ds on ds.doksp_id = dm.doksp_id " +
            "join artykul a on a.art_id = p.art_id left join s_stawka_vat v on v.nr_stawki_vat = p.nr_stawki_vat";

        /// <summary>
        /// Rounding happens per position, before any SUM. For example, 3 × 1.235 = 3.705 becomes
        /// 3.71, so a total can differ from the rounded sum of the unrounded values.
        /// </summary>
        private const string NettoPozycji = "round(p.ilosc * p.cena, 2)";
        /// <summary>
        /// A missing rate counts as 0%. For example, 2 × 10.00 at 23% gives 4.60.
        /// </summary>
        private const string VatPozycji = "round(p.ilosc * p.cena * coalesce(v.procent_vat, 0) / 100, 2)";
        /// <summary>
        /// A NULL purchase price counts as 0, so the margin of such a position equals its whole
        /// net.
        /// </summary>
        private const string ZakupPozycji = "round(p.ilosc * coalesce(p.cena_zakupu, 0), 2)";

        /// <summary>
        /// Wiersze tabeli jako pola rozdzielone "|": liczby z kropką, daty "yyyy-MM-dd", null pusty.
        /// </summary>
        private static string[] ZwrocWiersze(DataTable dt)
        {
            // Non-date values are converted with the invariant culture, so 1234.5 becomes
            // "1234.5". DBNull becomes an empty field. A '|' inside a value becomes '/', so the
            // field count stays fixed, and '\n' becomes a space, so each row stays one line.
            return dt.Rows.Cast<DataRow>().Select(w => string.Join("|", w.ItemArray.Select(p => p is DateTime
                ? ((DateTime)p).ToString("yyyy-MM-dd")
                : Convert.ToString(p, CultureInfo.InvariantCulture).Replace('|', '/').Replace('\n', ' ')))).ToArray();
        }

        /// <summary>
        /// Wiersze "klucze;netto|brutto|marza[|nip|opiekun]|ilosc" (nip i opiekun przy podziale na
        /// kontrahentów). Klucze: kontrahent|fiks, prefiks|indeks|nazwa, oba naraz albo prefiks|nazwa
        /// prefiksu; przy filterByStaff artykuły poprzedza kontrahent, którego sprawdza dekorator.
        /// sumByFiks łączy kontrahentów o tym samym fiksie. Korekty liczą się z rodzajem dokumentu
        /// korygowanego; "promocje" to artykuły z wyprzedaży.
        /// </summary>
        public string[] ProductGroupsSalesReport(DateTime dateFrom, DateTime dateTo, string prefixes, int[] branchIds, ProductGroupsSalesReportDocumentsTypeConstraint documentsType, bool includeServices, bool includeDiscounts, bool includeRegenerationArticles, int contractorServiceId, bool sumByFiks, ProductGroupsSalesReportGrouping grouping, ContractorType[] contractorTypes, ContractorKind contractorKind, bool filterByStaff)
        {
            // The second key is always the fiks. The first key is the fiks when @p8 (sumByFiks) is
            // on and the fiks is not empty, otherwise the skrot. For example, contractors ABC1 and
            // ABC2 that share fiks F100 give one key "F100|F100" with sumByFiks, and the keys
            // "ABC1|F100" and "ABC2|F100" without it.
            const string kontrahent = "case when @p8 and coalesce(k.fiks, '') <> '' then k.fiks else coalesce(k.skrot, '') end, coalesce(k.fiks, '')";
            string klucze;
            if (grouping == ProductGroupsSalesReportGrouping.ByContractor)
                klucze = kontrahent;
            else if (grouping == ProductGroupsSalesReportGrouping.ByContractorAndArticle)
                klucze = kontrahent + ", a.prefiks, a.indeks, coalesce(a.nazwa, '')";
            else
            {
                // ProductGroupOneLevel groups by prefix together with the prefix's name.
                klucze = grouping == ProductGroupsSalesReportGrouping.ByArticle
                    ? "a.prefiks, a.indeks, coalesce(a.nazwa, '')"
                    : "a.prefiks, coalesce(pr.nazwa, '')";
                // Only the article groupings get the contractor prepended; ByContractor and
                // ByContractorAndArticle already begin with the contractor.
                if (filterByStaff)
                    klucze = "coalesce(k.skrot, ''), " + klucze;
            }
            // All and InvoiceAndReceipt both map to null, so @p4 is null and every document type
            // passes. Corrections are matched by the type of the document they correct, through
            // kor.rodzaj.
            string rodzajDokumentu = documentsType == ProductGroupsSalesReportDocumentsTypeConstraint.InvoiceOnly ? "F"
                : documentsType == ProductGroupsSalesReportDocumentsTypeConstraint.ReceiptOnly ? "P" : null;
            // Every value other than Domestic and UE becomes "N". An empty array makes cardinality
            // 0, which disables the origin filter.
            string[] pochodzenie = contractorTypes.Select(t => t == ContractorType.Domestic ? "K" : t == ContractorType.UE ? "U" : "N").ToArray();

            // netto is quantity × price × the document's rate, vat is the factor 1 + rate/100, and
            // brutto is the sum of netto × vat. For example, 2 units at 10.00 with a rate of 4.30
            // and a purchase price of 30.00 give a netto of 86.00, a brutto at 23% of 105.78 and a
            // marza of 2 × (43.00 − 30.00) = 26.00. The nip and opiekun columns use string_agg
            // distinct because one fiks key can cover several contractors. @p9 −1 disables the
            // staff filter, and @p11 compares the ContractorKind name with k.rodzaj_klienta.
            return ZWBaza.Wiersze(ZWBaza.ZwrocTabele(
                "select w.klucz || ';' || concat_ws('|', round(sum(w.netto), 2), round(sum(w.netto * w.vat), 2), round(sum(w.marza), 2), " +
                (grouping == ProductGroupsSalesReportGrouping.ByContractor ? "string_agg(distinct w.nip, ', '), string_agg(distinct w.opiekun, ', '), " : "") +
                "trim_scale(sum(w.ilosc))) from (select concat_ws('|', " + klucze + ") klucz, p.ilosc, p.ilosc * p.cena * sp.kurs netto, " +
                "1 + coalesce(v.procent_vat, 0) / 100 vat, p.ilosc * (p.cena * sp.kurs - coalesce(p.cena_zakupu, 0)) marza, " +
                "coalesce(k.nip, '') nip, coalesce(o.nazwisko_imie, '') opiekun " +
                "from dokument_sp sp left join dokument_sp kor on kor.doksp_id = sp.doksp_id_korygowany " +
                "join dokument_mag d on d.doksp_id = sp.doksp_id join pozycja p on p.dokmag_id = d.dokmag_id " +
                "join artykul a on a.art_id = p.art_id left join prefiks pr on pr.prefiks = a.prefiks " +
                "left join s_stawka_vat v on v.nr_stawki_vat = p.nr_stawki_vat " +
                "left join kontrahent k on k.kontr_id = sp.kontr_id left join uzytkownik o on o.uzyt_id = k.nr_obslugi " +
                "where sp.data_wystawienia::date between @p0::date and @p1::date " +
                "and (@p2::text[] is null or a.prefiks = any(@p2)) " +
                "and (@p3::int[] is null or sp.filia_id = any(@p3)) " +
                "and (@p4::text is null or coalesce(kor.rodzaj, sp.rodzaj) = @p4) " +
                "and (@p5 or not a.usluga) and (@p6 or a.wyprzedaz <> 'T') and (@p7 or not a.regeneracja) " +
                "and (@p9 = -1 or k.nr_obslugi = @p9) " +
                "and (cardinality(@p10::text[]) = 0 or k.pochodzenie = any(@p10)) " +
                "and (@p11::text is null or k.rodzaj_klienta = @p11)) w group by w.klucz order by w.klucz",
                dateFrom, dateTo, ListaPrefiksow(prefixes), branchIds, rodzajDokumentu, includeServices, includeDiscounts, includeRegenerationArticles,
                sumByFiks, contractorServiceId, pochodzenie, contractorKind == ContractorKind.All ? null : contractorKind.ToString()));
        }

        /// <summary>
        /// Opiekunowie ze skrótami kontrahentów, których obsługują.
        /// </summary>
        public List<CustomerStaff> GetCustomerStaff()
        {
            // The inner join keeps only users who look after at least one contractor. The cast
            // requires the aggregated array column to arrive as string[].
            return ZWBaza.ZwrocTabele(
                "select u.nazwisko_imie, array_agg(k.skrot order by k.skrot) kontrahenci from uzytkownik u " +
                "join kontrahent k on k.nr_obslugi = u.uzyt_id where u.aktywny group by u.uzyt_id order by u.nazwisko_imie")
                .Rows.Cast<DataRow>()
                .Select(w => new CustomerStaff { Name = w["nazwisko_imie"].ToString(), Contractors = ((string[])w["kontrahenci"]).ToList() })
                .ToList();
        }

        /// <summary>
        /// Artykuły wydane z magazynu w okresie (suma bez powtórzeń pozycji z zaznaczonych rodzajów):
        /// mm - MM, wz - WZ wg daty WZ, sprzedaz - WZ dokumentów sprzedaży wg daty sprzedaży,
        /// wzNieprzypisane - WZ bez dokumentu sprzedaży. ilosc_zam: zamówiono do magazynu od dataOd.
        /// </summary>
        public DataTable ZaladujArtSprzedazDzien(int magazynId, DateTime dataOd, DateTime dataDo, bool mm, bool wz, bool sprzedaz, bool wzNieprzypisane)
        {
            // The four flags are ORed, and each position row appears once in the inner select, so
            // a WZ that matches both the WZ date and the sale date is counted once. Only articles
            // with movement in the period appear. ilosc_zam has no upper date bound, and
            // stan_komis is NULL when the warehouse has no commission receipts of the article.
            return ZWBaza.ZwrocTabele(
                "select a.prefiks, a.indeks, a.nazwa, s.ilosc_sprz, a.ilosc_w_opakowaniu, " +
                "(select coalesce(sum(pz.ilosc), 0) from pozycja_zamowienia pz join zamowienie z on z.zam_id = pz.zam_id " +
                "where pz.art_id = a.art_id and pz.nr_magazynu = @p0 and pz.rodzaj = 'D' and z.data_wystawienia >= @p1::date) ilosc_zam, " +
                "am.stan_calkowity, am.stan_rezerwacji, am.stan_wz, am.stan_minimalny, am.stan_maksymalny, a.ilosc_sprzedazna, " +
                "(select sum(pk.ilosc_na_stanie) from pozycja pk join dokument_mag dk on dk.dokmag_id = pk.dokmag_id " +
                "where pk.art_id = a.art_id and dk.nr_magazynu = @p0 and dk.rodzaj = '(') stan_komis, " +
                "a.rotacja, a.art_id, case when a.usluga then 'U' else 'T' end rodzaj_art, a.id_dostawcy_wiodacego, dost.skrot, am.cena_zakupu_srednia " +
                "from (select p.art_id, sum(p.ilosc) ilosc_sprz from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id " +
                "left join dokument_sp sp on sp.doksp_id = d.doksp_id where d.nr_magazynu = @p0 " +
                "and (@p3 and d.rodzaj = 'M' and d.data_wystawienia::date between @p1::date and @p2::date " +
                "or @p4 and d.rodzaj = 'W' and d.data_wystawienia::date between @p1::date and @p2::date " +
                "or @p5 and d.rodzaj = 'W' and sp.data_wystawienia::date between @p1::date and @p2::date " +
                "or @p6 and d.rodzaj = 'W' and d.doksp_id is null and d.data_wystawienia::date between @p1::date and @p2::date) " +
                "group by p.art_id) s join artykul a on a.art_id = s.art_id " +
                "left join artykul_magazyn am on am.art_id = a.art_id and am.nr_magazynu = @p0 " +
                "left join kontrahent dost on dost.kontr_id = a.id_dostawcy_wiodacego",
                magazynId, dataOd, dataDo, mm, wz, sprzedaz, wzNieprzypisane);
        }

        /// <summary>
        /// Pola: 0 wartość zakupów (faktury i paragony), 1 wartość zwrotów (korekty), 2-5 liczba faktur,
        /// paragonów, korekt faktur i korekt paragonów, 6 ilość zakupiona, 7 ilość zwrócona, 8 puste,
        /// 9 ilość i 10 wartość skasowana z WZ, 11 opiekun. Okres od dataOd do dataDo (bez niej);
        /// bez regeneracji pomija wkłady regeneracyjne.
        /// </summary>
        public string RaportZakupyZwroty(int kontrId, DateTime dataOd, DateTime dataDo, bool regeneracja)
        {
            // The query aggregates without GROUP BY, so it always returns exactly one row.
            // concat_ws skips NULL arguments, so every field is wrapped in coalesce to keep the
            // positions fixed. The nested concat_ws supplies fields 9 and 10 as a single argument.
            // Correction sums are negated, so returns are positive; for example, correction lines
            // totalling −150.00 give "150.00" in field 1.
            return ZWBaza.ZwrocWartosc(
                "select concat_ws('|', round(coalesce(sum(l.wartosc) filter (where l.rodzaj <> 'K'), 0), 2), " +
                "round(-coalesce(sum(l.wartosc) filter (where l.rodzaj = 'K'), 0), 2), " +
                "count(distinct l.doksp_id) filter (where l.rodzaj = 'F'), count(distinct l.doksp_id) filter (where l.rodzaj = 'P'), " +
                "count(distinct l.doksp_id) filter (where l.korygowany = 'F'), count(distinct l.doksp_id) filter (where l.korygowany = 'P'), " +
                "trim_scale(coalesce(sum(l.ilosc) filter (where l.rodzaj <> 'K'), 0)), trim_scale(-coalesce(sum(l.ilosc) filter (where l.rodzaj = 'K'), 0)), '', " +
                "(select concat_ws('|', trim_scale(coalesce(sum(s.ilosc), 0)), round(coalesce(sum(s.ilosc * s.wartosc), 0), 2)) " +
                "from skasowanie s join artykul a on a.art_id = s.art_id where s.rodzaj = 'W' and s.kontr_id = @p0 " +
                "and s.data_skasowania >= @p1 and s.data_skasowania < @p2 and (@p3 or not a.regeneracja)), " +
                "(select coalesce(o.nazwisko_imie, '') from kontrahent k left join uzytkownik o on o.uzyt_id = k.nr_obslugi where k.kontr_id = @p0)) " +
                "from (select sp.doksp_id, sp.rodzaj, kor.rodzaj korygowany, p.ilosc, p.ilosc * p.cena * sp.kurs wartosc " +
                "from dokument_sp sp left join dokument_sp kor on kor.doksp_id = sp.doksp_id_korygowany " +
                "join dokument_mag d on d.doksp_id = sp.doksp_id join pozycja p on p.dokmag_id = d.dokmag_id " +
                "join artykul a on a.art_id = p.art_id where sp.kontr_id = @p0 and sp.data_wystawienia >= @p1 " +
                "and sp.data_wystawienia < @p2 and (@p3 or not a.regeneracja)) l",
                kontrId, dataOd, dataDo, regeneracja).ToString();
        }

        /// <summary>
        /// Pary PZ - dokument sprzedaży towaru z tej PZ: numer PZ|numer FA|faktura dostawcy|koszt PLN|
        /// koszt|waluta PZ|wartość PLN|wartość|waluta sprzedaży|dostawca|fiks odbiorcy; kontrId 0: wszyscy.
        /// </summary>
        public string[] RaportKosztSprzedazy(DateTime dataOd, DateTime dataDo, int kontrId)
        {
            // Each WZ position is tied to its receipt position through poz_id_pz, and rows are
            // grouped per receipt and sales document pair. A NULL currency shows as the default
            // currency passed in @p3. For example, 4 pieces bought at 2.50 with a receipt rate of
            // 4.00 give a koszt of 10.00 and a koszt PLN of 40.00.
            return ZWBaza.Wiersze(ZWBaza.ZwrocTabele(
                "select concat_ws('|', pz.numer, sp.numer, coalesce(pz.nr_faktury_dostawcy, ''), " +
                "round(sum(w.ilosc * pzl.cena_zakupu * pz.kurs), 2), round(sum(w.ilosc * pzl.cena_zakupu), 2), coalesce(pz.nr_waluty, @p3), " +
                "round(sum(w.ilosc * w.cena * sp.kurs), 2), round(sum(w.ilosc * w.cena), 2), coalesce(sp.nr_waluty, @p3), " +
                "coalesce(dost.skrot, ''), coalesce(odb.fiks, '')) " +
                "from dokument_sp sp join dokument_mag wz on wz.doksp_id = sp.doksp_id join pozycja w on w.dokmag_id = wz.dokmag_id " +
                "join pozycja pzl on pzl.poz_id = w.poz_id_pz join dokument_mag pz on pz.dokmag_id = pzl.dokmag_id " +
                "left join kontrahent dost on dost.kontr_id = pz.kontr_id left join kontrahent odb on odb.kontr_id = sp.kontr_id " +
                "where sp.data_wystawienia::date between @p0::date and @p1::date and (@p2 = 0 or sp.kontr_id = @p2) " +
                "group by pz.dokmag_id, sp.doksp_id, dost.kontr_id, odb.kontr_id order by pz.numer, sp.numer",
                dataOd, dataDo, kontrId, CLOgolne.WalutaDomyslna));
        }

        /// <summary>
        /// Builds the stock report SQL from column fragments for the chosen moment, either the live
        /// stock or the start of the day. It then replaces the stock expression according to the
        /// commission flags, filters by prefixes, non-zero stock, article activity and the stock
        /// limit, and returns the rows as text.
        /// </summary>
        public string[] GenerateStockReport(DepotStockReportQuery query)
        {
            // At the start of the day the stock comes from stan_magazynu_poczatek_dnia (alias sm),
            // otherwise from artykul_magazyn (alias m). The fragments must use whichever alias is
            // chosen here.
            bool poczatekDnia = query.TimeStockReport == TimeStockReport.DayBegining;
            bool komisowy = query.StockingType.HasFlag(StockingType.OmitCommissionStockWhenZero);
            bool kupiony = query.StockingType.HasFlag(StockingType.OmitAdditionalStockWhenZero);
            // The code reads and overwrites the Stan_Calkowity entry, so the loaded dictionary
            // must contain that key.
            Dictionary<string, string> fragmenty = MomentStanuMagazynoweColumnLoaderFactory.CreateLoader((int)query.TimeStockReport).LoadColumns();

            // At the start of the day the commission stock is the stored stan_pzw; for the present
            // moment it is the remaining quantity of commission receipts ('(') of this article in
            // this warehouse.
            string stanKomisowy = poczatekDnia
                ? "coalesce(sm.stan_pzw, 0)"
                : "(select coalesce(sum(p.ilosc_na_stanie), 0) from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id where d.rodzaj = '(' and d.nr_magazynu = @p0 and p.art_id = a.art_id)";
            // For example, with a total of 10 and a commission stock of 3: with both flags the
            // result is 10, with only the commission flag it is 3, and in every other case it is
            // 7.
            string stan = komisowy && kupiony ? fragmenty["Stan_Calkowity"]
                : komisowy ? stanKomisowy
                : fragmenty["Stan_Calkowity"] + " - " + stanKomisowy;
            // The entry gets an alias for the column list, while the bare expression in stan is
            // reused in the WHERE clauses below.
            fragmenty["Stan_Calkowity"] = stan + " stan_calkowity";

            // SelectedColumns must not be null, because ToList throws on null.
            QueriesForSelects kolumny = new ColumnSelectQueryLoader(komisowy, kupiony, (int)query.TimeStockReport)
                .WczytajListe(query.SelectedColumns.ToList(), fragmenty);
            // TrimEnd drops the trailing comma and spaces of the outer column list. The inner
            // fragment is placed directly before a.art_id, so when it is not empty it has to end
            // with a separator. The kolejnosc columns carry the prefix and index out for the final
            // ORDER BY. With neither activity flag set, no row passes. @p5 −1 disables the limit;
            // otherwise the stock must be at most @p5.
            string sql = "select " + kolumny.SelectedColumnsQueriesForMainSelect.TrimEnd(' ', ',')
                + " from (select " + kolumny.SelectedColumnsQueriesForInnerSelect + "a.art_id, a.prefiks kolejnosc_prefiks, a.indeks kolejnosc_indeks from artykul a "
                + (poczatekDnia ? "left join stan_magazynu_poczatek_dnia sm on sm.art_id = a.art_id and sm.nr_magazynu = @p0"
                                : "left join artykul_magazyn m on m.art_id = a.art_id and m.nr_magazynu = @p0")
                + " where (@p1::text[] is null or a.prefiks = any(@p1)) and (not @p2 or coalesce(" + stan + ", 0) <> 0)"
                + " and (@p3 and a.aktywny = 'T' or @p4 and a.aktywny = 'N') and (@p5 = -1 or coalesce(" + stan + ", 0) <= @p5)) t"
                + " order by t.kolejnosc_prefiks, t.kolejnosc_indeks";

            // An empty Prefixes text becomes a null array, which disables the prefix filter.
            DataTable dt = ZWBaza.ZwrocTabele(sql, query.DepotId, ListaPrefiksow(query.Prefixes), query.HasNonZeroStockLevels,
                query.GoodsAvailability.HasFlag(GoodsAvailability.Active), query.GoodsAvailability.HasFlag(GoodsAvailability.Inactive), query.TotalStockFrom);
            return ZWBaza.Wiersze(dt, poczatekDnia ? "|" : string.Empty);
        }

        /// <summary>
        /// Sums the value at the average purchase price (named srednia_cena) and the total quantity
        /// for one warehouse. With no matching rows both sums are NULL, because there is no
        /// coalesce.
        /// </summary>
        public DataTable RaportMagazynPodsumowanie(string prefiksy, int magazynId, bool tylkoNiezerowe)
        {
            return ZWBaza.ZwrocTabele(
                "select sum(m.stan_calkowity * m.cena_zakupu_srednia) srednia_cena, sum(m.stan_calkowity) stancalkowity " +
                "from artykul_magazyn m join artykul a on a.art_id = m.art_id " +
                "where m.nr_magazynu = @p0 and (@p1::text[] is null or a.prefiks = any(@p1)) and (not @p2 or m.stan_calkowity <> 0)",
                magazynId, ListaPrefiksow(prefiksy), tylkoNiezerowe);
        }

        public string[] DajDaneDoRaportuDokumentowMM(DateTime dataOd, DateTime dataDo, int magazynId, int magazynZrodlowyId, int kontrId)
        {
            return ZWBaza.Wiersze(ZWBaza.ZwrocTabele(
                "select d.numer, d.data_wystawienia, w.numer, k.skrot, a.prefiks, a.indeks, p.ilosc, coalesce(p.cena_zakupu, 0), d.dokmag_id " +
                "from dokument_mag d join pozycja p on p.dokmag_id = d.dokmag_id join artykul a on a.art_id = p.art_id " +
                "left join dokument_mag w on w.dokmag_id = d.dokmag_wz_id left join kontrahent k on k.kontr_id = w.kontr_id " +
                "where d.rodzaj = 'M' and d.data_wystawienia::date between @p0::date and @p1::date and (@p2 = @p5 or d.nr_magazynu_docelowego = @p2) " +
                "and (@p3 = @p5 or d.nr_magazynu = @p3) and (@p4 = @p5 or w.kontr_id = @p4) " +
                "order by d.numer, a.prefiks, a.indeks",
                dataOd, dataDo, magazynId, magazynZrodlowyId, kontrId, int.MinValue));
        }

        /// <summary>
        /// Scans whose status is −1 are left out. A scan without a matching article shows article
        /// id 0, because of coalesce.
        /// </summary>
        public string[] ZwrocRemanentBledneKodyKreskowe()
        {
            return ZWBaza.Wiersze(ZWBaza.ZwrocTabele(
                "select coalesce(r.art_id, 0), r.kontr_id, r.kod_kreskowy, k.skrot, a.nazwa, r.status, a.prefiks, a.indeks, r.data " +
                "from remanent_skan r left join artykul a on a.art_id = r.art_id left join kontrahent k on k.kontr_id = r.kontr_id " +
                "where r.status <> -1 order by r.data"));
        }

        /// <summary>
        /// The −1 values disable the scanning-user and branch filters. The inner join to magazyn
        /// supplies the branch of the warehouse. The scan status is 'T' exactly when the position
        /// has a scan time.
        /// </summary>
        public DataTable RaportWydanieTowaru(DateTime dataOd, DateTime dataDo, int uzytId, int filiaId)
        {
            return ZWBaza.ZwrocTabele(
                "select a.prefiks \"Prefiks\", a.indeks \"Indeks\", p.ilosc::int \"Ilość\", d.numer \"Numer Wz\", k.skrot \"Skrót Kontr\", " +
                "d.data_wystawienia \"Data Utworzenia Wz\", case when p.data_skanowania is null then 'N' else 'T' end \"Status skanowania\", " +
                "d.data_skanowania \"Data i godzina skanowania Wz\", p.data_skanowania \"Data i godzina skanowania pozycji\", " +
                "u.nazwisko_imie \"Użytkownik\", m.lokalizacja \"Lokalizacja\", p.komis \"Komis\" " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id join artykul a on a.art_id = p.art_id " +
                "join magazyn g on g.nr_magazynu = d.nr_magazynu left join kontrahent k on k.kontr_id = d.kontr_id " +
                "left join uzytkownik u on u.uzyt_id = p.uzyt_id_skanowania " +
                "left join artykul_magazyn m on m.art_id = p.art_id and m.nr_magazynu = d.nr_magazynu " +
                "where d.rodzaj = 'W' and d.data_wystawienia::date between @p0::date and @p1::date " +
                "and (@p2 = -1 or p.uzyt_id_skanowania = @p2) and (@p3 = -1 or g.filia_id = @p3) " +
                "order by d.data_wystawienia, d.numer, a.prefiks, a.indeks",
                dataOd, dataDo, uzytId, filiaId);
        }

        /// <summary>
        /// Prefiksy w postaci 'A','B' jako tablica; pusty tekst daje null (wszystkie prefiksy).
        /// </summary>
        private static string[] ListaPrefiksow(string prefiksy)
        {
            // For example, "'AB', 'CD'" gives ["AB", "CD"]: each part is trimmed of spaces, then
            // of quotes. Null or "" gives null, which the "::text[] is null" tests treat as all
            // prefixes.
            return string.IsNullOrEmpty(prefiksy) ? null : prefiksy.Split(',').Select(p => p.Trim().Trim('\'')).ToArray();
        }

        /// <summary>
        /// Należności otwarte dziś, zsumowane w PLN wg kontrahenta; opiekunId 0: wszyscy opiekunowie.
        /// </summary>
        public DataTable ZwrocWierzytelnosciZestawienieRaport(int kontrId, int[] filie, bool tylkoAktywni, int opiekunId)
        {
            // Reuses ZapytanieRozliczen with @p0 false (receivables), @p1 today, @p4 −1 (any
            // payment method), and an extra @p6 for the outer active-contractor filter. For
            // example, a 1000 PLN document with 400 paid and a payment term of yesterday adds 600
            // to both Zaległość and Po terminie.
            return ZWBaza.ZwrocTabele(
                "select skrot_kontr \"Kontrahent\", nip \"NIP\", fiks \"Numer FK\", obsluga \"Obsługa\", count(*)::int \"Liczba dokumentów\", " +
                "sum(wartosc_pln - splacona_pln) \"Zaległość PLN\", " +
                "sum(case when termin_platnosci < current_date then wartosc_pln - splacona_pln else 0 end) \"Po terminie PLN\" " +
                "from (" + ZapytanieRozliczen + ") r where aktywny or not @p6 " +
                "group by kontr_id, skrot_kontr, nip, fiks, obsluga order by skrot_kontr",
                false, DateTime.Today, kontrId, filie, -1, opiekunId, tylkoAktywni);
        }

        /// <summary>
        /// Dokumenty sprzedaży (paragony tylko z dokumentami kasowymi) uporządkowane wg trasy albo
        /// wystawiającego. Kolejność kolumn numer, symbol, nazwisko_imie jest stała: formatka
        /// szuka grupy po ItemArray[1] albo ItemArray[2]. Marża w % wartości netto, koszt z pozycji WZ.
        /// </summary>
        public DataTable RaportDokumentyWgTras(DateTime dataOd, DateTime dataDo, int[] filie, int trasaId, int sposobPlatnosciId, bool czyZwrocDokumentyKasowe, bool czyPodzialNaUzytkownikow)
        {
            // @p1::date + 1 is an exclusive bound, so the whole last day is included. The inner
            // join drops documents without a contractor. A net of 0 gives a margin of 0 rather
            // than a division error. For example, a net of 200 with a WZ cost of 150 gives 25.00.
            return ZWBaza.ZwrocTabele(
                "select d.numer, t.kod symbol, u.nazwisko_imie, sp.nazwa sposob_platnosci, k.skrot, d.data_wystawienia, d.netto, d.netto + d.vat brutto, " +
                "case when d.netto = 0 then 0 else round(100 * (d.netto - coalesce((select sum(p.ilosc * p.cena_zakupu) from dokument_mag w " +
                "join pozycja p on p.dokmag_id = w.dokmag_id where w.doksp_id = d.doksp_id and w.rodzaj = 'W'), 0)) / d.netto, 2) end marza " +
                "from dokument_sp d join kontrahent k on k.kontr_id = d.kontr_id left join trasa t on t.trasa_id = k.trasa_id " +
                "left join uzytkownik u on u.uzyt_id = d.uzyt_id left join s_sposob_platnosci sp on sp.sposob_platnosci_id = d.sposob_platnosci_id " +
                "where d.data_wystawienia >= @p0::date and d.data_wystawienia < @p1::date + 1 and (@p2::int[] is null or d.filia_id = any(@p2)) " +
                "and (@p3 = 0 or k.trasa_id = @p3) and (@p4 = 0 or d.sposob_platnosci_id = @p4) and (@p5 or d.rodzaj <> 'P') " +
                "order by case when @p6 then u.nazwisko_imie else t.kod end, d.data_wystawienia, d.numer",
                dataOd, dataDo, filie, trasaId, sposobPlatnosciId, czyZwrocDokumentyKasowe, czyPodzialNaUzytkownikow);
        }

        /// <summary>
        /// Dokumenty WZ z okresu dla odbiorców z tras dostawy (RouteId 0: wszystkich jej tras).
        /// </summary>
        public DocumentsWzByRouteQueryResultItem[] ZwrocDokumentyWzWgTras(DocumentsWzByRoutesQuery query)
        {
            // A WZ is listed when its contractor's route belongs to the delivery through
            // dostawa_trasa. The sales document is left-joined, so a WZ without one stays in the
            // result with numer_sp NULL.
            DataTable dt = ZWBaza.ZwrocTabele(
                "select d.dokmag_id, t.nazwa, k.skrot, d.data_wystawienia, d.numer, s.numer numer_sp from dokument_mag d " +
                "join kontrahent k on k.kontr_id = d.kontr_id join trasa t on t.trasa_id = k.trasa_id " +
                "join dostawa_trasa dt on dt.trasa_id = t.trasa_id left join dokument_sp s on s.doksp_id = d.doksp_id " +
                "where d.rodzaj = 'W' and d.data_wystawienia >= @p0::date and d.data_wystawienia < @p1::date + 1 " +
                "and dt.dostawa_id = @p2 and (@p3 = 0 or t.trasa_id = @p3) order by t.nazwa, d.data_wystawienia, d.numer",
                query.DateFrom, query.DateTo, query.DeliveryId, query.RouteId);
            // Field<string> returns null for DBNull, so SalesDocumentNumber is null for a WZ
            // without a sales document.
            return dt.AsEnumerable().Select(r => new DocumentsWzByRouteQueryResultItem
            {
                DocumentId = r.Field<int>("dokmag_id"),
                RouteName = r.Field<string>("nazwa"),
                ContractorShort = r.Field<string>("skrot"),
                IssueDate = r.Field<DateTime>("data_wystawienia"),
                WarehouseDocumentNumber = r.Field<string>("numer"),
                SalesDocumentNumber = r.Field<string>("numer_sp")
            }).ToArray();
        }

        /// <summary>
        /// Pozycje WZ, każda z sumami swojego dokumentu; wiersze jednego dokumentu kolejno.
        /// </summary>
        public DataTable ZwrocWzPozycjeRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int filiaId)
        {
            // Window d sums over all positions of the same document, so each position row carries
            // its document's totals. For example, positions of 10.00 and 5.00 both show a netto of
            // 15.00. vat is brutto minus net, and ordering by dokmag_id before poz_id keeps
            // positions of equally numbered documents from interleaving. filiaId goes in as a
            // one-element array.
            return ZWDokument.ZwrocPozycjeWz(
                "select w.dokmag_id, w.numer, sum(w.wartosc) over d netto, sum(w.poz_brutto - w.wartosc) over d vat, sum(w.poz_brutto) over d brutto, " +
                "sum(w.poz_dozaplaty) over d dozaplaty, sum(w.poz_dozaplatybrutto) over d dozaplatybrutto, w.data_wystawienia, w.nr_obslugi, " +
                "w.docelowo, w.skrot, w.uwagi, w.prefiks, w.indeks, w.nazwa, w.ilosc, w.cena, w.wartosc, w.poz_brutto, w.poz_dozaplaty, " +
                "w.poz_dozaplatybrutto, w.poz_docelowo from wz w window d as (partition by w.dokmag_id) " +
                "order by w.data_wystawienia, w.numer, w.dokmag_id, w.poz_id",
                dataOd, dataDo, obslugaId, akcja, nieprzypisane, kontrId, fiks, new[] { filiaId }, null);
        }

        /// <summary>
        /// Dokumenty sprzedaży filii wystawione w dniach od dataOd do dataDo. kontrId (0: każdy), prefiksy
        /// (pusta lista: każdy; inaczej dokumenty z towarem o jednym z prefiksów), paragony tylko z
        /// pokazParagony, rodzajKontr: litery pochodzenia kontrahenta (np. "K N"), fiks ("": każdy).
        /// Daty jako tekst dd-MM-yyyy; termin płatności paragonu bez terminu to data wystawienia.
        /// </summary>
        public DataTable RaportNaglowkiDokumentowSprzedazy(DateTime dataOd, DateTime dataDo, int kontrId, List<string> prefiksy, bool pokazParagony, string rodzajKontr, string fiks, int filiaId)
        {
            // strpos keeps contractors whose origin letter occurs in rodzajKontr, and a missing
            // origin or contractor counts as 'K'. For example, "K N" passes origins K and N but
            // not U, while an empty rodzajKontr passes nothing. prefiksy must not be null because
            // of ToArray. filiaId always filters.
            return ZWBaza.ZwrocTabele("select d.rodzaj, d.status, d.netto, d.vat, k.skrot, k.fiks, k.nip, d.numer, " +
                "to_char(d.data_wystawienia, 'DD-MM-YYYY') as data_wystawienia, w.symbol, " +
                "to_char(coalesce(d.termin_platnosci, d.data_wystawienia), 'DD-MM-YYYY') as termin_platnosci, trim_scale(d.kurs) as kurs, d.numer_tabeli, " +
                "to_char(d.data_tabeli, 'DD-MM-YYYY') as data_obowiazywania, d.uwagi, d.doksp_id " +
                "from dokument_sp d left join kontrahent k on k.kontr_id = d.kontr_id left join waluta w on w.nr_waluty = d.nr_waluty " +
                "where d.data_wystawienia::date between @p0::date and @p1::date and (@p2 = 0 or d.kontr_id = @p2) " +
                "and (cardinality(@p3) = 0 or exists (select 1 from dokument_mag m join pozycja p on p.dokmag_id = m.dokmag_id " +
                "join artykul a on a.art_id = p.art_id where m.doksp_id = d.doksp_id and a.prefiks = any(@p3))) " +
                "and (@p4 or d.rodzaj <> 'P') and strpos(@p5, coalesce(k.pochodzenie, 'K')) > 0 and (@p6 = '' or k.fiks = @p6) and d.filia_id = @p7 " +
                "order by d.data_wystawienia, d.numer",
                dataOd, dataDo, kontrId, prefiksy.ToArray(), pokazParagony, rodzajKontr, fiks, filiaId);
        }

        /// <summary>
        /// Dokumenty sprzedaży z numerem Xpertis wystawione w dniach od dataOd do dataDo (Tables[0]).
        /// </summary>
        public DataSet RaportDokumentyXpertis(DateTime dataOd, DateTime dataDo)
        {
            DataSet ds = new DataSet();
            // Only documents with numer_xpertis set are listed. netto_pln is net × rate rounded to
            // 2 places; for example, 100.00 at 4.3210 gives 432.10.
            ds.Tables.Add(ZWBaza.ZwrocTabele("select d.numer, k.skrot as kontr_skrot, d.data_wystawienia, d.netto, w.symbol as waluta, " +
                "round(d.netto * d.kurs, 2) as netto_pln, d.numer_xpertis as numerxpertis from dokument_sp d " +
                "left join kontrahent k on k.kontr_id = d.kontr_id left join waluta w on w.nr_waluty = d.nr_waluty " +
                "where d.numer_xpertis is not null and d.data_wystawienia::date between @p0::date and @p1::date " +
                "order by d.data_wystawienia, d.numer", dataOd, dataDo));
            return ds;
        }

        /// <summary>
        /// Kontrahent|prefiks|indeks|ilość|utworzył|skasował|data skasowania|numer WzD|numer ZD|numer PZ|uwagi.
        /// </summary>
        public string[] ZwrocSkasowaneOdpietePozycjeWzd(DateTime dataOd, DateTime dataDo)
        {
            // The deletion time is formatted in SQL as text with seconds, unlike the Ticks value
            // described for ZWDostawa.ZaladujSkasowaneBraki.
            return ZWSkasowane.ZwrocLinie('Z', "k.skrot, a.prefiks, a.indeks, trim_scale(s.ilosc), uu.nazwisko_imie, us.nazwisko_imie, " +
                "to_char(s.data_skasowania, 'YYYY-MM-DD HH24:MI:SS'), s.numer, s.numer_zd, s.numer_pz, s.uwagi", dataOd, dataDo);
        }

        /// <summary>
        /// Rabaty na grupy (bez przedziałów cenowych): tryb R własny kontrahenta, P z jego profilu rabatowego.
        /// </summary>
        public DataTable RaportRabaty()
        {
            // Only rows without a price range and rotation (both 0) are taken. Profile discounts
            // reach every contractor whose nr_profilu_rabat matches. UNION ALL keeps both an own
            // discount and a profile discount for the same group.
            return ZWBaza.ZwrocTabele(
                "select k.skrot, g.nazwa_grupy nazwa, 'R' tryb, r.wartosc from rabat_kontrahenta r " +
                "join kontrahent k on k.kontr_id = r.kontr_id join grupa_rabatowa g on g.gr_id = r.gr_id " +
                "where r.przedzial_cenowy_id = 0 and r.rot_id = 0 " +
                "union all select k.skrot, g.nazwa_grupy, 'P', r.wartosc from rabat_profilu r " +
                "join kontrahent k on k.nr_profilu_rabat = r.nr_profilu_rabat join grupa_rabatowa g on g.gr_id = r.gr_id " +
                "where r.przedzial_cenowy_id = 0 and r.rot_id = 0");
        }

        public DataTable RaportRabatyKsztaltowanie()
        {
            // Every row of rabat_kontrahenta is returned without filtering, with wartosc renamed
            // to rabat_procentowy.
            return ZWBaza.ZwrocTabele("select kontr_id, gr_id, przedzial_cenowy_id, rot_id, wartosc rabat_procentowy from rabat_kontrahenta");
        }

        /// <summary>
        /// Wartości profili rabatowych; w kolumnie stored lista JSON {Value, ProfileId}.
        /// </summary>
        public DataTable RaportRabatyKsztaltowanieSlowniki()
        {
            // Yields one row per group, price range and rotation; for example, stored can be
            // [{"Value" : 5, "ProfileId" : 2}, {"Value" : 7, "ProfileId" : 3}].
            return ZWBaza.ZwrocTabele(
                "select gr_id, przedzial_cenowy_id, rot_id, json_agg(json_build_object('Value', wartosc, 'ProfileId', nr_profilu_rabat))::text stored " +
                "from rabat_profilu group by gr_id, przedzial_cenowy_id, rot_id");
        }

        /// <summary>
        /// Każde uprawnienie dla każdego użytkownika; nr_profilu pusty, gdy użytkownik nie ma uprawnienia w filii.
        /// </summary>
        public DataTable RaportUprawnieniaUzytkownikow(bool tylkoAktywni, int filiaId)
        {
            // The cross join yields every user and permission pair. The branch condition sits
            // inside the left join, so a permission held in another branch shows as missing
            // (NULL), and a held permission without a profile shows 0.
            return ZWBaza.ZwrocTabele(
                "select p.nr_uprawnienia, u.nazwisko_imie, case when uu.uzyt_id is not null then coalesce(u.nr_profilu, 0) end nr_profilu " +
                "from uzytkownik u cross join uprawnienie p left join uzytkownik_uprawnienie uu on uu.uzyt_id = u.uzyt_id " +
                "and uu.nr_uprawnienia = p.nr_uprawnienia and uu.filia_id = @p1 where u.aktywny or not @p0", tylkoAktywni, filiaId);
        }

        /// <summary>
        /// Zakupy (pozycje PZ) wg artykułu i waluty, z podziałem na dostawców, gdy ich wybrano. Przy faDost wiersz
        /// z kilku faktur dostawców ma Numer "...", a pod nim wiersze faktur (bez prefiksu); tylkoPodsumowanie
        /// sumuje do prefiksu. Kolumny Numer i Data zakupu tylko przy faDost, Suma wartości netto PLN przy sumaWPln.
        /// </summary>
        public DataTable RaportZestawieniZakupow(int[] dostawcy, string prefiksy, DateTime dataOd, DateTime dataDo, int managerUzytId, bool wgDatyZakupu, bool tylkoPodsumowanie, bool bezRegeneracji, bool sumaWPln, bool faDost, bool uslugi)
        {
            // When suppliers are given, z keeps the supplier so rows split by it, otherwise
            // dostawca is NULL. @p6 nulls indeks and nazwa, which collapses rows to the prefix. f
            // sums per invoice and counts the invoices per article and currency, and r adds a
            // level-0 total row plus level-1 invoice rows when @p9 is set and there are several
            // invoices. For example, invoices A (2 pcs) and B (3 pcs) give "..." with 5, then A
            // with 2 and B with 3. @p10 true keeps only service articles.
            DataTable dt = ZWBaza.ZwrocTabele(
                "with z as (select case when cardinality(@p0) > 0 then k.skrot end dostawca, a.prefiks, " +
                "case when @p6 then null else a.indeks end indeks, case when @p6 then null else a.nazwa end nazwa, w.symbol waluta, " +
                "coalesce(d.nr_faktury_dostawcy, d.numer) numer, coalesce(d.data_zakupu, d.data_wystawienia::date) data_zakupu, " +
                "p.ilosc, round(p.ilosc * p.cena_zakupu, 2) wartosc, round(p.ilosc * p.cena_zakupu * d.kurs, 2) wartosc_pln " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id join artykul a on a.art_id = p.art_id " +
                "join kontrahent k on k.kontr_id = d.kontr_id left join waluta w on w.nr_waluty = coalesce(d.nr_waluty, @p11) " +
                "where d.rodzaj = 'Z' and (cardinality(@p0) = 0 or d.kontr_id = any(@p0)) " +
                "and (@p1 = '' or a.prefiks = any(string_to_array(replace(@p1, '''', ''), ','))) " +
                "and case when @p5 then coalesce(d.data_zakupu, d.data_wystawienia::date) else d.data_wystawienia::date end between @p2::date and @p3::date " +
                "and (@p4 = 0 or a.manager_uzyt_id = @p4) and not (@p7 and a.regeneracja) and (a.usluga or not @p10)), " +
                "f as (select dostawca, prefiks, indeks, nazwa, waluta, numer, data_zakupu, sum(ilosc) ilosc, sum(wartosc) wartosc, " +
                "sum(wartosc_pln) wartosc_pln, count(*) over (partition by dostawca, prefiks, indeks, nazwa, waluta) faktur " +
                "from z group by dostawca, prefiks, indeks, nazwa, waluta, numer, data_zakupu), " +
                "r as (select dostawca, prefiks, indeks, nazwa, waluta, case when count(*) = 1 then min(numer) else '...' end numer, " +
                "case when count(*) = 1 then min(data_zakupu) end data_zakupu, sum(ilosc) ilosc, sum(wartosc) wartosc, " +
                "sum(wartosc_pln) wartosc_pln, prefiks k_prefiks, indeks k_indeks, 0 poziom from f group by dostawca, prefiks, indeks, nazwa, waluta " +
                "union all select dostawca, null, null, null, waluta, numer, data_zakupu, ilosc, wartosc, wartosc_pln, prefiks, indeks, 1 " +
                "from f where @p9 and faktur > 1) " +
                "select prefiks \"Prefiks\", indeks \"Indeks\", nazwa \"Nazwa\", numer \"Numer\", to_char(data_zakupu, 'YYYY-MM-DD') \"Data zakupu\", " +
                "ilosc \"Ilosc\", waluta \"Waluta\", wartosc \"Wartość netto\", wartosc_pln \"Suma wartości netto PLN\", dostawca \"Dostawca\" " +
                "from r order by dostawca, k_prefiks, k_indeks, waluta, poziom, data_zakupu, numer",
                dostawcy, prefiksy, dataOd, dataDo, managerUzytId, wgDatyZakupu, tylkoPodsumowanie, bezRegeneracji, sumaWPln, faDost, uslugi,
                Ogolne.CLOgolne.WalutaDomyslna);
            // The SQL always returns every column, so the unwanted ones are removed here by their
            // exact aliases.
            if (!faDost)
            {
                dt.Columns.Remove("Numer");
                dt.Columns.Remove("Data zakupu");
            }
            if (tylkoPodsumowanie)
            {
                dt.Columns.Remove("Indeks");
                dt.Columns.Remove("Nazwa");
            }
            if (!sumaWPln)
                dt.Columns.Remove("Suma wartości netto PLN");
            return dt;
        }

        /// <summary>
        /// Pozycje dokumentów z dat od-do (dzień), każda z każdym kodem GTU dokumentu (kod, null gdy
        /// dokument nie ma kodów) i z kodem GTU artykułu; rodzajDokumentu 'F' faktury, 'K' korekty,
        /// 'P' dokumenty PZ (wartości liczone z pozycji).
        /// </summary>
        public DataTable RaportKodyGTUNaDokumentach(DateTime dataOd, DateTime dataDo, char rodzajDokumentu)
        {
            // Each branch checks @p2, so only F and K read sales documents, only P reads PZ
            // receipts, and any other character returns no rows. The left join to dokument_gtu
            // repeats positions once per code, so the PZ window is partitioned by document and
            // code to keep each row equal to the document value. For example, positions of 10 and
            // 20 with two codes show 30 on every row, not 60. The result is ordered by date,
            // number, position and code.
            return ZWBaza.ZwrocTabele(
                "select d.numer, d.data_wystawienia, d.netto, d.vat, g.kod, p.poz_id," + KolumnyGtuArtykulu +
                " from dokument_sp d join dokument_mag m on m.doksp_id = d.doksp_id join pozycja p on p.dokmag_id = m.dokmag_id" +
                " join artykul a on a.art_id = p.art_id left join dokument_gtu g on g.doksp_id = d.doksp_id" +
                " where @p2 in ('F', 'K') and d.rodzaj = @p2 and d.data_wystawienia::date between @p0::date and @p1::date" +
                " union all" +
                " select m.numer, m.data_wystawienia, sum(p.ilosc * p.cena_zakupu) over w," +
                " sum(round(p.ilosc * p.cena_zakupu * coalesce(s.procent_vat, 0) / 100, 2)) over w, g.kod, p.poz_id," + KolumnyGtuArtykulu +
                " from dokument_mag m join pozycja p on p.dokmag_id = m.dokmag_id join artykul a on a.art_id = p.art_id" +
                " left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat left join dokument_gtu g on g.dokmag_id = m.dokmag_id" +
                " where @p2 = 'P' and m.rodzaj = 'Z' and m.data_wystawienia::date between @p0::date and @p1::date" +
                " window w as (partition by m.dokmag_id, g.kod)" +
                " order by 2, 1, 6, 5", dataOd, dataDo, rodzajDokumentu.ToString());
        }

        /// <summary>
        /// Artykuły według znaczników: filtr GTU (kody z listy, bez kodów listy każdy kod, albo
        /// "nie podlega GTU") i filtr MPP; filter pomija jeden z nich. stanWiekszyOdZera: artykuły
        /// ze stanem w którymś magazynie.
        /// </summary>
        public DataTable GetGtuMppArticles(ArticleGtuMppFilter filter, List<GTUKod> gtuCodes, bool mpp, bool niePodlegaGtu, bool stanWiekszyOdZera)
        {
            // GtuOrDoesNotExist sets @p0 and skips the GTU condition, and MppOrDoesNotExist sets
            // @p3 and skips the MPP condition. With niePodlegaGtu only bez_gtu articles pass;
            // otherwise an article needs a code, one from the list if the list is not empty.
            return ZWBaza.ZwrocTabele(
                "select" + KolumnyGtuArtykulu + ", case when a.mpp then 'T' else 'N' end mpp" +
                " from artykul a" +
                " where (@p0 or (@p1 and a.bez_gtu) or (not @p1 and a.kod_gtu is not null and (cardinality(@p2) = 0 or a.kod_gtu = any(@p2))))" +
                " and (@p3 or a.mpp = @p4)" +
                " and (not @p5 or exists (select 1 from artykul_magazyn am where am.art_id = a.art_id and am.stan_calkowity > 0))" +
                " order by a.prefiks, a.indeks",
                filter == ArticleGtuMppFilter.GtuOrDoesNotExist, niePodlegaGtu, gtuCodes.Select(k => k.Kod).ToArray(),
                filter == ArticleGtuMppFilter.MppOrDoesNotExist, mpp, stanWiekszyOdZera);
        }

        /// <summary>
        /// Kod GTU artykułu i znacznik: 'T' podlega GTU, 'N' nie podlega, pusty, gdy nie określono.
        /// </summary>
        private const string KolumnyGtuArtykulu =
            " a.prefiks, a.indeks, a.nazwa, a.kod_gtu, case when a.bez_gtu then 'N' when not a.bez_gtu then 'T' end znacznik_gtu";

        /// <summary>
        /// Segmenty Moto Profit kontrahenta obowiązujące od dnia data lub później.
        /// </summary>
        public DataTable GetContractorMotoProfitHistory(int kontrId, DateTime data)
        {
            // ZapytanieMotoProfit ends inside its WHERE clause, so "and kontr_id" can be appended
            // here.
            return ZWBaza.ZwrocTabele(ZapytanieMotoProfit + " and kontr_id = @p1 order by data_od", data, kontrId);
        }

        public DataTable GetAllContractorsMotoProfitHistory(DateTime data)
        {
            return ZWBaza.ZwrocTabele(ZapytanieMotoProfit + " order by kontr_id, data_od", data);
        }

        private const string ZapytanieMotoProfit =
            "select kontr_id, segmentmotoprofit, mnoznikmotoprofit, data_od, data_do from kontrahent_motoprofit" +
            " where (data_do is null or data_do >= @p0::date)";

        /// <summary>
        /// Należności albo zobowiązania otwarte na dzień naDzien (wystawione do tego dnia i do tego
        /// dnia niespłacone w całości) ze spłatami do tego dnia; splacona_zn 'T' i data_splaty, gdy
        /// spłacono je później. Z agregacją jeden wiersz na kontrahenta i walutę. sposobPlatnosciId -1,
        /// opiekunId 0, kontrId 0 i filie null: bez ograniczenia.
        /// </summary>
        public DataTable ZwrocRozliczeniaRaport(bool zobowiazania, DateTime naDzien, int kontrId, int[] filie, int sposobPlatnosciId,
            int opiekunId, WierzytelnosciAgregacja.RodzajAgregacji agregacja)
        {
            // An item is open when the repayments made before the next midnight differ from its
            // value. splacona_zn is 'T' when all repayments together equal that value. For
            // example, 500 with 200 paid before naDzien and 300 after gives splacona_kwota 200,
            // 'T' and the date of the last repayment. The aggregated variant multiplies values by
            // znak, so among liabilities an invoice of 1000 and an advance of 200 give 800.
            string sql = agregacja == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji
                ? ZapytanieRozliczen + " order by data_wystawienia, numer"
                : "select kontr_id, skrot_kontr, fiks, nip, symbol_wal, -1 sposob_platnosci_id, sum(splacona_kwota) splacona_kwota, " +
                  "sum(splacona_pln) splacona_pln, sum(znak * wartosc) wartosc, sum(znak * wartosc_pln) wartosc_pln, " +
                  "sum(znak * netto) wartosc_netto, sum(znak * vat) wartosc_vat from (" + ZapytanieRozliczen + ") r " +
                  "group by kontr_id, skrot_kontr, fiks, nip, symbol_wal order by skrot_kontr, symbol_wal";
            // The arguments fill @p0 to @p5 in the order that ZapytanieRozliczen uses.
            return ZWBaza.ZwrocTabele(sql, zobowiazania, naDzien, kontrId, filie, sposobPlatnosciId, opiekunId);
        }

        /// <summary>
        /// Jeden wiersz na należność (@p0 false) lub zobowiązanie otwarte na dzień @p1; @p2 kontrahent,
        /// @p3 filie, @p4 sposób płatności, @p5 opiekun. znak: -1 dla zaliczki ('Z') wśród zobowiązań.
        /// </summary>
        private const string ZapytanieRozliczen =
            "select w.kontr_id, w.data_wystawienia, w.termin_platnosci, w.numer, w.nr_fakt_dostawcy, w.rodzaj, w.doksp_id, " +
            "w.netto, w.vat, w.netto + w.vat wartosc, round((w.netto + w.vat) * w.kurs, 2) wartosc_pln, " +
            "coalesce(s.kwota, 0) splacona_kwota, round(coalesce(s.kwota, 0) * w.kurs, 2) splacona_pln, " +
            "case when s.kwota_razem = w.netto + w.vat then 'T' else 'N' end splacona_zn, " +
            "case when s.kwota_razem = w.netto + w.vat then s.data_ostatniej end data_splaty, " +
            "coalesce(wal.symbol, 'PLN') symbol_wal, k.skrot skrot_kontr, k.fiks, k.nip, k.aktywny, w.faktor, u.skrot obsluga, " +
            "coalesce(w.sposob_platnosci_id, -1) sposob_platnosci_id, sp.nazwa sposob_platnosci, t.kod trasa_kod, w.uwagi, w.import, " +
            "case when w.zobowiazanie and w.rodzaj = 'Z' then -1 else 1 end znak " +
            "from wierzytelnosc w join kontrahent k on k.kontr_id = w.kontr_id " +
            "left join uzytkownik u on u.uzyt_id = k.nr_obslugi left join trasa t on t.trasa_id = k.trasa_id " +
            "left join waluta wal on wal.nr_waluty = w.nr_waluty " +
            "left join s_sposob_platnosci sp on sp.sposob_platnosci_id = w.sposob_platnosci_id " +
            "left join (select wierz_id, sum(kwota) filter (where data_splaty < @p1::date + 1) kwota, sum(kwota) kwota_razem, " +
            "max(data_splaty) data_ostatniej from splata where status <> 'S' group by wierz_id) s on s.wierz_id = w.wierz_id " +
            "where w.zobowiazanie = @p0 and w.data_wystawienia < @p1::date + 1 and coalesce(s.kwota, 0) <> w.netto + w.vat " +
            "and (@p2 = 0 or w.kontr_id = @p2) and (@p3::int[] is null or w.filia_id = any(@p3::int[])) " +
            "and (@p4 = -1 or w.sposob_platnosci_id = @p4) and (@p5 = 0 or k.nr_obslugi = @p5)";

        /// <summary>
        /// Dokumenty z okresu i filii o wartościach netto, VAT i brutto w kolumnach 6-8; rodzaje to bity
        /// FmDokumentySprzed.WybraneDokumenty: 1 faktury i paragony, 2 PZ, 4 zamówienia do dostawców (ZD).
        /// </summary>
        public DataTable RaportWartoscDokumentow(DateTime dataOd, DateTime dataDo, int[] filie, int rodzajeDokumentow)
        {
            // rodzajeDokumentow is tested bit by bit; for example, 3 selects invoices and receipts
            // together with PZ. Sales and PZ values are converted with the document's rate, while
            // ZD values use the discounted order price; for example, 10 × 5.00 at a 20% discount
            // gives 40.00. The date and branch filters apply to all three kinds in the outer
            // query.
            return ZWBaza.ZwrocTabele(
                "select w.rodzaj \"Rodzaj\", w.numer \"Numer\", w.data_wystawienia \"Data\", f.skrot \"Filia\", k.skrot \"Kontrahent\", " +
                "u.nazwisko_imie \"Wystawił\", w.netto \"Netto\", w.vat \"VAT\", w.netto + w.vat \"Brutto\" from (" +
                "select 1 kolejnosc, case d.rodzaj when 'F' then 'Faktura' else 'Paragon' end rodzaj, d.numer, d.data_wystawienia, d.filia_id, " +
                "d.kontr_id, d.uzyt_id, round(d.netto * d.kurs, 2) netto, round(d.vat * d.kurs, 2) vat from dokument_sp d " +
                "where d.rodzaj in ('F', 'P') and @p3 & 1 <> 0 " +
                "union all select 2, 'PZ', d.numer, d.data_wystawienia, m.filia_id, d.kontr_id, d.uzyt_id, " +
                "coalesce(sum(round(p.ilosc * p.cena_zakupu * d.kurs, 2)), 0), coalesce(sum(round(p.ilosc * p.cena_zakupu * d.kurs * coalesce(s.procent_vat, 0) / 100, 2)), 0) " +
                "from dokument_mag d join magazyn m on m.nr_magazynu = d.nr_magazynu left join pozycja p on p.dokmag_id = d.dokmag_id " +
                "left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat where d.rodzaj = 'Z' and @p3 & 2 <> 0 " +
                "group by d.dokmag_id, m.filia_id " +
                "union all select 3, 'ZD', z.numer, z.data_wystawienia, m.filia_id, z.dostawca_id, z.uzyt_id, " +
                "coalesce(sum(round(p.ilosc * p.cena * (1 - p.rabat / 100), 2)), 0), " +
                "coalesce(sum(round(p.ilosc * p.cena * (1 - p.rabat / 100) * coalesce(s.procent_vat, 0) / 100, 2)), 0) " +
                "from zamowienie z join magazyn m on m.nr_magazynu = z.nr_magazynu left join pozycja_zamowienia p on p.zam_id = z.zam_id and p.rodzaj = 'D' " +
                "left join artykul a on a.art_id = p.art_id left join s_stawka_vat s on s.nr_stawki_vat = a.nr_stawki_vat where @p3 & 4 <> 0 " +
                "group by z.zam_id, m.filia_id) w " +
                "left join filia f on f.filia_id = w.filia_id left join kontrahent k on k.kontr_id = w.kontr_id left join uzytkownik u on u.uzyt_id = w.uzyt_id " +
                "where w.data_wystawienia >= @p0::date and w.data_wystawienia < @p1::date + 1 and (@p2::int[] is null or w.filia_id = any(@p2)) " +
                "order by w.kolejnosc, w.data_wystawienia, w.numer",
                dataOd, dataDo, filie, rodzajeDokumentow);
        }

        /// <summary>
        /// Obroty pracowników z wydań (WZ) wg wystawiającego i prefiksu artykułu:
        /// "pracownik|prefiks|ilość|netto|brutto"; uzytId 0: wszyscy pracownicy.
        /// </summary>
        public string[] RaportObrotyPracownikow(DateTime dataOd, DateTime dataDo, int uzytId)
        {
            // Brutto is rounded after summing. For example, 3 × 10.00 at 23% gives a netto of
            // 30.00 and a brutto of 36.90.
            return ZwrocWiersze(ZWBaza.ZwrocTabele(
                "select u.nazwisko_imie, a.prefiks, sum(p.ilosc), round(sum(p.ilosc * p.cena), 2), " +
                "round(sum(p.ilosc * p.cena * (1 + coalesce(s.procent_vat, 0) / 100)), 2) from dokument_mag d " +
                "join pozycja p on p.dokmag_id = d.dokmag_id join artykul a on a.art_id = p.art_id " +
                "left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat left join uzytkownik u on u.uzyt_id = d.uzyt_id " +
                "where d.rodzaj = 'W' and d.data_wystawienia >= @p0::date and d.data_wystawienia < @p1::date + 1 and (@p2 = 0 or d.uzyt_id = @p2) " +
                "group by u.nazwisko_imie, a.prefiks order by u.nazwisko_imie, a.prefiks",
                dataOd, dataDo, uzytId));
        }

        /// <summary>
        /// Towar leżący w lokalizacjach magazynu z zakresu (pusta granica nie ogranicza); komis 'T': artykuł ma
        /// w magazynie stan z przyjęć komisowych, domyslna 'T': lokalizacja domyślna artykułu w magazynie.
        /// </summary>
        public DataTable RaportTowarNaLokalizacja(int magazynId, string lokalizacjaOd, string lokalizacjaDo)
        {
            // Locations are compared as text. For example, with the range A01 to A10, A05 falls
            // inside, while A5 falls outside because it sorts after A10.
            return ZWBaza.ZwrocTabele(
                "select a.prefiks, a.indeks, l.ilosc, l.lokalizacja, case when exists (select 1 from pozycja p " +
                "join dokument_mag d on d.dokmag_id = p.dokmag_id where d.rodzaj = '(' and d.nr_magazynu = l.nr_magazynu " +
                "and p.art_id = l.art_id and p.ilosc_na_stanie > 0) then 'T' else 'N' end komis, " +
                "case when l.lokalizacja = m.lokalizacja then 'T' else 'N' end domyslna from artykul_lokalizacja l " +
                "join artykul a on a.art_id = l.art_id left join artykul_magazyn m on m.art_id = l.art_id and m.nr_magazynu = l.nr_magazynu " +
                "where l.nr_magazynu = @p0 and l.ilosc > 0 and (@p1 = '' or l.lokalizacja >= @p1) and (@p2 = '' or l.lokalizacja <= @p2) " +
                "order by l.lokalizacja, a.prefiks, a.indeks",
                magazynId, lokalizacjaOd, lokalizacjaDo);
        }
    }
}
