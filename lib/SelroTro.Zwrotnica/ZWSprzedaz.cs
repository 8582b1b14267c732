using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWSprzedaz
    {
        public DataTable ZwrocFakturyZRozbiciemNaWzMiesiac(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }

        public string[] ZaladujSkasowaneDostawy(int filiaId, DateTime dataOd, DateTime dataDo, int kontrId)
        {
            throw new NotImplementedException();
        }

        public string[] ZaladujSkasowaneRezerwacje(int filiaId, DateTime dataOd, DateTime dataDo, int kontrId)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujSkasowanePozPrzyg(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
