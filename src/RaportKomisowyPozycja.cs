/*
 * Data-only row with an int Lp, a decimal Ilosc, and the strings Prefiks, Indeks, Lokalizacja and
 * Nazwa.
 */
namespace SelroTro.Raporty
{
    public class RaportKomisowyPozycja
    {
        public int Lp { get; set; }
        public string Prefiks { get; set; }
        public string Indeks { get; set; }
        public decimal Ilosc { get; set; }
        public string Lokalizacja { get; set; }
        public string Nazwa { get; set; }
    }
}
