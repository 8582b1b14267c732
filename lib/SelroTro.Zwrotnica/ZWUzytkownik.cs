using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWUzytkownik
    {
        public DataTable ZwrocUzytkownikow(char rodzaj, bool tylkoAktywni)
        {
            throw new NotImplementedException();
        }

        public DataTable ZwrocListeLogowaniaDoPB(int uzytId, DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
