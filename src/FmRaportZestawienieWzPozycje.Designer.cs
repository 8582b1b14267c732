namespace SelroTro.Raporty
{
    partial class FmRaportZestawienieWzPozycje
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmRaportZestawienieWzPozycje));
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.btWykonaj = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.chbNieprzypisane = new System.Windows.Forms.CheckBox();
            this.lbObsluga = new System.Windows.Forms.Label();
            this.cbObsluga = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbSkrot = new System.Windows.Forms.RadioButton();
            this.rbFIKS = new System.Windows.Forms.RadioButton();
            this.chbDataOd = new System.Windows.Forms.CheckBox();
            this.lbAkcja = new System.Windows.Forms.Label();
            this.cbAkcja = new System.Windows.Forms.ComboBox();
            this.btEksport = new System.Windows.Forms.Button();
            this.lbSumaNierozliczone = new System.Windows.Forms.Label();
            this.tbKwotaNierozliczona = new System.Windows.Forms.TextBox();
            this.tbIloscNierozliczonychWz = new System.Windows.Forms.TextBox();
            this.lbIloscWzNierozliczonych = new System.Windows.Forms.Label();
            this.btEksportXLS = new System.Windows.Forms.Button();
            this.filterTBWz = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.clvWZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader8 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader9 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader10 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnExpandCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(19, 48);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(45, 13);
            this.lbDataDo.TabIndex = 17;
            this.lbDataDo.Text = "Data do";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(69, 44);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(144, 20);
            this.edDataDo.TabIndex = 15;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(69, 13);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(144, 20);
            this.edDataOd.TabIndex = 14;
            // 
            // btWykonaj
            // 
            this.btWykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWykonaj.Location = new System.Drawing.Point(969, 101);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new System.Drawing.Size(89, 23);
            this.btWykonaj.TabIndex = 20;
            this.btWykonaj.Text = "Wykonaj raport";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(991, 530);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 21;
            this.btZamknij.Text = "zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new System.Drawing.Point(568, 44);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new System.Drawing.Size(144, 20);
            this.edKontrahent.TabIndex = 27;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(474, 46);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 26;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // chbNieprzypisane
            // 
            this.chbNieprzypisane.AutoSize = true;
            this.chbNieprzypisane.Location = new System.Drawing.Point(474, 15);
            this.chbNieprzypisane.Name = "chbNieprzypisane";
            this.chbNieprzypisane.Size = new System.Drawing.Size(158, 17);
            this.chbNieprzypisane.TabIndex = 29;
            this.chbNieprzypisane.Text = "Bez dokumentów sprzedaży";
            this.chbNieprzypisane.UseVisualStyleBackColor = true;
            // 
            // lbObsluga
            // 
            this.lbObsluga.AutoSize = true;
            this.lbObsluga.Location = new System.Drawing.Point(220, 17);
            this.lbObsluga.Name = "lbObsluga";
            this.lbObsluga.Size = new System.Drawing.Size(48, 13);
            this.lbObsluga.TabIndex = 31;
            this.lbObsluga.Text = "Obsługa";
            // 
            // cbObsluga
            // 
            this.cbObsluga.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cbObsluga.FormattingEnabled = true;
            this.cbObsluga.Location = new System.Drawing.Point(309, 13);
            this.cbObsluga.Name = "cbObsluga";
            this.cbObsluga.Size = new System.Drawing.Size(144, 21);
            this.cbObsluga.TabIndex = 30;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbSkrot);
            this.groupBox1.Controls.Add(this.rbFIKS);
            this.groupBox1.Controls.Add(this.chbDataOd);
            this.groupBox1.Controls.Add(this.lbAkcja);
            this.groupBox1.Controls.Add(this.lbObsluga);
            this.groupBox1.Controls.Add(this.cbAkcja);
            this.groupBox1.Controls.Add(this.cbObsluga);
            this.groupBox1.Controls.Add(this.chbNieprzypisane);
            this.groupBox1.Controls.Add(this.edKontrahent);
            this.groupBox1.Controls.Add(this.chbKontrahent);
            this.groupBox1.Controls.Add(this.lbDataDo);
            this.groupBox1.Controls.Add(this.edDataDo);
            this.groupBox1.Controls.Add(this.edDataOd);
            this.groupBox1.Location = new System.Drawing.Point(11, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(881, 95);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            // 
            // rbSkrot
            // 
            this.rbSkrot.AutoSize = true;
            this.rbSkrot.Checked = true;
            this.rbSkrot.Enabled = false;
            this.rbSkrot.Location = new System.Drawing.Point(568, 70);
            this.rbSkrot.Name = "rbSkrot";
            this.rbSkrot.Size = new System.Drawing.Size(73, 17);
            this.rbSkrot.TabIndex = 52;
            this.rbSkrot.TabStop = true;
            this.rbSkrot.Text = "wg Skrotu";
            this.rbSkrot.UseVisualStyleBackColor = true;
            // 
            // rbFIKS
            // 
            this.rbFIKS.AutoSize = true;
            this.rbFIKS.Enabled = false;
            this.rbFIKS.Location = new System.Drawing.Point(647, 70);
            this.rbFIKS.Name = "rbFIKS";
            this.rbFIKS.Size = new System.Drawing.Size(65, 17);
            this.rbFIKS.TabIndex = 53;
            this.rbFIKS.TabStop = true;
            this.rbFIKS.Text = "wg FIKS";
            this.rbFIKS.UseVisualStyleBackColor = true;
            // 
            // chbDataOd
            // 
            this.chbDataOd.AutoSize = true;
            this.chbDataOd.Checked = true;
            this.chbDataOd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDataOd.Location = new System.Drawing.Point(3, 15);
            this.chbDataOd.Name = "chbDataOd";
            this.chbDataOd.Size = new System.Drawing.Size(64, 17);
            this.chbDataOd.TabIndex = 51;
            this.chbDataOd.Text = "Data od";
            this.chbDataOd.UseVisualStyleBackColor = true;
            this.chbDataOd.CheckedChanged += new System.EventHandler(this.chbDataOd_CheckedChanged);
            // 
            // lbAkcja
            // 
            this.lbAkcja.AutoSize = true;
            this.lbAkcja.Location = new System.Drawing.Point(220, 48);
            this.lbAkcja.Name = "lbAkcja";
            this.lbAkcja.Size = new System.Drawing.Size(83, 13);
            this.lbAkcja.TabIndex = 34;
            this.lbAkcja.Text = "Akcja docelowa";
            // 
            // cbAkcja
            // 
            this.cbAkcja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAkcja.FormattingEnabled = true;
            this.cbAkcja.Location = new System.Drawing.Point(309, 44);
            this.cbAkcja.Name = "cbAkcja";
            this.cbAkcja.Size = new System.Drawing.Size(144, 21);
            this.cbAkcja.TabIndex = 33;
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksport.Location = new System.Drawing.Point(109, 530);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(89, 23);
            this.btEksport.TabIndex = 46;
            this.btEksport.Text = "Eksport do csv";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // lbSumaNierozliczone
            // 
            this.lbSumaNierozliczone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSumaNierozliczone.AutoSize = true;
            this.lbSumaNierozliczone.Location = new System.Drawing.Point(216, 535);
            this.lbSumaNierozliczone.Name = "lbSumaNierozliczone";
            this.lbSumaNierozliczone.Size = new System.Drawing.Size(107, 13);
            this.lbSumaNierozliczone.TabIndex = 47;
            this.lbSumaNierozliczone.Text = "Kwota nierozliczona: ";
            // 
            // tbKwotaNierozliczona
            // 
            this.tbKwotaNierozliczona.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbKwotaNierozliczona.Location = new System.Drawing.Point(329, 531);
            this.tbKwotaNierozliczona.Name = "tbKwotaNierozliczona";
            this.tbKwotaNierozliczona.ReadOnly = true;
            this.tbKwotaNierozliczona.Size = new System.Drawing.Size(144, 20);
            this.tbKwotaNierozliczona.TabIndex = 35;
            this.tbKwotaNierozliczona.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbIloscNierozliczonychWz
            // 
            this.tbIloscNierozliczonychWz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbIloscNierozliczonychWz.Location = new System.Drawing.Point(617, 531);
            this.tbIloscNierozliczonychWz.Name = "tbIloscNierozliczonychWz";
            this.tbIloscNierozliczonychWz.ReadOnly = true;
            this.tbIloscNierozliczonychWz.Size = new System.Drawing.Size(64, 20);
            this.tbIloscNierozliczonychWz.TabIndex = 48;
            this.tbIloscNierozliczonychWz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbIloscWzNierozliczonych
            // 
            this.lbIloscWzNierozliczonych.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbIloscWzNierozliczonych.AutoSize = true;
            this.lbIloscWzNierozliczonych.Location = new System.Drawing.Point(486, 535);
            this.lbIloscWzNierozliczonych.Name = "lbIloscWzNierozliczonych";
            this.lbIloscWzNierozliczonych.Size = new System.Drawing.Size(126, 13);
            this.lbIloscWzNierozliczonych.TabIndex = 49;
            this.lbIloscWzNierozliczonych.Text = "Ilość nierozliczonych Wz:";
            // 
            // btEksportXLS
            // 
            this.btEksportXLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportXLS.Location = new System.Drawing.Point(14, 530);
            this.btEksportXLS.Name = "btEksportXLS";
            this.btEksportXLS.Size = new System.Drawing.Size(89, 23);
            this.btEksportXLS.TabIndex = 50;
            this.btEksportXLS.Text = "Eksport do xls";
            this.btEksportXLS.UseVisualStyleBackColor = true;
            this.btEksportXLS.Click += new System.EventHandler(this.btEksportXLS_Click);
            // 
            // filterTBWz
            // 
            this.filterTBWz.Location = new System.Drawing.Point(78, 101);
            this.filterTBWz.Name = "filterTBWz";
            this.filterTBWz.SelectionStart = 0;
            this.filterTBWz.Size = new System.Drawing.Size(227, 20);
            this.filterTBWz.TabIndex = 19;
            this.filterTBWz.ToolTipEraseText = null;
            this.filterTBWz.Load += new System.EventHandler(this.filterTBWz_Load);
            // 
            // clvWZ
            // 
            this.clvWZ.AllowColumnReorder = true;
            this.clvWZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvWZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWZ.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader5,
            this.containerListViewColumnHeader6,
            this.containerListViewColumnHeader7,
            this.containerListViewColumnHeader8,
            this.containerListViewColumnHeader9,
            this.containerListViewColumnHeader10});
            this.clvWZ.DefaultItemHeight = 20;
            this.clvWZ.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvWZ.FilterTextBox = this.filterTBWz;
            this.clvWZ.GridLineColor = System.Drawing.Color.Silver;
            this.clvWZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvWZ.InactiveColors = false;
            this.clvWZ.KonfigurujKolumny = true;
            this.clvWZ.Location = new System.Drawing.Point(11, 128);
            this.clvWZ.MultipleColumnSort = true;
            this.clvWZ.Name = "clvWZ";
            this.clvWZ.RozmiarStrony = 50;
            this.clvWZ.Size = new System.Drawing.Size(1055, 396);
            this.clvWZ.TabIndex = 18;
            this.clvWZ.ToolTipNaCalejKolumnie = false;
            this.clvWZ.VScrollBarValue = 0;
            this.clvWZ.SelectedItemsChanged += new System.EventHandler(this.clvWZ_SelectedItemsChanged);
            this.clvWZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clvWZ_KeyDown);
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader1.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader1.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader1.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Nr dokumentu / Artykuł";
            this.containerListViewColumnHeader1.Width = 150;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader2.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader2.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader2.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Decimal;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Netto PLN / Cena netto";
            this.containerListViewColumnHeader2.Width = 100;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader3.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader3.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader3.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Decimal;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Vat PLN / Ilość";
            this.containerListViewColumnHeader3.Width = 100;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 3;
            this.containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader4.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader4.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Decimal;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Brutto PLN / Cena netto za szt.";
            this.containerListViewColumnHeader4.Width = 100;
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.DisplayIndex = 4;
            this.containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader5.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader5.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Decimal;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Nierozliczone PLN";
            this.containerListViewColumnHeader5.Width = 100;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.DisplayIndex = 5;
            this.containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader6.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader6.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Date;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Data wystawienia";
            this.containerListViewColumnHeader6.Width = 150;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.DisplayIndex = 6;
            this.containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader7.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader7.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "Obsługa";
            this.containerListViewColumnHeader7.Width = 100;
            // 
            // containerListViewColumnHeader8
            // 
            this.containerListViewColumnHeader8.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader8.CustomSortTag = null;
            this.containerListViewColumnHeader8.DisplayIndex = 7;
            this.containerListViewColumnHeader8.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader8.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader8.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader8.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader8.Tag = null;
            this.containerListViewColumnHeader8.Text = "Docelowo";
            this.containerListViewColumnHeader8.Width = 80;
            // 
            // containerListViewColumnHeader9
            // 
            this.containerListViewColumnHeader9.CustomSortTag = null;
            this.containerListViewColumnHeader9.DisplayIndex = 8;
            this.containerListViewColumnHeader9.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader9.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader9.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader9.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader9.Tag = null;
            this.containerListViewColumnHeader9.Text = "Kontrahent";
            this.containerListViewColumnHeader9.Width = 150;
            // 
            // containerListViewColumnHeader10
            // 
            this.containerListViewColumnHeader10.CustomSortTag = null;
            this.containerListViewColumnHeader10.DisplayIndex = 9;
            this.containerListViewColumnHeader10.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader10.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader10.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader10.Tag = null;
            this.containerListViewColumnHeader10.Text = "Uwagi";
            this.containerListViewColumnHeader10.Width = 300;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExpandCollapseAll});
            this.toolStrip1.Location = new System.Drawing.Point(14, 96);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(61, 29);
            this.toolStrip1.TabIndex = 69;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnExpandCollapseAll
            // 
            this.btnExpandCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExpandCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("btnExpandCollapseAll.Image")));
            this.btnExpandCollapseAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExpandCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExpandCollapseAll.Name = "btnExpandCollapseAll";
            this.btnExpandCollapseAll.Size = new System.Drawing.Size(30, 26);
            this.btnExpandCollapseAll.Text = "Odznacz wszystko";
            this.btnExpandCollapseAll.Click += new System.EventHandler(this.btnExpandCollapseAll_Click);
            // 
            // FmRaportZestawienieWzPozycje
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 565);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btEksportXLS);
            this.Controls.Add(this.tbIloscNierozliczonychWz);
            this.Controls.Add(this.lbIloscWzNierozliczonych);
            this.Controls.Add(this.tbKwotaNierozliczona);
            this.Controls.Add(this.lbSumaNierozliczone);
            this.Controls.Add(this.btEksport);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.filterTBWz);
            this.Controls.Add(this.clvWZ);
            this.Name = "FmRaportZestawienieWzPozycje";
            this.Text = "FmRaportZestawienieWzPozycje";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SelroTro.Komponenty.TreeList.FilterTextBox filterTBWz;
        private SelroTro.Komponenty.TreeList.ContainerListView clvWZ;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Button btWykonaj;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private System.Windows.Forms.CheckBox chbNieprzypisane;
        private System.Windows.Forms.Label lbObsluga;
        private System.Windows.Forms.ComboBox cbObsluga;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbAkcja;
        private System.Windows.Forms.ComboBox cbAkcja;
        private System.Windows.Forms.Button btEksport;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader8;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader9;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader10;
        private System.Windows.Forms.Label lbSumaNierozliczone;
        private System.Windows.Forms.TextBox tbKwotaNierozliczona;
        private System.Windows.Forms.TextBox tbIloscNierozliczonychWz;
        private System.Windows.Forms.Label lbIloscWzNierozliczonych;
        private System.Windows.Forms.Button btEksportXLS;
        private System.Windows.Forms.CheckBox chbDataOd;
        private System.Windows.Forms.RadioButton rbSkrot;
        private System.Windows.Forms.RadioButton rbFIKS;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnExpandCollapseAll;
    }
}
