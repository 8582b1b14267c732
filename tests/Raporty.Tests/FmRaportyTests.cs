using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using Xunit;
using TypRaportu = SelroTro.Raporty.FmRaporty.TypRaportu;
using static Raporty.Tests.Odbicie;

namespace Raporty.Tests
{
    public class FmRaportyTests
    {

        /// <summary>
        /// The list view is a private field read through reflection, so renaming lvRaporty breaks
        /// every test here.
        /// </summary>
        private static ListView Lista(FmRaporty modul)
        {
            return Pole<ListView>(modul, "lvRaporty");
        }

        /// <summary>
        /// Types come from each item's Tag, in list order. A null group means all items. Filtering
        /// by group needs every item to have a group, because Group.Name is read directly.
        /// </summary>
        private static TypRaportu[] Raporty(FmRaporty modul, string grupa = null)
        {
            return Lista(modul).Items.Cast<ListViewItem>()
                .Where(i => grupa == null || i.Group.Name == grupa)
                .Select(i => (TypRaportu)i.Tag).ToArray();
        }

        [Fact]
        public void Lista_AdministratorWidziWszystkieRaportyWGrupach()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_raporty_adm");
                using (var modul = new FmRaporty(null))
                {
                    // Both sides are sorted, so this checks only that the administrator gets
                    // exactly the keys of nazwaRaportu, not their order.
                    Assert.Equal(FmRaporty.nazwaRaportu.Keys.OrderBy(t => t), Raporty(modul).OrderBy(t => t));
                    // Unlike the full list, the MAGAZYN group is compared in display order.
                    Assert.Equal(new[] { TypRaportu.RaportZgodnoscStanow, TypRaportu.StanyMag, TypRaportu.DokumentyMM, TypRaportu.RemanentBledneKody },
                        Raporty(modul, "MAGAZYN"));
                    Assert.Empty(Raporty(modul, "OBROT"));
                    Assert.Equal("Raporty", modul.Text);
                }
            }
        }

        [Fact]
        public void Lista_UzytkownikWidziRaportyWgUprawnienWFiliachIUstawieniaKomis()
        {
            // Komis is static and shared by all tests, so its value is saved here and restored in
            // finally.
            bool komis = CLOgolne.Komis;
            using (var dane = new DaneTestowe())
            {
                int filia = dane.Wstaw("filia", "filia_id", new { skrot = "TRA" });
                int uzyt = dane.Wstaw("uzytkownik", "uzyt_id", new { login = "test_raporty" });
                // Creates a permission with the given code and grants it to the test user in each
                // listed branch.
                Action<string, int[]> nadaj = (kod, filie) =>
                {
                    int nr = dane.Wstaw("uprawnienie", "nr_uprawnienia", new { kod });
                    foreach (int f in filie)
                        dane.Wstaw("uzytkownik_uprawnienie", "uzyt_id", new { uzyt_id = uzyt, nr_uprawnienia = nr, filia_id = f });
                };
                int[] wszystkie = CLListaFilii.ZwrocSlownikIdSkrot().Keys.ToArray();
                nadaj("RWS", new[] { filia });
                // RSM is granted in every branch, including the new one; the other codes only in
                // the test branch.
                nadaj("RSM", wszystkie);
                nadaj("RRC", new[] { filia });
                nadaj("RSO", new[] { filia });
                CLUzytkownik.Zaloguj("test_raporty");
                try
                {
                    // A new module is built after each change of Komis. The two expected lists
                    // differ only by SprzedazKomisowa.
                    CLOgolne.Komis = true;
                    using (var modul = new FmRaporty(null))
                        Assert.Equal(new[] { TypRaportu.SprzedazNaDzien, TypRaportu.StanyMag, TypRaportu.SprzedazKomisowa }, Raporty(modul));

                    CLOgolne.Komis = false;
                    using (var modul = new FmRaporty(null))
                        Assert.Equal(new[] { TypRaportu.SprzedazNaDzien, TypRaportu.StanyMag }, Raporty(modul));
                }
                finally
                {
                    CLOgolne.Komis = komis;
                }
            }
        }

        [Fact]
        public void Wyszukiwanie_ZaznaczaRaportyZawierajaceTekstBackspaceUsuwaZnak()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_raporty_szuk");
                using (var modul = new FmRaporty(null))
                {
                    // The form is shown and pending messages are processed, so the list can take
                    // focus before the key handlers run.
                    modul.Show();
                    Lista(modul).Focus();
                    Application.DoEvents();
                    // No report name contains "wzx", so nothing may be selected.
                    foreach (char znak in "wzx")
                        Wywolaj(modul, "FmRaporty_KeyPress", modul, new KeyPressEventArgs(znak));
                    Assert.Empty(Lista(modul).SelectedItems);

                    // Backspace removes the last character, leaving "wz". That matches both WZ
                    // statements even though they are in upper case.
                    Wywolaj(modul, "FmRaporty_KeyDown", modul, new KeyEventArgs(Keys.Back));
                    Assert.Equal("wz", Pole<TextBox>(modul, "edWyszukiwanie").Text);
                    // The names are sorted because the order of the selection is not part of the
                    // check.
                    Assert.Equal(new[] { "Zestawienie dokumentów WZ", "Zestawienie dokumentów WZ z pozycjami" },
                        Lista(modul).SelectedItems.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                }
            }
        }

        [Fact]
        public void Escape_ZamykaOtwartyRaportAPotemModul()
        {
            using (var dane = new DaneTestowe())
            {
                dane.ZalogujAdministratora("test_raporty_esc");
                // Not in a using block: the second Escape must dispose the module itself, and that
                // is asserted.
                var modul = new FmRaporty(null);
                modul.Show();
                // Items are looked up by their key, which is the report type's name.
                Lista(modul).Items[TypRaportu.SprzedazNaDzien.ToString()].Selected = true;
                // The report opens as a child form inside the module's Controls.
                Wywolaj(modul, "lvRaporty_DoubleClick", modul, EventArgs.Empty);
                Assert.Single(modul.Controls.OfType<FmSprzedazDzien>());

                // With a report open, Escape closes only the report and the module stays alive.
                Wywolaj(modul, "FmRaporty_KeyDown", modul, new KeyEventArgs(Keys.Escape));
                Assert.Empty(modul.Controls.OfType<Form>());
                Assert.False(modul.IsDisposed);

                Wywolaj(modul, "FmRaporty_KeyDown", modul, new KeyEventArgs(Keys.Escape));
                Assert.True(modul.IsDisposed);
            }
        }

        [Fact]
        public void DwuklikOtwieraKazdyRaportZListyWOknieModulu()
        {
            using (var dane = new DaneTestowe())
            using (var wyborKontrahenta = new Timer { Interval = 200 })
            {
                dane.ZalogujAdministratora("test_raporty_otw");
                // Some reports show FmWyborKontr modally and block this thread. The WinForms timer
                // still ticks inside that modal loop and dismisses the dialog with Ignore.
                wyborKontrahenta.Tick += (s, e) =>
                {
                    foreach (FmWyborKontr okno in Application.OpenForms.OfType<FmWyborKontr>().ToList())
                        okno.DialogResult = DialogResult.Ignore;
                };
                wyborKontrahenta.Start();
                using (var modul = new FmRaporty(null))
                {
                    modul.Show();
                    foreach (ListViewItem item in Lista(modul).Items)
                    {
                        // Earlier selections are cleared so the double-click acts on this item
                        // alone.
                        Lista(modul).SelectedItems.Clear();
                        item.Selected = true;
                        Wywolaj(modul, "lvRaporty_DoubleClick", modul, EventArgs.Empty);
                        // Single() requires exactly one open report, so each one is disposed
                        // before the next item.
                        Form raport = modul.Controls.OfType<Form>().Single();
                        // The item text labels which report failed.
                        Assert.True(raport.Visible, item.Text);
                        raport.Dispose();
                    }
                }
            }
        }
    }
}
