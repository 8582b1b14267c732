/*
 * Reads article data for reports through ZWBaza: stock totals per article, prefix lists filtered
 * by leading supplier, and articles paired with their substitutes. Empty-prefix and zero-id
 * arguments are passed as parameters that the SQL treats as no restriction.
 */
using System;
using System.Data;
using System.Linq;

namespace SelroTro.Zwrotnica
{
    public class ZWArtykul
    {
        /// <summary>
        /// art_id|prefiks|indeks|stan_calkowity|stan_wz|stan_rezerwacji; magazyn 0: suma wszystkich magazynów.
        /// </summary>
        public string[] ZaladujArtykulyStany(string prefiks, bool tylkoRegeneracja, int magazynId)
        {
            // Stock is summed over the artykul_magazyn rows that pass the magazine filter. The
            // inner join drops articles with no such row. The result is turned into "|"-joined
            // text rows by ZWBaza.Wiersze.
            return ZWBaza.Wiersze(ZWBaza.ZwrocTabele(
                "select a.art_id, a.prefiks, a.indeks, sum(m.stan_calkowity), sum(m.stan_wz), sum(m.stan_rezerwacji) " +
                "from artykul a join artykul_magazyn m on m.art_id = a.art_id " +
                "where (@p0 = '' or a.prefiks = @p0) and (not @p1 or a.regeneracja) and (@p2 = 0 or m.nr_magazynu = @p2) " +
                "group by a.art_id, a.prefiks, a.indeks",
                prefiks, tylkoRegeneracja, magazynId));
        }

        /// <summary>
        /// Prefiksy artykułów, których dostawcą wiodącym jest dostawcaId; 0: wszystkie prefiksy.
        /// </summary>
        public string[] ZwrocPrefiksy(int dostawcaId)
        {
            // The exists subquery keeps a prefix only if at least one article with that prefix has
            // the given leading supplier; only the prefiks column is returned, as strings.
            return ZWBaza.ZwrocTabele("select p.prefiks from prefiks p where @p0 = 0 or exists (select 1 from artykul a " +
                "where a.prefiks = p.prefiks and a.id_dostawcy_wiodacego = @p0) order by p.prefiks", dostawcaId)
                .AsEnumerable().Select(r => r.Field<string>("prefiks")).ToArray();
        }

        /// <summary>
        /// Artykuły z zastępnikiem (prefiks artykułu: prefiks, pusty - wszystkie): prefiks, indeks, nazwa
        /// i stan (suma magazynów) artykułu i jego zastępnika.
        /// </summary>
        public DataTable ZaladujZastepniki(string prefiks)
        {
            // The inner join on id_zastepnika drops articles without a substitute. The left joins
            // with coalesce give stock 0 to articles with no magazine rows. trim_scale removes
            // trailing decimal zeros from the summed stock.
            return ZWBaza.ZwrocTabele(
                "with stan as (select art_id, trim_scale(sum(stan_calkowity)) ilosc from artykul_magazyn group by art_id) " +
                "select a.prefiks, a.indeks, a.nazwa, coalesce(sa.ilosc, 0) stan, " +
                "z.prefiks zas_prefiks, z.indeks zas_indeks, z.nazwa zas_nazwa, coalesce(sz.ilosc, 0) zas_stan " +
                "from artykul a join artykul z on z.art_id = a.id_zastepnika " +
                "left join stan sa on sa.art_id = a.art_id left join stan sz on sz.art_id = z.art_id " +
                "where (@p0 = '' or a.prefiks = @p0) order by a.prefiks, a.indeks",
                prefiks);
        }
    }
}
