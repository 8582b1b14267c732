/*
 * Returns waluta numbers mapped to their symbol, ordered by number, as built by Slownik.Zwroc.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class Waluty
    {
        public static Dictionary<int, string> ZwrocNazwyWalut()
        {
            return Slownik.Zwroc<int, string>("select nr_waluty, symbol from waluta order by nr_waluty");
        }
    }
}
