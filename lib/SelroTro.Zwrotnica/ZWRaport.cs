using System;
using System.Collections.Generic;
using System.Data;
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
        public decimal[] ReturnDailyTurnover(DateTime dzien, int filiaId)
        {
            throw new NotImplementedException();
        }

        public string[] RaportDokumentySprzedazy(DateTime dataOd, DateTime dataDo, int kontrId, string prefiks, int[] filie, int wystawiajacyId)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportNierotujaceArtykuly(DateTime dataOd, DateTime dataDo, string prefiks, bool tylkoNiezerowe, int[] filie, int magazynId)
        {
            throw new NotImplementedException();
        }

        public DataTable RaportUtraconaSprzedaz(DateTime dataOd, DateTime dataDo, string prefiks, int kontrId)
        {
            throw new NotImplementedException();
        }

        public string[] RaportCalosciowy(DateTime dataOd, DateTime dataDo, int filiaId, int magazynId, bool uwzgledniajMarzeZaUslugi)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocRaportDokumentyPlatnosc(DateTime dataOd, DateTime dataDo, int kontrId, int[] filie, int sposobPlatnosciId)
        {
            throw new NotImplementedException();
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

        /// <summary>
        /// Dokumenty sprzedaży (paragony tylko z dokumentami kasowymi) uporządkowane wg trasy albo
        /// wystawiającego. Kolejność kolumn numer, symbol, nazwisko_imie jest stała: formatka
        /// szuka grupy po ItemArray[1] albo ItemArray[2]. Marża w % wartości netto, koszt z pozycji WZ.
        /// </summary>
        public DataTable RaportDokumentyWgTras(DateTime dataOd, DateTime dataDo, int[] filie, int trasaId, int sposobPlatnosciId, bool czyZwrocDokumentyKasowe, bool czyPodzialNaUzytkownikow)
        {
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
            DataTable dt = ZWBaza.ZwrocTabele(
                "select d.dokmag_id, t.nazwa, k.skrot, d.data_wystawienia, d.numer, s.numer numer_sp from dokument_mag d " +
                "join kontrahent k on k.kontr_id = d.kontr_id join trasa t on t.trasa_id = k.trasa_id " +
                "join dostawa_trasa dt on dt.trasa_id = t.trasa_id left join dokument_sp s on s.doksp_id = d.doksp_id " +
                "where d.rodzaj = 'W' and d.data_wystawienia >= @p0::date and d.data_wystawienia < @p1::date + 1 " +
                "and dt.dostawa_id = @p2 and (@p3 = 0 or t.trasa_id = @p3) order by t.nazwa, d.data_wystawienia, d.numer",
                query.DateFrom, query.DateTo, query.DeliveryId, query.RouteId);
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
            return ZWDokument.ZwrocPozycjeWz(
                "select w.dokmag_id, w.numer, sum(w.wartosc) over d netto, sum(w.poz_brutto - w.wartosc) over d vat, sum(w.poz_brutto) over d brutto, " +
                "sum(w.poz_dozaplaty) over d dozaplaty, sum(w.poz_dozaplatybrutto) over d dozaplatybrutto, w.data_wystawienia, w.nr_obslugi, " +
                "w.docelowo, w.skrot, w.uwagi, w.prefiks, w.indeks, w.nazwa, w.ilosc, w.cena, w.wartosc, w.poz_brutto, w.poz_dozaplaty, " +
                "w.poz_dozaplatybrutto, w.poz_docelowo from wz w window d as (partition by w.dokmag_id) " +
                "order by w.data_wystawienia, w.numer, w.dokmag_id, w.poz_id",
                dataOd, dataDo, obslugaId, akcja, nieprzypisane, kontrId, fiks, new[] { filiaId }, null);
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

        /// <summary>
        /// Dokumenty z okresu i filii o wartościach netto, VAT i brutto w kolumnach 6-8; rodzaje to bity
        /// FmDokumentySprzed.WybraneDokumenty: 1 faktury i paragony, 2 PZ, 4 zamówienia do dostawców (ZD).
        /// </summary>
        public DataTable RaportWartoscDokumentow(DateTime dataOd, DateTime dataDo, int[] filie, int rodzajeDokumentow)
        {
            return ZWBaza.ZwrocTabele(
                "select w.rodzaj \"Rodzaj\", w.numer \"Numer\", w.data_wystawienia \"Data\", f.skrot \"Filia\", k.skrot \"Kontrahent\", " +
                "u.nazwisko_imie \"Wystawił\", w.netto \"Netto\", w.vat \"VAT\", w.netto + w.vat \"Brutto\" from (" +
                "select 1 kolejnosc, case d.rodzaj when 'F' then 'Faktura' else 'Paragon' end rodzaj, d.numer, d.data_wystawienia, d.filia_id, " +
                "d.kontr_id, d.uzyt_id, round(d.netto * d.kurs, 2) netto, round(d.vat * d.kurs, 2) vat from dokument_sp d " +
                "where d.rodzaj in ('F', 'P') and @p3 & 1 <> 0 " +
                "union all select 2, 'PZ', d.numer, d.data_wystawienia, m.filia_id, d.kontr_id, d.uzyt_id, " +
                "coalesce(sum(round(p.ilosc * p.cena_zakupu, 2)), 0), coalesce(sum(round(p.ilosc * p.cena_zakupu * coalesce(s.procent_vat, 0) / 100, 2)), 0) " +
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
            return ZWBaza.ZwrocTabele(
                "select concat_ws('|', coalesce(u.nazwisko_imie, ''), a.prefiks, sum(p.ilosc), round(sum(p.ilosc * p.cena), 2), " +
                "round(sum(p.ilosc * p.cena * (1 + coalesce(s.procent_vat, 0) / 100)), 2)) from dokument_mag d " +
                "join pozycja p on p.dokmag_id = d.dokmag_id join artykul a on a.art_id = p.art_id " +
                "left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat left join uzytkownik u on u.uzyt_id = d.uzyt_id " +
                "where d.rodzaj = 'W' and d.data_wystawienia >= @p0::date and d.data_wystawienia < @p1::date + 1 and (@p2 = 0 or d.uzyt_id = @p2) " +
                "group by u.nazwisko_imie, a.prefiks order by u.nazwisko_imie, a.prefiks",
                dataOd, dataDo, uzytId).AsEnumerable().Select(w => (string)w[0]).ToArray();
        }

        /// <summary>
        /// Towar leżący w lokalizacjach magazynu z zakresu (pusta granica nie ogranicza); komis 'T': artykuł ma
        /// w magazynie stan z przyjęć komisowych, domyslna 'T': lokalizacja domyślna artykułu w magazynie.
        /// </summary>
        public DataTable RaportTowarNaLokalizacja(int magazynId, string lokalizacjaOd, string lokalizacjaDo)
        {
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
