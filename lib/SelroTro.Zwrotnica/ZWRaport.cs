using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.Ogolne.Enums;
using SelroTro.Ogolne.Models.Reports;
using ProfiBiznesRynkowy.Dostawy.DTO;
using ProfiBiznesRynkowy.Dostawy.Queries.Queries;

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
            DataRow wiersz = ZWBaza.ZwrocTabele(
                "select coalesce(sum(p.ilosc), 0), coalesce(sum(" + NettoPozycji + "), 0), coalesce(sum(" + NettoPozycji + " + " + VatPozycji + "), 0), " +
                "coalesce(sum(" + NettoPozycji + " - " + ZakupPozycji + "), 0), coalesce(sum(round(p.ilosc * coalesce(a.kaucja, 0), 2)), 0), " +
                "coalesce(sum(case when a.usluga then " + NettoPozycji + " end), 0) " +
                "from " + PozycjeSprzedazy + " where ds.data_wystawienia >= @p0 and ds.data_wystawienia < @p1 and ds.filia_id = @p2",
                dzien.Date, dzien.Date.AddDays(1), filiaId).Rows[0];
            return wiersz.ItemArray.Select(Convert.ToDecimal).ToArray();
        }

        /// <summary>
        /// Pozycje dokumentów sprzedaży, 26 pól "|" w kolejności FmDokumentySprzed.ZapiszCSV (21-23 puste). Kontrahent 0,
        /// pusty prefiks, filie null i wystawiający int.MinValue nie zawężają wyniku.
        /// </summary>
        public string[] RaportDokumentySprzedazy(DateTime dataOd, DateTime dataDo, int kontrId, string prefiks, int[] filie, int wystawiajacyId)
        {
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
            return ZWBaza.ZwrocTabele(
                "select ds.numer as \"Numer\", ds.data_wystawienia::date as \"Data wystawienia\", k.skrot as \"Kontrahent\", f.skrot as \"Filia\", " +
                "sp.nazwa as \"Sposób płatności\", ds.termin_platnosci as \"Termin płatności\", w.symbol as \"Waluta\", ds.netto as \"Netto\", ds.vat as \"VAT\", " +
                "ds.netto + ds.vat as \"Brutto\", s.kwota as \"Zapłacono\", ds.netto + ds.vat - s.kwota as \"Pozostało\" " +
                "from dokument_sp ds cross join lateral (select coalesce(sum(kwota), 0) kwota from splata where doksp_id = ds.doksp_id) s " +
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

        private const string PozycjeSprzedazy =
            "pozycja p join dokument_mag dm on dm.dokmag_id = p.dokmag_id join dokument_sp ds on ds.doksp_id = dm.doksp_id " +
            "join artykul a on a.art_id = p.art_id left join s_stawka_vat v on v.nr_stawki_vat = p.nr_stawki_vat";

        private const string NettoPozycji = "round(p.ilosc * p.cena, 2)";
        private const string VatPozycji = "round(p.ilosc * p.cena * coalesce(v.procent_vat, 0) / 100, 2)";
        private const string ZakupPozycji = "round(p.ilosc * coalesce(p.cena_zakupu, 0), 2)";

        /// <summary>
        /// Wiersze tabeli jako pola rozdzielone "|": liczby z kropką, daty "yyyy-MM-dd", null pusty.
        /// </summary>
        private static string[] ZwrocWiersze(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(w => string.Join("|", w.ItemArray.Select(p => p is DateTime
                ? ((DateTime)p).ToString("yyyy-MM-dd")
                : Convert.ToString(p, CultureInfo.InvariantCulture).Replace('|', '/').Replace('\n', ' ')))).ToArray();
        }

        public string[] ProductGroupsSalesReport(DateTime dateFrom, DateTime dateTo, string prefixes, int[] branchIds, ProductGroupsSalesReportDocumentsTypeConstraint documentsType, bool includeServices, bool includeDiscounts, bool includeRegenerationArticles, int contractorServiceId, bool sumByFiks, ProductGroupsSalesReportGrouping grouping, ContractorType[] contractorTypes, ContractorKind contractorKind, bool filterByStaff)
        {
            throw new NotImplementedException();
        }

        public List<CustomerStaff> GetCustomerStaff()
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujArtSprzedazDzien(int magazynId, DateTime dataOd, DateTime dataDo, bool mm, bool wz, bool sprzedaz, bool wzNieprzypisane)
        {
            throw new NotImplementedException();
        }

        public string RaportZakupyZwroty(int kontrId, DateTime dataOd, DateTime dataDo, bool regeneracja)
        {
            throw new NotImplementedException();
        }

        public string[] RaportKosztSprzedazy(DateTime dataOd, DateTime dataDo, int kontrId)
        {
            throw new NotImplementedException();
        }

        public string[] GenerateStockReport(DepotStockReportQuery query)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportMagazynPodsumowanie(string prefiksy, int magazynId, bool tylkoNiezerowe)
        {
            throw new NotImplementedException();
        }

        public string[] DajDaneDoRaportuDokumentowMM(DateTime dataOd, DateTime dataDo, int magazynId, int magazynZrodlowyId, int kontrId)
        {
            throw new NotImplementedException();
        }

        public string[] ZwrocRemanentBledneKodyKreskowe()
        {
            throw new NotImplementedException();
        }

        public DataTable RaportWydanieTowaru(DateTime dataOd, DateTime dataDo, int uzytId, int filiaId)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocWierzytelnosciZestawienieRaport(int kontrId, int[] filie, bool tylkoAktywni, int opiekunId)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportDokumentyWgTras(DateTime dataOd, DateTime dataDo, int[] filie, int trasaId, int sposobPlatnosciId, bool czyZwrocDokumentyKasowe, bool czyPodzialNaUzytkownikow)
        {
            throw new NotImplementedException();
        }

        public DocumentsWzByRouteQueryResultItem[] ZwrocDokumentyWzWgTras(DocumentsWzByRoutesQuery query)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocWzPozycjeRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int filiaId)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportNaglowkiDokumentowSprzedazy(DateTime dataOd, DateTime dataDo, int kontrId, List<string> prefiksy, bool pokazParagony, string rodzajKontr, string fiks, int filiaId)
        {
            throw new NotImplementedException();
        }

        public DataSet RaportDokumentyXpertis(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }

        public string[] ZwrocSkasowaneOdpietePozycjeWzd(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportRabaty()
        {
            throw new NotImplementedException();
        }

        public DataTable RaportRabatyKsztaltowanie()
        {
            throw new NotImplementedException();
        }

        public DataTable RaportRabatyKsztaltowanieSlowniki()
        {
            throw new NotImplementedException();
        }

        public DataTable RaportUprawnieniaUzytkownikow(bool tylkoAktywni, int filiaId)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportZestawieniZakupow(int[] dostawcy, string prefiksy, DateTime dataOd, DateTime dataDo, int managerUzytId, bool wgDatyZakupu, bool tylkoPodsumowanie, bool bezRegeneracji, bool sumaWPln, bool faDost, bool uslugi)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportKodyGTUNaDokumentach(DateTime dataOd, DateTime dataDo, char rodzajDokumentu)
        {
            throw new NotImplementedException();
        }

        public DataTable GetGtuMppArticles(ArticleGtuMppFilter filter, List<GTUKod> gtuCodes, bool mpp, bool subjectToGtu, bool onlyActive)
        {
            throw new NotImplementedException();
        }

        public DataTable GetContractorMotoProfitHistory(int kontrId, DateTime data)
        {
            throw new NotImplementedException();
        }

        public DataTable GetAllContractorsMotoProfitHistory(DateTime data)
        {
            throw new NotImplementedException();
        }
    }
}
