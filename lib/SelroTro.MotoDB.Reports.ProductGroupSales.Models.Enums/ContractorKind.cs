namespace SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums
{
    /// <summary>
    /// Rodzaj klientów w raporcie sprzedaży grupy towarowej.
    /// </summary>
    public enum ContractorKind
    {
        All,
        MP,
        BraneMex
    }
}
