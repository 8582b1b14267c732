/*
 * Runs the settlement reports against seeded receivables and payments and reads their result
 * lists. Podstawy returns the branch, payment method, contractor and caretaker ids at indexes 0 to
 * 3, and Naleznosc and Splata take that array to fill the matching columns. Uruchom hosts
 * FmRozliczenia in a shown window, sets day, branch and aggregation, and clicks calculate. It then
 * takes the single result window from that host, so a test that runs two reports uses two windows.
 * The last test also runs a local SMTP receiver and a timer that answers modal dialogs.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Raporty;
using SelroTro.Zastepniki;
using Xunit;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class RozliczeniaTests
    {
        /// <summary>
        /// Payments made after this day do not reduce a balance, and documents issued after it are
        /// not listed.
        /// </summary>
        private static readonly DateTime NaDzien = new DateTime(2024, 3, 31);

        /// <summary>
        /// Filia, sposób płatności, kontrahent i jego opiekun (z raportem wierzytelności pocztą).
        /// </summary>
        private static int[] Podstawy(DaneTestowe dane, string rodzajKontrahenta)
        {
            dane.ZalogujAdministratora("test_rozl_adm");
            int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TRZ" });
            int sposob = dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "Przelew TRZ" });
            // This caretaker receives the mailed report in the last test, as an attachment named
            // after its skrot TRZH.
            int opiekun = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_rozl_h", nazwisko_imie = "Handlowiec TRZ", skrot = "TRZH",
                email = "trzh@example.com", raport_wierz = true, rw_temat = "Wierzytelnosci TRZ" });
            int kontr = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRZKONTR", rodzaj = rodzajKontrahenta, nr_obslugi = opiekun });
            return new[] { filia, sposob, kontr, opiekun };
        }

        /// <summary>
        /// Issues a document on the given day of the report month, due 14 days later.
        /// nr_fakt_dostawcy is the number prefixed with "D-", which the liabilities list shows.
        /// </summary>
        private static int Naleznosc(DaneTestowe dane, int[] p, string numer, int dzienMarca, decimal netto, decimal vat,
            bool zobowiazanie = false, string rodzaj = "F")
        {
            DateTime data = new DateTime(2024, 3, dzienMarca);
            return dane.Wstaw("wierzytelnosc", "wierz_id", new { zobowiazanie, rodzaj, kontr_id = p[2], filia_id = p[0], numer,
                nr_fakt_dostawcy = "D-" + numer, data_wystawienia = data, termin_platnosci = data.AddDays(14), netto, vat, sposob_platnosci_id = p[1] });
        }

        /// <summary>
        /// The payment is booked to the caretaker. Status "A" counts, while "S" is left out of
        /// balances and shown as deleted in the details.
        /// </summary>
        private static void Splata(DaneTestowe dane, int[] p, int wierzId, DateTime data, decimal kwota, int sposob, string status = "A")
        {
            dane.Wstaw("splata", "splata_id", new { wierz_id = wierzId, data_splaty = data, kwota, uzyt_id = p[3], sposob_platnosci_id = sposob, status });
        }

        /// <summary>
        /// Uruchamia raport filii w oknie (jak w module) i zwraca okno wyniku, które raport w nim otworzył.
        /// </summary>
        private static FmRozliczeniaWynik Uruchom(Form okno, FmRaporty.TypRaportu typ, int filia, bool agregacja)
        {
            new FmRaporty(null).Dispose();
            okno.Show();
            // The report form is a child of okno, whose controls are searched below. Single throws
            // if an earlier run left a result window there.
            FmRozliczenia fm = new FmRozliczenia(typ) { TopLevel = false, Parent = okno };
            Pole<DateTimePicker>(fm, "dtpNaDzien").Value = NaDzien;
            Pole<CheckBox>(fm, "chbFilia").Checked = true;
            Pole<ComboBox>(fm, "cbFilia").SelectedValue = filia;
            Pole<CheckBox>(fm, "chbAgregacja").Checked = agregacja;
            Kliknij(fm, "btOblicz_Click");
            return okno.Controls.OfType<FmRozliczeniaWynik>().Single();
        }

        private static string[][] Wiersze(FmRozliczeniaWynik wynik)
        {
            // Returns each row's subitem texts in column order.
            return Pole<ContainerListView>(wynik, "clvWynikiRaportu").Items.Select(w => w.SubItems.Select(k => k.Text).ToArray()).ToArray();
        }

        [Fact]
        public void Wierzytelnosci_OtwarteNaDzienZeSplatamiDoTegoDnia()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                int[] p = Podstawy(dane, "O");
                // Due on the 15th; 23 is paid before the report day and 100 after it, so the
                // document is still open.
                int otwarta = Naleznosc(dane, p, "TRZ/1", 1, 100, 23);
                Splata(dane, p, otwarta, new DateTime(2024, 3, 20), 23, p[1]);
                Splata(dane, p, otwarta, new DateTime(2024, 4, 10), 100, p[1]);
                // Fully paid by an active payment before the report day, so not listed; the extra
                // deleted payment changes nothing.
                int splacona = Naleznosc(dane, p, "TRZ/2", 5, 50, 0);
                Splata(dane, p, splacona, new DateTime(2024, 3, 25), 50, p[1]);
                Splata(dane, p, splacona, new DateTime(2024, 3, 26), 50, p[1], "S");
                // A liability, which this report leaves out.
                Naleznosc(dane, p, "TRZ/3", 6, 10, 0, true);
                // Issued the day after the report day.
                dane.Wstaw("wierzytelnosc", "wierz_id", new { kontr_id = p[2], filia_id = p[0], numer = "TRZ/4", data_wystawienia = NaDzien.AddDays(1), netto = 10 });

                string[] wiersz = Wiersze(Uruchom(okno, FmRaporty.TypRaportu.Wierzytelnosci, p[0], false)).Single();
                // Column 4 is the number and column 3 the days of delay. The due day leaves 16
                // days of the month, and the late payment comes 10 days into the next, giving 26.
                Assert.Equal("TRZ/1", wiersz[4]);
                // Spłacona 10.04, po terminie 15.03: zwłoka do dnia spłaty.
                Assert.Equal("26", wiersz[3]);
                // Amounts are compared as DajWartosc text, so they follow the same formatting as
                // the list.
                Assert.Equal(Formatowanie.DajWartosc(100m), wiersz[5]);
                Assert.Equal(Formatowanie.DajWartosc(23m), wiersz[16]);
                // Columns 8, 12 and 13 hold the contractor's skrot, the caretaker's skrot and the
                // payment method name.
                Assert.Equal(new[] { "TRZKONTR", "TRZH", "Przelew TRZ" }, new[] { wiersz[8], wiersz[12], wiersz[13] });
            }
        }

        [Fact]
        public void Agregacja_JedenWierszKontrahentaZSumami()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            using (var oknoZbiorcze = new Form())
            {
                int[] p = Podstawy(dane, "O");
                Splata(dane, p, Naleznosc(dane, p, "TRZ/A1", 1, 100, 23), new DateTime(2024, 3, 20), 23, p[1]);
                Naleznosc(dane, p, "TRZ/A2", 2, 50, 0);

                Assert.Equal(2, Wiersze(Uruchom(okno, FmRaporty.TypRaportu.Wierzytelnosci, p[0], false)).Length);
                // With aggregation, the two receivables collapse into one row for the contractor.
                string[] wiersz = Wiersze(Uruchom(oknoZbiorcze, FmRaporty.TypRaportu.Wierzytelnosci, p[0], true)).Single();
                Assert.Equal("TRZKONTR", wiersz[0]);
                // Column 3 is 100 + 50 = 150 and column 10 is 150 + 23 = 173; column 6 shows 23.
                Assert.Equal(new[] { 150m, 23m, 173m }.Select(Formatowanie.DajWartosc), new[] { wiersz[3], wiersz[6], wiersz[10] });
            }
        }

        [Fact]
        public void Zobowiazania_ZaliczkaZeZnakiemUjemnymTakzeWSumieKontrahenta()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            using (var oknoZbiorcze = new Form())
            {
                int[] p = Podstawy(dane, "D");
                // A liability invoice of 1000 + 230, with 230 paid.
                Splata(dane, p, Naleznosc(dane, p, "TRZ/Z1", 1, 1000, 230, true), new DateTime(2024, 3, 10), 230, p[1]);
                // A liability of rodzaj Z, reported with a minus sign.
                Naleznosc(dane, p, "TRZ/Z2", 2, 200, 0, true, "Z");
                // A receivable, which the liabilities report leaves out, so two rows remain.
                Naleznosc(dane, p, "TRZ/W1", 3, 5, 0);

                string[][] wiersze = Wiersze(Uruchom(okno, FmRaporty.TypRaportu.Zobowiazania, p[0], false));
                string[] faktura = wiersze.Single(w => w[4] == "TRZ/Z1");
                string[] zaliczka = wiersze.Single(w => w[4] == "TRZ/Z2");
                Assert.Equal(2, wiersze.Length);
                Assert.Equal("D-TRZ/Z1", faktura[5]);
                Assert.Equal(Formatowanie.DajWartosc(1000m), faktura[6]);
                Assert.Equal(Formatowanie.DajWartosc(-200m), zaliczka[6]);
                // Column 21 of the Z row also carries -200.
                Assert.Equal(Formatowanie.DajWartosc(-200m), zaliczka[21]);
                FmRozliczeniaWynik zbiorczy = Uruchom(oknoZbiorcze, FmRaporty.TypRaportu.Zobowiazania, p[0], true);
                // The contractor's total is 1000 - 200 = 800, with the Z document reducing it.
                Assert.Equal(Formatowanie.DajWartosc(800m), Wiersze(zbiorczy).Single()[3]);
                ContainerListView lista = Pole<ContainerListView>(zbiorczy, "clvWynikiRaportu");
                // Sorting by column 4 on the aggregated list only has to run without an exception;
                // nothing else is checked.
                Wywolaj(zbiorczy, "clvWynikiRaportu_ColumnClick", lista, new ContainerListViewEventArgs(lista.Columns[4]));
            }
        }

        [Fact]
        public void WierzytelnosciZestawienie_SumyOtwartychNaleznosciAktywnychKontrahentow()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                int[] p = Podstawy(dane, "O");
                Splata(dane, p, Naleznosc(dane, p, "TRZ/Y1", 1, 100, 23), new DateTime(2024, 3, 20), 23, p[1]);
                Naleznosc(dane, p, "TRZ/Y2", 2, 50, 0);
                // Documents of an inactive contractor are left out of the summary.
                int nieaktywny = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TRZNIEAKT", aktywny = false });
                dane.Wstaw("wierzytelnosc", "wierz_id", new { kontr_id = nieaktywny, filia_id = p[0], numer = "TRZ/Y3", data_wystawienia = NaDzien, netto = 7 });
                new FmRaporty(null).Dispose();
                okno.Show();
                var fm = new FmWierzytelnosciZestawienie { TopLevel = false, Parent = okno };
                Pole<CheckBox>(fm, "chBFilia").Checked = true;
                Pole<ComboBox>(fm, "cbFilia").SelectedValue = p[0];
                Kliknij(fm, "btPrzelicz_Click");

                // This report opens the general FmWynikRaportu in the host window.
                ContainerListView lista = Pole<ContainerListView>(okno.Controls.OfType<FmWynikRaportu>().Single(), "clvWynikiRaportu");
                // Columns 0, 3, 4, 5 and 6 hold the contractor, the caretaker, the document count
                // 2, and 150 = 100 + 50 in both amount columns; the inactive contractor's 7 is
                // absent.
                Assert.Equal(new[] { "TRZKONTR", "TRZH", "2", Formatowanie.DajWartosc(150m), Formatowanie.DajWartosc(150m) },
                    new[] { 0, 3, 4, 5, 6 }.Select(k => lista.Items.Single().SubItems[k].Text));
            }
        }

        [Fact]
        public void SzczegolySplat_ZWierszaWynikuZeSplatamiSposobemMieszanymISkasowana()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                int[] p = Podstawy(dane, "O");
                int karta = dane.Wstaw("s_sposob_platnosci", "sposob_platnosci_id", new { nazwa = "Karta TRZ" });
                int naleznosc = Naleznosc(dane, p, "TRZ/S1", 1, 100, 23);
                // S1 is paid 20 by transfer and 30 by card, and a further 40 is deleted.
                Splata(dane, p, naleznosc, new DateTime(2024, 3, 10), 20, p[1]);
                Splata(dane, p, naleznosc, new DateTime(2024, 3, 11), 30, karta);
                Splata(dane, p, naleznosc, new DateTime(2024, 3, 12), 40, p[1], "S");
                // S2 is paid 300 + 200 = 500 by two methods, matching its net, yet it still gets a
                // details row.
                int druga = Naleznosc(dane, p, "TRZ/S2", 2, 500, 0);
                Splata(dane, p, druga, new DateTime(2024, 3, 10), 300, p[1]);
                Splata(dane, p, druga, new DateTime(2024, 3, 11), 200, karta);
                int kasjer = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_rozl_k", nazwisko_imie = "Kasjer TRZ" });
                int trzecia = Naleznosc(dane, p, "TRZ/S3", 3, 100, 0);
                // A payment booked by another user; the details show that user's name in column
                // 21.
                dane.Wstaw("splata", "splata_id", new { wierz_id = trzecia, data_splaty = new DateTime(2024, 3, 12), kwota = 40m, uzyt_id = kasjer, sposob_platnosci_id = p[1] });

                FmRozliczeniaWynik wynik = Uruchom(okno, FmRaporty.TypRaportu.Wierzytelnosci, p[0], true);
                ContainerListView lista = Pole<ContainerListView>(wynik, "clvWynikiRaportu");
                // The aggregated row is selected so that the double click opens the details for
                // that contractor.
                lista.SetItemSelected(lista.Items[0], true, true, false);
                Kliknij(wynik, "clvWynikiRaportu_DoubleClick");

                // Każda należność spłacana dwoma sposobami ma jeden wiersz, także gdy nie jest ostatnia na liście.
                ContainerListViewItem[] pozycje = Pole<ContainerListView>(okno.Controls.OfType<FmSzczegolySplat>().Single(), "clvSettlement").Items
                    .OrderBy(i => i.SubItems[0].Text).ToArray();
                Assert.Equal(new[] { "TRZ/S1", "TRZ/S2", "TRZ/S3" }, pozycje.Select(i => i.SubItems[0].Text));
                Assert.Equal("Kasjer TRZ", pozycje[2].SubItems[21].Text);
                ContainerListViewItem pozycja = pozycje[0];
                // Column 17 reads Mieszany for two methods. Column 15 is 123 - 20 - 30 = 73, since
                // the deleted 40 is not subtracted.
                Assert.Equal(new[] { "Mieszany", 73m.ToString("### ### ##0.00") }, new[] { pozycja.SubItems[17].Text, pozycja.SubItems[15].Text });
                // Child items list every payment, including the deleted one, whose column 20 reads
                // Skasowana.
                Assert.Equal(new[] { "Przelew TRZ", "Karta TRZ", "Przelew TRZ" }, pozycja.Items.Select(s => s.SubItems[17].Text));
                Assert.Equal("Skasowana", pozycja.Items[2].SubItems[20].Text);
                Assert.Equal(new[] { "Przelew TRZ", "Karta TRZ" }, pozycje[1].Items.Select(s => s.SubItems[17].Text));
            }
        }

        [Fact]
        public void WyslijRaporty_OpiekunDostajeCsvSwoichNaleznosci()
        {
            // A local receiver on port 25 whose collected messages are read below as text.
            using (var serwer = new SerwerSmtp(25))
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            using (var zegar = new Timer { Interval = 200 })
            {
                int[] p = Podstawy(dane, "O");
                Naleznosc(dane, p, "TRZ/M1", 1, 100, 23);
                FmRozliczeniaWynik wynik = Uruchom(okno, FmRaporty.TypRaportu.Wierzytelnosci, p[0], false);

                // Pytanie o wysyłkę i komunikat końcowy zamyka zegar, odpowiadając "Tak".
                zegar.Tick += (s, e) =>
                {
                    // Setting DialogResult on a modal form closes it, so each tick answers every
                    // open dialog with Yes.
                    foreach (Form komunikat in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        komunikat.DialogResult = DialogResult.Yes;
                };
                zegar.Start();
                // This call returns only once the dialogs it shows have been answered.
                Kliknij(wynik, "btWyslijRap_Click");

                string wiadomosc = serwer.Wiadomosci.Single();
                Assert.Contains("trzh@example.com", wiadomosc);
                // The attachment is named after the caretaker's skrot; the text from its header
                // onward is split into lines.
                string[] czesc = wiadomosc.Substring(wiadomosc.IndexOf("attachment; filename=TRZH.csv")).Split('\n');
                // Skips the part's headers up to the first blank line, then joins the base64 lines
                // until a blank or boundary line and decodes them with Encoding.Default.
                string zalacznik = Encoding.Default.GetString(Convert.FromBase64String(string.Concat(
                    czesc.SkipWhile(w => w != "").Skip(1).TakeWhile(w => w != "" && !w.StartsWith("--")))));
                // The CSV holds the caretaker's receivable as a ';'-separated line starting with
                // the contractor and the number.
                Assert.Contains("TRZKONTR;TRZ/M1;", zalacznik);
            }
        }
    }
}
