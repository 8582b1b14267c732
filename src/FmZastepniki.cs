/*
 * Lists items that have a replacement item, showing the stock of each item and of its replacement.
 * A checkbox can limit the list to one prefix picked in a combo box. ZaladujDane reads the
 * checkbox state on every load, so the filter takes effect on the next load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Artykuły z zastępnikiem (artykul.id_zastepnika), opcjonalnie z jednego prefiksu; stany to sumy
    /// wszystkich magazynów.
    /// </summary>
    public partial class FmZastepniki : FmRaportLista
    {
        public FmZastepniki()
        {
            InitializeComponent();
            // The combo box is bound to the keys of the prefix collection. Both the displayed text
            // and the selected value are that key.
            cbPrefiks.DataSource = new BindingSource(Prefiksy.ZwrocPrefiksy(), null);
            cbPrefiks.DisplayMember = "Key";
            cbPrefiks.ValueMember = "Key";
            DodajKolumnyArtykulu();
            DodajKolumne("Stan", 70, SortDataType.Number);
            DodajKolumne("Prefiks zastępnika", 110);
            DodajKolumne("Indeks zastępnika", 130);
            DodajKolumne("Nazwa zastępnika", 200);
            DodajKolumne("Stan zastępnika", 100, SortDataType.Number);
        }

        protected override DataTable ZaladujDane()
        {
            // An empty string is passed when the checkbox is unchecked, whatever prefix is still
            // selected in the combo box.
            return new ZWArtykul().ZaladujZastepniki(chbPrefiks.Checked ? Convert.ToString(cbPrefiks.SelectedValue) : "");
        }

        private void chbPrefiks_CheckedChanged(object sender, EventArgs e)
        {
            // The combo box can be used only while the prefix filter is switched on.
            cbPrefiks.Enabled = chbPrefiks.Checked;
        }
    }
}
