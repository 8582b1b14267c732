/*
 * Checks how report column names become SQL select lists, and which loader supplies the column
 * dictionary for a stock moment. ColumnSelectQueryLoader is built with the two stock-kind flags
 * and a moment id, then given the chosen names and their SQL fragments.
 * MomentStanuMagazynoweColumnLoaderFactory maps a moment id to a loader. The loader's LoadColumns
 * result depends on the process-wide CLOgolne.AutomatyczneWzd flag.
 */
using System;
using System.Collections.Generic;
using SelroTro.Ogolne;
using SelroTro.Raporty;
using Xunit;

namespace Raporty.Tests
{
    public class KolumnyStanowTests
    {
        [Fact]
        public void ColumnSelectQueryLoader_StanCalkowityBezObuRodzajowDajeZero()
        {
            var fragmenty = new Dictionary<string, string> { { "Prefiks", "a.prefiks" }, { "Stan_Calkowity", "m.stan_calkowity" } };
            // The same fragment dictionary feeds both loaders. Only the flags and the chosen names
            // differ between the two calls.
            var obaRodzaje = new ColumnSelectQueryLoader(true, true, 0).WczytajListe(new List<string> { "Prefiks", "Stan_Calkowity" }, fragmenty);
            var tylkoKupiony = new ColumnSelectQueryLoader(false, true, 0).WczytajListe(new List<string> { "Stan_Calkowity" }, fragmenty);

            Assert.Equal("t.prefiks,t.stan_calkowity,", obaRodzaje.SelectedColumnsQueriesForMainSelect);
            Assert.Equal("a.prefiks,m.stan_calkowity,", obaRodzaje.SelectedColumnsQueriesForInnerSelect);
            // With both kinds on, the outer select reads each column from alias t and the inner
            // select uses the fragment verbatim. With one kind off, the total stock is wrapped in
            // coalesce(…, 0), so an article without a matching inner row reads as zero.
            Assert.Equal("coalesce(t.stan_calkowity, 0) stan_calkowity,", tylkoKupiony.SelectedColumnsQueriesForMainSelect);
        }

        [Fact]
        public void ColumnSelectQueryLoader_NieznanaKolumnaRzucaWyjatek()
        {
            var loader = new ColumnSelectQueryLoader(true, true, 0);
            // A name missing from the fragment dictionary surfaces as KeyNotFoundException instead
            // of being skipped silently.
            Assert.Throws<KeyNotFoundException>(() => loader.WczytajListe(new List<string> { "Brak" }, new Dictionary<string, string>()));
        }

        [Fact]
        public void MomentStanu_ZeroToBiezacaChwilaJedenToPoczatekDniaInnyRzucaWyjatek()
        {
            Assert.IsType<BiezacaChwilaColumnsLoader>(MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(0));
            Assert.IsType<PoczatekDniaColumnsLoader>(MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(2));
        }

        [Fact]
        public void LoaderyKolumn_AutomatyczneWzdTylkoGdyUstawienieWlaczone()
        {
            // The flag is static state shared by every test, so its value is saved here and
            // restored in finally even when an assertion fails.
            bool ustawienie = CLOgolne.AutomatyczneWzd;
            try
            {
                foreach (int moment in new[] { 0, 1 })
                {
                    CLOgolne.AutomatyczneWzd = true;
                    var zWzd = MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(moment).LoadColumns();
                    CLOgolne.AutomatyczneWzd = false;
                    var bezWzd = MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(moment).LoadColumns();

                    Assert.Equal("a.automatyczne_wzd", zWzd["Automatyczne_Wzd"]);
                    Assert.False(bezWzd.ContainsKey("Automatyczne_Wzd"));
                    // A count difference of exactly one shows that the flag adds only the
                    // Automatyczne_Wzd entry and changes nothing else, for both moments.
                    Assert.Equal(zWzd.Count - 1, bezWzd.Count);
                }
            }
            finally
            {
                CLOgolne.AutomatyczneWzd = ustawienie;
            }
        }
    }
}
