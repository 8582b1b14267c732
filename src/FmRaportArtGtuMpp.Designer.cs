namespace SelroTro.Raporty
{
    partial class FmRaportArtGtuMpp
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
            this.components = new System.ComponentModel.Container();
            this.btEksportCSV = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.gbMpp = new System.Windows.Forms.GroupBox();
            this.chbMppFilter = new System.Windows.Forms.CheckBox();
            this.cbMpp = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.gbGtu = new System.Windows.Forms.GroupBox();
            this.chbMoreThanZeroQuantityFilter = new System.Windows.Forms.CheckBox();
            this.chbPodlegaGtu = new System.Windows.Forms.CheckBox();
            this.chbGtuFilter = new System.Windows.Forms.CheckBox();
            this.lblGtu = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnGetData = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.cbGtuCode = new PBR.Common.Controls.MeldanoCheckedComboBox();
            this.tvArticles = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.gbFilters.SuspendLayout();
            this.gbMpp.SuspendLayout();
            this.gbGtu.SuspendLayout();
            this.SuspendLayout();
            // 
            // btEksportCSV
            // 
            this.btEksportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportCSV.Location = new System.Drawing.Point(12, 701);
            this.btEksportCSV.Name = "btEksportCSV";
            this.btEksportCSV.Size = new System.Drawing.Size(95, 23);
            this.btEksportCSV.TabIndex = 5;
            this.btEksportCSV.Text = "eksport do csv";
            this.btEksportCSV.UseVisualStyleBackColor = true;
            this.btEksportCSV.Click += new System.EventHandler(this.btEksportCSV_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(715, 701);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 4;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // gbFilters
            // 
            this.gbFilters.Controls.Add(this.gbMpp);
            this.gbFilters.Controls.Add(this.gbGtu);
            this.gbFilters.Location = new System.Drawing.Point(12, 12);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(555, 99);
            this.gbFilters.TabIndex = 7;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Filtry";
            // 
            // gbMpp
            // 
            this.gbMpp.Controls.Add(this.chbMppFilter);
            this.gbMpp.Controls.Add(this.cbMpp);
            this.gbMpp.Controls.Add(this.checkBox2);
            this.gbMpp.Location = new System.Drawing.Point(286, 19);
            this.gbMpp.Name = "gbMpp";
            this.gbMpp.Size = new System.Drawing.Size(260, 50);
            this.gbMpp.TabIndex = 35;
            this.gbMpp.TabStop = false;
            // 
            // chbMppFilter
            // 
            this.chbMppFilter.AutoSize = true;
            this.chbMppFilter.Checked = true;
            this.chbMppFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbMppFilter.Location = new System.Drawing.Point(6, 0);
            this.chbMppFilter.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chbMppFilter.Name = "chbMppFilter";
            this.chbMppFilter.Size = new System.Drawing.Size(119, 17);
            this.chbMppFilter.TabIndex = 2;
            this.chbMppFilter.Text = "Filtr znacznika MPP";
            this.chbMppFilter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chbMppFilter.UseVisualStyleBackColor = true;
            this.chbMppFilter.CheckedChanged += new System.EventHandler(this.chbMppFilter_CheckedChanged);
            // 
            // cbMpp
            // 
            this.cbMpp.AutoSize = true;
            this.cbMpp.Location = new System.Drawing.Point(6, 23);
            this.cbMpp.Name = "cbMpp";
            this.cbMpp.Size = new System.Drawing.Size(96, 17);
            this.cbMpp.TabIndex = 1;
            this.cbMpp.Text = "Znacznik MPP";
            this.cbMpp.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(446, 19);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(94, 17);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "Znacznik Mpp";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // gbGtu
            // 
            this.gbGtu.Controls.Add(this.chbMoreThanZeroQuantityFilter);
            this.gbGtu.Controls.Add(this.chbPodlegaGtu);
            this.gbGtu.Controls.Add(this.chbGtuFilter);
            this.gbGtu.Controls.Add(this.cbGtuCode);
            this.gbGtu.Controls.Add(this.lblGtu);
            this.gbGtu.Controls.Add(this.checkBox1);
            this.gbGtu.Location = new System.Drawing.Point(6, 19);
            this.gbGtu.Name = "gbGtu";
            this.gbGtu.Size = new System.Drawing.Size(274, 74);
            this.gbGtu.TabIndex = 34;
            this.gbGtu.TabStop = false;
            // 
            // chbMoreThanZeroQuantityFilter
            // 
            this.chbMoreThanZeroQuantityFilter.AutoSize = true;
            this.chbMoreThanZeroQuantityFilter.Location = new System.Drawing.Point(124, 51);
            this.chbMoreThanZeroQuantityFilter.Name = "chbMoreThanZeroQuantityFilter";
            this.chbMoreThanZeroQuantityFilter.Size = new System.Drawing.Size(66, 17);
            this.chbMoreThanZeroQuantityFilter.TabIndex = 3;
            this.chbMoreThanZeroQuantityFilter.Text = "Stan > 0";
            this.chbMoreThanZeroQuantityFilter.UseVisualStyleBackColor = true;
            // 
            // chbPodlegaGtu
            // 
            this.chbPodlegaGtu.AutoSize = true;
            this.chbPodlegaGtu.Location = new System.Drawing.Point(9, 51);
            this.chbPodlegaGtu.Name = "chbPodlegaGtu";
            this.chbPodlegaGtu.Size = new System.Drawing.Size(109, 17);
            this.chbPodlegaGtu.TabIndex = 37;
            this.chbPodlegaGtu.Text = "Nie podlega GTU";
            this.chbPodlegaGtu.UseVisualStyleBackColor = true;
            this.chbPodlegaGtu.CheckedChanged += new System.EventHandler(this.chbPodlegaGtu_CheckedChanged);
            // 
            // chbGtuFilter
            // 
            this.chbGtuFilter.AutoSize = true;
            this.chbGtuFilter.Checked = true;
            this.chbGtuFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbGtuFilter.Location = new System.Drawing.Point(6, 0);
            this.chbGtuFilter.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chbGtuFilter.Name = "chbGtuFilter";
            this.chbGtuFilter.Size = new System.Drawing.Size(103, 17);
            this.chbGtuFilter.TabIndex = 36;
            this.chbGtuFilter.Text = "Filtr kodów GTU";
            this.chbGtuFilter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chbGtuFilter.UseVisualStyleBackColor = true;
            this.chbGtuFilter.CheckedChanged += new System.EventHandler(this.chbGtuFilter_CheckedChanged);
            // 
            // lblGtu
            // 
            this.lblGtu.AutoSize = true;
            this.lblGtu.Location = new System.Drawing.Point(6, 24);
            this.lblGtu.Name = "lblGtu";
            this.lblGtu.Size = new System.Drawing.Size(52, 13);
            this.lblGtu.TabIndex = 34;
            this.lblGtu.Text = "Kod GTU";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(446, 19);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Text = "Znacznik Mpp";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(590, 24);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(102, 28);
            this.btnGetData.TabIndex = 9;
            this.btnGetData.Text = "Wczytaj dane";
            this.btnGetData.UseVisualStyleBackColor = true;
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportExcel.Location = new System.Drawing.Point(113, 701);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(95, 23);
            this.btnExportExcel.TabIndex = 10;
            this.btnExportExcel.Text = "eksport do xls";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // cbGtuCode
            // 
            this.cbGtuCode.CheckOnClick = true;
            this.cbGtuCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbGtuCode.DropDownHeight = 1;
            this.cbGtuCode.FormattingEnabled = true;
            this.cbGtuCode.IntegralHeight = false;
            this.cbGtuCode.Location = new System.Drawing.Point(63, 18);
            this.cbGtuCode.Margin = new System.Windows.Forms.Padding(2);
            this.cbGtuCode.Name = "cbGtuCode";
            this.cbGtuCode.Size = new System.Drawing.Size(197, 21);
            this.cbGtuCode.TabIndex = 35;
            this.cbGtuCode.ValueSeparator = ", ";
            // 
            // tvArticles
            // 
            this.tvArticles.AllowColumnReorder = true;
            this.tvArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvArticles.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvArticles.DefaultItemHeight = 20;
            this.tvArticles.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvArticles.FilterTextBox = null;
            this.tvArticles.GridLineColor = System.Drawing.Color.Silver;
            this.tvArticles.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvArticles.InactiveColors = false;
            this.tvArticles.KonfigurujKolumny = true;
            this.tvArticles.Location = new System.Drawing.Point(12, 131);
            this.tvArticles.Name = "tvArticles";
            this.tvArticles.RozmiarStrony = 50;
            this.tvArticles.Size = new System.Drawing.Size(776, 564);
            this.tvArticles.TabIndex = 6;
            this.tvArticles.ToolTipNaCalejKolumnie = false;
            this.tvArticles.VScrollBarValue = 0;
            // 
            // FmRaportArtGtuMpp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 736);
            this.Controls.Add(this.btnExportExcel);
            this.Controls.Add(this.btnGetData);
            this.Controls.Add(this.gbFilters);
            this.Controls.Add(this.tvArticles);
            this.Controls.Add(this.btEksportCSV);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmRaportArtGtuMpp";
            this.Text = "Raport artykułów według znaczników GTU i MPP";
            this.gbFilters.ResumeLayout(false);
            this.gbMpp.ResumeLayout(false);
            this.gbMpp.PerformLayout();
            this.gbGtu.ResumeLayout(false);
            this.gbGtu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelroTro.Komponenty.TreeList.ContainerListView tvArticles;
        private System.Windows.Forms.Button btEksportCSV;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.GroupBox gbFilters;
        private System.Windows.Forms.Button btnGetData;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.GroupBox gbMpp;
        private System.Windows.Forms.CheckBox chbMppFilter;
        private System.Windows.Forms.CheckBox cbMpp;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.GroupBox gbGtu;
        private PBR.Common.Controls.MeldanoCheckedComboBox cbGtuCode;
        private System.Windows.Forms.Label lblGtu;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox chbGtuFilter;
        private System.Windows.Forms.CheckBox chbPodlegaGtu;
        private System.Windows.Forms.CheckBox chbMoreThanZeroQuantityFilter;
    }
}
