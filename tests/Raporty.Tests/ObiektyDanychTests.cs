/*
 * Checks data objects and dialogs against a test database: permission checks per branch and for an
 * administrator, warehouse lists by access level, saving an order, the contractor picker, CSV
 * export and finding archived invoice PDFs. Tests seed their own rows with DaneTestowe and log in
 * with CLUzytkownik.Zaloguj, whose user the later calls act for. The order test changes the shared
 * CLOgolne.AktualnieWybranaFilia, which decides whether saving succeeds, and puts it back in
 * finally.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using Xunit;

namespace Raporty.Tests
{
    public class ObiektyDanychTests
    {
        [Fact]
        public void CLAkcja_UprawnienieWDowolnejFiliiAdministratorMaKazde()
        {
            using (var dane = new DaneTestowe())
            {
                int filiaA = dane.Wstaw("filia", "filia_id", new { skrot = "TOA" });
                int filiaB = dane.Wstaw("filia", "filia_id", new { skrot = "TOB" });
                int kod = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod = "TOB1" });
                // An ordinary user with a grant below, and an administrator with admin = "T" and
                // no grants at all.
                int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_obiekty" });
                dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_obiekty_adm", admin = "T" });
                // TOB1 is granted only in branch TOA.
                dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = uzyt, nr_uprawnienia = kod, filia_id = filiaA });

                // An unknown login returns false.
                Assert.False(CLUzytkownik.Zaloguj("test_obiekty_brak"));
                Assert.True(CLUzytkownik.Zaloguj("test_obiekty"));
                Assert.True(new CLAkcja("TOB1").Enabled);
                Assert.Equal(new[] { filiaA }, CLUzytkownik.ZwrocFilieZUprawnieniem("TOB1").Keys);
                var menu = new ToolStripMenuItem();
                // TOB2 is not granted. Even with Enabled set to true, Prawo, the bound menu item
                // and SprawdzPrawo stay false, while the menu item still takes the given text.
                var brak = new CLAkcja("anBrak", null, menu, null, "Tekst", "Podpowiedź", "TOB2") { Enabled = true };
                Assert.False(brak.Prawo || menu.Enabled || CLAkcja.SprawdzPrawo("TOB2"));
                Assert.Equal("Tekst", menu.Text);
                Assert.Empty(CLUzytkownik.ZwrocFilieZUprawnieniem("TOB2"));

                // The administrator has TOB2 without any grant, and its branch list includes TOB.
                Assert.True(CLUzytkownik.Zaloguj("test_obiekty_adm"));
                Assert.True(new CLAkcja("TOB2").Enabled);
                Assert.Contains(filiaB, CLUzytkownik.ZwrocFilieZUprawnieniem("TOB2").Keys);
            }
        }

        [Fact]
        public void MagazynyDostepne_PoziomyUprawnienIPozycjaWszystkie()
        {
            using (var dane = new DaneTestowe())
            {
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TOM" });
                int pelny = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filia, nazwa = "Pełny" });
                int odczyt = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filia, nazwa = "Odczyt" });
                int obcy = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filia, nazwa = "Obcy" });
                int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_obiekty_mag" });
                // Full access to Pełny, read-only access to Odczyt, and no link to Obcy.
                dane.Wstaw("uzytkownik_magazyn", "uzyt_id", new { uzyt_id = uzyt, nr_magazynu = pelny });
                dane.Wstaw("uzytkownik_magazyn", "uzyt_id", new { uzyt_id = uzyt, nr_magazynu = odczyt, tylko_odczyt = true });
                CLUzytkownik.Zaloguj("test_obiekty_mag");

                // The default level lists only fully accessible warehouses.
                Assert.Equal(new[] { pelny }, MagazynyDostepne.ZwrocMagazynyNazwa(false, filia).Keys);
                // Level Odczyt adds the read-only one.
                Assert.Equal(new[] { pelny, odczyt }, MagazynyDostepne.ZwrocMagazynyNazwa(false, filia, MagazynyDostepne.UprawnienieMagazyn.Odczyt).Keys);
                // With the first argument true, a 0 key comes first, and level Brak lists every
                // warehouse of the branch, linked or not.
                Assert.Equal(new[] { 0, pelny, odczyt, obcy }, MagazynyDostepne.ZwrocMagazynyNazwa(true, filia, MagazynyDostepne.UprawnienieMagazyn.Brak).Keys);
            }
        }

        [Fact]
        public void CLZamowienie_ZapisujeZamowienieIPozycjeWMagazynieGlownymFilii()
        {
            // The current branch is shared state; it is saved here and restored in finally.
            int filiaAktualna = CLOgolne.AktualnieWybranaFilia;
            using (var dane = new DaneTestowe())
            {
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TOZ" });
                // The branch's warehouse with glowny set is the one the order must take.
                int magazyn = dane.Wstaw("magazyn", "nr_magazynu", new { filia_id = filia, glowny = true });
                int dostawca = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TOBDOST", rodzaj = "D" });
                int art = dane.Wstaw("artykul", "art_id", new { prefiks = "TO", indeks = "ZAM1" });
                dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_obiekty_zam" });
                CLUzytkownik.Zaloguj("test_obiekty_zam");
                CLOgolne.AktualnieWybranaFilia = filia;
                var zamowienie = new CLZamowienie(dostawca, "TOBDOST", CLUzytkownik.Uzytkownik);
                try
                {
                    Assert.True(zamowienie.Zapisz());
                    Assert.Equal(magazyn, zamowienie.MagazynGlowny);
                    // The number is ZD/, then the new zam_id, then the current year.
                    Assert.Equal($"ZD/{zamowienie.Zam_id}/{DateTime.Now.Year}", zamowienie.Numer);
                    Assert.True(new CLPozycjaZamowienia(art, zamowienie.Zam_id, 5, 0, 12.5m, "D", "", -1, 1).Zapisz(magazyn));
                    // Reads the saved line with its header: quantity, price, kontr_id left null,
                    // and the header's dostawca_id.
                    var poz = ZWBaza.ZwrocTabele("select p.ilosc, p.cena, p.kontr_id, z.dostawca_id from pozycja_zamowienia p " +
                        "join zamowienie z on z.zam_id = p.zam_id where p.zam_id = @p0", zamowienie.Zam_id).Rows[0];
                    Assert.Equal(new object[] { 5m, 12.5m, DBNull.Value, dostawca }, poz.ItemArray);

                    // In a branch with no warehouse, Zapisz returns false.
                    CLOgolne.AktualnieWybranaFilia = dane.Wstaw("filia", "filia_id", new { skrot = "TOZ2" });
                    Assert.False(new CLZamowienie(dostawca, "TOBDOST", CLUzytkownik.Uzytkownik).Zapisz());
                }
                finally
                {
                    CLOgolne.AktualnieWybranaFilia = filiaAktualna;
                    // Rows written by Zapisz are deleted here, lines before the order they belong
                    // to.
                    ZWBaza.Wykonaj("delete from pozycja_zamowienia where zam_id = @p0", zamowienie.Zam_id);
                    ZWBaza.Wykonaj("delete from zamowienie where zam_id = @p0", zamowienie.Zam_id);
                }
            }
        }

        [Fact]
        public void FmWyborKontr_OKZwracaZaznaczonegoWszyscyZadnego()
        {
            using (var dane = new DaneTestowe())
            {
                int trasa = dane.Wstaw("trasa", "trasa_id", new { kod = "TOT" });
                int dostawca = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TOBKONTR1", rodzaj = "D", trasa_id = trasa });
                int odbiorca = dane.Wstaw("kontrahent", "kontr_id", new { skrot = "TOBKONTR2", fiks = "F2" });

                // Type 0 with the text TOBKONTR2 selects the contractor without a type.
                Assert.Equal(odbiorca, Wybierz(0, "TOBKONTR2", "btOK").Kontr_id);
                // With type 2, the text TOBKONTR, which both contractors share, yields the D
                // supplier, loaded with its route code TOT.
                CLKontrahent wybrany = Wybierz(2, "TOBKONTR", "btOK");
                Assert.Equal(new object[] { dostawca, "TOT" }, new object[] { wybrany.Kontr_id, wybrany.Trasa_kod });
                // btWszyscy returns no contractor.
                Assert.Null(Wybierz(0, "TOBKONTR2", "btWszyscy"));
            }
        }

        /// <summary>
        /// Shows the picker, types the search text and clicks the named button. It checks the
        /// dialog result, which is OK for btOK and Ignore for the other button, then reads the
        /// choice. The window is disposed on return.
        /// </summary>
        private static CLKontrahent Wybierz(int typKontrahenta, string szukaj, string przycisk)
        {
            using (var okno = new FmWyborKontr(typKontrahenta))
            {
                okno.Show();
                okno.Controls.Find("edSzukaj", true)[0].Text = szukaj;
                ((Button)okno.Controls.Find(przycisk, true)[0]).PerformClick();
                Assert.Equal(przycisk == "btOK" ? DialogResult.OK : DialogResult.Ignore, okno.DialogResult);
                return okno.ZwrocWybranegoKontrahenta();
            }
        }

        [Fact]
        public void CLEksport_CSVZNaglowkiemBezSrednikowIKoncowWierszyWPolach()
        {
            var dt = new DataTable();
            dt.Columns.Add("Kontrahent");
            dt.Columns.Add("Uwagi");
            // One field contains a semicolon and another a CRLF.
            dt.Rows.Add("A;B", "linia1\r\nlinia2");
            string plik = Path.GetTempFileName();
            new CLEksport().EksportujDoCSV(dt, plik, false);
            // The first line holds the column names. The semicolon and the line break inside
            // fields each become a space, so the record stays one line with two fields.
            Assert.Equal(new[] { "Kontrahent;Uwagi", "A B;linia1 linia2" }, File.ReadAllLines(plik));
            File.Delete(plik);
        }

        [Fact]
        public void CLDokumentSp_SzukaPDFWgNazwArchiwumWPodkatalogach()
        {
            var dt = new DataTable();
            dt.Columns.Add("doksp_id", typeof(int));
            dt.Columns.Add("numer");
            // The test PDFs go in subfolder TOB under SciezkaFaPDF.
            string katalog = Path.Combine(CLOgolne.SciezkaFaPDF, "TOB");
            Directory.CreateDirectory(katalog);
            // Two prefixed copies for FV 9 and one unprefixed file for FV 10.
            foreach (string plik in new[] { "O_FV_9_TOB.pdf", "E_FV_9_TOB.pdf", "FV_10_TOB.pdf" })
                File.WriteAllText(Path.Combine(katalog, plik), "");
            try
            {
                var jest = new CLDokumentSp(dt.Rows.Add(1, "FV 9/TOB"));
                var brak = new CLDokumentSp(dt.Rows.Add(2, "FV/10/TOB"));
                jest.ZaladujSciezkePDF();
                brak.ZaladujSciezkePDF();
                // With both an O_ and an E_ file present, the E_ path is returned for "FV 9/TOB".
                Assert.Equal(Path.Combine(katalog, "E_FV_9_TOB.pdf"), jest.SciezkaPDF);
                // "FV/10/TOB" finds nothing although FV_10_TOB.pdf exists, and SciezkaPDF is left
                // as an empty string.
                Assert.Equal("", brak.SciezkaPDF);
            }
            finally
            {
                // Removes the folder and its files even when an assertion fails.
                Directory.Delete(katalog, true);
            }
        }
    }
}
