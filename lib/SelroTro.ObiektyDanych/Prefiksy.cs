/*
 * Passes a query on the prefiks table to Slownik.Zwroc and returns its dictionary of prefix to
 * name, ordered by prefix.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class Prefiksy
    {
        public static Dictionary<string, string> ZwrocPrefiksy()
        {
            return Slownik.Zwroc<string, string>("select prefiks, nazwa from prefiks order by prefiks");
        }
    }
}
