namespace SelroTro.Raporty
{
    partial class FmDokumentyWgTras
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmDokumentyWgTras));
            this.chbSposobPlatnosci = new System.Windows.Forms.CheckBox();
            this.cbSposobPlatnosci = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbLegenda = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.chbPodzialNaUzytkownikow = new System.Windows.Forms.CheckBox();
            this.chbTrasa = new System.Windows.Forms.CheckBox();
            this.cbTrasa = new System.Windows.Forms.ComboBox();
            this.chbDolaczDokumentyKasowe = new System.Windows.Forms.CheckBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chbFilia = new System.Windows.Forms.CheckBox();
            this.butZamknij = new System.Windows.Forms.Button();
            this.butOblicz = new System.Windows.Forms.Button();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.btZaznacz = new System.Windows.Forms.ToolStripButton();
            this.btOdznacz = new System.Windows.Forms.ToolStripButton();
            this.btEksport = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpWZ = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.edDataDoWZ = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.edDataOdWZ = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.labDokSp = new System.Windows.Forms.Label();
            this.tbDokumentySprzedazy = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDostawy = new System.Windows.Forms.ComboBox();
            this.chbTrasaWZ = new System.Windows.Forms.CheckBox();
            this.cbTrasaWZ = new System.Windows.Forms.ComboBox();
            this.filterTextBox2 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvRaportWZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.tpSp = new System.Windows.Forms.TabPage();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvRaport = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dokumentySprzedazyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip3.SuspendLayout();
            this.tc.SuspendLayout();
            this.tpWZ.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tpSp.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbSposobPlatnosci
            // 
            this.chbSposobPlatnosci.AutoSize = true;
            this.chbSposobPlatnosci.Location = new System.Drawing.Point(462, 12);
            this.chbSposobPlatnosci.Name = "chbSposobPlatnosci";
            this.chbSposobPlatnosci.Size = new System.Drawing.Size(109, 17);
            this.chbSposobPlatnosci.TabIndex = 40;
            this.chbSposobPlatnosci.Text = "Sposób płatności";
            this.chbSposobPlatnosci.UseVisualStyleBackColor = true;
            this.chbSposobPlatnosci.CheckedChanged += new System.EventHandler(this.chbSposobPlatnosci_CheckedChanged);
            // 
            // cbSposobPlatnosci
            // 
            this.cbSposobPlatnosci.Enabled = false;
            this.cbSposobPlatnosci.FormattingEnabled = true;
            this.cbSposobPlatnosci.Location = new System.Drawing.Point(577, 9);
            this.cbSposobPlatnosci.Name = "cbSposobPlatnosci";
            this.cbSposobPlatnosci.Size = new System.Drawing.Size(122, 21);
            this.cbSposobPlatnosci.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "Data do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 39;
            this.label1.Text = "Data od:";
            // 
            // lbLegenda
            // 
            this.lbLegenda.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbLegenda.AutoSize = true;
            this.lbLegenda.Location = new System.Drawing.Point(6, 454);
            this.lbLegenda.Name = "lbLegenda";
            this.lbLegenda.Size = new System.Drawing.Size(110, 13);
            this.lbLegenda.TabIndex = 58;
            this.lbLegenda.Text = "CTRL-B (netto/brutto)";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(60, 37);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(169, 20);
            this.edDataDo.TabIndex = 35;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(60, 10);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(169, 20);
            this.edDataOd.TabIndex = 36;
            // 
            // chbPodzialNaUzytkownikow
            // 
            this.chbPodzialNaUzytkownikow.AutoSize = true;
            this.chbPodzialNaUzytkownikow.Location = new System.Drawing.Point(719, 42);
            this.chbPodzialNaUzytkownikow.Name = "chbPodzialNaUzytkownikow";
            this.chbPodzialNaUzytkownikow.Size = new System.Drawing.Size(147, 17);
            this.chbPodzialNaUzytkownikow.TabIndex = 43;
            this.chbPodzialNaUzytkownikow.Text = "Podział na użytkowników";
            this.chbPodzialNaUzytkownikow.UseVisualStyleBackColor = true;
            // 
            // chbTrasa
            // 
            this.chbTrasa.AutoSize = true;
            this.chbTrasa.Location = new System.Drawing.Point(259, 42);
            this.chbTrasa.Name = "chbTrasa";
            this.chbTrasa.Size = new System.Drawing.Size(53, 17);
            this.chbTrasa.TabIndex = 45;
            this.chbTrasa.Text = "Trasa";
            this.chbTrasa.UseVisualStyleBackColor = true;
            this.chbTrasa.CheckedChanged += new System.EventHandler(this.chbTrasa_CheckedChanged);
            // 
            // cbTrasa
            // 
            this.cbTrasa.Enabled = false;
            this.cbTrasa.FormattingEnabled = true;
            this.cbTrasa.Location = new System.Drawing.Point(318, 40);
            this.cbTrasa.Name = "cbTrasa";
            this.cbTrasa.Size = new System.Drawing.Size(113, 21);
            this.cbTrasa.TabIndex = 44;
            // 
            // chbDolaczDokumentyKasowe
            // 
            this.chbDolaczDokumentyKasowe.AutoSize = true;
            this.chbDolaczDokumentyKasowe.Location = new System.Drawing.Point(719, 11);
            this.chbDolaczDokumentyKasowe.Name = "chbDolaczDokumentyKasowe";
            this.chbDolaczDokumentyKasowe.Size = new System.Drawing.Size(156, 17);
            this.chbDolaczDokumentyKasowe.TabIndex = 46;
            this.chbDolaczDokumentyKasowe.Text = "Dołącz dokumenty kasowe";
            this.chbDolaczDokumentyKasowe.UseVisualStyleBackColor = true;
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(318, 9);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(113, 21);
            this.cbFilia.TabIndex = 26;
            // 
            // chbFilia
            // 
            this.chbFilia.AutoSize = true;
            this.chbFilia.Location = new System.Drawing.Point(259, 11);
            this.chbFilia.Name = "chbFilia";
            this.chbFilia.Size = new System.Drawing.Size(44, 17);
            this.chbFilia.TabIndex = 27;
            this.chbFilia.Text = "Filia";
            this.chbFilia.UseVisualStyleBackColor = true;
            this.chbFilia.CheckedChanged += new System.EventHandler(this.chbFilia_CheckedChanged);
            // 
            // butZamknij
            // 
            this.butZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.butZamknij.Location = new System.Drawing.Point(986, 529);
            this.butZamknij.Name = "butZamknij";
            this.butZamknij.Size = new System.Drawing.Size(104, 23);
            this.butZamknij.TabIndex = 52;
            this.butZamknij.Text = "Zamknij";
            this.butZamknij.UseVisualStyleBackColor = true;
            this.butZamknij.Click += new System.EventHandler(this.butZamknij_Click);
            // 
            // butOblicz
            // 
            this.butOblicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butOblicz.Location = new System.Drawing.Point(970, 11);
            this.butOblicz.Name = "butOblicz";
            this.butOblicz.Size = new System.Drawing.Size(104, 30);
            this.butOblicz.TabIndex = 53;
            this.butOblicz.Text = "Oblicz";
            this.butOblicz.UseVisualStyleBackColor = true;
            this.butOblicz.Click += new System.EventHandler(this.btObliczSprzedaz_Click);
            // 
            // toolStrip3
            // 
            this.toolStrip3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip3.AutoSize = false;
            this.toolStrip3.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btZaznacz,
            this.btOdznacz});
            this.toolStrip3.Location = new System.Drawing.Point(199, 69);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(878, 29);
            this.toolStrip3.TabIndex = 57;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // btZaznacz
            // 
            this.btZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btZaznacz.Image")));
            this.btZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btZaznacz.Name = "btZaznacz";
            this.btZaznacz.Size = new System.Drawing.Size(30, 26);
            this.btZaznacz.Text = "Zaznacz wszystko";
            this.btZaznacz.Click += new System.EventHandler(this.btZaznacz_Click);
            // 
            // btOdznacz
            // 
            this.btOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOdznacz.Image = ((System.Drawing.Image)(resources.GetObject("btOdznacz.Image")));
            this.btOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOdznacz.Name = "btOdznacz";
            this.btOdznacz.Size = new System.Drawing.Size(30, 26);
            this.btOdznacz.Text = "Odznacz wszystko";
            this.btOdznacz.Click += new System.EventHandler(this.btOdznacz_Click);
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksport.Location = new System.Drawing.Point(12, 529);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(99, 23);
            this.btEksport.TabIndex = 58;
            this.btEksport.Text = "Eksport do csv";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Controls.Add(this.tpWZ);
            this.tc.Controls.Add(this.tpSp);
            this.tc.Location = new System.Drawing.Point(12, 12);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(1088, 496);
            this.tc.TabIndex = 59;
            this.tc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tc_KeyDown);
            // 
            // tpWZ
            // 
            this.tpWZ.BackColor = System.Drawing.SystemColors.Control;
            this.tpWZ.Controls.Add(this.label5);
            this.tpWZ.Controls.Add(this.edDataDoWZ);
            this.tpWZ.Controls.Add(this.label6);
            this.tpWZ.Controls.Add(this.edDataOdWZ);
            this.tpWZ.Controls.Add(this.toolStrip1);
            this.tpWZ.Controls.Add(this.labDokSp);
            this.tpWZ.Controls.Add(this.tbDokumentySprzedazy);
            this.tpWZ.Controls.Add(this.button1);
            this.tpWZ.Controls.Add(this.label4);
            this.tpWZ.Controls.Add(this.cbDostawy);
            this.tpWZ.Controls.Add(this.chbTrasaWZ);
            this.tpWZ.Controls.Add(this.cbTrasaWZ);
            this.tpWZ.Controls.Add(this.filterTextBox2);
            this.tpWZ.Controls.Add(this.tvRaportWZ);
            this.tpWZ.Location = new System.Drawing.Point(4, 22);
            this.tpWZ.Name = "tpWZ";
            this.tpWZ.Padding = new System.Windows.Forms.Padding(3);
            this.tpWZ.Size = new System.Drawing.Size(1080, 470);
            this.tpWZ.TabIndex = 1;
            this.tpWZ.Text = "Dokumenty WZ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 71;
            this.label5.Text = "Data do:";
            // 
            // edDataDoWZ
            // 
            this.edDataDoWZ.Location = new System.Drawing.Point(70, 38);
            this.edDataDoWZ.Name = "edDataDoWZ";
            this.edDataDoWZ.Size = new System.Drawing.Size(169, 20);
            this.edDataDoWZ.TabIndex = 69;
            this.edDataDoWZ.ValueChanged += new System.EventHandler(this.edDataDoWZ_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 72;
            this.label6.Text = "Data od:";
            // 
            // edDataOdWZ
            // 
            this.edDataOdWZ.Location = new System.Drawing.Point(70, 11);
            this.edDataOdWZ.Name = "edDataOdWZ";
            this.edDataOdWZ.Size = new System.Drawing.Size(169, 20);
            this.edDataOdWZ.TabIndex = 70;
            this.edDataOdWZ.ValueChanged += new System.EventHandler(this.edDataOdWZ_ValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(196, 69);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(878, 29);
            this.toolStrip1.TabIndex = 68;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(30, 26);
            this.toolStripButton1.Text = "Zaznacz wszystko";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(30, 26);
            this.toolStripButton2.Text = "Odznacz wszystko";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // labDokSp
            // 
            this.labDokSp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labDokSp.AutoSize = true;
            this.labDokSp.Location = new System.Drawing.Point(6, 453);
            this.labDokSp.Name = "labDokSp";
            this.labDokSp.Size = new System.Drawing.Size(114, 13);
            this.labDokSp.TabIndex = 67;
            this.labDokSp.Text = "Dokumenty sprzedaży:";
            // 
            // tbDokumentySprzedazy
            // 
            this.tbDokumentySprzedazy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDokumentySprzedazy.BackColor = System.Drawing.SystemColors.Info;
            this.tbDokumentySprzedazy.Location = new System.Drawing.Point(128, 450);
            this.tbDokumentySprzedazy.Name = "tbDokumentySprzedazy";
            this.tbDokumentySprzedazy.Size = new System.Drawing.Size(946, 20);
            this.tbDokumentySprzedazy.TabIndex = 66;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(970, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 31);
            this.button1.TabIndex = 65;
            this.button1.Text = "Oblicz";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btObliczWz_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(282, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 64;
            this.label4.Text = "Dostawa:";
            // 
            // cbDostawy
            // 
            this.cbDostawy.FormattingEnabled = true;
            this.cbDostawy.Location = new System.Drawing.Point(340, 11);
            this.cbDostawy.Name = "cbDostawy";
            this.cbDostawy.Size = new System.Drawing.Size(160, 21);
            this.cbDostawy.TabIndex = 61;
            // 
            // chbTrasaWZ
            // 
            this.chbTrasaWZ.AutoSize = true;
            this.chbTrasaWZ.Location = new System.Drawing.Point(537, 14);
            this.chbTrasaWZ.Name = "chbTrasaWZ";
            this.chbTrasaWZ.Size = new System.Drawing.Size(53, 17);
            this.chbTrasaWZ.TabIndex = 60;
            this.chbTrasaWZ.Text = "Trasa";
            this.chbTrasaWZ.UseVisualStyleBackColor = true;
            this.chbTrasaWZ.CheckedChanged += new System.EventHandler(this.chbTrasaWZ_CheckedChanged);
            // 
            // cbTrasaWZ
            // 
            this.cbTrasaWZ.Enabled = false;
            this.cbTrasaWZ.FormattingEnabled = true;
            this.cbTrasaWZ.Location = new System.Drawing.Point(596, 12);
            this.cbTrasaWZ.Name = "cbTrasaWZ";
            this.cbTrasaWZ.Size = new System.Drawing.Size(132, 21);
            this.cbTrasaWZ.TabIndex = 59;
            // 
            // filterTextBox2
            // 
            this.filterTextBox2.Location = new System.Drawing.Point(6, 73);
            this.filterTextBox2.Name = "filterTextBox2";
            this.filterTextBox2.SelectionStart = 0;
            this.filterTextBox2.Size = new System.Drawing.Size(190, 24);
            this.filterTextBox2.TabIndex = 58;
            this.filterTextBox2.ToolTipEraseText = null;
            // 
            // tvRaportWZ
            // 
            this.tvRaportWZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRaportWZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRaportWZ.CheckCascade = true;
            this.tvRaportWZ.CheckedListView = true;
            this.tvRaportWZ.ColumnSortColor = System.Drawing.Color.Transparent;
            this.tvRaportWZ.DefaultItemHeight = 20;
            this.tvRaportWZ.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvRaportWZ.FilterTextBox = this.filterTextBox2;
            this.tvRaportWZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvRaportWZ.InactiveColors = false;
            this.tvRaportWZ.Location = new System.Drawing.Point(6, 103);
            this.tvRaportWZ.Name = "tvRaportWZ";
            this.tvRaportWZ.RozmiarStrony = 50;
            this.tvRaportWZ.ShowPlusMinus = true;
            this.tvRaportWZ.ShowRootTreeLines = true;
            this.tvRaportWZ.ShowTreeLines = true;
            this.tvRaportWZ.Size = new System.Drawing.Size(1068, 341);
            this.tvRaportWZ.TabIndex = 57;
            this.tvRaportWZ.ToolTipNaCalejKolumnie = false;
            this.tvRaportWZ.VScrollBarValue = 0;
            this.tvRaportWZ.SelectedItemsChanged += new System.EventHandler(this.tvRaportWZ_SelectedItemsChanged);
            // 
            // tpSp
            // 
            this.tpSp.BackColor = System.Drawing.SystemColors.Control;
            this.tpSp.Controls.Add(this.filterTextBox1);
            this.tpSp.Controls.Add(this.butOblicz);
            this.tpSp.Controls.Add(this.cbSposobPlatnosci);
            this.tpSp.Controls.Add(this.chbDolaczDokumentyKasowe);
            this.tpSp.Controls.Add(this.lbLegenda);
            this.tpSp.Controls.Add(this.chbSposobPlatnosci);
            this.tpSp.Controls.Add(this.chbTrasa);
            this.tpSp.Controls.Add(this.toolStrip3);
            this.tpSp.Controls.Add(this.chbPodzialNaUzytkownikow);
            this.tpSp.Controls.Add(this.cbFilia);
            this.tpSp.Controls.Add(this.label2);
            this.tpSp.Controls.Add(this.chbFilia);
            this.tpSp.Controls.Add(this.cbTrasa);
            this.tpSp.Controls.Add(this.edDataDo);
            this.tpSp.Controls.Add(this.label1);
            this.tpSp.Controls.Add(this.edDataOd);
            this.tpSp.Controls.Add(this.tvRaport);
            this.tpSp.Location = new System.Drawing.Point(4, 22);
            this.tpSp.Name = "tpSp";
            this.tpSp.Padding = new System.Windows.Forms.Padding(3);
            this.tpSp.Size = new System.Drawing.Size(1080, 470);
            this.tpSp.TabIndex = 0;
            this.tpSp.Text = "Dokumenty sprzedaży";
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(6, 73);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(190, 24);
            this.filterTextBox1.TabIndex = 56;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvRaport
            // 
            this.tvRaport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRaport.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRaport.CheckCascade = true;
            this.tvRaport.CheckedListView = true;
            this.tvRaport.ColumnSortColor = System.Drawing.Color.Transparent;
            this.tvRaport.DefaultItemHeight = 20;
            this.tvRaport.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvRaport.FilterTextBox = this.filterTextBox1;
            this.tvRaport.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvRaport.InactiveColors = false;
            this.tvRaport.Location = new System.Drawing.Point(6, 100);
            this.tvRaport.Name = "tvRaport";
            this.tvRaport.RozmiarStrony = 50;
            this.tvRaport.ShowPlusMinus = true;
            this.tvRaport.ShowRootTreeLines = true;
            this.tvRaport.ShowTreeLines = true;
            this.tvRaport.Size = new System.Drawing.Size(1068, 348);
            this.tvRaport.TabIndex = 55;
            this.tvRaport.ToolTipNaCalejKolumnie = false;
            this.tvRaport.VScrollBarValue = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dokumentySprzedazyToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(191, 26);
            // 
            // dokumentySprzedazyToolStripMenuItem
            // 
            this.dokumentySprzedazyToolStripMenuItem.Name = "dokumentySprzedazyToolStripMenuItem";
            this.dokumentySprzedazyToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.dokumentySprzedazyToolStripMenuItem.Text = "Dokumenty sprzedaży";
            // 
            // FmDokumentyWgTras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1112, 564);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.butZamknij);
            this.Controls.Add(this.btEksport);
            this.Name = "FmDokumentyWgTras";
            this.Text = "FmDokumentyWgTras";
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tc.ResumeLayout(false);
            this.tpWZ.ResumeLayout(false);
            this.tpWZ.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tpSp.ResumeLayout(false);
            this.tpSp.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chbSposobPlatnosci;
        private System.Windows.Forms.ComboBox cbSposobPlatnosci;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbLegenda;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.CheckBox chbPodzialNaUzytkownikow;
        private System.Windows.Forms.CheckBox chbTrasa;
        private System.Windows.Forms.ComboBox cbTrasa;
        private System.Windows.Forms.CheckBox chbDolaczDokumentyKasowe;
        private System.Windows.Forms.Button butZamknij;
        private System.Windows.Forms.Button butOblicz;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chbFilia;
        private SelroTro.Komponenty.TreeList.ContainerListView tvRaport;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton btZaznacz;
        private System.Windows.Forms.ToolStripButton btOdznacz;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button btEksport;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpWZ;
        private System.Windows.Forms.TabPage tpSp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDostawy;
        private System.Windows.Forms.CheckBox chbTrasaWZ;
        private System.Windows.Forms.ComboBox cbTrasaWZ;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox2;
        private SelroTro.Komponenty.TreeList.ContainerListView tvRaportWZ;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dokumentySprzedazyToolStripMenuItem;
        private System.Windows.Forms.TextBox tbDokumentySprzedazy;
        private System.Windows.Forms.Label labDokSp;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker edDataDoWZ;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker edDataOdWZ;
    }
}
