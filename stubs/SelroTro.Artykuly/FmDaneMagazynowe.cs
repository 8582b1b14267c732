// Stands in for the per-warehouse article data window of the ERP's Articles module (SelroTro.Artykuly), which is not part of this repository.
// It shows the article's stock in the warehouses of the branch; in Tryb.Edycja it saves the minimum and maximum stock of the article's warehouse.
using System;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    public partial class FmDaneMagazynowe : Form
    {
        private readonly CLArtykul _artykul;

        public FmDaneMagazynowe(CLArtykul artykul, CLArtykulMagazyn magazyn, int filiaId, CLArtykul.Tryb tryb)
        {
            InitializeComponent();
            _artykul = artykul;
            Text = "Dane magazynowe " + artykul.PrefiksIndeks + " " + artykul.Nazwa;
            dgvStany.DataSource = ZWBaza.ZwrocTabele(
                "select m.nazwa as \"Magazyn\", am.stan_calkowity as \"Stan\", am.stan_rezerwacji as \"Rezerwacje\", " +
                "am.stan_wz as \"Na WZ\", am.stan_minimalny as \"Stan min.\", am.stan_maksymalny as \"Stan maks.\", " +
                "am.lokalizacja as \"Lokalizacja\" from artykul_magazyn am join magazyn m on m.nr_magazynu = am.nr_magazynu " +
                "where am.art_id = @p0 and m.filia_id = @p1 order by m.nr_magazynu", artykul.Art_id, filiaId);
            gbMinMax.Text = (string)ZWBaza.ZwrocWartosc("select nazwa from magazyn where nr_magazynu = @p0", artykul.NrMagazynu);
            edStanMin.Value = magazyn.StanMin;
            edStanMax.Value = magazyn.StanMax;
            gbMinMax.Enabled = btZapisz.Visible = tryb == CLArtykul.Tryb.Edycja;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            ZWBaza.Wykonaj("update artykul_magazyn set stan_minimalny = @p0, stan_maksymalny = @p1 where art_id = @p2 and nr_magazynu = @p3",
                edStanMin.Value, edStanMax.Value, _artykul.Art_id, _artykul.NrMagazynu);
            DialogResult = DialogResult.OK;
        }
    }
}
