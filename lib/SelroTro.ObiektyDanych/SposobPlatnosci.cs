/*
 * Both methods return s_sposob_platnosci ids mapped to names, ordered by name, through
 * Slownik.Zwroc.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class SposobPlatnosci
    {
        public static Dictionary<int, string> ZwrocNazwySposobyPlatnosci()
        {
            return Slownik.Zwroc<int, string>("select sposob_platnosci_id, nazwa from s_sposob_platnosci order by nazwa");
        }

        public static Dictionary<int, string> ZwrocSposobyPlatnosciRozliczenia()
        {
            // Only rows whose do_rozliczen column is true are kept.
            return Slownik.Zwroc<int, string>("select sposob_platnosci_id, nazwa from s_sposob_platnosci where do_rozliczen order by nazwa");
        }
    }
}
