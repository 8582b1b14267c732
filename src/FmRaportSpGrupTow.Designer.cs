namespace SelroTro.Raporty
{
    partial class FmRaportSpGrupTow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.includeOnlySelectedBracnhedCheckBox = new System.Windows.Forms.CheckBox();
            this.branchesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.cbOkresy = new System.Windows.Forms.CheckBox();
            this.rbNetto = new System.Windows.Forms.RadioButton();
            this.rbBrutto = new System.Windows.Forms.RadioButton();
            this.rbMarza = new System.Windows.Forms.RadioButton();
            this.onlyInvoicesRadioButton = new System.Windows.Forms.RadioButton();
            this.onlyReceiptsRadioButton = new System.Windows.Forms.RadioButton();
            this.invoicesAndReceiptsRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.reportByContractorsRadioButton = new System.Windows.Forms.RadioButton();
            this.reportByArticlesRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlKlienci = new System.Windows.Forms.Panel();
            this.rbObslugiwaniKlienci = new System.Windows.Forms.RadioButton();
            this.rbWszyscyKlienci = new System.Windows.Forms.RadioButton();
            this.chbSumowaniewgFiks = new System.Windows.Forms.CheckBox();
            this.chbKlienciMp = new System.Windows.Forms.CheckBox();
            this.chbKlienciBraneMex = new System.Windows.Forms.CheckBox();
            this.reportByContractorsAndArticlesRadioButton = new System.Windows.Forms.RadioButton();
            this.domesticContractorsCheckBox = new System.Windows.Forms.CheckBox();
            this.chbNieunijni = new System.Windows.Forms.CheckBox();
            this.chbUnijni = new System.Windows.Forms.CheckBox();
            this.rbIlosc = new System.Windows.Forms.RadioButton();
            this.includeServicesCheckBox = new System.Windows.Forms.CheckBox();
            this.pnlPanel = new System.Windows.Forms.Panel();
            this.tvWyniki = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvOgolnaSuma = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.label3 = new System.Windows.Forms.Label();
            this.rbProcentMarza = new System.Windows.Forms.RadioButton();
            this.includeDiscountsCheckBox = new System.Windows.Forms.CheckBox();
            this.includeRegenerationArticlesCheckBox = new System.Windows.Forms.CheckBox();
            this.cbxTylkoPrefiksy = new System.Windows.Forms.CheckBox();
            this.linkKolumny = new System.Windows.Forms.LinkLabel();
            this.btnEksportuj = new System.Windows.Forms.Button();
            this.pnlEksport = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.kLinia5 = new SelroTro.Komponenty.kLinia();
            this.prefixesPickerControl = new SelroTro.FormatkiOgolne.kPrefiks();
            this.kLinia3 = new SelroTro.Komponenty.kLinia();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.kLinia2 = new SelroTro.Komponenty.kLinia();
            this.cbStaff = new System.Windows.Forms.ComboBox();
            this.checkBoxStaff = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlKlienci.SuspendLayout();
            this.pnlPanel.SuspendLayout();
            this.pnlEksport.SuspendLayout();
            this.SuspendLayout();
            // 
            // includeOnlySelectedBracnhedCheckBox
            // 
            this.includeOnlySelectedBracnhedCheckBox.AutoSize = true;
            this.includeOnlySelectedBracnhedCheckBox.Location = new System.Drawing.Point(436, 119);
            this.includeOnlySelectedBracnhedCheckBox.Name = "includeOnlySelectedBracnhedCheckBox";
            this.includeOnlySelectedBracnhedCheckBox.Size = new System.Drawing.Size(44, 17);
            this.includeOnlySelectedBracnhedCheckBox.TabIndex = 5;
            this.includeOnlySelectedBracnhedCheckBox.Text = "Filia";
            this.includeOnlySelectedBracnhedCheckBox.UseVisualStyleBackColor = true;
            this.includeOnlySelectedBracnhedCheckBox.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // branchesComboBox
            // 
            this.branchesComboBox.Enabled = false;
            this.branchesComboBox.FormattingEnabled = true;
            this.branchesComboBox.Location = new System.Drawing.Point(494, 116);
            this.branchesComboBox.Name = "branchesComboBox";
            this.branchesComboBox.Size = new System.Drawing.Size(186, 21);
            this.branchesComboBox.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "data do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 121);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "data od:";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(96, 146);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 3;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(96, 117);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 2;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(885, 602);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 22;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btPrzelicz.Location = new System.Drawing.Point(885, 192);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 16;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // cbOkresy
            // 
            this.cbOkresy.AutoSize = true;
            this.cbOkresy.Location = new System.Drawing.Point(289, 118);
            this.cbOkresy.Name = "cbOkresy";
            this.cbOkresy.Size = new System.Drawing.Size(114, 17);
            this.cbOkresy.TabIndex = 4;
            this.cbOkresy.Text = "Okresy miesięczne";
            this.cbOkresy.UseVisualStyleBackColor = true;
            // 
            // rbNetto
            // 
            this.rbNetto.AutoSize = true;
            this.rbNetto.Checked = true;
            this.rbNetto.Location = new System.Drawing.Point(214, 195);
            this.rbNetto.Name = "rbNetto";
            this.rbNetto.Size = new System.Drawing.Size(120, 17);
            this.rbNetto.TabIndex = 11;
            this.rbNetto.TabStop = true;
            this.rbNetto.Text = "Wartość zbytu netto";
            this.rbNetto.UseVisualStyleBackColor = true;
            this.rbNetto.CheckedChanged += new System.EventHandler(this.rbNetto_CheckedChanged);
            // 
            // rbBrutto
            // 
            this.rbBrutto.AutoSize = true;
            this.rbBrutto.Location = new System.Drawing.Point(357, 195);
            this.rbBrutto.Name = "rbBrutto";
            this.rbBrutto.Size = new System.Drawing.Size(123, 17);
            this.rbBrutto.TabIndex = 12;
            this.rbBrutto.Text = "Wartość zbytu brutto";
            this.rbBrutto.UseVisualStyleBackColor = true;
            this.rbBrutto.CheckedChanged += new System.EventHandler(this.rbNetto_CheckedChanged);
            // 
            // rbMarza
            // 
            this.rbMarza.AutoSize = true;
            this.rbMarza.Location = new System.Drawing.Point(501, 195);
            this.rbMarza.Name = "rbMarza";
            this.rbMarza.Size = new System.Drawing.Size(95, 17);
            this.rbMarza.TabIndex = 13;
            this.rbMarza.Text = "Wartość marży";
            this.rbMarza.UseVisualStyleBackColor = true;
            this.rbMarza.CheckedChanged += new System.EventHandler(this.rbNetto_CheckedChanged);
            // 
            // onlyInvoicesRadioButton
            // 
            this.onlyInvoicesRadioButton.AutoSize = true;
            this.onlyInvoicesRadioButton.Location = new System.Drawing.Point(24, 13);
            this.onlyInvoicesRadioButton.Name = "onlyInvoicesRadioButton";
            this.onlyInvoicesRadioButton.Size = new System.Drawing.Size(60, 17);
            this.onlyInvoicesRadioButton.TabIndex = 0;
            this.onlyInvoicesRadioButton.Text = "Faktury";
            this.onlyInvoicesRadioButton.UseVisualStyleBackColor = true;
            // 
            // onlyReceiptsRadioButton
            // 
            this.onlyReceiptsRadioButton.AutoSize = true;
            this.onlyReceiptsRadioButton.Location = new System.Drawing.Point(107, 13);
            this.onlyReceiptsRadioButton.Name = "onlyReceiptsRadioButton";
            this.onlyReceiptsRadioButton.Size = new System.Drawing.Size(70, 17);
            this.onlyReceiptsRadioButton.TabIndex = 1;
            this.onlyReceiptsRadioButton.Text = "Paragony";
            this.onlyReceiptsRadioButton.UseVisualStyleBackColor = true;
            // 
            // invoicesAndReceiptsRadioButton
            // 
            this.invoicesAndReceiptsRadioButton.AutoSize = true;
            this.invoicesAndReceiptsRadioButton.Checked = true;
            this.invoicesAndReceiptsRadioButton.Location = new System.Drawing.Point(202, 13);
            this.invoicesAndReceiptsRadioButton.Name = "invoicesAndReceiptsRadioButton";
            this.invoicesAndReceiptsRadioButton.Size = new System.Drawing.Size(73, 17);
            this.invoicesAndReceiptsRadioButton.TabIndex = 2;
            this.invoicesAndReceiptsRadioButton.TabStop = true;
            this.invoicesAndReceiptsRadioButton.Text = "Wszystkie";
            this.invoicesAndReceiptsRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.invoicesAndReceiptsRadioButton);
            this.groupBox1.Controls.Add(this.onlyReceiptsRadioButton);
            this.groupBox1.Controls.Add(this.onlyInvoicesRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(593, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 40);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // reportByContractorsRadioButton
            // 
            this.reportByContractorsRadioButton.AutoSize = true;
            this.reportByContractorsRadioButton.Checked = true;
            this.reportByContractorsRadioButton.Location = new System.Drawing.Point(22, 14);
            this.reportByContractorsRadioButton.Name = "reportByContractorsRadioButton";
            this.reportByContractorsRadioButton.Size = new System.Drawing.Size(144, 17);
            this.reportByContractorsRadioButton.TabIndex = 0;
            this.reportByContractorsRadioButton.TabStop = true;
            this.reportByContractorsRadioButton.Text = "Podział na kontrahentów";
            this.reportByContractorsRadioButton.UseVisualStyleBackColor = true;
            this.reportByContractorsRadioButton.CheckedChanged += new System.EventHandler(this.rbKontrahent_CheckedChanged);
            // 
            // reportByArticlesRadioButton
            // 
            this.reportByArticlesRadioButton.AutoSize = true;
            this.reportByArticlesRadioButton.Location = new System.Drawing.Point(207, 14);
            this.reportByArticlesRadioButton.Name = "reportByArticlesRadioButton";
            this.reportByArticlesRadioButton.Size = new System.Drawing.Size(117, 17);
            this.reportByArticlesRadioButton.TabIndex = 4;
            this.reportByArticlesRadioButton.TabStop = true;
            this.reportByArticlesRadioButton.Text = "Podział na artykuły";
            this.reportByArticlesRadioButton.UseVisualStyleBackColor = true;
            this.reportByArticlesRadioButton.CheckedChanged += new System.EventHandler(this.rbArtykul_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnlKlienci);
            this.groupBox2.Controls.Add(this.chbSumowaniewgFiks);
            this.groupBox2.Controls.Add(this.chbKlienciMp);
            this.groupBox2.Controls.Add(this.chbKlienciBraneMex);
            this.groupBox2.Controls.Add(this.reportByContractorsAndArticlesRadioButton);
            this.groupBox2.Controls.Add(this.domesticContractorsCheckBox);
            this.groupBox2.Controls.Add(this.chbNieunijni);
            this.groupBox2.Controls.Add(this.chbUnijni);
            this.groupBox2.Controls.Add(this.reportByContractorsRadioButton);
            this.groupBox2.Controls.Add(this.reportByArticlesRadioButton);
            this.groupBox2.Location = new System.Drawing.Point(19, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(568, 92);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // pnlKlienci
            // 
            this.pnlKlienci.Controls.Add(this.rbObslugiwaniKlienci);
            this.pnlKlienci.Controls.Add(this.rbWszyscyKlienci);
            this.pnlKlienci.Location = new System.Drawing.Point(343, 31);
            this.pnlKlienci.Name = "pnlKlienci";
            this.pnlKlienci.Size = new System.Drawing.Size(219, 55);
            this.pnlKlienci.TabIndex = 9;
            // 
            // rbObslugiwaniKlienci
            // 
            this.rbObslugiwaniKlienci.AutoSize = true;
            this.rbObslugiwaniKlienci.Checked = true;
            this.rbObslugiwaniKlienci.Location = new System.Drawing.Point(3, 21);
            this.rbObslugiwaniKlienci.Name = "rbObslugiwaniKlienci";
            this.rbObslugiwaniKlienci.Size = new System.Drawing.Size(116, 17);
            this.rbObslugiwaniKlienci.TabIndex = 10;
            this.rbObslugiwaniKlienci.TabStop = true;
            this.rbObslugiwaniKlienci.Text = "Klienci obsługiwani";
            this.rbObslugiwaniKlienci.UseVisualStyleBackColor = true;
            // 
            // rbWszyscyKlienci
            // 
            this.rbWszyscyKlienci.AutoSize = true;
            this.rbWszyscyKlienci.Location = new System.Drawing.Point(3, 5);
            this.rbWszyscyKlienci.Name = "rbWszyscyKlienci";
            this.rbWszyscyKlienci.Size = new System.Drawing.Size(100, 17);
            this.rbWszyscyKlienci.TabIndex = 9;
            this.rbWszyscyKlienci.Text = "Wszyscy klienci";
            this.rbWszyscyKlienci.UseVisualStyleBackColor = true;
            // 
            // chbSumowaniewgFiks
            // 
            this.chbSumowaniewgFiks.AutoSize = true;
            this.chbSumowaniewgFiks.Location = new System.Drawing.Point(181, 70);
            this.chbSumowaniewgFiks.Name = "chbSumowaniewgFiks";
            this.chbSumowaniewgFiks.Size = new System.Drawing.Size(120, 17);
            this.chbSumowaniewgFiks.TabIndex = 8;
            this.chbSumowaniewgFiks.Text = "Sumowanie wg Fiks";
            this.chbSumowaniewgFiks.UseVisualStyleBackColor = true;
            // 
            // chbKlienciMp
            // 
            this.chbKlienciMp.AutoSize = true;
            this.chbKlienciMp.Location = new System.Drawing.Point(181, 53);
            this.chbKlienciMp.Name = "chbKlienciMp";
            this.chbKlienciMp.Size = new System.Drawing.Size(76, 17);
            this.chbKlienciMp.TabIndex = 7;
            this.chbKlienciMp.Text = "Klienci MP";
            this.chbKlienciMp.UseVisualStyleBackColor = true;
            // 
            // chbKlienciBraneMex
            // 
            this.chbKlienciBraneMex.AutoSize = true;
            this.chbKlienciBraneMex.Location = new System.Drawing.Point(181, 37);
            this.chbKlienciBraneMex.Name = "chbKlienciBraneMex";
            this.chbKlienciBraneMex.Size = new System.Drawing.Size(103, 17);
            this.chbKlienciBraneMex.TabIndex = 6;
            this.chbKlienciBraneMex.Text = "Klienci BraneMex";
            this.chbKlienciBraneMex.UseVisualStyleBackColor = true;
            // 
            // reportByContractorsAndArticlesRadioButton
            // 
            this.reportByContractorsAndArticlesRadioButton.AutoSize = true;
            this.reportByContractorsAndArticlesRadioButton.Location = new System.Drawing.Point(355, 14);
            this.reportByContractorsAndArticlesRadioButton.Name = "reportByContractorsAndArticlesRadioButton";
            this.reportByContractorsAndArticlesRadioButton.Size = new System.Drawing.Size(190, 17);
            this.reportByContractorsAndArticlesRadioButton.TabIndex = 5;
            this.reportByContractorsAndArticlesRadioButton.TabStop = true;
            this.reportByContractorsAndArticlesRadioButton.Text = "Podział na kontrahentów i artykuły";
            this.reportByContractorsAndArticlesRadioButton.UseVisualStyleBackColor = true;
            this.reportByContractorsAndArticlesRadioButton.CheckedChanged += new System.EventHandler(this.rbKontrahentArt_CheckedChanged);
            // 
            // domesticContractorsCheckBox
            // 
            this.domesticContractorsCheckBox.AutoSize = true;
            this.domesticContractorsCheckBox.Location = new System.Drawing.Point(41, 69);
            this.domesticContractorsCheckBox.Name = "domesticContractorsCheckBox";
            this.domesticContractorsCheckBox.Size = new System.Drawing.Size(119, 17);
            this.domesticContractorsCheckBox.TabIndex = 3;
            this.domesticContractorsCheckBox.Text = "Kontrahenci krajowi";
            this.domesticContractorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // chbNieunijni
            // 
            this.chbNieunijni.AutoSize = true;
            this.chbNieunijni.Location = new System.Drawing.Point(41, 53);
            this.chbNieunijni.Name = "chbNieunijni";
            this.chbNieunijni.Size = new System.Drawing.Size(124, 17);
            this.chbNieunijni.TabIndex = 2;
            this.chbNieunijni.Text = "Kontrahenci nieunijni";
            this.chbNieunijni.UseVisualStyleBackColor = true;
            // 
            // chbUnijni
            // 
            this.chbUnijni.AutoSize = true;
            this.chbUnijni.Location = new System.Drawing.Point(41, 37);
            this.chbUnijni.Name = "chbUnijni";
            this.chbUnijni.Size = new System.Drawing.Size(110, 17);
            this.chbUnijni.TabIndex = 1;
            this.chbUnijni.Text = "Kontrahenci unijni";
            this.chbUnijni.UseVisualStyleBackColor = true;
            // 
            // rbIlosc
            // 
            this.rbIlosc.AutoSize = true;
            this.rbIlosc.Location = new System.Drawing.Point(617, 195);
            this.rbIlosc.Name = "rbIlosc";
            this.rbIlosc.Size = new System.Drawing.Size(47, 17);
            this.rbIlosc.TabIndex = 14;
            this.rbIlosc.Text = "Ilość";
            this.rbIlosc.UseVisualStyleBackColor = true;
            this.rbIlosc.CheckedChanged += new System.EventHandler(this.rbNetto_CheckedChanged);
            // 
            // includeServicesCheckBox
            // 
            this.includeServicesCheckBox.AutoSize = true;
            this.includeServicesCheckBox.Location = new System.Drawing.Point(786, 119);
            this.includeServicesCheckBox.Name = "includeServicesCheckBox";
            this.includeServicesCheckBox.Size = new System.Drawing.Size(115, 17);
            this.includeServicesCheckBox.TabIndex = 8;
            this.includeServicesCheckBox.Text = "Uwzględniaj usługi";
            this.includeServicesCheckBox.UseVisualStyleBackColor = true;
            // 
            // pnlPanel
            // 
            this.pnlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPanel.Controls.Add(this.tvWyniki);
            this.pnlPanel.Controls.Add(this.tvOgolnaSuma);
            this.pnlPanel.Location = new System.Drawing.Point(12, 221);
            this.pnlPanel.Name = "pnlPanel";
            this.pnlPanel.Size = new System.Drawing.Size(948, 375);
            this.pnlPanel.TabIndex = 55;
            // 
            // tvWyniki
            // 
            this.tvWyniki.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvWyniki.DefaultItemHeight = 20;
            this.tvWyniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvWyniki.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvWyniki.FilterTextBox = this.filterTextBox1;
            this.tvWyniki.GridLineColor = System.Drawing.Color.Silver;
            this.tvWyniki.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvWyniki.InactiveColors = false;
            this.tvWyniki.Location = new System.Drawing.Point(0, 45);
            this.tvWyniki.MultipleColumnSort = true;
            this.tvWyniki.Name = "tvWyniki";
            this.tvWyniki.RozmiarStrony = 50;
            this.tvWyniki.Size = new System.Drawing.Size(948, 330);
            this.tvWyniki.TabIndex = 19;
            this.tvWyniki.ToolTipNaCalejKolumnie = false;
            this.tvWyniki.VScrollBarValue = 0;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 195);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(137, 20);
            this.filterTextBox1.TabIndex = 18;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvOgolnaSuma
            // 
            this.tvOgolnaSuma.BackColorAlternating = System.Drawing.Color.Empty;
            this.tvOgolnaSuma.DefaultItemHeight = 20;
            this.tvOgolnaSuma.Dock = System.Windows.Forms.DockStyle.Top;
            this.tvOgolnaSuma.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvOgolnaSuma.FilterTextBox = null;
            this.tvOgolnaSuma.GridLineColor = System.Drawing.Color.Silver;
            this.tvOgolnaSuma.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvOgolnaSuma.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tvOgolnaSuma.InactiveColors = false;
            this.tvOgolnaSuma.Location = new System.Drawing.Point(0, 0);
            this.tvOgolnaSuma.Name = "tvOgolnaSuma";
            this.tvOgolnaSuma.RozmiarStrony = 50;
            this.tvOgolnaSuma.Size = new System.Drawing.Size(948, 45);
            this.tvOgolnaSuma.TabIndex = 17;
            this.tvOgolnaSuma.ToolTipNaCalejKolumnie = false;
            this.tvOgolnaSuma.VScrollBarValue = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(452, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Prefiks";
            // 
            // rbProcentMarza
            // 
            this.rbProcentMarza.AutoSize = true;
            this.rbProcentMarza.Location = new System.Drawing.Point(684, 195);
            this.rbProcentMarza.Name = "rbProcentMarza";
            this.rbProcentMarza.Size = new System.Drawing.Size(63, 17);
            this.rbProcentMarza.TabIndex = 15;
            this.rbProcentMarza.Text = "% marży";
            this.rbProcentMarza.UseVisualStyleBackColor = true;
            this.rbProcentMarza.CheckedChanged += new System.EventHandler(this.rbNetto_CheckedChanged);
            // 
            // includeDiscountsCheckBox
            // 
            this.includeDiscountsCheckBox.AutoSize = true;
            this.includeDiscountsCheckBox.Location = new System.Drawing.Point(786, 136);
            this.includeDiscountsCheckBox.Name = "includeDiscountsCheckBox";
            this.includeDiscountsCheckBox.Size = new System.Drawing.Size(129, 17);
            this.includeDiscountsCheckBox.TabIndex = 9;
            this.includeDiscountsCheckBox.Text = "Uwzględniaj promocje";
            this.includeDiscountsCheckBox.UseVisualStyleBackColor = true;
            // 
            // includeRegenerationArticlesCheckBox
            // 
            this.includeRegenerationArticlesCheckBox.AutoSize = true;
            this.includeRegenerationArticlesCheckBox.Location = new System.Drawing.Point(786, 153);
            this.includeRegenerationArticlesCheckBox.Name = "includeRegenerationArticlesCheckBox";
            this.includeRegenerationArticlesCheckBox.Size = new System.Drawing.Size(142, 17);
            this.includeRegenerationArticlesCheckBox.TabIndex = 10;
            this.includeRegenerationArticlesCheckBox.Text = "Uwzględniaj regeneracje";
            this.includeRegenerationArticlesCheckBox.UseVisualStyleBackColor = true;
            // 
            // cbxTylkoPrefiksy
            // 
            this.cbxTylkoPrefiksy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxTylkoPrefiksy.AutoSize = true;
            this.cbxTylkoPrefiksy.Location = new System.Drawing.Point(213, 6);
            this.cbxTylkoPrefiksy.Name = "cbxTylkoPrefiksy";
            this.cbxTylkoPrefiksy.Size = new System.Drawing.Size(90, 17);
            this.cbxTylkoPrefiksy.TabIndex = 20;
            this.cbxTylkoPrefiksy.Text = "tylko_prefiksy";
            this.cbxTylkoPrefiksy.UseVisualStyleBackColor = true;
            // 
            // linkKolumny
            // 
            this.linkKolumny.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkKolumny.AutoSize = true;
            this.linkKolumny.Location = new System.Drawing.Point(84, 8);
            this.linkKolumny.Name = "linkKolumny";
            this.linkKolumny.Size = new System.Drawing.Size(87, 13);
            this.linkKolumny.TabIndex = 22;
            this.linkKolumny.TabStop = true;
            this.linkKolumny.Text = "wybierz_kolumny";
            this.linkKolumny.Click += new System.EventHandler(this.linkKolumny_Click);
            // 
            // btnEksportuj
            // 
            this.btnEksportuj.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEksportuj.Location = new System.Drawing.Point(3, 3);
            this.btnEksportuj.Name = "btnEksportuj";
            this.btnEksportuj.Size = new System.Drawing.Size(75, 23);
            this.btnEksportuj.TabIndex = 21;
            this.btnEksportuj.Text = "eksportuj";
            this.btnEksportuj.UseVisualStyleBackColor = true;
            this.btnEksportuj.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // pnlEksport
            // 
            this.pnlEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlEksport.AutoSize = true;
            this.pnlEksport.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pnlEksport.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlEksport.Controls.Add(this.btnEksportuj);
            this.pnlEksport.Controls.Add(this.linkKolumny);
            this.pnlEksport.Controls.Add(this.panel1);
            this.pnlEksport.Controls.Add(this.cbxTylkoPrefiksy);
            this.pnlEksport.Location = new System.Drawing.Point(9, 599);
            this.pnlEksport.Name = "pnlEksport";
            this.pnlEksport.Size = new System.Drawing.Size(306, 29);
            this.pnlEksport.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(177, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(30, 23);
            this.panel1.TabIndex = 20;
            // 
            // kLinia5
            // 
            this.kLinia5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia5.Location = new System.Drawing.Point(777, 117);
            this.kLinia5.Name = "kLinia5";
            this.kLinia5.Size = new System.Drawing.Size(1, 53);
            this.kLinia5.TabIndex = 0;
            this.kLinia5.TabStop = false;
            this.kLinia5.Text = "kLinia5";
            // 
            // prefixesPickerControl
            // 
            this.prefixesPickerControl.BackColor = System.Drawing.Color.Transparent;
            this.prefixesPickerControl.Location = new System.Drawing.Point(501, 142);
            this.prefixesPickerControl.Name = "prefixesPickerControl";
            this.prefixesPickerControl.Size = new System.Drawing.Size(271, 24);
            this.prefixesPickerControl.TabIndex = 7;
            // 
            // kLinia3
            // 
            this.kLinia3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kLinia3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia3.Location = new System.Drawing.Point(24, 106);
            this.kLinia3.Name = "kLinia3";
            this.kLinia3.Size = new System.Drawing.Size(933, 1);
            this.kLinia3.TabIndex = 0;
            this.kLinia3.TabStop = false;
            this.kLinia3.Text = "kLinia3";
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(419, 118);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(1, 42);
            this.kLinia1.TabIndex = 0;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // kLinia2
            // 
            this.kLinia2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kLinia2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia2.Location = new System.Drawing.Point(22, 181);
            this.kLinia2.Name = "kLinia2";
            this.kLinia2.Size = new System.Drawing.Size(933, 1);
            this.kLinia2.TabIndex = 0;
            this.kLinia2.TabStop = false;
            this.kLinia2.Text = "kLinia2";
            // 
            // cbStaff
            // 
            this.cbStaff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStaff.Enabled = false;
            this.cbStaff.FormattingEnabled = true;
            this.cbStaff.Location = new System.Drawing.Point(671, 56);
            this.cbStaff.Name = "cbStaff";
            this.cbStaff.Size = new System.Drawing.Size(215, 21);
            this.cbStaff.TabIndex = 56;
            // 
            // checkBoxStaff
            // 
            this.checkBoxStaff.AutoSize = true;
            this.checkBoxStaff.Location = new System.Drawing.Point(593, 58);
            this.checkBoxStaff.Name = "checkBoxStaff";
            this.checkBoxStaff.Size = new System.Drawing.Size(70, 17);
            this.checkBoxStaff.TabIndex = 57;
            this.checkBoxStaff.Text = "Obsługa:";
            this.checkBoxStaff.UseVisualStyleBackColor = true;
            this.checkBoxStaff.CheckedChanged += new System.EventHandler(this.checkBoxStaff_CheckedChanged);
            // 
            // FmRaportSpGrupTow
            // 
            this.AcceptButton = this.btPrzelicz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(972, 637);
            this.Controls.Add(this.checkBoxStaff);
            this.Controls.Add(this.cbStaff);
            this.Controls.Add(this.pnlEksport);
            this.Controls.Add(this.includeRegenerationArticlesCheckBox);
            this.Controls.Add(this.includeDiscountsCheckBox);
            this.Controls.Add(this.rbProcentMarza);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kLinia5);
            this.Controls.Add(this.prefixesPickerControl);
            this.Controls.Add(this.pnlPanel);
            this.Controls.Add(this.includeServicesCheckBox);
            this.Controls.Add(this.rbIlosc);
            this.Controls.Add(this.kLinia3);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rbMarza);
            this.Controls.Add(this.rbBrutto);
            this.Controls.Add(this.rbNetto);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.kLinia2);
            this.Controls.Add(this.cbOkresy);
            this.Controls.Add(this.includeOnlySelectedBracnhedCheckBox);
            this.Controls.Add(this.branchesComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FmRaportSpGrupTow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport sprzedaży grup towarowych";
            this.Load += new System.EventHandler(this.FmRaportSpGrupTow_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlKlienci.ResumeLayout(false);
            this.pnlKlienci.PerformLayout();
            this.pnlPanel.ResumeLayout(false);
            this.pnlEksport.ResumeLayout(false);
            this.pnlEksport.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox includeOnlySelectedBracnhedCheckBox;
        private System.Windows.Forms.ComboBox branchesComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.CheckBox cbOkresy;
        private Komponenty.kLinia kLinia2;
        private Komponenty.TreeList.ContainerListView tvWyniki;
        private Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.RadioButton rbNetto;
        private System.Windows.Forms.RadioButton rbBrutto;
        private System.Windows.Forms.RadioButton rbMarza;
        private System.Windows.Forms.RadioButton onlyInvoicesRadioButton;
        private System.Windows.Forms.RadioButton onlyReceiptsRadioButton;
        private System.Windows.Forms.RadioButton invoicesAndReceiptsRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private Komponenty.kLinia kLinia1;
        private System.Windows.Forms.RadioButton reportByContractorsRadioButton;
        private System.Windows.Forms.RadioButton reportByArticlesRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private Komponenty.kLinia kLinia3;
        private System.Windows.Forms.RadioButton rbIlosc;
        private System.Windows.Forms.CheckBox includeServicesCheckBox;
        private SelroTro.Komponenty.TreeList.ContainerListView tvOgolnaSuma;
        private System.Windows.Forms.Panel pnlPanel;
        private System.Windows.Forms.CheckBox domesticContractorsCheckBox;
        private System.Windows.Forms.CheckBox chbNieunijni;
        private System.Windows.Forms.CheckBox chbUnijni;
        private FormatkiOgolne.kPrefiks prefixesPickerControl;
        private Komponenty.kLinia kLinia5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton reportByContractorsAndArticlesRadioButton;
        private System.Windows.Forms.RadioButton rbProcentMarza;
        private System.Windows.Forms.CheckBox includeDiscountsCheckBox;
        private System.Windows.Forms.CheckBox includeRegenerationArticlesCheckBox;
        private System.Windows.Forms.CheckBox cbxTylkoPrefiksy;
        private System.Windows.Forms.Button btnEksportuj;
        private System.Windows.Forms.CheckBox chbKlienciMp;
        private System.Windows.Forms.CheckBox chbKlienciBraneMex;
        private System.Windows.Forms.CheckBox chbSumowaniewgFiks;
        private System.Windows.Forms.Panel pnlKlienci;
        private System.Windows.Forms.RadioButton rbObslugiwaniKlienci;
        private System.Windows.Forms.RadioButton rbWszyscyKlienci;
        private System.Windows.Forms.LinkLabel linkKolumny;
        private System.Windows.Forms.FlowLayoutPanel pnlEksport;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbStaff;
        private System.Windows.Forms.CheckBox checkBoxStaff;
    }
}
