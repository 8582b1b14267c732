using SelroTro.Zwrotnica;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Raporty.Tests
{
    public class BazaTests
    {
        [Fact]
        public void ZWBaza_WstawiaIOdczytujeZParametrami()
        {
            int filiaId;
            using (var dane = new DaneTestowe())
            {
                filiaId = dane.Wstaw("filia", "filia_id", new { skrot = "T1", nazwa = "Filia testowa" });
                var dt = ZWBaza.ZwrocTabele("select skrot, nazwa from filia where filia_id = @p0", filiaId);
                Assert.Single(dt.Rows);
                Assert.Equal("Filia testowa", dt.Rows[0]["nazwa"]);
            }
            Assert.Null(ZWBaza.ZwrocWartosc("select skrot from filia where filia_id = @p0", filiaId));
        }
    }
}
