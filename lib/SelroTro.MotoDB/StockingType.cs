using System;

namespace SelroTro.MotoDB
{
    /// <summary>
    /// Które zerowe stany (komisowy, dodatkowy) raport stanów pomija.
    /// </summary>
    [Flags]
    public enum StockingType
    {
        OmitCommissionStockWhenZero = 1,
        OmitAdditionalStockWhenZero = 2
    }
}
