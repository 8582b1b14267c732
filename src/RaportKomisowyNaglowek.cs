/*
 * Holds one string, the selected document's number, for the RaportKomisowy header.
 */
namespace SelroTro.Raporty
{
    public class RaportKomisowyNaglowek
    {
        public string WybranyDokumentNumer { get; set; }
    }
}
