/*
 * Exports contractor data to an Excel file or to a semicolon-separated CSV file, filtered by the
 * active-only checkbox and by a caretaker choice. The constructor reads a permission action, and
 * without it the caretaker group is locked to the current user. Both export handlers work out the
 * same caretaker id and pass it, with the active flag and the user's Admin flag, to
 * ZWKontrahent.EksportKontrahentow. They then either wrap the table in a DataSet for CLExport or
 * write the CSV rows themselves. The radio and combo handlers only keep the combo's enabled state
 * and the caretaker label in step with the selection.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SelroTro.Ogolne;
using SelroTro.Zwrotnica;
using SelroTro.ObiektyDanych;

namespace SelroTro.Raporty
{
    public partial class FmEksportKontrahentow : Form
    {
        /// <summary>
        /// Permission action; its Enabled flag decides in UstawUprawnienia whether the caretaker
        /// controls can be changed.
        /// </summary>
        private CLAkcja anWidokWszystkich;

        /// <summary>
        /// Konstruktor klasy FmEksportKontrahentow
        /// </summary>
        public FmEksportKontrahentow()
        {
            InitializeComponent();

            anWidokWszystkich = new CLAkcja("KWK");

            UstawUprawnienia();
            WypelnijCombo();
        }

        /// <summary>
        /// Metoda wypełnienia comba
        /// </summary>
        private void WypelnijCombo()
        {
            //Combo Obsługi
            cbObsluga.DataSource = new BindingSource(Obsluga.ZwrocObslugujacych(), null);
            // The dictionary's Value is shown and its Key becomes SelectedValue, which both export
            // handlers unbox to int.
            cbObsluga.DisplayMember = "Value";
            cbObsluga.ValueMember = "Key";
        }

        /// <summary>
        /// Metoda ustawień uprawnień
        /// </summary>
        private void UstawUprawnienia()
        {
            // Both branches preselect the current user and the "selected caretaker" radio; they
            // differ only in whether the combo and group box stay enabled, so without the
            // permission the export is always tied to the current user.
            if (!(anWidokWszystkich.Enabled))
            {
                cbObsluga.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
                cbObsluga.Enabled = false;
                grOpiekuni.Enabled = false;
                rbWszyscyOpiekunowie.Checked = false;
                rdWybranyOpiekun.Checked = true;
            }
            else
            {
                cbObsluga.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;
                rbWszyscyOpiekunowie.Checked = false;
                rdWybranyOpiekun.Checked = true;
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
                cbObsluga.Enabled = true;
                grOpiekuni.Enabled = true;
            }
        }

        /// <summary>
        /// Metoda obsługi buttona Eksport
        /// </summary>
        private void btEksport_Click(object sender, EventArgs e)
        {
            ZWKontrahent zwKontrahent = new ZWKontrahent();
            DataSet dsRaport = null;
            // The progress window is closed on the success path and in the catch, so it does not
            // stay open after a failure.
            FmProgressMaly frmProgres = new FmProgressMaly();
            try
            {
                frmProgres.Pokaz();
                int Obsluga = 0;
                // The caretaker id is 0 when the all-caretakers radio is checked; otherwise it is
                // the combo value, or the current user's id when that value is 0. For example, a
                // combo value of 15 gives 15, and a combo value of 0 with user id 7 gives 7.
                if (rbWszyscyOpiekunowie.Checked)
                {
                    Obsluga = 0;
                }
                if (rdWybranyOpiekun.Checked)
                {
                    if ((int)cbObsluga.SelectedValue != 0)
                    {
                        Obsluga = (int)cbObsluga.SelectedValue;
                    }
                    else
                    {
                        Obsluga = CLUzytkownik.Uzytkownik.Uzyt_id;
                    }
                
                }

                DataTable tabelaEksport = zwKontrahent.EksportKontrahentow(chbAktywni.Checked, Obsluga, CLUzytkownik.Uzytkownik.Admin);
                tabelaEksport.Prefix = TypDanychExport.EksportKontrahent.ToString();

                CLExport csvExcel = new CLExport();
                dsRaport             = new DataSet("Zestawienie kontrahentów");
                // The progress window is closed before the Excel export call, so it is not shown
                // while that call runs.
                frmProgres.Zamknij();
                // A copy is added because a DataTable can belong to only one DataSet, and adding a
                // table that already has one throws.
                DataTable tabela= tabelaEksport.Copy();
                dsRaport.Tables.Add(tabela);
                
                csvExcel.ExportExcel(new DataSet[] { dsRaport }, "EksportKontrahentow", true, "xls");
            }
            catch
            {
                // Any exception only closes the progress window; unlike the CSV path, no message
                // is shown.
                frmProgres.Zamknij();
            }
        }

        /// <summary>
        /// Metoda obsługi zmiany comba Obsługi
        /// </summary>
        private void cbObsluga_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first combo entry shows the current user's name; any other entry shows the combo
            // text.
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
        /// Metoda obsługi zmiany wyboru Wszyscy Opiekunowie
        /// </summary>
        private void rbWszyscyOpiekunowie_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checked state acts here; the caretaker label is refreshed again by the
            // other radio's handler when it is selected.
            if (rbWszyscyOpiekunowie.Checked)
            {
                cbObsluga.Enabled = false;
                lbOpiek.Text = "( Brak opiekuna )";
            }
        }

        /// <summary>
        /// Metoda obsługi zmiany wyboru Wybrany Opiekun
        /// </summary>
        private void rdWybranyOpiekun_CheckedChanged(object sender, EventArgs e)
        {
            if (rdWybranyOpiekun.Checked)
            {
                cbObsluga.Enabled = true;
            }
            if (cbObsluga.SelectedIndex.ToString() == "0")
            {
                lbOpiek.Text = "(" + CLUzytkownik.Uzytkownik.NazwiskoImie + ")";
            }
            else
            {
                lbOpiek.Text = "(" + cbObsluga.Text  + ")";
            }
        }

        /// <summary>
        /// Metoda obsługi buttona Zamknij
        /// </summary>
        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Metoda obsługi buttona Eksport
        /// </summary>
        private void btCSV_Click(object sender, EventArgs e)
        {
            ZWKontrahent zwKontrahent = new ZWKontrahent();
            FmProgressMaly frmProgres = new FmProgressMaly();
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Pliki CSV (*.csv)|*.csv";
            saveFileDialog.InitialDirectory = CLOgolne.SciezkaRaportow;
            saveFileDialog.RestoreDirectory = true;
            // A cancelled dialog returns before any data is fetched or the progress window is
            // shown.
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            try
            {
                frmProgres.Pokaz();
                int Obsluga = 0;
                if (rbWszyscyOpiekunowie.Checked)
                {
                    Obsluga = 0;
                }
                if (rdWybranyOpiekun.Checked)
                {
                    if ((int)cbObsluga.SelectedValue != 0)
                    {
                        Obsluga = (int)cbObsluga.SelectedValue;
                    }
                    else
                    {
                        Obsluga = CLUzytkownik.Uzytkownik.Uzyt_id;
                    }

                }

                DataTable tabelaEksport = zwKontrahent.EksportKontrahentow(chbAktywni.Checked, Obsluga, CLUzytkownik.Uzytkownik.Admin);
                
                // The header is the column captions joined with semicolons, with the trailing
                // separator cut off. For example, columns Nazwa and NIP give "Nazwa;NIP;" and then
                // "Nazwa;NIP".
                string wiersz = "";
                foreach (DataColumn c in tabelaEksport.Columns)
                {
                    wiersz = wiersz + c.Caption + ";";
                }
                //usuwanie ostatniego znaku (;)
                wiersz = wiersz.Substring(0, wiersz.Length - 1);
                // Passing false overwrites an existing file; Encoding.Default is the system's
                // default encoding rather than explicit UTF-8.
                System.IO.StreamWriter csv = new System.IO.StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.Default);
                csv.WriteLine(wiersz);

                foreach (DataRow rowData in tabelaEksport.Rows)
                {
                    wiersz = "";
                    for (int a = 0; a < tabelaEksport.Columns.Count; a++)
                    {
                        // CR and LF are removed and semicolons become commas, so each value stays
                        // on one line and in one field without quoting. For example, "A;B\r\nC" is
                        // written as "A,BC".
                        wiersz = wiersz + rowData[a].ToString().Replace("\r", "").Replace("\n", "").Replace(';', ',') + ";";
                    }
                    //usuwanie ostatniego znaku (;)
                    wiersz = wiersz.Substring(0, wiersz.Length - 1);
                    csv.WriteLine(wiersz);
                }
                csv.Close();
                frmProgres.Zamknij();
            }
            catch (Exception ex)
            {
                frmProgres.Zamknij();
                // The message includes the exception text, so an unwritable file or a failed query
                // is reported to the user.
                MessageBox.Show("Eksport do pliku CSV nie powiódł się: " + ex.Message, "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
