// Stands in for the article's documents window of the ERP's Articles module (SelroTro.Artykuly), which is not part of this repository.
// It lists the warehouse documents (dokument_mag) with a line (pozycja) of the article in the given warehouse.
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    public partial class FmDokumentyArtykuly : Form
    {
        public FmDokumentyArtykuly(CLArtykul artykul, int magazynId)
        {
            InitializeComponent();
            Text = "Dokumenty artykułu " + artykul.PrefiksIndeks + " " + artykul.Nazwa;
            DataTable dokumenty = ZWBaza.ZwrocTabele(
                "select d.numer as \"Numer\", d.rodzaj as \"Rodzaj\", d.data_wystawienia as \"Data wystawienia\", " +
                "k.skrot as \"Kontrahent\", p.ilosc as \"Ilość\", p.cena as \"Cena\", p.rabat as \"Rabat\" " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id left join kontrahent k on k.kontr_id = d.kontr_id " +
                "where p.art_id = @p0 and d.nr_magazynu = @p1 order by d.data_wystawienia desc, d.numer",
                artykul.Art_id, magazynId);
            czySaDokumenty = dokumenty.Rows.Count > 0;
            dgvDokumenty.DataSource = dokumenty;
        }

        public bool czySaDokumenty { get; }
    }
}
