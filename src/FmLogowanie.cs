/*
 * Shows a report of user logins and logouts in a paged list view, filtered by a date range and
 * optionally by one user. The constructor sets captions and default filter values, binds the user
 * combo and adds the list columns. It does not load data; the refresh button calls WypelnijListe
 * for that. WypelnijListe queries the login list and writes each row into subitems whose indexes
 * come from LogColumnOrder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmLogowanie : FmRaportBaza
    {
        public FmLogowanie()
        {
            InitializeComponent();
            Text = "Raport logowania użytkowników do PB";
            btZamknij.Text = Teksty.ZwrocTekst(109);
            btOdswiez.Text = Teksty.ZwrocTekst(1444);
            lbDataOd.Text = Teksty.ZwrocTekst(967);
            lbDataDo.Text = Teksty.ZwrocTekst(968);
            cbFiltrUzytk.Text = Teksty.ZwrocTekst(133);

            // Defaults the range to the last 14 days; edDataDo keeps the picker's default of the
            // current date.
            edDataOd.Value = DateTime.Now.AddDays(-14);
            // Called directly to make the combo's enabled state match the checkbox, which starts
            // unchecked, so the combo starts disabled.
            cbFiltrUzytk_CheckedChanged(null, null);
            cbUzytkownik.DataSource = new BindingSource(Uzytkownicy.ZwrocUzytkownikow(), null);
            cbUzytkownik.DisplayMember = "Value";
            cbUzytkownik.ValueMember = "Key";
            // Setting index 0 needs at least one user in the bound list; an empty list makes the
            // ComboBox throw.
            cbUzytkownik.SelectedIndex = 0;
            ZbudujListe();
        }

        private void WypelnijListe()
        {
            ZWUzytkownik uzytk = new ZWUzytkownik();
            Ogolne.FmProgressMaly postepMaly = new Ogolne.FmProgressMaly();
            postepMaly.Pokaz();
            // User id 0 is passed when the filter is off. When it is on, the cast needs the
            // dictionary Key to be a boxed int.
            int uzytId = 0;
            if (cbFiltrUzytk.Checked)
                uzytId = (int)cbUzytkownik.SelectedValue;
            DataTable dt = uzytk.ZwrocListeLogowaniaDoPB(uzytId, edDataOd.Value, edDataDo.Value);
            // The progress window is closed once the query returns, before the list is refilled.
            postepMaly.Zamknij();
            tvLog.BeginUpdate();
            tvLog.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                ContainerListViewItem l_item;
                // An empty-text item is added and its subitems are filled by index. A DBNull field
                // shows as an empty string through ToString.
                l_item = tvLog.Items.Add("");
                l_item.SubItems[(int)LogColumnOrder.NAZWISKO].Text = row["nazwisko_imie"].ToString();
                l_item.SubItems[(int)LogColumnOrder.DATA_LOG].Text = row["data"].ToString();
                l_item.SubItems[(int)LogColumnOrder.DATA_WYLOG].Text = row["data_wylogowania"].ToString();
                l_item.SubItems[(int)LogColumnOrder.KOMP].Text = row["pc"].ToString();
                l_item.SubItems[(int)LogColumnOrder.WERSJA].Text = row["wersja"].ToString();
                l_item.SubItems[(int)LogColumnOrder.WYLOGOWANY].Text = row["wylogowany"].ToString();
                l_item.SubItems[(int)LogColumnOrder.SYSTEM_OPERACYJNY].Text = row["system_operacyjny"].ToString();
            }
            tvLog.EndUpdate();
        }

        /// <summary>
        /// Member order must match the order in which ZbudujListe adds columns, because the values
        /// are used as subitem indexes.
        /// </summary>
        private enum LogColumnOrder
        {
            NAZWISKO,
            DATA_LOG,
            DATA_WYLOG,
            KOMP,
            WERSJA,
            WYLOGOWANY,
            SYSTEM_OPERACYJNY
        }


        private void ZbudujListe()
        {
            tvLog.Columns.Add(Teksty.ZwrocTekst(327), 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.String;
            tvLog.Columns.Add(Teksty.ZwrocTekst(1998), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;
            tvLog.Columns.Add(Teksty.ZwrocTekst(1999), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;
            tvLog.Columns.Add(Teksty.ZwrocTekst(846), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvLog.Columns.Add(Teksty.ZwrocTekst(2000), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvLog.Columns.Add(Teksty.ZwrocTekst(2001), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvLog.Columns.Add("System Operacyjny", 200, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
        }


        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOdswiez_Click(object sender, EventArgs e)
        {
            WypelnijListe();
        }

        private void cbFiltrUzytk_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFiltrUzytk.Checked)
                cbUzytkownik.Enabled = true;
            else
                cbUzytkownik.Enabled = false;
        }

    }
}
