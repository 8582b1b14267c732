using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDostawa
    {
        public string[] ZaladujSkasowaneBraki(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
