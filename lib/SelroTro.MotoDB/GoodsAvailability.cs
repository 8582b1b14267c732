using System;

namespace SelroTro.MotoDB
{
    /// <summary>
    /// Które artykuły (aktywne, nieaktywne) obejmuje raport stanów.
    /// </summary>
    [Flags]
    public enum GoodsAvailability
    {
        Active = 1,
        Inactive = 2
    }
}
