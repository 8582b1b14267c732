/*
 * Collects filters for a sales documents report (date range, document prefix, contractor, branch
 * and issuing user) and runs the query on a BackgroundWorker, so the form stays responsive while
 * it runs. Both the Oblicz and CSV buttons build the same six-element argument array. The
 * pokazWyniki flag, set just before the worker starts, tells the completion handler whether to
 * open a results window or write a semicolon-separated file. The contractor id and prefix live in
 * fields that the checkbox and combo handlers keep in step with the controls. The date handlers
 * enable calculation only for ranges of at most seven days, while CSV export needs only a start
 * date that is not after the end date.
 */
namespace SelroTro.Raporty {
    using Komponenty;
    using Kontrahenci;
    using SelroTro.Ogolne;
    using SelroTro.Zwrotnica;
    using ObiektyDanych;
    using Ogolne;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;


    public class FmDokumentySprzed : Form {
        #region wyliczenia
        /// <summary>
        /// The values 1, 2 and 4 are separate bits and 0 means none, so a combination such as 1 | 4
        /// = 5 can still be told apart.
        /// </summary>
        public enum WybraneDokumenty {
            puste = 0,
            fakturyParagony = 1,
            PZ = 2,
            ZD = 4
        }
        #endregion

        /// <summary>
        /// Id of the chosen contractor, or 0 when the contractor filter is off; it is passed to the
        /// query as the third argument.
        /// </summary>
        private int Kontr_id;
        /// <summary>
        /// Empty when the prefix filter is off, otherwise the selected prefix key; the prefix
        /// checkbox and combo handlers keep it current.
        /// </summary>
        private string Prefiks;
        /// <summary>
        /// Set to true by Oblicz and false by CSV before the worker starts, and read in
        /// RunWorkerCompleted to pick the output path.
        /// </summary>
        private bool pokazWyniki;
        /// <summary>
        /// Maps branch id to name for the branches the user holds the "RDS" right for; it feeds the
        /// branch combo and the default branch list sent to the query by non-admins.
        /// </summary>
        private Dictionary<int, string> _filieZUprawnieniem;

        private IContainer components = null;
        private Button btPrzelicz;
        private DateTimePicker edDataOd;
        private DateTimePicker edDataDo;
        private Label label1;
        private Label label2;
        private ComboBox cbPrefiks;
        private CheckBox chbPrefiks;
        private CheckBox chbKontrahent;
        private TextBox edKontrahent;
        private kLinia kLinia1;
        private Button btZamknij;
        private ComboBox cbFilia;
        private CheckBox chBFilia;
        private BackgroundWorker backgroundWorker1;
        private PictureBox pbLoad;
        private Button btCSV;
        private ComboBox cbWystawiajacy;
        private CheckBox chbWystawiajacy;
        private Panel pnlWspolne;
        private Panel pnlRynkowa;
        private Panel pnlKlawisze;
        private Panel pnlPrefiksWybor;

        public FmDokumentySprzed() {
            this.InitializeComponent();

            // DisplayMember and ValueMember are both "Key", so SelectedValue is the prefix text
            // itself.
            cbPrefiks.DataSource = new BindingSource(Prefiksy.ZwrocPrefiksy(), null);
            this.cbPrefiks.DisplayMember = "Key";
            this.cbPrefiks.ValueMember = "Key";

            this._filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RDS");
            this.cbFilia.DataSource = new BindingSource(this._filieZUprawnieniem, null);
            this.cbFilia.DisplayMember = "Value";
            this.cbFilia.ValueMember = "Key";

            // The designer starts chbKontrahent checked, so setting it to false here raises its
            // CheckedChanged handler, which zeroes Kontr_id and clears and disables the contractor
            // box.
            this.chbPrefiks.Checked = false;
            this.chbKontrahent.Checked = false;

            Text = "Raport dokumentów sprzedaży"; ;

            this.UstawFiltrWgWersji();
        }

        private void UstawFiltrWgWersji() {
            LadujUzytkownikow();
        }

        private void LadujUzytkownikow() {
            Obsluga.ZwrocObslugujacych();

            this.cbWystawiajacy.DataSource = new BindingSource(Uzytkownicy.ZwrocUzytkownikow(), null);
            this.cbWystawiajacy.DisplayMember = "Value";
            this.cbWystawiajacy.ValueMember = "Key";
        }

        /// <summary>
        /// Returns early while the worker is busy, because RunWorkerAsync throws
        /// InvalidOperationException on a busy BackgroundWorker.
        /// </summary>
        private void btPrzelicz_Click(object sender, EventArgs e) {
            if (this.backgroundWorker1.IsBusy) { return; }
            this.pokazWyniki = true;

            int[] filie = null;
            if (this.chBFilia.Checked) {
                filie = new[] { (int)this.cbFilia.SelectedValue };
            } else {
                // With no single branch chosen, admins pass null and other users pass every branch
                // id they are permitted.
                filie = CLUzytkownik.Uzytkownik.Admin ? null : this._filieZUprawnieniem.Keys.ToArray();
            }

            this.pbLoad.Visible = true;

            // int.MinValue stands for "no issuer filter"; a real user id is sent only when the
            // issuer panel is visible and its checkbox is ticked.
            int iUzytID = int.MinValue;
            if (this.pnlRynkowa.Visible && this.chbWystawiajacy.Checked) {
                iUzytID = (int)this.cbWystawiajacy.SelectedValue;
            }

            // The order here must match the casts in backgroundWorker1_DoWork: start date, end
            // date, contractor id, prefix, branch ids, user id.
            object[] arg = new object[] {
                this.edDataOd.Value, this.edDataDo.Value, this.Kontr_id, this.Prefiks, filie, iUzytID
            };
            this.backgroundWorker1.RunWorkerAsync(arg);
        }

        private void btZamknij_Click(object sender, EventArgs e) {
            // CancelAsync only sets CancellationPending; DoWork checks it after the query returns,
            // and the completion handler then does nothing.
            this.backgroundWorker1.CancelAsync();
            Close();
        }

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e) {
            if (this.chbKontrahent.Checked) {
                // If the picker is cancelled, the box is unchecked. That runs this handler again
                // through its else branch, which clears the id and text and disables the box, so
                // the outer call returns before the Enabled line.
                Kontrahenci.FmWyborKontr aFmWybKont = new Kontrahenci.FmWyborKontr(0);
                if (aFmWybKont.ShowDialog() == DialogResult.OK) {
                    CLKontrahent aKontrahent = aFmWybKont.ZwrocWybranegoKontrahenta();
                    this.edKontrahent.Text = aKontrahent.Skrot;
                    this.Kontr_id = aKontrahent.Kontr_id;
                }
                else {
                    this.chbKontrahent.Checked = false;
                    return;
                }
            }
            else {
                this.Kontr_id = 0;
                this.edKontrahent.Clear();
            }
            this.edKontrahent.Enabled = this.chbKontrahent.Checked;
        }

        private void chbPrefiks_CheckedChanged(object sender, EventArgs e) {
            if (!this.chbPrefiks.Checked) {
                this.Prefiks = "";
            }
            else {
                this.Prefiks = this.cbPrefiks.SelectedValue.ToString();
            }
            this.cbPrefiks.Enabled = this.chbPrefiks.Checked;
        }

        private void cbPrefiks_SelectedIndexChanged(object sender, EventArgs e) {
            this.Prefiks = this.chbPrefiks.Checked ? this.cbPrefiks.SelectedValue.ToString() : "";
        }

        private void chBFilia_CheckedChanged(object sender, EventArgs e) {
            this.cbFilia.Enabled = this.chBFilia.Checked;
        }

        /// <summary>
        /// Runs on a worker thread and reads only the argument array, not the controls. The query
        /// itself is not interrupted; a pending cancel is noticed only after it finishes, and then
        /// the result is dropped.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            ZWRaport aZw = new ZWRaport();
            object[] argmenty = (object[])e.Argument;
            e.Result = aZw.RaportDokumentySprzedazy((DateTime)argmenty[0], (DateTime)argmenty[1], (int)argmenty[2], (string)argmenty[3], (int[])argmenty[4], (int)argmenty[5]);
            if (this.backgroundWorker1.CancellationPending) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread. A cancelled run or a disposed form returns at once, leaving the
        /// loading picture as it is.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Cancelled || this.IsDisposed) { return; }
            if (e.Error != null) {
                this.pbLoad.Visible = false;
                MessageBox.Show(e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Two columns added with empty names get the default names Column1 and Column2. Each
            // row pairs a label with a value, and Prefix marks the table as a report filter for
            // FmWynikRaportu.
            DataTable dtCriteriaFilter = new DataTable();
            dtCriteriaFilter.Prefix = TypDanychExport.FiltrRaportu.ToString();
            dtCriteriaFilter.Columns.Add("", typeof(String));
            dtCriteriaFilter.Columns.Add("", typeof(String));

            dtCriteriaFilter.Rows.Add("Data od : ", edDataOd.Value.ToShortDateString());
            dtCriteriaFilter.Rows.Add("Data do : ", edDataDo.Value.ToShortDateString());
            // The filter values come from the controls as they are now, not from the argument
            // array sent to the worker. Each entry ends with "    |    ", e.g. "Data od : x    |
            // Data do : y    |    ".
            string filterCriteriaText = "Data od : " + edDataOd.Value.ToShortDateString()
                + "    |    Data do : " + edDataDo.Value.ToShortDateString()
                + "    |    ";
            if (this.chbPrefiks.Checked) {
                dtCriteriaFilter.Rows.Add("Prefiks : ", this.cbPrefiks.SelectedValue.ToString());
                filterCriteriaText += "Prefiks : " + this.cbPrefiks.SelectedValue.ToString()
                    + "    |    ";
            }

            if (chbKontrahent.Checked) {
                dtCriteriaFilter.Rows.Add("Kontrahent : ", edKontrahent.Text);
                filterCriteriaText += "Kontrahent : " + edKontrahent.Text
                    + "    |    ";
            }

            if (this.chBFilia.Checked) {
                // The table row stores the branch id, while the summary text looks up the branch
                // short name by that id.
                dtCriteriaFilter.Rows.Add("Filia: ", this.cbFilia.SelectedValue.ToString());
                filterCriteriaText += "Filia: " + CLListaFilii.ZwrocSlownikIdSkrot()[(int)this.cbFilia.SelectedValue]
                    + "    |    ";
            }

            if (this.chbWystawiajacy.Checked) {
                // The table row stores the user id, while the summary text uses the combo's
                // displayed name.
                dtCriteriaFilter.Rows.Add("Wystawiający: ", this.cbWystawiajacy.SelectedValue.ToString());
                filterCriteriaText += "Wystawiający : " + this.cbWystawiajacy.Text
                    + "    |    ";
            }
            // Each element is one pipe-delimited result line, split later by ZapiszCSV for export.
            string[] dane = (string[])e.Result;
            if (this.pokazWyniki) {
                FmWynikRaportu aFmWyn = new FmWynikRaportu(dane, dtCriteriaFilter, FmRaporty.TypRaportu.SprzedazDok, filterCriteriaText);
                // The results form is made a non-top-level child of this form's parent, so it
                // appears inside the same container.
                aFmWyn.TopLevel = false;
                aFmWyn.Parent = this.Parent;
                aFmWyn.BringToFront();
                aFmWyn.Show();
                this.pbLoad.Visible = false;
                return;
            }
            this.pbLoad.Visible = false;
            this.ZapiszCSV(dane);
        }

        private void btCSV_Click(object sender, EventArgs e) {
            if (this.backgroundWorker1.IsBusy) { return; }
            this.pokazWyniki = false;

            int[] filie;
            if (this.chBFilia.Checked) {
                filie = new[] { (int)this.cbFilia.SelectedValue };
            } 
            else {
                filie = CLUzytkownik.Uzytkownik.Admin ? null : this._filieZUprawnieniem.Keys.ToArray();
            }

            this.pbLoad.Visible = true;

            int iUzytID = int.MinValue;
            if (this.pnlRynkowa.Visible && this.chbWystawiajacy.Checked) {
                iUzytID = (int)this.cbWystawiajacy.SelectedValue;
            }

            object[] arg = new object[] {
                this.edDataOd.Value, this.edDataDo.Value, this.Kontr_id, this.Prefiks, filie, iUzytID
            };
            this.backgroundWorker1.RunWorkerAsync(arg);
        }

        /// <summary>
        /// Loops until a write succeeds. An empty path from the save dialog ends the export without
        /// writing, and a failed write shows a message and asks for a path again.
        /// </summary>
        private void ZapiszCSV(string[] iDane)
        {
            CLExport aExp = new CLExport();
            bool _sukces = false;
            while (!_sukces)
            {
                string aSciezka = aExp.Export_SciezkaCSV("", true);
                if (string.IsNullOrEmpty(aSciezka)) { return; }

                this.pbLoad.Visible = true;

                List<string> aNaglowki = new List<string>();
                CLKomunikaty _komunikat = new CLKomunikaty();
                // Fills aNaglowki; only its first element is written, as the file's header line.
                FmWynikRaportu.Daj_naglowek_Raport_sprzedazy_dokumenty_RYN(ref aNaglowki, _komunikat);

                // The 26 placeholders take arguments 0 to 25. Arguments 1 and 5 are strings, and
                // strings ignore format specifiers, so :d and :0 have no effect.
                string aLinia = "{0};{1:d};{2};{3};{4};{5:0};{6};{7};{8};{9};{10};{11};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24};{25}";

                bool _sukcesTeraz = true;

                try
                {
                    // The second argument false overwrites an existing file. Encoding.Default is
                    // the system ANSI code page on .NET Framework.
                    using (StreamWriter _stream = new StreamWriter(aSciezka, false, Encoding.Default))
                    {
                        _stream.WriteLine(aNaglowki[0].ToString());
                        for (int i = 0; i < iDane.Length; i++)
                        {
                            // Each line must have at least 26 fields, since DajLinieEksportuCsv
                            // reads up to index 25.
                            string[] linia = iDane[i].Split('|');
                            string aLiniaExp = DajLinieEksportuCsv(linia, aLinia);
                            if (string.IsNullOrEmpty(aLiniaExp)) { continue; }
                            // Replacing line feeds with "." keeps each record on a single CSV
                            // line.
                            aLiniaExp = aLiniaExp.Replace("\n", ".");
                            _stream.WriteLine(aLiniaExp);
                        }
                        _stream.Close();
                    }
                }
                catch (Exception)
                {
                    // Every exception, whatever its cause, leads to the "file in use" message and
                    // another pass of the loop.
                    _sukcesTeraz = false;
                }
                finally
                {
                    this.pbLoad.Visible = false;
                }

                if (_sukcesTeraz)
                {
                    MessageBox.Show("Eksport zakończony pomyślnie", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _sukces = true;
                }
                else
                {
                    MessageBox.Show("Brak dostępu do pliku " + aSciezka + "\nPlik jest aktualnie używany przez inna aplikację", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void chbWystawiajacy_CheckedChanged(object sender, EventArgs e)
        {
            this.cbWystawiajacy.Enabled = chbWystawiajacy.Checked;
            if (!chbWystawiajacy.Checked)
                this.cbWystawiajacy.SelectedText = "";
        }

        /// <summary>
        /// Gross unit price is the net unit price (field 6) times (1 + rate / 100), with the rate
        /// from field 25, rounded to 2 places away from zero. For example, 4.07 at 8 gives 4.3956,
        /// which rounds to 4.40. The result is returned as text and parsed back by the caller.
        /// </summary>
        private string WyliczCeneBrutto(string[] linia)
        {
            decimal cena = linia[6].ToDecimal();
            decimal vat = linia[25].ToDecimal();
            return (Math.Round(cena * (1 + (vat / 100)), 2, System.MidpointRounding.AwayFromZero)).ToString();
        }

        /// <summary>
        /// The VAT amount is the rounded gross value minus the net value (field 7). For example,
        /// 100.05 at 23 gives 123.0615, rounded to 123.06, so the VAT is 23.01.
        /// </summary>
        private decimal WyliczWartoscVat(string[] linia)
        {
            decimal wartosccnetto = linia[7].ToDecimal();
            decimal vat = linia[25].ToDecimal();
            decimal wartoscbrutto = Math.Round(wartosccnetto * (1 + (vat / 100)), 2, System.MidpointRounding.AwayFromZero);
            return wartoscbrutto - wartosccnetto;
        }

        private decimal WyliczWartoscBrutto(string[] linia)
        {
            decimal wartosccnetto = linia[7].ToDecimal();
            decimal vat = linia[25].ToDecimal();
            return (Math.Round(wartosccnetto * (1 + (vat / 100)), 2, System.MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// When the quantity (field 5) is empty, the line is treated as blank. Every numeric column
        /// is then written as an empty string, so the decimal.MinValue placeholders are never
        /// printed.
        /// </summary>
        private string DajLinieEksportuCsv(string[] iLinia, string iFormat)
        {
            bool _czyPusta = string.IsNullOrEmpty(iLinia[5]);

            string aNazwaKontrahenta = iLinia[0];
            string aNazwaTowaru = iLinia[1];
            string aKodKreskowy = iLinia[2];
            string aIdProducenta = iLinia[3];
            string aNazwaProducenta = iLinia[4];
            decimal aIlosc = _czyPusta ? decimal.MinValue : iLinia[5].ToDecimal();
            decimal aCenaNetto = _czyPusta ? decimal.MinValue : iLinia[6].ToDecimal();
            decimal aWartoscNetto = _czyPusta ? decimal.MinValue : iLinia[7].ToDecimal();
            decimal aCenaNabycia = _czyPusta ? decimal.MinValue : iLinia[8].ToDecimal();
            decimal aWartoscNabycia = _czyPusta ? decimal.MinValue : iLinia[9].ToDecimal();
            decimal aRabat = _czyPusta ? decimal.MinValue : iLinia[10].ToDecimal();
            string aNrDokumentu = iLinia[11];
            string aDataDokumentu = iLinia[12];
            string aNrZewnetrzny = iLinia[13];
            string aKodKontrahenta = iLinia[14];
            string aPrefiks = iLinia[15];
            decimal aIDTowaru = _czyPusta ? decimal.MinValue : iLinia[16].ToDecimal();

            string aTypTowaru = iLinia[17];
            string aBranza = iLinia[18];
            string aRodzajTowaru = iLinia[19];
            string aDostawca = iLinia[20];

            // Fields 21 to 23 are not read; output column 21 is the order number from field 24 and
            // column 22 is the VAT rate from field 25.
            string aNrZamowienia = iLinia[24];
            string aStawkaVat = iLinia[25];
            decimal aCenaBrutto = WyliczCeneBrutto(iLinia).ToDecimal();
            decimal aVatWartosc = WyliczWartoscVat(iLinia);
            decimal aWartoscBrutto = WyliczWartoscBrutto(iLinia);
            // ToString("f") and the default formatting of the three computed decimals follow the
            // current culture, which sets both the decimal separator and the number of decimal
            // places.
            return string.Format(iFormat, aNazwaKontrahenta, aNazwaTowaru, aKodKreskowy, aIdProducenta, aNazwaProducenta, _czyPusta ? "" : aIlosc.ToString("f"), _czyPusta ? "" : aCenaNetto.ToString("f"), _czyPusta ? "" : aWartoscNetto.ToString("f"), _czyPusta ? "" : aCenaNabycia.ToString("f"), _czyPusta ? "" : aWartoscNabycia.ToString("f"), _czyPusta ? "" : aRabat.ToString("f"), aNrDokumentu, aDataDokumentu, aNrZewnetrzny, aKodKontrahenta, aPrefiks, _czyPusta ? "" : aIDTowaru.ToString("f"), aTypTowaru, aBranza, aRodzajTowaru, aDostawca, aNrZamowienia, aStawkaVat, aCenaBrutto, aVatWartosc, aWartoscBrutto);
            
        }

        private void edDataOd_ValueChanged(object sender, EventArgs e) {
            SprawdzDaty();
        }

        private void edDataDo_ValueChanged(object sender, EventArgs e) {
            SprawdzDaty();
        }

        /// <summary>
        /// Casting TotalDays to int truncates, so 7.9 days counts as 7. For example, 1st to 8th (7
        /// days) enables Oblicz and 1st to 9th (8 days) disables it. CSV is disabled only when the
        /// start is after the end.
        /// </summary>
        private void SprawdzDaty() 
        {
            DateTime d1 = edDataOd.Value;
            DateTime d2 = edDataDo.Value;

            btCSV.Enabled = true;

            btPrzelicz.Enabled = d1 <= d2 && (int)d2.Subtract(d1).TotalDays <= 7;

            if (d1 > d2) 
                btCSV.Enabled = false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panels docked Top are laid out in reverse order of adding, so pnlWspolne, added last,
        /// sits at the top, then the prefix and issuer panels, with pnlKlawisze filling the rest.
        /// AcceptButton is btCSV, so pressing Enter starts a CSV export.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FmDokumentySprzed));
            this.btPrzelicz = new Button();
            this.edDataOd = new DateTimePicker();
            this.edDataDo = new DateTimePicker();
            this.label1 = new Label();
            this.label2 = new Label();
            this.cbPrefiks = new ComboBox();
            this.chbPrefiks = new CheckBox();
            this.chbKontrahent = new CheckBox();
            this.edKontrahent = new TextBox();
            this.btZamknij = new Button();
            this.cbFilia = new ComboBox();
            this.chBFilia = new CheckBox();
            this.backgroundWorker1 = new BackgroundWorker();
            this.pbLoad = new PictureBox();
            this.btCSV = new Button();
            this.cbWystawiajacy = new ComboBox();
            this.chbWystawiajacy = new CheckBox();
            this.pnlWspolne = new Panel();
            this.pnlRynkowa = new Panel();
            this.pnlKlawisze = new Panel();
            this.kLinia1 = new kLinia();
            this.pnlPrefiksWybor = new Panel();
            ((ISupportInitialize)(this.pbLoad)).BeginInit();
            this.pnlWspolne.SuspendLayout();
            this.pnlRynkowa.SuspendLayout();
            this.pnlKlawisze.SuspendLayout();
            this.pnlPrefiksWybor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btPrzelicz.Location = new Point(138, 28);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new Size(70, 23);
            this.btPrzelicz.TabIndex = 0;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new EventHandler(this.btPrzelicz_Click);
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new Point(116, 8);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new Size(171, 20);
            this.edDataOd.TabIndex = 1;
            this.edDataOd.ValueChanged += new EventHandler(this.edDataOd_ValueChanged);
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new Point(116, 34);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new Size(171, 20);
            this.edDataDo.TabIndex = 1;
            this.edDataDo.ValueChanged += new EventHandler(this.edDataDo_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(46, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "data od:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "data do:";
            // 
            // cbPrefiks
            // 
            this.cbPrefiks.Enabled = false;
            this.cbPrefiks.FormattingEnabled = true;
            this.cbPrefiks.Location = new Point(133, 5);
            this.cbPrefiks.Name = "cbPrefiks";
            this.cbPrefiks.Size = new Size(154, 21);
            this.cbPrefiks.TabIndex = 3;
            this.cbPrefiks.SelectedIndexChanged += new EventHandler(this.cbPrefiks_SelectedIndexChanged);
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Location = new Point(18, 7);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.Size = new Size(58, 17);
            this.chbPrefiks.TabIndex = 4;
            this.chbPrefiks.Text = "Prefiks";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Checked = true;
            this.chbKontrahent.CheckState = CheckState.Checked;
            this.chbKontrahent.Location = new Point(18, 65);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new Size(78, 17);
            this.chbKontrahent.TabIndex = 4;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new Point(133, 63);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new Size(154, 20);
            this.edKontrahent.TabIndex = 5;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btZamknij.Location = new Point(211, 28);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new Size(70, 23);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new EventHandler(this.btZamknij_Click);
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new Point(133, 88);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new Size(154, 21);
            this.cbFilia.TabIndex = 24;
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Location = new Point(18, 90);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new Size(44, 17);
            this.chBFilia.TabIndex = 25;
            this.chBFilia.Text = "Filia";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new EventHandler(this.chBFilia_CheckedChanged);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pbLoad
            // 
            this.pbLoad.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pbLoad.Image = ((Image)(resources.GetObject("pbLoad.Image")));
            this.pbLoad.Location = new Point(11, 18);
            this.pbLoad.Name = "pbLoad";
            this.pbLoad.Size = new Size(47, 39);
            this.pbLoad.TabIndex = 26;
            this.pbLoad.TabStop = false;
            this.pbLoad.Visible = false;
            // 
            // btCSV
            // 
            this.btCSV.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btCSV.Location = new Point(75, 28);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new Size(60, 23);
            this.btCSV.TabIndex = 27;
            this.btCSV.Text = "CSV";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new EventHandler(this.btCSV_Click);
            // 
            // cbWystawiajacy
            // 
            this.cbWystawiajacy.Enabled = false;
            this.cbWystawiajacy.FormattingEnabled = true;
            this.cbWystawiajacy.Location = new Point(133, 5);
            this.cbWystawiajacy.Name = "cbWystawiajacy";
            this.cbWystawiajacy.Size = new Size(154, 21);
            this.cbWystawiajacy.TabIndex = 28;
            // 
            // chbWystawiajacy
            // 
            this.chbWystawiajacy.AutoSize = true;
            this.chbWystawiajacy.Location = new Point(18, 7);
            this.chbWystawiajacy.Name = "chbWystawiajacy";
            this.chbWystawiajacy.Size = new Size(91, 17);
            this.chbWystawiajacy.TabIndex = 29;
            this.chbWystawiajacy.Text = "Wystawiający";
            this.chbWystawiajacy.UseVisualStyleBackColor = true;
            this.chbWystawiajacy.CheckedChanged += new EventHandler(this.chbWystawiajacy_CheckedChanged);
            // 
            // pnlWspolne
            // 
            this.pnlWspolne.Controls.Add(this.edDataOd);
            this.pnlWspolne.Controls.Add(this.edDataDo);
            this.pnlWspolne.Controls.Add(this.label1);
            this.pnlWspolne.Controls.Add(this.label2);
            this.pnlWspolne.Controls.Add(this.cbFilia);
            this.pnlWspolne.Controls.Add(this.chBFilia);
            this.pnlWspolne.Controls.Add(this.chbKontrahent);
            this.pnlWspolne.Controls.Add(this.edKontrahent);
            this.pnlWspolne.Dock = DockStyle.Top;
            this.pnlWspolne.Location = new Point(0, 0);
            this.pnlWspolne.Name = "pnlWspolne";
            this.pnlWspolne.Size = new Size(299, 114);
            this.pnlWspolne.TabIndex = 30;
            // 
            // pnlRynkowa
            // 
            this.pnlRynkowa.Controls.Add(this.cbWystawiajacy);
            this.pnlRynkowa.Controls.Add(this.chbWystawiajacy);
            this.pnlRynkowa.Dock = DockStyle.Top;
            this.pnlRynkowa.Location = new Point(0, 144);
            this.pnlRynkowa.Name = "pnlRynkowa";
            this.pnlRynkowa.Size = new Size(299, 28);
            this.pnlRynkowa.TabIndex = 31;
            // 
            // pnlKlawisze
            // 
            this.pnlKlawisze.Controls.Add(this.btPrzelicz);
            this.pnlKlawisze.Controls.Add(this.btZamknij);
            this.pnlKlawisze.Controls.Add(this.kLinia1);
            this.pnlKlawisze.Controls.Add(this.btCSV);
            this.pnlKlawisze.Controls.Add(this.pbLoad);
            this.pnlKlawisze.Dock = DockStyle.Fill;
            this.pnlKlawisze.Location = new Point(0, 172);
            this.pnlKlawisze.Name = "pnlKlawisze";
            this.pnlKlawisze.Size = new Size(299, 64);
            this.pnlKlawisze.TabIndex = 32;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = SystemColors.ControlDark;
            this.kLinia1.Location = new Point(14, 7);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new Size(249, 1);
            this.kLinia1.TabIndex = 6;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // pnlPrefiksWybor
            // 
            this.pnlPrefiksWybor.Controls.Add(this.cbPrefiks);
            this.pnlPrefiksWybor.Controls.Add(this.chbPrefiks);
            this.pnlPrefiksWybor.Dock = DockStyle.Top;
            this.pnlPrefiksWybor.Location = new Point(0, 114);
            this.pnlPrefiksWybor.Name = "pnlPrefiksWybor";
            this.pnlPrefiksWybor.Size = new Size(299, 30);
            this.pnlPrefiksWybor.TabIndex = 35;
            // 
            // FmDokumentySprzed
            // 
            this.AcceptButton = this.btCSV;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(299, 236);
            this.Controls.Add(this.pnlKlawisze);
            this.Controls.Add(this.pnlRynkowa);
            this.Controls.Add(this.pnlPrefiksWybor);
            this.Controls.Add(this.pnlWspolne);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmDokumentySprzed";
            this.Text = "Dokumenty sprzedaży";
            ((ISupportInitialize)(this.pbLoad)).EndInit();
            this.pnlWspolne.ResumeLayout(false);
            this.pnlWspolne.PerformLayout();
            this.pnlRynkowa.ResumeLayout(false);
            this.pnlRynkowa.PerformLayout();
            this.pnlKlawisze.ResumeLayout(false);
            this.pnlPrefiksWybor.ResumeLayout(false);
            this.pnlPrefiksWybor.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
