/*
 * Gives combo-box data: trasa ids mapped to their kod, ordered by kod, as built by Slownik.Zwroc.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class Trasy
    {
        public static Dictionary<int, string> ZwrocSlownikDoCombo()
        {
            return Slownik.Zwroc<int, string>("select trasa_id, kod from trasa order by kod");
        }
    }
}
