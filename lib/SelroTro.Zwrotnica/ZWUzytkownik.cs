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

        /// <summary>
        /// Logowania użytkownika uzytId (0: wszystkich) z dni od dataOd do dataDo, od najnowszego.
        /// </summary>
        public DataTable ZwrocListeLogowaniaDoPB(int uzytId, DateTime dataOd, DateTime dataDo)
        {
            return ZWBaza.ZwrocTabele(
                "select u.nazwisko_imie, l.data, l.data_wylogowania, l.pc, l.wersja, l.wylogowany, l.system_operacyjny " +
                "from logowanie l join uzytkownik u on u.uzyt_id = l.uzyt_id " +
                "where (@p0 = 0 or l.uzyt_id = @p0) and l.data::date between @p1::date and @p2::date order by l.data desc",
                uzytId, dataOd, dataDo);
        }
    }
}
