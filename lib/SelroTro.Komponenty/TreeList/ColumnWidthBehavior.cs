namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Fill: kolumna zajmuje miejsce, które zostaje po prawej stronie listy.
    /// </summary>
    public enum ColumnWidthBehavior
    {
        Normal,
        Fill
    }
}
