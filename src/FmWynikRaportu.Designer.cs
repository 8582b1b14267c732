namespace SelroTro.Raporty
{
    partial class FmWynikRaportu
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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btEksport = new System.Windows.Forms.Button();
            this.btExportCSV = new System.Windows.Forms.Button();
            this.butDrukuj = new System.Windows.Forms.Button();
            this.lbFiltr = new System.Windows.Forms.Label();
            this.ftbFiltr = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tcWynik = new System.Windows.Forms.TabControl();
            this.tbWynik = new System.Windows.Forms.TabPage();
            this.clvWynikiRaportu = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.clvPodsumowanie = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.flowLayoutPanel1.SuspendLayout();
            this.tcWynik.SuspendLayout();
            this.tbWynik.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.btEksport);
            this.flowLayoutPanel1.Controls.Add(this.btExportCSV);
            this.flowLayoutPanel1.Controls.Add(this.butDrukuj);
            this.flowLayoutPanel1.Controls.Add(this.lbFiltr);
            this.flowLayoutPanel1.Controls.Add(this.ftbFiltr);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 666);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(833, 29);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // btEksport
            // 
            this.btEksport.Location = new System.Drawing.Point(3, 3);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(100, 23);
            this.btEksport.TabIndex = 0;
            this.btEksport.Text = "Eksportuj do xls";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // btExportCSV
            // 
            this.btExportCSV.Location = new System.Drawing.Point(109, 3);
            this.btExportCSV.Name = "btExportCSV";
            this.btExportCSV.Size = new System.Drawing.Size(100, 23);
            this.btExportCSV.TabIndex = 1;
            this.btExportCSV.Text = "Eksportuj do CSV";
            this.btExportCSV.UseVisualStyleBackColor = true;
            this.btExportCSV.Click += new System.EventHandler(this.btExportCSV_Click);
            // 
            // butDrukuj
            // 
            this.butDrukuj.Location = new System.Drawing.Point(215, 3);
            this.butDrukuj.Name = "butDrukuj";
            this.butDrukuj.Size = new System.Drawing.Size(100, 23);
            this.butDrukuj.TabIndex = 2;
            this.butDrukuj.Text = "Drukuj";
            this.butDrukuj.UseVisualStyleBackColor = true;
            this.butDrukuj.Click += new System.EventHandler(this.butDrukuj_Click);
            // 
            // lbFiltr
            // 
            this.lbFiltr.Location = new System.Drawing.Point(321, 0);
            this.lbFiltr.Name = "lbFiltr";
            this.lbFiltr.Size = new System.Drawing.Size(60, 29);
            this.lbFiltr.TabIndex = 3;
            this.lbFiltr.Text = "Filtr:";
            this.lbFiltr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ftbFiltr
            // 
            this.ftbFiltr.Location = new System.Drawing.Point(387, 4);
            this.ftbFiltr.Name = "ftbFiltr";
            this.ftbFiltr.Size = new System.Drawing.Size(200, 20);
            this.ftbFiltr.TabIndex = 4;
            this.ftbFiltr.ToolTipEraseText = "Wyczyść filtr";
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(851, 670);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // tcWynik
            // 
            this.tcWynik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcWynik.Controls.Add(this.tbWynik);
            this.tcWynik.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tcWynik.Location = new System.Drawing.Point(12, 12);
            this.tcWynik.Multiline = true;
            this.tcWynik.Name = "tcWynik";
            this.tcWynik.SelectedIndex = 0;
            this.tcWynik.Size = new System.Drawing.Size(914, 652);
            this.tcWynik.TabIndex = 0;
            // 
            // tbWynik
            // 
            this.tbWynik.Controls.Add(this.clvWynikiRaportu);
            this.tbWynik.Controls.Add(this.clvPodsumowanie);
            this.tbWynik.Location = new System.Drawing.Point(4, 25);
            this.tbWynik.Name = "tbWynik";
            this.tbWynik.Size = new System.Drawing.Size(906, 623);
            this.tbWynik.TabIndex = 0;
            this.tbWynik.UseVisualStyleBackColor = true;
            // 
            // clvWynikiRaportu
            // 
            this.clvWynikiRaportu.AllowColumnReorder = true;
            this.clvWynikiRaportu.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWynikiRaportu.DefaultItemHeight = 20;
            this.clvWynikiRaportu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvWynikiRaportu.FilterTextBox = this.ftbFiltr;
            this.clvWynikiRaportu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.clvWynikiRaportu.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvWynikiRaportu.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvWynikiRaportu.Location = new System.Drawing.Point(0, 0);
            this.clvWynikiRaportu.Name = "clvWynikiRaportu";
            this.clvWynikiRaportu.Size = new System.Drawing.Size(906, 535);
            this.clvWynikiRaportu.TabIndex = 0;
            // 
            // clvPodsumowanie
            // 
            this.clvPodsumowanie.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvPodsumowanie.DefaultItemHeight = 20;
            this.clvPodsumowanie.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.clvPodsumowanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.clvPodsumowanie.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvPodsumowanie.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvPodsumowanie.Location = new System.Drawing.Point(0, 535);
            this.clvPodsumowanie.Name = "clvPodsumowanie";
            this.clvPodsumowanie.Size = new System.Drawing.Size(906, 88);
            this.clvPodsumowanie.TabIndex = 1;
            // 
            // FmWynikRaportu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 705);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tcWynik);
            this.Name = "FmWynikRaportu";
            this.ShowIcon = false;
            this.Text = "FmWynikRaportu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FmWynikRaportu_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tcWynik.ResumeLayout(false);
            this.tbWynik.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btEksport;
        private System.Windows.Forms.Button btExportCSV;
        private System.Windows.Forms.Button butDrukuj;
        private System.Windows.Forms.Label lbFiltr;
        private SelroTro.Komponenty.TreeList.FilterTextBox ftbFiltr;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.TabControl tcWynik;
        private System.Windows.Forms.TabPage tbWynik;
        private SelroTro.Komponenty.TreeList.ContainerListView clvWynikiRaportu;
        private SelroTro.Komponenty.TreeList.ContainerListView clvPodsumowanie;
    }
}
