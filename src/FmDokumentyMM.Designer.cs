namespace SelroTro.Raporty
{
    partial class FmDokumentyMM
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
            this.btCSV = new System.Windows.Forms.Button();
            this.btXLS = new System.Windows.Forms.Button();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.clvDokumentyMM = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btWykonaj = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMagZr = new System.Windows.Forms.Label();
            this.lblMagDoc = new System.Windows.Forms.Label();
            this.cbxMagZr = new System.Windows.Forms.ComboBox();
            this.cbxMagDoc = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCSV.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCSV.Location = new System.Drawing.Point(108, 654);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(99, 23);
            this.btCSV.TabIndex = 32;
            this.btCSV.Text = "Eksportuj do csv";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // btXLS
            // 
            this.btXLS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btXLS.Location = new System.Drawing.Point(11, 654);
            this.btXLS.Name = "btXLS";
            this.btXLS.Size = new System.Drawing.Size(91, 23);
            this.btXLS.TabIndex = 31;
            this.btXLS.Text = "Eksportuj do xls";
            this.btXLS.UseVisualStyleBackColor = true;
            this.btXLS.Click += new System.EventHandler(this.btXLS_Click);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Enabled = false;
            this.edKontrahent.Location = new System.Drawing.Point(605, 13);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.ReadOnly = true;
            this.edKontrahent.Size = new System.Drawing.Size(141, 20);
            this.edKontrahent.TabIndex = 36;
            this.edKontrahent.Click += new System.EventHandler(this.edKontrahent_Click);
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(521, 16);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 26;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(14, 83);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(227, 20);
            this.filterTextBox1.TabIndex = 35;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // kLinia1
            // 
            this.kLinia1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(15, 74);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(918, 1);
            this.kLinia1.TabIndex = 33;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // clvDokumentyMM
            // 
            this.clvDokumentyMM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clvDokumentyMM.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvDokumentyMM.DefaultItemHeight = 20;
            this.clvDokumentyMM.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvDokumentyMM.FilterTextBox = this.filterTextBox1;
            this.clvDokumentyMM.GridLineColor = System.Drawing.Color.Silver;
            this.clvDokumentyMM.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvDokumentyMM.InactiveColors = false;
            this.clvDokumentyMM.Location = new System.Drawing.Point(13, 113);
            this.clvDokumentyMM.Name = "clvDokumentyMM";
            this.clvDokumentyMM.RozmiarStrony = 50;
            this.clvDokumentyMM.Size = new System.Drawing.Size(919, 535);
            this.clvDokumentyMM.TabIndex = 30;
            this.clvDokumentyMM.ToolTipNaCalejKolumnie = false;
            this.clvDokumentyMM.VScrollBarValue = 0;
            this.clvDokumentyMM.ColumnClick += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler(this.clvDokumentyMM_ColumnClick);
            // 
            // btWykonaj
            // 
            this.btWykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWykonaj.Location = new System.Drawing.Point(843, 46);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new System.Drawing.Size(89, 23);
            this.btWykonaj.TabIndex = 29;
            this.btWykonaj.Text = "Wykonaj raport";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(858, 654);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 34;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(18, 50);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(45, 13);
            this.lbDataDo.TabIndex = 18;
            this.lbDataDo.Text = "Data do";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(72, 46);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(144, 20);
            this.edDataDo.TabIndex = 20;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(72, 15);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(144, 20);
            this.edDataOd.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Data od";
            // 
            // lblMagZr
            // 
            this.lblMagZr.AutoSize = true;
            this.lblMagZr.Location = new System.Drawing.Point(240, 17);
            this.lblMagZr.Name = "lblMagZr";
            this.lblMagZr.Size = new System.Drawing.Size(96, 13);
            this.lblMagZr.TabIndex = 38;
            this.lblMagZr.Text = "Magazyn źródłowy";
            // 
            // lblMagDoc
            // 
            this.lblMagDoc.AutoSize = true;
            this.lblMagDoc.Location = new System.Drawing.Point(240, 48);
            this.lblMagDoc.Name = "lblMagDoc";
            this.lblMagDoc.Size = new System.Drawing.Size(98, 13);
            this.lblMagDoc.TabIndex = 39;
            this.lblMagDoc.Text = "Magazyn docelowy";
            // 
            // cbxMagZr
            // 
            this.cbxMagZr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMagZr.FormattingEnabled = true;
            this.cbxMagZr.Location = new System.Drawing.Point(344, 14);
            this.cbxMagZr.Name = "cbxMagZr";
            this.cbxMagZr.Size = new System.Drawing.Size(149, 21);
            this.cbxMagZr.TabIndex = 40;
            // 
            // cbxMagDoc
            // 
            this.cbxMagDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMagDoc.FormattingEnabled = true;
            this.cbxMagDoc.Location = new System.Drawing.Point(344, 46);
            this.cbxMagDoc.Name = "cbxMagDoc";
            this.cbxMagDoc.Size = new System.Drawing.Size(149, 21);
            this.cbxMagDoc.TabIndex = 41;
            // 
            // FmDokumentyMM
            // 
            this.AcceptButton = this.btWykonaj;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(955, 686);
            this.Controls.Add(this.cbxMagDoc);
            this.Controls.Add(this.cbxMagZr);
            this.Controls.Add(this.lblMagDoc);
            this.Controls.Add(this.lblMagZr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btCSV);
            this.Controls.Add(this.btXLS);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.clvDokumentyMM);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Name = "FmDokumentyMM";
            this.Text = "Dokumenty MM";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCSV;
        private System.Windows.Forms.Button btXLS;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.kLinia kLinia1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvDokumentyMM;
        private System.Windows.Forms.Button btWykonaj;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMagZr;
        private System.Windows.Forms.Label lblMagDoc;
        private System.Windows.Forms.ComboBox cbxMagZr;
        private System.Windows.Forms.ComboBox cbxMagDoc;
    }
}
