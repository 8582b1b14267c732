/*
 * Drives two shared UI pieces as real WinForms objects against rows seeded through DaneTestowe.
 * The kPrefiks picker is put in a shown Form and operated by clicking its btRozwin button and
 * ticking lvPrefiksy items, both found by control name. ArticleDetailsHelper opens a modal article
 * card, and a timer closes that card so the call can return. Data and windows are disposed by the
 * using blocks.
 */
using System.Linq;
using System.Windows.Forms;
using SelroTro.Artykuly;
using SelroTro.FormatkiOgolne;
using SelroTro.ObiektyDanych;
using Xunit;

namespace Raporty.Tests
{
    public class FormatkiOgolneTests
    {
        [Fact]
        public void kPrefiks_OKZapamietujeZaznaczoneUkryjPrzywracaPoprzedni()
        {
            using (var dane = new DaneTestowe())
            using (var okno = new Form())
            {
                foreach (string prefiks in new[] { "9901", "9902", "9903" })
                    dane.Wstaw("prefiks", "prefiks", new { prefiks, nazwa = "Prefiks " + prefiks });
                // The two counters record how often each delegate fires. The final assertion
                // expects two calls of each after two open-and-close cycles, so the second,
                // discarded cycle still raises both events.
                var prefiksy = new kPrefiks();
                int wybor = 0, zapis = 0;
                prefiksy.WybierzPrefiksy = (s, e) => wybor++;
                prefiksy.ZapiszPrefiksy = (s, e) => zapis++;
                okno.Controls.Add(prefiksy);
                okno.Show();
                var rozwin = (Button)prefiksy.Controls.Find("btRozwin", true)[0];
                var lista = (ListView)prefiksy.Controls.Find("lvPrefiksy", true)[0];

                rozwin.PerformClick();
                Assert.True(prefiksy.Aktywna);
                foreach (ListViewItem pozycja in lista.Items)
                    pozycja.Checked = pozycja.Text == "9901" || pozycja.Text == "9903";
                prefiksy.ClosePrefixesPickerControl();
                // Ticked codes are joined in list order as quoted, comma-separated values: ticking
                // 9901 and 9903 gives '9901','9903'.
                Assert.Equal("'9901','9903'", prefiksy.WybranePrefisky);

                rozwin.PerformClick();
                foreach (ListViewItem pozycja in lista.Items)
                    pozycja.Checked = pozycja.Text == "9902";
                // Calling Ukryj before closing discards the new ticks, so Aktywna must end false
                // and the selection must keep the first cycle's value.
                prefiksy.Ukryj();
                prefiksy.ClosePrefixesPickerControl();
                Assert.False(prefiksy.Aktywna);
                Assert.Equal("'9901','9903'", prefiksy.WybranePrefisky);
                // Two selection events and two save events are expected, one pair per close.
                Assert.Equal(new[] { 2, 2 }, new[] { wybor, zapis });
            }
        }

        [Fact]
        public void ArticleDetailsHelper_ZwracaArtykulOKodziePrefiksIndeksPoZamknieciuKarty()
        {
            using (var dane = new DaneTestowe())
            using (var zamknij = new Timer { Interval = 200 })
            {
                dane.Wstaw("artykul", "art_id", new { prefiks = "TFO", indeks = "12", nazwa = "Artykuł TFO", kod_gtu = "GTU_06", mpp = true });
                // ShowArticleDetails blocks while the card is open. The timer fires every 200 ms
                // on the message loop and closes each open FmArtykuly, which lets the call return
                // its article.
                zamknij.Tick += (s, e) =>
                {
                    foreach (Form karta in Application.OpenForms.OfType<FmArtykuly>().ToList())
                        karta.Close();
                };
                zamknij.Start();

                CLArtykul artykul = new ArticleDetailsHelper("TFO12", 0).ShowArticleDetails(DetailsPage.GUS, CLArtykul.Tryb.TRYB_PODGLAD);

                Assert.Equal(new object[] { "TFO", "12", "Artykuł TFO", "GTU_06", true },
                    new object[] { artykul.Prefiks, artykul.Indeks, artykul.Nazwa, artykul.KodGTU, artykul.Mpp });
                // No TFO13 article was seeded, so the helper is expected to return null rather
                // than throw.
                Assert.Null(new ArticleDetailsHelper("TFO13", 0).ShowArticleDetails(DetailsPage.SzczegolyArtykulu, CLArtykul.Tryb.Rejestracja));
            }
        }
    }
}
