using System;
using System.Data;
using SelroTro.ObiektyDanych;

namespace SelroTro.Zwrotnica
{
    public class ZWKontrahent
    {
        /// <summary>
        /// Odbiorcy (kontr_id, skrot, fiks, trasa); obslugaId 0: wszyscy, inaczej tylko tego opiekuna.
        /// </summary>
        public DataTable ZaladujWszystkichKontrahentow(bool tylkoAktywni, int obslugaId)
        {
            return ZWBaza.ZwrocTabele(
                "select k.kontr_id, k.skrot, k.fiks, t.kod trasa from kontrahent k left join trasa t on t.trasa_id = k.trasa_id " +
                "where k.rodzaj = 'O' and (not @p0 or k.aktywny) and (@p1 = 0 or k.nr_obslugi = @p1) order by k.skrot",
                tylkoAktywni, obslugaId);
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
