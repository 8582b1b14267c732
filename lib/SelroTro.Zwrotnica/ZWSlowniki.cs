/*
 * Read-only lookup queries for discount groups, the price-shaping data (groups, price ranges and
 * rotations) and the GTU codes used on articles. Each method runs one SQL query through
 * ZWBaza.ZwrocTabele. It then returns the DataTable as it is, or projects its rows to strings or
 * GTUKod objects. No state is shared between calls.
 */
using System;
using System.Data;
using System.Linq;
using SelroTro.MotoCls;

namespace SelroTro.Zwrotnica
{
    public class ZWSlowniki
    {
        /// <summary>
        /// Grupy rabatowe danego rodzaju (1 sprzedaży, 2 zakupu) jako "gr_id|nazwa_grupy", wg nazwy.
        /// </summary>
        public string[] ZwrocGrupyRabatowe(int rodzaj)
        {
            // The id and name are joined in SQL, so group 7 named "Hurt" comes back as "7|Hurt".
            // The caller splits on the first '|'.
            return ZWBaza.ZwrocTabele("select gr_id || '|' || nazwa_grupy from grupa_rabatowa where rodzaj = @p0 order by nazwa_grupy", rodzaj)
                .Rows.Cast<DataRow>().Select(dr => dr[0].ToString()).ToArray();
        }

        public DataTable ZwrocGrupyRabatoweKsztaltowanieCeny()
        {
            // Returns the same rows as ZwrocGrupyRabatowe(1), but with the id and the name in
            // separate columns.
            return ZWBaza.ZwrocTabele("select gr_id, nazwa_grupy from grupa_rabatowa where rodzaj = 1 order by nazwa_grupy");
        }

        /// <summary>
        /// W kolumnie data przedział zapisany w JSON (DiscoutGroup, SubGroup, Rotation, PriceTO, PriceFrom, DefaultValue).
        /// </summary>
        public DataTable ZwrocPrzedzialyCenoweKsztaltowanieCeny()
        {
            // A null podgrupa_id is written as SubGroup 0, while the other keys carry SQL nulls
            // through as JSON null.
            return ZWBaza.ZwrocTabele(
                "select przedzial_cenowy_id, json_build_object('DiscoutGroup', gr_id, 'SubGroup', coalesce(podgrupa_id, 0), " +
                "'Rotation', rot_id, 'PriceTO', cena_do, 'PriceFrom', cena_od, 'DefaultValue', wartosc_domyslna)::text as data " +
                "from przedzial_cenowy order by przedzial_cenowy_id");
        }

        public DataTable ZwrocRotacjeKsztaltowanieCeny()
        {
            return ZWBaza.ZwrocTabele("select przedzial_cenowy_id, rot_id, nazwa_rotacji, wartosc_domyslna from rotacja order by rot_id");
        }

        /// <summary>
        /// Kody GTU nadane artykułom.
        /// </summary>
        public GTUKod[] GetArticleGTU()
        {
            // The not-null filter makes the string cast safe for every row, and distinct lists
            // each code only once.
            return ZWBaza.ZwrocTabele("select distinct kod_gtu from artykul where kod_gtu is not null order by kod_gtu")
                .Rows.Cast<DataRow>().Select(w => new GTUKod { Kod = (string)w["kod_gtu"] }).ToArray();
        }
    }
}
