/*
 * Converts the first two columns of each row into a dictionary's keys and values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Słownik z zapytania: pierwsza kolumna to klucz, druga wartość, w kolejności wierszy.
    /// </summary>
    internal static class Slownik
    {
        internal static Dictionary<TKlucz, TWartosc> Zwroc<TKlucz, TWartosc>(string sql, params object[] parametry)
        {
            Dictionary<TKlucz, TWartosc> slownik = new Dictionary<TKlucz, TWartosc>();
            foreach (DataRow wiersz in ZWBaza.ZwrocTabele(sql, parametry).Rows)
                slownik.Add((TKlucz)Convert.ChangeType(wiersz[0], typeof(TKlucz)), (TWartosc)Convert.ChangeType(wiersz[1], typeof(TWartosc)));
            return slownik;
        }
    }
}
