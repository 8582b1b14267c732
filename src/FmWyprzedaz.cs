/*
 * Lists sales document lines for items on clearance within the date range of the date panel. The
 * constructor declares the list columns. ZaladujDane supplies the rows from ZWSprzedaz for the
 * chosen range.
 */
using System.Data;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Pozycje dokumentów sprzedaży z okresu z artykułami z wyprzedaży (artykul.wyprzedaz 'T').
    /// </summary>
    public partial class FmWyprzedaz : FmRaportLista
    {
        public FmWyprzedaz()
        {
            InitializeComponent();
            DodajKolumne(Teksty.ZwrocTekst(606), 120);
            DodajKolumne(Teksty.ZwrocTekst(232), 90, SortDataType.Date);
            DodajKolumne(Teksty.ZwrocTekst(107), 120);
            DodajKolumnyArtykulu();
            DodajKolumne(Teksty.ZwrocTekst(234), 70, SortDataType.Number);
            DodajKolumne(Teksty.ZwrocTekst(243), 80, SortDataType.Number);
            DodajKolumne(Teksty.ZwrocTekst(1220), 90, SortDataType.Number);
        }

        protected override DataTable ZaladujDane()
        {
            // The range is passed as the raw values of both date pickers, with no check that the
            // start date is before the end date.
            return new ZWSprzedaz().ZaladujSprzedazWyprzedazy(edDataOd.Value, edDataDo.Value);
        }
    }
}
