/*
 * Checks that ReturnStringByFilter keeps only lines whose code is named in a quoted,
 * comma-separated list, such as k1 and k3 for 'AB','EF', and that an empty filter returns the very
 * same array.
 */
using SelroTro.Raporty.Helpers;
using Xunit;

namespace Raporty.Tests
{
    public class PomocnikiTests
    {
        [Fact]
        public void ReturnStringByFilter_ZostawiaWierszeZPrefiksemZListy()
        {
            string[] wiersze = { "k1|AB|10", "k2|CD|20", "k3|EF|30" };

            Assert.Equal(new[] { "k1|AB|10", "k3|EF|30" }, CollectionManipulation.ReturnStringByFilter(wiersze, "'AB','EF'"));
            Assert.Same(wiersze, CollectionManipulation.ReturnStringByFilter(wiersze, ""));
        }
    }
}
