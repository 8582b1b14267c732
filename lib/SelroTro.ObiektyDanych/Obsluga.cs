/*
 * Lists users who look after at least one customer. A 0 entry with an empty name comes first,
 * because "order by uzyt_id <> 0" sorts false before true. The rest are sorted by name.
 */
using System.Collections.Generic;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Opiekunowie kontrahentów (kontrahent.nr_obslugi). Pierwsza pozycja 0 "" oznacza
    /// zalogowanego użytkownika.
    /// </summary>
    public static class Obsluga
    {
        public static Dictionary<int, string> ZwrocObslugujacych()
        {
            return Slownik.Zwroc<int, string>(
                "select * from (select 0 uzyt_id, '' nazwisko_imie union all select u.uzyt_id, u.nazwisko_imie from uzytkownik u " +
                "where exists (select 1 from kontrahent k where k.nr_obslugi = u.uzyt_id)) o order by uzyt_id <> 0, nazwisko_imie");
        }
    }
}
