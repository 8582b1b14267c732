/*
 * Loads a goods-issue report for a date range, optionally filtered by one user and one branch,
 * shows it in a list view and exports it to CSV or XLSX. The constructor fills the user and branch
 * dictionaries, binds them to the combo boxes, resets both filters through the checkbox handlers
 * and builds the list columns and the export table. Picking a combo item stores its key in
 * userIdFlag or branchIdFlag. The load button passes those keys and the picker dates to ZWRaport,
 * keeps the returned table in readData, and ReadData copies every row into the list view and into
 * dtEksp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using SelroTro.Komponenty.TreeList;

using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;

using SelroTro.Zwrotnica;

using SelroTro.ObiektyDanych;

namespace SelroTro.Raporty
{
    public partial class FmRaportWydanieTowaru : FmRaportBaza
    {
        /// <summary>
        /// The member order is the sub-item index used in ReadData, so it must match the order in
        /// which CreateHeadLineAndColumnsToExport adds list columns and the positions 0 to 11
        /// written into dtEksp.
        /// </summary>
        private enum RaportColumns
        {
            Prefix,
            Index,
            Quantity,
            Wz_number,
            Shortcut_contractor,
            Date_of_creation_wz,
            Status_of_scan,
            Date_and_hour_of_scanned_wz,
            Date_and_hour_of_scanned_item,
            User,
            Location,
            Commision
        }
        #region "variables" // table with users and branches
        /// <summary>
        /// Id to display name, sorted by key, so the -1 "all" entry sorts before any id of zero or
        /// more.
        /// </summary>
        private SortedDictionary<Int32, String> Users;
        private SortedDictionary<Int32, String> Branches;
        /// <summary>
        /// dtEksp is created once, registered in ExportDane and refilled in place by ReadData;
        /// readData holds the last raw query result and is null until the first load.
        /// </summary>
        private DataTable dtEksp, readData;

        private const String allUsers = "WSZYSCY";
        /// <summary>
        /// Key of the "all" entry; it is what userIdFlag holds, and what the report query gets,
        /// while the user filter is off.
        /// </summary>
        private const Int32 allusersInt = -1;

        private const String allBranches = "WSZYSTKIE";
        private const Int32 allBranchesInt = -1;

        /// <summary>
        /// Keys of the current combo selections, written by ComboBox_SelectedIndexChanged and
        /// passed to RaportWydanieTowaru on load.
        /// </summary>
        private Int32 userIdFlag;
        private Int32 branchIdFlag;
        #endregion

        // Koumn names
        private String prefixColumnText = "Prefiks";
        private String indexColumnText = "Indeks";
        private String quantityColumnText = "Ilość";
        private String wzNumberColumnText = "Numer Wz";
        private String shortcutContractorColumnText = "Skrót Kontr";
        private String dateOfCreationWzColumnText = "Data Utworzenia Wz";
        private String statusOfScanColumnText = "Status skanowania";
        private String dateAndHourOfScannedWzColumnText = "Data i godzina skanowania Wz";
        private String dateAndHourOfScannedItemColumnText = "Data i godzina skanowania pozycji";
        private String userColumnText = "Użytkownik";
        private String locationColumnText = "Lokalizacja";
        private String commisionColumnText = "Komis";

        /// <summary>
        /// Order matters: dictionaries are filled before binding, the defaults are applied once the
        /// combo lists exist so the "all" item can be selected, and ExportDane must exist before
        /// CreateHeadLineAndColumnsToExport adds the export set to it.
        /// </summary>
        public FmRaportWydanieTowaru()
        {
            InitializeComponent();

            InitializeUsersData();
            InitializeUsersControl();

            InitializeBranchesData();
            InitializeBranchControl();

            SetDefaultSettings();

            ExportDane = new List<DataSet>();

            CreateHeadLineAndColumnsToExport();

        }

        private void InitializeUsersData()
        {
            // Add throws ArgumentException if the returned users already contain key -1.
            Users = new SortedDictionary<Int32, String>(Uzytkownicy.ZwrocUzytkownikow());
            Users.Add(allusersInt, allUsers);
        }

        private void InitializeBranchesData()
        {
            // Projects each branch to its id and short name; ToDictionary throws if two branches
            // share a FiliaId.
            Branches = new SortedDictionary<Int32, String>(CLListaFilii.ZwrocWszystkieFilie()
                                                                .Select(s => new
                                                                {
                                                                    FiliaId = s.Value.FiliaId,
                                                                    Skrot = s.Value.Skrot
                                                                }).ToDictionary(d => d.FiliaId, d => d.Skrot));
            Branches.Add(allBranchesInt, allBranches);
        }

        /// <summary>
        /// Calls the handlers directly with the checkboxes as sender; as the checkboxes start
        /// unchecked, both combos end up disabled with the "all" entry selected.
        /// </summary>
        private void SetDefaultSettings()
        {
            userCheckBox_CheckedChanged(userCheckBox, null);
            branchesCheckBox_CheckedChanged(branchesCheckBox, null);
        }

        private void InitializeBranchControl()
        {
            // The BindingSource lists the dictionary's KeyValuePair items, so the combo shows
            // Value and each SelectedItem is a KeyValuePair<Int32, String>, which
            // ComboBox_SelectedIndexChanged relies on when casting.
            branchComboBox.DataSource = new BindingSource(Branches, null);
            branchComboBox.DisplayMember = "Value";
            branchComboBox.ValueMember = "Key";
        }

        private void InitializeUsersControl()
        {
            userComboBox.DataSource = new BindingSource(Users, null);
            userComboBox.DisplayMember = "Value";
            userComboBox.ValueMember = "Key";
        }

        /// <summary>
        /// Rebuilds the list view and dtEksp together from readData so both hold the same rows in
        /// the same order; clearing dtEksp rather than replacing it keeps the table that ExportDane
        /// already references.
        /// </summary>
        private void ReadData()
        {
            dataContainerListView.BeginUpdate();  // Czyszczenie listy
            dataContainerListView.Items.Clear();
            dtEksp.Clear();

            foreach (DataRow row in readData.Rows)
            {
                DataRow dataRow = dtEksp.NewRow();

                // One list item per result row; its sub-items are then addressed by the
                // RaportColumns index.
                ContainerListViewItem item = dataContainerListView.Items.Add("");

                item.SubItems[(Int32)RaportColumns.Prefix].Text = row[this.prefixColumnText].ToString();
                dataRow[0] = row[this.prefixColumnText];

                item.SubItems[(Int32)RaportColumns.Index].Text = row[this.indexColumnText].ToString();
                dataRow[1] = row[this.indexColumnText];

                item.SubItems[(Int32)RaportColumns.Quantity].Text = row[this.quantityColumnText].ToString();
                dataRow[2] = row[this.quantityColumnText];

                item.SubItems[(Int32)RaportColumns.Wz_number].Text = row[this.wzNumberColumnText].ToString();
                dataRow[3] = row[this.wzNumberColumnText];

                item.SubItems[(Int32)RaportColumns.Shortcut_contractor].Text = row[this.shortcutContractorColumnText].ToString();
                dataRow[4] = row[this.shortcutContractorColumnText];

                item.SubItems[(Int32)RaportColumns.Date_of_creation_wz].Text = row[this.dateOfCreationWzColumnText].ToString();
                dataRow[5] = row[this.dateOfCreationWzColumnText];

                // Only the raw value "T" becomes "Wydany"; anything else, including an empty
                // string or DBNull (whose ToString gives ""), becomes "Niewydany".
                String value = row[this.statusOfScanColumnText].ToString();

                if (value == "T")
                {
                    value = "Wydany";
                }
                else
                {
                    value = "Niewydany";
                }

                item.SubItems[(Int32)RaportColumns.Status_of_scan].Text = value;
                dataRow[6] = value;

                item.SubItems[(Int32)RaportColumns.Date_and_hour_of_scanned_wz].Text = row[this.dateAndHourOfScannedWzColumnText].ToString();
                dataRow[7] = row[this.dateAndHourOfScannedWzColumnText];

                item.SubItems[(Int32)RaportColumns.Date_and_hour_of_scanned_item].Text = row[this.dateAndHourOfScannedItemColumnText].ToString();
                dataRow[8] = row[this.dateAndHourOfScannedItemColumnText];

                item.SubItems[(Int32)RaportColumns.User].Text = row[this.userColumnText].ToString();
                dataRow[9] = row[this.userColumnText];

                item.SubItems[(Int32)RaportColumns.Location].Text = row[this.locationColumnText].ToString();
                dataRow[10] = row[this.locationColumnText];

                item.SubItems[(Int32)RaportColumns.Commision].Text = row[this.commisionColumnText].ToString();
                dataRow[11] = row[this.commisionColumnText];

                // dtEksp columns are typed (Int32 quantity, DateTime dates), so a source value
                // that cannot convert to the column type throws when it is assigned.
                dtEksp.Rows.Add(dataRow);
            }

            dataContainerListView.EndUpdate();
        }

        /// <summary>
        /// The Add order fixes the column positions matching RaportColumns; widths, alignment and
        /// sort type (text, number, date) are set per column.
        /// </summary>
        private void CreateHeadLineAndColumnsToExport()
        {
            dataContainerListView.Columns.Add(prefixColumnText, 70, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(indexColumnText, 120, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(quantityColumnText, 70, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Liczba;
            dataContainerListView.Columns.Add(wzNumberColumnText, 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(shortcutContractorColumnText, 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(dateOfCreationWzColumnText, 135, ContentAlignment.MiddleRight).SortDataType = SortDataType.Data;
            dataContainerListView.Columns.Add(statusOfScanColumnText, 200, ContentAlignment.MiddleRight).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(dateAndHourOfScannedWzColumnText, 185, ContentAlignment.MiddleRight).SortDataType = SortDataType.Data;
            dataContainerListView.Columns.Add(dateAndHourOfScannedItemColumnText, 200, ContentAlignment.MiddleRight).SortDataType = SortDataType.Data;
            dataContainerListView.Columns.Add(userColumnText, 200, ContentAlignment.MiddleRight).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(locationColumnText, 170, ContentAlignment.MiddleRight).SortDataType = SortDataType.Tekst;
            dataContainerListView.Columns.Add(commisionColumnText, 70, ContentAlignment.MiddleRight).SortDataType = SortDataType.Tekst;

            dtEksp = new DataTable();
            // The table Prefix carries the export data type name, and the DataSet is named after
            // the form's title.
            dtEksp.Prefix = TypDanychExport.wydaniaTowarow.ToString();

            dtEksp.Columns.Add(prefixColumnText, typeof(String));
            dtEksp.Columns.Add(indexColumnText, typeof(String));
            dtEksp.Columns.Add(quantityColumnText, typeof(Int32));
            dtEksp.Columns.Add(wzNumberColumnText, typeof(String));
            dtEksp.Columns.Add(shortcutContractorColumnText, typeof(String));
            dtEksp.Columns.Add(dateOfCreationWzColumnText, typeof(DateTime));
            dtEksp.Columns.Add(statusOfScanColumnText, typeof(String));
            dtEksp.Columns.Add(dateAndHourOfScannedWzColumnText, typeof(DateTime));
            dtEksp.Columns.Add(dateAndHourOfScannedItemColumnText, typeof(DateTime));
            dtEksp.Columns.Add(userColumnText, typeof(String));
            dtEksp.Columns.Add(locationColumnText, typeof(String));
            dtEksp.Columns.Add(commisionColumnText, typeof(String));

            DataSet dtExp = new DataSet(this.Text);
            dtExp.Tables.Add(dtEksp);
            ExportDane.Add(dtExp);
        }

        private void userCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            userComboBox.Enabled = checkBox.Checked;

            if (!userComboBox.Enabled)
            {
                // KeyValuePair compares by key and value, so this new pair matches the bound "all"
                // item; selecting it raises SelectedIndexChanged, which resets userIdFlag to -1.
                // Checking the box only enables the combo and leaves the current selection.
                userComboBox.SelectedItem = new KeyValuePair<Int32, String>(allusersInt, allUsers);
            }
        }

        private void branchesCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;

            branchComboBox.Enabled = checkBox.Checked;

            if (!branchComboBox.Enabled)
            {
                // Same reset for branches: branchIdFlag returns to -1 through
                // SelectedIndexChanged.
                branchComboBox.SelectedItem = new KeyValuePair<Int32, String>(allBranchesInt, allBranches);
            }
        }

        private void loadDataButton_Click(Object sender, EventArgs e)
        {
            FmProgressMaly fm = new FmProgressMaly();
            fm.Pokaz();

            ZWRaport raport = new ZWRaport();

            // The pickers display only a date, but Value also carries the time of day, and that is
            // passed on unchanged.
            readData = raport.RaportWydanieTowaru(fromWhenDateTimePicker.Value, toWhenDateTimePicker.Value, userIdFlag, branchIdFlag);

            ReadData();
            fm.Zamknij();
        }

        /// <summary>
        /// Writes readData, the raw query result, not dtEksp, so the CSV holds the query's own
        /// columns and the status as its raw value rather than the "Wydany"/"Niewydany" text.
        /// </summary>
        private void exportToCsvButton_Click(Object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "(*.csv)|*.csv";

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                readData.WriteToCsvFile(saveFileDialog1.FileName);
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("Brak danych do exportu", CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }
        }

        private void exportToXlsxButton_Click(Object sender, EventArgs e)
        {
            // The XLSX export works from ExportDane, which contains the dtEksp table filled by
            // ReadData.
            ExportToXls();
        }

        /// <summary>
        /// Shared by both combo boxes: any sender other than userComboBox is treated as the branch
        /// combo. Worked case: picking the "all" branch sets branchIdFlag to -1.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            if (comboBox == userComboBox)
            {
                KeyValuePair<Int32, String> flag = (KeyValuePair<Int32, String>)comboBox.SelectedItem;

                userIdFlag = flag.Key;

                return;
            }

            KeyValuePair<Int32, String> flagValue = (KeyValuePair<Int32, String>)comboBox.SelectedItem;
            branchIdFlag = flagValue.Key;
        }
    }
}
