/*
 * Lists blocked customers with the reason and date of each block. There is no date range to
 * choose, so the constructor fills the list right after declaring the columns, calling
 * WypelnijListe. ZaladujDane supplies the rows from ZWKontrahent.
 */
using System.Data;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmZablokowaniKontr : FmRaportLista
    {
        public FmZablokowaniKontr()
        {
            InitializeComponent();
            DodajKolumne(Teksty.ZwrocTekst(188), 120);
            DodajKolumne(ProfiResource.Nazwa, 300);
            DodajKolumne("Powód blokady", 300);
            DodajKolumne("Data blokady", 100, SortDataType.Date);
            WypelnijListe();
        }

        protected override DataTable ZaladujDane()
        {
            return new ZWKontrahent().ZaladujZablokowanychKontrahentow();
        }
    }
}
