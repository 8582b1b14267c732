namespace SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums
{
    /// <summary>
    /// Dokumenty sprzedaży liczone w raporcie sprzedaży grupy towarowej.
    /// </summary>
    public enum ProductGroupsSalesReportDocumentsTypeConstraint
    {
        All,
        InvoiceOnly,
        ReceiptOnly,
        InvoiceAndReceipt
    }
}
