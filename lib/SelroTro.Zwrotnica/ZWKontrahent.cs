using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWKontrahent
    {
        public DataTable ZaladujWszystkichKontrahentow(bool tylkoAktywni, int obslugaId)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujNazwyWszystkichKontrahentow(int rodzaj)
        {
            throw new NotImplementedException();
        }

        public DataTable ReturnContractorDiscountProfile(bool onlyActive)
        {
            throw new NotImplementedException();
        }

        public DataTable EksportKontrahentow(bool tylkoAktywni, int obslugaId, bool admin)
        {
            throw new NotImplementedException();
        }

        public DataRow ZaladujKontrahenta(int kontrId)
        {
            throw new NotImplementedException();
        }
    }
}
