/*
 * Builds the lost-sales report for a date range, with an optional prefix filter and an optional
 * contractor filter. The checkbox handlers keep the Prefiks and Kontr_id fields in step with the
 * controls. An empty prefix and a contractor id of 0 stand for "no filter". On Oblicz the form
 * queries the report gateway with those fields. It then builds a two-column parameter table and a
 * matching header line from the same filters. Finally it shows the result form as a child of this
 * form's parent rather than as its own window.
 */
using System.Data;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Kontrahenci;
using SelroTro.Zwrotnica;
using System;
using SelroTro.Ogolne.Extensions;

namespace SelroTro.Raporty
{
    public partial class FmSprzedazUtracona : Form
    {
        public FmSprzedazUtracona()
        {
            InitializeComponent();

            // Binding the data source already fires SelectedIndexChanged, which sets Prefiks to
            // the first prefix. The prefix's Key serves as both display text and value.
            cbPrefiks.DataSource = new BindingSource(Prefiksy.ZwrocPrefiksy(), null);
            cbPrefiks.DisplayMember = "Key";
            cbPrefiks.ValueMember = "Key";

            // The designer starts both boxes checked without firing their handlers. Unchecking
            // them here runs the handlers, which reset Prefiks to "" and Kontr_id to 0 and disable
            // the inputs.
            chbPrefiks.Checked = false;
            chbKontrahent.Checked = false;
        }

        /// <summary>
        /// A value of 0 means no contractor filter is sent.
        /// </summary>
        int Kontr_id;
        /// 
        /// OBSLUGA KONTROLEK
        /// 

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            //Szukamy kontrahenta
            if (chbKontrahent.Checked == true)
            {
                FmWyborKontr wybor = new FmWyborKontr(0);
                if (wybor.ShowDialog() != DialogResult.OK)
                {
                    // Unchecking here re-enters this handler through its else branch, which clears
                    // the id and the text box.
                    chbKontrahent.Checked = false;
                    return;
                }
                CLKontrahent wybrany_Kontrahent = wybor.ZwrocWybranegoKontrahenta();
                edKontrahent.Text = wybrany_Kontrahent.Skrot;
                Kontr_id = wybrany_Kontrahent.Kontr_id;
            }
            else
            {
                Kontr_id = 0;
                edKontrahent.Clear();
            }
            edKontrahent.Enabled = chbKontrahent.Checked;
     
        }

        string Prefiks;

        private void chbPrefiks_CheckedChanged(object sender, EventArgs e)
        {
            //Aktywujemy combo
            if (chbPrefiks.Checked == true)
            {
                Prefiks = cbPrefiks.SelectedValue.ToString();
            }
            else
            {
                Prefiks = "";
            }
            cbPrefiks.Enabled = chbPrefiks.Checked;
        }

        private void cbPrefiks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps Prefiks tracking the combo's selection while the filter is on.
            Prefiks = cbPrefiks.SelectedValue.ToString();
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            ZWRaport zwR = new ZWRaport();
            var pr = new FmProgressMaly();
            pr.Pokaz();

            //**********************
            //wywołanie raportu
            var dt=zwR.RaportUtraconaSprzedaz(edDataOd.Value, edDataDo.Value, Prefiks, Kontr_id);
            // Holds label/value rows describing the parameters used. drukDo repeats the same
            // entries, joined by "    |    ", as a single header line for printing.
            DataTable dtParam = new DataTable();
            dtParam.Prefix = TypDanychExport.EANY.ToString();
            dtParam.Columns.Add("", typeof(string));
            dtParam.Columns.Add("", typeof(string));
            dtParam.Rows.Add("Data od : ", edDataOd.Value.ToShortDateString());
            dtParam.Rows.Add("Data do : ", edDataDo.Value.ToShortDateString());
            string drukDo = "Data od : " + edDataOd.Value.ToShortDateString() + "    |    Data do : " + edDataDo.Value.ToShortDateString() + "    |    ";
            if (chbPrefiks.Checked == true)
            {
                dtParam.Rows.Add("Prefiks : ",cbPrefiks.SelectedValue.ToString());
                drukDo += "Prefiks : " + cbPrefiks.SelectedValue.ToString() + "    |    ";
            }
            if (chbKontrahent.Checked == true)
            {
                dtParam.Rows.Add("Kontrahent : ", edKontrahent.Text);
                drukDo += "Kontrahent : " + edKontrahent.Text + "    |    ";
            }

            var raport = new FmWynikRaportu(dt, dtParam, FmRaporty.TypRaportu.UtraconaSprzedaz, drukDo);
            pr.Zamknij();
            // Setting TopLevel to false is needed before the result form can be placed in this
            // form's parent container.
            raport.TopLevel = false;
            raport.Parent = this.Parent;
            raport.BringToFront();
            raport.Show();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
