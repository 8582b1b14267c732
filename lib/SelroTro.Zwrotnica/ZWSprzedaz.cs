using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWSprzedaz
    {
        public DataTable ZwrocFakturyZRozbiciemNaWzMiesiac(DateTime dataOd, DateTime dataDo)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Dostawca|numer PZ|data utworzenia|utworzył|data skasowania|skasował|uwagi.
        /// </summary>
        public string[] ZaladujSkasowaneDostawy(int filiaId, DateTime dataOd, DateTime dataDo, int kontrId)
        {
            return ZWSkasowane.ZwrocLinie('D', "k.skrot, s.numer, to_char(s.data_utworzenia, 'DD.MM.YYYY HH24:MI'), uu.nazwisko_imie, " +
                "to_char(s.data_skasowania, 'DD.MM.YYYY HH24:MI'), us.nazwisko_imie, s.uwagi", dataOd, dataDo, filiaId, kontrId);
        }

        /// <summary>
        /// Skrót kontrahenta|prefiks|indeks|ilość|cena|numer RZ|T (z internetu) lub N|utworzenie|skasowanie
        /// (obie daty w Ticks)|utworzył|skasował|nazwa artykułu|uwagi.
        /// </summary>
        public string[] ZaladujSkasowaneRezerwacje(int filiaId, DateTime dataOd, DateTime dataDo, int kontrId)
        {
            return ZWSkasowane.ZwrocLinie('R', "k.skrot, a.prefiks, a.indeks, trim_scale(s.ilosc), s.wartosc, s.numer, " +
                "case when s.internet then 'T' else 'N' end, s.data_utworzenia, s.data_skasowania, uu.nazwisko_imie, " +
                "us.nazwisko_imie, a.nazwa, s.uwagi", dataOd, dataDo, filiaId, kontrId);
        }

        public DataTable ZaladujSkasowanePozPrzyg(DateTime dataOd, DateTime dataDo)
        {
            return ZWSkasowane.Zwroc('P', "s.wartosc as cena, s.data_skasowania, s.data_utworzenia as data_utworzenia_przyg, " +
                "trim_scale(s.ilosc) as ilosc, a.indeks, a.prefiks, s.rodzaj_dok as rodzaj, k.skrot, us.nazwisko_imie as uzyt_skas, " +
                "uu.nazwisko_imie as uzyt_utw, s.numer as numer_wz, s.uwagi", dataOd, dataDo);
        }
    }
}
