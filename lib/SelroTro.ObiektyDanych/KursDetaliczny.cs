/*
 * Maps each currency number to its retail exchange rate from the waluta table, both as decimals.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class KursDetaliczny
    {
        public static Dictionary<decimal, decimal> ZwrocKursyDetaliczne()
        {
            return Slownik.Zwroc<decimal, decimal>("select nr_waluty, kurs_detaliczny from waluta");
        }
    }
}
