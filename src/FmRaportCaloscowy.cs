/*
 * Collects a date range, optional branch and warehouse filters and a services-margin flag, then
 * builds a whole-period report and shows it in a result form placed inside this form's parent. The
 * branch and warehouse combo boxes are filled from id-to-name dictionaries and are enabled only
 * while their check boxes are ticked. A zero id means that filter is off. On calculate, the report
 * data, a two-column header table, a one-line summary string and the opening and closing net stock
 * values go together to the result form.
 */
using SelroTro.Komponenty;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.RaportyWydruki;
using SelroTro.Zwrotnica;
using System;
using System.Data;
using System.Windows.Forms;

namespace SelroTro.Raporty
{
    public partial class FmRaportCaloscowy : Form
    {
        public FmRaportCaloscowy()
        {
            InitializeComponent();

            // The BindingSource wraps the dictionary so that DisplayMember "Value" shows the name
            // and ValueMember "Key" yields the int id that the click handler casts.
            cbFilia.DataSource = new BindingSource(CLListaFilii.ZwrocSlownikIdSkrot(), null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";

            cbMagazyn.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(), null);
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            //Robimy walizkę danych, obliczamy raport, wrzucamy do walizki dane raportu
            ZWRaport _raport = new ZWRaport();

            ZWObroty _obroty = new ZWObroty();

            FmProgressMaly _progress = new FmProgressMaly();
            _progress.Pokaz();

            // Zero means no branch filter and is passed as is to the report and stock queries, so
            // an unticked box ignores whatever the combo box shows.
            int filiaId = 0;
            if (chBFilia.Checked)
            {
                filiaId = (int)cbFilia.SelectedValue;
            }

            int magazynId = 0;
            if (chbMagazyn.Checked)
            {
                magazynId = (int)cbMagazyn.SelectedValue;
            }

            string[] myRapData = _raport.RaportCalosciowy(edDataOd.Value, edDataDo.Value, filiaId, magazynId, chbUwzgledniajMarzeZaUslugi.Checked);

            DataTable dtRaport = new DataTable();
            dtRaport.Prefix = TypDanychExport.RaportKalosciowy.ToString();
            dtRaport.Columns.Add("", typeof(string));
            dtRaport.Columns.Add("", typeof(string));

            dtRaport.Rows.Add("Data od : ", edDataOd.Value.ToShortDateString());
            dtRaport.Rows.Add("Data do : ", edDataDo.Value.ToShortDateString());

            // Repeats the header rows as one line, with each segment ending in the separator so
            // that more segments can be appended.
            string daneDoZestawien = "Data od : " + edDataOd.Value.ToShortDateString() + "    |    Data do : " + edDataDo.Value.ToShortDateString() + "    |    ";

            // Only the branch gets a header row and summary segment; the warehouse filter adds
            // neither.
            if (filiaId != 0)
            {
                dtRaport.Rows.Add("Filia : ", CLListaFilii.ZwrocSlownikIdSkrot()[filiaId]);
                daneDoZestawien += "Filia : " + CLListaFilii.ZwrocSlownikIdSkrot()[filiaId] + "    |    ";
            }

            // Opening stock is read on the day before the start date and closing stock on the end
            // date, both cut to midnight; a range from the 10th to the 20th reads the 9th and the
            // 20th. Only element 0 of each returned array is used.
            decimal _pierwszyArtykul = _obroty.ZwrocMagazynNetto(edDataOd.Value.AddDays(-1).Date, filiaId, magazynId)[0];
            decimal _ostatniArtykul = _obroty.ZwrocMagazynNetto(edDataDo.Value.Date, filiaId, magazynId)[0];

            FmWynikRaportu _wynikRaportu = new FmWynikRaportu(myRapData, dtRaport, FmRaporty.TypRaportu.RaportCalosciowy,
                daneDoZestawien, new decimal[] { _pierwszyArtykul, _ostatniArtykul }, chbUwzgledniajMarzeZaUslugi.Checked);

            _progress.Zamknij();

            // With TopLevel off, the result form can be parented to this form's container instead
            // of opening as its own window.
            _wynikRaportu.TopLevel = false;
            _wynikRaportu.Parent = this.Parent;
            _wynikRaportu.BringToFront();
            _wynikRaportu.Show();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            cbFilia.Enabled = chBFilia.Checked;
        }

        private void chbMagazyn_CheckedChanged(object sender, EventArgs e)
        {
            cbMagazyn.Enabled = chbMagazyn.Checked;
        }
    }
}
