/*
 * Filter dialog for the receivables summary report: the user picks an optional contractor, an
 * optional branch, active-only and an account manager, then Oblicz asks ZWRaport for the data. The
 * filters are collected into a branch id array, a manager id and the stored contractor id, and the
 * chosen filters are also described in a two-column table and a text line. The result form is
 * opened inside this form's parent container rather than as its own window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Komponenty;
using SelroTro.Kontrahenci;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmWierzytelnosciZestawienie : Form
    {
        /// <summary>
        /// Id of the contractor picked through FmWyborKontr; 0 means no contractor filter.
        /// </summary>
        private int Kontr_id;
        private FmRaporty.TypRaportu typRaportu;
        private CLAkcja anWidokWszystkich;
        /// <summary>
        /// Branches, keyed by id, for which the current user holds the permission passed in the
        /// constructor; they feed cbFilia and limit non-admin reports.
        /// </summary>
        private Dictionary<int, string> _filieZUprawnieniem;

        public FmWierzytelnosciZestawienie()
        {
            InitializeComponent();
            typRaportu = FmRaporty.TypRaportu.WierzytelnosciZest;
            anWidokWszystkich = new CLAkcja("KWK");
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RWY");

            // A BindingSource over the dictionary exposes KeyValuePair items, so the branch name
            // is displayed and the branch id becomes SelectedValue.
            cbFilia.DataSource = new BindingSource(_filieZUprawnieniem, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";

            // The designer starts this box checked, so setting it false raises
            // chbKontrahent_CheckedChanged, which resets Kontr_id, clears the text box and
            // disables it.
            chbKontrahent.Checked =  false;
            Text = "Raport Wierzytelności (zestawienie)";

            UstawUprawnienia();
            WypelnijCombo();
        }

        private void WypelnijCombo()
        {
            cbObsluga.DataSource = new BindingSource(Obsluga.ZwrocObslugujacych(), null);
            cbObsluga.DisplayMember = "Value";
            cbObsluga.ValueMember = "Key";
        }

        private void UstawUprawnienia()
        {
            // Without the view-all action the manager group is locked to the "selected manager"
            // option.
            if (!anWidokWszystkich.Enabled)
            {
                cbObsluga.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
                this.rdWybranyOpiekun.Checked = true;
                cbObsluga.Enabled = false;
                grOpiekuni.Enabled = false;
            }
            else
            {
                cbObsluga.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
                cbObsluga.Enabled = true;
                grOpiekuni.Enabled = true;
            }
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            ZWRaport dane = new ZWRaport();
            FmProgressMaly f = new FmProgressMaly();
            f.Pokaz();
            int[] filie = null;
            if (chBFilia.Checked)
            {
              filie = new[] {(int) cbFilia.SelectedValue};
            }
            else
            {
              // Admins pass null instead of a list; other users get every branch they hold the
              // permission for.
              filie = CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();
            }

            int opiekun = 0;

            // The manager id sent to the report is 0 for "all managers". For "selected manager" it
            // is the chosen id, and a chosen value of 0 is replaced by the current user's id.
            if (rbWszyscyOpiekunowie.Checked)
            {
                opiekun = 0;
            }
            if (rdWybranyOpiekun.Checked == true)
            {
                // The cast assumes the combo keys are int.
                if ((int)cbObsluga.SelectedValue != 0)
                {
                    opiekun = (int)cbObsluga.SelectedValue;
                }
                else
                {
                    opiekun = CLUzytkownik.Uzytkownik.Uzyt_id;
                }
            }
            DataTable dt = dane.ZwrocWierzytelnosciZestawienieRaport(Kontr_id,filie,chbAktywni.Checked,opiekun);

            // The columns get empty names, which DataTable replaces with default names; Prefix
            // carries the export type name.
            DataTable dtFiltr = new DataTable();
            dtFiltr.Prefix = TypDanychExport.TXT.ToString();
            dtFiltr.Columns.Add("", typeof(string));
            dtFiltr.Columns.Add("", typeof(string));

            string filtr = "";

            if (chBFilia.Checked == true)
            {
                dtFiltr.Rows.Add("Filia : ", CLListaFilii.ZwrocSlownikIdSkrot()[(int)cbFilia.SelectedValue]);
                filtr += "Filia : " + CLListaFilii.ZwrocSlownikIdSkrot()[(int)cbFilia.SelectedValue] + "    |    ";
            }

            if (chbKontrahent.Checked == true)
            {
                dtFiltr.Rows.Add("Kontrahent : ", edKontrahent.Text);
                filtr += "Kontrahent : " + edKontrahent.Text + "    |    ";
            }

            // The progress window is closed before the result form is shown.
            FmWynikRaportu wynikRaportu = new FmWynikRaportu(dt, dtFiltr ,typRaportu, filtr);
            f.Zamknij();
            // With TopLevel off, the result form can be parented into the same container as this
            // dialog.
            wynikRaportu.TopLevel = false;
            wynikRaportu.Parent = Parent;
            wynikRaportu.BringToFront();
            wynikRaportu.Show();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checking the box opens the contractor picker at once; cancelling the picker unchecks the
        /// box, and that nested event takes the reset branch.
        /// </summary>
        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (chbKontrahent.Checked)
            {
                FmWyborKontr wybor = new FmWyborKontr(0);
                if (wybor.ShowDialog() != DialogResult.OK)
                {
                    chbKontrahent.Checked = false;
                    return;
                }
                CLKontrahent kontr = wybor.ZwrocWybranegoKontrahenta();
                edKontrahent.Text = kontr.Skrot;
                Kontr_id = kontr.Kontr_id;

                // A chosen contractor clears "active only", so the report is not limited to active
                // contractors.
                if (Kontr_id != 0)
                {
                    chbAktywni.Checked = false;
                }
            }
            else
            {
                Kontr_id = 0;
                edKontrahent.Clear();
            }
            edKontrahent.Enabled = chbKontrahent.Checked;
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            cbFilia.Enabled = chBFilia.Checked;
        }

        private void rbWszyscyOpiekunowie_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWszyscyOpiekunowie.Checked)
            {
                cbObsluga.Enabled = false;

                lbOpiek.Text = "( Brak opiekuna )";
            }
        }

        private void rdWybranyOpiekun_CheckedChanged(object sender, EventArgs e)
        {
            if (rdWybranyOpiekun.Checked)
            {
                cbObsluga.Enabled = true;
            }

            // Index 0 is the first combo entry, for which the label shows the current user's name
            // instead of the entry text.
            if (cbObsluga.SelectedIndex.ToString() == "0")
            {
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
            }
            else
            {
                lbOpiek.Text = "(" + cbObsluga.Text + ")";
            }
        }

        /// <summary>
        /// Keeps the manager label in step with the combo; the same rule appears in
        /// rdWybranyOpiekun_CheckedChanged.
        /// </summary>
        private void cbObsluga_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbObsluga.SelectedIndex.ToString() == "0")
            {
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
            }
            else
            {
                lbOpiek.Text = "(" + cbObsluga.Text + ")";
            }
        }
    }
}
