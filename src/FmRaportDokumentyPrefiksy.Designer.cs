using SelroTro.Komponenty;

namespace SelroTro.Raporty
{
    partial class FmRaportDokumentyPrefiksy
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvFaktury;
        private System.Windows.Forms.ColumnHeader colhFiks;
        private System.Windows.Forms.ColumnHeader colhNumerKsiegowy;
        private System.Windows.Forms.ColumnHeader colhDataWystawienia;
        private System.Windows.Forms.ColumnHeader colhNetto;
        private System.Windows.Forms.ColumnHeader colhVAT;
        private System.Windows.Forms.ColumnHeader colhWalutaSymbol;
        private System.Windows.Forms.ColumnHeader colhTerminPlatnosci;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.ColumnHeader colhSkrotNazwy;
        private System.Windows.Forms.ListView lvListaPrefiksow;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.CheckBox cbPokazFaktury;
        private System.Windows.Forms.Button btOdczytaj;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.CheckBox cbUnijni;
        private System.Windows.Forms.CheckBox cbKrajowi;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbPokazDokPozycje;
        private System.Windows.Forms.CheckBox cbPokazDokNaglowek;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbPokazPDF;
        private System.Windows.Forms.RadioButton rbPokazWProgramie;
        private System.Windows.Forms.CheckBox cbPokazParagony;
        private System.Windows.Forms.CheckBox cbNieunijni;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox cbWybranePrefiksy;
        private System.Windows.Forms.Label lbPrefiksy;
        private System.Windows.Forms.Label lbPrefiksyLab;
        private System.Windows.Forms.Label lbIle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private kLinia kLinia1;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.Button btKontrahent;
        private System.Windows.Forms.CheckBox cbwgFIKS;
        private System.Windows.Forms.CheckBox cbTylkoKontrahent;
        private System.Windows.Forms.ColumnHeader colhWalutaKurs;
        private System.Windows.Forms.ColumnHeader colhTabelaNBP;
        private System.Windows.Forms.ColumnHeader colhTabelaNBPData;
        private System.Windows.Forms.ColumnHeader colhUwagi;
        private System.Windows.Forms.ColumnHeader colhNIP;
        private System.Windows.Forms.Button pbPokazZaznaczone;
        private System.Windows.Forms.Button pbOdznacz;
        private System.Windows.Forms.Button pbZaznacz;
        private System.Windows.Forms.Button btEksportXls;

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
            this.lvFaktury = new System.Windows.Forms.ListView();
            this.colhSkrotNazwy = new System.Windows.Forms.ColumnHeader();
            this.colhFiks = new System.Windows.Forms.ColumnHeader();
            this.colhNIP = new System.Windows.Forms.ColumnHeader();
            this.colhNumerKsiegowy = new System.Windows.Forms.ColumnHeader();
            this.colhDataWystawienia = new System.Windows.Forms.ColumnHeader();
            this.colhNetto = new System.Windows.Forms.ColumnHeader();
            this.colhVAT = new System.Windows.Forms.ColumnHeader();
            this.colhWalutaSymbol = new System.Windows.Forms.ColumnHeader();
            this.colhTerminPlatnosci = new System.Windows.Forms.ColumnHeader();
            this.colhWalutaKurs = new System.Windows.Forms.ColumnHeader();
            this.colhTabelaNBP = new System.Windows.Forms.ColumnHeader();
            this.colhTabelaNBPData = new System.Windows.Forms.ColumnHeader();
            this.colhUwagi = new System.Windows.Forms.ColumnHeader();
            this.btZamknij = new System.Windows.Forms.Button();
            this.lvListaPrefiksow = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pbOdznacz = new System.Windows.Forms.Button();
            this.pbZaznacz = new System.Windows.Forms.Button();
            this.pbPokazZaznaczone = new System.Windows.Forms.Button();
            this.rbPokazPDF = new System.Windows.Forms.RadioButton();
            this.rbPokazWProgramie = new System.Windows.Forms.RadioButton();
            this.cbPokazDokPozycje = new System.Windows.Forms.CheckBox();
            this.cbPokazDokNaglowek = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbTylkoKontrahent = new System.Windows.Forms.CheckBox();
            this.cbwgFIKS = new System.Windows.Forms.CheckBox();
            this.btKontrahent = new System.Windows.Forms.Button();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.label6 = new System.Windows.Forms.Label();
            this.lbPrefiksy = new System.Windows.Forms.Label();
            this.lbPrefiksyLab = new System.Windows.Forms.Label();
            this.lbIle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbNieunijni = new System.Windows.Forms.CheckBox();
            this.cbPokazParagony = new System.Windows.Forms.CheckBox();
            this.cbPokazFaktury = new System.Windows.Forms.CheckBox();
            this.cbKrajowi = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.btOdczytaj = new System.Windows.Forms.Button();
            this.cbUnijni = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cbWybranePrefiksy = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btEksportXls = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvFaktury
            // 
            this.lvFaktury.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colhSkrotNazwy,
            this.colhFiks,
            this.colhNIP,
            this.colhNumerKsiegowy,
            this.colhDataWystawienia,
            this.colhNetto,
            this.colhVAT,
            this.colhWalutaSymbol,
            this.colhTerminPlatnosci,
            this.colhWalutaKurs,
            this.colhTabelaNBP,
            this.colhTabelaNBPData,
            this.colhUwagi});
            this.lvFaktury.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFaktury.FullRowSelect = true;
            this.lvFaktury.GridLines = true;
            this.lvFaktury.HideSelection = false;
            this.lvFaktury.Location = new System.Drawing.Point(0, 0);
            this.lvFaktury.MultiSelect = false;
            this.lvFaktury.Name = "lvFaktury";
            this.lvFaktury.Size = new System.Drawing.Size(744, 357);
            this.lvFaktury.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvFaktury.TabIndex = 4;
            this.lvFaktury.UseCompatibleStateImageBehavior = false;
            this.lvFaktury.View = System.Windows.Forms.View.Details;
            this.lvFaktury.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFaktury_ColumnClick);
            this.lvFaktury.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvFaktury_ItemCheck);
            this.lvFaktury.DoubleClick += new System.EventHandler(this.lvFaktury_DoubleClick);
            // 
            // colhSkrotNazwy
            // 
            this.colhSkrotNazwy.Text = "Skrót nazwy";
            this.colhSkrotNazwy.Width = 126;
            // 
            // colhFiks
            // 
            this.colhFiks.Text = "FIKS";
            this.colhFiks.Width = 73;
            // 
            // colhNIP
            // 
            this.colhNIP.Text = "NIP";
            this.colhNIP.Width = 100;
            // 
            // colhNumerKsiegowy
            // 
            this.colhNumerKsiegowy.Text = "Numer księgowy";
            this.colhNumerKsiegowy.Width = 120;
            // 
            // colhDataWystawienia
            // 
            this.colhDataWystawienia.Text = "Data wystawienia";
            this.colhDataWystawienia.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colhDataWystawienia.Width = 100;
            // 
            // colhNetto
            // 
            this.colhNetto.Text = "Netto";
            this.colhNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colhNetto.Width = 80;
            // 
            // colhVAT
            // 
            this.colhVAT.Text = "VAT";
            this.colhVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colhVAT.Width = 63;
            // 
            // colhWalutaSymbol
            // 
            this.colhWalutaSymbol.Text = "Symbol";
            this.colhWalutaSymbol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colhWalutaSymbol.Width = 49;
            // 
            // colhTerminPlatnosci
            // 
            this.colhTerminPlatnosci.Text = "Termin płatności";
            this.colhTerminPlatnosci.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colhTerminPlatnosci.Width = 100;
            // 
            // colhWalutaKurs
            // 
            this.colhWalutaKurs.Text = "Kurs";
            // 
            // colhTabelaNBP
            // 
            this.colhTabelaNBP.Text = "Tabela NBP ...";
            this.colhTabelaNBP.Width = 100;
            // 
            // colhTabelaNBPData
            // 
            this.colhTabelaNBPData.Text = "... z dnia";
            this.colhTabelaNBPData.Width = 100;
            // 
            // colhUwagi
            // 
            this.colhUwagi.Text = "Uwagi";
            this.colhUwagi.Width = 100;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(805, 18);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 5;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lvListaPrefiksow
            // 
            this.lvListaPrefiksow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvListaPrefiksow.CheckBoxes = true;
            this.lvListaPrefiksow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.lvListaPrefiksow.Enabled = false;
            this.lvListaPrefiksow.Location = new System.Drawing.Point(0, 26);
            this.lvListaPrefiksow.Name = "lvListaPrefiksow";
            this.lvListaPrefiksow.Size = new System.Drawing.Size(136, 331);
            this.lvListaPrefiksow.TabIndex = 13;
            this.lvListaPrefiksow.UseCompatibleStateImageBehavior = false;
            this.lvListaPrefiksow.View = System.Windows.Forms.View.Details;
            this.lvListaPrefiksow.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvListaPrefiksow_ItemChecked);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Prefiksy:";
            this.columnHeader9.Width = 109;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(892, 167);
            this.panel1.TabIndex = 14;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.pbOdznacz);
            this.groupBox2.Controls.Add(this.pbZaznacz);
            this.groupBox2.Controls.Add(this.pbPokazZaznaczone);
            this.groupBox2.Controls.Add(this.rbPokazPDF);
            this.groupBox2.Controls.Add(this.rbPokazWProgramie);
            this.groupBox2.Controls.Add(this.cbPokazDokPozycje);
            this.groupBox2.Controls.Add(this.cbPokazDokNaglowek);
            this.groupBox2.Location = new System.Drawing.Point(631, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 148);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Szczegóły dokumentu";
            // 
            // pbOdznacz
            // 
            this.pbOdznacz.Location = new System.Drawing.Point(171, 20);
            this.pbOdznacz.Name = "pbOdznacz";
            this.pbOdznacz.Size = new System.Drawing.Size(57, 23);
            this.pbOdznacz.TabIndex = 22;
            this.pbOdznacz.Text = "Odznacz";
            this.pbOdznacz.UseVisualStyleBackColor = true;
            this.pbOdznacz.Click += new System.EventHandler(this.pbOdznacz_Click);
            // 
            // pbZaznacz
            // 
            this.pbZaznacz.Location = new System.Drawing.Point(111, 20);
            this.pbZaznacz.Name = "pbZaznacz";
            this.pbZaznacz.Size = new System.Drawing.Size(59, 23);
            this.pbZaznacz.TabIndex = 21;
            this.pbZaznacz.Text = "Zaznacz";
            this.pbZaznacz.UseVisualStyleBackColor = true;
            this.pbZaznacz.Click += new System.EventHandler(this.pbZaznacz_Click);
            // 
            // pbPokazZaznaczone
            // 
            this.pbPokazZaznaczone.Location = new System.Drawing.Point(111, 43);
            this.pbPokazZaznaczone.Name = "pbPokazZaznaczone";
            this.pbPokazZaznaczone.Size = new System.Drawing.Size(117, 23);
            this.pbPokazZaznaczone.TabIndex = 20;
            this.pbPokazZaznaczone.Text = "Pokaż zaznaczone";
            this.pbPokazZaznaczone.UseVisualStyleBackColor = true;
            this.pbPokazZaznaczone.Click += new System.EventHandler(this.pbPokazZaznaczone_Click);
            // 
            // rbPokazPDF
            // 
            this.rbPokazPDF.AutoSize = true;
            this.rbPokazPDF.Checked = true;
            this.rbPokazPDF.Location = new System.Drawing.Point(6, 21);
            this.rbPokazPDF.Name = "rbPokazPDF";
            this.rbPokazPDF.Size = new System.Drawing.Size(78, 17);
            this.rbPokazPDF.TabIndex = 19;
            this.rbPokazPDF.TabStop = true;
            this.rbPokazPDF.Text = "pokaż PDF";
            this.rbPokazPDF.UseVisualStyleBackColor = true;
            this.rbPokazPDF.CheckedChanged += new System.EventHandler(this.rbPokazPDF_CheckedChanged);
            // 
            // rbPokazWProgramie
            // 
            this.rbPokazWProgramie.AutoSize = true;
            this.rbPokazWProgramie.Location = new System.Drawing.Point(6, 75);
            this.rbPokazWProgramie.Name = "rbPokazWProgramie";
            this.rbPokazWProgramie.Size = new System.Drawing.Size(114, 17);
            this.rbPokazWProgramie.TabIndex = 18;
            this.rbPokazWProgramie.TabStop = true;
            this.rbPokazWProgramie.Text = "pokaż w programie";
            this.rbPokazWProgramie.UseVisualStyleBackColor = true;
            this.rbPokazWProgramie.CheckedChanged += new System.EventHandler(this.rbPokazWProgramie_CheckedChanged);
            // 
            // cbPokazDokPozycje
            // 
            this.cbPokazDokPozycje.AutoSize = true;
            this.cbPokazDokPozycje.Checked = true;
            this.cbPokazDokPozycje.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPokazDokPozycje.Location = new System.Drawing.Point(73, 122);
            this.cbPokazDokPozycje.Name = "cbPokazDokPozycje";
            this.cbPokazDokPozycje.Size = new System.Drawing.Size(150, 17);
            this.cbPokazDokPozycje.TabIndex = 17;
            this.cbPokazDokPozycje.Text = "pokaż pozycje dokumentu";
            this.cbPokazDokPozycje.UseVisualStyleBackColor = true;
            // 
            // cbPokazDokNaglowek
            // 
            this.cbPokazDokNaglowek.AutoSize = true;
            this.cbPokazDokNaglowek.Checked = true;
            this.cbPokazDokNaglowek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPokazDokNaglowek.Location = new System.Drawing.Point(73, 99);
            this.cbPokazDokNaglowek.Name = "cbPokazDokNaglowek";
            this.cbPokazDokNaglowek.Size = new System.Drawing.Size(162, 17);
            this.cbPokazDokNaglowek.TabIndex = 16;
            this.cbPokazDokNaglowek.Text = "pokaż nagłówek dokumentu";
            this.cbPokazDokNaglowek.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbTylkoKontrahent);
            this.groupBox1.Controls.Add(this.cbwgFIKS);
            this.groupBox1.Controls.Add(this.btKontrahent);
            this.groupBox1.Controls.Add(this.edKontrahent);
            this.groupBox1.Controls.Add(this.kLinia1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lbPrefiksy);
            this.groupBox1.Controls.Add(this.lbPrefiksyLab);
            this.groupBox1.Controls.Add(this.lbIle);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cbNieunijni);
            this.groupBox1.Controls.Add(this.cbPokazParagony);
            this.groupBox1.Controls.Add(this.cbPokazFaktury);
            this.groupBox1.Controls.Add(this.cbKrajowi);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.edDataOd);
            this.groupBox1.Controls.Add(this.edDataDo);
            this.groupBox1.Controls.Add(this.btOdczytaj);
            this.groupBox1.Controls.Add(this.cbUnijni);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 11);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(613, 149);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Lista dokumentów";
            // 
            // cbTylkoKontrahent
            // 
            this.cbTylkoKontrahent.AutoSize = true;
            this.cbTylkoKontrahent.Location = new System.Drawing.Point(85, 47);
            this.cbTylkoKontrahent.Name = "cbTylkoKontrahent";
            this.cbTylkoKontrahent.Size = new System.Drawing.Size(15, 14);
            this.cbTylkoKontrahent.TabIndex = 29;
            this.cbTylkoKontrahent.UseVisualStyleBackColor = true;
            this.cbTylkoKontrahent.Click += new System.EventHandler(this.cbTylkoKontrahent_Click);
            // 
            // cbwgFIKS
            // 
            this.cbwgFIKS.AutoSize = true;
            this.cbwgFIKS.Location = new System.Drawing.Point(393, 47);
            this.cbwgFIKS.Name = "cbwgFIKS";
            this.cbwgFIKS.Size = new System.Drawing.Size(104, 17);
            this.cbwgFIKS.TabIndex = 28;
            this.cbwgFIKS.Text = "wg numeru FIKS";
            this.cbwgFIKS.UseVisualStyleBackColor = true;
            // 
            // btKontrahent
            // 
            this.btKontrahent.Location = new System.Drawing.Point(357, 43);
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(30, 22);
            this.btKontrahent.TabIndex = 27;
            this.btKontrahent.Text = "F3";
            this.btKontrahent.UseVisualStyleBackColor = true;
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // edKontrahent
            // 
            this.edKontrahent.BackColor = System.Drawing.SystemColors.ControlLight;
            this.edKontrahent.Enabled = false;
            this.edKontrahent.Location = new System.Drawing.Point(106, 44);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new System.Drawing.Size(252, 20);
            this.edKontrahent.TabIndex = 26;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(6, 120);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(600, 1);
            this.kLinia1.TabIndex = 25;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 47);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 24;
            this.label6.Text = "Kontrahent:";
            // 
            // lbPrefiksy
            // 
            this.lbPrefiksy.AutoSize = true;
            this.lbPrefiksy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPrefiksy.Location = new System.Drawing.Point(231, 126);
            this.lbPrefiksy.Name = "lbPrefiksy";
            this.lbPrefiksy.Size = new System.Drawing.Size(11, 13);
            this.lbPrefiksy.TabIndex = 23;
            this.lbPrefiksy.Text = "-";
            // 
            // lbPrefiksyLab
            // 
            this.lbPrefiksyLab.AutoSize = true;
            this.lbPrefiksyLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPrefiksyLab.Location = new System.Drawing.Point(171, 126);
            this.lbPrefiksyLab.Name = "lbPrefiksyLab";
            this.lbPrefiksyLab.Size = new System.Drawing.Size(56, 13);
            this.lbPrefiksyLab.TabIndex = 22;
            this.lbPrefiksyLab.Text = "Prefiksy:";
            // 
            // lbIle
            // 
            this.lbIle.AutoSize = true;
            this.lbIle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbIle.Location = new System.Drawing.Point(96, 126);
            this.lbIle.Name = "lbIle";
            this.lbIle.Size = new System.Drawing.Size(14, 13);
            this.lbIle.TabIndex = 21;
            this.lbIle.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.Location = new System.Drawing.Point(3, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Załadowano:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Dokumenty:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Kontrahenci:";
            // 
            // cbNieunijni
            // 
            this.cbNieunijni.AutoSize = true;
            this.cbNieunijni.Checked = true;
            this.cbNieunijni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNieunijni.Location = new System.Drawing.Point(285, 95);
            this.cbNieunijni.Name = "cbNieunijni";
            this.cbNieunijni.Size = new System.Drawing.Size(64, 17);
            this.cbNieunijni.TabIndex = 17;
            this.cbNieunijni.Text = "nieunijni";
            this.cbNieunijni.UseVisualStyleBackColor = true;
            // 
            // cbPokazParagony
            // 
            this.cbPokazParagony.AutoSize = true;
            this.cbPokazParagony.Location = new System.Drawing.Point(189, 72);
            this.cbPokazParagony.Name = "cbPokazParagony";
            this.cbPokazParagony.Size = new System.Drawing.Size(70, 17);
            this.cbPokazParagony.TabIndex = 16;
            this.cbPokazParagony.Text = "paragony";
            this.cbPokazParagony.UseVisualStyleBackColor = true;
            // 
            // cbPokazFaktury
            // 
            this.cbPokazFaktury.AutoSize = true;
            this.cbPokazFaktury.Checked = true;
            this.cbPokazFaktury.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPokazFaktury.Enabled = false;
            this.cbPokazFaktury.Location = new System.Drawing.Point(85, 72);
            this.cbPokazFaktury.Name = "cbPokazFaktury";
            this.cbPokazFaktury.Size = new System.Drawing.Size(98, 17);
            this.cbPokazFaktury.TabIndex = 15;
            this.cbPokazFaktury.Text = "faktury/korekty";
            this.cbPokazFaktury.UseVisualStyleBackColor = true;
            // 
            // cbKrajowi
            // 
            this.cbKrajowi.AutoSize = true;
            this.cbKrajowi.Checked = true;
            this.cbKrajowi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbKrajowi.Location = new System.Drawing.Point(85, 95);
            this.cbKrajowi.Name = "cbKrajowi";
            this.cbKrajowi.Size = new System.Drawing.Size(59, 17);
            this.cbKrajowi.TabIndex = 13;
            this.cbKrajowi.Text = "krajowi";
            this.cbKrajowi.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Data od:";
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(85, 17);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(187, 20);
            this.edDataOd.TabIndex = 11;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(336, 17);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(187, 20);
            this.edDataDo.TabIndex = 12;
            // 
            // btOdczytaj
            // 
            this.btOdczytaj.Location = new System.Drawing.Point(405, 91);
            this.btOdczytaj.Name = "btOdczytaj";
            this.btOdczytaj.Size = new System.Drawing.Size(118, 23);
            this.btOdczytaj.TabIndex = 0;
            this.btOdczytaj.Text = "Zaladuj dokumenty";
            this.btOdczytaj.UseVisualStyleBackColor = true;
            this.btOdczytaj.Click += new System.EventHandler(this.btOdczytaj_Click);
            // 
            // cbUnijni
            // 
            this.cbUnijni.AutoSize = true;
            this.cbUnijni.Checked = true;
            this.cbUnijni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUnijni.Location = new System.Drawing.Point(189, 95);
            this.cbUnijni.Name = "cbUnijni";
            this.cbUnijni.Size = new System.Drawing.Size(50, 17);
            this.cbUnijni.TabIndex = 14;
            this.cbUnijni.Text = "unijni";
            this.cbUnijni.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(282, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Data do:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.cbWybranePrefiksy);
            this.panel2.Controls.Add(this.lvListaPrefiksow);
            this.panel2.Location = new System.Drawing.Point(753, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(136, 357);
            this.panel2.TabIndex = 15;
            // 
            // cbWybranePrefiksy
            // 
            this.cbWybranePrefiksy.AutoSize = true;
            this.cbWybranePrefiksy.Location = new System.Drawing.Point(5, 3);
            this.cbWybranePrefiksy.Name = "cbWybranePrefiksy";
            this.cbWybranePrefiksy.Size = new System.Drawing.Size(105, 17);
            this.cbWybranePrefiksy.TabIndex = 14;
            this.cbWybranePrefiksy.Text = "wybrane prefiksy";
            this.cbWybranePrefiksy.UseVisualStyleBackColor = true;
            this.cbWybranePrefiksy.CheckStateChanged += new System.EventHandler(this.cbWybranePrefiksy_CheckStateChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btEksportXls);
            this.panel3.Controls.Add(this.btZamknij);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 530);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(892, 53);
            this.panel3.TabIndex = 16;
            // 
            // btEksportXls
            // 
            this.btEksportXls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportXls.Location = new System.Drawing.Point(12, 18);
            this.btEksportXls.Name = "btEksportXls";
            this.btEksportXls.Size = new System.Drawing.Size(85, 23);
            this.btEksportXls.TabIndex = 6;
            this.btEksportXls.Text = "Eksport do xls";
            this.btEksportXls.UseVisualStyleBackColor = true;
            this.btEksportXls.Click += new System.EventHandler(this.btEksportXls_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.lvFaktury);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(744, 357);
            this.panel4.TabIndex = 17;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.panel4);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 167);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(892, 363);
            this.panel5.TabIndex = 18;
            // 
            // FmRaportDokumentyPrefiksy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 583);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(900, 450);
            this.Name = "FmRaportDokumentyPrefiksy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport dokumenty wg prefiksów";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmRaportDokumentyPrefiksy_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmRaportDokumentyPrefiksy_KeyDown);
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
