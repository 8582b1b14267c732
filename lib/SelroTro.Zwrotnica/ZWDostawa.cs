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

        /// <summary>
        /// Zamówienia do dostawców z dni od dataOd do dataDo (dostawcaId 0: wszystkich) z pozycjami,
        /// wiersz na pozycję: numer, data_wystawienia, dostawca, prefiks, indeks, nazwa, ilosc, cena, rabat.
        /// </summary>
        public DataTable ZaladujZamowienia(DateTime dataOd, DateTime dataDo, int dostawcaId)
        {
            return ZWBaza.ZwrocTabele(
                "select z.numer, z.data_wystawienia, k.skrot dostawca, a.prefiks, a.indeks, a.nazwa, trim_scale(p.ilosc) ilosc, p.cena, p.rabat " +
                "from zamowienie z join kontrahent k on k.kontr_id = z.dostawca_id " +
                "left join pozycja_zamowienia p on p.zam_id = z.zam_id left join artykul a on a.art_id = p.art_id " +
                "where z.data_wystawienia::date between @p0::date and @p1::date and (@p2 = 0 or z.dostawca_id = @p2) " +
                "order by z.data_wystawienia, z.numer, p.pozzam_id",
                dataOd, dataDo, dostawcaId);
        }
    }
}
