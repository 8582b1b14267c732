// Stands in for the supplier chooser of the ERP's Articles module (SelroTro.Artykuly), which is not part of this repository.
// It lists the leading suppliers (id_dostawcy_wiodacego) of the articles to order, all ticked; OK hands back the ticked ones.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Zwrotnica;

namespace SelroTro.Artykuly
{
    /// <summary>
    /// artykuly: wiersze z kolumnami id_dostawcy_wiodacego, ilosc i cena_zakupu_srednia. Artykuły
    /// bez dostawcy w kartotece kontrahentów nie trafiają na listę.
    /// </summary>
    public partial class FmListaDostawcow : Form
    {
        public FmListaDostawcow(DataTable artykuly)
        {
            InitializeComponent();
            int[] dostawcy = artykuly.AsEnumerable().Select(wiersz => wiersz.Field<int>("id_dostawcy_wiodacego")).Distinct().ToArray();
            foreach (DataRow dostawca in ZWBaza.ZwrocTabele(
                "select kontr_id, skrot, nazwa from kontrahent where kontr_id = any(@p0) order by skrot", dostawcy).Rows)
            {
                DataRow[] pozycje = artykuly.Select("id_dostawcy_wiodacego = " + dostawca["kontr_id"]);
                int wiersz = dgvDostawcy.Rows.Add(true, dostawca["skrot"], dostawca["nazwa"], pozycje.Length,
                    pozycje.Sum(pozycja => pozycja.Field<decimal>("ilosc") * pozycja.Field<decimal>("cena_zakupu_srednia")));
                dgvDostawcy.Rows[wiersz].Tag = dostawca["kontr_id"];
            }
        }

        public List<int> ZwrocListeDostawcow()
        {
            return dgvDostawcy.Rows.Cast<DataGridViewRow>()
                .Where(wiersz => (bool)wiersz.Cells[colWybor.Index].Value)
                .Select(wiersz => (int)wiersz.Tag).ToList();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            dgvDostawcy.EndEdit();
            DialogResult = DialogResult.OK;
        }
    }
}
