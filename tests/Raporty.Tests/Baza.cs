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
            int filiaId = (int)ZWBaza.ZwrocWartosc("insert into filia (skrot, nazwa) values (@p0, @p1) returning filia_id", "T1", "Filia testowa");
            try
            {
                var dt = ZWBaza.ZwrocTabele("select skrot, nazwa from filia where filia_id = @p0", filiaId);
                Assert.Single(dt.Rows);
                Assert.Equal("Filia testowa", dt.Rows[0]["nazwa"]);
            }
            finally
            {
                Assert.Equal(1, ZWBaza.Wykonaj("delete from filia where filia_id = @p0", filiaId));
            }
        }
    }
}
