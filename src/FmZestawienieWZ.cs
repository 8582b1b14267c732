/*
 * Builds the WZ document report, lets the user filter it and exports it to Excel or CSV. The
 * constructor fills the filter controls and list columns, creates a header table and a data table,
 * and puts both in one DataSet used by the Excel export. Clicking the report button collects the
 * filters, asks ZWDokument for rows, and WczytajDane fills the tree list, optionally grouped by
 * contractor with summed group rows, then rebuilds the export table from each item's Tag. The CSV
 * exports only run after UstawMetodeEksportuDoCSV has supplied the delegate, and every export
 * needs a report to have been run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System.Linq;
using SelroTro.Definicje;

namespace SelroTro.Raporty
{
    public partial class FmZestawienieWZ : FmRaportBaza
    {

        #region Zmienne

        #region Wyliczenia
        /// <summary>
        /// Wyliczenie odpowiadające kolumnom w ListView
        /// </summary>
        private enum KolumnyWZ
        {
            /// <summary>
            /// Values follow the order in which WypelnijKontrolki adds the list columns, so a cast
            /// to int gives the subitem index used when reading or writing cells.
            /// </summary>
            Kontrahent,
            Numer,
            Netto,
            Vat,
            Brutto,
            Nierozliczone,
            Data,
            Obsluga,
            Sprzedawca,
            Docelowo,
            Uwagi,
            /// <summary>
            /// Hidden last column holding the document id; it has no matching column in the export
            /// table.
            /// </summary>
            Doksp_id
        }

        /// <summary>
        /// Keys of the target-action combo; each value is the dictionary key of one combo entry and
        /// maps to a letter in ZwrocAkcje.
        /// </summary>
        private enum Docelowo
        {
            Wszystkie = 0,
            NaFakture = 1,
            NaPrzymiarke = 2,
            Nieokreslone = 3,
        }
        #endregion

        /// <summary>
        /// Eksport do pliku csv
        /// </summary>
        public void UstawMetodeEksportuDoCSV(DEksportDoPlikuCSV iDel_EksportDoCSV)
        {
            // Both CSV buttons return without doing anything while this delegate is null, so the
            // owner must call this before they can export.
            delEksportDoCSV = iDel_EksportDoCSV;
        }

        private DEksportDoPlikuCSV delEksportDoCSV;
        /// <summary>
        /// Receives the parent form and the finished lines, header first, with fields separated by
        /// semicolons.
        /// </summary>
        public delegate void DEksportDoPlikuCSV(Form iParent, List<string> iDaneDoEksportu);

        /// <summary>
        /// int.MinValue means no contractor filter; it is passed to the query as is, and set to a
        /// real id only after the picker returns OK.
        /// </summary>
        private int kontr_id_Wybrany = int.MinValue;
        private const string def_Nazwa_Eksport = "Zestawienie WZ";
        private DataSet dsExport;
        private DataTable dtExport;
        /// <summary>
        /// Label and value pairs describing the filters, filled at each report run and exported
        /// next to the data table.
        /// </summary>
        private DataTable dtNaglowek;
        /// <summary>
        /// filie z uprawnieniem
        /// </summary>
        Dictionary<int, string> _filieZUprawnieniem;
        /// <summary>
        /// dostepni sprzedawcy
        /// </summary>
        private Dictionary<int, string> _sprzedawcy;
        #endregion

        #region Konstruktor

        public FmZestawienieWZ()
        {
            InitializeComponent();

            this.Text = "Zestawienie dokumentów WZ";
            // Runs before the tables below are created; it only touches controls and the filter
            // dictionaries.
            WypelnijKontrolki();

            dtNaglowek = new DataTable();
            // The prefix marks which table holds the filter description and which holds the report
            // rows when the DataSet is exported to Excel.
            dtNaglowek.Prefix = TypDanychExport.DaneWyboru.ToString();  //wykorzystuje przy eksprcie do exel
            // Two unnamed string columns: the label at index 0 and its value at index 1.
            dtNaglowek.Columns.Add("", typeof(string));
            dtNaglowek.Columns.Add("", typeof(string));

            dtExport = new DataTable();
            dtExport.Prefix = TypDanychExport.DaneTabeli.ToString();
            // Eleven columns in the same order as KolumnyWZ up to Uwagi, so WczytajDane and the
            // CSV format string can address them by index.
            dtExport.Columns.Add("Kontrahent", typeof(string));
            dtExport.Columns.Add("Nr dokumentu", typeof(string));
            dtExport.Columns.Add("Netto PLN", typeof(decimal));
            dtExport.Columns.Add("Vat PLN", typeof(decimal));
            dtExport.Columns.Add("Brutto PLN", typeof(decimal));
            dtExport.Columns.Add("Nierozliczone PLN", typeof(decimal));            
            dtExport.Columns.Add("Data wystawienia", typeof(DateTime));
            dtExport.Columns.Add("Obsluga", typeof(string));
            dtExport.Columns.Add("Sprzedawca", typeof(string));
            dtExport.Columns.Add("Akcja docelowa", typeof(string));
            dtExport.Columns.Add("Uwagi", typeof(string));
            dsExport = new DataSet("Zestawienie dokumentow WZ");

            // Header table first, data table second; the Excel export receives this whole DataSet.
            dsExport.Tables.Add(dtNaglowek);
            dsExport.Tables.Add(dtExport);
            UstawUprawnienia();
        }

        #endregion

        #region Metody wewnętrzne

        /// <summary>
        ///Ustawia dostep do kontrolek
        /// </summary>
        private void UstawUprawnienia()
        {
            // Users with the KWK right keep the report button; everyone else can open the form but
            // not run a report.
            if (CLUzytkownik.Uzytkownik.SprawdzDostep("KWK"))
                return;

            btWykonaj.Enabled = false;
        }
        /// <summary>
        /// wypelnia kontrolki
        /// </summary>
        private void WypelnijKontrolki()
        {
            cbxGrupujKontrahentow.Text = Teksty.ZwrocTekst(1736);      
                        
            // sposob platnosci
            cbxSposobPlatnosci.Text = string.Format("{0}:", ProfiResource.SposobPlatnosci);
            // Payment method list is bound, but its checkbox and combo are created hidden in the
            // designer.
            cmbSposobPlatnosci.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
            cmbSposobPlatnosci.DisplayMember = "Value";
            cmbSposobPlatnosci.ValueMember = "Key";
            // filia
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RWZ");
            cbxFilia.Text = string.Format("{0}:", Teksty.ZwrocTekst(409));
            cmbFilia.DataSource = new BindingSource(_filieZUprawnieniem, null);
            cmbFilia.DisplayMember = "Value";
            cmbFilia.ValueMember = "Key";
            // sprzedawca 
            _sprzedawcy = CLUzytkownik.ZwrocSprzedawcow();       
            comSprzedawca.DataSource = new BindingSource(_sprzedawcy,null);
            comSprzedawca.DisplayMember = "Value";
            comSprzedawca.ValueMember = "Key";

            cbObsluga.DataSource = new BindingSource(Obsluga.ZwrocObslugujacych(), null);
            cbObsluga.DisplayMember = "Value";
            cbObsluga.ValueMember = "Key";

            // Entries are added in key order 0 to 3, so the combo index of an entry equals its
            // key; WczytajDane compares SelectedIndex with Docelowo values and depends on this.
            Dictionary<int, string> wybory = new Dictionary<int, string>();
            wybory.Add((int)Docelowo.Wszystkie, Teksty.ZwrocTekst(428));
            wybory.Add((int)Docelowo.NaFakture, Teksty.ZwrocTekst(431));
            wybory.Add((int)Docelowo.NaPrzymiarke, Teksty.ZwrocTekst(432));
            wybory.Add((int)Docelowo.Nieokreslone, Teksty.ZwrocTekst(434));

            cbAkcja.DataSource = new BindingSource(wybory, null);
            cbAkcja.DisplayMember = "Value";
            cbAkcja.ValueMember = "Key";

            #region Tabela wyniku

            ContainerListViewColumnHeader kol;
            kol = clvWZ.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft);
            kol.SortDataType = SortDataType.String;
            kol = clvWZ.Columns.Add("Nr dokumentu", 150, ContentAlignment.MiddleLeft);
            kol.SortDataType = SortDataType.String;
            clvWZ.Columns.Add("Netto PLN", 100, ContentAlignment.MiddleRight);
            clvWZ.Columns.Add("Vat PLN", 100, ContentAlignment.MiddleRight);
            clvWZ.Columns.Add("Brutto PLN", 100, ContentAlignment.MiddleRight);
            clvWZ.Columns.Add("Nierozliczone PLN", 100, ContentAlignment.MiddleRight);
            
            kol = clvWZ.Columns.Add("Data wystwanienia", 150, ContentAlignment.MiddleCenter);
            kol.SortDataType = SortDataType.Date;
            clvWZ.Columns.Add("Obsługa", 100, ContentAlignment.MiddleCenter);
            clvWZ.Columns.Add("Sprzedawca", 100, ContentAlignment.MiddleCenter);
            clvWZ.Columns.Add("Docelowo", 80, ContentAlignment.MiddleCenter);
            clvWZ.Columns.Add("Uwagi", 300, ContentAlignment.MiddleLeft);
            // Width 1 and hidden: holds the document id per row without showing it.
            kol = clvWZ.Columns.Add("doksp_id", 1, ContentAlignment.MiddleLeft);
            kol.SortDataType = SortDataType.Int;
            kol.Visible = false;

            // Index 10 is the Uwagi column; clvWZ_ColumnClick sets this back to 10 or to -1
            // depending on which header is clicked.
            clvWZ.FixedSortColumn = 10;

            // Initial sort by the document number column.
            clvWZ.Sort(1, true, true);

            #endregion

            btZamknij.Text = Teksty.ZwrocTekst(109);
        }

        /// <summary>
        /// Wykonanie raportu
        /// </summary>
        private void btWykonaj_Click(object sender, EventArgs e)
        {
            FmProgressMaly progress = new FmProgressMaly();
            progress.Pokaz();
            DataTable dane = new DataTable();

            // DateTime.MinValue is what the query receives when the date filter is off; the picker
            // values are ignored then.
            DateTime dataOd = DateTime.MinValue;
            DateTime dataDo = DateTime.MinValue;

            if (chbDataOd.Checked)
            {
                dataOd = edDataOd.Value.Date;
                dataDo = edDataDo.Value.Date;
            }

            // Expand and collapse only make sense when documents are nested under contractor
            // groups.
            btnExpandCollapseAll.Enabled = (cbxGrupujKontrahentow.Checked) ? true : false;

            bool cbxFIKSChecked = rbFIKS.Checked;

            if (cbxSposobPlatnosci.Checked)
            {
                int sposobPlatnosci = (int)cmbSposobPlatnosci.SelectedValue;
            }

            int[] filiaId = null;

            if(cbxFilia.Checked)
            {
                // A single chosen branch; the cast assumes a branch is selected in the combo.
                filiaId = new int[]{(int)cmbFilia.SelectedValue};
            }
            else
            {
                // jesli ktos ma uprawnienie administratora to wyswietla dokumenty ze wszystkich filii
                filiaId = CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();
            }

            int? sprzedawcaId = null;
            if(chkSprzeadwca.Checked)
                sprzedawcaId = (int)comSprzedawca.SelectedValue;

            // Filters in order: date range, service person key, target letter, only documents
            // without sale documents, contractor id, FIKS or short-name matching, branches and
            // seller.
            dane = new ZWDokument().ZwrocWzRaport(dataOd, dataDo, (int)cbObsluga.SelectedValue, ZwrocAkcje(), chbNieprzypisane.Checked, kontr_id_Wybrany, cbxFIKSChecked, filiaId, sprzedawcaId);
            WczytajDane(dane);

            // The progress window is closed only on this path; an exception in the query or the
            // fill leaves it open.
            progress.Zamknij();
        }

        /// <summary>
        /// Converts the combo key to the one-letter code sent to the query: F, G or N, and a space
        /// for Wszystkie or any other key.
        /// </summary>
        private char ZwrocAkcje()
        {
            switch ((int)cbAkcja.SelectedValue)
            {
                case (int)Docelowo.NaFakture: return 'F';
                case (int)Docelowo.NaPrzymiarke: return 'G';
                case (int)Docelowo.Nieokreslone: return 'N';
            }
            return ' ';
        }

        private void WczytajDane(DataTable dane)
        {
            // Both tables are emptied so each run replaces the previous report instead of
            // appending to it.
            dtNaglowek.Rows.Clear();
            dtExport.Rows.Clear();

            DataRow dr = dtNaglowek.NewRow();

            dr = dtNaglowek.NewRow();
            dr[0] = "Data od:";
            // The header always shows both picker dates, even when the date filter was off and
            // MinValue went to the query.
            dr[1] = Definicje.Formatowanie.DajKrotkaData(edDataOd.Value);
            dtNaglowek.Rows.Add(dr);

            dr = dtNaglowek.NewRow();
            dr[0] = "Data do:";
            dr[1] = Definicje.Formatowanie.DajKrotkaData(edDataDo.Value);
            dtNaglowek.Rows.Add(dr);

            if (cbAkcja.SelectedItem != null)
            {
                dr = dtNaglowek.NewRow();
                dr[0] = "Akcja docelowa ";
                dr[1] = cbAkcja.Text;
                dtNaglowek.Rows.Add(dr);
            }

            dr = dtNaglowek.NewRow();
            dr[0] = "Obsluga ";
            dr[1] = cbObsluga.Text;
            dtNaglowek.Rows.Add(dr);

            // Items are cleared before BeginUpdate, then rebuilt in one batch that ends at
            // EndUpdate after the group sums.
            clvWZ.Items.Clear();
            clvWZ.BeginUpdate();
            if (cbxGrupujKontrahentow.Checked)
            {
                clvWZ.ShowPlusMinus = true;
                clvWZ.ShowTreeLines = true;
                clvWZ.ShowRootTreeLines = true;
            }
            else
            {
                clvWZ.ShowPlusMinus = false;
                clvWZ.ShowTreeLines = false; 
                clvWZ.ShowRootTreeLines = false;
            }

            // Maps a contractor short name to its group item, so every later document with the
            // same name lands under the same node.
            Dictionary<string, ContainerListViewItem> kontrahenci = new Dictionary<string, ContainerListViewItem>();
            string kontrahent = "";
            foreach (DataRow item in dane.Rows)
            {
                kontrahent = item["skrot"].ToString();
                ContainerListViewItem listaKontrahentowDok = null;
                ContainerListViewItem lvItem = null;

                if (cbxGrupujKontrahentow.Checked)
                {
                    // First document of a contractor creates the group node and its first child;
                    // later ones reuse the node found here.
                    if (!kontrahenci.TryGetValue(kontrahent, out listaKontrahentowDok))
                    {
                        listaKontrahentowDok = clvWZ.Items.Add(kontrahent); //dodaje grupe kontrahenta
                        lvItem = listaKontrahentowDok.Items.Add("");
                        kontrahenci[kontrahent] = listaKontrahentowDok;
                    }
                    else
                    {
                        lvItem = listaKontrahentowDok.Items.Add(""); //dodaje dokument do grupy kontrahenta
                    }
                }
                else
                {
                    // Without grouping, each document is a top-level item, so the export loop
                    // below sees no children.
                    lvItem = clvWZ.Items.Add(string.Empty);
                }

                // Detached row: it is not added to dtExport here but stored in the item's Tag and
                // added in the rebuild after the loop.
                DataRow wiersz = dtExport.NewRow();
                lvItem.SubItems[0].Text = kontrahent;
                wiersz[0] = item["skrot"];
                lvItem.SubItems[1].Text = item["numer"].ToString();
                wiersz[1] = item["numer"];
                lvItem.SubItems[2].Text = Formatowanie.DajWartosc(item["netto"]);
                wiersz[2] = item["netto"];
                lvItem.SubItems[3].Text = Formatowanie.DajWartosc(item["vat"]);
                wiersz[3] = item["vat"];
                // Remaining amount defaults to dozaplaty; a chosen target action switches it to
                // the matching column, e.g. NaFakture reads dozaplatyFA.
                decimal pozostalo =  Convert.ToDecimal( item["dozaplaty"]);
                
                if (cbAkcja.SelectedIndex == (int)Docelowo.NaFakture)
                    pozostalo = Convert.ToDecimal(item["dozaplatyFA"]);

                if (cbAkcja.SelectedIndex == (int)Docelowo.NaPrzymiarke)
                    pozostalo = Convert.ToDecimal(item["dozaplatyPG"]);

                if (cbAkcja.SelectedIndex == (int)Docelowo.Nieokreslone)
                    pozostalo = Convert.ToDecimal(item["dozaplatyN"]);

                
                
                string brutto = "";
                decimal brutto2;
                
                // For a G document with something still unpaid, the Brutto cell shows the unpaid
                // amount instead of the full gross; e.g. brutto 500 and dozaplatyPG 120 with that
                // action selected gives 120 in both Brutto and Nierozliczone.
                if (item["docelowo"].ToString() == "G" && pozostalo != 0)
                {
                    brutto = Definicje.Formatowanie.DajWartosc(pozostalo);
                    brutto2 = pozostalo;
                }
                else
                {
                    brutto = Definicje.Formatowanie.DajWartosc(item["brutto"]);
                    brutto2 = Convert.ToDecimal(item["brutto"]);
                }
                lvItem.SubItems[4].Text = brutto;
                wiersz[4] = brutto2;

                lvItem.SubItems[5].Text = Definicje.Formatowanie.DajWartosc(pozostalo);
                wiersz[5] = pozostalo;

                // The date is stored as short-date text; the export table's DateTime column
                // converts it back when the row value is set.
                string daneSprzedazy = Formatowanie.DajKrotkaData(item["data_wystawienia"]);
                lvItem.SubItems[6].Text = daneSprzedazy;
                wiersz[6] = daneSprzedazy;

                string obsluga = "";
                try
                {
                    // The service number is looked up in a freshly loaded list on each row; a
                    // missing key or non-numeric value shows <nieznany>.
                    obsluga = Obsluga.ZwrocObslugujacych()[Int32.Parse(item["nr_obslugi"].ToString())];
                }
                catch (Exception)
                {
                    obsluga = "<nieznany>";
                }
                lvItem.SubItems[7].Text = obsluga;
                wiersz[7] = obsluga;
                lvItem.SubItems[8].Text = Definicje.Formatowanie.DajTekst(item["nazwisko_imie"]);
                wiersz[8] = item["nazwisko_imie"];
                lvItem.SubItems[9].Text = item["docelowo"].ToString();
                wiersz[9] = item["docelowo"];
                // Only the list text is flattened; the export row keeps the original remarks.
                lvItem.SubItems[10].Text = item["uwagi"].ToString().Replace("\n", " "); // Uwagi z metra zawieraja znak '\n', co powoduje rozpadanie sie wiersza w ListView
                wiersz[10] = item["uwagi"];
                // Written to the hidden doksp_id column.
                lvItem.SubItems[11].Text = item["dokmag_id"].ToString();
                lvItem.Tag = wiersz;

                if (cbxGrupujKontrahentow.Checked)
                {
                    // Expanded after each added document, so all groups are open when the fill
                    // finishes.
                    listaKontrahentowDok.Expand();
                }
            }
            //sumowanie grup
            if (cbxGrupujKontrahentow.Checked)
            {
                // In grouped mode the top-level items are the contractor groups; each one gets the
                // sums of its documents.
                foreach (ContainerListViewItem item in clvWZ.Items)
                {
                    decimal sumaNetto = 0.0M;
                    decimal sumaBrutto = 0.0M;
                    decimal sumaVat = 0.0M;
                    decimal sumaPozostalo = 0.0M;
                    foreach (ContainerListViewItem dok in item.Items)
                    {
                        // Sums are read back from the formatted cell text, not from the source
                        // rows, so they add up exactly what the list shows; e.g. two documents of
                        // netto 100 and 50 give 150 on the group row.
                        sumaNetto += dok.SubItems[(int)KolumnyWZ.Netto].Text.ToDecimal();
                        sumaBrutto += dok.SubItems[(int)KolumnyWZ.Brutto].Text.ToDecimal();
                        sumaVat += dok.SubItems[(int)KolumnyWZ.Vat].Text.ToDecimal();
                        sumaPozostalo += dok.SubItems[(int)KolumnyWZ.Nierozliczone].Text.ToDecimal();
                    }
                    item.SubItems[(int)KolumnyWZ.Netto].Text = Definicje.Formatowanie.DajWartosc(sumaNetto);
                    item.SubItems[(int)KolumnyWZ.Brutto].Text = Definicje.Formatowanie.DajWartosc(sumaBrutto);
                    item.SubItems[(int)KolumnyWZ.Vat].Text = Definicje.Formatowanie.DajWartosc(sumaVat);
                    item.SubItems[(int)KolumnyWZ.Nierozliczone].Text = Definicje.Formatowanie.DajWartosc(sumaPozostalo);

                    // Summary row for export: contractor name taken from the first child, four
                    // sums, and the other columns left empty.
                    DataRow roww = dtExport.NewRow();
                    roww[0] = item.Items[0].SubItems[0].Text;
                    roww[2] = Definicje.Formatowanie.DajWartosc(sumaNetto);
                    roww[3] = Definicje.Formatowanie.DajWartosc(sumaVat);
                    roww[4] = Definicje.Formatowanie.DajWartosc(sumaBrutto);
                    roww[5] = Definicje.Formatowanie.DajWartosc(sumaPozostalo);
                    item.Tag = roww;

                }
            }
            clvWZ.EndUpdate();

            // Rebuilt in list order: each document row, then its group summary, then in grouped
            // mode an empty row as a separator.
            dtExport.Rows.Clear();
            foreach (ContainerListViewItem item in clvWZ.Items)
            {
                foreach (ContainerListViewItem ii in item.Items)
                {
                    dtExport.Rows.Add(ii.Tag as DataRow);
                }
                // Without grouping this adds the document's own row, since each top-level item is
                // then a document with its row in Tag.
                dtExport.Rows.Add(item.Tag as DataRow);
                if (cbxGrupujKontrahentow.Checked)
                {
                    dtExport.Rows.Add(dtExport.NewRow());
                }
            }
            clvWZ.Sort(false);
        }
        #endregion

        #region Eventy

        private void clvWZ_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape first clears an active filter; only when the filter text is already empty
            // does it close the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (filterTextBox1.Text.Length == 0)
                {
                    btZamknij_Click(sender, new EventArgs());
                }
                clvWZ.ResetFilter(true);
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chbDataOd_CheckedChanged(object sender, EventArgs e)
        {
            edDataDo.Enabled = chbDataOd.Checked;
            edDataOd.Enabled = chbDataOd.Checked;
        }

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            // Checking opens the contractor picker at once; unchecking drops the chosen contractor
            // so the next query runs without it.
            if (chbKontrahent.Checked)
            {
                WyborKontrahenta();
            }
            else
            {
                edKontrahent.Clear();
                kontr_id_Wybrany = int.MinValue;
            }
            edKontrahent.Enabled = chbKontrahent.Checked;
            rbFIKS.Enabled = chbKontrahent.Checked;
            rbSkrot.Enabled = chbKontrahent.Checked;
            // A single contractor gives a single group, so grouping is turned off and locked while
            // the contractor filter is on, and restored when it is off.
            cbxGrupujKontrahentow.Checked = !chbKontrahent.Checked; //zebym nie musial dawac opcji pokaz wszystko po wyborze kontrahenta
            cbxGrupujKontrahentow.Enabled = !chbKontrahent.Checked; //zebym nie musial dawac opcji pokaz wszystko po wyborze kontrahenta
        }
        private void WyborKontrahenta()
        {
            Kontrahenci.FmWyborKontr kontrahent = new SelroTro.Kontrahenci.FmWyborKontr(0);
            DialogResult wyborKontrahenta = kontrahent.ShowDialog();
            if (wyborKontrahenta == DialogResult.OK)
            {
                CLKontrahent wybranyKontraktent = kontrahent.ZwrocWybranegoKontrahenta();
                edKontrahent.Text = wybranyKontraktent.Skrot;
                kontr_id_Wybrany = wybranyKontraktent.Kontr_id;
            }
            else
            {
                // Cancelling the picker unchecks the filter, which runs
                // chbKontrahent_CheckedChanged again and clears and disables the contractor
                // fields.
                chbKontrahent.Checked = false;
                kontr_id_Wybrany = int.MinValue;
            }
        }

        /// <summary>
        /// Clicking the field reopens the picker; cancelling there also turns the contractor filter
        /// off.
        /// </summary>
        private void edKontrahent_Click(object sender, EventArgs e)
        {
            WyborKontrahenta();
        }

        #endregion

        #region Sortowanie listy

        private void clvWZ_ColumnClick(object sender, ContainerListViewEventArgs e)
        {
            // The number column keeps FixedSortColumn at 10; any other header sets it to -1 before
            // that column is sorted.
            if (e.ColumnHeader.Index == 1)          //jezeli klikneli na numer dokumentu to poprostu sortuje
            {
                clvWZ.FixedSortColumn = 10;
                return;
            }
            clvWZ.FixedSortColumn = -1;             //jezeli zmieniaja sortowanie przez inna kolumne to musi dzialac jak zwykla kolumna
        }
        #endregion

        private void btXLS_Click(object sender, EventArgs e)
        {
            if (PusteDaneDoEksportu())
                return;

            CLExport ex = new CLExport();
            // Exports the header and data tables together; the first data row check stops this on
            // an empty report.
            ex.ExportExcel(new DataSet[] { dsExport }, "", true, "xls");

        }

        private void btCSV_Click(object sender, EventArgs e)
        {
            // Returns silently, with no message, when no export method was set.
            if (delEksportDoCSV == null)
                return;

            if (PusteDaneDoEksportu())
                return;


            List<string> dane = new List<string>();

            StringBuilder s = new StringBuilder(100);
            // Header line from the eleven export column names, joined with semicolons and with the
            // trailing one removed.
            for (int i = 0; i < dtExport.Columns.Count; i++)
            {
                s.AppendFormat("{0};", dtExport.Columns[i].ColumnName);
            }
            dane.Add(s.ToString().TrimEnd(';'));

            for (int i = 0; i < dtExport.Rows.Count; i++)
            {
                // Each row fills eleven placeholders in column order, with the date as a short
                // date; the empty separator rows in grouped mode become lines of empty fields.
                dane.Add(Formatowanie.DajTekst_RN(string.Format("{0};{1};{2};{3};{4};{5};{6:d};{7};{8};{9};{10}", dtExport.Rows[i].ItemArray)));
            }

            delEksportDoCSV(this, dane);
        }

        private bool PusteDaneDoEksportu()
        {
            // Empty until a report has run; after a run that returned no rows it stays empty too.
            if (dtExport == null || dtExport.Rows.Count == 0)
            {
                MessageBox.Show("Brak danych do eksportu", "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        private void FmZestawienieWZ_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Eksportuje tylko podsumowania (bez poszczególnych dokumentów)
        /// </summary>
        private void btnEksportPodsumowan_Click(object sender, EventArgs e)
        {
            if (delEksportDoCSV == null)
                return;

            // wybiera tylko te kolumny które powinny być w raporcie
            int[] idColumns = new int[] { 
                (int)KolumnyWZ.Kontrahent, 
                (int)KolumnyWZ.Netto, 
                (int)KolumnyWZ.Vat, 
                (int)KolumnyWZ.Brutto, 
                (int)KolumnyWZ.Nierozliczone
            };

            if (PusteDaneDoEksportu())
                return;

            FmProgressMaly fmProgress = new FmProgressMaly();
            try
            {
                fmProgress.Pokaz();

                // zaladowanie danych eksportowanych
                List<string> dane = new List<string>();

                // utworzenie nagłówka
                StringBuilder s = new StringBuilder(120);
                // Header cells come from the list headers, so they use the on-screen captions
                // rather than the export column names.
                foreach (ContainerListViewColumnHeader header in clvWZ.Columns)
                {
                    if (Array.IndexOf(idColumns, header.Index) >= 0)
                        s.AppendFormat("{0};", header.Text);
                }
                dane.Add(s.ToString().TrimEnd(';'));

                //utworzenie całej tabelki
                foreach (ContainerListViewItem lvItem in clvWZ.Items)
                {
                    s = new StringBuilder( );
                    foreach (ContainerListViewSubItem subitem in lvItem.SubItems)
                    {
                        // Cells are matched by their column index, so the filter works the same on
                        // group rows and document rows.
                        if (Array.IndexOf(idColumns, subitem.ColumnIndex) >= 0)
                            s.AppendFormat("{0};", subitem.Text);
                    }
                    dane.Add(s.ToString().TrimEnd(';'));
                }

                delEksportDoCSV(this, dane);
            }
            finally
            {
                fmProgress.Zamknij();
            }
        }

        private void cbxSposobPlatnosci_CheckedChanged(object sender, EventArgs e)
        {
            cmbSposobPlatnosci.Enabled = cbxSposobPlatnosci.Checked;
        }

        private void cbxFilia_CheckedChanged(object sender, EventArgs e)
        {
            cmbFilia.Enabled = cbxFilia.Checked;
        }

        private void chkSprzeadwca_CheckedChanged(object sender, EventArgs e)
        {
            comSprzedawca.Enabled = chkSprzeadwca.Checked;
        }

        private void btnExpandCollapseAll_Click(object sender, EventArgs e)
        {
            FmProgressMaly fm = new FmProgressMaly();
            fm.Pokaz();
            // Flips every group between expanded and collapsed, then sets the button caption from
            // the list's resulting state.
            clvWZ.toggleExpandCollapse();
            this.btnExpandCollapseAll.Text = clvWZ.AllExpanded ? "Odznacz wszystko" : "Zaznacz wszystko";
            fm.Zamknij();
        }
    }
}
