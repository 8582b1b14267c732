namespace SelroTro.Raporty
{
    partial class FmArtSprzedazDzien
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmArtSprzedazDzien));
            this.btZamknij = new System.Windows.Forms.Button();
            this.btEksportCSV = new System.Windows.Forms.Button();
            this.btZamow = new System.Windows.Forms.Button();
            this.tvArtykuly = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiEdytuj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiArtykul = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiStanMinMax = new System.Windows.Forms.ToolStripMenuItem();
            this.lbMagazyn = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.btZaladuj = new System.Windows.Forms.Button();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.ucOpcjeArt = new SelroTro.FormatkiOgolne.UcOpcjePodgladuArtykulu();
            this.btDokumenty = new System.Windows.Forms.ToolStripButton();
            this.btArtykul = new System.Windows.Forms.ToolStripButton();
            this.tsbKatalog = new System.Windows.Forms.ToolStripButton();
            this.btStanMinMax = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btZaznacz = new System.Windows.Forms.ToolStripButton();
            this.btOdznacz = new System.Windows.Forms.ToolStripButton();
            this.cbMM = new System.Windows.Forms.CheckBox();
            this.cbWZ = new System.Windows.Forms.CheckBox();
            this.cbSprzedaz = new System.Windows.Forms.CheckBox();
            this.cbWZNieprzypisane = new System.Windows.Forms.CheckBox();
            this.cmiDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.ucOpcjeArt.SuspendLayout();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(1047, 629);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btEksportCSV
            // 
            this.btEksportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportCSV.Location = new System.Drawing.Point(12, 629);
            this.btEksportCSV.Name = "btEksportCSV";
            this.btEksportCSV.Size = new System.Drawing.Size(95, 23);
            this.btEksportCSV.TabIndex = 1;
            this.btEksportCSV.Text = "eksport do csv";
            this.btEksportCSV.UseVisualStyleBackColor = true;
            this.btEksportCSV.Click += new System.EventHandler(this.btEksportCSV_Click);
            // 
            // btZamow
            // 
            this.btZamow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamow.Location = new System.Drawing.Point(966, 629);
            this.btZamow.Name = "btZamow";
            this.btZamow.Size = new System.Drawing.Size(75, 23);
            this.btZamow.TabIndex = 2;
            this.btZamow.Text = "Zamow";
            this.btZamow.UseVisualStyleBackColor = true;
            this.btZamow.Click += new System.EventHandler(this.btZamow_Click);
            // 
            // tvArtykuly
            // 
            this.tvArtykuly.AllowColumnReorder = true;
            this.tvArtykuly.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvArtykuly.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvArtykuly.CheckedListView = true;
            this.tvArtykuly.DefaultItemHeight = 20;
            this.tvArtykuly.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvArtykuly.FilterTextBox = this.filterTextBox1;
            this.tvArtykuly.GridLineColor = System.Drawing.Color.Silver;
            this.tvArtykuly.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvArtykuly.InactiveColors = false;
            this.tvArtykuly.ItemContextMenu = this.contextMenuStrip1;
            this.tvArtykuly.KonfigurujKolumny = true;
            this.tvArtykuly.Location = new System.Drawing.Point(12, 67);
            this.tvArtykuly.Name = "tvArtykuly";
            this.tvArtykuly.RozmiarStrony = 50;
            this.tvArtykuly.Size = new System.Drawing.Size(1110, 556);
            this.tvArtykuly.TabIndex = 3;
            this.tvArtykuly.ToolTipNaCalejKolumnie = false;
            this.tvArtykuly.VScrollBarValue = 0;
            this.tvArtykuly.SelectedItemsChanged += new System.EventHandler(this.tvArtykuly_SelectedItemsChanged);
            this.tvArtykuly.DoubleClick += new System.EventHandler(this.tvArtykuly_DoubleClick);
            this.tvArtykuly.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvArtykuly_KeyDown);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 38);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(128, 20);
            this.filterTextBox1.TabIndex = 4;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiEdytuj,
            this.cmiArtykul,
            this.cmiStanMinMax,
            this.cmiDokumenty});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 114);
            // 
            // cmiEdytuj
            // 
            this.cmiEdytuj.Name = "cmiEdytuj";
            this.cmiEdytuj.Size = new System.Drawing.Size(180, 22);
            this.cmiEdytuj.Text = "edytuj";
            this.cmiEdytuj.Click += new System.EventHandler(this.cmiEdytuj_Click);
            // 
            // cmiArtykul
            // 
            this.cmiArtykul.Name = "cmiArtykul";
            this.cmiArtykul.Size = new System.Drawing.Size(180, 22);
            this.cmiArtykul.Text = "artykul";
            this.cmiArtykul.Click += new System.EventHandler(this.cmiArtykul_Click);
            // 
            // cmiStanMinMax
            // 
            this.cmiStanMinMax.Name = "cmiStanMinMax";
            this.cmiStanMinMax.Size = new System.Drawing.Size(180, 22);
            this.cmiStanMinMax.Text = "magazyn";
            this.cmiStanMinMax.Click += new System.EventHandler(this.cmiStanMinMax_Click);
            // 
            // lbMagazyn
            // 
            this.lbMagazyn.AutoSize = true;
            this.lbMagazyn.Location = new System.Drawing.Point(442, 45);
            this.lbMagazyn.Name = "lbMagazyn";
            this.lbMagazyn.Size = new System.Drawing.Size(49, 13);
            this.lbMagazyn.TabIndex = 7;
            this.lbMagazyn.Text = "magazyn";
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(502, 41);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(128, 21);
            this.cbMagazyn.TabIndex = 8;
            // 
            // btZaladuj
            // 
            this.btZaladuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btZaladuj.Location = new System.Drawing.Point(1047, 38);
            this.btZaladuj.Name = "btZaladuj";
            this.btZaladuj.Size = new System.Drawing.Size(75, 23);
            this.btZaladuj.TabIndex = 9;
            this.btZaladuj.Text = "zaladuj";
            this.btZaladuj.UseVisualStyleBackColor = true;
            this.btZaladuj.Click += new System.EventHandler(this.btZaladuj_Click);
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(648, 45);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(28, 13);
            this.lbDataDo.TabIndex = 10;
            this.lbDataDo.Text = "data";
            // 
            // edDataDo
            // 
            this.edDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataDo.Location = new System.Drawing.Point(702, 42);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(105, 20);
            this.edDataDo.TabIndex = 11;
            // 
            // edDataOd
            // 
            this.edDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataOd.Location = new System.Drawing.Point(702, 12);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(105, 20);
            this.edDataOd.TabIndex = 17;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(648, 15);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(28, 13);
            this.lbDataOd.TabIndex = 16;
            this.lbDataOd.Text = "data";
            // 
            // ucOpcjeArt
            // 
            this.ucOpcjeArt.Dock = System.Windows.Forms.DockStyle.None;
            this.ucOpcjeArt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDokumenty,
            this.btArtykul,
            this.tsbKatalog,
            this.btStanMinMax,
            this.toolStripSeparator1,
            this.btZaznacz,
            this.btOdznacz});
            this.ucOpcjeArt.Location = new System.Drawing.Point(143, 30);
            this.ucOpcjeArt.Name = "ucOpcjeArt";
            this.ucOpcjeArt.Size = new System.Drawing.Size(296, 33);
            this.ucOpcjeArt.TabIndex = 15;
            this.ucOpcjeArt.Text = "ucOpcjePodgladuArtykulu1";
            // 
            // btDokumenty
            // 
            this.btDokumenty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btDokumenty.Image = ((System.Drawing.Image)(resources.GetObject("btDokumenty.Image")));
            this.btDokumenty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btDokumenty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btDokumenty.Name = "btDokumenty";
            this.btDokumenty.Size = new System.Drawing.Size(30, 30);
            this.btDokumenty.Text = "Dokumenty";
            this.btDokumenty.Click += new System.EventHandler(this.btDokumenty_Click);
            // 
            // btArtykul
            // 
            this.btArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btArtykul.Image = ((System.Drawing.Image)(resources.GetObject("btArtykul.Image")));
            this.btArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btArtykul.Name = "btArtykul";
            this.btArtykul.Size = new System.Drawing.Size(30, 30);
            this.btArtykul.Text = "Artykuł";
            this.btArtykul.Click += new System.EventHandler(this.tsbArtykul_Click);
            // 
            // tsbKatalog
            // 
            this.tsbKatalog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbKatalog.Image = ((System.Drawing.Image)(resources.GetObject("tsbKatalog.Image")));
            this.tsbKatalog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbKatalog.Name = "tsbKatalog";
            this.tsbKatalog.Size = new System.Drawing.Size(23, 30);
            this.tsbKatalog.Text = "Katalog szczegóły";
            this.tsbKatalog.Click += new System.EventHandler(this.tsbKatalog_Click);
            // 
            // btStanMinMax
            // 
            this.btStanMinMax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btStanMinMax.Image = ((System.Drawing.Image)(resources.GetObject("btStanMinMax.Image")));
            this.btStanMinMax.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btStanMinMax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btStanMinMax.Name = "btStanMinMax";
            this.btStanMinMax.Size = new System.Drawing.Size(30, 30);
            this.btStanMinMax.Text = "toolStripButton1";
            this.btStanMinMax.Click += new System.EventHandler(this.btStanMinMax_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // btZaznacz
            // 
            this.btZaznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btZaznacz.Image = ((System.Drawing.Image)(resources.GetObject("btZaznacz.Image")));
            this.btZaznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btZaznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btZaznacz.Name = "btZaznacz";
            this.btZaznacz.Size = new System.Drawing.Size(30, 30);
            this.btZaznacz.Text = "toolStripButton1";
            this.btZaznacz.Click += new System.EventHandler(this.btZaznacz_Click);
            // 
            // btOdznacz
            // 
            this.btOdznacz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btOdznacz.Image = ((System.Drawing.Image)(resources.GetObject("btOdznacz.Image")));
            this.btOdznacz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btOdznacz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOdznacz.Name = "btOdznacz";
            this.btOdznacz.Size = new System.Drawing.Size(30, 30);
            this.btOdznacz.Text = "toolStripButton1";
            this.btOdznacz.Click += new System.EventHandler(this.btOdznacz_Click);
            // 
            // cbMM
            // 
            this.cbMM.AutoSize = true;
            this.cbMM.Location = new System.Drawing.Point(832, 44);
            this.cbMM.Name = "cbMM";
            this.cbMM.Size = new System.Drawing.Size(42, 17);
            this.cbMM.TabIndex = 12;
            this.cbMM.Text = "mm";
            this.cbMM.UseVisualStyleBackColor = true;
            this.cbMM.CheckedChanged += new System.EventHandler(this.cbMM_CheckedChanged);
            // 
            // cbWZ
            // 
            this.cbWZ.AutoSize = true;
            this.cbWZ.Location = new System.Drawing.Point(889, 43);
            this.cbWZ.Name = "cbWZ";
            this.cbWZ.Size = new System.Drawing.Size(33, 17);
            this.cbWZ.TabIndex = 13;
            this.cbWZ.Text = "lz";
            this.cbWZ.UseVisualStyleBackColor = true;
            this.cbWZ.CheckedChanged += new System.EventHandler(this.cbWZ_CheckedChanged);
            // 
            // cbSprzedaz
            // 
            this.cbSprzedaz.AutoSize = true;
            this.cbSprzedaz.Location = new System.Drawing.Point(940, 43);
            this.cbSprzedaz.Name = "cbSprzedaz";
            this.cbSprzedaz.Size = new System.Drawing.Size(68, 17);
            this.cbSprzedaz.TabIndex = 14;
            this.cbSprzedaz.Text = "sprzedaz";
            this.cbSprzedaz.UseVisualStyleBackColor = true;
            this.cbSprzedaz.CheckedChanged += new System.EventHandler(this.cbSprzedaz_CheckedChanged);
            // 
            // cbWZNieprzypisane
            // 
            this.cbWZNieprzypisane.AutoSize = true;
            this.cbWZNieprzypisane.Location = new System.Drawing.Point(832, 13);
            this.cbWZNieprzypisane.Name = "cbWZNieprzypisane";
            this.cbWZNieprzypisane.Size = new System.Drawing.Size(100, 17);
            this.cbWZNieprzypisane.TabIndex = 18;
            this.cbWZNieprzypisane.Text = "lz nieprzypisane";
            this.cbWZNieprzypisane.UseVisualStyleBackColor = true;
            this.cbWZNieprzypisane.CheckedChanged += new System.EventHandler(this.cbWZNieprzypisane_CheckedChanged);
            // 
            // cmiDokumenty
            // 
            this.cmiDokumenty.Name = "cmiDokumenty";
            this.cmiDokumenty.Size = new System.Drawing.Size(180, 22);
            this.cmiDokumenty.Text = "dokumenty";
            this.cmiDokumenty.Click += new System.EventHandler(this.dokumentyToolStripMenuItem_Click);
            // 
            // FmArtSprzedazDzien
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1134, 664);
            this.Controls.Add(this.cbWZNieprzypisane);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.lbDataOd);
            this.Controls.Add(this.ucOpcjeArt);
            this.Controls.Add(this.cbSprzedaz);
            this.Controls.Add(this.cbWZ);
            this.Controls.Add(this.cbMM);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.btZaladuj);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.lbMagazyn);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.tvArtykuly);
            this.Controls.Add(this.btZamow);
            this.Controls.Add(this.btEksportCSV);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmArtSprzedazDzien";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport sprzedaży artykułów na dzień";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmArtSprzedazDzien_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmArtSprzedazDzien_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ucOpcjeArt.ResumeLayout(false);
            this.ucOpcjeArt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btEksportCSV;
        private System.Windows.Forms.Button btZamow;
        private SelroTro.Komponenty.TreeList.ContainerListView tvArtykuly;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Label lbMagazyn;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Button btZaladuj;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmiEdytuj;
        private System.Windows.Forms.ToolStripMenuItem cmiArtykul;
        private SelroTro.FormatkiOgolne.UcOpcjePodgladuArtykulu ucOpcjeArt;
        private System.Windows.Forms.ToolStripButton btArtykul;
        private System.Windows.Forms.ToolStripButton btZaznacz;
        private System.Windows.Forms.ToolStripButton btOdznacz;
        private System.Windows.Forms.ToolStripButton btStanMinMax;
        private System.Windows.Forms.ToolStripMenuItem cmiStanMinMax;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label lbDataOd;
        private System.Windows.Forms.ToolStripButton btDokumenty;
        private System.Windows.Forms.CheckBox cbMM;
        private System.Windows.Forms.CheckBox cbWZ;
        private System.Windows.Forms.CheckBox cbSprzedaz;
        private System.Windows.Forms.CheckBox cbWZNieprzypisane;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbKatalog;
        private System.Windows.Forms.ToolStripMenuItem cmiDokumenty;
    }
}
