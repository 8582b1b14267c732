/*
 * Shows one report's rows in a list with a summary list below it, and keeps the same rows ready
 * for export to xls and csv and for printing. Each constructor first runs the shared private
 * constructor, then declares columns with DodajKolumne, closes the column set with ZakonczKolumny,
 * adds rows with DodajWiersz and finally adds summary rows. Every column and row goes at once to
 * both lists, to dtExport or dtSumy and to csvExport, so a column index means the same cell
 * everywhere. The print and export buttons then read these shared collections.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.RaportyWydruki;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Wspólne okno wyniku raportu. Wiersze idą równolegle do listy, do dtExport (xls) i do csvExport
    /// (csv i wydruk); tabela nagłówka z kryteriami jest pierwszą tabelą eksportu xls, opis (te same
    /// kryteria w jednym wierszu) jest tytułem zakładki i wydruku. Podsumowanie trafia do listy
    /// clvPodsumowanie i do tabeli dtSumy eksportu xls.
    /// </summary>
    public partial class FmWynikRaportu : Form
    {
        /// <summary>
        /// Describes one column of the stock report: its header, how the list sorts it, and whether
        /// its cells are formatted as quantities.
        /// </summary>
        public class Kolumna
        {
            public string nazwa;
            public SortDataType typ;
            /// <summary>
            /// When set, the stock report passes the cell through Formatowanie.DajIlosc instead of
            /// showing the raw text.
            /// </summary>
            public bool czyIloscLubKaucja;

            public Kolumna(string nazwa, SortDataType typ, bool czyIloscLubKaucja)
            {
                this.nazwa = nazwa;
                this.typ = typ;
                this.czyIloscLubKaucja = czyIloscLubKaucja;
            }
        }

        /// <summary>
        /// Selects the print layout in butDrukuj_Click.
        /// </summary>
        private readonly FmRaporty.TypRaportu _typRaportu;
        /// <summary>
        /// Used as the print title.
        /// </summary>
        private readonly string _opis;
        private readonly DataSet dsExport;
        private readonly DataTable dtExport;
        private readonly DataTable dtSumy;
        private readonly List<string> csvExport = new List<string>();
        /// <summary>
        /// Indexes of the dtExport columns that Suma adds up; DodajKolumne appends the index of
        /// each newly added column marked for summing.
        /// </summary>
        private readonly List<int> _kolumnySumowane = new List<int>();
        /// <summary>
        /// Only the stock report constructor sets this; for the other reports TekstCSV leaves
        /// quotes and apostrophes as they are.
        /// </summary>
        private bool _zamianaZnakow;

        /// <summary>
        /// Text must be set before the DataSet is created because the DataSet takes the window
        /// title as its name. The header table is added first, so it comes before the rows and the
        /// sums in the export.
        /// </summary>
        private FmWynikRaportu(DataTable naglowek, FmRaporty.TypRaportu typ, string opis)
        {
            _typRaportu = typ;
            _opis = opis;
            InitializeComponent();
            Text = FmRaporty.nazwaRaportu[typ];
            tbWynik.Text = opis;

            // The Prefix records each table's role in the export as a TypDanychExport name.
            dtExport = new DataTable { Prefix = TypDanychExport.START_TITLE_EXPORT.ToString() };
            dtSumy = new DataTable { Prefix = TypDanychExport.Sumy.ToString() };
            dsExport = new DataSet(Text);
            dsExport.Tables.Add(naglowek);
            dsExport.Tables.Add(dtExport);
            dsExport.Tables.Add(dtSumy);
        }

        /// <summary>
        /// Kolumny tabeli pokazywane są tak, jak przyszły: nagłówkiem jest Caption, sortowanie wynika
        /// z typu danych. Sumowane są kolumny decimal poza cenami.
        /// </summary>
        public FmWynikRaportu(DataTable dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis)
            : this(naglowek, typ, opis)
        {
            foreach (DataColumn kolumna in dane.Columns)
            {
                // A decimal column is summed unless its caption starts with "Cena". For example,
                // "Wartość" is summed and "Cena netto" is not. Columns of every other type are
                // shown but never summed.
                DodajKolumne(kolumna.Caption, kolumna.DataType, kolumna.DataType == typeof(decimal) && !kolumna.Caption.StartsWith("Cena"));
            }
            ZakonczKolumny();
            foreach (DataRow wiersz in dane.Rows)
            {
                DodajWiersz(wiersz.ItemArray);
            }
            // Produces a single summary row labelled "SUMA" over all rows.
            DodajPodsumowanie(Suma("SUMA", dtExport.Rows.Cast<DataRow>()));
        }

        /// <summary>
        /// Wiersze raportu dokumentów sprzedaży: 26 pól rozdzielonych "|" (ZWRaport.RaportDokumentySprzedazy).
        /// Nagłówki kolumn są te same co w eksporcie csv formatki; pola 3 i 16 (identyfikatory) oraz 21-23
        /// nie są pokazywane.
        /// </summary>
        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis)
            : this(naglowek, typ, opis)
        {
            string[] naglowki = NaglowkiSprzedazy(new CLKomunikaty());
            // Source fields in display order. Fields 3, 16 and 21-23 are left out.
            int[] pola = { 11, 12, 13, 0, 14, 15, 1, 2, 4, 20, 5, 6, 7, 8, 9, 10, 25, 24, 17, 18, 19 };
            foreach (int pole in pola)
            {
                // Field 12 is a date, fields 5-10 and 25 are decimals, and all others are text.
                // DodajWiersz converts the text cells to these types.
                Type typPola = pole == 12 ? typeof(DateTime) : (pole >= 5 && pole <= 10) || pole == 25 ? typeof(decimal) : typeof(string);
                // A header is looked up by the field number. Fields above 20 use the number minus
                // 3, so field 24 takes header 21 and field 25 takes header 22. Only fields 5, 7
                // and 9 are summed.
                DodajKolumne(naglowki[pole <= 20 ? pole : pole - 3], typPola, pole == 5 || pole == 7 || pole == 9);
            }
            ZakonczKolumny();
            foreach (string linia in dane)
            {
                string[] komorki = linia.Split('|');
                // Every line must have at least 26 fields, because field 25 is read. A shorter
                // line throws an IndexOutOfRangeException.
                DodajWiersz(pola.Select(p => (object)komorki[p]).ToArray());
            }
            DodajPodsumowanie(Suma("SUMA", dtExport.Rows.Cast<DataRow>()));
        }

        /// <summary>
        /// Wiersze raportu całościowego (ZWRaport.RaportCalosciowy): "grupa|pozycja|netto|vat|brutto|wartość zakupu|marża".
        /// Podsumowanie: suma każdej grupy (procent marży sprzedaży liczony od netto pozycji z marżą) i stan magazynu
        /// netto na początek i koniec okresu (stanMagazynu[0], [1]).
        /// </summary>
        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis, decimal[] stanMagazynu, bool marzaZaUslugi)
            : this(naglowek, typ, opis)
        {
            DodajKolumne("Grupa", typeof(string));
            DodajKolumne("Pozycja", typeof(string));
            foreach (string nazwa in new[] { "Netto", "VAT", "Brutto", "Wartość zakupu", "Marża" })
            {
                DodajKolumne(nazwa, typeof(decimal), true);
            }
            // Marża % is a decimal column but is not summed, because a total of percentages means
            // nothing. The Sprzedaż group gets its own percentage further down.
            DodajKolumne("Marża %", typeof(decimal));
            ZakonczKolumny();
            foreach (string linia in dane)
            {
                string[] komorki = linia.Split('|');
                // The last cell is computed and does not come from the line. For example, margin
                // "25" on netto "200" gives 12.5.
                DodajWiersz(new object[] { komorki[0], komorki[1], komorki[2], komorki[3], komorki[4], komorki[5], komorki[6], ProcentMarzy(komorki[6], komorki[2]) });
            }

            // One summary row per value of Grupa, in the order each group first appears in the
            // rows.
            foreach (IGrouping<object, DataRow> grupa in dtExport.Rows.Cast<DataRow>().GroupBy(w => w[0]))
            {
                object[] suma = Suma(grupa.Key + " razem", grupa);
                if ((string)grupa.Key == "Sprzedaż")
                {
                    suma[1] = marzaZaUslugi ? "z marżą za usługi" : "bez marży za usługi";
                    // For Sprzedaż, the margin percent divides the group's margin total by the
                    // netto of only those rows that have a margin. For example, rows (netto 100,
                    // margin 20) and (netto 50, no margin) give 20 / 100 = 20%.
                    suma[7] = ProcentMarzy(suma[6], grupa.Where(w => w[6] != DBNull.Value).Sum(w => w[2].ToDecimal()));
                }
                DodajPodsumowanie(suma);
            }
            DodajPodsumowanie(new object[] { "Stan magazynu", "na początek okresu", stanMagazynu[0] });
            DodajPodsumowanie(new object[] { "Stan magazynu", "na koniec okresu", stanMagazynu[1] });
        }

        /// <summary>
        /// Raport stanów magazynowych: kolumny z listy kolumn, komórki wiersza w ich kolejności (nadmiarowa ostatnia
        /// komórka wierszy stanu na początek dnia jest pomijana). Dla bieżącej chwili (nettoBrutto "B") cena zbytu
        /// przychodzi jako "tag^cena^waluta^prefiks" i jest przeliczana na PLN, a waluty jako "tag^id" i pokazywane
        /// są ich symbole; ilości bez zbędnych zer. Csv zaczyna się, jak eksport formatki, od czterech wierszy nagłówka z sumami.
        /// </summary>
        public FmWynikRaportu(string[] dane, DataTable naglowek, FmRaporty.TypRaportu typ, string opis, List<Kolumna> kolumny, string nettoBrutto, decimal wartoscMagazynu, decimal iloscTowaru, bool zamianaZnakow)
            : this(naglowek, typ, opis)
        {
            _zamianaZnakow = zamianaZnakow;
            foreach (Kolumna kolumna in kolumny)
            {
                // Every cell is kept as text. The sort type comes from the column description, so
                // numeric columns still sort as numbers. No column is summed.
                DodajKolumne(kolumna.nazwa, typeof(string), kolumna.typ, false);
            }
            ZakonczKolumny();

            Dictionary<string, decimal> przeliczniki = PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks();
            Dictionary<decimal, decimal> kursy = KursDetaliczny.ZwrocKursyDetaliczne();
            Dictionary<int, string> waluty = Waluty.ZwrocNazwyWalut();
            foreach (string linia in dane)
            {
                string[] komorki = linia.Split('|');
                object[] wiersz = new object[kolumny.Count];
                for (int i = 0; i < kolumny.Count; i++)
                {
                    string[] czesci = komorki[i].Split('^');
                    // The special cases apply only when nettoBrutto is "B". Otherwise every cell
                    // goes through the default branch.
                    switch (nettoBrutto == "B" ? kolumny[i].nazwa.ToUpper() : "")
                    {
                        case "CENA_ZBYTU_NETTO_PLN":
                            int waluta = czesci[2] == "" ? 0 : int.Parse(czesci[2]);
                            decimal przelicznik;
                            // The prefix multiplier is 1 for the default currency or for a prefix
                            // (part 3) that has no entry in the table.
                            if (waluta == CLOgolne.WalutaDomyslna || !przeliczniki.TryGetValue(czesci[3], out przelicznik))
                            {
                                przelicznik = 1;
                            }
                            // PLN price = price × prefix multiplier × retail rate of the currency,
                            // written with the "f" format. A currency with no rate in kursy throws
                            // a KeyNotFoundException.
                            wiersz[i] = waluta == 0 ? "" : (czesci[1].ToDecimal() * przelicznik * kursy[waluta]).ToString("f");
                            break;
                        case "WALUTA_ZBYTU":
                        case "WALUTA_CENY_BAZOWEJ":
                            // Part 1 holds the currency id, and the cell shows its name from the
                            // currency dictionary. An empty id leaves the cell empty.
                            wiersz[i] = czesci[1] == "" ? "" : waluty[int.Parse(czesci[1])];
                            break;
                        default:
                            wiersz[i] = kolumny[i].czyIloscLubKaucja ? Formatowanie.DajIlosc(komorki[i]) : komorki[i];
                            break;
                    }
                }
                DodajWiersz(wiersz);
            }

            // These four lines go before the column header line that ZakonczKolumny added. The
            // stock print skips them with Skip(4), and the WartoscDok print relies on the header
            // being the first line.
            csvExport.InsertRange(0, new[]
            {
                "Raport stanów magazynowych na dzień: " + DateTime.Now,
                "Wartość magazynu w średniej ważonej cenie zakupu: " + wartoscMagazynu.ToString("### ### ##0.00"),
                "Ilość towaru na magazynie: " + iloscTowaru.ToString("### ### ##0.00"),
                ""
            });
            // Summary rows here have a single cell holding both the label and the value.
            DodajPodsumowanie(new object[] { "Wartość magazynu w średniej ważonej cenie zakupu: " + Formatowanie.DajWartosc(wartoscMagazynu) });
            DodajPodsumowanie(new object[] { "Ilość towaru na magazynie: " + Formatowanie.DajIlosc(iloscTowaru) });
        }

        /// <summary>
        /// Zapis wierszy do pliku csv w miejscu wybranym przez użytkownika; nazwą proponowaną jest tytuł okna.
        /// </summary>
        public static void EksportDoPlikuCSV(Form iParent, List<string> iDaneDoEksportu)
        {
            string sciezka = new CLExport().Export_SciezkaCSV(iParent.Text, true);
            // A null or empty path means the user cancelled the dialog.
            if (string.IsNullOrEmpty(sciezka)) return;

            if (ZapiszCSV(sciezka, iDaneDoEksportu))
                MessageBox.Show("Eksport zakończony pomyślnie", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Brak dostępu do pliku " + sciezka + "\nPlik jest aktualnie używany przez inna aplikację", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private static bool ZapiszCSV(string sciezka, List<string> dane)
        {
            try
            {
                // Writes with Encoding.Default, which is the system ANSI code page on .NET
                // Framework.
                File.WriteAllLines(sciezka, dane, Encoding.Default);
                return true;
            }
            catch (Exception)
            {
                // Any failure, not only a locked file, ends as false and shows the "file in use"
                // message.
                return false;
            }
        }

        /// <summary>
        /// Wiersz nagłówka csv raportu dokumentów sprzedaży, w kolejności pól formatu FmDokumentySprzed.ZapiszCSV.
        /// </summary>
        public static void Daj_naglowek_Raport_sprzedazy_dokumenty_RYN(ref List<string> naglowki, CLKomunikaty komunikaty)
        {
            naglowki.Add(string.Join(";", NaglowkiSprzedazy(komunikaty)));
        }

        /// <summary>
        /// Nazwy kolumn tabeli, każda zakończona ";" tak jak wiersze danych zestawienia zakupów.
        /// </summary>
        public static void Daj_naglowek_Raport_Zestawienie_Zakupow(ref List<string> naglowki, DataTable dane)
        {
            // Every name is followed by ";", so the line ends with a separator.
            naglowki.Add(string.Concat(dane.Columns.Cast<DataColumn>().Select(k => k.ColumnName + ";")));
        }

        private static string[] NaglowkiSprzedazy(CLKomunikaty komunikaty)
        {
            return new[]
            {
                komunikaty.ZwrocTekst(107), "Nazwa towaru", komunikaty.ZwrocTekst(165), "Id producenta", "Producent",
                komunikaty.ZwrocTekst(234), "Cena netto", "Wartość netto", "Cena nabycia", "Wartość nabycia", "Rabat",
                komunikaty.ZwrocTekst(229), "Data dokumentu", "Nr zewnętrzny", "Kod kontrahenta", komunikaty.ZwrocTekst(140),
                "Id towaru", "Typ towaru", "Branża", "Rodzaj towaru", komunikaty.ZwrocTekst(146), "Nr zamówienia",
                "Stawka VAT", "Cena brutto", "Wartość VAT", "Wartość brutto"
            };
        }

        private void DodajKolumne(string naglowek, Type typ, bool sumuj = false)
        {
            // Dates sort as dates, the listed numeric types sort as numbers, and everything else
            // sorts as text.
            SortDataType sortowanie = typ == typeof(DateTime) ? SortDataType.Date
                : typ == typeof(decimal) || typ == typeof(double) || typ == typeof(int) || typ == typeof(long) || typ == typeof(short) ? SortDataType.Number
                : SortDataType.String;
            DodajKolumne(naglowek, typ, sortowanie, sumuj);
        }

        private void DodajKolumne(string naglowek, Type typ, SortDataType sortowanie, bool sumuj)
        {
            // Numeric columns are right-aligned. The same column is added in the same position to
            // both lists and both tables, which keeps index k aligned across all four.
            ContentAlignment wyrownanie = sortowanie == SortDataType.Number ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            clvWynikiRaportu.Columns.Add(naglowek, 80, wyrownanie).SortDataType = sortowanie;
            clvPodsumowanie.Columns.Add(naglowek, 80, wyrownanie);
            dtExport.Columns.Add(naglowek, typ);
            // Sum columns are untyped because DodajPodsumowanie stores only display text in them.
            dtSumy.Columns.Add(naglowek);
            if (sumuj)
            {
                _kolumnySumowane.Add(dtExport.Columns.Count - 1);
            }
        }

        private void ZakonczKolumny()
        {
            // Must run after the last column and before the first row, so that the csv header
            // comes before the data lines.
            csvExport.Add(string.Join(";", dtExport.Columns.Cast<DataColumn>().Select(k => k.ColumnName)));
        }

        /// <summary>
        /// Tekst w kolumnie liczbowej lub datowej zamieniany jest na wartość (pusty tekst na DBNull).
        /// </summary>
        private void DodajWiersz(object[] wartosci)
        {
            DataRow wiersz = dtExport.NewRow();
            ContainerListViewItem item = clvWynikiRaportu.Items.Add("");
            for (int k = 0; k < wartosci.Length; k++)
            {
                Type typ = dtExport.Columns[k].DataType;
                string tekst = wartosci[k] as string;
                // Text is converted only for non-string columns. A blank or whitespace-only cell
                // becomes DBNull, a date column goes through ToDateTime, and any other column goes
                // through ToDecimal.
                if (tekst != null && typ != typeof(string))
                {
                    wiersz[k] = tekst.Trim() == "" ? DBNull.Value : typ == typeof(DateTime) ? (object)tekst.ToDateTime() : tekst.ToDecimal();
                }
                else
                {
                    // Values that are already typed are stored as they are, and null becomes
                    // DBNull. If fewer values than columns are given, the remaining cells keep the
                    // NewRow default.
                    wiersz[k] = wartosci[k] ?? DBNull.Value;
                }
                // The list shows the stored value formatted by Tekst, not the raw input.
                item.SubItems[k].Text = Tekst(wiersz[k]);
            }
            dtExport.Rows.Add(wiersz);
            // The csv line takes every cell of the row, including cells that were not set.
            csvExport.Add(string.Join(";", wiersz.ItemArray.Select(TekstCSV)));
        }

        private object[] Suma(string etykieta, IEnumerable<DataRow> wiersze)
        {
            object[] suma = new object[dtExport.Columns.Count];
            suma[0] = etykieta;
            // Only summed columns with at least one non-null cell get a total. Cells left unset
            // stay null, which keeps an empty column blank instead of showing zero.
            foreach (int k in _kolumnySumowane.Where(k => wiersze.Any(w => w[k] != DBNull.Value)))
            {
                suma[k] = wiersze.Sum(w => w[k].ToDecimal());
            }
            return suma;
        }

        private void DodajPodsumowanie(object[] wartosci)
        {
            ContainerListViewItem item = clvPodsumowanie.Items.Add("");
            DataRow wiersz = dtSumy.NewRow();
            for (int k = 0; k < wartosci.Length; k++)
            {
                // The same formatted text goes into the summary list and into dtSumy, so the xls
                // sums and the printed sums match what is on screen.
                wiersz[k] = item.SubItems[k].Text = Tekst(wartosci[k]);
            }
            dtSumy.Rows.Add(wiersz);
        }

        private static object ProcentMarzy(object marza, object netto)
        {
            // Returns DBNull when the margin is empty or netto is zero, which avoids dividing by
            // zero. Otherwise it returns margin / netto × 100 rounded to two decimals.
            return Formatowanie.DajTekst(marza) == "" || netto.ToDecimal() == 0 ? (object)DBNull.Value : Math.Round(marza.ToDecimal() / netto.ToDecimal() * 100, 2);
        }

        private static string Tekst(object wartosc)
        {
            if (wartosc is decimal || wartosc is double)
                return Formatowanie.DajWartosc(wartosc);
            if (wartosc is DateTime)
            {
                DateTime data = (DateTime)wartosc;
                // A time of midnight is treated as a plain date. Any other time is shown to the
                // minute.
                return data.TimeOfDay == TimeSpan.Zero ? Formatowanie.DajKrotkaData(data) : data.ToString("yyyy-MM-dd HH:mm");
            }
            return Formatowanie.DajTekst(wartosc);
        }

        /// <summary>
        /// Liczby bez grupowania cyfr; ";" i końce wierszy zamieniane na spacje, przy zamianie znaków
        /// cudzysłów na `` i apostrof na `.
        /// </summary>
        private string TekstCSV(object wartosc)
        {
            // Numbers always get two decimals without grouping, so butDrukuj_Click can read them
            // back with ToDecimal.
            string tekst = wartosc is decimal || wartosc is double ? Convert.ToDecimal(wartosc).ToString("0.00") : Tekst(wartosc);
            tekst = Formatowanie.DajTekst_RN(tekst).Replace(';', ' ');
            return _zamianaZnakow ? tekst.Replace("\"", "``").Replace("'", "`") : tekst;
        }

        /// <summary>
        /// Kolumna obu list dostaje szerokość najdłuższego tekstu nagłówka, wiersza lub podsumowania, najwyżej 400.
        /// </summary>
        private void FmWynikRaportu_Load(object sender, EventArgs e)
        {
            foreach (ContainerListViewColumnHeader kolumna in clvWynikiRaportu.Columns)
            {
                // The longest text is taken from the header and from the cells of both lists in
                // this column.
                string najdluzszy = clvWynikiRaportu.Items.Concat(clvPodsumowanie.Items).Select(i => i.SubItems[kolumna.Index].Text)
                    .Concat(new[] { kolumna.Text }).OrderByDescending(t => t.Length).First();
                // The measured width plus 12 pixels, capped at 400, is given to both lists so that
                // their columns line up.
                kolumna.Width = clvPodsumowanie.Columns[kolumna.Index].Width = Math.Min(400, TextRenderer.MeasureText(najdluzszy, clvPodsumowanie.Font).Width + 12);
            }
        }

        private void btEksport_Click(object sender, EventArgs e)
        {
            // The data set holds the header table, the rows and the sums, in that order.
            new CLExport().ExportExcel(new[] { dsExport }, "", true, "xls");
        }

        private void btExportCSV_Click(object sender, EventArgs e)
        {
            EksportDoPlikuCSV(this, csvExport);
        }

        /// <summary>
        /// Drukowane są wiersze csv i podsumowanie; wartość dokumentów zamiast podsumowania dostaje sumę pól 6-8,
        /// a stany magazynowe drukowane są bez czterech wierszy nagłówka csv.
        /// </summary>
        private void butDrukuj_Click(object sender, EventArgs e)
        {
            List<string> doWydruku;
            switch (_typRaportu)
            {
                case FmRaporty.TypRaportu.WartoscDok:
                {
                    string[] suma = new string[dtExport.Columns.Count];
                    suma[0] = "Suma";
                    // The totals are computed from the csv text of fields 6-8. Skip(1) leaves out
                    // the column header line.
                    foreach (int k in new[] { 6, 7, 8 })
                    {
                        suma[k] = Formatowanie.DajWartosc(csvExport.Skip(1).Sum(w => w.Split(';')[k].ToDecimal()));
                    }
                    // The added total line ends with empty cells, because null strings join as
                    // empty.
                    doWydruku = csvExport.Concat(new[] { string.Join(";", suma) }).ToList();
                    break;
                }

                case FmRaporty.TypRaportu.StanyMag:
                    doWydruku = csvExport.Skip(4).Concat(WierszePodsumowania()).ToList();
                    break;

                default:
                    doWydruku = csvExport.Concat(WierszePodsumowania()).ToList();
                    break;
            }

            new FmRaportyWydruki(Text, doWydruku, _opis).ShowDialog();
        }

        private IEnumerable<string> WierszePodsumowania()
        {
            // Each row of dtSumy becomes one print line with ";" between the cells.
            return dtSumy.Rows.Cast<DataRow>().Select(w => string.Join(";", w.ItemArray));
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
