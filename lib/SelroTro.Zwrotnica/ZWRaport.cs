using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using SelroTro.MotoCls;
using SelroTro.MotoDB;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.Ogolne;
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

        /// <summary>
        /// Wiersze "klucze;netto|brutto|marza[|nip|opiekun]|ilosc" (nip i opiekun przy podziale na
        /// kontrahentów). Klucze: kontrahent|fiks, prefiks|indeks|nazwa, oba naraz albo prefiks|nazwa
        /// prefiksu; przy filterByStaff artykuły poprzedza kontrahent, którego sprawdza dekorator.
        /// sumByFiks łączy kontrahentów o tym samym fiksie. Korekty liczą się z rodzajem dokumentu
        /// korygowanego; "promocje" to artykuły z wyprzedaży.
        /// </summary>
        public string[] ProductGroupsSalesReport(DateTime dateFrom, DateTime dateTo, string prefixes, int[] branchIds, ProductGroupsSalesReportDocumentsTypeConstraint documentsType, bool includeServices, bool includeDiscounts, bool includeRegenerationArticles, int contractorServiceId, bool sumByFiks, ProductGroupsSalesReportGrouping grouping, ContractorType[] contractorTypes, ContractorKind contractorKind, bool filterByStaff)
        {
            const string kontrahent = "case when @p8 and coalesce(k.fiks, '') <> '' then k.fiks else coalesce(k.skrot, '') end, coalesce(k.fiks, '')";
            string klucze;
            if (grouping == ProductGroupsSalesReportGrouping.ByContractor)
                klucze = kontrahent;
            else if (grouping == ProductGroupsSalesReportGrouping.ByContractorAndArticle)
                klucze = kontrahent + ", a.prefiks, a.indeks, coalesce(a.nazwa, '')";
            else
            {
                klucze = grouping == ProductGroupsSalesReportGrouping.ByArticle
                    ? "a.prefiks, a.indeks, coalesce(a.nazwa, '')"
                    : "a.prefiks, coalesce(pr.nazwa, '')";
                if (filterByStaff)
                    klucze = "coalesce(k.skrot, ''), " + klucze;
            }
            string rodzajDokumentu = documentsType == ProductGroupsSalesReportDocumentsTypeConstraint.InvoiceOnly ? "F"
                : documentsType == ProductGroupsSalesReportDocumentsTypeConstraint.ReceiptOnly ? "P" : null;
            string[] pochodzenie = contractorTypes.Select(t => t == ContractorType.Domestic ? "K" : t == ContractorType.UE ? "U" : "N").ToArray();

            return ZwrocLinie(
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
                "and (@p2 = '' or a.prefiks = any(string_to_array(replace(@p2, '''', ''), ','))) " +
                "and (@p3::int[] is null or sp.filia_id = any(@p3)) " +
                "and (@p4::text is null or coalesce(kor.rodzaj, sp.rodzaj) = @p4) " +
                "and (@p5 or a.rodzaj <> 'U') and (@p6 or a.wyprzedaz <> 'T') and (@p7 or a.rodzaj <> 'G') " +
                "and (@p9 = -1 or k.nr_obslugi = @p9) " +
                "and (cardinality(@p10::text[]) = 0 or k.pochodzenie = any(@p10)) " +
                "and (@p11::text is null or k.rodzaj_klienta = @p11)) w group by w.klucz order by w.klucz",
                dateFrom, dateTo, prefixes, branchIds, rodzajDokumentu, includeServices, includeDiscounts, includeRegenerationArticles,
                sumByFiks, contractorServiceId, pochodzenie, contractorKind == ContractorKind.All ? null : contractorKind.ToString());
        }

        /// <summary>
        /// Opiekunowie ze skrótami kontrahentów, których obsługują.
        /// </summary>
        public List<CustomerStaff> GetCustomerStaff()
        {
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
            return ZWBaza.ZwrocTabele(
                "select a.prefiks, a.indeks, a.nazwa, s.ilosc_sprz, a.ilosc_w_opakowaniu, " +
                "(select coalesce(sum(pz.ilosc), 0) from pozycja_zamowienia pz join zamowienie z on z.zam_id = pz.zam_id " +
                "where pz.art_id = a.art_id and pz.nr_magazynu = @p0 and pz.rodzaj = 'D' and z.data_wystawienia >= @p1::date) ilosc_zam, " +
                "am.stan_calkowity, am.stan_rezerwacji, am.stan_wz, am.stan_minimalny, am.stan_maksymalny, a.ilosc_sprzedazna, " +
                "(select sum(pk.ilosc_na_stanie) from pozycja pk join dokument_mag dk on dk.dokmag_id = pk.dokmag_id " +
                "where pk.art_id = a.art_id and dk.nr_magazynu = @p0 and dk.rodzaj = '(') stan_komis, " +
                "a.rotacja, a.art_id, a.rodzaj rodzaj_art, a.id_dostawcy_wiodacego, dost.skrot, am.cena_zakupu_srednia " +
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
            return ZWBaza.ZwrocWartosc(
                "select concat_ws('|', round(coalesce(sum(l.wartosc) filter (where l.rodzaj <> 'K'), 0), 2), " +
                "round(-coalesce(sum(l.wartosc) filter (where l.rodzaj = 'K'), 0), 2), " +
                "count(distinct l.doksp_id) filter (where l.rodzaj = 'F'), count(distinct l.doksp_id) filter (where l.rodzaj = 'P'), " +
                "count(distinct l.doksp_id) filter (where l.korygowany = 'F'), count(distinct l.doksp_id) filter (where l.korygowany = 'P'), " +
                "trim_scale(coalesce(sum(l.ilosc) filter (where l.rodzaj <> 'K'), 0)), trim_scale(-coalesce(sum(l.ilosc) filter (where l.rodzaj = 'K'), 0)), '', " +
                "(select concat_ws('|', trim_scale(coalesce(sum(s.ilosc), 0)), round(coalesce(sum(s.ilosc * s.cena), 0), 2)) " +
                "from pozycja_wz_skasowana s join dokument_mag d on d.dokmag_id = s.dokmag_id join artykul a on a.art_id = s.art_id " +
                "where d.kontr_id = @p0 and s.data_skasowania >= @p1 and s.data_skasowania < @p2 and (@p3 or a.rodzaj <> 'G')), " +
                "(select coalesce(o.nazwisko_imie, '') from kontrahent k left join uzytkownik o on o.uzyt_id = k.nr_obslugi where k.kontr_id = @p0)) " +
                "from (select sp.doksp_id, sp.rodzaj, kor.rodzaj korygowany, p.ilosc, p.ilosc * p.cena * sp.kurs wartosc " +
                "from dokument_sp sp left join dokument_sp kor on kor.doksp_id = sp.doksp_id_korygowany " +
                "join dokument_mag d on d.doksp_id = sp.doksp_id join pozycja p on p.dokmag_id = d.dokmag_id " +
                "join artykul a on a.art_id = p.art_id where sp.kontr_id = @p0 and sp.data_wystawienia >= @p1 " +
                "and sp.data_wystawienia < @p2 and (@p3 or a.rodzaj <> 'G')) l",
                kontrId, dataOd, dataDo, regeneracja).ToString();
        }

        /// <summary>
        /// Pary PZ - dokument sprzedaży towaru z tej PZ: numer PZ|numer FA|faktura dostawcy|koszt PLN|
        /// koszt|waluta PZ|wartość PLN|wartość|waluta sprzedaży|dostawca|fiks odbiorcy; kontrId 0: wszyscy.
        /// </summary>
        public string[] RaportKosztSprzedazy(DateTime dataOd, DateTime dataDo, int kontrId)
        {
            return ZwrocLinie(
                "select concat_ws('|', pz.numer, sp.numer, coalesce(pz.nr_faktury_dostawcy, ''), " +
                "round(sum(w.ilosc * pzl.cena_zakupu * pz.kurs), 2), round(sum(w.ilosc * pzl.cena_zakupu), 2), coalesce(pz.nr_waluty, @p3), " +
                "round(sum(w.ilosc * w.cena * sp.kurs), 2), round(sum(w.ilosc * w.cena), 2), coalesce(sp.nr_waluty, @p3), " +
                "coalesce(dost.skrot, ''), coalesce(odb.fiks, '')) " +
                "from dokument_sp sp join dokument_mag wz on wz.doksp_id = sp.doksp_id join pozycja w on w.dokmag_id = wz.dokmag_id " +
                "join pozycja pzl on pzl.poz_id = w.poz_id_pz join dokument_mag pz on pz.dokmag_id = pzl.dokmag_id " +
                "left join kontrahent dost on dost.kontr_id = pz.kontr_id left join kontrahent odb on odb.kontr_id = sp.kontr_id " +
                "where sp.data_wystawienia::date between @p0::date and @p1::date and (@p2 = 0 or sp.kontr_id = @p2) " +
                "group by pz.dokmag_id, sp.doksp_id, dost.kontr_id, odb.kontr_id order by pz.numer, sp.numer",
                dataOd, dataDo, kontrId, CLOgolne.WalutaDomyslna);
        }

        private static string[] ZwrocLinie(string sql, params object[] parametry)
        {
            return ZWBaza.ZwrocTabele(sql, parametry).Rows.Cast<DataRow>().Select(w => w[0].ToString()).ToArray();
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
