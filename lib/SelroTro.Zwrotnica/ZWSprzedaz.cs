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

        /// <summary>
        /// Otwarte rezerwacje (pozycje dokumentów RZ) odbiorcy kontrId (0: wszystkich): skrot, prefiks,
        /// indeks, nazwa, ilosc, data, magazyn.
        /// </summary>
        public DataTable ZaladujRezerwacje(int kontrId)
        {
            return ZWBaza.ZwrocTabele(
                "select k.skrot, a.prefiks, a.indeks, a.nazwa, trim_scale(p.ilosc) ilosc, d.data_wystawienia, m.nazwa magazyn " +
                "from dokument_mag d join pozycja p on p.dokmag_id = d.dokmag_id join artykul a on a.art_id = p.art_id " +
                "left join kontrahent k on k.kontr_id = d.kontr_id left join magazyn m on m.nr_magazynu = d.nr_magazynu " +
                "where d.rodzaj = 'R' and (@p0 = 0 or d.kontr_id = @p0) order by k.skrot, d.data_wystawienia, a.prefiks, a.indeks",
                kontrId);
        }

        /// <summary>
        /// Sprawdzenia stanu i ceny przez odbiorców w sklepie internetowym w dniach od dataOd do dataDo:
        /// data (z godziną), skrot, prefiks, indeks, nazwa, ilosc (zapytana), stan i cena (podane).
        /// </summary>
        public DataTable ZaladujSprawdzeniaStanuCeny(DateTime dataOd, DateTime dataDo)
        {
            return ZWBaza.ZwrocTabele(
                "select to_char(s.data, 'YYYY-MM-DD HH24:MI:SS') data, k.skrot, a.prefiks, a.indeks, a.nazwa, " +
                "trim_scale(s.ilosc) ilosc, trim_scale(s.stan) stan, s.cena " +
                "from sprawdzenie_stanu_ceny s join kontrahent k on k.kontr_id = s.kontr_id join artykul a on a.art_id = s.art_id " +
                "where s.data::date between @p0::date and @p1::date order by s.data",
                dataOd, dataDo);
        }

        /// <summary>
        /// Pozycje dokumentów sprzedaży z dni od dataOd do dataDo z artykułami z wyprzedaży: numer, data,
        /// skrot, prefiks, indeks, nazwa, ilosc, cena, wartosc_pln (netto).
        /// </summary>
        public DataTable ZaladujSprzedazWyprzedazy(DateTime dataOd, DateTime dataDo)
        {
            return ZWBaza.ZwrocTabele(
                "select sp.numer, sp.data_wystawienia, k.skrot, a.prefiks, a.indeks, a.nazwa, trim_scale(p.ilosc) ilosc, p.cena, " +
                "round(p.ilosc * p.cena * sp.kurs, 2) wartosc_pln " +
                "from dokument_sp sp join dokument_mag d on d.doksp_id = sp.doksp_id join pozycja p on p.dokmag_id = d.dokmag_id " +
                "join artykul a on a.art_id = p.art_id left join kontrahent k on k.kontr_id = sp.kontr_id " +
                "where a.wyprzedaz = 'T' and sp.data_wystawienia::date between @p0::date and @p1::date " +
                "order by sp.data_wystawienia, sp.numer, a.prefiks, a.indeks",
                dataOd, dataDo);
        }
    }
}
