/*
 * Returns uzytkownik ids mapped to nazwisko_imie, sorted by that column, as built by
 * Slownik.Zwroc.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    public static class Uzytkownicy
    {
        public static Dictionary<int, string> ZwrocUzytkownikow()
        {
            return Slownik.Zwroc<int, string>("select uzyt_id, nazwisko_imie from uzytkownik order by nazwisko_imie");
        }
    }
}
