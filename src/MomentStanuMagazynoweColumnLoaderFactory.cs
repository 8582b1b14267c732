/*
 * Picks the column loader for a stock moment: PresentMoment gives BiezacaChwilaColumnsLoader and
 * DayBegining gives PoczatekDniaColumnsLoader.
 */
using SelroTro.MotoDB;
using System;

namespace SelroTro.Raporty
{
    public class MomentStanuMagazynoweColumnLoaderFactory
    {
        public static IMomentStanuColumnLoader CreateLoader(int momentstanu)
        {
            switch ((TimeStockReport)momentstanu)
            {
                case TimeStockReport.PresentMoment:
                    return new BiezacaChwilaColumnsLoader();
                case TimeStockReport.DayBegining:
                    return new PoczatekDniaColumnsLoader();
                // Any other value, including an int outside the enum, throws
                // ArgumentOutOfRangeException.
                default:
                    throw new ArgumentOutOfRangeException(nameof(momentstanu), momentstanu, null);
            }
        }
    }
}
