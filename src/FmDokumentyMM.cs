/*
 * Report form listing MM documents for a date range, optionally narrowed by source warehouse,
 * target warehouse and contractor. The constructor builds the form, fills both warehouse combos,
 * creates the export tables and registers them in ExportDane, then defines the list columns. On
 * "Wykonaj raport" the form fetches '|'-delimited lines from _zwRaport, and WczytajDane turns each
 * line into a list item and a dtExport row, while dtNaglowek records the filters used. XLS export
 * goes through ExportToXls on the shared ExportDane, and CSV export builds ';'-joined lines for a
 * delegate set through UstawMetodeEksportuDoCSV. kontr_id_Wybrany is shared between the contractor
 * controls and the report, with int.MinValue meaning no contractor filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmDokumentyMM : FmRaportBaza
    {
        #region Typy

        /// <summary>
        /// Receives the owning form and the finished CSV lines, column header line first; writing
        /// them anywhere is left to the handler.
        /// </summary>
        public delegate void DEksportDoPlikuCSV(Form iParent, List<string> iDaneDoEksportu);

        /// <summary>
        /// Field positions inside each '|'-split input line, which are also the list column indexes
        /// and, for the first eight, the dtExport column indexes. The order must stay the same in
        /// all three places.
        /// </summary>
        enum KolumnyMM 
        {
            Numer_dokumentu = 0,
            Data_wystawienia,
            Numer_Wz,
            Symbol_kontrahenta,
            Prefiks,
            Indeks,
            Ilosc,
            Cena_zakupu,
            doksp_id
        };

        #endregion

        /// <summary>
        /// Source of the report lines read in btWykonaj_Click.
        /// </summary>
        private ZWRaport _zwRaport = new ZWRaport();
        /// <summary>
        /// int.MinValue means no contractor is chosen. WyborKontrahenta sets it, and it is reset
        /// when the checkbox is cleared or the picker is cancelled.
        /// </summary>
        private int kontr_id_Wybrany = int.MinValue;
        /// <summary>
        /// Holds dtNaglowek and then dtExport. It is registered in ExportDane once, so later loads
        /// refill these same tables rather than replacing them.
        /// </summary>
        private DataSet dsExport;

        private DataTable dtExport;
        private DataTable dtNaglowek;

        /// <summary>
        /// Stays null until UstawMetodeEksportuDoCSV is called; until then the CSV button does
        /// nothing.
        /// </summary>
        private DEksportDoPlikuCSV delEksportDoCSV;

        /// <summary>
        /// ExportDane must already be a list when TworzTabeleDoEksportu adds to it;
        /// KonstruktorFormatki creates that list.
        /// </summary>
        public FmDokumentyMM ()  :base()
        {
            InitializeComponent();
            Inicjalizacja();

            TworzTabeleDoEksportu();
            WypelnijKontrolki();
        }

        //---------------------------------------------------------------------

        public void UstawMetodeEksportuDoCSV(DEksportDoPlikuCSV iDel_EksportDoCSV)
        {
            delEksportDoCSV = iDel_EksportDoCSV;
        }

        //---------------------------------------------------------------------

        private void TworzTabeleDoEksportu()
        {
            dtNaglowek = new DataTable();
            // The Prefix values mark this table as the report header and dtExport as the data.
            dtNaglowek.Prefix = TypDanychExport.Raport.ToString(); ;

            // Two unnamed string columns: a label ("Data od:") and its value.
            dtNaglowek.Columns.Add("", typeof(string));
            dtNaglowek.Columns.Add("", typeof(string));

            dtExport = new DataTable();
            dtExport.Prefix = TypDanychExport.Dane.ToString();

            // Columns 0–7 follow KolumnyMM, because WczytajDane writes by enum index and the CSV
            // format string expects exactly these eight fields, with the date at position 1.
            dtExport.Columns.Add("Numer dokumentu", typeof(string));
            dtExport.Columns.Add("Data wystawienia", typeof(DateTime));
            dtExport.Columns.Add("Numer WZ", typeof(string));
            dtExport.Columns.Add("Symbol kontrahenta z Wz", typeof(string));
            dtExport.Columns.Add("Prefiks", typeof(string));
            dtExport.Columns.Add("Indeks", typeof(string));
            dtExport.Columns.Add("Ilość", typeof(decimal));
            dtExport.Columns.Add("Cena zakupu", typeof(decimal));

            dsExport = new DataSet("Raport dokumentow MM");
            dsExport.Tables.Add(dtNaglowek);
            dsExport.Tables.Add(dtExport);

            // Registered once, so the exporter sees each later refill of these tables.
            ExportDane.Add(dsExport);
        }

        //---------------------------------------------------------------------

        private void WypelnijKontrolki()
        {

            // Column order must match KolumnyMM, since each subitem is created with its enum
            // index.
            ContainerListViewColumnHeader cH= clvDokumentyMM.Columns.Add("Numer dokumentu", 150, ContentAlignment.MiddleLeft);
            cH.SortDataType = SortDataType.String;
            cH = clvDokumentyMM.Columns.Add("Data wystawienia", 150, ContentAlignment.MiddleLeft);
            cH.SortDataType = SortDataType.Date;
            cH = clvDokumentyMM.Columns.Add("Numer WZ", 100, ContentAlignment.MiddleLeft);
            cH.SortDataType = SortDataType.String;
            cH = clvDokumentyMM.Columns.Add("Symbol kontrahenta z Wz", 100, ContentAlignment.MiddleLeft);
            cH.SortDataType = SortDataType.String;
            cH = clvDokumentyMM.Columns.Add("Prefiks", 100, ContentAlignment.MiddleCenter);
            cH.SortDataType = SortDataType.String;
            cH = clvDokumentyMM.Columns.Add("Indeks", 100, ContentAlignment.MiddleLeft);
            cH.SortDataType = SortDataType.String;
            cH = clvDokumentyMM.Columns.Add("Ilość", 100, ContentAlignment.MiddleRight);
            cH.SortDataType = SortDataType.Decimal;
            cH = clvDokumentyMM.Columns.Add("Cena zakupu", 100, ContentAlignment.MiddleRight);
            cH.SortDataType = SortDataType.Decimal;

            // Wykorzystywana jako dane do dodatkowego sortowania (do grupowania danych)
            cH = clvDokumentyMM.Columns.Add("doksp_id", 1, ContentAlignment.MiddleLeft);
            // A 1-pixel, hidden column that carries doksp_id. Making it FixedSortColumn keeps the
            // rows of one document together whatever the main sort.
            cH.SortDataType = SortDataType.Int;
            cH.Visible = false;
            clvDokumentyMM.FixedSortColumn = (int)KolumnyMM.doksp_id;
            
            // Initial sort is by document number, grouped by doksp_id.
            clvDokumentyMM.Sort((int)KolumnyMM.Numer_dokumentu, true, true);
        }

        //---------------------------------------------------------------------

        private void Inicjalizacja()
        {
            // Each combo gets its own dictionary and BindingSource, so choosing in one does not
            // move the other.
            Dictionary<int, string> slMagazynyWszystkie = MagazynyDostepne.ZwrocMagazynyWszystkieNazwa();
            SortedDictionary<int, string> slMagazynyWszystkieSorted = new SortedDictionary<int, string>();
            SortedDictionary<int, string> slMagazynyWszystkieSortedZR = new SortedDictionary<int, string>();
            // The int.MinValue key with empty text is the "no warehouse" entry. It is the smallest
            // int, so the sorted dictionary lists it first.
            slMagazynyWszystkieSorted.Add(int.MinValue, "");
            slMagazynyWszystkieSortedZR.Add(int.MinValue, "");
            foreach (var item in slMagazynyWszystkie)
            {
                slMagazynyWszystkieSorted.Add(item.Key, item.Value);
                slMagazynyWszystkieSortedZR.Add(item.Key, item.Value);
            }

            // Items are KeyValuePair entries: the name is shown and the numeric key becomes
            // SelectedValue.
            cbxMagDoc.DataSource = new BindingSource(slMagazynyWszystkieSorted, null);
            cbxMagDoc.DisplayMember = "Value";
            cbxMagDoc.ValueMember = "Key";

            cbxMagZr.DataSource = new BindingSource(slMagazynyWszystkieSortedZR, null);
            cbxMagZr.DisplayMember = "Value";
            cbxMagZr.ValueMember = "Key";
        }

        //---------------------------------------------------------------------

        protected override void KonstruktorFormatki()
        {
            Nazwa = ("Dokumenty MM");
            Opis = ("Dokumenty MM");
            // Creates the list that TworzTabeleDoEksportu later appends dsExport to.
            ExportDane = new List<DataSet>();
        }

        //---------------------------------------------------------------------

        private void btWykonaj_Click(object sender, EventArgs e)
        {
            FmProgressMaly fm = new FmProgressMaly();
            fm.Pokaz();

            // .Date drops the time of day, so only calendar dates reach the query.
            DateTime dataOd = edDataOd.Value.Date;
            DateTime dataDo = edDataDo.Value.Date;
            int mag_id = int.MinValue;
            int mag_zrd = int.MinValue;

            // The blank entry yields int.MinValue, the same value used when nothing is selected.
            if (cbxMagDoc.SelectedItem != null) { mag_id = (int)cbxMagDoc.SelectedValue; }
            if (cbxMagZr.SelectedItem != null) { mag_zrd = (int)cbxMagZr.SelectedValue; }

            int kontr_id = kontr_id_Wybrany;

            string[] dane = _zwRaport.DajDaneDoRaportuDokumentowMM(dataOd, dataDo, mag_id, mag_zrd, kontr_id);
            
            WczytajDane(dane);

            fm.Zamknij();
        }

        //---------------------------------------------------------------------

        private void WczytajDane(string[] iDane)
        {
            // Clearing rows instead of creating new tables keeps the objects registered in
            // dsExport.
            dtNaglowek.Rows.Clear();
            dtExport.Rows.Clear();

            ContainerListViewItem itemC;
            ContainerListViewSubItem subItemC;

            DataRow row = dtNaglowek.NewRow();
            #region Naglowek

            // Header rows always hold the two dates. Warehouse and contractor rows are added only
            // when a real choice was made.
            row = dtNaglowek.NewRow();
            row[0] = "Data od:";
            row[1] = Formatowanie.DajKrotkaData(edDataOd.Value);
            this.dtNaglowek.Rows.Add(row);
            row = dtNaglowek.NewRow();
            row[0] = "Data do:";
            row[1] = Formatowanie.DajKrotkaData(edDataDo.Value);
            this.dtNaglowek.Rows.Add(row);

            // Skips the blank entry, whose key is int.MinValue.
            if (cbxMagZr.SelectedItem != null && (int)cbxMagZr.SelectedValue != int.MinValue)
            {
                row = dtNaglowek.NewRow();
                row[0] = "Magazyn źródłowy ";
                row[1] = cbxMagZr.SelectedItem.ToString();
                this.dtNaglowek.Rows.Add(row);
            }

            if (cbxMagDoc.SelectedItem != null && (int)cbxMagDoc.SelectedValue != int.MinValue)
            {
                row = dtNaglowek.NewRow();
                row[0] = "Magazyn docelowy ";
                row[1] = cbxMagDoc.SelectedItem.ToString();
                this.dtNaglowek.Rows.Add(row);
            }

            // Uses the contractor short name shown in edKontrahent.
            if(kontr_id_Wybrany != int.MinValue)
            {
                row = dtNaglowek.NewRow();
                row[0] = "Kontrahent ";
                row[1] = edKontrahent.Text;
                this.dtNaglowek.Rows.Add(row);
            }
            #endregion

            // Old items are removed before the batch update; BeginUpdate/EndUpdate group the
            // additions.
            clvDokumentyMM.Items.Clear();
            clvDokumentyMM.BeginUpdate();

            foreach(string item in iDane)
            {
                // Each line must have at least nine '|'-separated fields in KolumnyMM order. Fewer
                // fields throw IndexOutOfRangeException, and a bad date or number throws in the
                // Convert calls below, which use the current culture.
                string[] dane = item.Split('|');

                DataRow rowEksport = dtExport.NewRow();

                // The first field is the item text; every later field becomes a subitem tagged
                // with its column index.
                itemC = new ContainerListViewItem(dane[(int)KolumnyMM.Numer_dokumentu]);
                rowEksport[(int)KolumnyMM.Numer_dokumentu] = dane[(int)KolumnyMM.Numer_dokumentu];

                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Data_wystawienia);
                DateTime dataWystaw = Convert.ToDateTime(dane[(int)KolumnyMM.Data_wystawienia]);
                subItemC.Text = Formatowanie.DajKrotkaData(dataWystaw);
                itemC.SubItems.Add(subItemC);
                // The export row keeps the raw DateTime and decimal values, while the list shows
                // formatted text.
                rowEksport[(int)KolumnyMM.Data_wystawienia] = dataWystaw;

                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Numer_Wz);
                subItemC.Text = dane[(int)KolumnyMM.Numer_Wz];
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Numer_Wz] = dane[(int)KolumnyMM.Numer_Wz];

                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Symbol_kontrahenta);
                subItemC.Text = dane[(int)KolumnyMM.Symbol_kontrahenta];
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Symbol_kontrahenta] = dane[(int)KolumnyMM.Symbol_kontrahenta];

                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Prefiks);
                subItemC.Text = dane[(int)KolumnyMM.Prefiks];
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Prefiks] = dane[(int)KolumnyMM.Prefiks];

                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Indeks);
                subItemC.Text = dane[(int)KolumnyMM.Indeks];
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Indeks] = dane[(int)KolumnyMM.Indeks];

                Decimal ilosc = Convert.ToDecimal(dane[(int)KolumnyMM.Ilosc]);
                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Ilosc);
                subItemC.Text = Formatowanie.DajIlosc(ilosc);
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Ilosc] = ilosc;

                Decimal cena = Convert.ToDecimal(dane[(int)KolumnyMM.Cena_zakupu]);
                subItemC = new ContainerListViewSubItem((int)KolumnyMM.Cena_zakupu);
                subItemC.Text = Formatowanie.DajCene(cena);
                itemC.SubItems.Add(subItemC);
                rowEksport[(int)KolumnyMM.Cena_zakupu] = cena;
                
                //grupowanie
                subItemC = new ContainerListViewSubItem((int)KolumnyMM.doksp_id);
                // doksp_id goes only to the list for grouping; dtExport has no ninth column.
                subItemC.Text = dane[(int)KolumnyMM.doksp_id];
                itemC.SubItems.Add(subItemC);

                clvDokumentyMM.Items.Add(itemC);
                dtExport.Rows.Add(rowEksport);
            }

            clvDokumentyMM.EndUpdate();

            // Re-sorts the freshly loaded items.
            clvDokumentyMM.Sort(false);

        }

        //---------------------------------------------------------------------

        private void WyborKontrahenta()
        {
            FmWyborKontr fm = new FmWyborKontr(0);

            // Unchecking the box here fires chbKontrahent_CheckedChanged again, which clears
            // edKontrahent and disables it. So cancelling a re-pick also drops the contractor
            // chosen before.
            if (fm.ShowDialog() != DialogResult.OK)
            {
                chbKontrahent.Checked = false;
                kontr_id_Wybrany = int.MinValue;
                return;
            }

            CLKontrahent Kontrahent = fm.ZwrocWybranegoKontrahenta();
            edKontrahent.Text = Kontrahent.Skrot;
            // Sets the filter used by the next report run and by the header row.
            kontr_id_Wybrany = Kontrahent.Kontr_id;
        }

        //---------------------------------------------------------------------

        private void btXLS_Click(object sender, EventArgs e)
        {
            ExportToXls();
        }

        //---------------------------------------------------------------------

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (chbKontrahent.Checked)
            {
                WyborKontrahenta();
            }
            else
            {
                edKontrahent.Clear();
                kontr_id_Wybrany = int.MinValue;
            }
            // When the picker is cancelled, Checked is already false again, so the field ends up
            // disabled.
            edKontrahent.Enabled = chbKontrahent.Checked;
        }

        //---------------------------------------------------------------------

        private void edKontrahent_Click(object sender, EventArgs e)
        {
            // edKontrahent is read-only, so clicking it is the way to choose a different
            // contractor.
            WyborKontrahenta();
        }

        //---------------------------------------------------------------------

        private void btCSV_Click(object sender, EventArgs e)
        {
            // With no delegate the method returns silently; with no rows PusteDaneDoEksportu shows
            // a message.
            if (delEksportDoCSV == null) { return; }
            if (PusteDaneDoEksportu()) { return; }

            List<string> dane = new List<string>();
            StringBuilder naglowek = new StringBuilder(100);

            for (int i = 0; i < dtExport.Columns.Count; i++)
            {
                // The header line is built from the dtExport column names, giving eight headers.
                naglowek.AppendFormat("{0};", dtExport.Columns[i].ColumnName);
            }

            //usunięcie ostatniego znaku (ze znakiem ';')
            dane.Add(naglowek.ToString().TrimEnd(';'));

            for (int i = 0; i < dtExport.Rows.Count; i++)
            {
                // Each row needs exactly eight items. {1:d} prints the date as a short date; the
                // decimals follow the current culture. For example, the row (MM/1, date, WZ/5,
                // ABC, P, X1, 2.5, 10) becomes "MM/1;<short date>;WZ/5;ABC;P;X1;2.5;10", with the
                // decimal separator set by the culture. DajTekst_RN is applied to the whole joined
                // line.
                dane.Add(Formatowanie.DajTekst_RN(string.Format("{0};{1:d};{2};{3};{4};{5};{6};{7}", dtExport.Rows[i].ItemArray)));
            }

            // The delegate receives the form as parent, along with every line.
            delEksportDoCSV.Invoke(this, dane);
        }

        //---------------------------------------------------------------------

        private Boolean PusteDaneDoEksportu()
        {
            // Returns true, after showing an error box, when there is nothing to export.
            if (dtExport == null || dtExport.Rows.Count == 0)
            {
                MessageBox.Show("Brak danych do eksportu", "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }

            return false;
        }

        #region Grupowanie

        private void clvDokumentyMM_ColumnClick(object sender, ContainerListViewEventArgs e)
        {
            // Sorting by document number or WZ number keeps rows grouped by doksp_id. Any other
            // column sets FixedSortColumn to -1, so rows order purely by that column.
            if (e.ColumnHeader.Index == (int)KolumnyMM.Numer_dokumentu || e.ColumnHeader.Index == (int)KolumnyMM.Numer_Wz)
            {
                clvDokumentyMM.FixedSortColumn = (int)KolumnyMM.doksp_id;
                return;
            }

            clvDokumentyMM.FixedSortColumn = -1;
            return;
        }

        #endregion

        //---------------------------------------------------------------------

        private void btZamknij_Click(object sender, EventArgs e)
        {
            // The button is also the form's CancelButton, so Esc does the same.
            this.Close();
        }

    }
}
