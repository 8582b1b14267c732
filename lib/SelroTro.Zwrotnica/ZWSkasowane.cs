using System;
using System.Data;
using System.Linq;

namespace SelroTro.Zwrotnica
{
    /// <summary>
    /// Rekordy tabeli skasowanie jednego rodzaju, skasowane w dniach od dataOd do dataDo. Kolumny
    /// podaje wywołujący, z aliasami s (skasowanie), k (kontrahent), a (artykul), uu (kto utworzył)
    /// i us (kto skasował); filiaId i kontrId równe 0 nie zawężają wyniku.
    /// </summary>
    internal static class ZWSkasowane
    {
        internal static DataTable Zwroc(char rodzaj, string kolumny, DateTime dataOd, DateTime dataDo, int filiaId = 0, int kontrId = 0)
        {
            return ZWBaza.ZwrocTabele("select " + kolumny + " from skasowanie s left join kontrahent k on k.kontr_id = s.kontr_id " +
                "left join artykul a on a.art_id = s.art_id left join uzytkownik uu on uu.uzyt_id = s.uzyt_utw " +
                "left join uzytkownik us on us.uzyt_id = s.uzyt_skas where s.rodzaj = @p0 " +
                "and s.data_skasowania::date between @p1::date and @p2::date and (@p3 = 0 or s.filia_id = @p3) " +
                "and (@p4 = 0 or s.kontr_id = @p4) order by s.data_skasowania", rodzaj.ToString(), dataOd, dataDo, filiaId, kontrId);
        }

        /// <summary>
        /// Jak Zwroc, każdy wiersz jako pola rozdzielone '|'; daty jako DateTime.Ticks.
        /// </summary>
        internal static string[] ZwrocLinie(char rodzaj, string kolumny, DateTime dataOd, DateTime dataDo, int filiaId = 0, int kontrId = 0)
        {
            return Zwroc(rodzaj, kolumny, dataOd, dataDo, filiaId, kontrId).AsEnumerable()
                .Select(r => string.Join("|", r.ItemArray.Select(w => w is DateTime data ? data.Ticks.ToString() : w.ToString())))
                .ToArray();
        }
    }
}
