using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWKomis
    {
        public DataTable ZaladujRaportKomisowy(int filtr)
        {
            throw new NotImplementedException();
        }

        public string ZwrocWartoscKomisu(string fiks, string cyvedor, string pin, string adresWS)
        {
            throw new NotImplementedException();
        }
    }
}
