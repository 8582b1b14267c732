// Stands in for the document lines window of the ERP's Documents module (SelroTro.Dokumenty), which is not part of this repository.
// It lists, read-only, the lines (pozycja) of the warehouse documents issued for the sales document.
using System;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Dokumenty
{
    public partial class FmPozycje : Form
    {
        public FmPozycje(CLDokumentSp dokument, FmDokumenty.TrybDokumentow tryb, bool p3, bool p4, bool p5, bool p6)
        {
            InitializeComponent();
            Text = "Pozycje dokumentu " + dokument.Numer;
            dgvPozycje.DataSource = ZWBaza.ZwrocTabele(
                "select d.numer as \"Dokument mag.\", a.prefiks as \"Prefiks\", a.indeks as \"Indeks\", a.nazwa as \"Nazwa\", " +
                "p.ilosc as \"Ilość\", p.cena as \"Cena\", p.rabat as \"Rabat\" " +
                "from pozycja p join dokument_mag d on d.dokmag_id = p.dokmag_id join artykul a on a.art_id = p.art_id " +
                "where d.doksp_id = @p0 order by d.dokmag_id, p.poz_id", dokument.Doksp_id);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
