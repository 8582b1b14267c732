/*
 * Drives three report forms end to end against a test database. Each test seeds rows through
 * DaneTestowe, logs in, and sets the form's private controls by reflection. It then invokes the
 * form's calculate handler and compares the listed rows and CSV lines with values worked out from
 * the seeded data. Oblicz hosts a form inside a plain Form and reads the result window from that
 * host. Uzytkownik and Sprzedawcy build the users, branches, permissions and sales that the two
 * turnover tests share. The location test reads the form's own list and preview instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Raporty.WydrukTowaruLokalizacji;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.WynikRaportuTests;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class NoweRaportyTests
    {
        /// <summary>
        /// Fixed report day that documents and date pickers are set relative to, so a document's
        /// day offset decides whether it falls inside a range.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2033, 4, 10);

        /// <summary>
        /// Klika "Oblicz" formatki osadzonej w oknie i zwraca okno wyniku (zamykając je po odczycie wierszy).
        /// </summary>
        private static List<string[]> Oblicz(Form okno, Form formatka, out List<string> csv)
        {
            // As a non-top-level child of okno the form has a parent, and the result window is
            // afterwards looked up among okno's controls. Single throws if there are none or
            // several, so each host serves one calculation.
            formatka.TopLevel = false;
            formatka.Parent = okno;
            // The handler is private and is called directly with a null sender.
            Wywolaj(formatka, "btPrzelicz_Click", null, EventArgs.Empty);
            // The result window is disposed when this block ends, after csvExport and the rows
            // have been read from it.
            using (FmWynikRaportu wynik = okno.Controls.OfType<FmWynikRaportu>().Single())
            {
                // The tests index this list as a header line followed by one ';'-separated line
                // per row.
                csv = Pole<List<string>>(wynik, "csvExport");
                return Wiersze(wynik);
            }
        }

        /// <summary>
        /// Creates a user named "Test " plus the login, and a branch whose skrot is the login. It
        /// grants each given permission code in that branch. The returned uzyt_id is what
        /// salespeople are later matched on.
        /// </summary>
        private static int Uzytkownik(DaneTestowe dane, string login, params string[] kody)
        {
            int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login, nazwisko_imie = "Test " + login });
            int filia = dane.Wstaw("filia", "filia_id", new { skrot = login });
            foreach (string kod in kody)
            {
                // Each code gets a fresh uprawnienie row, so passing the same code twice creates
                // two rows with that code.
                int nr = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod });
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = uzyt, nr_uprawnienia = nr, filia_id = filia });
            }
            return uzyt;
        }

        [Fact]
        public void WartoscDok_DokumentyFiliiZOkresuWgRodzajuWOknieWynikuIKolumnachCsv()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                dane.ZalogujAdministratora("test_wartosc_dok");
                UstawNazwyRaportow();
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TWD1" });
                int inna = dane.Wstaw("filia", "filia_id", new { skrot = "TWD2" });
                int mag = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filia, nazwa = "TWD" });
                int vat = dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23", procent_vat = 23m });
                int art = dane.Wstaw("artykul", "art_id", new { prefiks = "TWD", indeks = "TWD1", nr_stawki_vat = vat });
                int kontr = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TWDK" });
                // VAT is always 0.23 × net here, so the expected VAT of each sale follows from its
                // net, e.g. 10 → 2.3 and gross 12.3.
                Func<string, string, DateTime, int, decimal, int> sprzedaz = (rodzaj, numer, data, f, netto) =>
                    dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj, numer, data_wystawienia = data, kontr_id = kontr, filia_id = f, netto, vat = netto * 0.23m });
                sprzedaz("F", "TWD/F1", Dzien, filia, 100m);
                // Issued at 20:00 on the range's last day and still listed, so the upper bound
                // covers that whole day.
                sprzedaz("P", "TWD/P1", Dzien.AddDays(1).AddHours(20), filia, 10m);
                // A K document inside the range and branch that does not appear among the expected
                // rows.
                sprzedaz("K", "TWD/K1", Dzien, filia, -5m);
                // Same day but the other branch, removed by the branch filter.
                sprzedaz("F", "TWD/F2", Dzien, inna, 7m);
                // Two days after the start, one day past edDataDo, so outside the range.
                sprzedaz("F", "TWD/F3", Dzien.AddDays(2), filia, 9m);
                // Z and W documents with identical lines; only the Z one is expected, and it is
                // reported as PZ.
                foreach (string rodzaj in new[] { "Z", "W" })
                {
                    int dok = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj, numer = "TWD/" + rodzaj, nr_magazynu = mag, kontr_id = kontr, data_wystawienia = Dzien });
                    // The PZ row's net of 20 is 2 × cena_zakupu 10, not 2 × cena 15, and its VAT
                    // of 4.6 is 23% of that.
                    dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dok, art_id = art, ilosc = 2m, cena = 15m, cena_zakupu = 10m, nr_stawki_vat = vat });
                }
                int zam = dane.Wstaw("zamowienie", "zam_id", new { numer = "TWD/ZD", dostawca_id = kontr, nr_magazynu = mag, data_wystawienia = Dzien });
                // The ZD row's net of 90 is 2 × 50 = 100 less 10 with rabat 10, giving VAT 20.7
                // and gross 110.7.
                dane.Wstaw("pozycja_zamowienia", "pozzam_id", new { zam_id = zam, art_id = art, ilosc = 2m, cena = 50m, rabat = 10m, rodzaj = "D" });

                var fm = new FmWartoscDok();
                Pole<DateTimePicker>(fm, "edDataOd").Value = Dzien;
                Pole<DateTimePicker>(fm, "edDataDo").Value = Dzien.AddDays(1);
                Pole<CheckBox>(fm, "chBFilia").Checked = true;
                // With chBFilia checked, only branch TWD1 is reported.
                Pole<ComboBox>(fm, "cbFilia").SelectedValue = filia;
                List<string> csv;
                List<string[]> wiersze = Oblicz(okno, fm, out csv);

                // Rows come in the order faktura, paragon, PZ, ZD, with the type name in column 0
                // and the number in column 1.
                Assert.Equal(new[] { "Faktura TWD/F1", "Paragon TWD/P1", "PZ TWD/Z", "ZD TWD/ZD" }, wiersze.Select(w => w[0] + " " + w[1]));
                // For the ZD row, columns 3 and 4 hold the branch of its warehouse and the
                // supplier, although the order row has no filia_id.
                Assert.Equal(new[] { "TWD1", "TWDK" }, wiersze[3].Skip(3).Take(2));
                // Skip(1) drops the CSV header. Columns 6 to 8 are net, VAT and gross, parsed back
                // from their formatted text.
                Assert.Equal(new[] { new[] { 100m, 23m, 123m }, new[] { 10m, 2.3m, 12.3m }, new[] { 20m, 4.6m, 24.6m }, new[] { 90m, 20.7m, 110.7m } },
                    csv.Skip(1).Select(l => l.Split(';').Skip(6).Take(3).Select(p => p.ToDecimal()).ToArray()));

                // Calls the query behind the form directly with a WybraneDokumenty mask, to check
                // that each flag selects its own document types.
                Func<int, string[]> rodzaje = wybrane => new ZWRaport().RaportWartoscDokumentow(Dzien, Dzien.AddDays(1), new[] { filia }, wybrane)
                    .AsEnumerable().Select(w => (string)w["Numer"]).ToArray();
                Assert.Equal(new[] { "TWD/Z" }, rodzaje((int)FmDokumentySprzed.WybraneDokumenty.PZ));
                Assert.Equal(new[] { "TWD/F1", "TWD/P1", "TWD/ZD" }, rodzaje((int)(FmDokumentySprzed.WybraneDokumenty.fakturyParagony | FmDokumentySprzed.WybraneDokumenty.ZD)));
                // An empty mask yields no rows at all.
                Assert.Empty(rodzaje((int)FmDokumentySprzed.WybraneDokumenty.puste));
            }
        }

        /// <summary>
        /// Dwóch sprzedawców z wydaniami artykułów o prefiksach 9951 i 9952.
        /// </summary>
        private static int[] Sprzedawcy(DaneTestowe dane, params string[] kodyPierwszego)
        {
            // Only 9951 gets a prefiks row, and 9951 is the entry later ticked in the prefix
            // picker.
            int mag = dane.Wstaw("magazyn", "nr_magazynu", new { nazwa = "TOP" });
            int vat = dane.Wstaw("s_stawka_vat", "nr_stawki_vat", new { symbol = "23", procent_vat = 23m });
            int a = dane.Wstaw("artykul", "art_id", new { prefiks = "9951", indeks = "T9951" });
            int b = dane.Wstaw("artykul", "art_id", new { prefiks = "9952", indeks = "T9952" });
            dane.Wstaw("prefiks", "prefiks", new { prefiks = "9951" });
            // The first salesperson gets whatever permission codes are passed in; the second never
            // has any.
            int[] sprzedawcy = { Uzytkownik(dane, "test_obroty_s1", kodyPierwszego), Uzytkownik(dane, "test_obroty_s2") };
            // Three sales at price 10. The first salesperson sells 2 of 9951 and 1 of 9952, the
            // second sells 3 of 9951. That gives net 20, 10 and 30 and gross 24.6, 12.3 and 36.9
            // at 23% VAT.
            foreach (var poz in new[] { new { s = 0, art = a, ilosc = 2m }, new { s = 0, art = b, ilosc = 1m }, new { s = 1, art = a, ilosc = 3m } })
            {
                // Each line gets its own W document, attributed to a salesperson through uzyt_id.
                int dok = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "TOP/" + poz.s, nr_magazynu = mag, data_wystawienia = Dzien, uzyt_id = sprzedawcy[poz.s] });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = dok, art_id = poz.art, ilosc = poz.ilosc, cena = 10m, nr_stawki_vat = vat });
            }
            return sprzedawcy;
        }

        /// <summary>
        /// Sets a one-day range on the report day. It keeps only rows whose name starts with "Test
        /// test_obroty", so rows of any other users are ignored.
        /// </summary>
        private static List<string[]> Obroty(Form okno, FmObrotyPracownikow fm)
        {
            Pole<DateTimePicker>(fm, "edDataOd").Value = Dzien;
            Pole<DateTimePicker>(fm, "edDataDo").Value = Dzien;
            List<string> csv;
            return Oblicz(okno, fm, out csv).Where(w => w[0].StartsWith("Test test_obroty")).ToList();
        }

        [Fact]
        public void ObrotyPracownikow_PrawoRKAWszyscySprzedawcyZFiltremPrefiksu()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                int[] sprzedawcy = Sprzedawcy(dane);
                // This logged-in user holds RKA but has no sales, so it contributes no rows.
                Uzytkownik(dane, "test_obroty_rka", "RKA");
                CLUzytkownik.Zaloguj("test_obroty_rka");
                UstawNazwyRaportow();

                var fm = new FmObrotyPracownikow();
                // With RKA the salesperson combo also lists other users, here the second
                // salesperson.
                Assert.Contains(sprzedawcy[1], ((BindingSource)Pole<ComboBox>(fm, "cbPracownik").DataSource).Cast<KeyValuePair<int, string>>().Select(p => p.Key));
                List<string[]> wiersze = Obroty(okno, fm);
                // Column 0 is the salesperson's name and column 1 the prefix, giving one row per
                // salesperson and prefix.
                Assert.Equal(new[] { "Test test_obroty_s1 9951", "Test test_obroty_s1 9952", "Test test_obroty_s2 9951" }, wiersze.Select(w => w[0] + " " + w[1]));
                // The remaining columns parse as quantity, net and gross, e.g. 2 × 10 = 20 and 20
                // × 1.23 = 24.6.
                Assert.Equal(new[] { new[] { 2m, 20m, 24.6m }, new[] { 1m, 10m, 12.3m }, new[] { 3m, 30m, 36.9m } },
                    wiersze.Select(w => w.Skip(2).Select(p => p.ToDecimal()).ToArray()));

                kPrefiks prefiksy = Pole<kPrefiks>(fm, "prefiksy");
                // The prefix filter is switched on, the picker opened, 9951 ticked and the picker
                // closed before recalculating.
                Pole<CheckBox>(fm, "chbPrefiks").Checked = true;
                Wywolaj(prefiksy, "btRozwin_Click", null, EventArgs.Empty);
                Pole<ListView>(prefiksy, "lvPrefiksy").Items.Cast<ListViewItem>().Single(i => i.Text == "9951").Checked = true;
                prefiksy.ClosePrefixesPickerControl();
                // Only the 9951 rows remain, one per salesperson.
                Assert.Equal(new[] { "Test test_obroty_s1 9951", "Test test_obroty_s2 9951" }, Obroty(okno, fm).Select(w => w[0] + " " + w[1]));

                // Adding the salesperson filter on top of the prefix filter leaves the second
                // salesperson's single row.
                Pole<CheckBox>(fm, "chbPracownik").Checked = true;
                Pole<ComboBox>(fm, "cbPracownik").SelectedValue = sprzedawcy[1];
                Assert.Equal(new[] { "Test test_obroty_s2 9951" }, Obroty(okno, fm).Select(w => w[0] + " " + w[1]));
            }
        }

        [Fact]
        public void ObrotyPracownikow_SamoPrawoRKPTylkoWlasneObroty()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                // Only the first salesperson gets RKP, and that is the user logged in.
                Sprzedawcy(dane, "RKP");
                CLUzytkownik.Zaloguj("test_obroty_s1");
                UstawNazwyRaportow();

                var fm = new FmObrotyPracownikow();
                // Without RKA the salesperson choice is locked right after construction and shows
                // the logged-in user.
                Assert.False(Pole<CheckBox>(fm, "chbPracownik").Enabled);
                Assert.Equal("Test test_obroty_s1", Pole<ComboBox>(fm, "cbPracownik").Text);
                // Only the user's own two rows appear, although the second salesperson also sold
                // on that day.
                Assert.Equal(new[] { "Test test_obroty_s1 9951", "Test test_obroty_s1 9952" }, Obroty(okno, fm).Select(w => w[0] + " " + w[1]));
            }
        }

        [Fact]
        public void TowarNaLokalizacja_TowarZZakresuLokalizacjiMagazynuZZnacznikamiIPodglad()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_lokalizacja");
                int mag = dane.Wstaw("magazyn", "nr_magazynu", new { nazwa = "TLO magazyn" });
                int inny = dane.Wstaw("magazyn", "nr_magazynu", new { nazwa = "TLO inny" });
                int a = dane.Wstaw("artykul", "art_id", new { prefiks = "TLO", indeks = "TLO1" });
                int b = dane.Wstaw("artykul", "art_id", new { prefiks = "TLO", indeks = "TLO2" });
                // This marks L-02 for TLO1 in this warehouse; that row gets T in column 5.
                dane.Wstaw("artykul_magazyn", "art_id", new { art_id = a, nr_magazynu = mag, lokalizacja = "L-02" });
                // L-04 has zero quantity, L-09 lies beyond the range L-01 to L-05 set below, and
                // the last entry is in the other warehouse, so three rows are expected.
                foreach (var l in new[] { new { art = a, m = mag, lok = "L-01", ilosc = 3m }, new { art = a, m = mag, lok = "L-02", ilosc = 5m },
                    new { art = a, m = mag, lok = "L-04", ilosc = 0m }, new { art = b, m = mag, lok = "L-03", ilosc = 1m },
                    new { art = b, m = mag, lok = "L-09", ilosc = 2m }, new { art = a, m = inny, lok = "L-01", ilosc = 7m } })
                    dane.Wstaw("artykul_lokalizacja", "art_id", new { art_id = l.art, nr_magazynu = l.m, lokalizacja = l.lok, ilosc = l.ilosc });
                // A "(" document holding TLO2 with ilosc_na_stanie 1 makes TLO2's row show T in
                // column 4.
                int komis = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "(", numer = "TLO/K", nr_magazynu = mag, data_wystawienia = Dzien });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = komis, art_id = b, ilosc = 1m, ilosc_na_stanie = 1m });

                using (var fm = new FmRaportTowarNaLokalizacja())
                {
                    Pole<ComboBox>(fm, "cbMagazyn").SelectedValue = mag;
                    Pole<TextBox>(fm, "edLokalizacjaOd").Text = "L-01";
                    Pole<TextBox>(fm, "edLokalizacjaDo").Text = "L-05";
                    Wywolaj(fm, "btPrzelicz_Click", null, EventArgs.Empty);
                    // The columns are prefix, index, formatted quantity, location, then the two
                    // T/N markers.
                    Assert.Equal(new[]
                    {
                        new[] { "TLO", "TLO1", Formatowanie.DajIlosc(3m), "L-01", "N", "N" },
                        new[] { "TLO", "TLO1", Formatowanie.DajIlosc(5m), "L-02", "N", "T" },
                        new[] { "TLO", "TLO2", Formatowanie.DajIlosc(1m), "L-03", "T", "N" }
                    }, Pole<ContainerListView>(fm, "clvTowary").Items.Select(i => Enumerable.Range(0, 6).Select(k => i.SubItems[k].Text).ToArray()));

                    // Unchecking cbCommision before UtworzPodglad turns CommisionView off in the
                    // preview settings, while the default and prefix views stay on.
                    Pole<CheckBox>(fm, "cbCommision").Checked = false;
                    using (var podglad = (FmPodgladRaportuTowaruLokalizacji)Wywolaj(fm, "UtworzPodglad"))
                    {
                        var opcje = Pole<SettingsPrintArticleLocalisationPreview>(podglad, "_settings");
                        Assert.False(opcje.CommisionView);
                        Assert.True(opcje.DefaultView && opcje.PrefixView);
                        // There is one preview entry per listed row, carrying the quantities 3, 5
                        // and 1.
                        Assert.Equal(new[] { 3m, 5m, 1m }, Pole<List<PreviewRaport>>(podglad, "previewRaports").Select(p => p.Count));
                        // A single header is built, holding the chosen warehouse's name.
                        Assert.Equal("TLO magazyn", Pole<List<HeaderRaport>>(podglad, "headerRaports").Single().WarehouseName);
                    }
                }
            }
        }
    }
}
