/*
 * All three public methods go through ZwrocMagazyny, which runs one query filtered by an optional
 * branch and by the logged-in user's uzytkownik_magazyn rows. The user check is skipped for
 * administrators and for UprawnienieMagazyn.Brak, so ZwrocMagazynyWszystkieNazwa lists every
 * warehouse. CLUzytkownik.Zaloguj must have succeeded before any call, because its static user is
 * read here.
 */
using System.Collections.Generic;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Magazyny zalogowanego użytkownika (id -> nazwa). Administrator widzi wszystkie.
    /// dodajWszystkie dodaje na początku pozycję 0 "Wszystkie".
    /// </summary>
    public static class MagazynyDostepne
    {
        /// <summary>
        /// Brak: bez sprawdzania; Odczyt: także magazyny tylko do odczytu; Domyslne: magazyny
        /// z pełnym dostępem.
        /// </summary>
        public enum UprawnienieMagazyn
        {
            Brak,
            Domyslne,
            Odczyt
        }

        public static Dictionary<int, string> ZwrocMagazynyNazwa(bool dodajWszystkie = false, UprawnienieMagazyn uprawnienie = UprawnienieMagazyn.Domyslne)
        {
            return ZwrocMagazyny(dodajWszystkie, null, uprawnienie);
        }

        public static Dictionary<int, string> ZwrocMagazynyNazwa(bool dodajWszystkie, int filiaId, UprawnienieMagazyn uprawnienie = UprawnienieMagazyn.Domyslne)
        {
            return ZwrocMagazyny(dodajWszystkie, filiaId, uprawnienie);
        }

        public static Dictionary<int, string> ZwrocMagazynyWszystkieNazwa()
        {
            return ZwrocMagazyny(false, null, UprawnienieMagazyn.Brak);
        }

        private static Dictionary<int, string> ZwrocMagazyny(bool dodajWszystkie, int? filiaId, UprawnienieMagazyn uprawnienie)
        {
            Dictionary<int, string> magazyny = new Dictionary<int, string>();
            // Entry 0 is added before the query results, so a warehouse numbered 0 would collide
            // with it and Add would throw.
            if (dodajWszystkie)
                magazyny.Add(0, "Wszystkie");
            CLUzytkownik uzytkownik = CLUzytkownik.Uzytkownik;
            // The ::int cast lets a null filiaId pass as a typed NULL, which switches off the
            // branch filter. @p1 true skips the user check entirely. @p3 is true only for Odczyt,
            // so a warehouse assigned with tylko_odczyt is listed for Odczyt but not for Domyslne.
            foreach (var magazyn in Slownik.Zwroc<int, string>(
                "select m.nr_magazynu, m.nazwa from magazyn m where (@p0::int is null or m.filia_id = @p0) " +
                "and (@p1 or exists (select 1 from uzytkownik_magazyn um where um.nr_magazynu = m.nr_magazynu " +
                "and um.uzyt_id = @p2 and (@p3 or not um.tylko_odczyt))) order by m.nr_magazynu",
                filiaId, uzytkownik.Admin || uprawnienie == UprawnienieMagazyn.Brak, uzytkownik.Uzyt_id,
                uprawnienie == UprawnienieMagazyn.Odczyt))
                magazyny.Add(magazyn.Key, magazyn.Value);
            return magazyny;
        }
    }
}
