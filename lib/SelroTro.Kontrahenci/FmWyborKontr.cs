/*
 * Dialog that lists contractors from the database, filtered by the kind chosen at construction and
 * by the search text, requerying on every keystroke. OK or a double-click on a row builds a
 * CLKontrahent from the current row and closes with DialogResult.OK. The caller then reads it with
 * ZwrocWybranegoKontrahenta, which stays null after Anuluj or Wszyscy.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Kontrahenci
{
    /// <summary>
    /// Wybór kontrahenta. typKontrahenta: 0 wszyscy, 1 odbiorcy, 2 dostawcy. OK zwraca wybranego,
    /// "Wszyscy" (DialogResult.Ignore) - żadnego.
    /// </summary>
    public partial class FmWyborKontr : Form
    {
        /// <summary>
        /// Indexed by typKontrahenta, where null means no kind filter; a value outside 0 to 2
        /// throws in the constructor.
        /// </summary>
        private static readonly string[] Rodzaje = { null, "O", "D" };

        private readonly string _rodzaj;
        private CLKontrahent _wybrany;

        public FmWyborKontr(int typKontrahenta)
        {
            InitializeComponent();
            dgvKontrahenci.AutoGenerateColumns = false;
            _rodzaj = Rodzaje[typKontrahenta];
            Szukaj();
        }

        public CLKontrahent ZwrocWybranegoKontrahenta()
        {
            return _wybrany;
        }

        private void Szukaj()
        {
            dgvKontrahenci.DataSource = ZWBaza.ZwrocTabele(CLKontrahent.Zapytanie +
                " where (@p0::char is null or k.rodzaj = @p0) and (k.skrot ilike @p1 or k.nazwa ilike @p1 or k.fiks ilike @p1)" +
                " order by k.skrot", _rodzaj, "%" + edSzukaj.Text + "%");
        }

        private void edSzukaj_TextChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dgvKontrahenci.CurrentRow == null)
                return;
            _wybrany = new CLKontrahent(((DataRowView)dgvKontrahenci.CurrentRow.DataBoundItem).Row);
            DialogResult = DialogResult.OK;
        }

        private void dgvKontrahenci_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header row have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                btOK_Click(sender, e);
        }
    }
}
