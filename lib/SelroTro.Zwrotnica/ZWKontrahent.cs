using System;
using System.Data;
using SelroTro.ObiektyDanych;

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
            DataTable dt = ZWBaza.ZwrocTabele(CLKontrahent.Zapytanie + " where k.kontr_id = @p0", kontrId);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
