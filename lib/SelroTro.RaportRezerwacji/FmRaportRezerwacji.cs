/*
 * The constructor sets up the title and columns and then fills the list. ZaladujDane, which
 * overrides the FmRaportLista base, supplies the rows from ZWSprzedaz.ZaladujRezerwacje for the
 * stored kontrahent id.
 */
using System.Data;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;

namespace SelroTro.RaportRezerwacji
{
    /// <summary>
    /// Otwarte rezerwacje (pozycje RZ) wybranego odbiorcy; bez kontrahenta (null) - wszystkich.
    /// </summary>
    public partial class FmRaportRezerwacji : FmRaportLista
    {
        /// <summary>
        /// This stays 0 when no kontrahent is given, and that 0 is what ZaladujRezerwacje receives.
        /// </summary>
        private readonly int _kontrId;

        public FmRaportRezerwacji(CLKontrahent kontrahent)
        {
            InitializeComponent();
            if (kontrahent != null)
            {
                _kontrId = kontrahent.Kontr_id;
                Text += ": " + kontrahent.Skrot;
            }
            DodajKolumne(Teksty.ZwrocTekst(107), 120);
            DodajKolumnyArtykulu();
            DodajKolumne(Teksty.ZwrocTekst(234), 70, SortDataType.Number);
            DodajKolumne(Teksty.ZwrocTekst(232), 90, SortDataType.Date);
            DodajKolumne(Teksty.ZwrocTekst(296), 120);
            // The list is filled in the constructor after _kontrId is set, so the data is already
            // loaded before the form is shown.
            WypelnijListe();
        }

        protected override DataTable ZaladujDane()
        {
            return new ZWSprzedaz().ZaladujRezerwacje(_kontrId);
        }
    }
}
