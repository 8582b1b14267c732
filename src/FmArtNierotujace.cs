/*
 * Collects a purchase date range and optional prefix, branch and warehouse filters, and passes
 * them to ZWRaport().RaportNierotujaceArtykuly. The returned table is shown in an embedded
 * FmWynikRaportu, together with a header table and a one-line filter summary. The constructor
 * binds each combo to a dictionary, and each checkbox enables its own combo. Checking the branch
 * box narrows the warehouse list to that branch and, from then on, reloads the list whenever the
 * branch changes.
 */
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public partial class FmArtNierotujace : FmRaportBaza
    {
        public FmArtNierotujace()
        {
            InitializeComponent();
            // The prefix combo is bound before chbPrefiks is unchecked, because binding can fire
            // cbPrefiks_SelectedIndexChanged, which reads SelectedValue.
            cbPrefiks.DataSource = new System.Windows.Forms.BindingSource(Prefiksy.ZwrocPrefiksy(), null);
            cbPrefiks.DisplayMember = "Key";
            cbPrefiks.ValueMember = "Key";
            // The designer leaves these three boxes checked, so setting them false here fires
            // their CheckedChanged handlers. The prefix is cleared to "" and its combo disabled,
            // and the branch handler's unchecked path does not touch cbFilia, which is still
            // unbound at this point.
            chbPrefiks.Checked = false;
            chBFilia.Checked = false;
            chBMagazyn.Checked = false;

            // Filia is still 0 here, so the SelectedIndexChanged raised by binding cbFilia does
            // not reload the warehouse list.
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RAN");
            cbFilia.DataSource = new System.Windows.Forms.BindingSource(_filieZUprawnieniem, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";

            // Starts with the warehouse list not narrowed to any branch.
            cbMagazyn.DataSource = new System.Windows.Forms.BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(false), null);
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";

            cbFilia.Enabled = chBFilia.Checked;
            cbMagazyn.Enabled = chBMagazyn.Checked;
            UstawEtykiety();
        }
        private void UstawEtykiety()
        {
            lblDataOd.Text = $"{Teksty.ZwrocTekst(2121)}:";
            lblDataDo.Text = $"{Teksty.ZwrocTekst(2122)}:";
            chbPrefiks.Text = $"{Teksty.ZwrocTekst(140)}:";
            chBFilia.Text = $"{Teksty.ZwrocTekst(409)}:";
            chBMagazyn.Text = $"{Teksty.ZwrocTekst(296)}:";
            chbNiezerowe.Text = Teksty.ZwrocTekst(1753);
            btOblicz.Text = Teksty.ZwrocTekst(1234);
            btZamknij.Text = Teksty.ZwrocTekst(750);
            // Both dates start at today, so a default run covers a single day.
            edDataOd.Value = DateTime.Today;
            edDataDo.Value = DateTime.Today;
        }

        private void btOblicz_Click(object sender, EventArgs e)
        {
            string prefiks = "";
            // Holds one chosen branch, or when the branch box is off, null for an admin and every
            // permitted branch key for anyone else.
            int[] filia = null;
            int magazyn = 0;

            if (chbPrefiks.Checked) { prefiks = cbPrefiks.SelectedValue.ToString(); }
            if (chBFilia.Checked)
            {
                filia = new []{(int)cbFilia.SelectedValue};
            }
            else
            {
                filia = CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();
            }
            // magazyn stays 0 when the box is off or the combo has no selection.
            if (chBMagazyn.Checked) { magazyn = cbMagazyn.SelectedValue == null?0:(int)cbMagazyn.SelectedValue; }

            // The progress window stays open across the query and is closed only after the result
            // form is built.
            FmProgressMaly progres = new FmProgressMaly(1);
            progres.Pokaz();

            var dt = new ZWRaport().RaportNierotujaceArtykuly(edDataOd.Value, edDataDo.Value, prefiks, chbNiezerowe.Checked, filia, magazyn);

            // The header has two unnamed string columns, but most rows fill only the first.
            var dtHeader = new DataTable();
            dtHeader.Prefix = TypDanychExport.Header.ToString();
            dtHeader.Columns.Add("", typeof(string));
            dtHeader.Columns.Add("", typeof(string));
            var data = string.Empty;
            // The date row reads "<text 967> : <from> <text 968>: <to>", with the leading space of
            // data separating the two dates.
            data = " " + Teksty.ZwrocTekst(968) +": " + edDataDo.Value.ToShortDateString();
            dtHeader.Rows.Add(new object[] { $"{Teksty.ZwrocTekst(967)} : {edDataOd.Value.ToShortDateString()+data}" });
            // filtr repeats the same filters on one line, each one followed by the separator,
            // including the last.
            var filtr = $"{Teksty.ZwrocTekst(967)}: {edDataOd.Value.ToShortDateString() + data}    |    ";
            if(chbPrefiks.Checked) { dtHeader.Rows.Add(new object[] { $"{Teksty.ZwrocTekst(140)}: {cbPrefiks.SelectedValue.ToString()}" }); filtr += $"{Teksty.ZwrocTekst(140)}: {cbPrefiks.SelectedValue.ToString()}    |    "; }
            if (chbNiezerowe.Checked) { dtHeader.Rows.Add(new object[] { Teksty.ZwrocTekst(1753), "" }); filtr += $"{Teksty.ZwrocTekst(1753)}    |    "; }
            if(chBFilia.Checked) { dtHeader.Rows.Add(new object[] { $"{Teksty.ZwrocTekst(409)}: {cbFilia.Text}" }); filtr += $"{Teksty.ZwrocTekst(409)}: {cbFilia.Text}    |    "; }
            // The header row always shows the combo text, but filtr shows a fixed message when
            // no warehouse is selected.
            if (chBMagazyn.Checked) { dtHeader.Rows.Add(new object[] { $"{Teksty.ZwrocTekst(296)}: {cbMagazyn.Text}" }); filtr += $"{Teksty.ZwrocTekst(296)}: {(cbMagazyn.SelectedValue == null?"brak magazynu !!!":cbMagazyn.Text)}    |    "; }
            
            var f = new FmWynikRaportu(dt, dtHeader, FmRaporty.TypRaportu.ArtykulyNierotujace, filtr);
            progres.Zamknij();
            // The result form is placed as a child of this form's parent container rather than
            // opened as its own window.
            f.TopLevel = false;
            f.Parent = Parent;
            f.BringToFront();
            f.Show();

        }
        private void chbPrefiks_CheckedChanged(object sender, EventArgs e)
        {
            if (chbPrefiks.Checked)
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
            Prefiks = cbPrefiks.SelectedValue.ToString();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            if (chBFilia.Checked)
            {
                // Filia works as a flag: it is set to 1 on the first check and never reset. After
                // that, every branch change reloads the warehouses, even if the box is later
                // unchecked.
                Filia = 1;
                cbMagazyn.DataSource = new System.Windows.Forms.BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(false, (int)cbFilia.SelectedValue), null);
                cbMagazyn.DisplayMember = "Value";
                cbMagazyn.ValueMember = "Key";
            }
            cbFilia.Enabled = chBFilia.Checked;
        }

        private void chBMagazyn_CheckedChanged(object sender, EventArgs e)
        {
            cbMagazyn.Enabled = chBMagazyn.Checked;
        }

        private void cbFilia_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reload happens only once the branch box has been checked at least once.
            if (Filia == 1)
            {
                cbMagazyn.DataSource = new System.Windows.Forms.BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(false, (int)cbFilia.SelectedValue), null);
                cbMagazyn.DisplayMember = "Value";
                cbMagazyn.ValueMember = "Key";
            }
        }
    }
}
