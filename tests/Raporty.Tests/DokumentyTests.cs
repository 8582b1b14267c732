/*
 * Integration tests that open report windows on a live database and reach their private controls,
 * fields and event handlers by name through the static helpers of Odbicie. Each test puts its rows
 * in through a DaneTestowe inside a using block, so they are deleted in reverse order of insertion
 * when the test ends. The expected texts are Polish-formatted, so the constructor sets the thread
 * culture to pl-PL and Dispose restores the earlier one; xUnit builds a new instance for each
 * test, so this happens around every test. Rows are tagged with TDP, TDX or TDS prefixes so that
 * assertions can ignore other data in the same database.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using SelroTro.Dokumenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using Xunit;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class DokumentyTests : IDisposable
    {
        /// <summary>
        /// Issue date of every inserted document; the report ranges are set to this one day, and
        /// the expected date strings are this day, plus one day earlier for the exchange-rate table
        /// date.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2003, 2, 14);
        /// <summary>
        /// Captured before the constructor replaces the culture, so that Dispose can restore it.
        /// </summary>
        private readonly CultureInfo _kultura = Thread.CurrentThread.CurrentCulture;

        public DokumentyTests()
        {
            // Expected texts such as " 1 234,50", "4,25" and dd.MM.yyyy dates rely on Polish
            // separators.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _kultura;
        }

        private static void UstawDaty(Form formatka, DateTime od, DateTime @do)
        {
            Pole<DateTimePicker>(formatka, "edDataOd").Value = od;
            Pole<DateTimePicker>(formatka, "edDataDo").Value = @do;
        }

        /// <summary>
        /// Loguje administratora, wstawia dokumenty jego filii: F1 (prefiks 9901), F2 (9902), P1 (paragon, 9901),
        /// K1 (korekta wprowadzana, 9901) i F3 (kontrahent unijny, 9901), i otwiera raport z zaznaczonym 9901.
        /// </summary>
        private static FmRaportDokumentyPrefiksy RaportPrefiksow(DaneTestowe dane)
        {
            dane.ZalogujAdministratora("test_dok_pref");
            // The new branch id is both kept locally and made the current branch, so the report
            // reads this test's documents.
            int filia = CLOgolne.AktualnieWybranaFilia = dane.Wstaw("filia", "filia_id", new { skrot = "TDP" });
            // Only the domestic customer has fiks and nip; they show up as the second and third
            // cells ("TDP1", "111") of the expected F1 row.
            int krajowy = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TDP_KRAJ", fiks = "TDP1", nip = "111" });
            // The EU customer (pochodzenie "U") owns F3, which is listed only when cbUnijni is
            // ticked.
            int unijny = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TDP_UE", pochodzenie = "U" });
            // Only 9901 gets a prefiks row; the tick below uses Single, so exactly one 9901 item
            // must be in the prefix list.
            dane.Wstaw("prefiks", "prefiks", new { prefiks = "9901" });
            int art1 = dane.Wstaw("artykul", "art_id", new { prefiks = "9901", indeks = "TDP-A" });
            int art2 = dane.Wstaw("artykul", "art_id", new { prefiks = "9902", indeks = "TDP-B" });
            // With prefix 9901 chosen and receipts and EU customers off, only F1 remains: F2 has
            // the 9902 article, P1 is a receipt and F3 belongs to the EU customer. K1, with status
            // W, is in none of the expected lists.
            foreach (var d in new[] { new { r = "F", n = "TDP/F/1", k = krajowy, a = art1, s = "Z" }, new { r = "F", n = "TDP/F/2", k = krajowy, a = art2, s = "Z" },
                new { r = "P", n = "TDP/P/1", k = krajowy, a = art1, s = "Z" }, new { r = "K", n = "TDP/K/1", k = krajowy, a = art1, s = "W" },
                new { r = "F", n = "TDP/F/3", k = unijny, a = art1, s = "Z" } })
            {
                // Worked values: netto 1234.5 is listed as " 1 234,50", vat 283.94 as "  283,94",
                // kurs 4.25 as "4,25", and the table date one day before the issue date.
                int dok = dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj = d.r, numer = d.n, data_wystawienia = Dzien, kontr_id = d.k, filia_id = filia,
                    netto = 1234.5m, vat = 283.94m, kurs = 4.25m, numer_tabeli = "31/A/NBP/2003", data_tabeli = Dzien.AddDays(-1), status = d.s });
                // Every sales document gets one WZ with one line of its article; F1 and F2 differ
                // only in this article, so the prefix filter follows the article on the WZ line.
                int wz = dane.Wstaw("dokument_mag", "dokmag_id", new { rodzaj = "W", numer = "WZ " + d.n, data_wystawienia = Dzien, doksp_id = dok });
                dane.Wstaw("pozycja", "poz_id", new { dokmag_id = wz, art_id = d.a, ilosc = 1m });
            }
            var formatka = new FmRaportDokumentyPrefiksy();
            UstawDaty(formatka, Dzien, Dzien);
            Pole<CheckBox>(formatka, "cbKrajowi").Checked = true;
            Pole<ListView>(formatka, "lvListaPrefiksow").Items.Cast<ListViewItem>().Single(i => i.Text == "9901").Checked = true;
            return formatka;
        }

        /// <summary>
        /// Numery dokumentów testu na liście po odczycie z podanymi przełącznikami.
        /// </summary>
        private static string[] Czytaj(FmRaportDokumentyPrefiksy formatka, bool wybranePrefiksy, bool paragony, bool unijni)
        {
            // Sets the three switches, runs the read, and keeps only this test's numbers from
            // column 3, so rows of other data that day do not affect the result.
            Pole<CheckBox>(formatka, "cbWybranePrefiksy").Checked = wybranePrefiksy;
            Pole<CheckBox>(formatka, "cbPokazParagony").Checked = paragony;
            Pole<CheckBox>(formatka, "cbUnijni").Checked = unijni;
            Kliknij(formatka, "btOdczytaj_Click");
            return Pole<ListView>(formatka, "lvFaktury").Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).Where(n => n.StartsWith("TDP/")).ToArray();
        }

        [Fact]
        public void RaportDokumentowWgPrefiksow_ListaEksportIPodgladWProgramie()
        {
            using (var dane = new DaneTestowe())
            {
                FmRaportDokumentyPrefiksy formatka = RaportPrefiksow(dane);
                // Prefix 9901 only, without receipts or EU customers: just F1.
                Assert.Equal(new[] { "TDP/F/1" }, Czytaj(formatka, true, false, false));

                ListViewItem f1 = Pole<ListView>(formatka, "lvFaktury").Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == "TDP/F/1");
                // Full F1 row, checked cell by cell including the padded amounts and the two empty
                // cells.
                Assert.Equal(new[] { "TDP_KRAJ", "TDP1", "111", "TDP/F/1", "14.02.2003", " 1 234,50", "  283,94", "", "14.02.2003", "4,25",
                    "31/A/NBP/2003", "13.02.2003", "" }, f1.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // The export table keeps the issue date as a DateTime, while the rate is stored as
                // the already formatted text "4,25".
                DataRow eksport = Pole<DataTable>(formatka, "tabEksport").Rows.Cast<DataRow>().Single(r => r["Numer księgowy"].ToString() == "TDP/F/1");
                Assert.Equal(Dzien, eksport["Data wystawienia"]);
                Assert.Equal("4,25", eksport["Kurs"]);

                // Showing inside the program with both header and lines ticked makes the
                // double-click open a lines window and a header window, in that order in
                // OpenForms.
                Pole<RadioButton>(formatka, "rbPokazWProgramie").Checked = true;
                Pole<CheckBox>(formatka, "cbPokazDokNaglowek").Checked = true;
                Pole<CheckBox>(formatka, "cbPokazDokPozycje").Checked = true;
                _ = f1.ListView.Handle; // Mono zaznacza wiersz listy dopiero po utworzeniu jej okna.
                f1.Selected = true;
                Kliknij(formatka, "lvFaktury_DoubleClick");
                Form[] okna = Application.OpenForms.Cast<Form>().Where(f => f is FmPozycje || f is FmDokSzczegoly).ToArray();
                Assert.Equal(new[] { "Pozycje dokumentu TDP/F/1", "Dokument TDP/F/1" }, okna.Select(f => f.Text));
                // Closed here so they do not stay in Application.OpenForms after this test.
                foreach (Form okno in okna)
                    okno.Close();
            }
        }

        [Fact]
        public void RaportDokumentowWgPrefiksow_FiltryPrefiksowParagonowIPochodzenia()
        {
            using (var dane = new DaneTestowe())
            {
                FmRaportDokumentyPrefiksy formatka = RaportPrefiksow(dane);
                // All prefixes: F2 joins F1, while P1 (receipt) and F3 (EU customer) stay out.
                Assert.Equal(new[] { "TDP/F/1", "TDP/F/2" }, Czytaj(formatka, false, false, false));
                // Prefix 9901 with receipts and EU customers: F2 drops out again, and F3 and P1
                // are added.
                Assert.Equal(new[] { "TDP/F/1", "TDP/F/3", "TDP/P/1" }, Czytaj(formatka, true, true, true));
                // Any ticked row, not necessarily a test document, enables the button that shows
                // the ticked documents.
                Pole<ListView>(formatka, "lvFaktury").Items[0].Checked = true;
                Assert.True(Pole<Button>(formatka, "pbPokazZaznaczone").Enabled);
            }
        }

        [Fact]
        public void DokumentyXpertis_ListaIStemplowanieNumeruNaPierwszejStronieFaktury()
        {
            using (var dane = new DaneTestowe())
            {
                // TDX/1 has currency EUR, netto 100 and rate 4.5, so the list shows "450,00" (100
                // × 4.5) and the Xpertis number.
                int waluta = dane.Wstaw("waluta", "nr_waluty", new { symbol = "EUR" });
                int kontr = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TDX_K" });
                dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj = "F", numer = "TDX/1/2003", data_wystawienia = Dzien, kontr_id = kontr,
                    netto = 100m, nr_waluty = waluta, kurs = 4.5m, numer_xpertis = "XP-777" });
                // TDX/2 has no currency, rate or Xpertis number; the Single below requires that it
                // is not listed.
                dane.Wstaw("dokument_sp", "doksp_id", new { rodzaj = "F", numer = "TDX/2/2003", data_wystawienia = Dzien, kontr_id = kontr });
                // Bieżący katalog inny niż katalog programu, jak po oknie wyboru pliku.
                string start = Environment.CurrentDirectory;
                // Relative paths such as SciezkaFaPDF now resolve under the temporary TDX folder;
                // the previous directory is restored after the click.
                Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "TDX")).FullName;
                Directory.CreateDirectory(CLOgolne.SciezkaFaPDF);
                // The source PDF is named "K_" plus the number with slashes turned into
                // underscores, "TDX/1/2003" giving "K_TDX_1_2003.pdf"; the full path is kept so it
                // can still be deleted after the directory is restored.
                string oryginal = Path.GetFullPath(Path.Combine(CLOgolne.SciezkaFaPDF, "K_TDX_1_2003.pdf"));
                // A single blank page, so the stamp can only land on page 0.
                var pdf = new PdfDocument();
                pdf.AddPage();
                pdf.Save(oryginal);
                var formatka = new FmDokumentyXpertis();
                UstawDaty(formatka, Dzien, Dzien);

                Kliknij(formatka, "btWykonaj_Click");
                ContainerListView lista = Pole<ContainerListView>(formatka, "clvDokumenty");
                ContainerListViewItem wiersz = lista.Items.Cast<ContainerListViewItem>().Single(i => i.Text.StartsWith("TDX/"));
                Assert.Equal(new[] { "TDX/1/2003", "TDX_K", "EUR", "450,00", "XP-777" },
                    new[] { 0, 1, 4, 5, 6 }.Select(k => wiersz.SubItems[k].Text));

                // Mono nie otwiera dokumentów przez powłokę: okno z błędem zamyka zegar.
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new CzcionkiPdf();
                // A modal dialog runs its own message loop, so this UI-thread timer still ticks
                // while the click handler is blocked and closes every modal form, which lets the
                // click return.
                var zamykanie = new System.Windows.Forms.Timer { Interval = 300 };
                zamykanie.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
                zamykanie.Start();
                wiersz.Selected = true;
                Kliknij(formatka, "button1_Click");
                // Stopped so it cannot close modal forms opened later.
                zamykanie.Stop();
                Environment.CurrentDirectory = start;

                // The stamped copy is written under the program folder as "TDX_1_2003.pdf",
                // without the "K_".
                string stemplowana = Path.Combine(Application.StartupPath, "TDX_1_2003.pdf");
                PdfPage strona = PdfReader.Open(stemplowana, PdfDocumentOpenMode.Import).Pages[0];
                // The stamp must be drawn as text: some Tj operator on the first page shows
                // "XP-777".
                Assert.Contains("XP-777", ((CSequence)ContentReader.ReadContent(strona)).OfType<COperator>()
                    .Where(o => o.OpCode.OpCodeName == OpCodeName.Tj).Select(o => ((CString)o.Operands[0]).Value));
                // These files are not tracked by DaneTestowe, so they are deleted here.
                File.Delete(stemplowana);
                File.Delete(oryginal);
            }
        }

        /// <summary>
        /// Po jednym skasowanym rekordzie każdego rodzaju z uwagami TDS-rodzaj i dostawa skasowana przed 10 dniami.
        /// </summary>
        private static void WstawSkasowane(DaneTestowe dane)
        {
            int kontr = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TDS_K" });
            int art = dane.Wstaw("artykul", "art_id", new { prefiks = "TDS", indeks = "TDS-1", nazwa = "Artykuł TDS" });
            int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_dok_utw", nazwisko_imie = "Twórca TDS" });
            // One row for each of the eight kinds, with the remark "TDS-" plus the kind, so each
            // tab's rows can be matched to their kind; uzyt_skas needs a logged-in user before
            // this is called.
            foreach (string rodzaj in new[] { "D", "R", "W", "S", "B", "Z", "P", "L" })
                dane.Wstaw("skasowanie", "skas_id", new { rodzaj, kontr_id = kontr, art_id = art, ilosc = 2m, wartosc = 12.5m, numer = "TDS/" + rodzaj,
                    rodzaj_dok = "F", data_utworzenia = DateTime.Now.AddDays(-3), uzyt_utw = uzyt, uzyt_skas = CLUzytkownik.Uzytkownik.Uzyt_id, uwagi = "TDS-" + rodzaj });
            // A bare delivery row deleted ten days back; its remark contains "TDS-" but does not
            // end in "TDS-D", so the check on the deliveries tab fails if it is listed.
            dane.Wstaw("skasowanie", "skas_id", new { rodzaj = "D", numer = "TDS/STARA", data_skasowania = DateTime.Now.AddDays(-10), uwagi = "TDS-stara" });
        }

        private static string[] Wiersze(Form formatka)
        {
            // Flattens top-level rows and their direct children, joins each row's cells with '|',
            // and keeps the rows that mention TDS.
            return Pole<ContainerListView>(formatka, "tvLista").Items.Cast<ContainerListViewItem>()
                .SelectMany(i => new[] { i }.Concat(i.Items.Cast<ContainerListViewItem>()))
                .Select(i => string.Join("|", i.SubItems.Cast<ContainerListViewSubItem>().Select(s => s.Text)))
                .Where(w => w.Contains("TDS")).ToArray();
        }

        [Fact]
        public void SkasowaneDokumenty_KazdaZakladkaPokazujeSwojeRekordy()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_dok_skas");
                WstawSkasowane(dane);
                var formatka = new FmSkasowaneDokumenty();
                TabControl zakladki = Pole<TabControl>(formatka, "tcDokumenty");
                // Tab name, kind and the cells expected in one of its rows; kind S has no tab and
                // is checked through ZWPozycje at the end.
                var zakladkiRodzaje = new (string strona, char rodzaj, string[] pola)[]
                {
                    ("pageDostawy", 'D', new[] { "TDS_K", "TDS/D", "Twórca TDS" }),
                    ("pageRezerwacje", 'R', new[] { "TDS_K", "TDS", "TDS-1", "Artykuł TDS", "2", "12,50", "TDS/R" }),
                    ("pagePozycjeWz", 'W', new[] { "", "2", "TDS/W", "TDS", "TDS-1", "Twórca TDS" }),
                    ("pageBraki", 'B', new[] { "TDS_K", "TDS", "TDS-1", "2", "Twórca TDS" }),
                    ("pageUsunieteWzdZd", 'Z', new[] { "TDS_K", "TDS", "TDS-1", "2", "Twórca TDS", "TDS/Z" }),
                    ("pagePozycjePrzyg", 'P', new[] { "TDS_K", "FA", "TDS", "TDS-1", "2", "12,50", "Twórca TDS", "TDS/P" }),
                    ("pageSplaty", 'L', new[] { "TDS_K", "TDS/L", "12,50", "Twórca TDS" }),
                };
                // An administrator sees all seven tabs, in this order.
                Assert.Equal(zakladkiRodzaje.Select(z => z.strona), zakladki.TabPages.Cast<TabPage>().Select(s => s.Name));
                foreach (var z in zakladkiRodzaje)
                {
                    zakladki.SelectedTab = zakladki.TabPages[z.strona];
                    Kliknij(formatka, "btnWczytaj_Click");
                    string[] wiersze = Wiersze(formatka);
                    // Each expected value must be a whole cell of a single row, not just a
                    // substring.
                    Assert.Contains(wiersze, w => z.pola.All(p => w.Split('|').Contains(p)));
                    // Every row carrying a remark must end with this tab's own kind, so the remark
                    // is the last cell and no other kind shows on the tab.
                    Assert.All(wiersze.Where(w => w.Contains("TDS-")), w => Assert.EndsWith("TDS-" + z.rodzaj, w));
                }
                Assert.Equal("TDS-S", new ZWPozycje().ZaladujSkasowanePozycjeWzSkanowane(DateTime.Today, DateTime.Today).AsEnumerable()
                    .Single(r => r["powod"].ToString().StartsWith("TDS"))["powod"]);
            }
        }

        [Fact]
        public void SkasowaneDokumenty_ZakladkiWgUprawnienIRaportUsunietychPozycjiWz()
        {
            using (var dane = new DaneTestowe())
            {
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TDU" });
                int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_dok_upr" });
                foreach (string kod in new[] { "RSR", "RUP", "RSS" })
                    dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = uzyt, filia_id = filia,
                        nr_uprawnienia = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod }) });
                // A user without administrator rights, holding only the three permissions above.
                CLUzytkownik.Zaloguj("test_dok_upr");
                WstawSkasowane(dane);

                // With these three permissions only four of the seven tabs remain.
                Assert.Equal(new[] { "pageRezerwacje", "pagePozycjeWz", "pageUsunieteWzdZd", "pageSplaty" },
                    Pole<TabControl>(new FmSkasowaneDokumenty(), "tcDokumenty").TabPages.Cast<TabPage>().Select(s => s.Name));

                var pozycjeWz = new FmRaportSkasowanePozWZ();
                // The single-report window removes every tab except pagePozycjeWz, which this user
                // is allowed to see.
                Assert.Equal("pagePozycjeWz", Pole<TabControl>(pozycjeWz, "tcDokumenty").TabPages.Cast<TabPage>().Single().Name);
                Kliknij(pozycjeWz, "btnWczytaj_Click");
                // Export column 2 holds the number; the first five columns give customer, quantity
                // as text, number, prefix and index.
                DataRow eksport = ((DataTable)Wywolaj(pozycjeWz, "WypelnijTabeleEksportu")).AsEnumerable().Single(r => r[2].ToString() == "TDS/W");
                Assert.Equal(new object[] { "TDS_K", "2", "TDS/W", "TDS", "TDS-1" }, eksport.ItemArray.Take(5));
            }
        }
    }
}
