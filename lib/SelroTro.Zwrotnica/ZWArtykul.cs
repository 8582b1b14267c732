using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWArtykul
    {
        public string[] ZaladujArtykulyStany(string prefiks, bool tylkoRegeneracja, int magazynId)
        {
            throw new NotImplementedException();
        }

        public string[] ZwrocPrefiksy(int rodzaj)
        {
            throw new NotImplementedException();
        }
    }
}
