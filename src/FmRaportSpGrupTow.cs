/*
 * Builds a sales report for product groups over a date range, either as one total or split into
 * calendar months, and exports it as a semicolon-separated file. The calculate button turns the
 * filter controls into arguments for a report service and calls it once per date interval. Each
 * returned text line is parsed into a Dane cache keyed by grouping keys plus the interval index,
 * and FillReportSummaryList then draws that cache into a results list and a one-row summary list.
 * Changing the measure redraws from the cache without a new query, while changing the grouping
 * empties the cache.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SelroTro.FormatkiOgolne;

using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;

using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models.Enums;
using SelroTro.Raporty.Services;
using SelroTro.Raporty.Services.Abstract;
using SelroTro.MotoDB.Reports.ProductGroupSales.Models;
using SelroTro.Ogolne.Consts;
using SelroTro.Ogolne.Models.Reports;
#endregion

namespace SelroTro.Raporty
{
    public partial class FmRaportSpGrupTow : Form
    {

        #region Private Fields

        /// <summary>
        /// Cache from the last calculation. It is replaced on every calculation and emptied
        /// whenever the grouping mode changes, so switching the measure only ever draws data that
        /// was built for the current column layout.
        /// </summary>
        private Dane reportData = new Dane();
        /// <summary>
        /// Supplies the numbered texts used for column headers and labels, and shows the error
        /// message when saving the settings file fails.
        /// </summary>
        private CLKomunikaty Teksty;

        /// <summary>
        /// ZbudujListe rebuilds these four tables on every calculation. Each gets two text columns,
        /// "nagl1" and "nagl2", then one decimal column per month, or a single "suma" column when
        /// months are off.
        /// </summary>
        private DataTable tabNetto;
        private DataTable tabIlosc;
        private DataTable tabBrutto;
        private DataTable tabMarza;

        /// <summary>
        /// Fills the staff combo box and turns its current selection into the CustomerStaff filter
        /// that goes to the report query.
        /// </summary>
        private IUIAdditonalDataService _uiService;

        /// <summary>
        /// A new instance is created for each date interval inside the calculation loop of
        /// btPrzelicz_Click.
        /// </summary>
        private RaportSpGrupTowDecorator reportDecorator;

        #region helpers

        #region Classes
        /// <summary>
        /// Start and end of one report interval. ZbudujListe returns either one of these for the
        /// whole picked range or one for each calendar month.
        /// </summary>
        internal struct DatyOdDo
        {
            internal DateTime DataOd;
            internal DateTime DataDo;
        }
        #endregion

        /// <summary>
        /// Names the measure block a value belongs to during CSV export. The block order in the
        /// file comes from the order of the kolPrzed and sumyOgolne initializers, not from these
        /// enum values.
        /// </summary>
        private enum TypPrzedzialu
        {
            Brutto,
            Netto,
            Marza,
            Ilosc,
            Procent
        }


        /// <summary>
        /// The integer values of these members are the keys of kolumnyEksportu and kolumnyEtykiety,
        /// and they are written as ColumnIndex in the XML settings file. Renumbering them would
        /// attach saved choices to different columns.
        /// </summary>
        private enum KolumnyEksportu
        {
            ZbytNetto,
            ZbytBrutto,
            MarzaWartosc,
            Ilosc,
            MarzaProcent
        }
        #endregion

        /// <summary>
        /// Permission checked once in the constructor. When it is granted, the "all clients" option
        /// is enabled and preselected.
        /// </summary>
        private CLAkcja anObslugaWsystkich;
        /// <summary>
        /// Says, for each export column, whether it is written. It starts with every column true,
        /// is then overlaid from the XML file, and is passed by reference to the column chooser
        /// dialog.
        /// </summary>
        private Dictionary<int, bool> kolumnyEksportu;
        /// <summary>
        /// Label for each export column. The labels are copied from the measure radio buttons after
        /// UstawEtykiety has set their texts.
        /// </summary>
        private Dictionary<int, string> kolumnyEtykiety;
        /// <summary>
        /// Relative file name, so it resolves against the process working directory. The file holds
        /// one table per form name.
        /// </summary>
        private const String kolumnyEksportXml = "KonfigKolumnEksport.xml";

        /// <summary>
        /// Branches the user may see, mapped from key to display name. The branch combo is bound to
        /// it, and its keys become the branch filter for non-admins when no single branch is
        /// chosen.
        /// </summary>
        private Dictionary<int, string> _filieZUprawnieniem;
        /// <summary>
        /// Quantity column of the summary list, added by ZbudujListe only in total mode and left
        /// null in monthly mode. FillReportSummaryList treats a non-null value as the sign that a
        /// quantity cell follows each value column.
        /// </summary>
        private ContainerListViewColumnHeader lvcIlosc;
        /// <summary>
        /// Matching quantity column of the results list, also null in monthly mode. Both columns
        /// are hidden while quantity itself is the chosen measure.
        /// </summary>
        private ContainerListViewColumnHeader lvcIloscSuma;


        #endregion

        #region Constructor
        /// <summary>
        /// Sets up the controls in a fixed order: branch binding, enable states of the dependent
        /// controls, texts, client permission, then the labels, then the export column definitions
        /// that copy those labels, and last the staff list.
        /// </summary>
        public FmRaportSpGrupTow()
        {
            InitializeComponent();
            Teksty = new CLKomunikaty();


            _uiService = new UIAdditionalDataService();

            // Branches come from the current user for the permission code given here. Wrapping the
            // dictionary in a BindingSource lets the combo show Value and return Key as
            // SelectedValue, which btPrzelicz_Click casts to int.
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RGT");
            branchesComboBox.DataSource = new BindingSource(_filieZUprawnieniem, null);
            branchesComboBox.DisplayMember = "Value";
            branchesComboBox.ValueMember = "Key";

            // Both handlers are called directly with null arguments to bring the branch combo and
            // the contractor filters into line with the designer defaults. Neither handler reads
            // its arguments.
            chBFilia_CheckedChanged(null, null);
            rbKontrahent_CheckedChanged(null, null);

            // These texts come from the numbered text source and replace the designer values.
            cbxTylkoPrefiksy.Text = Teksty.ZwrocTekst(1560);
            btnEksportuj.Text = Teksty.ZwrocTekst(254);
            cbxTylkoPrefiksy.Checked = false;

            linkKolumny.Text = Teksty.ZwrocTekst(1788);

            // These three checkboxes are hidden here, and while hidden nothing can check them. So
            // GetContractorKind returns All and false is passed as the summing flag.
            chbKlienciMp.Visible = false;
            chbKlienciBraneMex.Visible = false;
            chbSumowaniewgFiks.Visible = false;
            anObslugaWsystkich = new CLAkcja("KWK");
            // Without this permission the "all clients" option is disabled and "served clients" is
            // forced, so GetContractorServiceAgentId always returns the current user's id.
            if (anObslugaWsystkich.Prawo)
            {
                rbWszyscyKlienci.Enabled = true;
                rbWszyscyKlienci.Checked = true;
            }
            else
            {
                rbWszyscyKlienci.Enabled = false;
                rbObslugiwaniKlienci.Checked = true;
            }

            // Must run before ZdefiniujKolumnyEksportu, which copies these radio button texts as
            // export column labels.
            UstawEtykiety();

            ZdefiniujKolumnyEksportu();

            LoadComboBoxes();
        }

        /// <summary>
        /// Passes the combo by reference so the service can fill it. The combo stays disabled until
        /// the staff checkbox is ticked.
        /// </summary>
        private void LoadComboBoxes()
        {
            _uiService.LoadListOfCustomerStaff(ref cbStaff);
        }

        /// <summary>
        /// Replaces the designer texts of the five measure radio buttons. The percent option gets
        /// different wording here than in the designer.
        /// </summary>
        private void UstawEtykiety()
        {
            rbNetto.Text = "Wartość zbytu netto";
            rbBrutto.Text = "Wartość zbytu brutto";
            rbMarza.Text = "Wartość marży";
            rbIlosc.Text = "Ilość";
            rbProcentMarza.Text = "Marża (%)";
        }

        /// <summary>
        /// Every export column starts enabled, then OdczytajUstawienieKolumn overlays the saved
        /// values. A missing or unreadable settings file therefore leaves all five columns on.
        /// </summary>
        private void ZdefiniujKolumnyEksportu()
        {
            kolumnyEtykiety = new Dictionary<int, string>();
            kolumnyEtykiety.Add((int)KolumnyEksportu.ZbytNetto, rbNetto.Text);
            kolumnyEtykiety.Add((int)KolumnyEksportu.ZbytBrutto, rbBrutto.Text);
            kolumnyEtykiety.Add((int)KolumnyEksportu.MarzaWartosc, rbMarza.Text);
            kolumnyEtykiety.Add((int)KolumnyEksportu.Ilosc, rbIlosc.Text);
            kolumnyEtykiety.Add((int)KolumnyEksportu.MarzaProcent, rbProcentMarza.Text);

            kolumnyEksportu = new Dictionary<int, bool>();
            kolumnyEksportu.Add((int)KolumnyEksportu.ZbytNetto, true);
            kolumnyEksportu.Add((int)KolumnyEksportu.ZbytBrutto, true);
            kolumnyEksportu.Add((int)KolumnyEksportu.MarzaWartosc, true);
            kolumnyEksportu.Add((int)KolumnyEksportu.Ilosc, true);
            kolumnyEksportu.Add((int)KolumnyEksportu.MarzaProcent, true);
            OdczytajUstawienieKolumn();
        }

        /// <summary>
        /// Reads the table named after this form from the settings file. Each row's ColumnIndex
        /// selects an entry and its Visible value must parse as a boolean; for example, index 3
        /// with "False" turns off the quantity block. Rows with unknown indexes or bad values are
        /// skipped, and any exception, including a missing file, is swallowed so the defaults stay.
        /// </summary>
        private void OdczytajUstawienieKolumn()
        {
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(kolumnyEksportXml);
                DataTable dane = new DataTable();
                // The Tables indexer returns null when no table has this name, which is the case
                // until this form's settings have been saved once.
                dane = ds.Tables[this.Name];
                if (dane != null)
                {
                    foreach (DataRow wiersz in dane.Rows)
                    {
                        int index = Convert.ToInt32(wiersz["ColumnIndex"]);
                        String wartosc = wiersz["Visible"].ToString();
                        bool tmp;
                        if (kolumnyEksportu.ContainsKey(index) && bool.TryParse(wartosc, out tmp))
                        {
                            kolumnyEksportu[index] = tmp;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Rewrites only this form's table in the shared settings file. The file is created if it
        /// is absent, read in full, this form's old table is removed, and a new one with one row
        /// per export column is added before everything is written back. Tables belonging to other
        /// forms are kept.
        /// </summary>
        private void ZapiszUstawienieKolumn()
        {
            try
            {
                // ReadXml needs an existing file, so an empty one is written first.
                if (!File.Exists(kolumnyEksportXml))
                {
                    UtworzPlikKonfiguracji();
                }
                DataSet ds = new DataSet();
                ds.ReadXml(kolumnyEksportXml);
                DataTable dane = new DataTable();
                dane = ds.Tables[this.Name];
                if (dane != null)
                {
                    ds.Tables.Remove(dane);
                }
                dane = new DataTable(this.Name);
                DataColumn kol = new DataColumn("ColumnIndex");
                dane.Columns.Add(kol);
                kol = new DataColumn("Visible");
                dane.Columns.Add(kol);
                foreach (KeyValuePair<int, bool> kwp in kolumnyEksportu)
                {
                    // Values are stored as "True" or "False" strings, which bool.TryParse accepts
                    // when the settings are read back.
                    dane.Rows.Add(new Object[] { kwp.Key, kwp.Value.ToString() });
                }
                ds.Tables.Add(dane);
                ds.WriteXml(kolumnyEksportXml);
            }
            catch (System.IO.IOException ex)
            {
                // Only IO errors are reported here; any other exception propagates to the caller.
                Teksty.Blad(ex.Message);
            }
        }

        /// <summary>
        /// Writes an empty DataSet named KolumnyEksport, which gives ZapiszUstawienieKolumn a file
        /// it can read.
        /// </summary>
        private void UtworzPlikKonfiguracji()
        {
            DataSet ds = new DataSet("KolumnyEksport");
            ds.WriteXml(kolumnyEksportXml);
        }

        #endregion

        #region Runtime Methods
        /// <summary>
        /// Runs the whole calculation. It fixes the branch and prefix filters, lets ZbudujListe
        /// rebuild the columns and the interval list, queries the service once per interval, parses
        /// every returned line into a new Dane cache, computes margin percentages, and finally
        /// draws the lists.
        /// </summary>
        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            // Closes the prefix picker first so its selection is final before WybranePrefisky is
            // read.
            prefixesPickerControl.ClosePrefixesPickerControl();
            int[] kluczeFilia;
            // Branch filter: the one chosen branch; null for admins; otherwise every branch the
            // user holds the permission for. Example: a non-admin with branches 3 and 7 and the
            // checkbox off sends {3, 7}.
            if (includeOnlySelectedBracnhedCheckBox.Checked)
            {
                kluczeFilia = new[] { (int)branchesComboBox.SelectedValue };
            }
            else
            {
                kluczeFilia = CLUzytkownik.Uzytkownik.Admin
                                  ? null
                                             : _filieZUprawnieniem.Keys.ToArray();
            }


            // Stays empty when no prefix is chosen.
            string iPrefix = string.Empty;
            if (!string.IsNullOrEmpty(prefixesPickerControl.WybranePrefisky))
            {
                iPrefix = prefixesPickerControl.WybranePrefisky;
            }

            // This small progress window stays open through all the queries and the percentage
            // pass.
            FmProgressMaly frmProg = new FmProgressMaly();
            frmProg.Pokaz();

            // Must run before the loop. It clears both lists, adds the columns for the current
            // grouping and month option, and returns the intervals whose count sizes the cache.
            var listaDat = ZbudujListe();
            reportData = new Dane();
            reportData.UstawIlePrzedzialow(listaDat.Count);
            // Interval index appended to every key. It equals the interval's position in listaDat
            // and later sets the column offset in FillReportSummaryList.
            int licznik = 0;

            foreach (var pair in listaDat)
            {
                reportDecorator = new RaportSpGrupTowDecorator();
                // The staff filter is rebuilt from the combo on every interval and sent together
                // with the checkbox state.
                CustomerStaff customerStaff = _uiService.GetCustomerStaff(cbStaff, checkBoxStaff.Checked);
                var wyniki = reportDecorator.GetReportResult(pair,
                                                                    iPrefix,
                                                                    kluczeFilia,
                                                                    GetDocumentsTypeConstraint(),
                                                                    includeServicesCheckBox.Checked,
                                                                    includeDiscountsCheckBox.Checked,
                                                                    includeRegenerationArticlesCheckBox.Checked,
                                                                    GetContractorServiceAgentId(),
                                                                    chbSumowaniewgFiks.Checked,
                                                                    GetReportGroupingType(),
                                                                    GetContractorTypes(),
                                                                    GetContractorKind(),
                                                             customerStaff,
                                                             checkBoxStaff.Checked);

                // Copy of the installed UI culture with "." as decimal separator. Combined with
                // replacing ',' by '.' below, both "12,50" and "12.50" parse as 12.50 whatever the
                // culture.
                NumberFormatInfo eeee = (NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
                eeee.NumberDecimalSeparator = ".";

                // Each line is expected as keys and values separated by ';', with each part split
                // by '|'. There are at least two keys and at most five. Values 0 to 2 are net,
                // gross and margin; in contractor mode values 3 and 4 are texts and 5 is quantity,
                // otherwise value 3 is quantity.
                foreach (string wynik in wyniki)
                {
                    string[] podzielonyWynik = wynik.Split(';');

                    string[] wartosci = podzielonyWynik[1].Split('|');
                    string[] klucze = podzielonyWynik[0].Split('|');

                    string kluczGlowny = klucze[0];
                    string podklucz = klucze[1];
                    string podklucz2 = string.Empty;
                    string podklucz3 = string.Empty;
                    string podklucz4 = string.Empty;

                    // Missing trailing keys become empty strings, so every key always has five
                    // parts.
                    if (klucze.Length >= 3)
                    {
                        podklucz2 = klucze[2];
                    }

                    if (klucze.Length >= 4)
                    {
                        podklucz3 = klucze[3];
                    }

                    if (klucze.Length == 5)
                    {
                        podklucz4 = klucze[4];
                    }

                    // Example: keys "ABC|XYZ" in the third interval give "ABC|XYZ||||2" here and
                    // "ABC|XYZ|||" below. FillReportSummaryList and the export rebuild the first
                    // form from the second plus an interval number, so both formats must stay in
                    // step with DajKluczZPrzedzialu.
                    string kluczZPrzedzialem = string.Format("{0}|{1}|{2}|{3}|{4}|{5}",
                                                                                       kluczGlowny,
                                                                                       podklucz,
                                                                                       podklucz2,
                                                                                       podklucz3,
                                                                                       podklucz4,
                                                                                       licznik);

                    string kluczBezPrzedzialu = kluczGlowny + "|" +
                                                 podklucz + "|" +
                                                 podklucz2 + "|" +
                                                 podklucz3 + "|" +
                                                 podklucz4;

                    decimal zbytNetto = decimal.Parse(wartosci[0].Replace(',', '.'), eeee);
                    decimal zbytBrutto = decimal.Parse(wartosci[1].Replace(',', '.'), eeee);
                    decimal marza = decimal.Parse(wartosci[2].Replace(',', '.'), eeee);

                    // In contractor mode the fourth and fifth values are texts, later shown in the
                    // list's third and fourth columns. Other modes store empty strings.
                    string fiksMechanika = (reportByContractorsRadioButton.Checked) ? wartosci[3] : string.Empty;
                    string opiekunAsort = (reportByContractorsRadioButton.Checked) ? wartosci[4] : string.Empty;

                    decimal ilosc = 0;
                    if (reportByArticlesRadioButton.Checked)
                        ilosc = decimal.Parse(wartosci[3].Replace(',', '.'), eeee);
                    if (reportByContractorsRadioButton.Checked)
                        ilosc = decimal.Parse(wartosci[5].Replace(',', '.'), eeee);
                    if (reportByContractorsAndArticlesRadioButton.Checked)
                        ilosc = decimal.Parse(wartosci[3].Replace(',', '.'), eeee);
                    // Mode passed to Dane.Dodaj: 1 (by contractors) keeps row data only; 2 (by
                    // articles) and 3 (by contractors and articles) also build the aggregate
                    // caches.
                    int trybPrzetwarzania = 1;
                    if (reportByArticlesRadioButton.Checked)
                        trybPrzetwarzania = 2;
                    if (reportByContractorsAndArticlesRadioButton.Checked)
                        trybPrzetwarzania = 3;

                    reportData.Dodaj(kluczZPrzedzialem, kluczBezPrzedzialu,
                                                            zbytNetto, zbytBrutto, marza, ilosc,
                                                            fiksMechanika,
                                                            trybPrzetwarzania, opiekunAsort);
                }
                // Incremented once all lines of an interval are stored, so the index in the keys
                // follows the order of listaDat.
                licznik++;
            }

            // Percentages are computed only after every interval is summed, so each one is a ratio
            // of totals and never an average of partial percentages.
            reportData.ObliczProcentMarzy();


            // This progress window closes before drawing starts; FillReportSummaryList opens its
            // own.
            if (frmProg != null)
                frmProg.Zamknij();
            DataTable dtNaglowki = new DataTable();
            dtNaglowki.Prefix = TypDanychExport.Excel.ToString();
            dtNaglowki.Columns.Add(string.Empty, typeof(string));
            dtNaglowki.Columns.Add(string.Empty, typeof(string));
            dtNaglowki.Rows.Add(new object[] { "Data od : ", edDataOd.Value.ToShortDateString() });
            dtNaglowki.Rows.Add(new object[] { "Data do : ", edDataDo.Value.ToShortDateString() });
            if (includeOnlySelectedBracnhedCheckBox.Checked)
                dtNaglowki.Rows.Add(new object[] { "Filia: ", branchesComboBox.SelectedValue.ToString() });
            // Draws the lists for whichever measure radio button is checked.
            FillReportSummaryList();

        }

        /// <summary>
        /// -1 means no service-agent filter and is returned when "all clients" is selected.
        /// Otherwise the current user's id limits the report to the clients that user serves.
        /// </summary>
        private int GetContractorServiceAgentId()
        {
            if (!rbObslugiwaniKlienci.Checked)
            {
                return -1;
            }
            return CLUzytkownik.Uzytkownik.Uzyt_id;
        }

        /// <summary>
        /// Applies only in the two contractor modes. If both kind checkboxes were checked, the
        /// first one wins; anything else gives All.
        /// </summary>
        private ContractorKind GetContractorKind()
        {
            var contractorKind = ContractorKind.All;

            if (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked)
            {
                if (chbKlienciMp.Checked)
                    contractorKind = ContractorKind.MP;
                else if (chbKlienciBraneMex.Checked)
                    contractorKind = ContractorKind.BraneMex;
            }

            return contractorKind;
        }

        /// <summary>
        /// Collects the ticked origin checkboxes in the contractor modes. In article mode, or when
        /// nothing is ticked, the array is empty.
        /// </summary>
        private ContractorType[] GetContractorTypes()
        {
            List<ContractorType> contractorTypes = new List<ContractorType>();
            if (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked)
            {
                if (domesticContractorsCheckBox.Checked)
                {
                    contractorTypes.Add(ContractorType.Domestic);
                }
                if (chbUnijni.Checked)
                {
                    contractorTypes.Add(ContractorType.UE);
                }
                if (chbNieunijni.Checked)
                {
                    contractorTypes.Add(ContractorType.NonUE);
                }
            }
            return contractorTypes.ToArray();
        }

        /// <summary>
        /// Any state other than the first two options falls through to contractors and articles.
        /// </summary>
        private ProductGroupsSalesReportGrouping GetReportGroupingType()
        {
            if (reportByContractorsRadioButton.Checked)
            {
                return ProductGroupsSalesReportGrouping.ByContractor;
            }
            else if (reportByArticlesRadioButton.Checked)
            {
                return ProductGroupsSalesReportGrouping.ByArticle;
            }
            else
            {
                return ProductGroupsSalesReportGrouping.ByContractorAndArticle;
            }
        }

        /// <summary>
        /// The checks run in order and the last checked option wins. The three options share a
        /// group box, so only one can be checked, and All is kept only if none is.
        /// </summary>
        private ProductGroupsSalesReportDocumentsTypeConstraint GetDocumentsTypeConstraint()
        {
            var result = ProductGroupsSalesReportDocumentsTypeConstraint.All;

            if (onlyInvoicesRadioButton.Checked)
            {
                result = ProductGroupsSalesReportDocumentsTypeConstraint.InvoiceOnly;
            }
            if (onlyReceiptsRadioButton.Checked)
            {
                result = ProductGroupsSalesReportDocumentsTypeConstraint.ReceiptOnly;
            }
            if (invoicesAndReceiptsRadioButton.Checked)
            {
                result = ProductGroupsSalesReportDocumentsTypeConstraint.InvoiceAndReceipt;
            }

            return result;
        }

        /// <summary>
        /// Prepares one calculation. It rebuilds the four tables, clears the rows and columns of
        /// both lists, adds key columns for the grouping, then adds either one total column or one
        /// column per month, and returns the matching intervals. The finally block ends the update
        /// on both lists even if building fails.
        /// </summary>
        private List<DatyOdDo> ZbudujListe()
        {
            List<DatyOdDo> lista = new List<DatyOdDo>();
            tabNetto = new DataTable();
            tabNetto.Columns.Add("nagl1", typeof(string));
            tabNetto.Columns.Add("nagl2", typeof(string));
            tabIlosc = new DataTable();
            tabIlosc.Columns.Add("nagl1", typeof(string));
            tabIlosc.Columns.Add("nagl2", typeof(string));
            tabBrutto = new DataTable();
            tabBrutto.Columns.Add("nagl1", typeof(string));
            tabBrutto.Columns.Add("nagl2", typeof(string));
            tabMarza = new DataTable();
            tabMarza.Columns.Add("nagl1", typeof(string));
            tabMarza.Columns.Add("nagl2", typeof(string));
            tvOgolnaSuma.BeginUpdate();
            tvOgolnaSuma.Items.Clear();
            tvOgolnaSuma.Columns.Clear();
            tvWyniki.BeginUpdate();
            tvWyniki.Items.Clear();
            tvWyniki.Columns.Clear();
            try
            {
                // Key columns: four in contractor mode, three in article mode, five in combined
                // mode. These counts are the offsets 4, 3 and 5 at which FillReportSummaryList
                // writes interval values, and they match the key field counts in the export
                // header.
                if (reportByContractorsRadioButton.Checked)
                {
                    var contractorColumn = tvWyniki.Columns.Add(Teksty.ZwrocTekst(107), 140);
                    contractorColumn.SortDataType = SortDataType.String;
                    var customerColumn = tvWyniki.Columns.Add(Teksty.ZwrocTekst(64), 120);
                    customerColumn.SortDataType = SortDataType.String;
                    var nipColumn = tvWyniki.Columns.Add(ProfiResource.NIP, 120);
                    nipColumn.SortDataType = SortDataType.String;
                    var reportByContractorColumn = tvWyniki.Columns.Add(Teksty.ZwrocTekst(2), 120);
                    reportByContractorColumn.SortDataType = SortDataType.String;
                }
                if (reportByArticlesRadioButton.Checked)
                {
                    var prefix = tvWyniki.Columns.Add(Teksty.ZwrocTekst(140), 140);
                    prefix.SortDataType = SortDataType.String;
                    var article = tvWyniki.Columns.Add(Teksty.ZwrocTekst(141), 120);
                    article.SortDataType = SortDataType.String;
                    var name = tvWyniki.Columns.Add(ProfiResource.Nazwa, 180);
                    name.SortDataType = SortDataType.String;
                }
                if (reportByContractorsAndArticlesRadioButton.Checked)
                {
                    var constractor = tvWyniki.Columns.Add(Teksty.ZwrocTekst(107), 140);
                    constractor.SortDataType = SortDataType.String;
                    var customer = tvWyniki.Columns.Add(Teksty.ZwrocTekst(64), 120);
                    customer.SortDataType = SortDataType.String;
                    var prefix = tvWyniki.Columns.Add(Teksty.ZwrocTekst(140), 120);
                    prefix.SortDataType = SortDataType.String;
                    var article = tvWyniki.Columns.Add(Teksty.ZwrocTekst(141), 120);
                    article.SortDataType = SortDataType.String;
                    var name = tvWyniki.Columns.Add(ProfiResource.Nazwa, 180);
                    name.SortDataType = SortDataType.String;
                }

                // The summary list gets the same number of leading columns (2+2, 2+1 or 2+3) with
                // empty headers, so its cells share column indexes with the results list.
                tvOgolnaSuma.Columns.Add(Teksty.ZwrocTekst(838), 140);
                tvOgolnaSuma.Columns.Add("", 120);
                if (reportByContractorsRadioButton.Checked)
                {
                    tvOgolnaSuma.Columns.Add("", 120);
                    tvOgolnaSuma.Columns.Add("", 120);
                }
                if (reportByContractorsAndArticlesRadioButton.Checked)
                {
                    tvOgolnaSuma.Columns.Add("", 120);
                    tvOgolnaSuma.Columns.Add("", 120);
                    tvOgolnaSuma.Columns.Add("", 180);
                }
                if (reportByArticlesRadioButton.Checked)
                    tvOgolnaSuma.Columns.Add("", 180);

                // Tree lines are shown only in the two hierarchical modes; contractor mode is a
                // flat list.
                if (reportByArticlesRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked)
                {
                    tvWyniki.ShowPlusMinus = true;
                    tvWyniki.ShowRootTreeLines = true;
                    tvWyniki.ShowTreeLines = true;
                }
                else
                {
                    tvWyniki.ShowPlusMinus = false;
                    tvWyniki.ShowRootTreeLines = false;
                    tvWyniki.ShowTreeLines = false;
                }

                // Reset here so a monthly run never keeps quantity columns left over from an
                // earlier total run.
                lvcIlosc = null;
                lvcIloscSuma = null;

                // Single-interval mode: one value column, a quantity column on each list, and one
                // interval built from the picker dates with their time part dropped.
                if (!cbOkresy.Checked)
                {
                    var lvHeader = tvWyniki.Columns.Add(Teksty.ZwrocTekst(838), 100, ContentAlignment.MiddleRight);
                    lvHeader.SortDataType = SortDataType.Numeric;
                    tvWyniki.Columns[2].SortDataType = SortDataType.Numeric;
                    tvOgolnaSuma.Columns.Add(Teksty.ZwrocTekst(838), 100, ContentAlignment.MiddleRight);
                    lvcIlosc = tvOgolnaSuma.Columns.Add("Suma ilości", 100, ContentAlignment.MiddleRight);
                    lvcIlosc.SortDataType = SortDataType.Numeric;
                    lvcIloscSuma = tvWyniki.Columns.Add(Teksty.ZwrocTekst(234), 100, ContentAlignment.MiddleRight);
                    DatyOdDo dd = new DatyOdDo();
                    dd.DataOd = edDataOd.Value.Date;
                    dd.DataDo = edDataDo.Value.Date;
                    lista.Add(dd);
                    tabNetto.Columns.Add("suma", typeof(decimal));
                    tabIlosc.Columns.Add("suma", typeof(decimal));
                    tabBrutto.Columns.Add("suma", typeof(decimal));
                    tabMarza.Columns.Add("suma", typeof(decimal));
                    return lista;
                }
                // Monthly mode: intervals always cover whole calendar months, from the start month
                // through the end month. Example: 15 March to 10 May gives March 1-31, April 1-30
                // and May 1-31; the loop stops once a month end is no longer before June 1. An end
                // date in an earlier month than the start gives no intervals, only the total
                // column.
                DateTime tempDataPocz = new DateTime(edDataOd.Value.Year, edDataOd.Value.Month, 1);
                DateTime tempDataKon = tempDataPocz.AddMonths(1).AddDays(-1);
                DateTime dataKoncowaOgolna = edDataDo.Value.AddMonths(1);
                DateTime dataKoncowaPrzedzial = new DateTime(dataKoncowaOgolna.Year, dataKoncowaOgolna.Month, 1);
                int iloscKolumn = 1;
                while (tempDataKon < dataKoncowaPrzedzial)
                {
                    var lvHeader = tvWyniki.Columns.Add(CLOgolne.MiesiacSlownie(tempDataPocz.Month), 100, ContentAlignment.MiddleRight);
                    lvHeader.SortDataType = SortDataType.Numeric;
                    tvWyniki.Columns[iloscKolumn + 1].SortDataType = SortDataType.Numeric;
                    tvOgolnaSuma.Columns.Add(CLOgolne.MiesiacSlownie(tempDataPocz.Month), 100, ContentAlignment.MiddleRight);
                    DatyOdDo dd = new DatyOdDo();
                    dd.DataOd = tempDataPocz;
                    dd.DataDo = tempDataKon;
                    lista.Add(dd);
                    // Each column is named after the 1-based month counter.
                    tabNetto.Columns.Add(iloscKolumn.ToString(), typeof(decimal));
                    tabIlosc.Columns.Add(iloscKolumn.ToString(), typeof(decimal));
                    tabBrutto.Columns.Add(iloscKolumn.ToString(), typeof(decimal));
                    tabMarza.Columns.Add(iloscKolumn.ToString(), typeof(decimal));
                    tempDataPocz = tempDataPocz.AddMonths(1);
                    tempDataKon = tempDataPocz.AddMonths(1).AddDays(-1);
                    iloscKolumn++;
                }
                // Closing total column. In monthly mode FillReportSummaryList writes the row
                // totals into the last column index.
                tvWyniki.Columns.Add(Teksty.ZwrocTekst(838), 100, ContentAlignment.MiddleRight).SortDataType = SortDataType.Numeric;
                tvWyniki.Columns[tvWyniki.Columns.Count - 1].SortDataType = SortDataType.Numeric;
                tvOgolnaSuma.Columns.Add(Teksty.ZwrocTekst(838), 100, ContentAlignment.MiddleRight);
                return lista;
            }
            finally
            {
                tvWyniki.EndUpdate();
                tvOgolnaSuma.EndUpdate();
            }
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The branch combo is usable only while the single-branch filter is ticked.
        /// </summary>
        private void chBFilia_CheckedChanged(object sender, EventArgs e)
        {
            if (includeOnlySelectedBracnhedCheckBox.Checked)
            {
                branchesComboBox.Enabled = true;
            }
            else
                branchesComboBox.Enabled = false;
        }

        /// <summary>
        /// Redraws both lists from reportData for the checked measure, with no new query. It keeps
        /// the selected top-level row and the scroll position, rebuilds the rows for the grouping
        /// mode, writes one value per interval, derives row totals and parent-level values, fills
        /// the summary row, then sorts and restores the selection.
        /// </summary>
        private void FillReportSummaryList()
        {
            // There is nothing to draw before the first calculation or after a grouping change has
            // emptied the cache.
            if (reportData == null || reportData.Count == 0)
                return;
            NumberFormatInfo nfi = (NumberFormatInfo)System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            nfi.NumberDecimalSeparator = ".";
            string itemName = "";
            ContainerListViewItem selectedItem = null;
            // The selection is remembered as the row's text plus its second cell, for example
            // "ABC|XYZ", and matched again after the rebuild.
            if (tvWyniki.SelectedItems.Count > 0)
            {
                selectedItem = tvWyniki.SelectedItems[0];
                itemName = selectedItem.Text + "|" + selectedItem.SubItems[1].Text;
            }
            int ofset = tvWyniki.VScrollBarValue;
            tvWyniki.BeginUpdate();
            tvWyniki.Items.Clear();
            tvOgolnaSuma.BeginUpdate();
            tvOgolnaSuma.Items.Clear();
            // item1 maps a contractor key to its node in combined mode. item2 maps a prefix to its
            // node in article mode, or "contractor|prefix" to the middle node in combined mode.
            // Together they ensure each parent node is created only once.
            Dictionary<string, ContainerListViewItem> item1 = new Dictionary<string, ContainerListViewItem>();
            Dictionary<string, ContainerListViewItem> item2 = new Dictionary<string, ContainerListViewItem>();

            ContainerListViewItem curItem1 = null;
            ContainerListViewItem curItem2 = null;
            ContainerListViewItem kontrahentItem = null;

            // Per-column accumulators for the summary row: suma for the plain measures,
            // nettoOgolemSumy and markzaOgolemSumy for the percent measure, and iloscOgolemSumy
            // for the quantity column.
            OgolnaSuma suma = new OgolnaSuma();
            OgolnaSuma nettoOgolemSumy = new OgolnaSuma();
            OgolnaSuma markzaOgolemSumy = new OgolnaSuma();
            OgolnaSuma iloscOgolemSumy = new OgolnaSuma();
            ContainerListViewItem lviOgolnaSuma = tvOgolnaSuma.Items.Add("Ogólna suma");
            // The progress bar advances once per row key.
            FmProgress frmProg = new FmProgress("Wypełnianie listy...", reportData.Count, 1);
            frmProg.Pokaz();


            // Quantity columns are hidden while quantity is the measure, because the value column
            // already shows it.
            if (lvcIloscSuma != null)
                lvcIloscSuma.Visible = !rbIlosc.Checked;
            if (lvcIlosc != null)
                lvcIlosc.Visible = !rbIlosc.Checked;

            // kluczeUnikalne holds each five-part key once, in sorted order, so rows appear in key
            // order. Each row then pulls its interval values from the cache.
            foreach (KeyValuePair<string, Dane.DaneKontrahenta> para in reportData.kluczeUnikalne)
            {
                frmProg.Krok();
                string[] tabKluczy = para.Key.Split('|');
                string klucz1 = tabKluczy[0];
                string klucz2 = tabKluczy[1];
                string kluczPodrzedny = tabKluczy[2];
                string kluczPodrzedny2 = tabKluczy[3];
                string kluczPodrzedny3 = tabKluczy[4];
                if (reportByContractorsRadioButton.Checked)
                {
                    curItem1 = tvWyniki.Items.Add(tabKluczy[0]);
                    curItem1.SubItems[1].Text = tabKluczy[1];
                }
                // Article mode: the first key is the parent (prefix) node. The child row repeats
                // it and adds keys two and three.
                if (reportByArticlesRadioButton.Checked)
                {
                    if (!item2.TryGetValue(tabKluczy[0], out curItem2))
                    {
                        curItem2 = tvWyniki.Items.Add(tabKluczy[0]);
                        item2[tabKluczy[0]] = curItem2;
                    }
                    curItem1 = curItem2.Items.Add(tabKluczy[0]);
                    curItem1.SubItems[1].Text = tabKluczy[1];
                    curItem1.SubItems[2].Text = tabKluczy[2];
                }
                // Combined mode builds three levels: a contractor node from key one, a middle node
                // per contractor and key three, and a leaf per full key whose first cell stays
                // empty.
                if (reportByContractorsAndArticlesRadioButton.Checked)
                {
                    if (!item1.TryGetValue(tabKluczy[0], out kontrahentItem))
                    {
                        kontrahentItem = tvWyniki.Items.Add(tabKluczy[0]);
                        kontrahentItem.SubItems[1].Text = tabKluczy[1];
                        item1[tabKluczy[0]] = kontrahentItem;
                    }
                    if (!item2.TryGetValue(tabKluczy[0] + "|" + tabKluczy[2], out curItem2))
                    {
                        curItem2 = kontrahentItem.Items.Add("");
                        curItem2.SubItems[0].Text = tabKluczy[0];
                        curItem2.SubItems[1].Text = tabKluczy[1];
                        curItem2.SubItems[2].Text = tabKluczy[2];
                        item2[tabKluczy[0] + "|" + tabKluczy[2]] = curItem2;
                    }
                    curItem1 = curItem2.Items.Add("");
                    curItem1.SubItems[1].Text = tabKluczy[1];
                    curItem1.SubItems[2].Text = tabKluczy[2];
                    curItem1.SubItems[3].Text = tabKluczy[3];
                    curItem1.SubItems[4].Text = tabKluczy[4];
                }
                // These accumulators restart for every row. For the percent total, wartoscMarzy
                // collects net and wartoscMarzySuma collects margin.
                decimal zbytNetto = 0;
                decimal zbytNettoSuma = 0;

                decimal wartoscMarzy = 0;
                decimal wartoscMarzySuma = 0;

                decimal wartoscBrutto = 0;
                decimal wartoscBruttoSuma = 0;

                decimal marzaKontrSuma = 0;
                decimal nettoKontrSuma = 0;

                decimal wartoscIlosc = 0;
                decimal wartoscIloscSumy = 0;

                decimal wartoscIlosKontrSuma = 0;
                decimal wartoscIlosArtSuma = 0;

                // przedzialy equals the number of intervals from ZbudujListe, so licz runs over
                // the same columns the header was built with.
                for (int licz = 0; licz < reportData.przedzialy; licz++)
                {
                    string kluczZPrzedzialu = string.Format("{0}|{1}|{2}|{3}|{4}|{5}",
                                             klucz1, klucz2, kluczPodrzedny, kluczPodrzedny2, kluczPodrzedny3, licz);
                    Dane.DanePozycji daneP;

                    // A key missing for an interval means there were no sales in it, and the empty
                    // position shows zeros.
                    if (reportData.ContainsKey(kluczZPrzedzialu))
                    {
                        daneP = reportData[kluczZPrzedzialu];
                    }
                    else
                    {
                        daneP = new Dane.DanePozycji();
                    }

                    // Writes the two text fields stored for the contractor. They hold the same
                    // values on every pass.
                    if (reportByContractorsRadioButton.Checked)
                    {
                        string fiksMech = para.Value.nip;
                        string opiekunAsrt = para.Value.opiekun;

                        curItem1.SubItems[2].Text = fiksMech;
                        curItem1.SubItems[3].Text = opiekunAsrt;
                    }
                    // Exactly one measure radio button is checked, so exactly one of these
                    // assignments applies.
                    decimal wartosc = 0.00M;
                    if (rbNetto.Checked)
                        wartosc = daneP.netto;
                    if (rbIlosc.Checked)
                        wartosc = daneP.ilosc;
                    if (rbProcentMarza.Checked)
                        wartosc = daneP.procentMarzy;
                    if (rbBrutto.Checked)
                        wartosc = daneP.brutto;
                    if (rbMarza.Checked)
                        wartosc = daneP.marza;

                    // The value column index is the interval number plus the number of key columns
                    // (3, 4 or 5 by grouping). Example: contractor mode, third month, writes to
                    // column 6.
                    int kolumnaRaportu = int.MinValue;
                    if (reportByArticlesRadioButton.Checked)
                        kolumnaRaportu = licz + 3;
                    if (reportByContractorsAndArticlesRadioButton.Checked)
                        kolumnaRaportu = licz + 5;
                    if (reportByContractorsRadioButton.Checked)
                        kolumnaRaportu = licz + 4;


                    curItem1.SubItems[kolumnaRaportu].Text = wartosc.ToString("# ### ##0.00");

                    // Plain measures are summed per row and per column. For the percent measure,
                    // net and margin are summed instead so totals are ratios of sums. Example: 100
                    // net with 20 margin and 300 net with 30 margin give 50 / 400 = 12.50%, not
                    // 15%.
                    if (!rbProcentMarza.Checked)
                    {
                        wartoscIlosKontrSuma += wartosc;
                        suma.dodajWartosc(kolumnaRaportu, wartosc);
                    }
                    else
                    {
                        wartoscMarzy += daneP.netto;
                        wartoscMarzySuma += daneP.marza;

                        nettoOgolemSumy.dodajWartosc(kolumnaRaportu, daneP.netto);
                        markzaOgolemSumy.dodajWartosc(kolumnaRaportu, daneP.marza);
                    }

                    // In monthly mode the last column holds the row total, so the summary row gets
                    // a total there as well.
                    if (cbOkresy.Checked)
                    {
                        if (rbProcentMarza.Checked)
                        {
                            nettoOgolemSumy.dodajWartosc(tvWyniki.Columns.Count - 1, daneP.netto);
                            markzaOgolemSumy.dodajWartosc(tvWyniki.Columns.Count - 1, daneP.marza);
                        }
                        else
                        {
                            suma.dodajWartosc(tvWyniki.Columns.Count - 1, wartosc);
                        }
                    }

                    // In article mode the parent values come from the prefix aggregate keyed
                    // "prefix|interval", the same key form Dane.Dodaj builds in mode 2.
                    if (reportByArticlesRadioButton.Checked)
                    {
                        string kluczZPrzedzialuZArt;
                        kluczZPrzedzialuZArt = string.Format("{0}|{1}", klucz1, licz);
                        Dane.DanePozycji daneArt = null;

                        if (reportData.DajWartosciPrefiks() != null
                               && reportData.DajWartosciPrefiks().ContainsKey(kluczZPrzedzialuZArt))
                        {
                            daneArt = reportData.DajWartosciPrefiks()[kluczZPrzedzialuZArt];
                        }
                        else
                        {
                            daneArt = new Dane.DanePozycji();
                        }

                        // Every child of a prefix recomputes the parent's cells from the same
                        // aggregate, so the last child leaves the same values as the first.
                        if (reportByArticlesRadioButton.Checked)
                            curItem2 = item2[klucz1];//w przypadku artykułu klucz1 to prefiks 
                        decimal cena = 0.00M;
                        if (rbNetto.Checked)
                            cena = daneArt.netto;
                        if (rbIlosc.Checked)
                            cena = daneArt.ilosc;
                        if (rbBrutto.Checked)
                            cena = daneArt.brutto;
                        if (rbMarza.Checked)
                            cena = daneArt.marza;
                        if (rbProcentMarza.Checked)
                        {
                            cena = 0;
                            if (daneArt.netto != 0m)
                            {
                                cena = Math.Round((daneArt.marza / daneArt.netto) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                        }
                        // Running quantity of the parent. In total mode it goes into the last
                        // column, which is then the quantity column.
                        wartoscIloscSumy += daneArt.ilosc;
                        curItem2.SubItems[kolumnaRaportu].Text = cena.ToString("# ### ##0.00");
                        if (!rbProcentMarza.Checked)
                        {
                            wartoscIlosArtSuma += cena;
                        }
                        else
                        {
                            // For the percent measure, the parent total is recomputed after each
                            // interval from the running margin and net sums. Zero net keeps the
                            // previous value.
                            wartoscBrutto += daneArt.marza;
                            wartoscBruttoSuma += daneArt.netto;
                            if (wartoscBruttoSuma != 0)
                            {
                                wartoscIlosArtSuma = Math.Round((wartoscBrutto / wartoscBruttoSuma) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        // In monthly mode the parent's last column gets its running total. In
                        // total mode, when quantity columns exist, it gets the running quantity.
                        if (cbOkresy.Checked)
                        {
                            curItem2.SubItems[tvWyniki.Columns.Count - 1].Text = wartoscIlosArtSuma.ToString("# ### ##0.00");
                        }
                        else if (lvcIlosc != null && !rbIlosc.Checked)
                        {
                            curItem2.SubItems[tvWyniki.Columns.Count - 1].Text =
                                 wartoscIloscSumy.ToString("# ### ##0.00");
                        }
                    }
                    // Combined mode reads two aggregates: per contractor, prefix and interval for
                    // the middle node, and per contractor and interval for the top node. These
                    // match the keys Dane.Dodaj builds in mode 3.
                    if (reportByContractorsAndArticlesRadioButton.Checked)
                    {
                        string kluczZPrzedzialuZKontr;
                        string kluczZPrzedzialuZKontrZArt;

                        kluczZPrzedzialuZKontr = string.Format("{0}|{1}", klucz1, licz);
                        kluczZPrzedzialuZKontrZArt = string.Format("{0}|{1}|{2}", klucz1, kluczPodrzedny, licz);
                        Dane.DanePozycji daneArt = null;
                        Dane.DanePozycji daneKontr = null;

                        if (reportData.DajWartosciPrefiks() != null
                            && reportData.DajWartosciPrefiks().ContainsKey(kluczZPrzedzialuZKontrZArt))
                        {
                            daneArt = reportData.DajWartosciPrefiks()[kluczZPrzedzialuZKontrZArt];
                        }
                        else
                        {
                            daneArt = new Dane.DanePozycji();
                        }
                        if (reportData.DajWartosciKontrahent() != null
                                           && reportData.DajWartosciKontrahent().ContainsKey(kluczZPrzedzialuZKontr))
                        {
                            daneKontr = reportData.DajWartosciKontrahent()[kluczZPrzedzialuZKontr];
                        }
                        else
                        {
                            daneKontr = new Dane.DanePozycji();
                        }

                        // Both parent nodes already exist here, because they were created for this
                        // row earlier in the pass.
                        kontrahentItem = item1[klucz1];
                        curItem2 = item2[klucz1 + "|" + kluczPodrzedny];
                        decimal cenaArt = 0.00M;
                        decimal cenaKontr = 0.00M;

                        if (rbNetto.Checked)
                        {
                            cenaArt = daneArt.netto;
                            cenaKontr = daneKontr.netto;

                        }
                        if (rbIlosc.Checked)
                        {
                            cenaArt = daneArt.ilosc;
                            cenaKontr = daneKontr.ilosc;
                        }
                        if (rbBrutto.Checked)
                        {
                            cenaArt = daneArt.brutto;
                            cenaKontr = daneKontr.brutto;
                        }
                        if (rbMarza.Checked)
                        {
                            cenaArt = daneArt.marza;
                            cenaKontr = daneKontr.marza;
                        }

                        if (rbProcentMarza.Checked)
                        {
                            cenaArt = 0;
                            if (daneArt.netto != 0m)
                            {
                                cenaArt = Math.Round((daneArt.marza / daneArt.netto) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                            cenaKontr = 0;
                            if (daneKontr.netto != 0m)
                            {
                                cenaKontr = Math.Round((daneKontr.marza / daneKontr.netto) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        wartoscIlosArtSuma += daneArt.ilosc;
                        wartoscIlosc += daneKontr.ilosc;
                        curItem2.SubItems[kolumnaRaportu].Text = cenaArt.ToString("# ### ##0.00");
                        kontrahentItem.SubItems[kolumnaRaportu].Text = cenaKontr.ToString("# ### ##0.00");
                        // In total mode the cell to the right of the value column is the quantity
                        // column. It is filled with the running quantities of both parent levels.
                        if (lvcIlosc != null && !rbIlosc.Checked)
                        {
                            curItem2.SubItems[kolumnaRaportu + 1].Text = wartoscIlosArtSuma.ToString("# ### ##0.00");
                            kontrahentItem.SubItems[kolumnaRaportu + 1].Text = wartoscIlosc.ToString("# ### ##0.00");
                        }

                        // Totals for the middle and top nodes in monthly mode: zbytNetto and
                        // zbytNettoSuma sum the shown values, or, for percent, become ratios of
                        // the running margin and net sums.
                        if (!rbProcentMarza.Checked)
                        {
                            zbytNetto += cenaArt;
                            zbytNettoSuma += cenaKontr;
                        }
                        else
                        {
                            wartoscBrutto += daneArt.marza;
                            wartoscBruttoSuma += daneArt.netto;
                            if (wartoscBruttoSuma != 0)
                            {
                                zbytNetto = Math.Round((wartoscBrutto / wartoscBruttoSuma) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                            marzaKontrSuma += daneKontr.marza;
                            nettoKontrSuma += daneKontr.netto;
                            if (nettoKontrSuma != 0)
                            {
                                zbytNettoSuma = Math.Round((marzaKontrSuma / nettoKontrSuma) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                        }

                        if (cbOkresy.Checked)
                        {
                            curItem2.SubItems[tvWyniki.Columns.Count - 1].Text = zbytNetto.ToString("# ### ##0.00");
                            kontrahentItem.SubItems[tvWyniki.Columns.Count - 1].Text = zbytNettoSuma.ToString("# ### ##0.00");
                        }
                    }

                    // Leaf row total in monthly mode: the sum of the row's values, or for percent
                    // the row's summed margin divided by its summed net.
                    if (cbOkresy.Checked)
                    {
                        if (!rbProcentMarza.Checked)
                            curItem1.SubItems[tvWyniki.Columns.Count - 1].Text = wartoscIlosKontrSuma.ToString("# ### ##0.00");
                        else
                        {
                            decimal prc = 0.00M;
                            if (wartoscMarzy != 0)
                            {
                                prc = Math.Round((wartoscMarzySuma / wartoscMarzy) * 100m, 2, MidpointRounding.AwayFromZero);
                            }
                            curItem1.SubItems[tvWyniki.Columns.Count - 1].Text = prc.ToString("# ### ##0.00");
                        }
                    }

                    // In total mode the cell after the value column holds the leaf's quantity,
                    // which is also summed for the summary row.
                    if (lvcIlosc != null && !rbIlosc.Checked)
                    {
                        //ilość
                        curItem1.SubItems[kolumnaRaportu + 1].Text = daneP.ilosc.ToString("# ### ##0.00");
                        iloscOgolemSumy.dodajWartosc((kolumnaRaportu + 1), daneP.ilosc);
                    }
                }
            }
            // Summary row: plain sums per column, or for percent a margin-to-net ratio per column,
            // with zero where net is zero. Example: 50 margin on 400 net shows 12.50.
            if (!rbProcentMarza.Checked)
            {
                foreach (KeyValuePair<int, decimal> pozycja in suma)
                {
                    lviOgolnaSuma.SubItems[pozycja.Key].Text = pozycja.Value
                                     .ToString("### ### ### ### ##0.00");
                }
            }
            else
            {
                foreach (KeyValuePair<int, decimal> pozycja in nettoOgolemSumy)
                {
                    decimal wynik = 0;
                    decimal czMarzySuma = pozycja.Value;
                    decimal czMarzy = markzaOgolemSumy[pozycja.Key];
                    if (czMarzySuma != 0)
                    {
                        wynik = Math.Round((czMarzy / czMarzySuma) * 100m, 2, MidpointRounding.AwayFromZero);
                    }
                    lviOgolnaSuma.SubItems[pozycja.Key].Text = wynik.ToString("### ### ### ### ##0.00");
                }
            }
            if (lvcIlosc != null && !rbIlosc.Checked)
            {
                foreach (KeyValuePair<int, decimal> pozycja in iloscOgolemSumy)
                {
                    lviOgolnaSuma.SubItems[pozycja.Key].Text = pozycja.Value
                                     .ToString("### ### ### ### ##0.00");
                }
            }
            tvWyniki.EndUpdate();
            tvOgolnaSuma.EndUpdate();
            // Reapplies the user's first sort column, or column 0 when none has been chosen.
            if (tvWyniki.SortColumns.Length > 0)
                tvWyniki.Sort(tvWyniki.SortColumns[0].Index, true, true);
            else
                tvWyniki.Sort(0, true, true);
            // Only top-level rows are searched, so a remembered child row is not reselected.
            if (itemName == "")
                tvWyniki.SetItemSelected(tvWyniki.FirstVisibleItem, true, true, true);
            else
                foreach (ContainerListViewItem item in tvWyniki.Items)
                {
                    if (item.Text + "|" + item.SubItems[1].Text == itemName)
                    {
                        tvWyniki.SetItemSelected(item, true, true, true);
                        break;
                    }
                }
            // The scroll offset is restored after sorting and selection.
            tvWyniki.VScrollBarValue = ofset;
            tvWyniki.EnsureVisible();
            frmProg.Zamknij();



        }

        /// <summary>
        /// Shared by all five measure radio buttons. A change fires for both the unchecked and the
        /// checked button; reacting only to the checked one means a single redraw.
        /// </summary>
        private void rbNetto_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radBut = (RadioButton)sender;
            if (radBut.Checked)
                FillReportSummaryList();
        }

        /// <summary>
        /// Writes the cached report as a semicolon-separated file. It writes a header line of key
        /// and measure names, a line of column titles copied from the results list, one line per
        /// row (or per prefix in prefix-only mode), and a totals line. Measures are written as
        /// blocks in the order gross, net, margin, quantity, percent, each with one field per
        /// interval and, in contractor and article modes, a row total.
        /// </summary>
        private void export()
        {
            CLExport exp = new CLExport();
            // An empty path means the user cancelled, and nothing is written.
            string nazwaPliku = exp.Export_SciezkaCSV("", true);
            if (string.IsNullOrEmpty(nazwaPliku))
            {
                return;
            }
            bool nieBlad = true;
            List<string[]> outCSV = new List<string[]>();
            try
            {
                // The file is overwritten, not appended to, and written with Encoding.Default.
                StreamWriter swOut = new StreamWriter(nazwaPliku, false, Encoding.Default);
                //<<naglowek>> 
                bool czySumowanieWierszy = false;
                string naglowek = string.Empty;
                string dane = string.Empty;
                int iloscNaglowk = 2;
                // Contractor and article modes append a row total to each block; combined mode
                // does not.
                if (reportByContractorsRadioButton.Checked)
                {
                    naglowek = "KONTRAHENT;FIKS;NIP;OBSŁUGA;";
                    czySumowanieWierszy = true;
                }
                if (reportByContractorsAndArticlesRadioButton.Checked)
                {
                    naglowek = "KONTRAHENT;FIKS;PREFIKS;INDEKS;NAZWA;";
                }
                if (reportByArticlesRadioButton.Checked)
                {
                    naglowek = "PREFIKS;INDEKS;NAZWA;";
                    czySumowanieWierszy = true;
                }
                // Number of key fields, counted as the fields before the trailing ';': 4, 5 or 3.
                // It is also the index of the first value column in the results list, which the
                // title line copies from.
                iloscNaglowk = naglowek.Split(';').Length - 1;
                // Prefix-only mode writes a single key field but keeps 3 as the offset, because in
                // article mode the results list still has three key columns.
                if (reportByArticlesRadioButton.Checked && cbxTylkoPrefiksy.Checked)
                {
                    naglowek = "PREFIKS;";
                    iloscNaglowk = 3;
                    czySumowanieWierszy = true;
                }

                // Names of the chosen measures, in the same block order used for the data lines.
                List<string> kolumny = new List<string>();

                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytBrutto])
                {
                    kolumny.Add("WARTOŚĆ BRUTTO");
                }
                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                {
                    kolumny.Add("WARTOŚĆ NETTO");
                }
                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                {
                    kolumny.Add("WARTOŚĆ MARŻA");
                }
                if (kolumnyEksportu[(int)KolumnyEksportu.Ilosc])
                {
                    kolumny.Add("ILOŚĆ");
                }
                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaProcent])
                {
                    kolumny.Add("% MARŻY");
                }

                // Copies the interval titles once per chosen measure. Example: contractor mode,
                // three months, gross and net chosen: columns 4 to 7 (three months plus the total)
                // are copied twice.
                foreach (var doDodania in kolumny)
                {
                    for (int uu = iloscNaglowk; uu < iloscNaglowk + reportData.przedzialy + ((czySumowanieWierszy) ? 1 : 0); uu++)
                    {
                        naglowek = naglowek + doDodania + ";";
                        dane = dane + tvWyniki.Columns[uu].Text + ";";
                    }
                }

                // Pads the title line with empty fields on the left so it lines up under the
                // header line.
                while (dane.Split(';').Length < naglowek.Split(';').Length)
                {
                    dane = ";" + dane;
                }
                outCSV.Add(naglowek.Split(';'));
                outCSV.Add(dane.Split(';'));
                //<</naglowek>> 
                Dictionary<TypPrzedzialu, OgolnaSuma> sumyOgolne = new Dictionary<TypPrzedzialu, OgolnaSuma>{
                    {TypPrzedzialu.Brutto, new OgolnaSuma()},
                    {TypPrzedzialu.Netto, new OgolnaSuma()},
                    {TypPrzedzialu.Marza, new OgolnaSuma()},
                    {TypPrzedzialu.Ilosc,new OgolnaSuma()},
                    {TypPrzedzialu.Procent,new OgolnaSuma()}
                                                                       };
                //<<polaw>>
                if (cbxTylkoPrefiksy.Checked && reportByArticlesRadioButton.Checked)
                {
                    Dane.DanePozycji dane1;
                    // Sorted copy of the prefix aggregates, keyed "prefix|interval". Each prefix's
                    // keys are looked up by interval number, so their order among themselves does
                    // not matter.
                    var tempx = new SortedDictionary<string, Dane.DanePozycji>(reportData.DajWartosciPrefiks());
                    Dictionary<string, object> kolejnosc = new Dictionary<string, object>();
                    foreach (var wpis in tempx)
                    {
                        dane = string.Empty;
                        string prefiks = wpis.Key.Split('|')[0];
                        int ddd = 0;
                        Dane.DanePozycji sumaWiersza = new Dane.DanePozycji();
                        Dictionary<TypPrzedzialu, List<string>> kolPrzed = new Dictionary<TypPrzedzialu, List<string>>{
                                {TypPrzedzialu.Brutto, new List<string>()},
                                {TypPrzedzialu.Netto, new List<string>()},
                                {TypPrzedzialu.Marza, new List<string>()},
                                {TypPrzedzialu.Ilosc,new List<string>()}, 
                                {TypPrzedzialu.Procent,new List<string>()}
                                                            };
                        // kolejnosc records prefixes already written. Add throws on a repeat and
                        // the catch skips that entry, so each prefix is written once even though
                        // it has one key per interval.
                        try
                        { kolejnosc.Add(prefiks, null); }
                        catch { continue; }
                        dane += prefiks + ";";
                        // Missing intervals write "0", so every line has the same number of
                        // fields.
                        for (ddd = 0; ddd < reportData.przedzialy; ddd++)
                        {
                            string klucz = prefiks + "|" + ddd.ToString();
                            if (tempx.TryGetValue(klucz, out dane1))
                            {
                                sumaWiersza.Dodaj(dane1.netto, dane1.brutto, dane1.marza, dane1.ilosc);
                                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytBrutto])
                                {
                                    kolPrzed[TypPrzedzialu.Brutto].Add(string.Format("{0}", dane1.brutto));
                                    sumyOgolne[TypPrzedzialu.Brutto].dodajWartosc(ddd, dane1.brutto);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                                {
                                    kolPrzed[TypPrzedzialu.Netto].Add(string.Format("{0}", dane1.netto));
                                    sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ddd, dane1.netto);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                                {
                                    kolPrzed[TypPrzedzialu.Marza].Add(string.Format("{0}", dane1.marza));
                                    sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ddd, dane1.marza);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.Ilosc])
                                {
                                    kolPrzed[TypPrzedzialu.Ilosc].Add(string.Format("{0}", dane1.ilosc));
                                    sumyOgolne[TypPrzedzialu.Ilosc].dodajWartosc(ddd, dane1.ilosc);
                                }
                                // When percent is exported but margin or net is not, their column
                                // totals are still collected, because DajProcentMarzy needs both
                                // for the percent totals.
                                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaProcent])
                                {
                                    kolPrzed[TypPrzedzialu.Procent].Add(string.Format("{0}", dane1.procentMarzy));

                                    if (!kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                                    {
                                        sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ddd, dane1.marza);
                                    }
                                    if (!kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                                    {
                                        sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ddd, dane1.netto);
                                    }
                                }
                            }
                            else
                            {
                                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytBrutto])
                                {
                                    kolPrzed[TypPrzedzialu.Brutto].Add("0");
                                    sumyOgolne[TypPrzedzialu.Brutto].dodajWartosc(ddd, 0);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                                {
                                    kolPrzed[TypPrzedzialu.Netto].Add("0");
                                    sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ddd, 0);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                                {
                                    kolPrzed[TypPrzedzialu.Marza].Add("0");
                                    sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ddd, 0);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.Ilosc])
                                {
                                    kolPrzed[TypPrzedzialu.Ilosc].Add("0");
                                    sumyOgolne[TypPrzedzialu.Ilosc].dodajWartosc(ddd, 0);
                                }
                                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaProcent])
                                {
                                    kolPrzed[TypPrzedzialu.Procent].Add("0");

                                    if (!kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                                    {
                                        sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ddd, 0);
                                    }
                                    if (!kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                                    {
                                        sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ddd, 0);
                                    }
                                }
                            }

                        }
                        foreach (var lista in kolPrzed)
                        {
                            if (lista.Value.Count == 0)
                            {
                                continue;
                            }
                            // Row total of a block is the sum of its interval values. For percent
                            // it is the row's summed margin over summed net instead. ddd equals
                            // przedzialy at this point, so row totals are stored one index after
                            // the last interval.
                            if (czySumowanieWierszy)
                            {
                                decimal suma = lista.Value.Sum(x => x.ToDecimal());
                                if (lista.Key == TypPrzedzialu.Procent)
                                {
                                    sumaWiersza.ObliczProcentMarzy();
                                    suma = sumaWiersza.procentMarzy;
                                }
                                lista.Value.Add(suma.ToString());
                                sumyOgolne[lista.Key].dodajWartosc(ddd, suma);
                            }
                            dane += string.Join(";", lista.Value.ToArray()) + ";";
                        }

                        outCSV.Add(dane.Split(';'));
                    }
                }
                //<</polaw>>
                else
                {
                    //<<raport szczegolowy>>
                    int licznik = 5;
                    // Detailed export: one line per five-part key, in sorted order.
                    foreach (KeyValuePair<string, Dane.DaneKontrahenta> para in reportData.kluczeUnikalne)
                    {
                        int ee = 0;
                        Dane.DanePozycji sumaWiersza = new Dane.DanePozycji();
                        string cosia = string.Empty;
                        string[] klucz = para.Key.Split('|');
                        // Key fields written per line: three for articles; two for contractors,
                        // followed by the two text fields stored for the contractor; five for
                        // combined mode.
                        if (reportByArticlesRadioButton.Checked)
                            licznik = 3;
                        if (reportByContractorsRadioButton.Checked)
                            licznik = 2;
                        if (reportByContractorsAndArticlesRadioButton.Checked)
                            licznik = 5;

                        for (ee = 0; ee < licznik; ee++)
                        {
                            cosia = cosia + klucz[ee] + ";";
                        }
                        if (reportByContractorsRadioButton.Checked)
                        {
                            cosia = cosia + para.Value.nip + ";" + para.Value.opiekun + ";";
                        }
                        Dictionary<TypPrzedzialu, List<string>> kolPrzed = new Dictionary<TypPrzedzialu, List<string>>{
                                    {TypPrzedzialu.Brutto, new List<string>()},
                                    {TypPrzedzialu.Netto, new List<string>()},
                                    {TypPrzedzialu.Marza, new List<string>()},
                                    {TypPrzedzialu.Ilosc,new List<string>()}, 
                                    {TypPrzedzialu.Procent,new List<string>()}
                                                                };
                        for (ee = 0; ee < reportData.przedzialy; ee++)
                        {
                            // Rebuilds the six-part cache key for each interval; a missing key
                            // counts as zeros.
                            string kluczPrzed = DajKluczZPrzedzialu(klucz[0], klucz[1], klucz[2], klucz[3], klucz[4], ee);
                            Dane.DanePozycji daneP;
                            if (reportData.ContainsKey(kluczPrzed))
                            {
                                daneP = reportData[kluczPrzed];
                            }
                            else
                            {
                                daneP = new Dane.DanePozycji();
                            }
                            sumaWiersza.Dodaj(daneP.netto, daneP.brutto, daneP.marza, daneP.ilosc);
                            if (kolumnyEksportu[(int)KolumnyEksportu.ZbytBrutto])
                            {
                                kolPrzed[TypPrzedzialu.Brutto].Add(string.Format("{0}", daneP.brutto));
                                sumyOgolne[TypPrzedzialu.Brutto].dodajWartosc(ee, daneP.brutto);
                            }
                            if (kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                            {
                                kolPrzed[TypPrzedzialu.Netto].Add(string.Format("{0}", daneP.netto));
                                sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ee, daneP.netto);
                            }
                            if (kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                            {
                                kolPrzed[TypPrzedzialu.Marza].Add(string.Format("{0}", daneP.marza));
                                sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ee, daneP.marza);
                            }
                            if (kolumnyEksportu[(int)KolumnyEksportu.Ilosc])
                            {
                                kolPrzed[TypPrzedzialu.Ilosc].Add(string.Format("{0}", daneP.ilosc));
                                sumyOgolne[TypPrzedzialu.Ilosc].dodajWartosc(ee, daneP.ilosc);
                            }
                            if (kolumnyEksportu[(int)KolumnyEksportu.MarzaProcent])
                            {
                                kolPrzed[TypPrzedzialu.Procent].Add(string.Format("{0}", daneP.procentMarzy));
                                if (!kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                                {
                                    sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(ee, daneP.marza);
                                }
                                if (!kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                                {
                                    sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(ee, daneP.netto);
                                }
                            }
                        }
                        foreach (var lista in kolPrzed)
                        {
                            if (lista.Value.Count == 0)
                            {
                                continue;
                            }
                            // Same row-total rule as in the prefix-only branch, with ee equal to
                            // przedzialy after the interval loop.
                            if (czySumowanieWierszy)
                            {
                                decimal suma = lista.Value.Sum(x => x.ToDecimal());
                                if (lista.Key == TypPrzedzialu.Procent)
                                {
                                    sumaWiersza.ObliczProcentMarzy();
                                    suma = sumaWiersza.procentMarzy;
                                }
                                lista.Value.Add(suma.ToString());
                                sumyOgolne[lista.Key].dodajWartosc(ee, suma);
                            }
                            cosia += string.Join(";", lista.Value.ToArray()) + ";";
                        }
                        outCSV.Add(cosia.Split(';'));

                    }
                    //<</raport szczegolowy>>
                }
                //<<sumy>>
                string podsumowanie = string.Empty;
                // Leading empty fields place the totals under the first value field: one field in
                // prefix-only mode, otherwise one per key field.
                if (reportByArticlesRadioButton.Checked && cbxTylkoPrefiksy.Checked)
                    podsumowanie = "Całkowita suma:" + new string(';', 1);
                else
                    podsumowanie = "Całkowita suma:" + new string(';', iloscNaglowk);
                foreach (KeyValuePair<TypPrzedzialu, OgolnaSuma> pozycja in sumyOgolne)
                {
                    // Margin and net totals that were collected only for the percent are not
                    // written as blocks.
                    if (pozycja.Key == TypPrzedzialu.Marza && !kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                    { continue; }
                    if (pozycja.Key == TypPrzedzialu.Netto && !kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                    { continue; }
                    // Walks indexes from 0 to Count-1 and writes only the ones present.
                    for (int qq = 0; qq < pozycja.Value.Count; qq++)
                    {
                        if (pozycja.Value.ContainsKey(qq))
                        {
                            podsumowanie += string.Format("{0};", pozycja.Value.DajWartosc(qq));
                        }
                    }
                }
                // Percent totals are derived per index from the margin and net totals through
                // DajProcentMarzy. If either of those was not exported, an extra entry is first
                // appended at the next index, holding the sum of its existing entries.
                if (kolumnyEksportu[(int)KolumnyEksportu.MarzaProcent])
                {
                    if (!kolumnyEksportu[(int)KolumnyEksportu.MarzaWartosc])
                    {
                        sumyOgolne[TypPrzedzialu.Marza].dodajWartosc(sumyOgolne[TypPrzedzialu.Marza].Count, sumyOgolne[TypPrzedzialu.Marza].ToString().Split(';').Sum(x => x.ToDecimal()));
                    }
                    if (!kolumnyEksportu[(int)KolumnyEksportu.ZbytNetto])
                    {
                        sumyOgolne[TypPrzedzialu.Netto].dodajWartosc(sumyOgolne[TypPrzedzialu.Netto].Count, sumyOgolne[TypPrzedzialu.Netto].ToString().Split(';').Sum(x => x.ToDecimal()));
                    }
                    podsumowanie += DajProcentMarzy(sumyOgolne[TypPrzedzialu.Marza], sumyOgolne[TypPrzedzialu.Netto]);
                }
                outCSV.Add(podsumowanie.Split(';'));
                //<</sumy>>
                //<<zapis do pliku>>
                foreach (var linia in outCSV)
                {
                    // Fields are joined with ';'. Each line's trailing ';' produces an empty final
                    // field.
                    swOut.WriteLine(string.Join(";", linia.ToArray()));
                }
                swOut.Close();
                //<</zapis do pliku>>
            }
            catch (Exception)
            {
                // Any failure, not only a locked file, leads to the file-in-use message below.
                nieBlad = false;
            }
            if (nieBlad)
                MessageBox.Show("Export zakończony pomyślnie", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Brak dostępu do pliku " + nazwaPliku
                  + "\nPlik jest aktualnie używany przez inna aplikację", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        private void btEksport_Click(object sender, EventArgs e)
        {
            export();
        }

        /// <summary>
        /// Builds "p0;p1;...;" with one percent per margin entry, in margin key order, rounded to
        /// two places away from zero, and 0 where net is zero. Net must hold every key that margin
        /// holds, because the indexer throws for a missing key. Example: margin 30 on net 240 gives
        /// 12.50.
        /// </summary>
        private string DajProcentMarzy(OgolnaSuma iWartoscMarzy, OgolnaSuma iNetto)
        {
            StringBuilder wynik = new StringBuilder(100);
            foreach (KeyValuePair<int, decimal> pozycja in iWartoscMarzy)
            {
                decimal wartoscMarzy = pozycja.Value;
                decimal nettoOgolem = iNetto[pozycja.Key];
                decimal wartoscPozycji = 0.00M;
                if (nettoOgolem != 0m)
                {
                    wartoscPozycji = Math.Round((wartoscMarzy / nettoOgolem) * 100m,
                                                                2, MidpointRounding.AwayFromZero);
                }
                wynik.AppendFormat("{0};", wartoscPozycji);
            }
            return wynik.ToString();
        }

        /// <summary>
        /// Sorted map from a column or interval index to a running total.
        /// </summary>
        internal class OgolnaSuma : SortedDictionary<int, decimal>
        {
            public OgolnaSuma()
            {

            }

            /// <summary>
            /// Adds to an existing total or starts a new one, so callers need not create entries
            /// first.
            /// </summary>
            public void dodajWartosc(int iKlucz, decimal iWartosc)
            {
                if (ContainsKey(iKlucz))
                {
                    this[iKlucz] += iWartosc;
                }
                else
                {
                    this[iKlucz] = iWartosc;
                }
            }

            /// <summary>
            /// Throws KeyNotFoundException for an index that was never added; callers check
            /// ContainsKey first.
            /// </summary>
            public decimal DajWartosc(int iklucz)
            {
                return this[iklucz];
            }

            /// <summary>
            /// Values in index order, each followed by ';', for example "10;20;".
            /// </summary>
            public override string ToString()
            {
                StringBuilder wynik = new StringBuilder(100);
                foreach (KeyValuePair<int, decimal> pozycja in this)
                {
                    wynik.AppendFormat("{0};", pozycja.Value);
                }
                return wynik.ToString();

            }
        }

        /// <summary>
        /// Report cache keyed by the six-part interval key; each position holds summed net, gross,
        /// margin and quantity. It also keeps the ordered set of five-part row keys and, in modes 2
        /// and 3, two aggregate caches of the same type.
        /// </summary>
        internal class Dane : Dictionary<string, Dane.DanePozycji>
        {
            /// <summary>
            /// Each five-part key appears once, sorted. The value is the contractor text pair from
            /// the last line added for that key.
            /// </summary>
            public SortedDictionary<string, DaneKontrahenta> kluczeUnikalne = new SortedDictionary<string, DaneKontrahenta>();

            internal class DaneKontrahenta
            {
                public string nip;
                public string opiekun;

                public DaneKontrahenta(string iNip, string iopiekun)
                {
                    this.nip = iNip;
                    this.opiekun = iopiekun;
                }
            }

            /// <summary>
            /// Both aggregates are created on the first call in mode 2 or 3 and stay null in
            /// contractor mode, which is why readers check DajWartosciPrefiks and
            /// DajWartosciKontrahent for null.
            /// </summary>
            private Dane prefiksDane;
            private Dane kontrDane;
            /// <summary>
            /// Computes percentages for the rows and both aggregates. It must run after all Dodaj
            /// calls, because Dodaj does not update procentMarzy. The early returns rely on both
            /// aggregates being created together.
            /// </summary>
            public void ObliczProcentMarzy()
            {
                foreach (KeyValuePair<string, DanePozycji> sss in this)
                {
                    if (sss.Value != null)
                    {
                        sss.Value.ObliczProcentMarzy();
                    }
                }
                if (prefiksDane == null)
                    return;
                foreach (KeyValuePair<string, DanePozycji> sss in this.prefiksDane)
                {
                    if (sss.Value != null)
                    {
                        sss.Value.ObliczProcentMarzy();
                    }
                }
                if (kontrDane == null)
                    return;
                foreach (KeyValuePair<string, DanePozycji> sss in this.kontrDane)
                {
                    if (sss.Value != null)
                    {
                        sss.Value.ObliczProcentMarzy();
                    }
                }
            }

            /// <summary>
            /// Stays int.MinValue until UstawIlePrzedzialow runs; until then every interval loop
            /// runs zero times.
            /// </summary>
            public int przedzialy = int.MinValue;

            public void UstawIlePrzedzialow(int iPrzedzialy)
            {
                przedzialy = iPrzedzialy;
            }

            /// <summary>
            /// Adds one parsed line: it sums into the row position, records the row key, and in
            /// modes 2 and 3 also sums into the aggregates. Example in mode 3: "K|N|P|I|X|2" adds
            /// to prefiksDane "K|P|2" and kontrDane "K|2". In mode 2, "P|A|N|||0" adds to "P|0" in
            /// both.
            /// </summary>
            public void Dodaj(string iKlucz, string iKlucz_BezPrzedzialu, decimal iNetto, decimal iBrutto,
                                                    decimal iMarza, decimal iIlosc,
                                                    string iNip, int tryb, string iOpiekun)
            {
                kluczeUnikalne[iKlucz_BezPrzedzialu] = new DaneKontrahenta(iNip, iOpiekun);

                DajDanePozycji(iKlucz, this).Dodaj(iNetto, iBrutto, iMarza, iIlosc);
                if (tryb == 1)
                {
                    return;// 1 -tryb wszystkie wiersze
                }
                // The split yields six parts only while no key part contains '|'; otherwise no
                // aggregate is updated.
                string[] klucze = iKlucz.Split('|');
                if (klucze.Length != 6)
                {
                    return;
                }
                if (prefiksDane == null)
                {
                    prefiksDane = new Dane();
                }
                string klucPrefDane = "";
                if (tryb == 2)
                {
                    klucPrefDane = string.Format("{0}|{1}", klucze[0], klucze[5]);
                }
                if (tryb == 3)
                {
                    klucPrefDane = string.Format("{0}|{1}|{2}", klucze[0], klucze[2], klucze[5]);
                }
                DajDanePozycji(klucPrefDane, prefiksDane).Dodaj(iNetto, iBrutto, iMarza, iIlosc);

                if (kontrDane == null)
                {
                    kontrDane = new Dane();
                }
                string kluczKontrDane = string.Format("{0}|{1}", klucze[0], klucze[5]);
                DajDanePozycji(kluczKontrDane, kontrDane).Dodaj(iNetto, iBrutto, iMarza, iIlosc);
            }

            public Dane DajWartosciPrefiks()
            {
                return prefiksDane;
            }

            public Dane DajWartosciKontrahent()
            {

                return kontrDane;
            }

            /// <summary>
            /// Get-or-create: the first use of a key inserts a zeroed position, which later Dodaj
            /// calls add to.
            /// </summary>
            private DanePozycji DajDanePozycji(string iKlucz, Dictionary<string, DanePozycji> iPrefiksDane)
            {
                if (iPrefiksDane.ContainsKey(iKlucz))
                {
                    return iPrefiksDane[iKlucz];
                }
                else
                {
                    DanePozycji wynik = new DanePozycji();
                    iPrefiksDane[iKlucz] = wynik;
                    return wynik;
                }
            }

            /// <summary>
            /// Sums for one key. procentMarzy is valid only after ObliczProcentMarzy has run.
            /// </summary>
            internal class DanePozycji
            {
                public decimal netto;
                public decimal brutto;
                public decimal marza;
                public decimal ilosc;
                public decimal procentMarzy;

                public void Dodaj(decimal iNetto, decimal iBrutto, decimal iMarza, decimal iIlosc)
                {
                    netto += iNetto;
                    brutto += iBrutto;
                    marza += iMarza;
                    ilosc += iIlosc;
                }

                /// <summary>
                /// Margin as a percent of net, rounded to two places with halves away from zero, or
                /// 0 for zero net. Examples: margin 25 on net 200 gives 12.50; margin 1 on net 3
                /// gives 33.33.
                /// </summary>
                public void ObliczProcentMarzy()
                {
                    if (netto == 0m)
                    {
                        procentMarzy = 0;
                    }
                    else
                    {
                        procentMarzy = Math.Round((marza / netto) * 100m, 2, MidpointRounding.AwayFromZero);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same six-part format as btPrzelicz_Click uses to store keys, so the export
        /// finds the stored entries.
        /// </summary>
        private string DajKluczZPrzedzialu(string iKlucz1, string iKlucz2, string iKlucz3,
                                                           string iKlucz4, string iKlucz5, int iPrzedzial)
        {
            return string.Format("{0}|{1}|{2}|{3}|{4}|{5}",
                                           iKlucz1, iKlucz2, iKlucz3, iKlucz4, iKlucz5, iPrzedzial);
        }

        #endregion

        /// <summary>
        /// All three grouping handlers delegate to ZmianaRadioButton. It runs for both the
        /// unchecked and the checked button, so it works only from the resulting states.
        /// </summary>
        private void rbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaRadioButton();
        }
        /// <summary>
        /// Runs on every grouping change. It empties the cache so old data is never drawn with a
        /// new layout, and clears and enables the contractor filters only in the contractor modes.
        /// Outside those modes it resets the percent or quantity measure to net.
        /// </summary>
        private void ZmianaRadioButton()
        {
            reportData = new Dane();
            if (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked)
            {
                domesticContractorsCheckBox.Checked = false;
                chbUnijni.Checked = false;
                chbNieunijni.Checked = false;

                chbKlienciMp.Checked = false;
                chbKlienciBraneMex.Checked = false;
                chbSumowaniewgFiks.Checked = false;
            }
            else
            {
                // Article mode sets the percent measure back to net; when no grouping option is
                // checked, quantity is reset instead. Setting rbNetto fires
                // rbNetto_CheckedChanged, which finds the cache empty and draws nothing.
                if (reportByArticlesRadioButton.Checked)
                {
                    if (rbProcentMarza.Checked)
                        rbNetto.Checked = true;
                }
                else
                {
                    if (rbIlosc.Checked)
                        rbNetto.Checked = true;
                }
            }
            domesticContractorsCheckBox.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);
            chbUnijni.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);
            chbNieunijni.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);

            chbKlienciMp.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);
            chbKlienciBraneMex.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);
            chbSumowaniewgFiks.Enabled = (reportByContractorsRadioButton.Checked || reportByContractorsAndArticlesRadioButton.Checked);
        }

        private void rbArtykul_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaRadioButton();
        }

        private void rbKontrahentArt_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaRadioButton();
        }

        /// <summary>
        /// Opens the column chooser with the live dictionary passed by reference, and writes the
        /// settings file only when the dialog closes with OK.
        /// </summary>
        private void linkKolumny_Click(object sender, EventArgs e)
        {
            FmKolumnyEksport form = new FmKolumnyEksport(ref kolumnyEksportu, kolumnyEtykiety);
            if (form.ShowDialog() == DialogResult.OK)
            {
                ZapiszUstawienieKolumn();
            }
        }

        private void FmRaportSpGrupTow_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The staff combo is usable only while the staff filter is ticked; GetCustomerStaff
        /// receives the same flag.
        /// </summary>
        private void checkBoxStaff_CheckedChanged(object sender, EventArgs e)
        {
            cbStaff.Enabled = checkBoxStaff.Checked;
        }
    }
}
