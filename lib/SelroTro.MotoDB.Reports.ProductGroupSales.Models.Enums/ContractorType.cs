namespace SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums
{
    /// <summary>
    /// Pochodzenie klientów: krajowi, unijni, spoza Unii.
    /// </summary>
    public enum ContractorType
    {
        Domestic,
        UE,
        NonUE
    }
}
