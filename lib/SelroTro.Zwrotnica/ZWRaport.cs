using System;
using System.Collections.Generic;
using System.Data;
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
