/*
 * Lists checks of an item's stock and price, with the quantity asked for and the stock and price
 * that were given, within the chosen date range. The constructor declares the columns, and
 * ZaladujDane loads the rows from ZWSprzedaz.
 */
using System.Data;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Log sprawdzeń stanu i ceny artykułów przez odbiorców w sklepie internetowym.
    /// </summary>
    public partial class FmZamowieniaInternet : FmRaportLista
    {
        public FmZamowieniaInternet()
        {
            InitializeComponent();
            DodajKolumne(Teksty.ZwrocTekst(232), 130, SortDataType.Date);
            DodajKolumne(Teksty.ZwrocTekst(107), 120);
            DodajKolumnyArtykulu();
            DodajKolumne("Ilość zapytana", 100, SortDataType.Number);
            DodajKolumne("Podany stan", 80, SortDataType.Number);
            DodajKolumne("Podana cena", 90, SortDataType.Number);
        }

        protected override DataTable ZaladujDane()
        {
            // Both picker values are passed as they are, so the data layer decides whether the end
            // date is included.
            return new ZWSprzedaz().ZaladujSprawdzeniaStanuCeny(edDataOd.Value, edDataDo.Value);
        }
    }
}
