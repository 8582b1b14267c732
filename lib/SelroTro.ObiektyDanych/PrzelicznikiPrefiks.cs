/*
 * Returns the przelicznik column of the prefiks table keyed by prefix, as built by Slownik.Zwroc
 * from an unordered query.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class PrzelicznikiPrefiks
    {
        public static Dictionary<string, decimal> ZwrocPrzelicznikPrefiks()
        {
            return Slownik.Zwroc<string, decimal>("select prefiks, przelicznik from prefiks");
        }
    }
}
