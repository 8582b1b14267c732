namespace SelroTro.Raporty
{
    partial class FmZestawienieWZ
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmZestawienieWZ));
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.cbObsluga = new System.Windows.Forms.ComboBox();
            this.lbObsluga = new System.Windows.Forms.Label();
            this.chbNieprzypisane = new System.Windows.Forms.CheckBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btWykonaj = new System.Windows.Forms.Button();
            this.cbAkcja = new System.Windows.Forms.ComboBox();
            this.lbAkcja = new System.Windows.Forms.Label();
            this.chbDataOd = new System.Windows.Forms.CheckBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.rbFIKS = new System.Windows.Forms.RadioButton();
            this.rbSkrot = new System.Windows.Forms.RadioButton();
            this.btXLS = new System.Windows.Forms.Button();
            this.btCSV = new System.Windows.Forms.Button();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.clvWZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btnEksportPodsumowan = new System.Windows.Forms.Button();
            this.cmbFilia = new System.Windows.Forms.ComboBox();
            this.cbxFilia = new System.Windows.Forms.CheckBox();
            this.cmbSposobPlatnosci = new System.Windows.Forms.ComboBox();
            this.cbxSposobPlatnosci = new System.Windows.Forms.CheckBox();
            this.cbxGrupujKontrahentow = new System.Windows.Forms.CheckBox();
            this.comSprzedawca = new System.Windows.Forms.ComboBox();
            this.chkSprzeadwca = new System.Windows.Forms.CheckBox();
            this.btnExpandCollapseAll = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(87, 12);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(144, 20);
            this.edDataOd.TabIndex = 2;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(87, 38);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(144, 20);
            this.edDataDo.TabIndex = 3;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(28, 41);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(45, 13);
            this.lbDataDo.TabIndex = 2;
            this.lbDataDo.Text = "Data do";
            // 
            // cbObsluga
            // 
            this.cbObsluga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObsluga.FormattingEnabled = true;
            this.cbObsluga.Location = new System.Drawing.Point(376, 11);
            this.cbObsluga.Name = "cbObsluga";
            this.cbObsluga.Size = new System.Drawing.Size(144, 21);
            this.cbObsluga.TabIndex = 4;
            // 
            // lbObsluga
            // 
            this.lbObsluga.AutoSize = true;
            this.lbObsluga.Location = new System.Drawing.Point(274, 14);
            this.lbObsluga.Name = "lbObsluga";
            this.lbObsluga.Size = new System.Drawing.Size(51, 13);
            this.lbObsluga.TabIndex = 6;
            this.lbObsluga.Text = "Obsługa:";
            // 
            // chbNieprzypisane
            // 
            this.chbNieprzypisane.AutoSize = true;
            this.chbNieprzypisane.Location = new System.Drawing.Point(559, 14);
            this.chbNieprzypisane.Name = "chbNieprzypisane";
            this.chbNieprzypisane.Size = new System.Drawing.Size(186, 17);
            this.chbNieprzypisane.TabIndex = 6;
            this.chbNieprzypisane.Text = "Tylko bez dokumentów sprzedaży";
            this.chbNieprzypisane.UseVisualStyleBackColor = true;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(922, 671);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 13;
            this.btZamknij.Text = "zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btWykonaj
            // 
            this.btWykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWykonaj.Location = new System.Drawing.Point(905, 124);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new System.Drawing.Size(89, 23);
            this.btWykonaj.TabIndex = 10;
            this.btWykonaj.Text = "Wykonaj raport";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // cbAkcja
            // 
            this.cbAkcja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAkcja.FormattingEnabled = true;
            this.cbAkcja.Location = new System.Drawing.Point(376, 38);
            this.cbAkcja.Name = "cbAkcja";
            this.cbAkcja.Size = new System.Drawing.Size(144, 21);
            this.cbAkcja.TabIndex = 5;
            // 
            // lbAkcja
            // 
            this.lbAkcja.AutoSize = true;
            this.lbAkcja.Location = new System.Drawing.Point(274, 41);
            this.lbAkcja.Name = "lbAkcja";
            this.lbAkcja.Size = new System.Drawing.Size(86, 13);
            this.lbAkcja.TabIndex = 6;
            this.lbAkcja.Text = "Akcja docelowa:";
            // 
            // chbDataOd
            // 
            this.chbDataOd.AutoSize = true;
            this.chbDataOd.Checked = true;
            this.chbDataOd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDataOd.Location = new System.Drawing.Point(12, 14);
            this.chbDataOd.Name = "chbDataOd";
            this.chbDataOd.Size = new System.Drawing.Size(64, 17);
            this.chbDataOd.TabIndex = 1;
            this.chbDataOd.Text = "Data od";
            this.chbDataOd.UseVisualStyleBackColor = true;
            this.chbDataOd.CheckedChanged += new System.EventHandler(this.chbDataOd_CheckedChanged);
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(559, 41);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 7;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Enabled = false;
            this.edKontrahent.Location = new System.Drawing.Point(643, 39);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.ReadOnly = true;
            this.edKontrahent.Size = new System.Drawing.Size(141, 20);
            this.edKontrahent.TabIndex = 16;
            this.edKontrahent.Click += new System.EventHandler(this.edKontrahent_Click);
            // 
            // rbFIKS
            // 
            this.rbFIKS.AutoSize = true;
            this.rbFIKS.Enabled = false;
            this.rbFIKS.Location = new System.Drawing.Point(719, 65);
            this.rbFIKS.Name = "rbFIKS";
            this.rbFIKS.Size = new System.Drawing.Size(65, 17);
            this.rbFIKS.TabIndex = 9;
            this.rbFIKS.TabStop = true;
            this.rbFIKS.Text = "wg FIKS";
            this.rbFIKS.UseVisualStyleBackColor = true;
            // 
            // rbSkrot
            // 
            this.rbSkrot.AutoSize = true;
            this.rbSkrot.Checked = true;
            this.rbSkrot.Enabled = false;
            this.rbSkrot.Location = new System.Drawing.Point(643, 65);
            this.rbSkrot.Name = "rbSkrot";
            this.rbSkrot.Size = new System.Drawing.Size(73, 17);
            this.rbSkrot.TabIndex = 8;
            this.rbSkrot.TabStop = true;
            this.rbSkrot.Text = "wg Skrotu";
            this.rbSkrot.UseVisualStyleBackColor = true;
            // 
            // btXLS
            // 
            this.btXLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btXLS.Location = new System.Drawing.Point(12, 671);
            this.btXLS.Name = "btXLS";
            this.btXLS.Size = new System.Drawing.Size(91, 23);
            this.btXLS.TabIndex = 11;
            this.btXLS.Text = "Eksportuj do xls";
            this.btXLS.UseVisualStyleBackColor = true;
            this.btXLS.Click += new System.EventHandler(this.btXLS_Click);
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCSV.Location = new System.Drawing.Point(111, 671);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(99, 23);
            this.btCSV.TabIndex = 12;
            this.btCSV.Text = "Eksportuj do csv";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(76, 160);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(227, 20);
            this.filterTextBox1.TabIndex = 13;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // kLinia1
            // 
            this.kLinia1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(12, 153);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(982, 1);
            this.kLinia1.TabIndex = 12;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // clvWZ
            // 
            this.clvWZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvWZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWZ.DefaultItemHeight = 20;
            this.clvWZ.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvWZ.FilterTextBox = this.filterTextBox1;
            this.clvWZ.GridLineColor = System.Drawing.Color.Silver;
            this.clvWZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvWZ.InactiveColors = false;
            this.clvWZ.Location = new System.Drawing.Point(12, 186);
            this.clvWZ.Name = "clvWZ";
            this.clvWZ.RozmiarStrony = 50;
            this.clvWZ.ShowPlusMinus = true;
            this.clvWZ.ShowRootTreeLines = true;
            this.clvWZ.ShowTreeLines = true;
            this.clvWZ.Size = new System.Drawing.Size(985, 479);
            this.clvWZ.TabIndex = 11;
            this.clvWZ.ToolTipNaCalejKolumnie = false;
            this.clvWZ.VScrollBarValue = 0;
            this.clvWZ.ColumnClick += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler(this.clvWZ_ColumnClick);
            this.clvWZ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clvWZ_KeyDown);
            // 
            // btnEksportPodsumowan
            // 
            this.btnEksportPodsumowan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEksportPodsumowan.Location = new System.Drawing.Point(216, 671);
            this.btnEksportPodsumowan.Name = "btnEksportPodsumowan";
            this.btnEksportPodsumowan.Size = new System.Drawing.Size(175, 23);
            this.btnEksportPodsumowan.TabIndex = 19;
            this.btnEksportPodsumowan.Text = "Eksportuj podsumowania do csv";
            this.btnEksportPodsumowan.UseVisualStyleBackColor = true;
            this.btnEksportPodsumowan.Click += new System.EventHandler(this.btnEksportPodsumowan_Click);
            // 
            // cmbFilia
            // 
            this.cmbFilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilia.Enabled = false;
            this.cmbFilia.FormattingEnabled = true;
            this.cmbFilia.Location = new System.Drawing.Point(376, 65);
            this.cmbFilia.Name = "cmbFilia";
            this.cmbFilia.Size = new System.Drawing.Size(144, 21);
            this.cmbFilia.TabIndex = 20;
            // 
            // cbxFilia
            // 
            this.cbxFilia.AutoSize = true;
            this.cbxFilia.Location = new System.Drawing.Point(257, 71);
            this.cbxFilia.Name = "cbxFilia";
            this.cbxFilia.Size = new System.Drawing.Size(44, 17);
            this.cbxFilia.TabIndex = 21;
            this.cbxFilia.Text = "filia:";
            this.cbxFilia.UseVisualStyleBackColor = true;
            this.cbxFilia.CheckedChanged += new System.EventHandler(this.cbxFilia_CheckedChanged);
            // 
            // cmbSposobPlatnosci
            // 
            this.cmbSposobPlatnosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSposobPlatnosci.Enabled = false;
            this.cmbSposobPlatnosci.FormattingEnabled = true;
            this.cmbSposobPlatnosci.Location = new System.Drawing.Point(376, 119);
            this.cmbSposobPlatnosci.Name = "cmbSposobPlatnosci";
            this.cmbSposobPlatnosci.Size = new System.Drawing.Size(144, 21);
            this.cmbSposobPlatnosci.TabIndex = 20;
            this.cmbSposobPlatnosci.Visible = false;
            // 
            // cbxSposobPlatnosci
            // 
            this.cbxSposobPlatnosci.AutoSize = true;
            this.cbxSposobPlatnosci.Location = new System.Drawing.Point(257, 117);
            this.cbxSposobPlatnosci.Name = "cbxSposobPlatnosci";
            this.cbxSposobPlatnosci.Size = new System.Drawing.Size(108, 17);
            this.cbxSposobPlatnosci.TabIndex = 21;
            this.cbxSposobPlatnosci.Text = "sposob platnosci:";
            this.cbxSposobPlatnosci.UseVisualStyleBackColor = true;
            this.cbxSposobPlatnosci.Visible = false;
            this.cbxSposobPlatnosci.CheckedChanged += new System.EventHandler(this.cbxSposobPlatnosci_CheckedChanged);
            // 
            // cbxGrupujKontrahentow
            // 
            this.cbxGrupujKontrahentow.AutoSize = true;
            this.cbxGrupujKontrahentow.Checked = true;
            this.cbxGrupujKontrahentow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGrupujKontrahentow.Location = new System.Drawing.Point(559, 96);
            this.cbxGrupujKontrahentow.Name = "cbxGrupujKontrahentow";
            this.cbxGrupujKontrahentow.Size = new System.Drawing.Size(132, 17);
            this.cbxGrupujKontrahentow.TabIndex = 22;
            this.cbxGrupujKontrahentow.Text = "grupuj wg kontrahenta";
            this.cbxGrupujKontrahentow.UseVisualStyleBackColor = true;
            // 
            // comSprzedawca
            // 
            this.comSprzedawca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSprzedawca.Enabled = false;
            this.comSprzedawca.FormattingEnabled = true;
            this.comSprzedawca.Location = new System.Drawing.Point(376, 92);
            this.comSprzedawca.Name = "comSprzedawca";
            this.comSprzedawca.Size = new System.Drawing.Size(144, 21);
            this.comSprzedawca.TabIndex = 24;
            // 
            // chkSprzeadwca
            // 
            this.chkSprzeadwca.AutoSize = true;
            this.chkSprzeadwca.Location = new System.Drawing.Point(257, 94);
            this.chkSprzeadwca.Name = "chkSprzeadwca";
            this.chkSprzeadwca.Size = new System.Drawing.Size(88, 17);
            this.chkSprzeadwca.TabIndex = 23;
            this.chkSprzeadwca.Text = "Sprzedawca:";
            this.chkSprzeadwca.UseVisualStyleBackColor = true;
            this.chkSprzeadwca.CheckedChanged += new System.EventHandler(this.chkSprzeadwca_CheckedChanged);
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
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnExpandCollapseAll});
            this.toolStrip1.Location = new System.Drawing.Point(12, 157);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(61, 29);
            this.toolStrip1.TabIndex = 70;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // FmZestawienieWZ
            // 
            this.AcceptButton = this.btWykonaj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1009, 706);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.cbxGrupujKontrahentow);
            this.Controls.Add(this.cbxFilia);
            this.Controls.Add(this.cbxSposobPlatnosci);
            this.Controls.Add(this.cmbFilia);
            this.Controls.Add(this.cmbSposobPlatnosci);
            this.Controls.Add(this.btnEksportPodsumowan);
            this.Controls.Add(this.btCSV);
            this.Controls.Add(this.btXLS);
            this.Controls.Add(this.rbSkrot);
            this.Controls.Add(this.rbFIKS);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.chbDataOd);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.clvWZ);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.chbNieprzypisane);
            this.Controls.Add(this.lbAkcja);
            this.Controls.Add(this.lbObsluga);
            this.Controls.Add(this.cbAkcja);
            this.Controls.Add(this.cbObsluga);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.chkSprzeadwca);
            this.Controls.Add(this.comSprzedawca);
            this.MinimumSize = new System.Drawing.Size(886, 453);
            this.Name = "FmZestawienieWZ";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FmZestawienieWZ_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.ComboBox cbObsluga;
        private System.Windows.Forms.Label lbObsluga;
        private System.Windows.Forms.CheckBox chbNieprzypisane;
        private System.Windows.Forms.Button btWykonaj;
        private SelroTro.Komponenty.TreeList.ContainerListView clvWZ;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.ComboBox cbAkcja;
        private System.Windows.Forms.Label lbAkcja;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.CheckBox chbDataOd;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.RadioButton rbFIKS;
        private System.Windows.Forms.RadioButton rbSkrot;
        private System.Windows.Forms.Button btXLS;
        private System.Windows.Forms.Button btCSV;
        private System.Windows.Forms.Button btnEksportPodsumowan;
        private System.Windows.Forms.ComboBox cmbFilia;
        private System.Windows.Forms.CheckBox cbxFilia;
        private System.Windows.Forms.ComboBox cmbSposobPlatnosci;
        private System.Windows.Forms.CheckBox cbxSposobPlatnosci;
        private System.Windows.Forms.CheckBox cbxGrupujKontrahentow;
        private System.Windows.Forms.ComboBox comSprzedawca;
        private System.Windows.Forms.CheckBox chkSprzeadwca;
        private System.Windows.Forms.ToolStripButton btnExpandCollapseAll;
        private System.Windows.Forms.ToolStrip toolStrip1;
    }
}
