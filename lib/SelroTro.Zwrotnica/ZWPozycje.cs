/*
 * Loads deleted WZ positions, plain ('W') and scanned ('S'), through ZWSkasowane with a shared
 * column list; the two differ only in the kind code and the alias of the remarks column.
 */
using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWPozycje
    {
        public DataTable ZaladujSkasowanePozycjeWZ(DateTime dataOd, DateTime dataDo)
        {
            return ZWSkasowane.Zwroc('W', KolumnySkasowanychPozycjiWz + "s.uwagi", dataOd, dataDo);
        }

        public DataTable ZaladujSkasowanePozycjeWzSkanowane(DateTime dataOd, DateTime dataDo)
        {
            return ZWSkasowane.Zwroc('S', KolumnySkasowanychPozycjiWz + "s.uwagi as powod", dataOd, dataDo);
        }

        /// <summary>
        /// Ends with a comma and a space so each caller appends its final column.
        /// </summary>
        private const string KolumnySkasowanychPozycjiWz = "k.skrot, s.ilosc as ilosc_zwracana, s.numer, a.prefiks, a.indeks, " +
            "s.data_skasowania as data, uu.nazwisko_imie as uzyt_utw, us.nazwisko_imie as uzyt_skas, ";
    }
}
