/*
 * Delivery lookups from the dostawa table, returned as dictionaries keyed by dostawa_id through
 * Slownik.Zwroc.
 */
using System.Collections.Generic;
using SelroTro.ObiektyDanych;

namespace SelroTro.Raporty
{
    public static class Dostawy
    {
        public static Dictionary<int, string> ZwrocSlownikDoCombo()
        {
            return Slownik.Zwroc<int, string>("select dostawa_id, nazwa from dostawa order by nazwa");
        }

        /// <summary>
        /// Dni dostaw jako bity: 1 poniedziałek, 2 wtorek, ... 64 niedziela.
        /// </summary>
        public static Dictionary<int, int> ZwrocSlowniDniDostaw()
        {
            // The bits add up, so a value of 5 means Monday (1) plus Wednesday (4).
            return Slownik.Zwroc<int, int>("select dostawa_id, dni_dostaw from dostawa");
        }
    }
}
