namespace SelroTro.MotoDB
{
    /// <summary>
    /// Chwila, na którą liczony jest stan magazynu.
    /// </summary>
    public enum TimeStockReport
    {
        PresentMoment = 0,
        DayBegining = 1
    }
}
