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

        /// <summary>
        /// Należności otwarte dziś, zsumowane w PLN wg kontrahenta; opiekunId 0: wszyscy opiekunowie.
        /// </summary>
        public DataTable ZwrocWierzytelnosciZestawienieRaport(int kontrId, int[] filie, bool tylkoAktywni, int opiekunId)
        {
            return ZWBaza.ZwrocTabele(
                "select skrot_kontr \"Kontrahent\", nip \"NIP\", fiks \"Numer FK\", obsluga \"Obsługa\", count(*)::int \"Liczba dokumentów\", " +
                "sum(wartosc_pln - splacona_pln) \"Zaległość PLN\", " +
                "sum(case when termin_platnosci < current_date then wartosc_pln - splacona_pln else 0 end) \"Po terminie PLN\" " +
                "from (" + ZapytanieRozliczen + ") r where aktywny or not @p6 " +
                "group by kontr_id, skrot_kontr, nip, fiks, obsluga order by skrot_kontr",
                false, DateTime.Today, kontrId, filie, -1, opiekunId, tylkoAktywni);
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

        /// <summary>
        /// Należności albo zobowiązania otwarte na dzień naDzien (wystawione do tego dnia i do tego
        /// dnia niespłacone w całości) ze spłatami do tego dnia; splacona_zn 'T' i data_splaty, gdy
        /// spłacono je później. Z agregacją jeden wiersz na kontrahenta i walutę. sposobPlatnosciId -1,
        /// opiekunId 0, kontrId 0 i filie null: bez ograniczenia.
        /// </summary>
        public DataTable ZwrocRozliczeniaRaport(bool zobowiazania, DateTime naDzien, int kontrId, int[] filie, int sposobPlatnosciId,
            int opiekunId, WierzytelnosciAgregacja.RodzajAgregacji agregacja)
        {
            string sql = agregacja == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji
                ? ZapytanieRozliczen + " order by data_wystawienia, numer"
                : "select kontr_id, skrot_kontr, fiks, nip, symbol_wal, -1 sposob_platnosci_id, sum(splacona_kwota) splacona_kwota, " +
                  "sum(splacona_pln) splacona_pln, sum(znak * wartosc) wartosc, sum(znak * wartosc_pln) wartosc_pln, " +
                  "sum(znak * netto) wartosc_netto, sum(znak * vat) wartosc_vat from (" + ZapytanieRozliczen + ") r " +
                  "group by kontr_id, skrot_kontr, fiks, nip, symbol_wal order by skrot_kontr, symbol_wal";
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
    }
}
