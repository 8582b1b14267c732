/*
 * Lists articles by their GTU codes and MPP flag, and lets the user open, edit and export them.
 * FillControls adds the columns and GTU codes to the Designer-built controls. btnGetData_Click
 * checks that a filter is on, then FillList queries ZWRaport and writes each returned row both to
 * tvArticles and to dtExport, which dsExport wraps for the Excel export. Editing an article by
 * double-click or Enter updates the list item and its dtExport row together, so the two stay
 * aligned. The CSV export reads the list view itself, while the Excel export reads dsExport.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SelroTro.Ogolne;
using SelroTro.Ogolne.Enums;
using SelroTro.Zwrotnica;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Komponenty.TreeList;
using SelroTro.FormatkiOgolne;

namespace SelroTro.Raporty
{
    public partial class FmRaportArtGtuMpp : Form
    {

        #region Zmienne klasy
        /// <summary>
        /// Klasa zawiera zdefiniowane w programie ciągi tekstowe.
        /// </summary>        
        private CLKomunikaty Texts = new CLKomunikaty();

        /// <summary>
        /// Okno pokazujące postęp prac
        /// </summary>
        private FmProgressMaly progress;
                
        /// <summary>
        /// Holds the list contents in ColumnOrder positions; FillList rebuilds it and
        /// tvArticles_EditArticle patches single rows.
        /// </summary>
        private DataTable dtExport;
        /// <summary>
        /// Wraps dtExport so it can be passed to CLExport.ExportExcel inside a DataSet array.
        /// </summary>
        private DataSet dsExport;

        /// <summary>
        /// Reset to None on every FillList call and passed to GetGtuMppArticles.
        /// </summary>
        private ArticleGtuMppFilter artFilters = ArticleGtuMppFilter.None;

        /// <summary>
        /// Positions shared by the list columns and dtExport columns, both indexed by casting these
        /// values to int, so the order must match the Add calls in FillControls; NAZWA through MPP
        /// take 2 to 5.
        /// </summary>
        private enum ColumnOrder
        {
            PREFIKS = 0,
            INDEKS = 1,
            NAZWA,
            KOD_GTU,
            PODLEGA_GTU,
            MPP
        }
        #endregion

        #region Definicja formularza

        public FmRaportArtGtuMpp()
        {
            // InitializeComponent must run first because FillControls and ConnectEvents use the
            // controls it creates.
            InitializeComponent();
            FillControls();
            ConnectEvents();
        }


        /// <summary>
        /// Ustawia kolumny listy artykułów, listę kodów GTU oraz tabelę do eksportu
        /// </summary>
        private void FillControls()
        {
            // Six columns in ColumnOrder order, all sorted as text.
            tvArticles.Columns.Add(Texts.ZwrocTekst(140), 90, ContentAlignment.MiddleCenter);
            tvArticles.Columns.Add(Texts.ZwrocTekst(141), 140, ContentAlignment.MiddleCenter);
            tvArticles.Columns.Add(ProfiResource.Nazwa, 250, ContentAlignment.MiddleCenter);
            tvArticles.Columns.Add("Kod GTU", 100, ContentAlignment.MiddleCenter);
            tvArticles.Columns.Add("Podlega GTU", 100, ContentAlignment.MiddleCenter);
			tvArticles.Columns.Add("MPP", 100, ContentAlignment.MiddleCenter);

            tvArticles.Columns[0].SortDataType = SortDataType.STRING;
            tvArticles.Columns[1].SortDataType = SortDataType.STRING;
            tvArticles.Columns[2].SortDataType = SortDataType.STRING;
            tvArticles.Columns[3].SortDataType = SortDataType.STRING;
            tvArticles.Columns[4].SortDataType = SortDataType.STRING;
            tvArticles.Columns[5].SortDataType = SortDataType.STRING;

            cbGtuCode.Text = "Kody GTU";
            // Items are GTU dictionary entries shown by their Kod property; FillList casts the
            // checked ones back to GTUKod.
            cbGtuCode.Items.AddRange(new ZWSlowniki().GetArticleGTU());
            cbGtuCode.DisplayMember = "Kod";
            cbGtuCode.ValueSeparator = ", ";

            // Captions repeat the list columns so the exported sheet has the same headers.
            dtExport = new DataTable();
            dtExport.Prefix = TypDanychExport.ARTYKULY.ToString();
            dtExport.Columns.Add(Texts.ZwrocTekst(140), typeof(string));
            dtExport.Columns.Add(Texts.ZwrocTekst(141), typeof(string));
            dtExport.Columns.Add(ProfiResource.Nazwa, typeof(string));
            dtExport.Columns.Add("Kod GTU", typeof(string));
			dtExport.Columns.Add("Podlega GTU", typeof(string));
			dtExport.Columns.Add("MPP", typeof(string));

			dsExport = new DataSet("Raport artykułów GTU/MPP");
			dsExport.Tables.Add(dtExport);
        }


        /// <summary>
        /// Wypełnia listę artykułów
        /// </summary>
        private void FillList()
        {
            artFilters = ArticleGtuMppFilter.None;

            // With Nie podlega GTU ticked, an empty list is sent and chbPodlegaGtu_CheckedChanged
            // has already cleared the codes; otherwise the checked items are passed, or null if
            // CheckedItems is null.
            List<GTUKod> selectedGtuCodes = chbPodlegaGtu.Checked ?
                new List<GTUKod>() : cbGtuCode.CheckedItems?.Cast<GTUKod>().ToList();

            // If only the GTU filter is off the mode becomes GtuOrDoesNotExist, and if only MPP is
            // off it becomes MppOrDoesNotExist; btnGetData_Click rejects both being off, so at
            // most one assignment applies when called from there.
            if (!chbGtuFilter.Checked)
            {
                artFilters = ArticleGtuMppFilter.GtuOrDoesNotExist;
            }
            if (!chbMppFilter.Checked)
            {
                artFilters = ArticleGtuMppFilter.MppOrDoesNotExist;
            }

            progress = new FmProgressMaly();
            progress.Pokaz();

            // Both dtExport and the list are cleared before refilling so they hold the same rows
            // in the same order.
            dtExport.Rows.Clear();

            DataTable dt =
                new ZWRaport()
                    .GetGtuMppArticles(
                        artFilters,
                        selectedGtuCodes,
                        cbMpp.Checked,
                        chbPodlegaGtu.Checked,
                        chbMoreThanZeroQuantityFilter.Checked);

            // BeginUpdate and EndUpdate wrap the fill so the list redraws once instead of per
            // item.
            tvArticles.BeginUpdate();
            tvArticles.Items.Clear();

			foreach (DataRow dr in dt.Rows)
			{
				DataRow row = dtExport.NewRow();

				ContainerListViewItem item = tvArticles.Items.Add("");
				// Each field goes to the matching subitem as text and to the export row as its raw
				// value.
				item.SubItems[(int)ColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
				row[(int)ColumnOrder.PREFIKS] = dr["prefiks"];

				item.SubItems[(int)ColumnOrder.INDEKS].Text = dr["indeks"].ToString();
				row[(int)ColumnOrder.INDEKS] = dr["indeks"];

				item.SubItems[(int)ColumnOrder.NAZWA].Text = dr["nazwa"].ToString();
				row[(int)ColumnOrder.NAZWA] = dr["nazwa"];

				item.SubItems[(int)ColumnOrder.KOD_GTU].Text = dr["kod_gtu"].ToString();
				row[(int)ColumnOrder.KOD_GTU] = dr["kod_gtu"];

				item.SubItems[(int)ColumnOrder.PODLEGA_GTU].Text = dr["znacznik_gtu"].ToString();
				row[(int)ColumnOrder.PODLEGA_GTU] = dr["znacznik_gtu"];

				item.SubItems[(int)ColumnOrder.MPP].Text = dr["mpp"].ToString();
				row[(int)ColumnOrder.MPP] = dr["mpp"];

				dtExport.Rows.Add(row);
			}

			tvArticles.EndUpdate();

			progress.Zamknij();
		}

		private void ConnectEvents()
		{
			// Double-click and the Enter key both open the selected article.
			tvArticles.DoubleClick += tvArticles_EditArticle;
			tvArticles.KeyDown += HandleKeyDown;
		}

		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyData == Keys.Return)
				tvArticles_EditArticle(this, new EventArgs());
		}

		private void tvArticles_EditArticle(object sender, EventArgs e)
		{
			tvArticles.Focus();
			if (tvArticles.SelectedItems.Count == 0)
				return;
			ContainerListViewItem selectedIitem = tvArticles.SelectedItems[0];

			// The full article key is the prefix text followed by the index text, e.g. prefix "AB"
			// and index "123" give "AB123".
			string indeks = string.Format("{0}{1}", selectedIitem.SubItems[(int)ColumnOrder.PREFIKS].Text, selectedIitem.SubItems[(int)ColumnOrder.INDEKS].Text);
			// The article is opened against the main warehouse of the currently chosen branch.
			int idMagazynOfInvoice = new ZWMagazyn().ZwrocGlownyMagazynFilii(CLOgolne.AktualnieWybranaFilia);

			ArticleDetailsHelper helper = new ArticleDetailsHelper(indeks, idMagazynOfInvoice);
			CLArtykul afterEditArticle = helper.ShowArticleDetails(DetailsPage.GUS, CLArtykul.Tryb.TRYB_PODGLAD);
			// A null result leaves the row as it was; otherwise the item and export row are
			// rewritten from the returned article.
			if (afterEditArticle != null)
			{
				string TypGTU = string.Empty;

				// ArtykulBezGTU true gives N and false gives T, while no value leaves the cell
				// empty; MPP true gives T.
				if (afterEditArticle.ArtykulBezGTU.HasValue)
				{
					TypGTU = afterEditArticle.ArtykulBezGTU.Value ? "N" : "T";
				}

				string TypMPP = afterEditArticle.Mpp ? "T" : "N";

				selectedIitem.SubItems[(int)ColumnOrder.PREFIKS].Text = afterEditArticle.Prefiks;
				selectedIitem.SubItems[(int)ColumnOrder.INDEKS].Text = afterEditArticle.Indeks;
				selectedIitem.SubItems[(int)ColumnOrder.NAZWA].Text = afterEditArticle.Nazwa;
				selectedIitem.SubItems[(int)ColumnOrder.KOD_GTU].Text = afterEditArticle.KodGTU;
				selectedIitem.SubItems[(int)ColumnOrder.PODLEGA_GTU].Text = TypGTU;
				selectedIitem.SubItems[(int)ColumnOrder.MPP].Text = TypMPP;

				// The export row is found by a like match on the article's prefix and index, and
				// the first match is updated so the Excel data stays in step with the list.
				DataRow row = dtExport.Select(string.Format("Prefiks like '{0}' and Indeks like '{1}'", afterEditArticle.Prefiks, afterEditArticle.Indeks.ToString()))[0];
				row[(int)ColumnOrder.PREFIKS] = afterEditArticle.Prefiks;
				row[(int)ColumnOrder.INDEKS] = afterEditArticle.Indeks;
				row[(int)ColumnOrder.NAZWA] = afterEditArticle.Nazwa;
				row[(int)ColumnOrder.KOD_GTU] = afterEditArticle.KodGTU;
				row[(int)ColumnOrder.PODLEGA_GTU] = TypGTU;
				row[(int)ColumnOrder.MPP] = TypMPP;
			}
		}

		#endregion

		#region Metody zdarzeniowe

		private void btnGetData_Click(object sender, EventArgs e)
		{
			// At least one of the two filters must be on before FillList runs.
			if (!chbGtuFilter.Checked && !chbMppFilter.Checked)
			{
				MessageBox.Show("Przynajmniej jeden filtr musi być aktywny.");
				return;
			}
			FillList();
		}

		private void btEksportCSV_Click(object sender, EventArgs e)
		{
			if (!CheckArticlesList(tvArticles))
				return;

			ExportCSV(tvArticles);
		}

		private void ExportCSV(ContainerListView container)
		{
			CLExport export = new CLExport();
			progress = new FmProgressMaly(4);
			string path = export.Export_SciezkaCSV("", true);
			// An empty path ends the export before the progress window is shown.
			if (string.IsNullOrEmpty(path))
				return;

			progress.Pokaz();

			try
			{
				StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8);

				//Pobieranie danych z kolumn
				string columns = "";
				foreach (ContainerListViewColumnHeader column in container.Columns)
				{
					// Header captions are joined with semicolons and the trailing one is cut off,
					// so six columns give five separators.
					columns = columns + column.Text + ";";
				}
				columns = columns.Substring(0, columns.Length - 1);
				writer.WriteLine(columns);

				//Pobieranie danych z wiersza
				foreach (ContainerListViewItem row in container.Items)
				{
					columns = "";
					// Each item's subitem texts are joined the same way, one line per item, in the
					// list's item order.
					foreach (ContainerListViewSubItem cols in row.SubItems)
					{
						columns = columns + cols.Text + ";";
					}
					columns = columns.Substring(0, columns.Length - 1);
					writer.WriteLine(columns);
				}
				writer.Close();

				progress.Zamknij();
				MessageBox.Show("Eksport zakończony pomyślnie");
			}
			catch
			{
				progress.Zamknij();
				MessageBox.Show("Podczas eksportu wystąpił błąd.");
			}
		}

		private void btnExportExcel_Click(object sender, EventArgs e)
		{
			if (!CheckArticlesList(tvArticles))
				return;

			CLExport clExport = new CLExport();
			// Exports dsExport, which FillList and tvArticles_EditArticle keep in step with the
			// list.
			clExport.ExportExcel(new DataSet[] { dsExport }, "", true, "xls");
		}

		private static bool CheckArticlesList(ContainerListView container)
		{
			// Both exports stop here with a message when the list is empty.
			if (container.Items.Count == 0)
			{
				MessageBox.Show("Brak artykułów do eksportu.");
				return false;
			}
			return true;
		}

		private void ManageCheckGroupBox(CheckBox chkBox, GroupBox grpBox)
		{
			// Disabling a group box also disables its children, so on the first call the checkbox
			// is moved into the group box's parent, offset by the group box position to stay in
			// place and brought to the front over the border; e.g. chbGtuFilter at (6,0) in gbGtu
			// at (6,19) lands at (12,19) in gbFilters. Later calls only toggle Enabled.
			if (chkBox.Parent == grpBox)
			{
				grpBox.Parent.Controls.Add(chkBox);
				chkBox.Location = new Point(chkBox.Left + grpBox.Left, chkBox.Top + grpBox.Top);
				chkBox.BringToFront();
			}
			grpBox.Enabled = chkBox.Checked;
		}

		private void chbGtuFilter_CheckedChanged(object sender, EventArgs e)
		{
			ManageCheckGroupBox(chbGtuFilter, gbGtu);
		}

		private void chbMppFilter_CheckedChanged(object sender, EventArgs e)
		{
			ManageCheckGroupBox(chbMppFilter, gbMpp);
		}

		private void btZamknij_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void chbPodlegaGtu_CheckedChanged(object sender, EventArgs e)
		{
			// Ticking Nie podlega GTU disables the code list, unchecks every code and restores the
			// placeholder text; unticking only re-enables it and leaves the codes unchecked.
			if (chbPodlegaGtu.Checked)
			{
				cbGtuCode.Enabled = false;
				for (int i = 0; i < cbGtuCode.Items.Count; i++)
				{
					cbGtuCode.SetItemChecked(i, false);
				}
				cbGtuCode.Text = "Kody GTU";
			}
			else
			{
				cbGtuCode.Enabled = true;
			}
		}

		#endregion
	}
}
