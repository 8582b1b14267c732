/*
 * Builds a report of documents of the type chosen in the combo box ("Faktury", "Faktury
 * korygujące" or "Pz") within a date window, with the GTU codes of the documents and of their
 * articles, and offers an Excel export. The load button queries ZWRaport and groups the rows per
 * document number into DocumentGTU objects kept in _lista. WczytajDaneDoRaportu then filters
 * _lista by the checkbox and fills both the tree and _dtExport, using one column order for both.
 * The checkbox filters _lista again without a new query, and changing the document type empties
 * it. Enter or double-click on an article row opens the article editor and writes the edited data
 * back into the tree.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;
using SelroTro.FormatkiOgolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Text.RegularExpressions;

namespace SelroTro.Raporty
{
    public partial class FmRaportKodyGTUNaDokumentach : Form
    {
        /// <summary>
        /// Indexes shared by tree sub-items and _dtExport columns, so they must follow the add
        /// order in StworzKolumnyDoRaportu; document rows fill 0 to 4, while article rows fill 5 to
        /// 8 and leave 0 to 4 empty.
        /// </summary>
        private enum ColumnOrder
        {
            NrFaktury = 0,
            DataWystawienia = 1,
            Netto = 2,
            Brutto = 3,
            KodyGTU = 4,
            Prefiks = 5,
            Indeks = 6,
            Nazwa = 7,
            KodArtGTU = 8
        }

        /// <summary>
        /// Its tables are cleared before each load and export, because a DataTable that already
        /// belongs to a DataSet cannot be added to one again.
        /// </summary>
        private DataSet _dsExport;
        /// <summary>
        /// Flat copy of the tree for export: one row per document followed by one row per article
        /// of that document.
        /// </summary>
        private DataTable _dtExport;
        /// <summary>
        /// Documents from the last fetch; the checkbox filters them again without querying.
        /// </summary>
        private List<DocumentGTU> _lista;

        #region Konstruktor

        public FmRaportKodyGTUNaDokumentach()
        {
            InitializeComponent();

            // The displayed text is the dictionary value and the selected value is its char key,
            // which PobierzDaneDoRaportu casts back to char.
            rodzajDokumentuCb.AssignBindingSource(ZwrocDokumentyDoWyboruDoWygenerowaniaRaportu(), "Value", "Key");

            _dsExport = new DataSet(FmRaporty.nazwaRaportu[FmRaporty.TypRaportu.RaportKodyGTUNaDokumentach]);
            // This table is dropped by the first Tables.Clear in loading or export.
            _dsExport.Tables.Add("Kody GTU");
            _dtExport = new DataTable { Prefix = TypDanychExport.Raporty_Fiskalne.ToString() };

            // _lista is assigned only after the combo box is bound, so a handler running before
            // this point sees null.
            _lista = new List<DocumentGTU>();

            ConnectEvents();
        }

        #endregion

        /// <summary>
        /// Double-click and Enter on the tree both lead to the article editor.
        /// </summary>
        private void ConnectEvents()
        {
            clvWynikiRaportu.DoubleClick += tvArticles_EditArticle;
            clvWynikiRaportu.KeyDown += HandleKeyDown;
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a bare Enter matches, not Shift+Enter.
            if (e.KeyData == Keys.Enter)
            {
                tvArticles_EditArticle(this, new EventArgs());
            }
        }

        #region Edycja artykułu

        private void tvArticles_EditArticle(object sender, EventArgs e)
        {
            clvWynikiRaportu.Focus();
            if (clvWynikiRaportu.SelectedItems.Count == 0)
                return;
            var item = clvWynikiRaportu.SelectedItems[0];

            // Document rows hold the number in the first column, while article rows were added
            // with empty text there, so only article rows go on.
            if (item.SubItems[(int)ColumnOrder.NrFaktury].Text.IsNotEmpty())
                return;

            // Prefix and index joined with no separator, e.g. prefix AB and index 123 give AB123.
            var artCode = string.Format("{0}{1}", item.SubItems[(int)ColumnOrder.Prefiks].Text, item.SubItems[(int)ColumnOrder.Indeks].Text);
            var artDetailsHelper = new ArticleDetailsHelper(artCode, new ZWMagazyn().ZwrocGlownyMagazynFilii(CLOgolne.AktualnieWybranaFilia));

            var article = artDetailsHelper.ShowArticleDetails(DetailsPage.SzczegolyArtykulu, CLArtykul.Tryb.Rejestracja);
            if (article == null)
                return;

            // An empty article code shows as N/D, the same text ArticleGTU uses for marker N.
            var kodArtGTU = string.IsNullOrEmpty(article.KodGTU) ? "N/D" : article.KodGTU;
            item.SubItems[(int)ColumnOrder.Prefiks].Text = article.Prefiks;
            item.SubItems[(int)ColumnOrder.Indeks].Text = article.Indeks;
            item.SubItems[(int)ColumnOrder.Nazwa].Text = article.Nazwa;
            item.SubItems[(int)ColumnOrder.KodArtGTU].Text = kodArtGTU;

            // Looks up the export row by the article's current prefix and index with LIKE and
            // escaped values, and takes the first match, so when several documents hold the
            // article only one export row changes; indexing [0] requires at least one match.
            var row = _dtExport.Select(string.Format("{0} like '{1}' and {2} like '{3}'",
                                                     _dtExport.Columns[(int)ColumnOrder.Prefiks].ColumnName, EscapeLikeValue(article.Prefiks),
                                                     _dtExport.Columns[(int)ColumnOrder.Indeks].ColumnName, EscapeLikeValue(article.Indeks.ToString())))[0];

            row[(int)ColumnOrder.Prefiks] = item.SubItems[(int)ColumnOrder.Prefiks].Text;
            row[(int)ColumnOrder.Indeks] = item.SubItems[(int)ColumnOrder.Indeks].Text;
            row[(int)ColumnOrder.Nazwa] = item.SubItems[(int)ColumnOrder.Nazwa].Text;
            row[(int)ColumnOrder.KodArtGTU] = item.SubItems[(int)ColumnOrder.KodArtGTU].Text;
        }

        /// <summary>
        /// Escapes a value for a DataTable LIKE pattern: *, %, [ and ] are wrapped in brackets so
        /// they match literally, and a quote is doubled so it stays inside the quoted literal. E.g.
        /// A*1 becomes A[*]1 and O'B becomes O''B; null stays null.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (value == null)
                return null;

            var sb = new StringBuilder(value.Length);
            foreach (var ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        #endregion

        /// <summary>
        /// The keys are the document-type chars passed to the report query.
        /// </summary>
        private Dictionary<char, string> ZwrocDokumentyDoWyboruDoWygenerowaniaRaportu()
        {
            return new Dictionary<char, string>
            {
                {'F', "Faktury" },
                {'K',  "Faktury korygujące"},
                {'P', "Pz" }
            };
        }

        private void generujButton_Click(object sender, EventArgs e)
        {
            // Compares full date-times. With equal times of day and a start of 1 March, 2 April is
            // still accepted, since 1 March plus 32 days is 2 April and only a strictly later end
            // is rejected.
            if (edDataOd.Value.AddDays(32) < edDataDo.Value)
            {
                MessageBox.Show("Zakres daty jest za duży (max. 31 dni)", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The progress window closes only after the data has been loaded into the tree.
            var pr = new FmProgressMaly();
            pr.Pokaz();
            // Columns are rebuilt before rows are added, because rows are indexed by ColumnOrder.
            StworzKolumnyDoRaportu();

            _lista = PobierzDaneDoRaportu();
            WczytajDaneDoRaportu();

            pr.Zamknij();
        }

        /// <summary>
        /// Tree and export columns are added in the same order, so one ColumnOrder index addresses
        /// both; in the export table only the two money columns are typed decimal.
        /// </summary>
        private void StworzKolumnyDoRaportu()
        {
            clvWynikiRaportu.Columns.Clear();
            _dtExport.Columns.Clear();

            clvWynikiRaportu.Columns.Add("Nr faktury", 140, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kStringLicznik;
            clvWynikiRaportu.Columns.Add("Data wystawienia", 170, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kDate;
            clvWynikiRaportu.Columns.Add("Wartość netto", 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kDecimalum;
            clvWynikiRaportu.Columns.Add("Wartość brutto", 100, ContentAlignment.MiddleRight).SortDataType = SortDataType.kDecimalum;
            clvWynikiRaportu.Columns.Add("Kody GTU", 120, ContentAlignment.MiddleRight).SortDataType = SortDataType.kStringLicznik;
            clvWynikiRaportu.Columns.Add("Prefiks", 110, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kStringLicznik;
            clvWynikiRaportu.Columns.Add("Indeks", 110, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kStringLicznik;
            clvWynikiRaportu.Columns.Add("Nazwa", 110, ContentAlignment.MiddleLeft).SortDataType = SortDataType.kStringLicznik;
            clvWynikiRaportu.Columns.Add("Kod art. GTU", 120, ContentAlignment.MiddleRight).SortDataType = SortDataType.kStringLicznik;

            _dtExport.Columns.Add("Nr faktury");
            _dtExport.Columns.Add("Data wystawienia");
            _dtExport.Columns.Add("Wartość netto", typeof(decimal));
            _dtExport.Columns.Add("Wartość brutto", typeof(decimal));
            _dtExport.Columns.Add("Kody GTU");
            _dtExport.Columns.Add("Prefiks");
            _dtExport.Columns.Add("Indeks");
            _dtExport.Columns.Add("Nazwa");
            _dtExport.Columns.Add("Kod art. GTU");
        }

        /// <summary>
        /// Rebuilds the tree and _dtExport from _lista under the checkbox filter, so article text
        /// changed in the tree by the editor is replaced by the fetched data.
        /// </summary>
        private void WczytajDaneDoRaportu()
        {
            // Tables.Clear detaches _dtExport from the set so the export can add it again.
            _dsExport.Tables.Clear();
            _dsExport.Clear();
            _dtExport.Clear();

            clvWynikiRaportu.BeginUpdate();
            clvWynikiRaportu.Items.Clear();

            // Checked shows documents with no article code and an empty document code; unchecked
            // shows the rest. Every distinct document code is tested. GtuKod always has
            // at least one entry, because a document's filter always matches the row it was built
            // from.
            var lista = chbShowGtu.Checked ? _lista.Where(d => d.articleGTUs.All(a => string.IsNullOrEmpty(a.GTUKod)) && d.GtuKod.All(k => string.IsNullOrEmpty(k))).ToList()
                                            : _lista.Where(d => d.articleGTUs.Any(a => !string.IsNullOrEmpty(a.GTUKod)) || d.GtuKod.Any(k => !string.IsNullOrEmpty(k))).ToList();

            foreach (var dokument in lista)
            {
                ContainerListViewItem subItem = null;
                ContainerListViewItem item = null;

                DataRow row = _dtExport.NewRow();

                item = clvWynikiRaportu.Items.Add(dokument.Numer);
                item.SubItems[(int)ColumnOrder.DataWystawienia].Text = dokument.DataWystawienia.ToString();
                // Literal spaces in the format group the thousands, e.g. 1234567.5 shows as 1 234
                // 567 followed by the culture's decimal separator and 50; the row below strips all
                // whitespace so decimal.Parse under the same culture can read the value back.
                item.SubItems[(int)ColumnOrder.Netto].Text = dokument.Netto.ToString("### ### ##0.00");
                item.SubItems[(int)ColumnOrder.Brutto].Text = dokument.Brutto.ToString("### ### ##0.00");
                // Distinct document codes joined by commas, e.g. A and B give A,B.
                item.SubItems[(int)ColumnOrder.KodyGTU].Text = string.Join(",", dokument.GtuKod);

                row[(int)ColumnOrder.NrFaktury] = item.SubItems[(int)ColumnOrder.NrFaktury].Text;
                row[(int)ColumnOrder.DataWystawienia] = item.SubItems[(int)ColumnOrder.DataWystawienia].Text;
                row[(int)ColumnOrder.Netto] = decimal.Parse(Regex.Replace(item.SubItems[(int)ColumnOrder.Netto].Text, @"\s+", ""));
                row[(int)ColumnOrder.Brutto] = decimal.Parse(Regex.Replace(item.SubItems[(int)ColumnOrder.Brutto].Text, @"\s+", ""));
                row[(int)ColumnOrder.KodyGTU] = item.SubItems[(int)ColumnOrder.KodyGTU].Text;
                _dtExport.Rows.Add(row);

                foreach (var article in dokument.articleGTUs)
                {
                    // Article rows get empty text in the first column, which marks them for the
                    // article editor.
                    subItem = item.Items.Add("");
                    row = _dtExport.NewRow();

                    subItem.SubItems[(int)ColumnOrder.Prefiks].Text = article.Prefiks;
                    subItem.SubItems[(int)ColumnOrder.Indeks].Text = article.Indeks;
                    subItem.SubItems[(int)ColumnOrder.Nazwa].Text = article.Nazwa;
                    subItem.SubItems[(int)ColumnOrder.KodArtGTU].Text = article.GTUKod;

                    row[(int)ColumnOrder.Prefiks] = subItem.SubItems[(int)ColumnOrder.Prefiks].Text;
                    row[(int)ColumnOrder.Indeks] = subItem.SubItems[(int)ColumnOrder.Indeks].Text;
                    row[(int)ColumnOrder.Nazwa] = subItem.SubItems[(int)ColumnOrder.Nazwa].Text;
                    row[(int)ColumnOrder.KodArtGTU] = subItem.SubItems[(int)ColumnOrder.KodArtGTU].Text;
                    _dtExport.Rows.Add(row);
                }
            }

            clvWynikiRaportu.EndUpdate();
        }

        /// <summary>
        /// The first row of each document number creates a DocumentGTU and passes it every row with
        /// that number; later rows with the same number are skipped, so each number appears once in
        /// the list.
        /// </summary>
        private List<DocumentGTU> PobierzDaneDoRaportu()
        {
            var lista = new List<DocumentGTU>();
            // The cast needs a selected value; rows can repeat a document number, one row per
            // position and code.
            var dt = new ZWRaport().RaportKodyGTUNaDokumentach(edDataOd.Value, edDataDo.Value, (char)rodzajDokumentuCb.SelectedValue);

            foreach (DataRow dr in dt.Rows)
            {
                var dok = lista.SingleOrDefault(x => x.Numer == dr["numer"].ToString());

                if (dok == null)
                {
                    dok = new DocumentGTU(dr);
                    // Single quotes in the number are doubled for the Select filter, e.g. FV'1
                    // becomes 'FV''1'.
                    dok.AddInternalData(dt.Select(string.Format("numer = '{0}'", dr["numer"].ToString().Replace("'", "''"))));
                    lista.Add(dok);
                }
            }
            return lista;
        }

        /// <summary>
        /// Rebuilds the export table from the tree, not from _lista, so article text edited in the
        /// tree is exported; top-level items give document rows and their child items give article
        /// rows.
        /// </summary>
        private void eksportXlsButton_Click(object sender, EventArgs e)
        {
            _dsExport.Tables.Clear();
            _dsExport.Clear();
            _dtExport.Clear();

            try
            {
                clvWynikiRaportu.CollapseAll();
                foreach (ContainerListViewItem item in clvWynikiRaportu.Items)
                {
                    DataRow row = _dtExport.NewRow();

                    row[(int)ColumnOrder.NrFaktury] = item.SubItems[(int)ColumnOrder.NrFaktury].Text;
                    row[(int)ColumnOrder.DataWystawienia] = item.SubItems[(int)ColumnOrder.DataWystawienia].Text;
                    row[(int)ColumnOrder.Netto] = decimal.Parse(Regex.Replace(item.SubItems[(int)ColumnOrder.Netto].Text, @"\s+", ""));
                    row[(int)ColumnOrder.Brutto] = decimal.Parse(Regex.Replace(item.SubItems[(int)ColumnOrder.Brutto].Text, @"\s+", ""));
                    row[(int)ColumnOrder.KodyGTU] = item.SubItems[(int)ColumnOrder.KodyGTU].Text;
                    _dtExport.Rows.Add(row);

                    foreach (ContainerListViewItem subItem in item.Items)
                    {
                        row = _dtExport.NewRow();
                        row[(int)ColumnOrder.Prefiks] = subItem.SubItems[(int)ColumnOrder.Prefiks].Text;
                        row[(int)ColumnOrder.Indeks] = subItem.SubItems[(int)ColumnOrder.Indeks].Text;
                        row[(int)ColumnOrder.Nazwa] = subItem.SubItems[(int)ColumnOrder.Nazwa].Text;
                        row[(int)ColumnOrder.KodArtGTU] = subItem.SubItems[(int)ColumnOrder.KodArtGTU].Text;
                        _dtExport.Rows.Add(row);
                    }
                }
                // Reached only without an error; after a caught error the message is shown and the
                // export still runs, with the DataSet holding no tables.
                _dsExport.Tables.Add(_dtExport);
            }
            catch
            {
                MessageBox.Show("Podczas eksportu wystąpił błąd.");
            }
            var export = new CLExport();
            export.ExportExcel(new[] { _dsExport }, "", true, "xls");
        }

        private void chbShowGtu_CheckedChanged(object sender, EventArgs e)
        {
            // Filters the fetched documents again; no new query.
            if (_lista != null)
                WczytajDaneDoRaportu();
        }

        private void rodzajDokumentuCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empties the fetched documents and the tree, so results for one document type are not
            // shown under another.
            if (_lista != null)
                _lista.Clear();

            clvWynikiRaportu.Items.Clear();
            clvWynikiRaportu.Refresh();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// One position of a document, read from one report row.
    /// </summary>
    class ArticleGTU
    {
        #region PROPERTIES

        public string Prefiks { get; set; }
        public string Indeks { get; set; }
        public string Nazwa { get; set; }
        public string GTUKod { get; set; }

        #endregion

        public ArticleGTU(DataRow dr)
        {
            Prefiks = dr["prefiks"].ToString();
            Indeks = dr["indeks"].ToString();
            Nazwa = dr["nazwa"].ToString();
            // This value is replaced by the marker checks below.
            GTUKod = dr["kod_gtu"].ToString();

            string kodgtu = dr["kod_gtu"].ToString();
            string znacznikGtu = dr["znacznik_gtu"].ToString();
            // An empty marker, including a DBNull whose ToString is empty, gives an empty code,
            // which the checkbox filter counts as missing; marker N gives N/D, which is non-empty
            // and counts as a code; any other marker keeps kod_gtu.
            if (string.IsNullOrEmpty(znacznikGtu))
            {
                GTUKod = string.Empty;
                return;
            }
            if(znacznikGtu == "N")
            {
                GTUKod = "N/D";
                return;
            }

            GTUKod = kodgtu;
        }
    }

    /// <summary>
    /// articleGTUs and GtuKod stay null until AddInternalData runs, which PobierzDaneDoRaportu
    /// calls right after construction.
    /// </summary>
    class DocumentGTU
    {

        #region PROPERTIES

        public string Numer { get; set; }
        public DateTime DataWystawienia { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }
        /// <summary>
        /// Derived value, e.g. net 100.00 and VAT 23.00 give 123.00.
        /// </summary>
        public decimal Brutto { get { return Netto + Vat; } }

        public List<ArticleGTU> articleGTUs;
        public List<string> GtuKod;

        #endregion

        public DocumentGTU(DataRow dr)
        {
            Numer = dr["numer"].ToString();
            // The date and amounts are parsed from their string forms using the current culture.
            DataWystawienia = DateTime.Parse(dr["Data_wystawienia"].ToString());
            Netto = decimal.Parse(dr["netto"].ToString());
            Vat = decimal.Parse(dr["vat"].ToString());
        }

        internal void AddInternalData(DataRow[] dataRows)
        {
            articleGTUs = new List<ArticleGTU>();

            // Field<string> turns DBNull into null, which string.Join later prints as empty.
            GtuKod = dataRows.Select(x => x.Field<string>("kod") ).Distinct().ToList();

            // One ArticleGTU per distinct poz_id, built from the first row with that id; e.g. rows
            // (7, A), (7, B), (9, A) give the codes A and B and two articles.
            foreach (var pozid in dataRows.Select(x => x.Field<int>("poz_id") ).Distinct().ToList())
            {
                var item = dataRows.FirstOrDefault(x => x.Field<int>("poz_id") == pozid );
                articleGTUs.Add(new ArticleGTU(item));
            }
        }
    }
}
