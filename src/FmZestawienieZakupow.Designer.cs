namespace SelroTro.Raporty
{
    partial class FmZestawienieZakupow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmZestawienieZakupow));
            this.chbDostawca = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chbPrefiks = new System.Windows.Forms.CheckBox();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.cbTypDaty = new System.Windows.Forms.ComboBox();
            this.btGeneruj = new System.Windows.Forms.Button();
            this.chbSumaWPln = new System.Windows.Forms.CheckBox();
            this.chbBezRegeneracji = new System.Windows.Forms.CheckBox();
            this.chbTylkoPodsumowanie = new System.Windows.Forms.CheckBox();
            this.btCSV = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.prefiksy = new SelroTro.FormatkiOgolne.kPrefiks();
            this.kliniaManagerUzytId = new SelroTro.Komponenty.kLinia();
            this.pnlTylkoMojeArtykuly = new System.Windows.Forms.Panel();
            this.chTylkoMoje = new System.Windows.Forms.CheckBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btWczytajKontr = new System.Windows.Forms.Button();
            this.btZapiszKontr = new System.Windows.Forms.Button();
            this.lvKontrahent = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btUsunKontr = new System.Windows.Forms.Button();
            this.btKontrahent = new System.Windows.Forms.Button();
            this.kLinia3 = new SelroTro.Komponenty.kLinia();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chbFaDost = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.uslugiCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTylkoMojeArtykuly.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbDostawca
            // 
            this.chbDostawca.AutoSize = true;
            this.chbDostawca.Location = new System.Drawing.Point(14, 0);
            this.chbDostawca.Name = "chbDostawca";
            this.chbDostawca.Size = new System.Drawing.Size(74, 17);
            this.chbDostawca.TabIndex = 46;
            this.chbDostawca.Text = "Dostawca";
            this.chbDostawca.UseVisualStyleBackColor = true;
            this.chbDostawca.CheckedChanged += new System.EventHandler(this.chbDostawca_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 44;
            this.label6.Text = "Data od";
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Location = new System.Drawing.Point(14, 109);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.Size = new System.Drawing.Size(58, 17);
            this.chbPrefiks.TabIndex = 43;
            this.chbPrefiks.Text = "Prefiks";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new System.EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(79, 5);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(139, 20);
            this.edDataOd.TabIndex = 41;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "Data do";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(79, 32);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(139, 20);
            this.edDataDo.TabIndex = 47;
            // 
            // cbTypDaty
            // 
            this.cbTypDaty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypDaty.FormattingEnabled = true;
            this.cbTypDaty.Items.AddRange(new object[] {
            def_sWgDatyZakupu,
            "Data przyjęcia PZ"});
            this.cbTypDaty.Location = new System.Drawing.Point(13, 67);
            this.cbTypDaty.Name = "cbTypDaty";
            this.cbTypDaty.Size = new System.Drawing.Size(205, 21);
            this.cbTypDaty.TabIndex = 50;
            // 
            // btGeneruj
            // 
            this.btGeneruj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btGeneruj.Location = new System.Drawing.Point(273, 440);
            this.btGeneruj.Name = "btGeneruj";
            this.btGeneruj.Size = new System.Drawing.Size(75, 23);
            this.btGeneruj.TabIndex = 51;
            this.btGeneruj.Text = "Generuj";
            this.btGeneruj.UseVisualStyleBackColor = true;
            this.btGeneruj.Click += new System.EventHandler(this.btGeneruj_Click);
            // 
            // chbSumaWPln
            // 
            this.chbSumaWPln.AutoSize = true;
            this.chbSumaWPln.Location = new System.Drawing.Point(18, 58);
            this.chbSumaWPln.Name = "chbSumaWPln";
            this.chbSumaWPln.Size = new System.Drawing.Size(145, 17);
            this.chbSumaWPln.TabIndex = 56;
            this.chbSumaWPln.Text = "Suma w zakupów w PLN";
            this.chbSumaWPln.UseVisualStyleBackColor = true;
            // 
            // chbBezRegeneracji
            // 
            this.chbBezRegeneracji.AutoSize = true;
            this.chbBezRegeneracji.Location = new System.Drawing.Point(18, 12);
            this.chbBezRegeneracji.Name = "chbBezRegeneracji";
            this.chbBezRegeneracji.Size = new System.Drawing.Size(172, 17);
            this.chbBezRegeneracji.TabIndex = 56;
            this.chbBezRegeneracji.Text = "Bez wkładów regeneracyjnych";
            this.chbBezRegeneracji.UseVisualStyleBackColor = true;
            // 
            // chbTylkoPodsumowanie
            // 
            this.chbTylkoPodsumowanie.AutoSize = true;
            this.chbTylkoPodsumowanie.Location = new System.Drawing.Point(18, 35);
            this.chbTylkoPodsumowanie.Name = "chbTylkoPodsumowanie";
            this.chbTylkoPodsumowanie.Size = new System.Drawing.Size(126, 17);
            this.chbTylkoPodsumowanie.TabIndex = 55;
            this.chbTylkoPodsumowanie.Text = "Tylko podsumowanie";
            this.chbTylkoPodsumowanie.UseVisualStyleBackColor = true;
            this.chbTylkoPodsumowanie.CheckedChanged += new System.EventHandler(this.chbFaDost_CheckedChanged);
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCSV.Location = new System.Drawing.Point(207, 440);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(60, 23);
            this.btCSV.TabIndex = 53;
            this.btCSV.Text = "CSV";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(354, 440);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 54;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.kliniaManagerUzytId);
            this.flowLayoutPanel1.Controls.Add(this.pnlTylkoMojeArtykuly);
            this.flowLayoutPanel1.Controls.Add(this.kLinia1);
            this.flowLayoutPanel1.Controls.Add(this.panel6);
            this.flowLayoutPanel1.Controls.Add(this.groupBox1);
            this.flowLayoutPanel1.Controls.Add(this.kLinia3);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(416, 546);
            this.flowLayoutPanel1.TabIndex = 55;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.prefiksy);
            this.panel1.Controls.Add(this.cbTypDaty);
            this.panel1.Controls.Add(this.chbPrefiks);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.edDataDo);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.edDataOd);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 50, 50, 0);
            this.panel1.Size = new System.Drawing.Size(409, 135);
            this.panel1.TabIndex = 0;
            // 
            // prefiksy
            // 
            this.prefiksy.BackColor = System.Drawing.Color.Transparent;
            this.prefiksy.Enabled = false;
            this.prefiksy.Location = new System.Drawing.Point(85, 105);
            this.prefiksy.Name = "prefiksy";
            this.prefiksy.Size = new System.Drawing.Size(271, 24);
            this.prefiksy.TabIndex = 51;
            // 
            // kliniaManagerUzytId
            // 
            this.kliniaManagerUzytId.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kliniaManagerUzytId.Location = new System.Drawing.Point(3, 144);
            this.kliniaManagerUzytId.Name = "kliniaManagerUzytId";
            this.kliniaManagerUzytId.Size = new System.Drawing.Size(410, 1);
            this.kliniaManagerUzytId.TabIndex = 62;
            this.kliniaManagerUzytId.TabStop = false;
            this.kliniaManagerUzytId.Text = "kLinia4";
            // 
            // pnlTylkoMojeArtykuly
            // 
            this.pnlTylkoMojeArtykuly.Controls.Add(this.uslugiCheckBox);
            this.pnlTylkoMojeArtykuly.Controls.Add(this.chTylkoMoje);
            this.pnlTylkoMojeArtykuly.Location = new System.Drawing.Point(3, 151);
            this.pnlTylkoMojeArtykuly.Name = "pnlTylkoMojeArtykuly";
            this.pnlTylkoMojeArtykuly.Size = new System.Drawing.Size(409, 29);
            this.pnlTylkoMojeArtykuly.TabIndex = 61;
            // 
            // chTylkoMoje
            // 
            this.chTylkoMoje.AutoSize = true;
            this.chTylkoMoje.Location = new System.Drawing.Point(14, 6);
            this.chTylkoMoje.Name = "chTylkoMoje";
            this.chTylkoMoje.Size = new System.Drawing.Size(118, 17);
            this.chTylkoMoje.TabIndex = 58;
            this.chTylkoMoje.Text = "Tylko moje artykuły";
            this.chTylkoMoje.UseVisualStyleBackColor = true;
            this.chTylkoMoje.CheckedChanged += new System.EventHandler(this.chTylkoMoje_CheckedChanged);
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(3, 186);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(410, 1);
            this.kLinia1.TabIndex = 57;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.chbDostawca);
            this.panel6.Location = new System.Drawing.Point(3, 193);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(409, 21);
            this.panel6.TabIndex = 57;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btWczytajKontr);
            this.groupBox1.Controls.Add(this.btZapiszKontr);
            this.groupBox1.Controls.Add(this.lvKontrahent);
            this.groupBox1.Controls.Add(this.btUsunKontr);
            this.groupBox1.Controls.Add(this.btKontrahent);
            this.groupBox1.Location = new System.Drawing.Point(3, 220);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(403, 207);
            this.groupBox1.TabIndex = 60;
            this.groupBox1.TabStop = false;
            this.groupBox1.Visible = false;
            // 
            // btWczytajKontr
            // 
            this.btWczytajKontr.Location = new System.Drawing.Point(332, 27);
            this.btWczytajKontr.Name = "btWczytajKontr";
            this.btWczytajKontr.Size = new System.Drawing.Size(56, 26);
            this.btWczytajKontr.TabIndex = 59;
            this.btWczytajKontr.Text = "Wczytaj";
            this.btWczytajKontr.UseVisualStyleBackColor = true;
            this.btWczytajKontr.Click += new System.EventHandler(this.btWczytajKontr_Click);
            // 
            // btZapiszKontr
            // 
            this.btZapiszKontr.Location = new System.Drawing.Point(267, 27);
            this.btZapiszKontr.Name = "btZapiszKontr";
            this.btZapiszKontr.Size = new System.Drawing.Size(59, 26);
            this.btZapiszKontr.TabIndex = 60;
            this.btZapiszKontr.Text = "Zapisz";
            this.btZapiszKontr.UseVisualStyleBackColor = true;
            this.btZapiszKontr.Click += new System.EventHandler(this.btZapiszKontr_Click);
            // 
            // lvKontrahent
            // 
            this.lvKontrahent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvKontrahent.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13});
            this.lvKontrahent.Location = new System.Drawing.Point(10, 59);
            this.lvKontrahent.Name = "lvKontrahent";
            this.lvKontrahent.Size = new System.Drawing.Size(378, 129);
            this.lvKontrahent.TabIndex = 58;
            this.lvKontrahent.UseCompatibleStateImageBehavior = false;
            this.lvKontrahent.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 250;
            // 
            // btUsunKontr
            // 
            this.btUsunKontr.Enabled = false;
            this.btUsunKontr.Image = ((System.Drawing.Image)(resources.GetObject("btUsunKontr.Image")));
            this.btUsunKontr.Location = new System.Drawing.Point(56, 16);
            this.btUsunKontr.Name = "btUsunKontr";
            this.btUsunKontr.Size = new System.Drawing.Size(40, 37);
            this.btUsunKontr.TabIndex = 56;
            this.btUsunKontr.UseVisualStyleBackColor = true;
            this.btUsunKontr.Click += new System.EventHandler(this.btUsunKontr_Click);
            // 
            // btKontrahent
            // 
            this.btKontrahent.Image = ((System.Drawing.Image)(resources.GetObject("btKontrahent.Image")));
            this.btKontrahent.Location = new System.Drawing.Point(10, 16);
            this.btKontrahent.Name = "btKontrahent";
            this.btKontrahent.Size = new System.Drawing.Size(40, 37);
            this.btKontrahent.TabIndex = 57;
            this.btKontrahent.UseVisualStyleBackColor = true;
            this.btKontrahent.Click += new System.EventHandler(this.btKontrahent_Click);
            // 
            // kLinia3
            // 
            this.kLinia3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia3.Location = new System.Drawing.Point(3, 433);
            this.kLinia3.Name = "kLinia3";
            this.kLinia3.Size = new System.Drawing.Size(410, 1);
            this.kLinia3.TabIndex = 59;
            this.kLinia3.TabStop = false;
            this.kLinia3.Text = "kLinia3";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chbFaDost);
            this.panel2.Controls.Add(this.chbSumaWPln);
            this.panel2.Controls.Add(this.chbBezRegeneracji);
            this.panel2.Controls.Add(this.chbTylkoPodsumowanie);
            this.panel2.Location = new System.Drawing.Point(3, 440);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(409, 103);
            this.panel2.TabIndex = 1;
            // 
            // chbFaDost
            // 
            this.chbFaDost.AutoSize = true;
            this.chbFaDost.Location = new System.Drawing.Point(18, 81);
            this.chbFaDost.Name = "chbFaDost";
            this.chbFaDost.Size = new System.Drawing.Size(173, 17);
            this.chbFaDost.TabIndex = 57;
            this.chbFaDost.Text = "Rozdziel na faktury dostawców";
            this.chbFaDost.UseVisualStyleBackColor = true;
            this.chbFaDost.CheckedChanged += new System.EventHandler(this.chbFaDost_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.AutoScroll = true;
            this.panel5.Controls.Add(this.flowLayoutPanel1);
            this.panel5.Location = new System.Drawing.Point(2, 1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(437, 433);
            this.panel5.TabIndex = 56;
            // 
            // uslugiCheckBox
            // 
            this.uslugiCheckBox.AutoSize = true;
            this.uslugiCheckBox.Location = new System.Drawing.Point(145, 6);
            this.uslugiCheckBox.Name = "uslugiCheckBox";
            this.uslugiCheckBox.Size = new System.Drawing.Size(84, 17);
            this.uslugiCheckBox.TabIndex = 59;
            this.uslugiCheckBox.Text = "Tylko usługi";
            this.uslugiCheckBox.UseVisualStyleBackColor = true;
            // 
            // FmZestawienieZakupow
            // 
            this.AcceptButton = this.btGeneruj;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(441, 476);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btGeneruj);
            this.Controls.Add(this.btCSV);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmZestawienieZakupow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zestawienie zakupów";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTylkoMojeArtykuly.ResumeLayout(false);
            this.pnlTylkoMojeArtykuly.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox chbDostawca;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chbPrefiks;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.ComboBox cbTypDaty;
        private System.Windows.Forms.Button btGeneruj;
        private System.Windows.Forms.Button btCSV;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.CheckBox chbTylkoPodsumowanie;
        private System.Windows.Forms.CheckBox chbBezRegeneracji;
        private System.Windows.Forms.CheckBox chbSumaWPln;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvKontrahent;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Button btUsunKontr;
        private System.Windows.Forms.Button btKontrahent;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btWczytajKontr;
        private System.Windows.Forms.Button btZapiszKontr;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private SelroTro.Komponenty.kLinia kLinia1;
        private SelroTro.Komponenty.kLinia kLinia3;
        private System.Windows.Forms.CheckBox chbFaDost;
        private SelroTro.FormatkiOgolne.kPrefiks prefiksy;
        private System.Windows.Forms.Panel pnlTylkoMojeArtykuly;
        private SelroTro.Komponenty.kLinia kliniaManagerUzytId;
        private System.Windows.Forms.CheckBox chTylkoMoje;
        private System.Windows.Forms.CheckBox uslugiCheckBox;
    }
}
