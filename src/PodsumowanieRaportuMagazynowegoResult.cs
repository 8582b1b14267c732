/*
 * Holds the two decimals read from the summary query; both stay 0 when no row supplies them.
 */
namespace SelroTro.Raporty
{
    public class PodsumowanieRaportuMagazynowegoResult
    {
        public decimal WartoscMagazynu { get; set; }
        public decimal IloscTowaru { get; set; }
    }
}
