using System.Windows.Forms;
using SelroTro.FormatkiOgolne;
using SelroTro.Komponenty.TreeList;

namespace SelroTro.Raporty
{
    partial class FmStanyMagazynowe
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButtonZamknij;
        private System.Windows.Forms.Button ButtonObliczRaport;
        private System.Windows.Forms.ComboBox comboboxMagazyny;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkboxTylkoNiezerowe;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboboxMomentStanowMagazynowych;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gbKolumny;
        private System.Windows.Forms.ToolTip toolTipStanyMag;
        private System.Windows.Forms.Button ButtonExportDoCsv;
        private System.Windows.Forms.Button ButtonZapiszWybraneKolumny;
        private Panel panel1;
        private Panel panel3;
        private RadioButton RadioButtonNieaktywne;
        private RadioButton RadioButtonAktywne;
        private RadioButton rbWszystkie;
        private Panel panel2;
        private CheckBox cbPodsum;
        private Label label3;
        private kPrefiks prefiksy;
        private ContainerListView TreeViewAvailableColumns;
        private ContainerListView TreeViewSelectedColumns;
        private Button btUsunZalezny;
        private Button btDodajZalezny;
        private Button btWDol;
        private Button btDoGory;
        private Button btUsunZalWszystkie;
        private Button btDodajZalWszystkie;
        private CheckBox checkboxStanCalkowity;
        private NumericUpDown WartoscStanuCalkowitego;
        private Panel pnlZnakiSpecjalne;
        private CheckBox checkboxZmianaZnakow;
        private CheckBox checkboxStanKupiony;
        private CheckBox checkboxStanKomisowy;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmStanyMagazynowe));
            this.ButtonZamknij = new System.Windows.Forms.Button();
            this.ButtonObliczRaport = new System.Windows.Forms.Button();
            this.comboboxMagazyny = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkboxTylkoNiezerowe = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboboxMomentStanowMagazynowych = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlZnakiSpecjalne = new System.Windows.Forms.Panel();
            this.checkboxZmianaZnakow = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RadioButtonNieaktywne = new System.Windows.Forms.RadioButton();
            this.RadioButtonAktywne = new System.Windows.Forms.RadioButton();
            this.rbWszystkie = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkboxStanCalkowity = new System.Windows.Forms.CheckBox();
            this.WartoscStanuCalkowitego = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbKolumny = new System.Windows.Forms.GroupBox();
            this.btWDol = new System.Windows.Forms.Button();
            this.btDoGory = new System.Windows.Forms.Button();
            this.btUsunZalWszystkie = new System.Windows.Forms.Button();
            this.btDodajZalWszystkie = new System.Windows.Forms.Button();
            this.TreeViewSelectedColumns = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btUsunZalezny = new System.Windows.Forms.Button();
            this.btDodajZalezny = new System.Windows.Forms.Button();
            this.TreeViewAvailableColumns = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.ButtonZapiszWybraneKolumny = new System.Windows.Forms.Button();
            this.toolTipStanyMag = new System.Windows.Forms.ToolTip(this.components);
            this.ButtonExportDoCsv = new System.Windows.Forms.Button();
            this.cbPodsum = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.prefiksy = new SelroTro.FormatkiOgolne.kPrefiks();
            this.checkboxStanKupiony = new System.Windows.Forms.CheckBox();
            this.checkboxStanKomisowy = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.pnlZnakiSpecjalne.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WartoscStanuCalkowitego)).BeginInit();
            this.panel1.SuspendLayout();
            this.gbKolumny.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonZamknij
            // 
            this.ButtonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonZamknij.Location = new System.Drawing.Point(605, 549);
            this.ButtonZamknij.Name = "ButtonZamknij";
            this.ButtonZamknij.Size = new System.Drawing.Size(75, 23);
            this.ButtonZamknij.TabIndex = 3;
            this.ButtonZamknij.Text = "Zamknij";
            this.toolTipStanyMag.SetToolTip(this.ButtonZamknij, "Zamknij");
            this.ButtonZamknij.UseVisualStyleBackColor = true;
            this.ButtonZamknij.Click += new System.EventHandler(this.OnButtonZamknijClick);
            // 
            // ButtonObliczRaport
            // 
            this.ButtonObliczRaport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonObliczRaport.Location = new System.Drawing.Point(524, 549);
            this.ButtonObliczRaport.Name = "ButtonObliczRaport";
            this.ButtonObliczRaport.Size = new System.Drawing.Size(75, 23);
            this.ButtonObliczRaport.TabIndex = 2;
            this.ButtonObliczRaport.Text = "Oblicz";
            this.toolTipStanyMag.SetToolTip(this.ButtonObliczRaport, "Oblicz (wykonaj raport)");
            this.ButtonObliczRaport.UseVisualStyleBackColor = true;
            this.ButtonObliczRaport.Click += new System.EventHandler(this.OnButtonObliczRaportClick);
            // 
            // comboboxMagazyny
            // 
            this.comboboxMagazyny.FormattingEnabled = true;
            this.comboboxMagazyny.Location = new System.Drawing.Point(140, 3);
            this.comboboxMagazyny.Name = "comboboxMagazyny";
            this.comboboxMagazyny.Size = new System.Drawing.Size(148, 21);
            this.comboboxMagazyny.TabIndex = 1;
            this.toolTipStanyMag.SetToolTip(this.comboboxMagazyny, "Numer magazynu");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer Magazynu";
            // 
            // checkboxTylkoNiezerowe
            // 
            this.checkboxTylkoNiezerowe.AutoSize = true;
            this.checkboxTylkoNiezerowe.Checked = true;
            this.checkboxTylkoNiezerowe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxTylkoNiezerowe.Location = new System.Drawing.Point(15, 11);
            this.checkboxTylkoNiezerowe.Name = "checkboxTylkoNiezerowe";
            this.checkboxTylkoNiezerowe.Size = new System.Drawing.Size(103, 17);
            this.checkboxTylkoNiezerowe.TabIndex = 4;
            this.checkboxTylkoNiezerowe.Text = "Tylko niezerowe";
            this.toolTipStanyMag.SetToolTip(this.checkboxTylkoNiezerowe, "Włącz / wyłącz pozycje niezerowe");
            this.checkboxTylkoNiezerowe.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Moment stanów";
            // 
            // comboboxMomentStanowMagazynowych
            // 
            this.comboboxMomentStanowMagazynowych.FormattingEnabled = true;
            this.comboboxMomentStanowMagazynowych.Location = new System.Drawing.Point(140, 33);
            this.comboboxMomentStanowMagazynowych.Name = "comboboxMomentStanowMagazynowych";
            this.comboboxMomentStanowMagazynowych.Size = new System.Drawing.Size(148, 21);
            this.comboboxMomentStanowMagazynowych.TabIndex = 6;
            this.toolTipStanyMag.SetToolTip(this.comboboxMomentStanowMagazynowych, "Wybierz moment stanu raportu");
            this.comboboxMomentStanowMagazynowych.Leave += new System.EventHandler(this.cbStany_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlZnakiSpecjalne);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Location = new System.Drawing.Point(1, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 165);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // pnlZnakiSpecjalne
            // 
            this.pnlZnakiSpecjalne.Controls.Add(this.checkboxZmianaZnakow);
            this.pnlZnakiSpecjalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZnakiSpecjalne.Location = new System.Drawing.Point(3, 136);
            this.pnlZnakiSpecjalne.Name = "pnlZnakiSpecjalne";
            this.pnlZnakiSpecjalne.Size = new System.Drawing.Size(308, 26);
            this.pnlZnakiSpecjalne.TabIndex = 20;
            // 
            // checkboxZmianaZnakow
            // 
            this.checkboxZmianaZnakow.AutoSize = true;
            this.checkboxZmianaZnakow.Location = new System.Drawing.Point(15, 3);
            this.checkboxZmianaZnakow.Name = "checkboxZmianaZnakow";
            this.checkboxZmianaZnakow.Size = new System.Drawing.Size(150, 17);
            this.checkboxZmianaZnakow.TabIndex = 5;
            this.checkboxZmianaZnakow.Text = "Zamiana znaków \".\' na ``,`";
            this.toolTipStanyMag.SetToolTip(this.checkboxZmianaZnakow, "Opcja zamiany \" na ``");
            this.checkboxZmianaZnakow.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.RadioButtonNieaktywne);
            this.panel2.Controls.Add(this.RadioButtonAktywne);
            this.panel2.Controls.Add(this.rbWszystkie);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 106);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(308, 30);
            this.panel2.TabIndex = 19;
            // 
            // RadioButtonNieaktywne
            // 
            this.RadioButtonNieaktywne.AutoSize = true;
            this.RadioButtonNieaktywne.Location = new System.Drawing.Point(198, 6);
            this.RadioButtonNieaktywne.Name = "RadioButtonNieaktywne";
            this.RadioButtonNieaktywne.Size = new System.Drawing.Size(81, 17);
            this.RadioButtonNieaktywne.TabIndex = 2;
            this.RadioButtonNieaktywne.Text = "Nieaktywne";
            this.RadioButtonNieaktywne.UseVisualStyleBackColor = true;
            // 
            // RadioButtonAktywne
            // 
            this.RadioButtonAktywne.AutoSize = true;
            this.RadioButtonAktywne.Location = new System.Drawing.Point(106, 6);
            this.RadioButtonAktywne.Name = "RadioButtonAktywne";
            this.RadioButtonAktywne.Size = new System.Drawing.Size(66, 17);
            this.RadioButtonAktywne.TabIndex = 1;
            this.RadioButtonAktywne.Text = "Aktywne";
            this.RadioButtonAktywne.UseVisualStyleBackColor = true;
            // 
            // rbWszystkie
            // 
            this.rbWszystkie.AutoSize = true;
            this.rbWszystkie.Checked = true;
            this.rbWszystkie.Location = new System.Drawing.Point(15, 6);
            this.rbWszystkie.Name = "rbWszystkie";
            this.rbWszystkie.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkie.TabIndex = 0;
            this.rbWszystkie.TabStop = true;
            this.rbWszystkie.Text = "Wszystkie";
            this.rbWszystkie.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.checkboxStanCalkowity);
            this.panel3.Controls.Add(this.WartoscStanuCalkowitego);
            this.panel3.Controls.Add(this.checkboxTylkoNiezerowe);
            this.panel3.Controls.Add(this.comboboxMomentStanowMagazynowych);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(308, 60);
            this.panel3.TabIndex = 18;
            // 
            // checkboxStanCalkowity
            // 
            this.checkboxStanCalkowity.AutoSize = true;
            this.checkboxStanCalkowity.Location = new System.Drawing.Point(140, 11);
            this.checkboxStanCalkowity.Name = "checkboxStanCalkowity";
            this.checkboxStanCalkowity.Size = new System.Drawing.Size(109, 17);
            this.checkboxStanCalkowity.TabIndex = 8;
            this.checkboxStanCalkowity.Text = "Stan całkowity<=";
            this.checkboxStanCalkowity.UseVisualStyleBackColor = true;
            // 
            // WartoscStanuCalkowitego
            // 
            this.WartoscStanuCalkowitego.Location = new System.Drawing.Point(251, 10);
            this.WartoscStanuCalkowitego.Name = "WartoscStanuCalkowitego";
            this.WartoscStanuCalkowitego.Size = new System.Drawing.Size(37, 20);
            this.WartoscStanuCalkowitego.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboboxMagazyny);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(308, 30);
            this.panel1.TabIndex = 18;
            // 
            // gbKolumny
            // 
            this.gbKolumny.Controls.Add(this.btWDol);
            this.gbKolumny.Controls.Add(this.btDoGory);
            this.gbKolumny.Controls.Add(this.btUsunZalWszystkie);
            this.gbKolumny.Controls.Add(this.btDodajZalWszystkie);
            this.gbKolumny.Controls.Add(this.TreeViewSelectedColumns);
            this.gbKolumny.Controls.Add(this.btUsunZalezny);
            this.gbKolumny.Controls.Add(this.btDodajZalezny);
            this.gbKolumny.Controls.Add(this.TreeViewAvailableColumns);
            this.gbKolumny.Location = new System.Drawing.Point(1, 174);
            this.gbKolumny.Name = "gbKolumny";
            this.gbKolumny.Size = new System.Drawing.Size(679, 369);
            this.gbKolumny.TabIndex = 17;
            this.gbKolumny.TabStop = false;
            this.gbKolumny.Text = "Wybór kolumn";
            // 
            // btWDol
            // 
            this.btWDol.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btWDol.Image = ((System.Drawing.Image)(resources.GetObject("btWDol.Image")));
            this.btWDol.Location = new System.Drawing.Point(644, 156);
            this.btWDol.Name = "btWDol";
            this.btWDol.Size = new System.Drawing.Size(29, 29);
            this.btWDol.TabIndex = 7;
            this.toolTipStanyMag.SetToolTip(this.btWDol, "Usuń wybraną pozycję");
            this.btWDol.UseVisualStyleBackColor = true;
            this.btWDol.Click += new System.EventHandler(this.OnButtonWDolClick);
            // 
            // btDoGory
            // 
            this.btDoGory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btDoGory.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btDoGory.Image = ((System.Drawing.Image)(resources.GetObject("btDoGory.Image")));
            this.btDoGory.Location = new System.Drawing.Point(644, 121);
            this.btDoGory.Name = "btDoGory";
            this.btDoGory.Size = new System.Drawing.Size(29, 29);
            this.btDoGory.TabIndex = 6;
            this.toolTipStanyMag.SetToolTip(this.btDoGory, "Dodaj wybraną pozycję");
            this.btDoGory.UseVisualStyleBackColor = true;
            this.btDoGory.Click += new System.EventHandler(this.btDoGory_Click);
            // 
            // btUsunZalWszystkie
            // 
            this.btUsunZalWszystkie.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btUsunZalWszystkie.Image = ((System.Drawing.Image)(resources.GetObject("btUsunZalWszystkie.Image")));
            this.btUsunZalWszystkie.Location = new System.Drawing.Point(301, 191);
            this.btUsunZalWszystkie.Name = "btUsunZalWszystkie";
            this.btUsunZalWszystkie.Size = new System.Drawing.Size(29, 29);
            this.btUsunZalWszystkie.TabIndex = 4;
            this.toolTipStanyMag.SetToolTip(this.btUsunZalWszystkie, "Usuń wszystkie pozycje");
            this.btUsunZalWszystkie.UseVisualStyleBackColor = true;
            this.btUsunZalWszystkie.Click += new System.EventHandler(this.btUsunZalWszystkie_Click);
            // 
            // btDodajZalWszystkie
            // 
            this.btDodajZalWszystkie.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btDodajZalWszystkie.Image = ((System.Drawing.Image)(resources.GetObject("btDodajZalWszystkie.Image")));
            this.btDodajZalWszystkie.Location = new System.Drawing.Point(301, 86);
            this.btDodajZalWszystkie.Name = "btDodajZalWszystkie";
            this.btDodajZalWszystkie.Size = new System.Drawing.Size(29, 29);
            this.btDodajZalWszystkie.TabIndex = 1;
            this.toolTipStanyMag.SetToolTip(this.btDodajZalWszystkie, "Załaduj wszystkie pozycje");
            this.btDodajZalWszystkie.UseVisualStyleBackColor = true;
            this.btDodajZalWszystkie.Click += new System.EventHandler(this.btDodajZalWszystkie_Click);
            // 
            // TreeViewSelectedColumns
            // 
            this.TreeViewSelectedColumns.AllowColumnReorder = true;
            this.TreeViewSelectedColumns.AllowDrop = true;
            this.TreeViewSelectedColumns.AllowMultiSelect = true;
            this.TreeViewSelectedColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeViewSelectedColumns.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.TreeViewSelectedColumns.ColumnSortColor = System.Drawing.Color.Transparent;
            this.TreeViewSelectedColumns.DefaultItemHeight = 20;
            this.TreeViewSelectedColumns.FilterStronicowanieObslugaWewnetrzna = false;
            this.TreeViewSelectedColumns.FilterTextBox = null;
            this.TreeViewSelectedColumns.GridLineColor = System.Drawing.Color.Gainsboro;
            this.TreeViewSelectedColumns.GridLines = ((SelroTro.Komponenty.TreeList.GridLines)((SelroTro.Komponenty.TreeList.GridLines.Vertical | SelroTro.Komponenty.TreeList.GridLines.Horizontal)));
            this.TreeViewSelectedColumns.InactiveColors = false;
            this.TreeViewSelectedColumns.KonfigurujKolumny = true;
            this.TreeViewSelectedColumns.Location = new System.Drawing.Point(336, 19);
            this.TreeViewSelectedColumns.Name = "TreeViewSelectedColumns";
            this.TreeViewSelectedColumns.RozmiarStrony = 50;
            this.TreeViewSelectedColumns.Size = new System.Drawing.Size(305, 344);
            this.TreeViewSelectedColumns.TabIndex = 5;
            this.toolTipStanyMag.SetToolTip(this.TreeViewSelectedColumns, "Lista wybranych pozycji");
            this.TreeViewSelectedColumns.ToolTipNaCalejKolumnie = false;
            this.TreeViewSelectedColumns.VScrollBarValue = 0;
            this.TreeViewSelectedColumns.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvListaWybranychPol_ItemDrag);
            this.TreeViewSelectedColumns.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvListaWybranychPol_DragDrop);
            this.TreeViewSelectedColumns.DragOver += new System.Windows.Forms.DragEventHandler(this.tvListaWybranychPol_DragOver);
            this.TreeViewSelectedColumns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvListaWybranychPol_MouseDoubleClick);
            // 
            // btUsunZalezny
            // 
            this.btUsunZalezny.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btUsunZalezny.Image = ((System.Drawing.Image)(resources.GetObject("btUsunZalezny.Image")));
            this.btUsunZalezny.Location = new System.Drawing.Point(301, 156);
            this.btUsunZalezny.Name = "btUsunZalezny";
            this.btUsunZalezny.Size = new System.Drawing.Size(29, 29);
            this.btUsunZalezny.TabIndex = 3;
            this.toolTipStanyMag.SetToolTip(this.btUsunZalezny, "Usuń wybraną pozycję");
            this.btUsunZalezny.UseVisualStyleBackColor = true;
            this.btUsunZalezny.Click += new System.EventHandler(this.btUsunZalezny_Click);
            // 
            // btDodajZalezny
            // 
            this.btDodajZalezny.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btDodajZalezny.Image = ((System.Drawing.Image)(resources.GetObject("btDodajZalezny.Image")));
            this.btDodajZalezny.Location = new System.Drawing.Point(301, 121);
            this.btDodajZalezny.Name = "btDodajZalezny";
            this.btDodajZalezny.Size = new System.Drawing.Size(29, 29);
            this.btDodajZalezny.TabIndex = 2;
            this.toolTipStanyMag.SetToolTip(this.btDodajZalezny, "Dodaj wybraną pozycję");
            this.btDodajZalezny.UseVisualStyleBackColor = true;
            this.btDodajZalezny.Click += new System.EventHandler(this.btDodajZalezny_Click);
            // 
            // TreeViewAvailableColumns
            // 
            this.TreeViewAvailableColumns.AllowDrop = true;
            this.TreeViewAvailableColumns.AllowMultiSelect = true;
            this.TreeViewAvailableColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TreeViewAvailableColumns.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.TreeViewAvailableColumns.ColumnSortColor = System.Drawing.Color.Transparent;
            this.TreeViewAvailableColumns.DefaultItemHeight = 20;
            this.TreeViewAvailableColumns.FilterStronicowanieObslugaWewnetrzna = false;
            this.TreeViewAvailableColumns.FilterTextBox = null;
            this.TreeViewAvailableColumns.GridLineColor = System.Drawing.Color.Gainsboro;
            this.TreeViewAvailableColumns.GridLines = ((SelroTro.Komponenty.TreeList.GridLines)((SelroTro.Komponenty.TreeList.GridLines.Vertical | SelroTro.Komponenty.TreeList.GridLines.Horizontal)));
            this.TreeViewAvailableColumns.InactiveColors = false;
            this.TreeViewAvailableColumns.Location = new System.Drawing.Point(6, 19);
            this.TreeViewAvailableColumns.Name = "TreeViewAvailableColumns";
            this.TreeViewAvailableColumns.RozmiarStrony = 50;
            this.TreeViewAvailableColumns.Size = new System.Drawing.Size(289, 344);
            this.TreeViewAvailableColumns.TabIndex = 0;
            this.toolTipStanyMag.SetToolTip(this.TreeViewAvailableColumns, "Lista dostępnych pozycji");
            this.TreeViewAvailableColumns.ToolTipNaCalejKolumnie = false;
            this.TreeViewAvailableColumns.VScrollBarValue = 0;
            this.TreeViewAvailableColumns.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvListaDostepnychPol_ItemDrag);
            this.TreeViewAvailableColumns.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvListaDostepnychPol_DragDrop);
            this.TreeViewAvailableColumns.DragOver += new System.Windows.Forms.DragEventHandler(this.tvListaDostepnychPol_DragOver);
            this.TreeViewAvailableColumns.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvListaDostepnychPol_MouseDoubleClick);
            // 
            // ButtonZapiszWybraneKolumny
            // 
            this.ButtonZapiszWybraneKolumny.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonZapiszWybraneKolumny.Location = new System.Drawing.Point(7, 549);
            this.ButtonZapiszWybraneKolumny.Name = "ButtonZapiszWybraneKolumny";
            this.ButtonZapiszWybraneKolumny.Size = new System.Drawing.Size(143, 23);
            this.ButtonZapiszWybraneKolumny.TabIndex = 0;
            this.ButtonZapiszWybraneKolumny.Text = "Zapisz wybrane kolumny";
            this.ButtonZapiszWybraneKolumny.UseVisualStyleBackColor = true;
            this.ButtonZapiszWybraneKolumny.Click += new System.EventHandler(this.OnButtonZapiszWybraneKolumny);
            // 
            // ButtonExportDoCsv
            // 
            this.ButtonExportDoCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExportDoCsv.Location = new System.Drawing.Point(419, 549);
            this.ButtonExportDoCsv.Name = "ButtonExportDoCsv";
            this.ButtonExportDoCsv.Size = new System.Drawing.Size(99, 23);
            this.ButtonExportDoCsv.TabIndex = 1;
            this.ButtonExportDoCsv.Text = "Eksport do csv";
            this.ButtonExportDoCsv.UseVisualStyleBackColor = true;
            this.ButtonExportDoCsv.Click += new System.EventHandler(this.OnButtonExportDoCsvClick);
            // 
            // cbPodsum
            // 
            this.cbPodsum.AutoSize = true;
            this.cbPodsum.Location = new System.Drawing.Point(326, 24);
            this.cbPodsum.Name = "cbPodsum";
            this.cbPodsum.Size = new System.Drawing.Size(130, 17);
            this.cbPodsum.TabIndex = 18;
            this.cbPodsum.Text = "Pokaż podsumowanie";
            this.cbPodsum.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(323, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "Prefiks";
            // 
            // prefiksy
            // 
            this.prefiksy.BackColor = System.Drawing.Color.Transparent;
            this.prefiksy.Location = new System.Drawing.Point(372, 49);
            this.prefiksy.Name = "prefiksy";
            this.prefiksy.Size = new System.Drawing.Size(270, 24);
            this.prefiksy.TabIndex = 20;
            // 
            // checkboxStanKupiony
            // 
            this.checkboxStanKupiony.AutoSize = true;
            this.checkboxStanKupiony.Checked = true;
            this.checkboxStanKupiony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxStanKupiony.Location = new System.Drawing.Point(326, 71);
            this.checkboxStanKupiony.Name = "checkboxStanKupiony";
            this.checkboxStanKupiony.Size = new System.Drawing.Size(88, 17);
            this.checkboxStanKupiony.TabIndex = 21;
            this.checkboxStanKupiony.Text = "Stan kupiony";
            this.checkboxStanKupiony.UseVisualStyleBackColor = true;
            this.checkboxStanKupiony.CheckedChanged += new System.EventHandler(this.OnCheckboxStanKupiony_CheckedChanged);
            // 
            // checkboxStanKomisowy
            // 
            this.checkboxStanKomisowy.AutoSize = true;
            this.checkboxStanKomisowy.Checked = true;
            this.checkboxStanKomisowy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxStanKomisowy.Location = new System.Drawing.Point(326, 92);
            this.checkboxStanKomisowy.Name = "checkboxStanKomisowy";
            this.checkboxStanKomisowy.Size = new System.Drawing.Size(97, 17);
            this.checkboxStanKomisowy.TabIndex = 22;
            this.checkboxStanKomisowy.Text = "Stan komisowy";
            this.checkboxStanKomisowy.UseVisualStyleBackColor = true;
            this.checkboxStanKomisowy.CheckedChanged += new System.EventHandler(this.OnCheckboxStanKomisowy_CheckedChanged);
            // 
            // FmStanyMagazynowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 581);
            this.Controls.Add(this.checkboxStanKomisowy);
            this.Controls.Add(this.checkboxStanKupiony);
            this.Controls.Add(this.prefiksy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPodsum);
            this.Controls.Add(this.ButtonExportDoCsv);
            this.Controls.Add(this.ButtonZapiszWybraneKolumny);
            this.Controls.Add(this.gbKolumny);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ButtonZamknij);
            this.Controls.Add(this.ButtonObliczRaport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmStanyMagazynowe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stany magazynowe";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmStanyMagazynowe_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.pnlZnakiSpecjalne.ResumeLayout(false);
            this.pnlZnakiSpecjalne.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WartoscStanuCalkowitego)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbKolumny.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
