namespace SelroTro.Raporty
{
    partial class FmRaportKomisowy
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
            this.btZamknij = new System.Windows.Forms.Button();
            this.rbWszystkie = new System.Windows.Forms.RadioButton();
            this.rbSprzedane = new System.Windows.Forms.RadioButton();
            this.rbNiesprzedane = new System.Windows.Forms.RadioButton();
            this.gbWidok = new System.Windows.Forms.GroupBox();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.btEksportCSV = new System.Windows.Forms.Button();
            this.btExportExcel = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiRozwin = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiZwin = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbArtykul = new System.Windows.Forms.RadioButton();
            this.rbNumerWZ = new System.Windows.Forms.RadioButton();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvKomis = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btWartosc = new System.Windows.Forms.Button();
            this.cmiWydrukToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gbWidok.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(932, 673);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // rbWszystkie
            // 
            this.rbWszystkie.AutoSize = true;
            this.rbWszystkie.Checked = true;
            this.rbWszystkie.Location = new System.Drawing.Point(43, 18);
            this.rbWszystkie.Name = "rbWszystkie";
            this.rbWszystkie.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkie.TabIndex = 3;
            this.rbWszystkie.TabStop = true;
            this.rbWszystkie.Text = "Wszystkie";
            this.rbWszystkie.UseVisualStyleBackColor = true;
            // 
            // rbSprzedane
            // 
            this.rbSprzedane.AutoSize = true;
            this.rbSprzedane.Location = new System.Drawing.Point(140, 18);
            this.rbSprzedane.Name = "rbSprzedane";
            this.rbSprzedane.Size = new System.Drawing.Size(65, 17);
            this.rbSprzedane.TabIndex = 4;
            this.rbSprzedane.TabStop = true;
            this.rbSprzedane.Text = "Stan = 0";
            this.rbSprzedane.UseVisualStyleBackColor = true;
            // 
            // rbNiesprzedane
            // 
            this.rbNiesprzedane.AutoSize = true;
            this.rbNiesprzedane.Location = new System.Drawing.Point(241, 18);
            this.rbNiesprzedane.Name = "rbNiesprzedane";
            this.rbNiesprzedane.Size = new System.Drawing.Size(65, 17);
            this.rbNiesprzedane.TabIndex = 5;
            this.rbNiesprzedane.TabStop = true;
            this.rbNiesprzedane.Text = "Stan > 0";
            this.rbNiesprzedane.UseVisualStyleBackColor = true;
            // 
            // gbWidok
            // 
            this.gbWidok.Controls.Add(this.rbWszystkie);
            this.gbWidok.Controls.Add(this.rbNiesprzedane);
            this.gbWidok.Controls.Add(this.rbSprzedane);
            this.gbWidok.Location = new System.Drawing.Point(197, 12);
            this.gbWidok.Name = "gbWidok";
            this.gbWidok.Size = new System.Drawing.Size(353, 46);
            this.gbWidok.TabIndex = 6;
            this.gbWidok.TabStop = false;
            this.gbWidok.Text = "Widok";
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(932, 38);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 8;
            this.btOdswiez.Text = "Odśwież";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // btEksportCSV
            // 
            this.btEksportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportCSV.Location = new System.Drawing.Point(12, 673);
            this.btEksportCSV.Name = "btEksportCSV";
            this.btEksportCSV.Size = new System.Drawing.Size(106, 23);
            this.btEksportCSV.TabIndex = 9;
            this.btEksportCSV.Text = "Eksport csv";
            this.btEksportCSV.UseVisualStyleBackColor = true;
            this.btEksportCSV.Click += new System.EventHandler(this.btEksportCSV_Click);
            // 
            // btExportExcel
            // 
            this.btExportExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btExportExcel.Location = new System.Drawing.Point(124, 673);
            this.btExportExcel.Name = "btExportExcel";
            this.btExportExcel.Size = new System.Drawing.Size(100, 23);
            this.btExportExcel.TabIndex = 10;
            this.btExportExcel.Text = "Eksport excel";
            this.btExportExcel.UseVisualStyleBackColor = true;
            this.btExportExcel.Click += new System.EventHandler(this.btExportExcel_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiRozwin,
            this.cmiZwin,
            this.cmiWydrukToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(136, 70);
            // 
            // cmiRozwin
            // 
            this.cmiRozwin.Name = "cmiRozwin";
            this.cmiRozwin.Size = new System.Drawing.Size(152, 22);
            this.cmiRozwin.Text = "cmiRozwin";
            this.cmiRozwin.Click += new System.EventHandler(this.cmiRozwin_Click);
            // 
            // cmiZwin
            // 
            this.cmiZwin.Name = "cmiZwin";
            this.cmiZwin.Size = new System.Drawing.Size(152, 22);
            this.cmiZwin.Text = "cmiZwin";
            this.cmiZwin.Click += new System.EventHandler(this.cmiZwin_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbArtykul);
            this.groupBox1.Controls.Add(this.rbNumerWZ);
            this.groupBox1.Location = new System.Drawing.Point(565, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 46);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Raport";
            // 
            // rbArtykul
            // 
            this.rbArtykul.AutoSize = true;
            this.rbArtykul.Checked = true;
            this.rbArtykul.Location = new System.Drawing.Point(43, 18);
            this.rbArtykul.Name = "rbArtykul";
            this.rbArtykul.Size = new System.Drawing.Size(84, 17);
            this.rbArtykul.TabIndex = 3;
            this.rbArtykul.TabStop = true;
            this.rbArtykul.Text = "Wg artykułu";
            this.rbArtykul.UseVisualStyleBackColor = true;
            // 
            // rbNumerWZ
            // 
            this.rbNumerWZ.AutoSize = true;
            this.rbNumerWZ.Location = new System.Drawing.Point(150, 18);
            this.rbNumerWZ.Name = "rbNumerWZ";
            this.rbNumerWZ.Size = new System.Drawing.Size(101, 17);
            this.rbNumerWZ.TabIndex = 4;
            this.rbNumerWZ.TabStop = true;
            this.rbNumerWZ.Text = "Wg numeru WZ";
            this.rbNumerWZ.UseVisualStyleBackColor = true;
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 38);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(168, 20);
            this.filterTextBox1.TabIndex = 11;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvKomis
            // 
            this.tvKomis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvKomis.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvKomis.DefaultItemHeight = 20;
            this.tvKomis.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvKomis.FilterTextBox = this.filterTextBox1;
            this.tvKomis.GridLineColor = System.Drawing.Color.Silver;
            this.tvKomis.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvKomis.InactiveColors = false;
            this.tvKomis.ItemContextMenu = this.contextMenuStrip1;
            this.tvKomis.Location = new System.Drawing.Point(12, 67);
            this.tvKomis.Name = "tvKomis";
            this.tvKomis.RozmiarStrony = 50;
            this.tvKomis.ShowPlusMinus = true;
            this.tvKomis.ShowRootTreeLines = true;
            this.tvKomis.ShowTreeLines = true;
            this.tvKomis.Size = new System.Drawing.Size(995, 600);
            this.tvKomis.TabIndex = 0;
            this.tvKomis.ToolTipNaCalejKolumnie = false;
            this.tvKomis.VScrollBarValue = 0;
            this.tvKomis.SelectedItemsChanged += new System.EventHandler(this.tvKomis_SelectedItemsChanged);
            // 
            // btWartosc
            // 
            this.btWartosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btWartosc.Location = new System.Drawing.Point(230, 673);
            this.btWartosc.Name = "btWartosc";
            this.btWartosc.Size = new System.Drawing.Size(100, 23);
            this.btWartosc.TabIndex = 13;
            this.btWartosc.Text = "Wartość komisu";
            this.btWartosc.UseVisualStyleBackColor = true;
            this.btWartosc.Click += new System.EventHandler(this.btWartosc_Click);
            // 
            // cmiWydrukToolStripMenuItem
            // 
            this.cmiWydrukToolStripMenuItem.Name = "cmiWydrukToolStripMenuItem";
            this.cmiWydrukToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cmiWydrukToolStripMenuItem.Text = "cmiWydruk";
            this.cmiWydrukToolStripMenuItem.Click += new System.EventHandler(this.cmiWydrukToolStripMenuItem_Click);
            // 
            // FmRaportKomisowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1019, 708);
            this.Controls.Add(this.btWartosc);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.btExportExcel);
            this.Controls.Add(this.btEksportCSV);
            this.Controls.Add(this.btOdswiez);
            this.Controls.Add(this.gbWidok);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tvKomis);
            this.Name = "FmSprzedazKomisRynek";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport sprzedaży komisowej";
            this.gbWidok.ResumeLayout(false);
            this.gbWidok.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SelroTro.Komponenty.TreeList.ContainerListView tvKomis;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.RadioButton rbWszystkie;
        private System.Windows.Forms.RadioButton rbSprzedane;
        private System.Windows.Forms.RadioButton rbNiesprzedane;
        private System.Windows.Forms.GroupBox gbWidok;
        private System.Windows.Forms.Button btOdswiez;
        private System.Windows.Forms.Button btEksportCSV;
        private System.Windows.Forms.Button btExportExcel;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmiRozwin;
        private System.Windows.Forms.ToolStripMenuItem cmiZwin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbArtykul;
        private System.Windows.Forms.RadioButton rbNumerWZ;
        private System.Windows.Forms.Button btWartosc;
        private System.Windows.Forms.ToolStripMenuItem cmiWydrukToolStripMenuItem;
    }
}
