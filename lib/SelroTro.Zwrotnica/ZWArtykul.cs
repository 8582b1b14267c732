using System;
using System.Data;
using System.Linq;

namespace SelroTro.Zwrotnica
{
    public class ZWArtykul
    {
        public string[] ZaladujArtykulyStany(string prefiks, bool tylkoRegeneracja, int magazynId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Prefiksy artykułów, których dostawcą wiodącym jest dostawcaId; 0: wszystkie prefiksy.
        /// </summary>
        public string[] ZwrocPrefiksy(int dostawcaId)
        {
            return ZWBaza.ZwrocTabele("select p.prefiks from prefiks p where @p0 = 0 or exists (select 1 from artykul a " +
                "where a.prefiks = p.prefiks and a.id_dostawcy_wiodacego = @p0) order by p.prefiks", dostawcaId)
                .AsEnumerable().Select(r => r.Field<string>("prefiks")).ToArray();
        }
    }
}
