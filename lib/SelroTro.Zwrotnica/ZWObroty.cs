using System;

namespace SelroTro.Zwrotnica
{
    public class ZWObroty
    {
        /// <summary>
        /// Wartość netto stanu magazynów filii / magazynu (0: wszystkie) na koniec dnia: bieżący stan bez przyjęć (PZ,
        /// przyjęcia komisowe) i z powrotem wydań (WZ) z dni późniejszych, po średniej cenie zakupu.
        /// </summary>
        public decimal[] ZwrocMagazynNetto(DateTime data, int filiaId, int magazynId)
        {
            object wartosc = ZWBaza.ZwrocWartosc(ZWRaport.MagazynyZakresu +
                "select round(sum((am.stan_calkowity - coalesce(r.zmiana, 0)) * coalesce(am.cena_zakupu_srednia, 0)), 2) from artykul_magazyn am " +
                "left join (select p.art_id, dm.nr_magazynu, sum(case when dm.rodzaj = 'W' then -p.ilosc else p.ilosc end) zmiana " +
                "from pozycja p join dokument_mag dm on dm.dokmag_id = p.dokmag_id where dm.rodzaj in ('Z', '(', 'W') and dm.data_wystawienia >= @p2 " +
                "group by p.art_id, dm.nr_magazynu) r on r.art_id = am.art_id and r.nr_magazynu = am.nr_magazynu " +
                "where am.nr_magazynu in (select nr_magazynu from mag)",
                filiaId == 0 ? null : new[] { filiaId }, magazynId, data.Date.AddDays(1));
            return new[] { wartosc == null ? 0 : Convert.ToDecimal(wartosc) };
        }
    }
}
