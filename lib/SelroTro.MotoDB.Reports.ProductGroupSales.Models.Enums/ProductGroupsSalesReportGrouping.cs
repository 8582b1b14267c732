namespace SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums
{
    /// <summary>
    /// Grupowanie wierszy raportu sprzedaży grupy towarowej.
    /// </summary>
    public enum ProductGroupsSalesReportGrouping
    {
        ByContractor,
        ByArticle,
        ByContractorAndArticle,
        ProductGroupOneLevel
    }
}
