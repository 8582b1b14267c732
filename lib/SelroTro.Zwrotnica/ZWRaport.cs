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

        /// <summary>
        /// Pozycje dokumentów z dat od-do (dzień), każda z każdym kodem GTU dokumentu (kod, null gdy
        /// dokument nie ma kodów) i z kodem GTU artykułu; rodzajDokumentu 'F' faktury, 'K' korekty,
        /// 'P' dokumenty PZ (wartości liczone z pozycji).
        /// </summary>
        public DataTable RaportKodyGTUNaDokumentach(DateTime dataOd, DateTime dataDo, char rodzajDokumentu)
        {
            return ZWBaza.ZwrocTabele(
                "select d.numer, d.data_wystawienia, d.netto, d.vat, g.kod, p.poz_id," + KolumnyGtuArtykulu +
                " from dokument_sp d join dokument_mag m on m.doksp_id = d.doksp_id join pozycja p on p.dokmag_id = m.dokmag_id" +
                " join artykul a on a.art_id = p.art_id left join dokument_gtu g on g.doksp_id = d.doksp_id" +
                " where d.rodzaj = @p2 and d.data_wystawienia::date between @p0::date and @p1::date" +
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
            return ZWBaza.ZwrocTabele(ZapytanieMotoProfit + " and kontr_id = @p1 order by data_od", data, kontrId);
        }

        public DataTable GetAllContractorsMotoProfitHistory(DateTime data)
        {
            return ZWBaza.ZwrocTabele(ZapytanieMotoProfit + " order by kontr_id, data_od", data);
        }

        private const string ZapytanieMotoProfit =
            "select kontr_id, segmentmotoprofit, mnoznikmotoprofit, data_od, data_do from kontrahent_motoprofit" +
            " where (data_do is null or data_do >= @p0::date)";
    }
}
