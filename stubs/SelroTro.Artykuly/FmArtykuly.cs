// Stands in for the article card of the ERP's Articles module (SelroTro.Artykuly), which is not part of this repository.
// It shows the fields of the article ArtNaPoczatek (prefix+index) and its stock in the warehouse set by UstawMagazynFilie.
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    /// <summary>
    /// parametr DetailsPage.GUS otwiera kartę na stronie GUS.
    /// </summary>
    public partial class FmArtykuly : Form
    {
        private const string WgKodu = " where a.prefiks || a.indeks = @p0 order by a.art_id limit 1";

        private int _magazynId;

        public FmArtykuly(object parametr)
        {
            InitializeComponent();
            if (parametr is DetailsPage strona && strona == DetailsPage.GUS)
                tcArtykul.SelectedTab = tpGus;
        }

        public string ArtNaPoczatek { get; set; }

        public void UstawMagazynFilie(int filiaId, int magazynId)
        {
            _magazynId = magazynId;
        }

        private void FmArtykuly_Load(object sender, EventArgs e)
        {
            Text = "Artykuł " + ArtNaPoczatek;
            Wypelnij(lvSzczegoly, "select a.prefiks as \"Prefiks\", a.indeks as \"Indeks\", a.nazwa as \"Nazwa\", " +
                "a.indeks_2 as \"Indeks 2\", a.producent as \"Producent\", a.nr_oryginalu as \"Nr oryginału\", " +
                "a.dostawca_wiodacy as \"Dostawca wiodący\", a.podstawowa_cena_zbytu as \"Cena zbytu\", " +
                "(select oznaczenie from s_jednostka_miary where nr_jednostki_miary = a.nr_jednostki_miary) as \"J.m.\", " +
                "(select symbol from s_stawka_vat where nr_stawki_vat = a.nr_stawki_vat) as \"Stawka VAT\", " +
                "a.aktywny as \"Aktywny\", (select nazwa from magazyn where nr_magazynu = @p1) as \"Magazyn\", " +
                "am.stan_calkowity as \"Stan\", am.stan_rezerwacji as \"Rezerwacje\", am.lokalizacja as \"Lokalizacja\"" +
                " from artykul a left join artykul_magazyn am on am.art_id = a.art_id and am.nr_magazynu = @p1" + WgKodu);
            Wypelnij(lvGus, "select a.kod_gtu as \"Kod GTU\", case a.bez_gtu when true then 'T' when false then 'N' end as \"Bez GTU\", " +
                "case when a.mpp then 'T' else 'N' end as \"MPP\", a.taryfa_celna as \"Taryfa celna\" from artykul a" + WgKodu);
        }

        private void Wypelnij(ListView lista, string sql)
        {
            DataTable dt = ZWBaza.ZwrocTabele(sql, ArtNaPoczatek, _magazynId);
            foreach (DataRow wiersz in dt.Rows)
                foreach (DataColumn kolumna in dt.Columns)
                    lista.Items.Add(new ListViewItem(new[] { kolumna.ColumnName, wiersz[kolumna].ToString() }));
        }
    }
}
