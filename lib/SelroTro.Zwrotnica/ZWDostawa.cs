using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDostawa
    {
        /// <summary>
        /// Kontrahent|prefiks|indeks|ilość|utworzył|data skasowania (Ticks)|skasował|uwagi.
        /// </summary>
        public string[] ZaladujSkasowaneBraki(DateTime dataOd, DateTime dataDo)
        {
            return ZWSkasowane.ZwrocLinie('B', "k.skrot, a.prefiks, a.indeks, trim_scale(s.ilosc), uu.nazwisko_imie, s.data_skasowania, " +
                "us.nazwisko_imie, s.uwagi", dataOd, dataDo);
        }
    }
}
