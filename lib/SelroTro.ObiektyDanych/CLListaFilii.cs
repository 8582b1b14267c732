/*
 * Reads branches from the filia table ordered by id, either as id to short name or as CLFilia
 * objects built from that same dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace SelroTro.ObiektyDanych
{
    public static class CLListaFilii
    {
        public static Dictionary<int, string> ZwrocSlownikIdSkrot()
        {
            return Slownik.Zwroc<int, string>("select filia_id, skrot from filia order by filia_id");
        }

        public static Dictionary<int, CLFilia> ZwrocWszystkieFilie()
        {
            return ZwrocSlownikIdSkrot().ToDictionary(f => f.Key, f => new CLFilia(f.Key, f.Value));
        }
    }
}
