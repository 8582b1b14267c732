/*
 * Holds the logged-in user and answers permission and user-list questions. Zaloguj fills the
 * static Uzytkownik from an active row. ZwrocFilieZUprawnieniem reads that static directly, and
 * CLAkcja reaches SprawdzDostep through it, so both need a successful Zaloguj first. Permissions
 * come from uzytkownik_uprawnienie rows per branch, and Admin bypasses these checks.
 */
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Użytkownik programu; Uzytkownik to zalogowany. Wiersz to wiersz tabeli uzytkownik
    /// (select * from uzytkownik).
    /// </summary>
    public class CLUzytkownik
    {
        public static CLUzytkownik Uzytkownik { get; private set; }

        public int Uzyt_id { get; }
        public string NazwiskoImie { get; }
        public string Skrot { get; }
        public bool Admin { get; }
        public int NrProfilu { get; }
        public string Email { get; }
        public bool RaportWierz { get; }
        public string RW_DW { get; }
        public string RW_Temat { get; }
        public bool RW_TylkoPrzeterminowane { get; }

        public CLUzytkownik(DataRow dr)
        {
            Uzyt_id = (int)dr["uzyt_id"];
            NazwiskoImie = dr["nazwisko_imie"].ToString();
            Skrot = dr["skrot"].ToString();
            // Admin is true only for the text "T"; any other value, including NULL, gives false.
            Admin = dr["admin"].ToString() == "T";
            NrProfilu = dr["nr_profilu"] is int profil ? profil : 0;
            Email = dr["email"].ToString();
            // These bool casts throw when the column is NULL.
            RaportWierz = (bool)dr["raport_wierz"];
            RW_DW = dr["rw_dw"].ToString();
            RW_Temat = dr["rw_temat"].ToString();
            RW_TylkoPrzeterminowane = (bool)dr["rw_tylko_przeterminowane"];
        }

        /// <summary>
        /// Ustawia zalogowanego użytkownika z aktywnego wiersza o podanym loginie.
        /// </summary>
        public static bool Zaloguj(string login)
        {
            DataTable dt = ZWBaza.ZwrocTabele("select * from uzytkownik where login = @p0 and aktywny", login);
            // An unknown or inactive login returns false and leaves the previous Uzytkownik
            // unchanged.
            if (dt.Rows.Count == 0)
                return false;
            // If several active rows share the login, only the first one returned is used.
            Uzytkownik = new CLUzytkownik(dt.Rows[0]);
            return true;
        }

        /// <summary>
        /// Administrator ma każde uprawnienie; inny użytkownik - gdy ma je w którejkolwiek filii.
        /// </summary>
        public bool SprawdzDostep(string kodUprawnienia)
        {
            // Admin short-circuits, so no query runs. Otherwise a matching row in any branch
            // counts, because filia_id is not filtered.
            return Admin || ZWBaza.ZwrocWartosc(
                "select 1 from uzytkownik_uprawnienie uu join uprawnienie u on u.nr_uprawnienia = uu.nr_uprawnienia " +
                "where uu.uzyt_id = @p0 and u.kod = @p1 limit 1", Uzyt_id, kodUprawnienia) != null;
        }

        public static Dictionary<int, string> ZwrocFilieZUprawnieniem(string kodUprawnienia)
        {
            // Admins get every branch, even branches with no permission rows.
            if (Uzytkownik.Admin)
                return CLListaFilii.ZwrocSlownikIdSkrot();
            return Slownik.Zwroc<int, string>(
                "select f.filia_id, f.skrot from filia f where exists (select 1 from uzytkownik_uprawnienie uu " +
                "join uprawnienie u on u.nr_uprawnienia = uu.nr_uprawnienia " +
                "where uu.filia_id = f.filia_id and uu.uzyt_id = @p0 and u.kod = @p1) order by f.filia_id",
                Uzytkownik.Uzyt_id, kodUprawnienia);
        }

        /// <summary>
        /// Aktywni użytkownicy, którzy mogą wystawiać dokumenty WZ.
        /// </summary>
        public static Dictionary<int, string> ZwrocSprzedawcow()
        {
            // The dictionary is keyed by uzyt_id and ordered by name.
            return Slownik.Zwroc<int, string>("select uzyt_id, nazwisko_imie from uzytkownik where aktywny order by nazwisko_imie");
        }
    }
}
