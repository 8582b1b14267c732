using System.Collections.Generic;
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
            var obaRodzaje = new ColumnSelectQueryLoader(true, true, 0).WczytajListe(new List<string> { "Prefiks", "Stan_Calkowity" }, fragmenty);
            var tylkoKupiony = new ColumnSelectQueryLoader(false, true, 0).WczytajListe(new List<string> { "Stan_Calkowity" }, fragmenty);

            Assert.Equal("t.prefiks,t.stan_calkowity,", obaRodzaje.SelectedColumnsQueriesForMainSelect);
            Assert.Equal("a.prefiks,m.stan_calkowity,", obaRodzaje.SelectedColumnsQueriesForInnerSelect);
            Assert.Equal("coalesce(t.stan_calkowity, 0) stan_calkowity,", tylkoKupiony.SelectedColumnsQueriesForMainSelect);
        }

        [Fact]
        public void ColumnSelectQueryLoader_NieznanaKolumnaRzucaWyjatek()
        {
            var loader = new ColumnSelectQueryLoader(true, true, 0);
            Assert.Throws<KeyNotFoundException>(() => loader.WczytajListe(new List<string> { "Brak" }, new Dictionary<string, string>()));
        }
    }
}
