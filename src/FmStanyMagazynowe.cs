/*
 * Builds a warehouse stock report from a chosen warehouse, stock moment, filters and column list,
 * then either shows it in FmWynikRaportu or writes it to a semicolon-separated file. The column
 * choice lives in two dictionaries that map a column name to an SQL fragment: one for available
 * and one for selected columns. Each is mirrored by a list view whose hidden second column holds
 * that fragment. A third dictionary keeps the full set for the current moment, so either list can
 * be rebuilt from it. The Stan_Calkowity fragment is rewritten whenever the commission/bought
 * checkboxes change. The form itself implements IInventoryQueryInput, and GetInput copies its
 * current values into a DTO for the generator.
 */
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.FormatkiOgolne;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne.Extensions;
using SelroTro.Raporty.Properties;
using SelroTro.Raporty.StanyMagazynowe;

namespace SelroTro.Raporty
{
    public partial class FmStanyMagazynowe : Form, IInventoryQueryInput
    {
        #region Publiczne wlasciwosci

        /// <summary>
        /// Selected column name mapped to its inner-select SQL fragment. Every add, remove or
        /// reload keeps it matching the items of TreeViewSelectedColumns, and the dictionary is
        /// handed to the report input as it stands.
        /// </summary>
        public Dictionary<string, string> SelectedColumQueriesForInnerSelect { get; } = new Dictionary<string, string>();

        #endregion

        #region Prywatne pola :(


        /// <summary>
        /// Columns not yet selected, again name to SQL fragment. LoadColumns replaces the whole
        /// instance, so any other reference to the old dictionary is not updated.
        /// </summary>
        private Dictionary<string, string> _availableColumnsQueriesForInnerSelect = new Dictionary<string, string>();
        /// <summary>
        /// Full column set for the current stock moment, refilled by LoadColumns. UsunPola and
        /// btUsunZalWszystkie rebuild the available list from it, keeping its order.
        /// </summary>
        private readonly Dictionary<string, string> _columnsQueriesForInnerSelectBase = new Dictionary<string, string>();

        /// <summary>
        /// Message helper, used here only to confirm that the column configuration was saved.
        /// </summary>
        private readonly CLKomunikaty _teksty = new CLKomunikaty();

        /// <summary>
        /// A relative path, so the file is read and written in the process's current working
        /// directory.
        /// </summary>
        private const string _konfig = @"StanyMagKolumny.xml";

        /// <summary>
        /// The Stan_Calkowity fragment as the column loader returned it, before any change.
        /// ModyfikujStanCalkowity always starts from this copy, so repeated checkbox toggles never
        /// stack subtractions.
        /// </summary>
        private string _zmiennaPomocniczaStanCalkowity = string.Empty;

        #endregion

        #region Metody publiczne

        /// <summary>
        /// Created after Initialize, which does not use it. Both report generation and CSV export
        /// call it.
        /// </summary>
        readonly InventoryReportGenerator _inventoryReportGenerator;
        
        /// <summary>
        /// InitializeComponent must run first because Initialize binds and fills the controls it
        /// creates.
        /// </summary>
        public FmStanyMagazynowe()
        {
            this.InitializeComponent();
            Initialize();
            _inventoryReportGenerator = new InventoryReportGenerator();
        }
        #endregion

        #region Metody prywatne
        /// <summary>
        /// Binds the warehouse and moment comboboxes, defines the list view columns, loads columns
        /// for the current moment, then moves any saved column names into the selected list.
        /// </summary>
        private void Initialize()
        {
            // Warehouse id mapped to name. Key becomes the combobox value, which
            // SelectedWarehouseId later casts to int.
            Dictionary<int, string> magazyn = MagazynyDostepne.ZwrocMagazynyNazwa(false, MagazynyDostepne.UprawnienieMagazyn.Brak);
            // Keys 0 and 1 match the SelectedIndex that LoadColumns passes to the loader factory
            // and the ids that the export switch checks.
            var MomentStanowMagazynowych = new Dictionary<int, string>
            {
                { 0, StringResources.MomentStanuMagazynowegoBiezacaChwila },
                { 1, StringResources.MomentStanuMagazynowegoPoczatekDnia }
            };

            comboboxMagazyny.AssignBindingSource(magazyn, "Value", "Key");
            comboboxMomentStanowMagazynowych.AssignBindingSource(MomentStanowMagazynowych, "Value", "Key");

            this.TreeViewAvailableColumns.Columns.Clear();
            // The first column shows the column name. The second, "Nr", receives the SQL fragment
            // from AddToTree and is hidden just below.
            var l1 = this.TreeViewAvailableColumns.Columns.Add("Nazwa pola", 250, ContentAlignment.MiddleLeft);
            var l2 = this.TreeViewAvailableColumns.Columns.Add("Nr", 40, ContentAlignment.MiddleLeft);
            l1.SortDataType = SortDataType.ASCII;
            l2.SortDataType = SortDataType.ASCII;
            this.TreeViewAvailableColumns.Columns[1].Visible = false;

            this.TreeViewSelectedColumns.Columns.Clear();
            l1 = this.TreeViewSelectedColumns.Columns.Add("Nazwa pola", 250, ContentAlignment.MiddleLeft);
            l2 = this.TreeViewSelectedColumns.Columns.Add("Nr", 40, ContentAlignment.MiddleLeft);
            l1.SortDataType = SortDataType.ASCII;
            l2.SortDataType = SortDataType.ASCII;
            this.TreeViewSelectedColumns.Columns[1].Visible = false;


            // Loads the column set for the bound moment before the saved names are applied,
            // because the saved names are looked up in the available dictionary that this fills.
            cbStany_Leave(null, null);

            // The saved value is the names joined with '|', for example "Nazwa|Opis", or empty
            // when there is no file or no row.
            string zapisane = OdczytajZapisaneKolumny();
            if (zapisane.Length > 0)
            {
                string[] pomocnicza = zapisane.Split('|');

                foreach (string nazwa in pomocnicza)
                {
                    // A saved name that the current moment does not offer is skipped. The Remove
                    // further down is then a no-op.
                    if(_availableColumnsQueriesForInnerSelect.ContainsKey(nazwa))
                    {
                        SelectedColumQueriesForInnerSelect[nazwa] = _availableColumnsQueriesForInnerSelect[nazwa];
                    }

                    // Both lists are rebuilt inside the loop for every saved name, so what finally
                    // shows is the state after the last name.
                    this.TreeViewSelectedColumns.BeginUpdate();
                    this.TreeViewSelectedColumns.Items.Clear();
                    foreach (var pair in SelectedColumQueriesForInnerSelect)
                    {
                        var itm = this.AddToTree(this.TreeViewSelectedColumns, pair);
                        // Tag must hold the column name, because SelectedColumnNames reads Tag
                        // from every selected item.
                        itm.Tag = pair.Key;
                    }
                    this.TreeViewSelectedColumns.EndUpdate();

                    this.TreeViewAvailableColumns.BeginUpdate();
                    this.TreeViewAvailableColumns.Items.Clear();
                    _availableColumnsQueriesForInnerSelect.Remove(nazwa);
                    foreach (var pair in _availableColumnsQueriesForInnerSelect)
                    {
                        this.AddToTree(this.TreeViewAvailableColumns, pair);
                    }
                    this.TreeViewAvailableColumns.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Loads the column set for the selected moment and keeps whatever was already selected, as
        /// long as the new set still offers those names.
        /// </summary>
        private void LoadColumns()
        {
            // The loader's dictionary replaces the available set entirely, dropping whatever an
            // earlier call removed from it.
            _availableColumnsQueriesForInnerSelect = MomentStanuMagazynoweColumnLoaderFactory.CreateLoader(comboboxMomentStanowMagazynowych.SelectedIndex).LoadColumns();

            // The indexer throws KeyNotFoundException if the loader's set has no Stan_Calkowity
            // entry, so every loader has to supply one.
            _zmiennaPomocniczaStanCalkowity = _availableColumnsQueriesForInnerSelect["Stan_Calkowity"];
            // Runs before the base copy below, so the base dictionary stores Stan_Calkowity
            // already adjusted for the current checkboxes.
            ModyfikujStanCalkowity(_zmiennaPomocniczaStanCalkowity, CzyZaznaczonyStanKomisowy, CzyZaznaczonyStanKupiony);

            _columnsQueriesForInnerSelectBase.Clear();
            foreach (KeyValuePair<string, string> aColumn in _availableColumnsQueriesForInnerSelect)
                _columnsQueriesForInnerSelectBase[aColumn.Key] = aColumn.Value;



            // For example, if Nazwa and Opis were selected and the new moment offers only Nazwa,
            // Opis is dropped and Nazwa takes the new moment's fragment.
            if (SelectedColumQueriesForInnerSelect.Count > 0)
            {
                // Takes the query text from the freshly loaded available set, not from the old
                // selection, so the fragments match the new moment.
                var colSelectedInRegistry = SelectedColumQueriesForInnerSelect
                                            .Where(selected => _availableColumnsQueriesForInnerSelect.ContainsKey(selected.Key))
                                            .ToDictionary(column => column.Key, column => _availableColumnsQueriesForInnerSelect[column.Key]);

                this.TreeViewSelectedColumns.BeginUpdate();
                this.TreeViewSelectedColumns.Items.Clear();
                SelectedColumQueriesForInnerSelect.Clear();
                foreach (KeyValuePair<String, String> aColumn in colSelectedInRegistry)
                {
                    ContainerListViewItem listViewitm = this.AddToTree(this.TreeViewSelectedColumns, aColumn);
                    listViewitm.Tag = aColumn.Key;

                    // Removing from the available dictionary keeps a name from appearing in both
                    // lists. cbStany_Leave then fills the available view from this reduced
                    // dictionary.
                    _availableColumnsQueriesForInnerSelect.Remove(aColumn.Key);
                    SelectedColumQueriesForInnerSelect.Add(aColumn.Key, aColumn.Value);
                }

                //ustawienie zaznaczenia na pierwszym elemencie z zaznaczonych, 
                if (this.TreeViewSelectedColumns.FirstVisibleItem != null)
                    this.TreeViewSelectedColumns.FirstVisibleItem.Selected = true;

                this.TreeViewSelectedColumns.EndUpdate();
            }
        }


        /// <summary>
        /// Adds a row whose first cell is the column name and whose second, hidden cell is its SQL
        /// fragment. It does not set Tag.
        /// </summary>
        private ContainerListViewItem AddToTree(ContainerListView treeView, KeyValuePair<string, string> column)
        {
            var itm = treeView.Items.Add(string.Empty);
            itm.SubItems[0].Text = column.Key;
            itm.SubItems[1].Text = column.Value;
            return itm;
        }

        /// <summary>
        /// Copies the current control values into a DTO, so the report works from values taken at
        /// click time.
        /// </summary>
        private IInventoryQueryInput GetInput()
        {
            return new InventoryQueryInputDto
            {
                SelectedColumnNames = this.SelectedColumnNames,
                CzyZaznaczonyStanCalkowity = this.CzyZaznaczonyStanCalkowity,
                CzyZaznaczonyStanKomisowy = this.CzyZaznaczonyStanKomisowy,
                CzyZaznaczonyStanKupiony = this.CzyZaznaczonyStanKupiony,
                CzyZaznaczonePodsumowanie = this.CzyZaznaczonePodsumowanie,
                CzyZaznaczonaZmianaZnakow = this.CzyZaznaczonaZmianaZnakow,
                WybranaWartoscStanuCalkowitego = this.WybranaWartoscStanuCalkowitego,
                CzyZaznaczoneAktywne = this.CzyZaznaczoneAktywne,
                CzyZaznaczoneNieaktywne = this.CzyZaznaczoneNieaktywne,
                SelectedWarehouseId = this.SelectedWarehouseId,
                IsOnlyNonZero = this.IsOnlyNonZero,
                MomentStanuMagazynowegoId = this.MomentStanuMagazynowegoId,
                SelectedColumQueriesForInnerSelect = this.SelectedColumQueriesForInnerSelect,
                WybranePrefiksy = this.WybranePrefiksy
            };
        }

        /// <summary>
        /// Checks that columns are chosen, builds the input, and generates the report on a pool
        /// task while a small progress window is shown. The UI thread waits for the task before
        /// continuing.
        /// </summary>
        private void OnButtonObliczRaportClick(object sender, EventArgs e)
        {
            if (!CzyZostalyWybraneKolumny)
            {
                MessageBox.Show(StringResources.BrakWybranychKolumnRaportu, StringResources.Uwaga, MessageBoxButtons.OK);
                return;
            }

            var input = GetInput();
            FmWynikRaportu wynikRaportuForm = null;

            var fmProgressMaly = new FmProgressMaly();
            fmProgressMaly.Pokaz();
            // Any exception inside the task is caught and discarded. wynikRaportuForm then stays
            // null, and the generic error box below is shown instead.
            var y = Task.Factory.StartNew(() =>
            {
                try
                {
                    var raport = _inventoryReportGenerator.WygenerujRaport(input);

                    var naglowekRaportu = new GeneratorNaglowkaRaportuStanuMagazynowego().WygenerujNaglowekRaportu(input.WybranePrefiksy, input.SelectedWarehouseId, input.IsOnlyNonZero);

                    // The one-letter flag "B" is passed only for moment id 0. For any other moment
                    // an empty string is passed.
                    wynikRaportuForm = new FmWynikRaportu(raport.Output, naglowekRaportu.DataTable, FmRaporty.TypRaportu.StanyMag,
                                                                  naglowekRaportu.ReportHeaderView,
                                                                  raport.Kolumny,
                                                                  input.MomentStanuMagazynowegoId == 0 ? "B" : string.Empty,
                                                                  raport.SummaryReport.WartoscMagazynu,
                                                                  raport.SummaryReport.IloscTowaru, input.CzyZaznaczonaZmianaZnakow);
                }
                catch (Exception)
                {
                }
            });

            // Blocking here means the result form is fully built, or known to be null, before it
            // is used below.
            Task.WaitAll(y);
            fmProgressMaly.Zamknij();

            if(wynikRaportuForm != null)
            {
                // Shown as a non-top-level child of this form's parent container rather than as a
                // separate window.
                wynikRaportuForm.TopLevel = false;
                wynikRaportuForm.Parent = Parent;
                wynikRaportuForm.BringToFront();
                wynikRaportuForm.Show();
            }
            else MessageBox.Show(StringResources.UnexpectedErrorHasOccured, StringResources.UnexpectedError, MessageBoxButtons.OK);

        }

        /// <summary>
        /// Never returns null: a null or empty selection from the prefix control becomes
        /// string.Empty.
        /// </summary>
        public string WybranePrefiksy => string.IsNullOrEmpty(prefiksy.WybranePrefisky)
                                            ? string.Empty
                                            : prefiksy.WybranePrefisky;

        private void OnButtonZamknijClick(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Moves the highlighted available columns into the selected list. Double-clicking an
        /// available item also calls this.
        /// </summary>
        private void btDodajZalezny_Click(object sender, EventArgs e)
        {
            DodajPola(TreeViewAvailableColumns.SelectedItems.ToArray());

            // Zeby obsluga klawiszowa dzialala prawidlowo musimy zmienic aktywna kontrolke
            // ...na liste z dodanymi polami
            ActiveControl = this.TreeViewSelectedColumns;
        }

        /// <summary>
        /// Clones each item into the selected view, records it in the selected dictionary and
        /// removes it from the available one. Only after that are the original rows taken out of
        /// the available view.
        /// </summary>
        private void DodajPola(ContainerListViewItem[] itColl)
        {
            ContainerListViewItem itm = null;
            TreeViewSelectedColumns.BeginUpdate();
            foreach (ContainerListViewItem item in itColl)
            {
                string nazwa = item.SubItems[0].Text;
                // A clone is added because the original stays in the available view until
                // RemoveRange below.
                ContainerListViewItem iNew = (ContainerListViewItem)item.Clone();
                iNew.Tag = nazwa;
                TreeViewSelectedColumns.Items.Add(iNew);

                // Dictionary.Add throws ArgumentException if the name is already selected.
                this.SelectedColumQueriesForInnerSelect.Add(nazwa, item.SubItems[1].Text);
                _availableColumnsQueriesForInnerSelect.Remove(nazwa);
                itm = item;
            }
            TreeViewSelectedColumns.EndUpdate();

            if ((itm != null))
            {
                // Tries to select the item after the last moved one in the available list, falling
                // back to the first item, before the moved rows are removed.
                ContainerListViewItem select = itm.NextItem ?? itm.NextItem ?? itm.FirstItem;
                if (select != null)
                    TreeViewAvailableColumns.SetItemSelected(select, true, true, true);
            }

            TreeViewAvailableColumns.BeginUpdate();
            TreeViewAvailableColumns.Items.RemoveRange(itColl);
            TreeViewAvailableColumns.EndUpdate();
        }

        #region Usuwanie danych z list kolumn
        /// <summary>
        /// Ends early when nothing is selected in the selected list; otherwise moves the
        /// highlighted columns back to the available list.
        /// </summary>
        private void btUsunZalezny_Click(object sender, EventArgs e)
        {
            if (TreeViewSelectedColumns.SelectedItems == null || TreeViewSelectedColumns.SelectedItems.Count == 0) return;

            UsunPola(TreeViewSelectedColumns.SelectedItems.ToArray());

            // Zeby obsluga klawiszowa dzialala prawidlowo musimy zmienic aktywna kontrolke
            // ...na liste z dodanymi polami
            ActiveControl = this.TreeViewSelectedColumns;
        }

        /// <summary>
        /// Removes the given items from the selected view and dictionary, then rebuilds the whole
        /// available list from the base set. Restored columns therefore return in the base order,
        /// not at the end.
        /// </summary>
        private void UsunPola(ContainerListViewItem[] itColl)
        {
            ContainerListViewItem itm = null;

            TreeViewSelectedColumns.BeginUpdate();
            foreach (ContainerListViewItem item in itColl)
            {
                string nazwa = item.SubItems[0].Text;
                TreeViewSelectedColumns.Items.Remove(item);
                SelectedColumQueriesForInnerSelect.Remove(nazwa);

                itm = item;
            }
            TreeViewSelectedColumns.EndUpdate();

            // Oproznienie listy dostepnych kolumn
            _availableColumnsQueriesForInnerSelect.Clear();

            TreeViewAvailableColumns.BeginUpdate();
            TreeViewAvailableColumns.Items.Clear();

            // Every base column not still selected becomes available again, including ones removed
            // in earlier calls.
            foreach (KeyValuePair<string, string> pair in _columnsQueriesForInnerSelectBase)
            {
                if (!SelectedColumQueriesForInnerSelect.ContainsKey(pair.Key))
                {
                    ContainerListViewItem item = TreeViewAvailableColumns.Items.Add(string.Empty);
                    item.SubItems[0].Text = pair.Key;

                    _availableColumnsQueriesForInnerSelect[pair.Key] = pair.Value;
                    // When Stan_Calkowity comes back, its fragment is recomputed from the current
                    // commission/bought checkboxes before it is shown.
                    if (pair.Key == "Stan_Calkowity")
                        ModyfikujStanCalkowity(_zmiennaPomocniczaStanCalkowity, CzyZaznaczonyStanKomisowy, CzyZaznaczonyStanKupiony);
                    item.SubItems[1].Text = _availableColumnsQueriesForInnerSelect[pair.Key];
                }
            }
            TreeViewAvailableColumns.EndUpdate();

            if ((itm != null))
            {
                // Tries to select a neighbour of the last removed item in the available list.
                ContainerListViewItem select = itm.NextItem ?? itm.NextItem ?? itm.FirstItem;
                if (select != null) TreeViewAvailableColumns.SetItemSelected(select, true, true, true);
            }
        }
        #endregion

        /// <summary>
        /// Reloads columns on every focus loss of the moment combobox, whether or not the value
        /// changed, then repaints the available list. Initialize also calls it with null arguments.
        /// </summary>
        private void cbStany_Leave(object sender, EventArgs e)
        {
            LoadColumns();

            // Usprawnienie dzialania aplikacji - nie czyszczone sa aktywne i nieaktywne kolumny
            //  na zywo - teraz tylko po zakonczeniu edycji pola tekstowego.
            TreeViewAvailableColumns.BeginUpdate();
            // Clears any active filter before the items are replaced, so the new list is not shown
            // filtered by old text.
            TreeViewAvailableColumns.ResetFilter(true);
            TreeViewAvailableColumns.Items.Clear();

            foreach (KeyValuePair<string, string> pair in _availableColumnsQueriesForInnerSelect)
                this.AddToTree(TreeViewAvailableColumns, pair);

            if (this.TreeViewAvailableColumns.FirstVisibleItem != null)
                this.TreeViewAvailableColumns.FirstVisibleItem.Selected = true;

            TreeViewAvailableColumns.EndUpdate();
        }

        /// <summary>
        /// Moves every available column into the selected list. Names already selected keep their
        /// place, and the new ones follow them.
        /// </summary>
        private void btDodajZalWszystkie_Click(object sender, EventArgs e)
        {
            // Dodanie wszystkich niewybranych pol do wybranych
            foreach (KeyValuePair<String, String> aColumn in _availableColumnsQueriesForInnerSelect.Where(dic => !SelectedColumQueriesForInnerSelect.ContainsKey(dic.Key)))
                SelectedColumQueriesForInnerSelect.Add(aColumn.Key, aColumn.Value);

            // Zaladowanie listy wybranych pol przy uzyciu kluczy
            TreeViewSelectedColumns.BeginUpdate();
            TreeViewSelectedColumns.Items.Clear();
            foreach (KeyValuePair<String, String> aColumn in SelectedColumQueriesForInnerSelect)
            {
                ContainerListViewItem item = TreeViewSelectedColumns.Items.Add(string.Empty);
                item.SubItems[0].Text = aColumn.Key;
                item.SubItems[1].Text = aColumn.Value;
                item.Tag = aColumn.Key;
            }

            // Selects the first row so keyboard handling starts at the top of the list.
            if (TreeViewSelectedColumns.FirstVisibleItem != null)
                TreeViewSelectedColumns.FirstVisibleItem.Selected = true;

            TreeViewSelectedColumns.EndUpdate();

            // Wyczyszczenie listy dostepnych pol
            TreeViewAvailableColumns.Items.Clear();
            _availableColumnsQueriesForInnerSelect.Clear();
        }

        /// <summary>
        /// Restores the full base set as available and clears the selection. Stan_Calkowity is
        /// recomputed so it matches the checkboxes.
        /// </summary>
        private void btUsunZalWszystkie_Click(object sender, EventArgs e)
        {
            _availableColumnsQueriesForInnerSelect.Clear();
            foreach (var pair in _columnsQueriesForInnerSelectBase)
            {
                _availableColumnsQueriesForInnerSelect[pair.Key] = pair.Value;
            }
            ModyfikujStanCalkowity(_zmiennaPomocniczaStanCalkowity, CzyZaznaczonyStanKomisowy, CzyZaznaczonyStanKupiony);

            TreeViewAvailableColumns.BeginUpdate();
            TreeViewAvailableColumns.Items.Clear();
            foreach (var pair in _availableColumnsQueriesForInnerSelect)
            {
                var aColumn = TreeViewAvailableColumns.Items.Add(string.Empty);
                aColumn.SubItems[0].Text = pair.Key;
                aColumn.SubItems[1].Text = pair.Value;
            }

            if (this.TreeViewAvailableColumns.FirstVisibleItem != null)
                this.TreeViewAvailableColumns.FirstVisibleItem.Selected = true;

            TreeViewAvailableColumns.EndUpdate();

            // Wyczyszczenie listy wybranych pol
            TreeViewSelectedColumns.Items.Clear();
            SelectedColumQueriesForInnerSelect.Clear();
        }

        /// <summary>
        /// Saves the selected column names under the key WybranePola.
        /// </summary>
        private void OnButtonZapiszWybraneKolumny(object sender, EventArgs e)
        {
            ZapiszKlucz("WybranePola");
        }

        /// <summary>
        /// Reads StanyMagKolumny.xml into a DataSet, looks up the WybranePola row in its first
        /// table and returns its wartosc. Returns an empty string when the file or the row is
        /// missing.
        /// </summary>
        private string OdczytajZapisaneKolumny()
        {
            DataSet ds = new DataSet();
            if (!File.Exists(_konfig)) return string.Empty;
            ds.ReadXml(_konfig);
            DataRow[] dr = ds.Tables[0].Select("klucz='WybranePola'");
            return dr.Length == 0 ? string.Empty : dr[0]["wartosc"].ToString();
        }

        /// <summary>
        /// Writes or replaces one row holding the current selected names joined with '|'. The file
        /// is created first if it does not exist.
        /// </summary>
        private void ZapiszKlucz(string klucz)
        {
            DataSet ds = new DataSet();
            if (!File.Exists(_konfig))
            {
                // The table added here stays in the DataSet, so Tables[0] exists after ReadXml
                // even though the new file holds no rows.
                DataTable dtable = ds.Tables.Add("konfiguracja");
                dtable.Columns.Add("klucz", typeof(string));
                dtable.Columns.Add("wartosc", typeof(string));
                ds.WriteXml(_konfig);
            }
            ds.ReadXml(_konfig);

            DataTable dt = ds.Tables[0];
            // Single quotes are doubled because the key is embedded in a DataTable filter
            // expression; a key O'X becomes klucz='O''X'.
            DataRow[] dr = dt.Select("klucz='" + klucz.Replace("'", "''") + "'");
            DataRow row;
            if (dr.Length == 0)
            {
                row = dt.NewRow();
                row["klucz"] = klucz;
                row["wartosc"] = string.Join("|", SelectedColumnNames.ToArray());
                dt.Rows.Add(row);
            }
            else
            {
                row = dr[0];
                row["wartosc"] = string.Join("|", SelectedColumnNames.ToArray());
            }
            // AcceptChanges marks the rows unchanged, so WriteXml writes plain current values.
            ds.AcceptChanges();
            ds.WriteXml(_konfig);
            _teksty.Informacja("Konfiguracja kolumn została zapisana.");
        }

        /// <summary>
        /// Asks for a target path, generates the report and then writes the header lines followed
        /// by one CSV line per report row. If no columns are chosen it shows a warning instead.
        /// </summary>
        private void OnButtonExportDoCsvClick(object sender, EventArgs e)
        {
            if (CzyZostalyWybraneKolumny)
            {
                FmProgress fmProgress = null;
                FmProgressMaly fmProgressMaly = null;

                try
                {
                    string path = new CLExport().Export_SciezkaCSV(string.Empty, true);
                    var fmProgressMaly2 = new FmProgressMaly();
                    fmProgressMaly2.Pokaz();
                    var input = GetInput();
                    // The report is generated before the empty-path check, so a cancelled path
                    // dialog still costs one full generation.
                    var raport = _inventoryReportGenerator.WygenerujRaport(input);

                    fmProgressMaly2.Zamknij();
                    if (string.IsNullOrEmpty(path)) return;

                    // Pokazanie progresu
                    if (CLOgolne.KierunekDane == ZwrotnicaRodzaj.Brak)
                    {
                        fmProgressMaly = new FmProgressMaly();
                        fmProgressMaly.Pokaz();
                    }
                    else
                    {
                        fmProgress = new FmProgress("Trwa zapisywanie danych", raport.Output.Count(), 1);
                        fmProgress.Pokaz();
                    }
                    var naglowki = new StringBuilder();
                    naglowki.AppendLine("Raport stanów magazynowych na dzień: " + DateTime.Now);
                    naglowki.AppendLine("Wartość magazynu w średniej ważonej cenie zakupu: " + raport.SummaryReport.WartoscMagazynu.ToString("### ### ##0.00"));
                    naglowki.AppendLine("Ilość towaru na magazynie: " + raport.SummaryReport.IloscTowaru.ToString("### ### ##0.00"));
                    naglowki.AppendLine("");
                    // The last header line holds the report column names separated by semicolons.
                    naglowki.AppendLine(StworzNaglowek(raport.Kolumny));

                    // With the swap option set, a double quote in data becomes two backticks and
                    // an apostrophe becomes one backtick. Otherwise a double quote becomes two
                    // apostrophes and apostrophes stay as they are.
                    var czudzyslow = this.CzyZaznaczonaZmianaZnakow ? "``" : "''";
                    var apostrof = this.CzyZaznaczonaZmianaZnakow ? "`" : "'";
                    // Overwrites any existing file and writes it in Encoding.Default, which on
                    // .NET Framework is the system ANSI code page.
                    using (StreamWriter sw = new StreamWriter(path, false, Encoding.Default))
                    {
                        sw.Write(naglowki.ToString());
                        ExportDoCSV(fmProgress, raport, czudzyslow, apostrof, sw);

                        sw.Close();
                        sw.Dispose();
                    }
                }
                finally
                {
                    // Closes whichever progress window was opened, even if generation or writing
                    // throws.
                    if (fmProgress != null)
                        fmProgress.Zamknij();

                    if (fmProgressMaly != null)
                        fmProgressMaly.Zamknij();
                }
            }
            else MessageBox.Show(StringResources.BrakWybranychKolumnRaportu, StringResources.Uwaga, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Picks the row writer by stock moment. Ids other than 0 and 1 leave the file with only
        /// its header lines.
        /// </summary>
        private void ExportDoCSV(FmProgress fmProgress, GeneratorRaportuMagazynowegoResult raport, string czudzyslowDoPodmiany, string apostrofDoPodmiany, StreamWriter streamWriter)
        {
            // Ustawienie kropki jako separatora dziesietnego
            var clone = (NumberFormatInfo) CultureInfo.InstalledUICulture.NumberFormat.Clone();
            // A clone is changed, so the installed culture's own format stays as it was. This
            // format is used only when parsing prices in the current-moment export.
            clone.NumberDecimalSeparator = ".";

            switch(MomentStanuMagazynowegoId)
            {
                case 0:
                    ExportDoCsvDlaBiezacejChwili(fmProgress, raport, czudzyslowDoPodmiany, apostrofDoPodmiany, clone, streamWriter);
                    break;
                case 1:
                    ExportDoCsvDlaPoczatekDnia(fmProgress, raport, czudzyslowDoPodmiany, apostrofDoPodmiany, streamWriter);
                    break;
            }
        }
        
        /// <summary>
        /// Writes each report line: cells are split on '|', converted by column name, sanitised,
        /// and wrapped in quotes when the column sorts as ASCII.
        /// </summary>
        private void ExportDoCsvDlaBiezacejChwili(FmProgress fmProgress, GeneratorRaportuMagazynowegoResult raport, string czudzyslowDoPodmiany, string apostrofDoPodmiany, NumberFormatInfo formatInfo, StreamWriter streamWriter)
        {
            foreach (string line in raport.Output)
            {
                StringBuilder sb = new StringBuilder(100);
                // Przerwanie eksportu po anulowaniu
                if (CLOgolne.KierunekDane == ZwrotnicaRodzaj.Wewnetrzna_Polaczeniowa_0 && (fmProgress != null && fmProgress.Anuluj)) break;

                string[] dataCells = line.Split('|');

                for (int i = 0; i < dataCells.Length; i++)
                {
                    string s;
                    // Cells are matched to columns by position, so raport.Kolumny must have at
                    // least as many entries as the line has cells.
                    if (raport.Kolumny[i].nazwa.ToUpper() == "CENA_ZBYTU_NETTO_PLN")
                    {
                        // The cell holds '^'-separated parts: index 1 is the price, 2 the currency
                        // id and 3 the prefix key. An empty currency gives a single space.
                        string[] pomocnicza = dataCells[i].Split('^');
                        if (!string.IsNullOrEmpty(pomocnicza[2]))
                        {
                            decimal waluta = decimal.Parse(pomocnicza[2]);
                            decimal przelicznikprefiks = 1;
                            decimal wartosc;

                            Dictionary<string, decimal> slownikPrzelicznikPrefiks = PrzelicznikiPrefiks.ZwrocPrzelicznikPrefiks();
                            // An unknown prefix key gives a factor of 1. The factor is applied
                            // only when the currency differs from the default currency.
                            wartosc = slownikPrzelicznikPrefiks.TryGetValue(pomocnicza[3], out wartosc) ? wartosc : 1;
                            if (int.Parse(pomocnicza[2]) != CLOgolne.WalutaDomyslna) przelicznikprefiks = wartosc;

                            decimal kurs = KursDetaliczny.ZwrocKursyDetaliczne()[waluta];
                            decimal cena;
                            // Commas become dots so the '.' format can parse the value. For
                            // example "10,50" becomes 10.50, and with a factor of 1.2 and a rate
                            // of 4 the output is 10.50 × 1.2 × 4 = 50.40.
                            decimal.TryParse(pomocnicza[1].Replace(',', '.'), NumberStyles.Any, formatInfo, out cena);
                            // "f" formats in fixed-point using the current culture's separator and
                            // default number of decimals.
                            s = (cena * przelicznikprefiks * kurs).ToString("f");
                        }
                        else
                            s = " ";
                    }
                    else if (raport.Kolumny[i].nazwa.ToUpper() == "WALUTA_ZBYTU")
                    {
                        string[] pomocnicza = dataCells[i].Split('^');
                        // Part 1 is a currency id, turned into its name. An empty id gives a
                        // single space.
                        s = pomocnicza[1] != "" ? Waluty.ZwrocNazwyWalut()[int.Parse(pomocnicza[1])] : " ";
                    }
                    else if (raport.Kolumny[i].nazwa.ToUpper() == "WALUTA_CENY_BAZOWEJ")
                    {
                        string[] pomocnicza = dataCells[i].Split('^');
                        s = pomocnicza[1] != "" ? Waluty.ZwrocNazwyWalut()[int.Parse(pomocnicza[1])] : " ";
                    }
                    else if (raport.Kolumny[i].nazwa.ToUpper() == "NAZWA" || raport.Kolumny[i].nazwa.ToUpper() == "OPIS" || raport.Kolumny[i].nazwa.ToUpper() == "NR_ORYGINALU" || raport.Kolumny[i].nazwa.ToUpper() == "NR_DOSTAWCY")
                    {
                        // Semicolons become spaces so they cannot split the cell, newlines become
                        // spaces, carriage returns are dropped, and double quotes are replaced.
                        s = dataCells[i].Replace(";", " ").Replace("\n", " ").Replace("\r", "").Replace("\"", czudzyslowDoPodmiany);
                        if (CzyZaznaczonaZmianaZnakow) s = s.Replace("'", apostrofDoPodmiany);
                    }
                    else
                    {
                        s = dataCells[i].Replace(";", " ").Replace("\n", " ").Replace("\r", "").Replace("\"", czudzyslowDoPodmiany);
                        if (CzyZaznaczonaZmianaZnakow) s = s.Replace("'", apostrofDoPodmiany);
                    }

                    // Only ASCII-sorted columns get surrounding double quotes. Numeric and other
                    // types are written bare.
                    s = raport.Kolumny[i].typ == SortDataType.ASCII ? "\"" + s + "\"" : s;
                    sb.AppendFormat("{0};", s);
                }

                // TrimEnd removes every trailing semicolon, so trailing empty unquoted cells
                // disappear too; for example "5;;" is written as "5".
                streamWriter.WriteLine(sb.ToString().TrimEnd(';'));
                if (CLOgolne.KierunekDane != ZwrotnicaRodzaj.Brak) fmProgress.Krok();
            }
        }

        /// <summary>
        /// Writes each line as plain semicolon-separated cells, with the same character
        /// replacements but no quoting and no currency conversion.
        /// </summary>
        private void ExportDoCsvDlaPoczatekDnia(FmProgress fmProgress, GeneratorRaportuMagazynowegoResult raport, string czudzyslowDoPodmiany, string apostrofDoPodmiany, StreamWriter streamWriter)
        {
            foreach (string line in raport.Output)
            {
                // Przerwanie eksportu po anulowaniu
                if (CLOgolne.KierunekDane != ZwrotnicaRodzaj.Brak && fmProgress.Anuluj) break;

                string[] dataCells = line.Split('|');
                string s = string.Empty;

                // The loop stops one short, so the last '|'-separated cell of each line is not
                // written.
                for (int i = 0; i < dataCells.Length - 1; i++)
                {
                    var el = dataCells[i].Replace(";", " ").Replace("\n", " ").Replace("\r", "").Replace("\"", czudzyslowDoPodmiany);
                    if (CzyZaznaczonaZmianaZnakow) el = el.Replace("'", apostrofDoPodmiany);

                    s += el + ";";
                }

                streamWriter.WriteLine(s.TrimEnd(';'));
                if (CLOgolne.KierunekDane != ZwrotnicaRodzaj.Brak) fmProgress.Krok();
            }
        }

        /// <summary>
        /// True when the selected view has at least one item. Both the report and the export check
        /// it first.
        /// </summary>
        public bool CzyZostalyWybraneKolumny => this.TreeViewSelectedColumns.Items.Count != 0;

        /// <summary>
        /// Joins column names with ';' and cuts at the last separator, so ["A","B"] gives "A;B;"
        /// and then "A;B".
        /// </summary>
        private string StworzNaglowek(List<FmWynikRaportu.Kolumna> columns)
        {
            string s = string.Empty;
            foreach (var column in columns)
                s += column.nazwa + ";";

            s = s.Remove(s.LastIndexOf(";"));

            return s;
        }

        #region Zdarzenia związane z ListView

        #region Dodaj / Usun dwuklikiem

        private void tvListaDostepnychPol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btDodajZalezny_Click(null, null);
        }

        private void tvListaWybranychPol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btUsunZalezny_Click(null, null);
        }

        #endregion

        #region Tworzenie przeciagania i upuszczania
        /// <summary>
        /// When the user closes the form with Tag "ESC" while the prefix picker is open, only the
        /// picker is hidden and the close is cancelled.
        /// </summary>
        private void FmStanyMagazynowe_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing && (sender as Form).Tag != null)
                if ((sender as Form).Tag.ToString() == "ESC" && prefiksy.Aktywna)
                {
                    prefiksy.Ukryj();
                    e.Cancel = true;
                }
        }

        /// <summary>
        /// Refuses a drop whose first dragged item already belongs to the selected view, so
        /// dragging within one list does nothing.
        /// </summary>
        private void tvListaWybranychPol_DragOver(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            // The dragged data is read in its first reported format and cast to the selection
            // collection that the ItemDrag handlers pass in.
            var sender_coll = (ContainerListViewSelectedItemCollection)e.Data.GetData(formats[0]);
            if (sender_coll[0].ListView == TreeViewSelectedColumns)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        private void tvListaWybranychPol_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            var sender_coll = (ContainerListViewSelectedItemCollection)e.Data.GetData(formats[0]);

            // A drop on the selected list runs the same path as the add button.
            DodajPola(sender_coll.ToArray());
        }

        private void tvListaDostepnychPol_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ContainerListViewSelectedItemCollection coll = TreeViewAvailableColumns.SelectedItems;
            // Drags the whole current selection, not just the item under the mouse.
            DoDragDrop(coll, DragDropEffects.Copy);
        }

        private void tvListaWybranychPol_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ContainerListViewSelectedItemCollection coll = TreeViewSelectedColumns.SelectedItems;
            DoDragDrop(coll, DragDropEffects.Copy);
        }

        private void tvListaDostepnychPol_DragOver(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            var sender_coll = (ContainerListViewSelectedItemCollection)e.Data.GetData(formats[0]);
            if (sender_coll[0].ListView == TreeViewAvailableColumns)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// A drop on the available list runs the same path as the remove button.
        /// </summary>
        private void tvListaDostepnychPol_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            var sender_coll = (ContainerListViewSelectedItemCollection)e.Data.GetData(formats[0]);
            UsunPola(sender_coll.ToArray());
        }
        #endregion
        #endregion

        #region Zmiana kolejnosci zaznaczonej kolumny
        /// <summary>
        /// Moves the first selected column up by one, rebuilding the list from clones in the new
        /// order. It does nothing if the column is already first or nothing is selected.
        /// </summary>
        private void btDoGory_Click(object sender, EventArgs e)
        {
            if (TreeViewSelectedColumns.SelectedItems.Count == 0) return;
            ContainerListViewItem zaznaczona = TreeViewSelectedColumns.SelectedItems[0];
            if (zaznaczona == TreeViewSelectedColumns.FirstVisibleItem) return;
            int index = 0;
            var lista = new List<ContainerListViewItem>();
            foreach (ContainerListViewItem i in TreeViewSelectedColumns.Items)
            {
                var itm = (ContainerListViewItem)i.Clone(); // trzeba zrobic osobny obiekt bo inaczej palimy uchwyty
                lista.Add(itm);
                if (i == zaznaczona)
                {
                    // Records the selected item's position in the clone list and switches
                    // zaznaczona to its clone, so the reselect below finds an item that is
                    // actually in the rebuilt list.
                    index = (lista.Count - 1);
                    zaznaczona = lista[index];
                }
            }
            // Usuniecie elementu
            lista.Remove(lista[index]);

            // Wstawienie elementu w nowe miejsce
            lista.Insert(index - 1, zaznaczona);

            // Czyszczenie obecnej listy
            this.TreeViewSelectedColumns.BeginUpdate();
            this.TreeViewSelectedColumns.Items.Clear();

            // Załadowanie listy w nowej kolejnosci
            foreach (ContainerListViewItem i in lista)
                this.TreeViewSelectedColumns.Items.Add(i);


            this.TreeViewSelectedColumns.SetItemSelected(zaznaczona, true, true, true);
            this.TreeViewSelectedColumns.EndUpdate();
        }

        public bool CzySaZaznaczoneWybraneKolumny => this.TreeViewSelectedColumns.SelectedItems.Count != 0;

        /// <summary>
        /// Throws when nothing is selected, so callers check CzySaZaznaczoneWybraneKolumny first,
        /// as OnButtonWDolClick does.
        /// </summary>
        public ContainerListViewItem PierwszyZaznaczonaWybranaKolumna => this.TreeViewSelectedColumns.SelectedItems[0];

        /// <summary>
        /// Mirror of btDoGory_Click. For example, A,B,C with A selected becomes B,A,C, and nothing
        /// happens when the column is already last.
        /// </summary>
        private void OnButtonWDolClick(object sender, EventArgs e)
        {
            if (CzySaZaznaczoneWybraneKolumny)
            {
                if (PierwszyZaznaczonaWybranaKolumna == TreeViewSelectedColumns.LastVisibleItem) return;
                ContainerListViewItem zaznaczona = TreeViewSelectedColumns.SelectedItems[0];
                int index = 0;
                var lista = new List<ContainerListViewItem>();
                foreach (ContainerListViewItem i in TreeViewSelectedColumns.Items)
                {
                    var itm = (ContainerListViewItem) i.Clone(); // trzeba zrobic osobny obiekt bo inaczej palimy uchwyty
                    lista.Add(itm);
                    if (i == zaznaczona)
                    {
                        index = (lista.Count - 1);
                        zaznaczona = lista[index];
                    }
                }
                // Usuniecie elementu
                lista.Remove(lista[index]);

                // Wstawienie elementu w nowe miejsce
                lista.Insert(index + 1, zaznaczona);


                // Czyszczenie obecnej listy
                TreeViewSelectedColumns.BeginUpdate();
                TreeViewSelectedColumns.Items.Clear();

                // Załadowanie listy w nowej kolejnosci
                foreach (ContainerListViewItem i in lista)
                    TreeViewSelectedColumns.Items.Add(i);


                TreeViewSelectedColumns.SetItemSelected(zaznaczona, true, true, true);
                TreeViewSelectedColumns.EndUpdate();
            }
        }

        #endregion

        /// <summary>
        /// Keeps at least one of the two stock checkboxes ticked: unticking commission ticks
        /// bought, which fires that handler as well.
        /// </summary>
        private void OnCheckboxStanKomisowy_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkboxStanKomisowy.Checked)
                this.checkboxStanKupiony.Checked = true;

            ModyfikujStanCalkowity(_zmiennaPomocniczaStanCalkowity, CzyZaznaczonyStanKomisowy, CzyZaznaczonyStanKupiony);
        }

        private void OnCheckboxStanKupiony_CheckedChanged(object sender, EventArgs e)
        {
            if(!this.checkboxStanKupiony.Checked)
                this.checkboxStanKomisowy.Checked = true;

            ModyfikujStanCalkowity(_zmiennaPomocniczaStanCalkowity, CzyZaznaczonyStanKomisowy, CzyZaznaczonyStanKupiony);
        }

        /// <summary>
        /// Rewrites the Stan_Calkowity fragment in whichever dictionary currently holds it, always
        /// starting from the unmodified loader text.
        /// </summary>
        private void ModyfikujStanCalkowity(string zmiennaPomocniczaStanCalkowity, bool czyZaznaczonyStanKomisowy, bool czyZaznaczonyStanKupiony)
        {
            // Subquery that sums p.ilosc_na_stanie (0 when there are no rows) over positions whose
            // document has rodzaj '(' in the row's warehouse for the row's article, aliased
            // stan_calkowity.
            string pomocna2 = "(SELECT coalesce(sum( p.ilosc_na_stanie ), 0) ilosc_na_stanie FROM  pozycja p join dokument_mag d on p.dokmag_id = d.dokmag_id and d.rodzaj = '(' and nr_magazynu = m.nr_magazynu and p.art_id = a.art_id) stan_calkowity";
            // Both ticked: the loader's fragment as it came. Commission only: just the subquery.
            // Otherwise, since the handlers forbid both being off, bought only.
            if (czyZaznaczonyStanKomisowy & czyZaznaczonyStanKupiony)
            {
                if (_availableColumnsQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    _availableColumnsQueriesForInnerSelect["Stan_Calkowity"] = zmiennaPomocniczaStanCalkowity;
                }
                else if (SelectedColumQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    SelectedColumQueriesForInnerSelect["Stan_Calkowity"] = zmiennaPomocniczaStanCalkowity;
                }
            }
            else if (czyZaznaczonyStanKomisowy)
            {
                if (_availableColumnsQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    _availableColumnsQueriesForInnerSelect["Stan_Calkowity"] = pomocna2;
                }
                else if (SelectedColumQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    SelectedColumQueriesForInnerSelect["Stan_Calkowity"] = pomocna2;
                }
            }
            else
            {
                if (_availableColumnsQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    // Bought only: the loader's fragment minus the subquery, giving text of the
                    // form "X - (SELECT ...) stan_calkowity" for a loader fragment X.
                    _availableColumnsQueriesForInnerSelect["Stan_Calkowity"] = zmiennaPomocniczaStanCalkowity + " - " + pomocna2;
                }
                else if (SelectedColumQueriesForInnerSelect.ContainsKey("Stan_Calkowity"))
                {
                    SelectedColumQueriesForInnerSelect["Stan_Calkowity"] = zmiennaPomocniczaStanCalkowity + " - " + pomocna2;
                }
            }
        }

        #endregion

        /// <summary>
        /// Reads each selected item's Tag in display order, so every item in that view must carry
        /// its column name in Tag.
        /// </summary>
        public List<string> SelectedColumnNames => this.TreeViewSelectedColumns.Items
            .ToList()
            .Select(x => x.Tag.ToString())
            .ToList();

        public bool CzyZaznaczonyStanCalkowity => this.checkboxStanCalkowity.Checked;

        public bool CzyZaznaczonyStanKomisowy => this.checkboxStanKomisowy.Checked;

        public bool CzyZaznaczonyStanKupiony => this.checkboxStanKupiony.Checked;

        public bool CzyZaznaczonePodsumowanie => this.cbPodsum.Checked;

        public bool CzyZaznaczonaZmianaZnakow => this.checkboxZmianaZnakow.Checked;

        /// <summary>
        /// The designer sets no Minimum, Maximum or DecimalPlaces, so the control's defaults of
        /// 0–100 in whole numbers apply, and the decimal cast to int does not round anything.
        /// </summary>
        public int WybranaWartoscStanuCalkowitego => (int)this.WartoscStanuCalkowitego.Value;

        public bool CzyZaznaczoneAktywne => this.RadioButtonAktywne.Checked;

        public bool CzyZaznaczoneNieaktywne => this.RadioButtonNieaktywne.Checked;

        /// <summary>
        /// Casts the combobox value, bound to the dictionary Key, to int. If nothing is selected
        /// the value is null and the cast throws.
        /// </summary>
        public int SelectedWarehouseId => (int) this.comboboxMagazyny.SelectedValue;

        public bool IsOnlyNonZero => this.checkboxTylkoNiezerowe.Checked;

        /// <summary>
        /// 0 or 1, the keys bound in Initialize. This chooses the CSV writer and the "B" flag.
        /// </summary>
        public int MomentStanuMagazynowegoId => (int)this.comboboxMomentStanowMagazynowych.SelectedValue;
    }
}
