using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        public string ObliczPrzychodyRozchody(int artId, int magazynId, bool przychodyRozchody, bool wz, bool rz, bool pozostalo, bool wzdBraki)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocWzRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int[] filie, int? sprzedawcaId)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujNaglowekDokumentu(int dokId, bool zPozycjami)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujNaglowekDokumentuZbiorcza(int dokId)
        {
            throw new NotImplementedException();
        }
    }
}
