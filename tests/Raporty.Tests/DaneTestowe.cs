using System;
using System.Collections.Generic;
using System.Linq;
using SelroTro.Zwrotnica;

namespace Raporty.Tests
{
    /// <summary>
    /// Wstawia wiersze testu i kasuje je (w odwrotnej kolejności) przy Dispose.
    /// </summary>
    public sealed class DaneTestowe : IDisposable
    {
        private readonly List<Tuple<string, string, object>> _wstawione = new List<Tuple<string, string, object>>();

        /// <summary>
        /// Wstawia wiersz z właściwości obiektu (nazwa właściwości = kolumna) i zwraca wartość kolumny klucz.
        /// </summary>
        public int Wstaw(string tabela, string klucz, object wiersz)
        {
            var wlasciwosci = wiersz.GetType().GetProperties();
            string kolumny = string.Join(", ", wlasciwosci.Select(w => w.Name));
            string wartosci = string.Join(", ", wlasciwosci.Select((w, i) => "@p" + i));
            object id = ZWBaza.ZwrocWartosc($"insert into {tabela} ({kolumny}) values ({wartosci}) returning {klucz}",
                wlasciwosci.Select(w => w.GetValue(wiersz)).ToArray());
            _wstawione.Add(Tuple.Create(tabela, klucz, id));
            return Convert.ToInt32(id);
        }

        /// <summary>
        /// Wstawia administratora o podanym loginie i ustawia go jako zalogowanego użytkownika.
        /// </summary>
        public int ZalogujAdministratora(string login)
        {
            int uzytId = Wstaw("uzytkownik", "uzyt_id", new { login, nazwisko_imie = "Test " + login, skrot = login, admin = "T" });
            SelroTro.ObiektyDanych.CLUzytkownik.Zaloguj(login);
            return uzytId;
        }

        public void Dispose()
        {
            for (int i = _wstawione.Count - 1; i >= 0; i--)
                ZWBaza.Wykonaj($"delete from {_wstawione[i].Item1} where {_wstawione[i].Item2} = @p0", _wstawione[i].Item3);
        }
    }
}
