/*
 * Collects the report's filters (date range, date type, optional prefixes, a supplier list and
 * several flags), passes them to ZWRaport().RaportZestawieniZakupow and sends the returned
 * DataTable either to a result window or to a CSV export. Which output is used depends on
 * pokazFormatke, which each button sets before calling Generuj_Dane. The supplier list lives in
 * listaKontrahent; the picker, file load and remove actions change it, and WczytajKontrahentow
 * copies it into the list view. maneger_uzyt_id is passed to the report and is set by the
 * constructor or by the "only my articles" checkbox.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using SelroTro.Ogolne;
using SelroTro.Komponenty;
using System.Data;
using SelroTro.Formatki;
using System.Text;
using SelroTro.Dostawy;
using SelroTro.ObiektyDanych;
using PBR.Common.Controls;
using SelroTro.FormatkiOgolne;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Prezentacja zestawienia zakupów dla handlu
    /// </summary>
    public partial class FmZestawienieZakupow : Form
    {
        /// <summary>
        /// Also the first item of cbTypDaty; Generuj_Dane compares the combo text with this
        /// constant, so any other item, such as the second one, sends false as the date-mode flag.
        /// </summary>
        private const string def_sWgDatyZakupu = "Data zakupu";
        /// <summary>
        /// Passed to the report as is; it stays 0 unless the constructor or
        /// chTylkoMoje_CheckedChanged sets it to the current user's id.
        /// </summary>
        private int maneger_uzyt_id = 0;

        private DataRow[] drAtrybuty;

        /// <summary>
        /// Keyed by Kontr_id with Skrot as the value; every path that adds checks ContainsKey
        /// first, so an id appears once and keeps its first name.
        /// </summary>
        private Dictionary<int, string> listaKontrahent = new Dictionary<int, string>();

        /// <summary>
        /// Must be set before Generuj_Dane: true shows the result window, false exports to CSV.
        /// </summary>
        private bool pokazFormatke = false;
        //panel wielkość
        private System.Drawing.Size _wielkoscPaneluZIndeksami;

        public FmZestawienieZakupow()
        {
            InitializeComponent();
            // Selects the first date type, so bDlaWgDatyZakupu is true until the user changes it.
            this.cbTypDaty.SelectedIndex = 0;

            // For profile number 284 the id is fixed to the current user and the panel is hidden,
            // so the filter cannot be switched off; setting Checked also raises
            // chTylkoMoje_CheckedChanged, which assigns the same id again.
            if (CLUzytkownik.Uzytkownik.NrProfilu == 284)
            {
                this.maneger_uzyt_id = CLUzytkownik.Uzytkownik.Uzyt_id;
                pnlTylkoMojeArtykuly.Visible = false;
                kliniaManagerUzytId.Visible = false;
                chTylkoMoje.Checked = true;
            }

            // The designer size is kept so that the end-of-selection callback can restore it
            // exactly after the prefix picker has enlarged the panel.
            _wielkoscPaneluZIndeksami = new System.Drawing.Size(panel1.Size.Width, panel1.Size.Height);
            prefiksy.ZapiszPrefiksy = ZmianaWielkosciKoniecWyboru;
            prefiksy.WybierzPrefiksy = ZmianaWielkosciWyborPrefiksu;
        }

        #region Struktury w celu ustawienie odpowiedniej wielkości formatki podczas wyboru prefiksów

        //Po akceptacji prefisków panel do indeksów wraca na miejsce
        private void ZmianaWielkosciKoniecWyboru(object sender, EventArgs args)
        {
            // Restores the saved size and turns Enter and the action buttons back on once prefix
            // selection ends.
            panel1.Size = _wielkoscPaneluZIndeksami;
            AcceptButton = btGeneruj;
            chbPrefiks.Enabled = true;
            btGeneruj.Enabled = true;
            btCSV.Enabled = true;
        }

        //Powiększenie panelu do indeksów po wejściu na wybór prefiksów
        private void ZmianaWielkosciWyborPrefiksu(object sender, EventArgs args)
        {
            // Makes room for the prefix picker inside panel1; with the designer height of 135 it
            // becomes 585. Clearing AcceptButton and disabling the buttons stops a report from
            // starting while prefixes are being chosen.
            panel1.Size = new System.Drawing.Size(_wielkoscPaneluZIndeksami.Width, _wielkoscPaneluZIndeksami.Height + 450);
            AcceptButton = null;
            chbPrefiks.Enabled = false;
            btGeneruj.Enabled = false;
            btCSV.Enabled = false;
        }
        #endregion
        #region Obsługa zdarzeń

        private void chbPrefiks_CheckedChanged(object sender, EventArgs e)
        {
            prefiksy.Enabled = chbPrefiks.Checked;
        }

        private void btGeneruj_Click(object sender, EventArgs e)
        {
            this.pokazFormatke = true;
            this.Generuj_Dane();
        }

        private void Generuj_Dane()
        {
            // Parameter table for the result window, kept in step with PozycjaWydruk, the one-line
            // text version; each row fills only the first two of the three columns, and the third
            // header carries the chosen date type.
            DataTable dtParametry = new DataTable();
            dtParametry.Prefix = TypDanychExport.RaportZestawienieZakupow.ToString();
            dtParametry.Columns.Add("", typeof(string));
            dtParametry.Columns.Add("", typeof(string));
            dtParametry.Columns.Add(this.cbTypDaty.Text, typeof(string));

            dtParametry.Rows.Add("Data od : ", this.edDataOd.Value.ToShortDateString());
            dtParametry.Rows.Add("Data do : ", this.edDataDo.Value.ToShortDateString());
            string PozycjaWydruk = "Data od : " + this.edDataOd.Value.ToShortDateString() + "    |    "
                                 + "Data do : " + this.edDataDo.Value.ToShortDateString() + "    |    ";

            if (this.chbPrefiks.Checked)
            {
                // Apostrophes are removed only for display; the report call receives
                // WybranePrefisky unchanged.
                string sWybranePrefiksy = prefiksy.WybranePrefisky.Replace("'", "");
                dtParametry.Rows.Add("Prefiks : ", sWybranePrefiksy);
                PozycjaWydruk += "Prefiks : " + sWybranePrefiksy + "    |    ";
            }

            if (this.chbDostawca.Checked)
            {
                string sDostawcy = this.ZwrocListeDostawcowWartosc();
                dtParametry.Rows.Add("Dostawca : ", sDostawcy);
                PozycjaWydruk += "Dostawca : " + sDostawcy + "    |    ";
            }

            bool bDlaWgDatyZakupu = this.cbTypDaty.Text == def_sWgDatyZakupu;

            if (chbBezRegeneracji.Checked)
            {
                PozycjaWydruk += $"{chbBezRegeneracji.Text}    |    ";
            }

            if (this.chbTylkoPodsumowanie.Checked) { PozycjaWydruk += "TYLKO PODSUMOWANIE"; }

            // Removes only a trailing separator: "...Data do : X    |    " becomes "...Data do : X
            // ", because the spaces before the bar stay; after "TYLKO PODSUMOWANIE" nothing is
            // removed.
            PozycjaWydruk = PozycjaWydruk.TrimEnd().TrimEnd('|');

            FmProgressMaly iOknoMaly =
                        new FmProgressMaly();
            iOknoMaly.Pokaz();

            // The supplier ids are sent only while the supplier box is checked, even if the list
            // still holds entries.
            int[] iListaDostawcow = new int[0];
            if (this.chbDostawca.Checked)
                iListaDostawcow = this.ZwrocListeDostawcowKlucz();

            DataTable dtDane = new Zwrotnica.ZWRaport().RaportZestawieniZakupow(
                    iListaDostawcow,
                    chbPrefiks.Checked ? prefiksy.WybranePrefisky : "",
                    this.edDataOd.Value.Date, this.edDataDo.Value.Date,
                    this.maneger_uzyt_id, bDlaWgDatyZakupu,
                    this.chbTylkoPodsumowanie.Checked,
                    this.chbBezRegeneracji.Checked,
                    this.chbSumaWPln.Checked,
                     this.chbFaDost.Checked,
                     this.uslugiCheckBox.Checked
                );

            iOknoMaly.Zamknij();
            if (this.pokazFormatke)
            {
                FmZestawienieZakupowWynik iRaportWyniki =
                     new FmZestawienieZakupowWynik(
                         dtDane,
                         dtParametry,
                         PozycjaWydruk,
                         this.chbTylkoPodsumowanie.Checked,
                         this.chbDostawca.Checked,
                         this.chbPrefiks.Checked,
                         this.chbFaDost.Checked
                     );

                // The result form is made a non-top-level child of this form's parent, so it opens
                // inside the same container and not as a separate window.
                iRaportWyniki.TopLevel = false;
                iRaportWyniki.Parent = this.Parent;
                iRaportWyniki.BringToFront();
                iRaportWyniki.Show();
            }
            else
            {
                List<string> dane = this.Daj_Dane_Dla_CSV(dtDane);
                FmWynikRaportu.EksportDoPlikuCSV(this, dane);
            }
        }

        /// <summary>
        /// Joins the supplier short names in dictionary order and leaves a trailing comma: {5:"A",
        /// 7:"B"} gives "A,B,".
        /// </summary>
        private string ZwrocListeDostawcowWartosc()
        {
            StringBuilder sbListaDostawcow = new StringBuilder();

            foreach (KeyValuePair<int, string> item in this.listaKontrahent)
            {
                sbListaDostawcow.Append(item.Value);
                sbListaDostawcow.Append(',');
            }

            return sbListaDostawcow.ToString();
        }

        /// <summary>
        /// Yields the ids in the same dictionary order as ZwrocListeDostawcowWartosc.
        /// </summary>
        private int[] ZwrocListeDostawcowKlucz()
        {
            List<int> lIDDostawcy = new List<int>();

            foreach (KeyValuePair<int, string> item in this.listaKontrahent)
            {
                lIDDostawcy.Add(item.Key);
            }

            return lIDDostawcy.ToArray();
        }

        /// <summary>
        /// Dodajemy wybórdostawcy
        /// </summary>
        private void edDostawca_Click(object sender, EventArgs e)
        {
            // Applies the supplier-checkbox state again without any change to the checkbox itself.
            chbDostawca_CheckedChanged(null, EventArgs.Empty);
        }

        private List<string> Daj_Dane_Dla_CSV(DataTable iDane)
        {
            List<string> lDane = new List<string>();
            CLKomunikaty iKom = new CLKomunikaty();
            
            //Dodajemy nagłówek
            FmWynikRaportu.Daj_naglowek_Raport_Zestawienie_Zakupow(ref lDane, iDane);

            // The format is built once from the first row and reused for all rows, since every row
            // shares the table's columns; on an empty table only the header is returned.
            string format = null;
            for (int i = 0; i < iDane.Rows.Count; i++)
            {
                DataRow dr = iDane.Rows[i];
                StringBuilder bufor = new StringBuilder(100);

                if (String.IsNullOrEmpty(format))
                {
                    //pobiermay format wyjsiwcioa
                    for (int k = 0; k < dr.ItemArray.Length; k++)
                        format = DajFormatCSV(format, dr, k);
                }
                // Each column value fills the placeholder with its own index, so one
                // semicolon-terminated line is produced per row.
                bufor.AppendFormat(format, dr.ItemArray);

                lDane.Add(bufor.ToString());
            }

            return lDane;
        }

        /// <summary>
        /// Adds one placeholder for column k. Ilosc is matched by name before its type is checked
        /// and gets no decimals, decimal columns get two decimal places, and all other columns are
        /// unformatted. For the columns Nazwa (string), Ilosc and Wartosc (decimal) the result is
        /// "{0};{1:0};{2:### ### ##0.00};".
        /// </summary>
        private static string DajFormatCSV(string stringFormat, DataRow dr, int k)
        {
            if (dr.Table.Columns[k].ColumnName == "Ilosc")
            {
                stringFormat += "{x:0};".Replace("x", k.ToString());
            }
            else
            {
                if (dr.Table.Columns[k].DataType == typeof(string))
                {
                    stringFormat += "{x};".Replace("x", k.ToString());
                }
                else if (dr.Table.Columns[k].DataType == typeof(Decimal))
                {
                    stringFormat += "{x:### ### ##0.00};".Replace("x", k.ToString());
                }
                else
                {
                    stringFormat += "{x};".Replace("x", k.ToString());
                }
            }
            return stringFormat;
        }



        private void btCSV_Click(object sender, EventArgs e)
        {
            this.pokazFormatke = false;
            this.Generuj_Dane();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        #endregion

        private void chbDostawca_CheckedChanged(object sender, EventArgs e)
        {
            // Setting chbFaDost.Checked raises chbFaDost_CheckedChanged, which changes
            // chbFaDost.Enabled; the line after it runs last and decides the final state. While a
            // supplier filter is on, splitting by supplier invoices is forced on and summary-only
            // is cleared.
            groupBox1.Visible = chbDostawca.Checked;
            if (chbDostawca.Checked) chbTylkoPodsumowanie.Checked = false;
            chbFaDost.Checked = chbDostawca.Checked;
            chbFaDost.Enabled = !chbDostawca.Checked;
        }

        private void btKontrahent_Click(object sender, EventArgs e)
        {
            Kontrahenci.FmWyborKontr iWyborKropka = new Kontrahenci.FmWyborKontr(0/*iTypKontrzUstawienia*/);
            // Cancelling the picker unchecks the supplier box, whose handler hides the supplier
            // group.
            if (iWyborKropka.ShowDialog() != DialogResult.OK)
            {
                chbDostawca.Checked = false;
                return;
            }

            CLKontrahent iNowyWybroKontrahent = iWyborKropka.ZwrocWybranegoKontrahenta();
            if (!this.listaKontrahent.ContainsKey(iNowyWybroKontrahent.Kontr_id))
            {
                this.listaKontrahent.Add(iNowyWybroKontrahent.Kontr_id, iNowyWybroKontrahent.Skrot);
            }

            this.WczytajKontrahentow();
        }

        private void WczytajKontrahentow()
        {
            // Rebuilds the list view from the dictionary, storing each id in Tag for removal; the
            // remove button is enabled only when entries exist.
            this.btUsunKontr.Enabled = false;
            this.lvKontrahent.Items.Clear();
            this.lvKontrahent.BeginUpdate();
            foreach (KeyValuePair<int, string> kontr in this.listaKontrahent)
            {
                this.lvKontrahent.Items.Add(kontr.Value).Tag = kontr.Key;
            }
            this.lvKontrahent.EndUpdate();

            this.btUsunKontr.Enabled = this.listaKontrahent.Count > 0;
        }

        private void btUsunKontr_Click(object sender, EventArgs e)
        {
            if (this.lvKontrahent.SelectedItems.Count > 0)
            {
                // Removes only the first selected entry; the list view is rebuilt even when
                // nothing was selected.
                this.listaKontrahent.Remove((int)this.lvKontrahent.SelectedItems[0].Tag);
            }
            this.WczytajKontrahentow();
        }

        private void btZapiszKontr_Click(object sender, EventArgs e)
        {
            SaveFileDialog iZapisz = new SaveFileDialog();
            iZapisz.RestoreDirectory = true;
            iZapisz.Filter = "*.csv|*.csv";
            iZapisz.FileName = "KontrRaportZakupy";
            if (iZapisz.ShowDialog() != DialogResult.OK) { return; }

            // Writes one "id;name" line per supplier, the format that btWczytajKontr_Click reads
            // back.
            System.IO.StreamWriter iPisz = new System.IO.StreamWriter(iZapisz.FileName, false);

            foreach (KeyValuePair<int, string> iKontr in this.listaKontrahent)
            {
                iPisz.WriteLine(iKontr.Key.ToString() + ";" + iKontr.Value);
            }

            iPisz.Close();
            MessageBox.Show("Plik konfiguracji kontrahentów dla raportu został zapisany", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btWczytajKontr_Click(object sender, EventArgs e)
        {
            OpenFileDialog iPlik = new OpenFileDialog();
            iPlik.RestoreDirectory = true;
            iPlik.Filter = "*.csv|*.csv";
            iPlik.FileName = "KontrRaportZakupy";
            if (iPlik.ShowDialog() != DialogResult.OK) { return; }

            System.IO.StreamReader iCzytaj = new System.IO.StreamReader(iPlik.FileName, Encoding.GetEncoding("utf-8"));
            // Adds to the current list and does not replace it. Lines with fewer than two fields
            // or a non-numeric id are skipped, and "12;ABC" adds id 12 named "ABC" unless id 12 is
            // already listed.
            while (!iCzytaj.EndOfStream)
            {
                string[] iDane = iCzytaj.ReadLine().Split(';');
                if (iDane.Length >= 2)
                {
                    int id = 0;
                    if (int.TryParse(iDane[0], out id))
                    {
                        string skr = iDane[1];
                        if (!this.listaKontrahent.ContainsKey(id))
                            this.listaKontrahent.Add(id, skr);

                    }
                }
            }

            iCzytaj.Close();
            this.WczytajKontrahentow();
        }

        private void chbFaDost_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both checkboxes: while one of summary-only and split-by-supplier-invoices
            // is checked, the other is disabled.
            chbFaDost.Enabled = !chbTylkoPodsumowanie.Checked;
            chbTylkoPodsumowanie.Enabled = !chbFaDost.Checked;
        }

        private void chTylkoMoje_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking removes the user restriction by sending 0; checking restricts the report
            // to the current user's id.
            if (!chTylkoMoje.Checked)
            {
                maneger_uzyt_id = 0;
                return;
            }

            maneger_uzyt_id = CLUzytkownik.Uzytkownik.Uzyt_id;
        }
    }
}
