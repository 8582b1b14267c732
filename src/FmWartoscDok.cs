/*
 * Lets the user pick a date range, an optional branch and document kinds, then runs
 * ZWRaport.RaportWartoscDokumentow. It passes the table and a description of the chosen criteria
 * to KryteriaRaportu for display. The branch list comes from the user's branches with the RWD
 * permission. When no branch is picked, that list also limits queries for non-admins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmWartoscDok : Form
    {
        private Dictionary<int, string> _filieZUprawnieniem;

        public FmWartoscDok()
        {
            InitializeComponent();

            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RWD");
            cbFilia.DataSource = new BindingSource(_filieZUprawnieniem, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            // Builds a flag set from the three checkboxes. For example, invoices and ZD checked
            // gives fakturyParagony | ZD, and with none checked the value stays puste.
            FmDokumentySprzed.WybraneDokumenty dokumenty = FmDokumentySprzed.WybraneDokumenty.puste;
            if (chbFakturyParagony.Checked)
                dokumenty |= FmDokumentySprzed.WybraneDokumenty.fakturyParagony;
            if (chbPZ.Checked)
                dokumenty |= FmDokumentySprzed.WybraneDokumenty.PZ;
            if (chbZD.Checked)
                dokumenty |= FmDokumentySprzed.WybraneDokumenty.ZD;

            // Bez wybranej filii administrator widzi wszystkie, inny użytkownik filie z prawem RWD.
            int[] filie;
            if (chBFilia.Checked)
                filie = new[] { (int)cbFilia.SelectedValue };
            else
                filie = CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();

            FmProgressMaly pr = new FmProgressMaly();
            pr.Pokaz();
            // The flag set is passed to the report as its integer value.
            DataTable dt = new ZWRaport().RaportWartoscDokumentow(edDataOd.Value, edDataDo.Value, filie, (int)dokumenty);
            pr.Zamknij();

            KryteriaRaportu kryteria = new KryteriaRaportu(edDataOd.Value, edDataDo.Value);
            if (chBFilia.Checked)
                kryteria.Dodaj("Filia : ", cbFilia.Text);
            // Lists the captions of the checked kinds, e.g. "Faktury i paragony, ZD".
            kryteria.Dodaj("Dokumenty : ", string.Join(", ", new[] { chbFakturyParagony, chbPZ, chbZD }.Where(c => c.Checked).Select(c => c.Text)));
            kryteria.PokazWynik(this, dt, FmRaporty.TypRaportu.WartoscDok);
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            cbFilia.Enabled = chBFilia.Checked;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FmWartoscDok_KeyDown(object sender, KeyEventArgs e)
        {
            // This works because the designer sets KeyPreview, so the form sees Escape before the
            // focused control does.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
