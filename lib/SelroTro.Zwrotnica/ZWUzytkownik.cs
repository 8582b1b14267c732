using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWUzytkownik
    {
        /// <summary>
        /// Pełne wiersze tabeli uzytkownik (rodzaj '0': wszyscy), wg nazwiska.
        /// </summary>
        public DataTable ZwrocUzytkownikow(char rodzaj, bool tylkoAktywni)
        {
            return ZWBaza.ZwrocTabele("select * from uzytkownik where aktywny or not @p0 order by nazwisko_imie", tylkoAktywni);
        }

        public DataTable ZwrocListeLogowaniaDoPB(int uzytId, DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }
    }
}
