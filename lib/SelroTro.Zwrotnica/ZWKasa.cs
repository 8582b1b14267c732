using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWKasa
    {
        public DataTable RaportSkasowaneSplaty(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
