/*
 * Builds a report of document payments over a date range, optionally narrowed to one payment
 * method, one counterparty and one branch, and shows it in a result form placed in this form's
 * parent. The branch list holds only the branches the current user is permitted for under "RDP",
 * and the same dictionary limits the query when no single branch is chosen. Ticking the
 * counterparty box opens a picker and stores the chosen id in Kontr_id, which the calculate
 * handler sends as a filter, with zero meaning none. A failure during calculation closes the
 * progress window and shows the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public partial class FmRaportDokumentyPlatnosc : Form
    {
        /// <summary>
        /// Id of the picked counterparty; it is zero while the counterparty filter is off and is
        /// reset whenever the box is unticked.
        /// </summary>
        private int Kontr_id;
        /// <summary>
        /// Maps branch id to short name for the branches the user may report on; it fills the combo
        /// box and supplies the default branch list.
        /// </summary>
        Dictionary<int, string> _filieZUprawnieniem;
        public FmRaportDokumentyPlatnosc()
        {
            InitializeComponent();

            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RDP");

            cbFilia.DataSource = new BindingSource(_filieZUprawnieniem, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";

            cbSposobPlatnosci.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
            cbSposobPlatnosci.DisplayMember = "Value";
            cbSposobPlatnosci.ValueMember = "Key";

            // Both boxes start unticked, so their inputs stay disabled as set in the designer.
            chbSposobPlatnosci.Checked = false;
            chbKontrahent.Checked = false;

            this.Text = "Raport płatności dokumentów";
        }

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            // If the picker is cancelled, unticking the box re-enters this handler through the
            // else branch, which clears the id and text and disables the text box before the
            // return.
            if (chbKontrahent.Checked)
            {
                FmWyborKontr _wyborKontr = new FmWyborKontr(0);

                if (_wyborKontr.ShowDialog() != DialogResult.OK)
                {
                    chbKontrahent.Checked = false;
                    return;
                }

                CLKontrahent _kontr = _wyborKontr.ZwrocWybranegoKontrahenta();
                edKontrahent.Text = _kontr.Skrot;
                Kontr_id = _kontr.Kontr_id;
            }
            else
            {
                Kontr_id = 0;
                edKontrahent.Clear();
            }
            // Runs after either branch, so the text box is enabled exactly while a counterparty is
            // picked.
            edKontrahent.Enabled = chbKontrahent.Checked;
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            ZWRaport _raport = new ZWRaport();

            FmProgressMaly _progress = new FmProgressMaly();
            _progress.Pokaz();
            try
            {
                // One branch when ticked; otherwise admins pass null, with no branch list, and
                // other users pass every branch key they are permitted for, so non-admins stay
                // limited to those branches.
                int[] filieId = null;
                if (chBFilia.Checked)
                {
                    filieId = new int[] { (int)cbFilia.SelectedValue };
                }
                else
                {
                    filieId = CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();
                }

                int sposobPlatId = 0;
                if (chbSposobPlatnosci.Checked)
                {
                    sposobPlatId = (int)cbSposobPlatnosci.SelectedValue;
                }

                // The dates are passed with .Date, so the time of day set in the pickers is
                // dropped.
                DataTable dt = _raport.ZwrocRaportDokumentyPlatnosc(edDataOd.Value.Date, edDataDo.Value.Date, Kontr_id, filieId, sposobPlatId);

                DataTable dtRaport = new DataTable();

                dtRaport.Prefix = TypDanychExport.RaportRoznic.ToString();

                dtRaport.Columns.Add("", typeof(string));
                dtRaport.Columns.Add("", typeof(string));

                dtRaport.Rows.Add("Data od : ", edDataOd.Value.ToShortDateString());
                dtRaport.Rows.Add("Data do : ", edDataDo.Value.ToShortDateString());

                string daneDoZestawien = 
                    "Data od : " + edDataOd.Value.ToShortDateString() + 
                    "    |    Data do : " + edDataDo.Value.ToShortDateString() + "    |    ";

                // Header rows and summary segments are added only for active filters, in this
                // order: payment method, counterparty, branch. Names are looked up again by the
                // selected id in the same dictionaries that fill the combo boxes.
                if (chbSposobPlatnosci.Checked)
                {
                    dtRaport.Rows.Add("Sposób płatności : ", SposobPlatnosci.ZwrocNazwySposobyPlatnosci()[(int)cbSposobPlatnosci.SelectedValue]);
                    daneDoZestawien += "Sposób płatności : " + SposobPlatnosci.ZwrocNazwySposobyPlatnosci()[(int)cbSposobPlatnosci.SelectedValue] + "    |    ";
                }

                if (chbKontrahent.Checked)
                {
                    dtRaport.Rows.Add("Kontrahent : ", edKontrahent.Text);
                    daneDoZestawien += "Kontrahent : " + edKontrahent.Text + "    |    ";
                }
                if (chBFilia.Checked)
                {
                    dtRaport.Rows.Add("Filia: ", CLListaFilii.ZwrocSlownikIdSkrot()[(int)cbFilia.SelectedValue]);
                    daneDoZestawien += "Filia: " + CLListaFilii.ZwrocSlownikIdSkrot()[(int)cbFilia.SelectedValue] + "    |    ";
                }

                FmWynikRaportu _wynikRaportu = new FmWynikRaportu(dt, dtRaport, FmRaporty.TypRaportu.DokumentyPlatnosci, daneDoZestawien);

                _progress.Zamknij();

                _wynikRaportu.TopLevel = false;
                _wynikRaportu.Parent = this.Parent;
                _wynikRaportu.BringToFront();
                _wynikRaportu.Show();
            }
            catch (Exception ex)
            {
                // Any failure in the query or table building lands here; the progress window is
                // closed first so that it does not stay on screen.
                _progress.Zamknij();
                MessageBox.Show(ex.Message);
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chbSposobPlatnosci_CheckedChanged(object sender, EventArgs e)
        {
            // The combo box is usable only while ticked, matching the calculate handler, which
            // reads its value only then.
            cbSposobPlatnosci.Enabled = chbSposobPlatnosci.Checked;
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            cbFilia.Enabled = chBFilia.Checked;
        }
    }
}
