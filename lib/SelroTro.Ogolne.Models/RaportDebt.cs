/*
 * A plain property bag with no logic, so whoever builds the report sets every value. Dates are
 * held as strings rather than DateTime, so callers format and parse them themselves, while amounts
 * are decimals.
 */
namespace SelroTro.Ogolne.Models
{
    /// <summary>
    /// Jedna należność (lub zobowiązanie) raportu szczegółów spłat.
    /// </summary>
    public class RaportDebt
    {
        public int DebtID { get; set; }

        public string DebtNumber { get; set; }

        public string ShippingNumber { get; set; }

        public int DocSpID { get; set; }

        public string SupplierFvNr { get; set; }

        public string KontShot { get; set; }

        public string KontNip { get; set; }

        public string KontFiks { get; set; }

        public decimal PLNValue { get; set; }

        public decimal Value { get; set; }

        public string CreateDate { get; set; }

        public string DeadlineDate { get; set; }

        public decimal Netto { get; set; }

        public decimal Vat { get; set; }

        public string Comments { get; set; }

        /// <summary>
        /// Repaid, RepaidDate and RepaidValue are independent properties, and nothing here keeps
        /// them consistent with one another.
        /// </summary>
        public bool Repaid { get; set; }

        public string RepaidDate { get; set; }

        public decimal RepaidValue { get; set; }

        public int FiliaID { get; set; }

        public int NrPaymentMethod { get; set; }
    }
}
