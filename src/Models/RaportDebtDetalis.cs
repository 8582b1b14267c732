namespace SelroTro.Raporty.Models
{
    /// <summary>
    /// Parametry raportu szczegółów spłat: rodzaj raportu ("Z..." to zobowiązania), kontrahent
    /// i sposób płatności (-1 = wszystkie).
    /// </summary>
    public class RaportDebtDetalis
    {
        public string RaportType { get; set; }

        public int ContID { get; set; }

        public int PaymentMethodID { get; set; }
    }
}
