namespace SelroTro.Raporty
{
    partial class FmDokumentyXpertis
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
            this.btCSV = new System.Windows.Forms.Button();
            this.fbFiltracja = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.btWykonaj = new System.Windows.Forms.Button();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.clvDokumenty = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader7 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCSV.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCSV.Location = new System.Drawing.Point(12, 695);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(99, 23);
            this.btCSV.TabIndex = 72;
            this.btCSV.Text = "Eksportuj do csv";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // fbFiltracja
            // 
            this.fbFiltracja.Location = new System.Drawing.Point(13, 56);
            this.fbFiltracja.Name = "fbFiltracja";
            this.fbFiltracja.SelectionStart = 0;
            this.fbFiltracja.Size = new System.Drawing.Size(227, 20);
            this.fbFiltracja.TabIndex = 68;
            this.fbFiltracja.ToolTipEraseText = null;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(794, 695);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 73;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(19, 23);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(45, 13);
            this.lbDataOd.TabIndex = 70;
            this.lbDataOd.Text = "Data od";
            // 
            // kLinia1
            // 
            this.kLinia1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(13, 49);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(848, 1);
            this.kLinia1.TabIndex = 67;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btWykonaj
            // 
            this.btWykonaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btWykonaj.Location = new System.Drawing.Point(772, 18);
            this.btWykonaj.Name = "btWykonaj";
            this.btWykonaj.Size = new System.Drawing.Size(89, 23);
            this.btWykonaj.TabIndex = 66;
            this.btWykonaj.Text = "Wykonaj raport";
            this.btWykonaj.UseVisualStyleBackColor = true;
            this.btWykonaj.Click += new System.EventHandler(this.btWykonaj_Click);
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(243, 24);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(45, 13);
            this.lbDataDo.TabIndex = 64;
            this.lbDataDo.Text = "Data do";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(294, 23);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(144, 20);
            this.edDataDo.TabIndex = 63;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(70, 22);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(144, 20);
            this.edDataOd.TabIndex = 62;
            // 
            // clvDokumenty
            // 
            this.clvDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvDokumenty.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvDokumenty.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader5,
            this.containerListViewColumnHeader6,
            this.containerListViewColumnHeader7});
            this.clvDokumenty.DefaultItemHeight = 20;
            this.clvDokumenty.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvDokumenty.FilterTextBox = null;
            this.clvDokumenty.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvDokumenty.InactiveColors = false;
            this.clvDokumenty.Location = new System.Drawing.Point(12, 82);
            this.clvDokumenty.Name = "clvDokumenty";
            this.clvDokumenty.RozmiarStrony = 50;
            this.clvDokumenty.Size = new System.Drawing.Size(857, 607);
            this.clvDokumenty.TabIndex = 71;
            this.clvDokumenty.ToolTipNaCalejKolumnie = false;
            this.clvDokumenty.VScrollBarValue = 0;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader1.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader1.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader1.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Text;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Text = "Numer";
            this.containerListViewColumnHeader1.Width = 130;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader2.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader2.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader2.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Text;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Kontrahent";
            this.containerListViewColumnHeader2.Width = 120;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader3.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader3.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader3.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.DateTime;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Data wystawienia";
            this.containerListViewColumnHeader3.Width = 130;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.DisplayIndex = 3;
            this.containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader4.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader4.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Double;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Wartosc Netto";
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.DisplayIndex = 4;
            this.containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader5.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader5.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Text;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Waluta";
            this.containerListViewColumnHeader5.Width = 60;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader6.CustomSortTag = null;
            this.containerListViewColumnHeader6.DisplayIndex = 5;
            this.containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader6.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader6.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Double;
            this.containerListViewColumnHeader6.Tag = null;
            this.containerListViewColumnHeader6.Text = "Wartość netto PLN";
            this.containerListViewColumnHeader6.Width = 110;
            // 
            // containerListViewColumnHeader7
            // 
            this.containerListViewColumnHeader7.CustomSortTag = null;
            this.containerListViewColumnHeader7.DisplayIndex = 6;
            this.containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            this.containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
            this.containerListViewColumnHeader7.OmitFixedSortColumn = false;
            this.containerListViewColumnHeader7.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Text;
            this.containerListViewColumnHeader7.Tag = null;
            this.containerListViewColumnHeader7.Text = "Numer Xpertis";
            this.containerListViewColumnHeader7.Width = 200;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(139, 695);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 23);
            this.button1.TabIndex = 74;
            this.button1.Text = "Pokaż fakturę";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FmDokumentyXpertis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(881, 730);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btCSV);
            this.Controls.Add(this.clvDokumenty);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.lbDataOd);
            this.Controls.Add(this.fbFiltracja);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btWykonaj);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Name = "FmDokumentyXpertis";
            this.ShowIcon = false;
            this.Text = "Dokumenty Xpertis";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FmDokumentyXpertis_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCSV;
        private Komponenty.TreeList.ContainerListView clvDokumenty;
        private Komponenty.TreeList.FilterTextBox fbFiltracja;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Label lbDataOd;
        private Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Button btWykonaj;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private System.Windows.Forms.Button button1;
    }
}
