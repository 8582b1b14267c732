using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWSprzedaz
    {
        /// <summary>
        /// Faktury z okresu, z których choć jedna WZ jest z innego miesiąca niż faktura, rozbite na
        /// miesiące WZ: doksp_id, numer, data wystawienia, data dostawy (ostatnia WZ miesiąca), netto, vat.
        /// </summary>
        public DataTable ZwrocFakturyZRozbiciemNaWzMiesiac(DateTime dataOd, DateTime dataDo)
        {
            return ZWBaza.ZwrocTabele(
                "select f.doksp_id, f.numer, to_char(f.data_wystawienia, 'YYYY-MM-DD') data_wystawienia, " +
                "to_char(max(d.data_wystawienia), 'YYYY-MM-DD') data_dostawy, round(sum(p.ilosc * p.cena), 2) netto, " +
                "round(sum(p.ilosc * p.cena * coalesce(s.procent_vat, 0) / 100), 2) vat " +
                "from dokument_sp f join dokument_mag d on d.doksp_id = f.doksp_id and d.rodzaj = 'W' " +
                "join pozycja p on p.dokmag_id = d.dokmag_id left join s_stawka_vat s on s.nr_stawki_vat = p.nr_stawki_vat " +
                "where f.rodzaj = 'F' and f.data_wystawienia >= @p0::date and f.data_wystawienia < @p1::date + 1 " +
                "and exists (select 1 from dokument_mag w where w.doksp_id = f.doksp_id and w.rodzaj = 'W' " +
                "and date_trunc('month', w.data_wystawienia) <> date_trunc('month', f.data_wystawienia)) " +
                "group by f.doksp_id, f.numer, f.data_wystawienia, date_trunc('month', d.data_wystawienia) " +
                "order by f.numer, data_dostawy",
                dataOd, dataDo);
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
