/*
 * Tests that FmWynikRaportu turns report data into its result list, summary row and CSV lines,
 * sorts by column type, lays out its buttons, and builds CSV headers. Each test first fills the
 * shared static report-name dictionary and then builds the form straight from a DataTable or from
 * pipe-delimited rows. The form's controls and fields are read by name through Pole, and the list
 * cells through Wiersze and Naglowki. The StanyMag test also puts currency and prefix rows into a
 * test database so the price and currency cells can be worked out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using Xunit;
using TypRaportu = SelroTro.Raporty.FmRaporty.TypRaportu;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class WynikRaportuTests
    {

        /// <summary>
        /// Fills FmRaporty.nazwaRaportu with each TypRaportu mapped to its enum name, only when it
        /// is still null, so calling it from every test is harmless and never replaces an existing
        /// dictionary.
        /// </summary>
        internal static void UstawNazwyRaportow()
        {
            if (FmRaporty.nazwaRaportu == null)
                FmRaporty.nazwaRaportu = Enum.GetValues(typeof(TypRaportu)).Cast<TypRaportu>().ToDictionary(t => t, t => t.ToString());
        }

        /// <summary>
        /// Teksty komórek listy wyniku (lub podsumowania) w kolejności wyświetlania.
        /// </summary>
        internal static List<string[]> Wiersze(FmWynikRaportu okno, string lista = "clvWynikiRaportu")
        {
            ContainerListView clv = Pole<ContainerListView>(okno, lista);
            // Takes only the first Columns.Count subitems of each item, so every array lines up
            // with Naglowki by index.
            return clv.Items.Select(i => Enumerable.Range(0, clv.Columns.Count).Select(k => i.SubItems[k].Text).ToArray()).ToList();
        }

        internal static string[] Naglowki(FmWynikRaportu okno)
        {
            return Pole<ContainerListView>(okno, "clvWynikiRaportu").Columns.Select(k => k.Text).ToArray();
        }

        private static DataTable Naglowek()
        {
            var dt = new DataTable();
            // Both columns get empty names, which DataTable replaces with default column names, so
            // the duplicate is accepted.
            dt.Columns.Add("", typeof(string));
            dt.Columns.Add("", typeof(string));
            dt.Rows.Add("Data od : ", "2024-01-01");
            return dt;
        }

        [Fact]
        public void WynikRaportu_TabelaPokazanaZSumaISortowanaWedlugTypuKolumny()
        {
            UstawNazwyRaportow();
            var dt = new DataTable();
            dt.Columns.Add("Indeks", typeof(string));
            dt.Columns.Add("Data", typeof(DateTime));
            dt.Columns.Add("Ilość", typeof(decimal));
            dt.Columns.Add("Cena zakupu", typeof(decimal));
            dt.Columns.Add("Wartość", typeof(decimal));
            // The rows go in as B-2, A;1, C-3, which is the order the sort asserts below must
            // change.
            dt.Rows.Add("B-2", new DateTime(2024, 1, 5), 10m, 2.5m, 25m);
            dt.Rows.Add("A;1", DBNull.Value, 3m, 1000m, 3000m);
            dt.Rows.Add("C-3", new DateTime(2024, 1, 3), 1.5m, 4m, 6m);

            var okno = new FmWynikRaportu(dt, Naglowek(), TypRaportu.ArtykulyNierotujace, "Data od : 2024-01-01    |    ");

            Assert.Equal(new[] { "Indeks", "Data", "Ilość", "Cena zakupu", "Wartość" }, Naglowki(okno));
            // Index 1 is still A;1 because the list keeps insertion order until sorted, and the
            // DBNull date shows as an empty cell.
            Assert.Equal(new[] { "A;1", "", Formatowanie.DajWartosc(3m), Formatowanie.DajWartosc(1000m), Formatowanie.DajWartosc(3000m) }, Wiersze(okno)[1]);
            // Ilość sums to 10 + 3 + 1.5 = 14.5 and Wartość to 25 + 3000 + 6 = 3031, while Cena
            // zakupu is left blank in the summary row.
            Assert.Equal(new[] { "SUMA", "", Formatowanie.DajWartosc(14.5m), "", Formatowanie.DajWartosc(3031m) }, Wiersze(okno, "clvPodsumowanie").Single());
            // In the CSV the ';' inside "A;1" becomes a space so the field count is unchanged, and
            // the numbers use "0.00" rather than DajWartosc.
            Assert.Equal("A 1;;" + 3m.ToString("0.00") + ";" + 1000m.ToString("0.00") + ";" + 3000m.ToString("0.00"), Pole<List<string>>(okno, "csvExport")[2]);

            // Sorting the decimal column 4 ascending gives 6, 25, 3000, which is numeric order
            // rather than the order of the formatted text.
            Pole<ContainerListView>(okno, "clvWynikiRaportu").Sort(4, true, true);
            Assert.Equal(new[] { "C-3", "B-2", "A;1" }, Wiersze(okno).Select(w => w[0]));
            // In the date column the empty DBNull date comes first, then 2024-01-03 before
            // 2024-01-05.
            Pole<ContainerListView>(okno, "clvWynikiRaportu").Sort(1, true, true);
            Assert.Equal(new[] { "A;1", "C-3", "B-2" }, Wiersze(okno).Select(w => w[0]));
        }

        [Fact]
        public void WynikRaportu_WWaskimOknieListaPrzyciskowNieZaslaniaZamknij()
        {
            UstawNazwyRaportow();
            var dt = new DataTable();
            dt.Columns.Add("Indeks", typeof(string));
            using (var okno = new FmWynikRaportu(dt, Naglowek(), TypRaportu.ArtykulyNierotujace, ""))
            {
                // At this narrow client size the button panel must still leave btZamknij
                // uncovered.
                okno.ClientSize = new System.Drawing.Size(630, 560);
                Assert.False(Pole<System.Windows.Forms.Control>(okno, "flowLayoutPanel1").Bounds
                    .IntersectsWith(Pole<System.Windows.Forms.Control>(okno, "btZamknij").Bounds));
            }
        }

        [Fact]
        public void WynikRaportu_DokumentySprzedazy_PolaWierszaPodNaglowkamiEksportu()
        {
            UstawNazwyRaportow();
            // Builds 26 fields named p0 to p25 and puts a quantity at 5, a dot-decimal net value
            // at 7 and a date at 12.
            string[] pola = Enumerable.Range(0, 26).Select(i => "p" + i).ToArray();
            pola[5] = "2";
            pola[7] = "21.50";
            pola[12] = "2024-01-02";
            var okno = new FmWynikRaportu(new[] { string.Join("|", pola) }, Naglowek(), TypRaportu.SprzedazDok, "");

            Dictionary<string, string> wiersz = Naglowki(okno).Zip(Wiersze(okno).Single(), (n, t) => new { n, t }).ToDictionary(x => x.n, x => x.t);
            // Only 21 of the 26 fields become columns; p16, for example, is never shown.
            Assert.Equal(21, wiersz.Count);
            Assert.Equal("p11", wiersz["Nr dokumentu"]);
            Assert.Equal("p0", wiersz["Kontrahent"]);
            Assert.Equal("p24", wiersz["Nr zamówienia"]);
            Assert.Equal("2024-01-02", wiersz["Data dokumentu"]);
            Assert.Equal(Formatowanie.DajWartosc(21.5m), wiersz["Wartość netto"]);
            Assert.DoesNotContain("p16", wiersz.Values);
            // The Ilość summary equals field 5 of the only row.
            Assert.Equal(Formatowanie.DajWartosc(2m), Wiersze(okno, "clvPodsumowanie").Single()[Array.IndexOf(Naglowki(okno), "Ilość")]);
        }

        [Fact]
        public void WynikRaportu_StanyMagazynowe_KomorkiWedlugKolumnISumyZArgumentow()
        {
            UstawNazwyRaportow();
            // Each Kolumna takes a name, a sort type and a flag; only Stan_Calkowity has the flag
            // set.
            var kolumny = new List<FmWynikRaportu.Kolumna>
            {
                new FmWynikRaportu.Kolumna("Nazwa", SortDataType.String, false),
                new FmWynikRaportu.Kolumna("Stan_Calkowity", SortDataType.Int, true),
                new FmWynikRaportu.Kolumna("Cena_Zbytu_Netto_Pln", SortDataType.Int, false),
                new FmWynikRaportu.Kolumna("Waluta_Zbytu", SortDataType.String, false)
            };
            using (var dane = new DaneTestowe())
            {
                dane.Wstaw("waluta", "nr_waluty", new { symbol = "PLN" });
                int euro = dane.Wstaw("waluta", "nr_waluty", new { symbol = "EUR", kurs_detaliczny = 4.5m });
                dane.Wstaw("prefiks", "prefiks", new { prefiks = "9911", przelicznik = 1.2m });

                // In each row '|' separates the column values and '^' separates the parts inside
                // one value; the first row refers to the inserted EUR id and prefix 9911, and the
                // second row's parts are empty.
                var biezaca = new FmWynikRaportu(new[] { $"Filtr 'A'|12.000|t^10^{euro}^9911|t^{euro}", "Klocki|3.500|t^^^|t^" }, Naglowek(), TypRaportu.StanyMag,
                    "", kolumny, "B", 1234.5m, 15.5m, true);
                // The price matches 10 × 1.2 (przelicznik of 9911) × 4.5 (EUR kurs_detaliczny) =
                // 54, "12.000" shows as "12" in the Int column, and the currency id resolves to
                // its symbol.
                Assert.Equal(new[] { "Filtr 'A'", "12", 54m.ToString("f"), "EUR" }, Wiersze(biezaca)[0]);
                Assert.Equal(new[] { "Klocki", Formatowanie.DajIlosc(3.5m), "", "" }, Wiersze(biezaca)[1]);
                List<string> csv = Pole<List<string>>(biezaca, "csvExport");
                // csv[2] holds the quantity argument 15.5, csv[4] the column names, and csv[5] the
                // first row with its single quotes turned into backticks.
                Assert.Equal("Ilość towaru na magazynie: " + 15.5m.ToString("### ### ##0.00"), csv[2]);
                Assert.Equal("Nazwa;Stan_Calkowity;Cena_Zbytu_Netto_Pln;Waluta_Zbytu", csv[4]);
                Assert.StartsWith("Filtr `A`;12;", csv[5]);
                Assert.Equal("Wartość magazynu w średniej ważonej cenie zakupu: " + Formatowanie.DajWartosc(1234.5m), Wiersze(biezaca, "clvPodsumowanie")[0][0]);
            }

            // With the last argument false and no test database, the '^' parts are shown raw, and
            // the trailing empty field past the four columns is dropped.
            var poczatekDnia = new FmWynikRaportu(new[] { "Filtr|12.000|t^10^2^X|t^2|" }, Naglowek(), TypRaportu.StanyMag, "", kolumny, "", 0m, 0m, false);
            Assert.Equal(new[] { "Filtr", "12", "t^10^2^X", "t^2" }, Wiersze(poczatekDnia).Single());
        }

        [Fact]
        public void EksportDoPlikuCSV_ZapisujeWierszeAlboZglaszaBrakDostepu()
        {
            // ZapiszCSV is private and static, so it is called through reflection.
            MethodInfo zapisz = typeof(FmWynikRaportu).GetMethod("ZapiszCSV", BindingFlags.NonPublic | BindingFlags.Static);
            string plik = Path.Combine(Path.GetTempPath(), "wynik_" + Guid.NewGuid() + ".csv");
            var wiersze = new List<string> { "Nazwa;Wartość", "Żółw;1,50" };
            try
            {
                Assert.True((bool)zapisz.Invoke(null, new object[] { plik, wiersze }));
                // The file is read back with Encoding.Default so that the Polish letters in the
                // lines compare equal.
                Assert.Equal(wiersze, File.ReadAllLines(plik, Encoding.Default));
            }
            finally
            {
                File.Delete(plik);
            }
            // The temp folder is a directory rather than a file, so the save fails and returns
            // false instead of throwing.
            Assert.False((bool)zapisz.Invoke(null, new object[] { Path.GetTempPath(), wiersze }));
        }

        [Fact]
        public void Naglowki_CsvSprzedazyIZestawieniaZakupow()
        {
            var naglowki = new List<string>();
            // The sales header is built into the list passed by ref as a single line of 26 fields.
            FmWynikRaportu.Daj_naglowek_Raport_sprzedazy_dokumenty_RYN(ref naglowki, new CLKomunikaty());
            string[] pola = naglowki.Single().Split(';');
            Assert.Equal(26, pola.Length);
            Assert.Equal(new[] { "Kontrahent", "Nr dokumentu", "Wartość brutto" }, new[] { pola[0], pola[11], pola[25] });

            var zakupy = new DataTable();
            zakupy.Columns.Add("Dostawca");
            zakupy.Columns.Add("Ilosc", typeof(decimal));
            FmWynikRaportu.Daj_naglowek_Raport_Zestawienie_Zakupow(ref naglowki, zakupy);
            // The purchase header follows as the second line, with each column name followed by
            // ';'.
            Assert.Equal("Dostawca;Ilosc;", naglowki[1]);
        }
    }
}
