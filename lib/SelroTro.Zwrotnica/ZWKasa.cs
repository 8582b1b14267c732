/*
 * Reports deleted payments (kind 'L') in a date range through ZWSkasowane, aliasing the columns
 * for the report.
 */
using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWKasa
    {
        public DataTable RaportSkasowaneSplaty(DateTime dataOd, DateTime dataDo)
        {
            return ZWSkasowane.Zwroc('L', "s.data_skasowania, s.data_utworzenia as data_splaty, s.wartosc, k.skrot as kontr_skrot, " +
                "us.nazwisko_imie as uzyt_skas, uu.nazwisko_imie as uzyt_utw, s.numer, s.uwagi", dataOd, dataDo);
        }
    }
}
