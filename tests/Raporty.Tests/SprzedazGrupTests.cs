/*
 * Integration tests for the sales-by-group, daily article sales, purchases and returns, contractor
 * list and cost-of-sales reports. They run against rows inserted through DaneTestowe. Each test
 * builds a small fixture with the nested Sklep helper: a branch, its main warehouse, a 23% VAT
 * rate, articles, sales documents and the WZ documents that hold their positions. It then either
 * drives a report form, by setting its controls and invoking a private click handler through
 * reflection, or calls ZWRaport or ZWKontrahent directly and compares the returned strings.
 * Expected values are worked out by hand from the fixture quantities and prices, so changing a
 * fixture line means recomputing every sum asserted from it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.WynikRaportuTests;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class SprzedazGrupTests
    {
        /// <summary>
        /// Worked values: netto 2×50 + 1×20 = 120 over 3 units, margin 2×(50−30) + 1×(20−10) = 50,
        /// and gross 120 × 1.23 = 147.6 from the fixture's 23% rate. Both the invoice F and the
        /// receipt P fall inside February and count.
        /// </summary>
        [Fact]
        public void RaportSpGrupTow_PodzialNaKontrahentowPokazujeSprzedazKlientaIZmieniaMiare()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_sg_adm");
                var s = new Sklep(dane);
                // The caretaker's nazwisko_imie appears as the fourth column of the contractor
                // row.
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op", nazwisko_imie = "Opiekun SG" });
                // nr_obslugi ties the contractor to that user; skrot, fiks and nip become the
                // first three columns.
                int klient = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK1", fiks = "FX1", nip = "111", nr_obslugi = opiekun });
                int art = s.Artykul("TSG", "A1");
                s.Pozycja(s.Dokument("F", new DateTime(2003, 2, 10), klient), art, 2, 50, 30);
                s.Pozycja(s.Dokument("P", new DateTime(2003, 2, 11), klient), art, 1, 20, 10);

                using (var fm = new FmRaportSpGrupTow())
                {
                    // Restricting to the fixture branch keeps other sales out of the result, which
                    // lets Single() below succeed.
                    Pole<CheckBox>(fm, "includeOnlySelectedBracnhedCheckBox").Checked = true;
                    Pole<ComboBox>(fm, "branchesComboBox").SelectedValue = s.Filia;
                    Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2003, 2, 1);
                    Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2003, 2, 28);
                    // Runs the recalculation handler directly; see Uruchom.
                    Uruchom(fm, "btPrzelicz_Click");

                    // Single() also asserts that exactly one contractor row was produced.
                    var wiersz = Pole<ContainerListView>(fm, "tvWyniki").Items.Cast<ContainerListViewItem>().Single();
                    // Columns 0–5 are the short name, fiks, nip, caretaker name, netto 120 and
                    // quantity 3.
                    Assert.Equal(new[] { "TSGK1", "FX1", "111", "Opiekun SG", Kwota(120), Kwota(3) }, Teksty(wiersz, 6));
                    // The grand-total list uses its own wider number format; its column 4 carries
                    // the same 120.
                    Assert.Equal(120m.ToString("### ### ### ### ##0.00"), Pole<ContainerListView>(fm, "tvOgolnaSuma").Items[0].SubItems[4].Text);

                    // Switching the measure changes the value column without calling the handler
                    // again; margin 50 as traced above.
                    Pole<RadioButton>(fm, "rbMarza").Checked = true;
                    Assert.Equal(Kwota(50), Pole<ContainerListView>(fm, "tvWyniki").Items[0].SubItems[4].Text);
                    Pole<RadioButton>(fm, "rbBrutto").Checked = true;
                    // Gross 147.60 = 120 × 1.23.
                    Assert.Equal(Kwota(147.6m), Pole<ContainerListView>(fm, "tvWyniki").Items[0].SubItems[4].Text);
                }
            }
        }

        /// <summary>
        /// Only obslugiwany is served by the chosen user, so the 4 units and the TSH article sold
        /// to inny drop out. Dates from 15 Jan to 10 Feb with monthly periods give two month
        /// columns: January 2×10 = 20, February 1×10 = 10, total 30.
        /// </summary>
        [Fact]
        public void RaportSpGrupTow_ArtykulyWOkresachMiesiecznychTylkoKlientowWybranejObslugi()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_sg_adm");
                var s = new Sklep(dane);
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op2", nazwisko_imie = "Opiekun SG2" });
                int obslugiwany = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK2", nr_obslugi = opiekun });
                int inny = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK3" });
                int art = s.Artykul("TSG", "A2");
                s.Pozycja(s.Dokument("F", new DateTime(2003, 1, 20), obslugiwany), art, 2, 10, 5);
                s.Pozycja(s.Dokument("F", new DateTime(2003, 2, 5), obslugiwany), art, 1, 10, 5);
                s.Pozycja(s.Dokument("F", new DateTime(2003, 2, 6), inny), art, 4, 10, 5);
                s.Pozycja(s.Dokument("F", new DateTime(2003, 2, 7), inny), s.Artykul("TSH", "B1"), 1, 10, 5);

                using (var fm = new FmRaportSpGrupTow())
                {
                    Pole<RadioButton>(fm, "reportByArticlesRadioButton").Checked = true;
                    Pole<CheckBox>(fm, "cbOkresy").Checked = true;
                    Pole<CheckBox>(fm, "includeOnlySelectedBracnhedCheckBox").Checked = true;
                    Pole<ComboBox>(fm, "branchesComboBox").SelectedValue = s.Filia;
                    Pole<CheckBox>(fm, "checkBoxStaff").Checked = true;
                    // The staff combo holds display names, so it is selected by the name inserted
                    // above.
                    Pole<ComboBox>(fm, "cbStaff").SelectedItem = "Opiekun SG2";
                    Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2003, 1, 15);
                    Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2003, 2, 10);
                    Uruchom(fm, "btPrzelicz_Click");

                    // The top level is a prefix row; Single() confirms TSH is absent, since its
                    // only sale went to inny.
                    var prefiks = Pole<ContainerListView>(fm, "tvWyniki").Items.Cast<ContainerListViewItem>().Single();
                    // The prefix row leaves index and name blank and carries the month sums 20 and
                    // 10 and the total 30.
                    Assert.Equal(new[] { "TSG", "", "", Kwota(20), Kwota(10), Kwota(30) }, Teksty(prefiks, 6));
                    // The child article row repeats the same sums; its name comes from the "Nazwa
                    // " prefix in Sklep.Artykul.
                    Assert.Equal(new[] { "TSG", "A2", "Nazwa A2", Kwota(20), Kwota(10), Kwota(30) }, Teksty(prefiks.Items[0], 6));
                    // 3 key columns + 2 month columns + 1 total column = 6.
                    Assert.Equal(6, Pole<ContainerListView>(fm, "tvWyniki").Columns.Count);
                }
            }
        }

        /// <summary>
        /// Each line reads "key fields;netto|brutto|margin|extra fields|quantity". k1: 2×50 = 100,
        /// gross 123.00, margin 2×(50−30) = 40. k2: 10, 12.30, margin 10−4 = 6.
        /// </summary>
        [Fact]
        public void ProductGroupsSalesReport_KluczeIWartosciWgPodzialu()
        {
            using (var dane = new DaneTestowe())
            {
                var s = new Sklep(dane);
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op3", nazwisko_imie = "Opiekun SG3" });
                int k1 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK4", fiks = "FX4", nip = "444", nr_obslugi = opiekun });
                int k2 = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK5", fiks = "FX4" });
                int art = s.Artykul("TSGP", "A3");
                s.Pozycja(s.Dokument("F", new DateTime(2003, 3, 3), k1), art, 2, 50, 30);
                s.Pozycja(s.Dokument("F", new DateTime(2003, 3, 4), k2), art, 1, 10, 4);

                // Fixes March 2003, the one fixture branch, the quoted prefix list "'TSGP'", all
                // document types, the three inclusion flags off, staff −1, no contractor-type
                // filter and all kinds. Only the grouping, merging by fiks and the staff flag
                // vary.
                string[] Raport(ProductGroupsSalesReportGrouping podzial, bool wgFiks = false, bool obsluga = false) =>
                    new ZWRaport().ProductGroupsSalesReport(new DateTime(2003, 3, 1), new DateTime(2003, 3, 31), "'TSGP'",
                        new[] { s.Filia }, ProductGroupsSalesReportDocumentsTypeConstraint.All, false, false, false, -1, wgFiks,
                        podzial, new ContractorType[0], ContractorKind.All, obsluga);

                // k2 has no nip and no caretaker, so those fields are empty.
                Assert.Equal(new[] { "TSGK4|FX4;100.00|123.00|40.00|444|Opiekun SG3|2", "TSGK5|FX4;10.00|12.30|6.00|||1" },
                    Raport(ProductGroupsSalesReportGrouping.ByContractor));
                // Both contractors share FX4 and merge into one line: 110, 135.30, 46, quantity 3.
                // Text fields are joined with ", ", and k2's empty values leave the leading ", ".
                Assert.Equal(new[] { "FX4|FX4;110.00|135.30|46.00|, 444|, Opiekun SG3|3" },
                    Raport(ProductGroupsSalesReportGrouping.ByContractor, wgFiks: true));
                // The key grows by prefix, index and article name; [0] is k1's line.
                Assert.Equal("TSGK4|FX4|TSGP|A3|Nazwa A3;100.00|123.00|40.00|2",
                    Raport(ProductGroupsSalesReportGrouping.ByContractorAndArticle)[0]);
                // Per-article grouping adds both contractors together.
                Assert.Equal(new[] { "TSGP|A3|Nazwa A3;110.00|135.30|46.00|3" }, Raport(ProductGroupsSalesReportGrouping.ByArticle));
                // The one-level group line takes its name from the prefiks table. This row is
                // written directly through ZWBaza, so the finally deletes it even if the assertion
                // fails.
                ZWBaza.Wykonaj("insert into prefiks (prefiks, nazwa) values ('TSGP', 'Grupa P')");
                try
                {
                    Assert.Equal(new[] { "TSGP|Grupa P;110.00|135.30|46.00|3" }, Raport(ProductGroupsSalesReportGrouping.ProductGroupOneLevel));
                }
                finally
                {
                    ZWBaza.Wykonaj("delete from prefiks where prefiks = 'TSGP'");
                }
                // With the staff flag the contractor short name is put in front of the article
                // key, which splits the article line back into one per contractor.
                Assert.Equal(new[] { "TSGK4|TSGP|A3|Nazwa A3;100.00|123.00|40.00|2", "TSGK5|TSGP|A3|Nazwa A3;10.00|12.30|6.00|1" },
                    Raport(ProductGroupsSalesReportGrouping.ByArticle, obsluga: true));
            }
        }

        /// <summary>
        /// The domestic MP contractor has one invoice WZ with a normal item of 100, a service of 1,
        /// a regeneration of 2 and a wyprzedaz "T" item of 4, plus a correction of −1×10. The
        /// EU-origin contractor has a receipt of 1000 in group TSGR. The default total 1000 + 100 −
        /// 10 = 1090 shows that the other three items stay out unless their flags are set.
        /// </summary>
        [Fact]
        public void ProductGroupsSalesReport_FiltryZawezajaSprzedaz()
        {
            using (var dane = new DaneTestowe())
            {
                var s = new Sklep(dane);
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op4" });
                int krajowy = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK6", nr_obslugi = opiekun, rodzaj_klienta = "MP" });
                int unijny = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGK7", pochodzenie = "U" });
                // The invoice and its WZ are made separately, so several positions share one WZ
                // and the correction can point at this invoice.
                int faktura = s.Sprzedaz("F", new DateTime(2003, 4, 1), krajowy);
                int wz = s.Wz(new DateTime(2003, 4, 1), faktura);
                s.Pozycja(wz, s.Artykul("TSGF", "T"), 1, 100, 0);
                s.Pozycja(wz, s.Artykul("TSGF", "U", usluga: true), 1, 1, 0);
                s.Pozycja(wz, s.Artykul("TSGF", "G", regeneracja: true), 1, 2, 0);
                s.Pozycja(wz, s.Artykul("TSGF", "W", wyprzedaz: "T"), 1, 4, 0);
                // The correction refers to the invoice through doksp_id_korygowany; its −1
                // quantity lowers the sums by 10.
                s.Pozycja(s.Wz(new DateTime(2003, 4, 2), s.Sprzedaz("K", new DateTime(2003, 4, 2), krajowy, faktura)), s.Artykul("TSGF", "K"), -1, 10, 0);
                s.Pozycja(s.Dokument("P", new DateTime(2003, 4, 3), unijny), s.Artykul("TSGR", "P"), 1, 1000, 0);

                // Sums the netto field, the first field after ';', over all contractor lines,
                // parsed invariantly. An empty prefix string applies no prefix filter, as the 1090
                // spanning TSGF and TSGR shows. Null arrays fall back to the fixture branch and no
                // type filter.
                decimal Netto(ProductGroupsSalesReportDocumentsTypeConstraint dokumenty = ProductGroupsSalesReportDocumentsTypeConstraint.All,
                    bool uslugi = false, bool promocje = false, bool regeneracje = false, int obsluga = -1, string prefiksy = "",
                    ContractorType[] typy = null, ContractorKind rodzaj = ContractorKind.All, int[] filie = null) =>
                    new ZWRaport().ProductGroupsSalesReport(new DateTime(2003, 4, 1), new DateTime(2003, 4, 3), prefiksy, filie ?? new[] { s.Filia },
                        dokumenty, uslugi, promocje, regeneracje, obsluga, false, ProductGroupsSalesReportGrouping.ByContractor,
                        typy ?? new ContractorType[0], rodzaj, false)
                    .Sum(linia => decimal.Parse(linia.Split(';')[1].Split('|')[0], System.Globalization.CultureInfo.InvariantCulture));

                Assert.Equal(1090m, Netto());
                // 100 − 10 = 90, so the correction is counted among invoice documents.
                Assert.Equal(90m, Netto(ProductGroupsSalesReportDocumentsTypeConstraint.InvoiceOnly));
                Assert.Equal(1000m, Netto(ProductGroupsSalesReportDocumentsTypeConstraint.ReceiptOnly));
                // The three flags together add 1 + 2 + 4 = 7.
                Assert.Equal(1097m, Netto(uslugi: true, promocje: true, regeneracje: true));
                // Regenerations alone add only the 2.
                Assert.Equal(1092m, Netto(regeneracje: true));
                // The caretaker filter keeps only the domestic contractor.
                Assert.Equal(90m, Netto(obsluga: opiekun));
                // Only TSGR has sales; the extra prefix TSGX adds nothing.
                Assert.Equal(1000m, Netto(prefiksy: "'TSGR','TSGX'"));
                // The EU-origin contractor matches the listed types; the domestic one does not.
                Assert.Equal(1000m, Netto(typy: new[] { ContractorType.UE, ContractorType.NonUE }));
                Assert.Equal(90m, Netto(rodzaj: ContractorKind.MP));
                // No fixture contractor is of this kind.
                Assert.Equal(0m, Netto(rodzaj: ContractorKind.BraneMex));
                // A branch id offset from the fixture one yields no sales.
                Assert.Equal(0m, Netto(filie: new[] { s.Filia + 1000 }));
                // The caretaker was inserted without nazwisko_imie, so its entry has an empty
                // Name, and its contractor list must be exactly TSGK6.
                Assert.Contains(new ZWRaport().GetCustomerStaff(), o => o.Name == "" && o.Contractors.SequenceEqual(new[] { "TSGK6" }));
            }
        }

        [Fact]
        public void ArtSprzedazDzien_PokazujeWydaneIIloscDoZamowieniaPoZamowieniu()
        {
            // The global branch selection is changed later, so it is saved here and restored in
            // the finally.
            int filiaAktualna = CLOgolne.AktualnieWybranaFilia;
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_sg_adm");
                var s = new Sklep(dane);
                int dostawca = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGDOST", rodzaj = "D" });
                int art = dane.Wstaw("artykul", "art_id", new { prefiks = "TSG", indeks = "D1", nazwa = "Dzienny", id_dostawcy_wiodacego = dostawca,
                    ilosc_w_opakowaniu = 5m, ilosc_sprzedazna = 1m, rotacja = "A" });
                // Stock row for the fixture warehouse: 50 in total, 8 reserved, 2 on WZ, minimum
                // 3, maximum 20.
                dane.Wstaw("artykul_magazyn", "art_id", new { art_id = art, nr_magazynu = s.Magazyn, stan_calkowity = 50m, stan_rezerwacji = 8m,
                    stan_wz = 2m, stan_minimalny = 3m, stan_maksymalny = 20m, cena_zakupu_srednia = 7.5m });
                // A WZ with no sales document, issuing 12 units of D1.
                int wz = s.Wz(new DateTime(2006, 7, 3), null);
                s.Pozycja(wz, art, 12, 10, 7);
                // A service article, which must show up but cannot be ticked for ordering.
                s.Pozycja(wz, s.Artykul("TSG", "D2", usluga: true), 1, 10, 0);
                // Declared outside the try so the finally can delete whatever was saved.
                CLZamowienie zamowienie = null;

                using (var fm = new FmArtSprzedazDzien())
                {
                    try
                    {
                        Pole<ComboBox>(fm, "cbMagazyn").SelectedValue = s.Magazyn;
                        Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2006, 7, 3);
                        Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2006, 7, 3);
                        Pole<CheckBox>(fm, "cbWZ").Checked = true;
                        Uruchom(fm, "btZaladuj_Click");
                        var lista = Pole<ContainerListView>(fm, "tvArtykuly");
                        // Rows are located by the index in column 1.
                        ContainerListViewItem Wiersz(string indeks) => lista.Items.Cast<ContainerListViewItem>().Single(w => w.SubItems[1].Text == indeks);
                        // 12 issued, 5 per pack, 0 already ordered, 12 − 0 = 12 left to order, 40
                        // = 50 − 8 − 2, then 8 reserved, 2 on WZ, minimum 3, maximum 20, sales
                        // quantity 1, an empty field and rotation A.
                        Assert.Equal(new[] { "TSG", "D1", "Dzienny", "12", "5", "0", "12", "40", "8", "2", "3", "20", "1", "", "A" }, Teksty(Wiersz("D1"), 15));
                        // The service row has an empty to-order cell and its checkbox is disabled.
                        Assert.Equal(new object[] { "", false }, new object[] { Wiersz("D2").SubItems[6].Text, Wiersz("D2").CheckEnabled });

                        // The fixture branch is made the selected one before the order is created;
                        // the finally puts the saved value back.
                        CLOgolne.AktualnieWybranaFilia = s.Filia;
                        zamowienie = new CLZamowienie(dostawca, "TSGDOST", CLUzytkownik.Uzytkownik);
                        Assert.True(zamowienie.Zapisz());
                        // Orders 9 units of D1 from the supplier at 7.5.
                        Assert.True(new CLPozycjaZamowienia(art, zamowienie.Zam_id, 9, 0, 7.5m, "D", "", -1, 12).Zapisz(zamowienie.MagazynGlowny));
                        lista.SetItemSelected(Wiersz("D1"), true, true, false);
                        Uruchom(fm, "btZaladuj_Click");
                        // After reloading, the ordered column shows 9 and the amount left to order
                        // drops to 12 − 9 = 3.
                        Assert.Equal(new[] { "9", "3" }, new[] { Wiersz("D1").SubItems[5].Text, Wiersz("D1").SubItems[6].Text });
                    }
                    finally
                    {
                        CLOgolne.AktualnieWybranaFilia = filiaAktualna;
                        if (zamowienie != null)
                        {
                            // Order positions are deleted before their order header.
                            ZWBaza.Wykonaj("delete from pozycja_zamowienia where zam_id = @p0", zamowienie.Zam_id);
                            ZWBaza.Wykonaj("delete from zamowienie where zam_id = @p0", zamowienie.Zam_id);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All five quantities are distinct powers of two, so every sum identifies exactly which
        /// documents were included; SingleOrDefault turns a missing row into 0.
        /// </summary>
        [Fact]
        public void ZaladujArtSprzedazDzien_RodzajeDokumentowSumujaSieBezPowtorzen()
        {
            using (var dane = new DaneTestowe())
            {
                var s = new Sklep(dane);
                int art = s.Artykul("TSG", "D3");
                var dzien = new DateTime(2006, 8, 10);
                // 2 units: the WZ is dated the day before, but its invoice is dated on the day.
                s.Pozycja(s.Wz(dzien.AddDays(-1), s.Sprzedaz("F", dzien, null)), art, 2, 1, 0);
                // 8 units: the invoice and its WZ are both on the day.
                s.Pozycja(s.Dokument("F", dzien, null), art, 8, 1, 0);
                // 4 units: a WZ on the day with no sales document.
                s.Pozycja(s.Wz(dzien, null), art, 4, 1, 0);
                // 1 unit: an "M" document on the day.
                s.Pozycja(s.Wz(dzien, null, "M"), art, 1, 1, 0);
                // 16 units on the next day, outside the range in every case.
                s.Pozycja(s.Wz(dzien.AddDays(1), null), art, 16, 1, 0);

                decimal Wydane(bool mm, bool wz, bool sprzedaz, bool nieprzypisane) =>
                    new ZWRaport().ZaladujArtSprzedazDzien(s.Magazyn, dzien, dzien, mm, wz, sprzedaz, nieprzypisane)
                        .Rows.Cast<System.Data.DataRow>().Select(w => (decimal)w["ilosc_sprz"]).SingleOrDefault();

                // mm alone gives 1. WZ gives 8 + 4 = 12 by WZ date. Sales give 2 + 8 = 10 by
                // sales-document date. Unassigned gives 4. WZ plus sales gives 2 + 8 + 4 = 14,
                // counting the 8 once. Adding mm gives 15, and no kind gives no row and so 0.
                Assert.Equal(new[] { 1m, 12m, 10m, 4m, 14m, 15m, 0m },
                    new[] { Wydane(true, false, false, false), Wydane(false, true, false, false), Wydane(false, false, true, false),
                        Wydane(false, false, false, true), Wydane(false, true, true, false), Wydane(true, true, true, false),
                        Wydane(false, false, false, false) });
            }
        }

        [Fact]
        public void ZakupyZwroty_PokazujeZakupyZwrotyIPozycjeSkasowaneZWzKlienta()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_sg_adm");
                var s = new Sklep(dane);
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op5", nazwisko_imie = "Opiekun ZZ" });
                // The route code is shown in the third column.
                int trasa = dane.Wstaw("trasa", "trasa_id", new { kod = "TRZZ" });
                int klient = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGZZ1", nr_obslugi = opiekun, trasa_id = trasa });
                s.Zakupy(klient);

                using (var fm = new FmZakupyZwroty())
                {
                    Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2004, 5, 1);
                    Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2004, 5, 31);
                    Uruchom(fm, "btWykonaj_Click");

                    var wiersz = Pole<ContainerListView>(fm, "tvKontrah").Items.Cast<ContainerListViewItem>().Single(w => w.Text == "TSGZZ1");
                    // 12 bought = 10 invoiced + 2 on the receipt, with the regeneration left out.
                    // 3 are corrected units. 4 and 60 agree with the 3 returned plus 1 deleted
                    // unit and their values 30 + 30. 33.33 = 4/12 and 50.00 = 60/120 as
                    // percentages; 120 = 12×10 and 30 = 3×10.
                    Assert.Equal(new[] { "TSGZZ1", "Opiekun ZZ", "TRZZ", "12", "3", "4", 33.33m.ToString(), "1", "1", "1", "0", "1", "2", "1",
                        Kwota(120), Kwota(30), Kwota(60), 50m.ToString("##0.00") }, Teksty(wiersz, 18));
                }
            }
        }

        [Fact]
        public void RaportZakupyZwroty_RegeneracjeKorektyParagonowIKoniecOkresu()
        {
            using (var dane = new DaneTestowe())
            {
                var s = new Sklep(dane);
                int klient = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGZZ2" });
                s.Zakupy(klient);
                // Adds a 1×5 receipt on 7 May and its −1×5 correction on 8 May.
                int paragon = s.Sprzedaz("P", new DateTime(2004, 5, 7), klient);
                int art = s.Artykul("TSG", "Z3");
                s.Pozycja(s.Wz(new DateTime(2004, 5, 7), paragon), art, 1, 5, 0);
                s.Pozycja(s.Wz(new DateTime(2004, 5, 8), s.Sprzedaz("K", new DateTime(2004, 5, 8), klient, paragon)), art, -1, 5, 0);

                var raport = new ZWRaport();
                // Without regenerations: 125 = 120 + 5, returns 35 = 30 + 5, 13 units bought and 4
                // returned, and one deleted position worth 30.
                Assert.Equal("125.00|35.00|1|2|1|1|13|4||1|30.00|", raport.RaportZakupyZwroty(klient, new DateTime(2004, 5, 1), new DateTime(2004, 6, 1), false));
                // The flag brings regenerations in: 175 = 125 + 50, 14 units, and both deletions
                // worth 30 + 50 = 80.
                Assert.Equal("175.00|35.00|1|2|1|1|14|4||2|80.00|", raport.RaportZakupyZwroty(klient, new DateTime(2004, 5, 1), new DateTime(2004, 6, 1), true));
                // The 110×10 = 1100 invoice of 1 June shows up here but not in the calls ending on
                // 1 June, so the end date is exclusive.
                Assert.Equal("1100.00|0.00|1|0|0|0|110|0||0|0.00|", raport.RaportZakupyZwroty(klient, new DateTime(2004, 6, 1), new DateTime(2004, 7, 1), false));
            }
        }

        [Fact]
        public void ZaladujWszystkichKontrahentow_OdbiorcyAktywniIOpiekuna()
        {
            using (var dane = new DaneTestowe())
            {
                int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_sg_op6" });
                int trasa = dane.Wstaw("trasa", "trasa_id", new { kod = "TRKW" });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKW1", fiks = "F1", trasa_id = trasa, nr_obslugi = opiekun });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKW2", aktywny = false, nr_obslugi = opiekun });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKW3" });
                dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKW4", rodzaj = "D", nr_obslugi = opiekun });

                // Keeps only this test's contractors; DBNull fields concatenate as empty strings,
                // giving "TSGKW2::".
                string[] Skroty(bool aktywni, int obsluga) => new ZWKontrahent().ZaladujWszystkichKontrahentow(aktywni, obsluga)
                    .Rows.Cast<System.Data.DataRow>().Select(w => w["skrot"] + ":" + w["FIKS"] + ":" + w["trasa"])
                    .Where(t => t.StartsWith("TSGKW")).ToArray();

                // Only KW1: KW2 is inactive, KW3 has no caretaker, and KW4 is a supplier (rodzaj
                // D).
                Assert.Equal(new[] { "TSGKW1:F1:TRKW" }, Skroty(true, opiekun));
                // false also returns the inactive KW2; the supplier KW4 stays out.
                Assert.Equal(new[] { "TSGKW1:F1:TRKW", "TSGKW2::" }, Skroty(false, opiekun));
                // Caretaker 0 applies no staff filter, so KW3 appears while the inactive KW2 does
                // not.
                Assert.Equal(new[] { "TSGKW1:F1:TRKW", "TSGKW3::" }, Skroty(true, 0));
            }
        }

        [Fact]
        public void KosztSprzedazy_PokazujeKosztZPzIWartoscSprzedazyKlienta()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_sg_adm");
                var s = new Sklep(dane);
                int eur = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TEU" });
                int pln = dane.Wstaw("waluta", "nr_waluty", new { symbol = "TPL" });
                int dostawca = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKD1", rodzaj = "D" });
                int klient = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKS1", fiks = "FKS9" });
                int inny = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TSGKS2" });
                int art = s.Artykul("TSG", "KS");
                // PZ in currency TEU at rate 4.5, holding 10 units at cost 2.
                int pz = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "Z", numer = "PZ/TSG/1", nr_magazynu = s.Magazyn, kontr_id = dostawca,
                    data_wystawienia = new DateTime(2005, 3, 1), nr_faktury_dostawcy = "FD-77", nr_waluty = eur, kurs = 4.5m });
                int pozPz = dane.Wstaw("pozycja", "poz_id", new { dokmag_id = pz, art_id = art, ilosc = 10m, cena_zakupu = 2m });
                // Inserted directly to set currency TPL, which Sklep.Sprzedaz does not set.
                int faktura = dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj = "F", numer = "FA/TSG/1", data_wystawienia = new DateTime(2005, 3, 10),
                    kontr_id = klient, filia_id = s.Filia, nr_waluty = pln });
                // Each sale position points at the PZ position through poz_id_pz.
                s.PozycjaZPz(s.Wz(new DateTime(2005, 3, 10), faktura), art, 4, 15, pozPz);
                // A sale to another contractor, which the form's contractor choice must leave out.
                s.PozycjaZPz(s.Dokument("F", new DateTime(2005, 3, 10), inny), art, 1, 15, pozPz);

                using (var fm = new FmKosztSprzedazy())
                {
                    Pole<DateTimePicker>(fm, "edDataOd").Value = new DateTime(2005, 3, 10);
                    Pole<DateTimePicker>(fm, "edDataDo").Value = new DateTime(2005, 3, 10);
                    // The form keeps the chosen contractor in a private field, so it is set
                    // through reflection.
                    typeof(FmKosztSprzedazy).GetField("kontr_id_Wybrany", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fm, klient);
                    Uruchom(fm, "btOdswiez_Click");

                    var wiersz = Pole<ContainerListView>(fm, "tvPZ").Items.Cast<ContainerListViewItem>().Single();
                    // Cost 4×2×4.5 = 36 in local currency and 4×2 = 8 in TEU. Sale 4×15 = 60
                    // appears in two columns, with currency TPL. The client column shows fiks
                    // FKS9.
                    Assert.Equal(new[] { "PZ/TSG/1", "FD-77", "TSGKD1", "FKS9", Kwota(36), Kwota(8), "TEU", "FA/TSG/1", Kwota(60), Kwota(60), "TPL" },
                        Teksty(wiersz, 11));
                }
                // Contractor 0 applies no filter, so both sales from the PZ give a line each.
                Assert.Equal(2, new ZWRaport().RaportKosztSprzedazy(new DateTime(2005, 3, 10), new DateTime(2005, 3, 10), 0)
                    .Count(w => w.StartsWith("PZ/TSG/1|")));
            }
        }

        private static void Uruchom(Form fm, string metoda)
        {
            // Calls the handler as a click would, with a null sender. An unknown name makes
            // GetMethod return null and the call throw; the handler's own exceptions arrive
            // wrapped in TargetInvocationException.
            fm.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { null, EventArgs.Empty });
        }

        private static string[] Teksty(ContainerListViewItem wiersz, int ile)
        {
            // Index 0 is the item's own text, as the asserts comparing it with skrot show.
            return Enumerable.Range(0, ile).Select(i => wiersz.SubItems[i].Text).ToArray();
        }

        private static string Kwota(decimal kwota)
        {
            // The same amount format is expected in all result lists; the decimal separator
            // follows the current culture.
            return kwota.ToString("# ### ##0.00");
        }

        /// <summary>
        /// Filia z magazynem głównym i dokumenty sprzedaży z WZ tego magazynu.
        /// </summary>
        private class Sklep
        {
            private readonly DaneTestowe _dane;
            private readonly int _vat;
            public int Filia { get; }
            public int Magazyn { get; }

            public Sklep(DaneTestowe dane)
            {
                _dane = dane;
                // Each instance inserts its own branch, main warehouse and 23% VAT rate.
                Filia = dane.Wstaw("filia", "filia_id", new { skrot = "TSG" });
                Magazyn = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = Filia, nazwa = "Magazyn TSG", glowny = true });
                _vat = dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23", procent_vat = 23m });
            }

            public int Artykul(string prefiks, string indeks, bool usluga = false, bool regeneracja = false, string wyprzedaz = "N")
            {
                // The asserts rely on names being "Nazwa " + index.
                return _dane.Wstaw("artykul", "art_id", new { prefiks, indeks, nazwa = "Nazwa " + indeks, usluga, regeneracja, wyprzedaz });
            }

            public int Sprzedaz(string rodzaj, DateTime data, int? kontrId, int? korygowany = null)
            {
                // The number is rodzaj + "/TSG", so documents of one kind share a number;
                // korygowany links a correction to the document it corrects.
                return _dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj, numer = rodzaj + "/TSG", data_wystawienia = data, kontr_id = kontrId,
                    filia_id = Filia, doksp_id_korygowany = korygowany });
            }

            /// <summary>
            /// WZ nowego dokumentu sprzedaży.
            /// </summary>
            public int Dokument(string rodzaj, DateTime data, int? kontrId)
            {
                // Returns the WZ id, dated the same day as the sales document, so positions can be
                // added to it.
                return Wz(data, Sprzedaz(rodzaj, data, kontrId));
            }

            public int Wz(DateTime data, int? dokSp, string rodzaj = "W")
            {
                // rodzaj defaults to "W"; the daily-sales test passes "M".
                return _dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj, numer = rodzaj + "/TSG", nr_magazynu = Magazyn, data_wystawienia = data, doksp_id = dokSp });
            }

            public void Pozycja(int dokMag, int art, decimal ilosc, decimal cena, decimal cenaZakupu)
            {
                // Positions carry the VAT rate, from which the reports derive gross values.
                _dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dokMag, art_id = art, ilosc, cena, cena_zakupu = cenaZakupu, nr_stawki_vat = _vat });
            }

            public void PozycjaZPz(int dokMag, int art, decimal ilosc, decimal cena, int pozPz)
            {
                // No VAT rate or purchase cost here: the cost comes from the referenced PZ
                // position.
                _dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dokMag, art_id = art, ilosc, cena, poz_id_pz = pozPz });
            }

            /// <summary>
            /// Maj 2004: faktura (10 szt. po 10 i wkład regeneracyjny za 50), paragon (2 po 10), korekta
            /// faktury (-3 po 10), pozycja skasowana z WZ (1 po 30 i wkład za 50); czerwiec: faktura 110 po 10.
            /// </summary>
            public void Zakupy(int kontrId)
            {
                int art = Artykul("TSG", "Z1");
                int regeneracja = Artykul("TSG", "Z2", regeneracja: true);
                int faktura = Dokument("F", new DateTime(2004, 5, 3), kontrId);
                Pozycja(faktura, art, 10, 10, 6);
                Pozycja(faktura, regeneracja, 1, 50, 0);
                Pozycja(Dokument("P", new DateTime(2004, 5, 4), kontrId), art, 2, 10, 6);
                // The corrected invoice is dated April, so only its correction falls in May.
                int korekta = Sprzedaz("K", new DateTime(2004, 5, 5), kontrId, Sprzedaz("F", new DateTime(2004, 4, 1), kontrId));
                Pozycja(Wz(new DateTime(2004, 5, 5), korekta), art, -3, 10, 6);
                // Deletions refer to the contractor and article directly, not to any document.
                _dane.Wstaw("skasowanie", "skas_id", new { rodzaj = "W", kontr_id = kontrId, art_id = art, ilosc = 1m, wartosc = 30m, data_skasowania = new DateTime(2004, 5, 6) });
                _dane.Wstaw("skasowanie", "skas_id", new { rodzaj = "W", kontr_id = kontrId, art_id = regeneracja, ilosc = 1m, wartosc = 50m, data_skasowania = new DateTime(2004, 5, 6) });
                Pozycja(Dokument("F", new DateTime(2004, 6, 1), kontrId), art, 110, 10, 6);
            }
        }
    }
}
