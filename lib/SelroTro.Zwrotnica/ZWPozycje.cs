using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWPozycje
    {
        public DataTable ZaladujSkasowanePozycjeWZ(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujSkasowanePozycjeWzSkanowane(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
