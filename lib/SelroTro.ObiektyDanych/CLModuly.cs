/*
 * Exposes modules as name to modul_id. Each read of ListaModulow queries the modul table again.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Moduły programu: nazwa -> modul_id.
    /// </summary>
    public static class CLModuly
    {
        public static Dictionary<string, object> ListaModulow
        {
            get { return Slownik.Zwroc<string, object>("select nazwa, modul_id from modul"); }
        }
    }
}
