using System;
using System.Data;

namespace SelroTro.Zwrotnica
{
    public class ZWDokument
    {
        /// <summary>
        /// Ilości z dokumentów artykułu w magazynie (0: we wszystkich) i jego stany:
        /// -rozchody|przychody|wz|rz|pozostało na PZ|wzd|braki|stan_calkowity|stan_wz|stan_rezerwacji.
        /// Wartości grup, których flaga nie jest ustawiona, są zerami.
        /// </summary>
        public string ObliczPrzychodyRozchody(int artId, int magazynId, bool przychodyRozchody, bool wz, bool rz, bool pozostalo, bool wzdBraki)
        {
            DataTable dt = ZWBaza.ZwrocTabele(
                "with poz as (select d.rodzaj, d.doksp_id, p.ilosc, p.ilosc_na_stanie, (@p1 = 0 or d.nr_magazynu = @p1) z_magazynu, " +
                "d.rodzaj = 'M' and (@p1 = 0 or d.nr_magazynu_docelowego = @p1) do_magazynu " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id where p.art_id = @p0) " +
                "select r.*, s.* from (select " +
                "-coalesce(sum(ilosc) filter (where @p2 and z_magazynu and (rodzaj in ('W', 'M') or rodzaj = 'D' and doksp_id is not null)), 0) rozchody, " +
                "coalesce(sum(ilosc) filter (where @p2 and (z_magazynu and rodzaj in ('Z', '(') or do_magazynu)), 0) przychody, " +
                "coalesce(sum(ilosc) filter (where @p3 and z_magazynu and rodzaj = 'W' and doksp_id is null), 0) wz, " +
                "coalesce(sum(ilosc) filter (where @p4 and z_magazynu and rodzaj = 'R'), 0) rz, " +
                "coalesce(sum(ilosc_na_stanie) filter (where @p5 and (z_magazynu and rodzaj in ('Z', '(') or do_magazynu)), 0) pozostalo, " +
                "coalesce(sum(ilosc) filter (where @p6 and z_magazynu and rodzaj = 'D' and doksp_id is null), 0) wzd, " +
                "coalesce(sum(ilosc) filter (where @p6 and z_magazynu and rodzaj = 'B'), 0) braki from poz) r, " +
                "(select coalesce(sum(stan_calkowity), 0) stan_calkowity, coalesce(sum(stan_wz), 0) stan_wz, " +
                "coalesce(sum(stan_rezerwacji), 0) stan_rezerwacji " +
                "from artykul_magazyn where art_id = @p0 and (@p1 = 0 or nr_magazynu = @p1)) s",
                artId, magazynId, przychodyRozchody, wz, rz, pozostalo, wzdBraki);
            return string.Join("|", dt.Rows[0].ItemArray);
        }

        public DataTable ZwrocWzRaport(DateTime dataOd, DateTime dataDo, int obslugaId, char akcja, bool nieprzypisane, int kontrId, bool fiks, int[] filie, int? sprzedawcaId)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujNaglowekDokumentu(int dokId, bool zPozycjami)
        {
            throw new NotImplementedException();
        }

        public DataTable ZaladujNaglowekDokumentuZbiorcza(int dokId)
        {
            throw new NotImplementedException();
        }
    }
}
