using System.Windows.Forms;

namespace SelroTro.Raporty
{
    partial class FmZestawienieZakupowWynik
    {
        private System.ComponentModel.IContainer components = null;

        private Button btExportCSV;
        private Button btEksport;
        private Button btZamknij;
        private Komponenty.TreeList.ContainerListView clvWynikiRaportu;
        private TabControl tbcZakupy;
        private TabPage tbZakupy;
        private Splitter spSpliter;
        private Komponenty.TreeList.ContainerListView clvSuma;
        private CheckBox chEksportPodsumowan;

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
            this.clvWynikiRaportu = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btExportCSV = new System.Windows.Forms.Button();
            this.btEksport = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tbcZakupy = new System.Windows.Forms.TabControl();
            this.tbZakupy = new System.Windows.Forms.TabPage();
            this.spSpliter = new System.Windows.Forms.Splitter();
            this.clvSuma = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.chEksportPodsumowan = new System.Windows.Forms.CheckBox();
            this.tbcZakupy.SuspendLayout();
            this.tbZakupy.SuspendLayout();
            this.SuspendLayout();
            // 
            // clvWynikiRaportu
            // 
            this.clvWynikiRaportu.AllowColumnReorder = true;
            this.clvWynikiRaportu.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWynikiRaportu.DefaultItemHeight = 20;
            this.clvWynikiRaportu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clvWynikiRaportu.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvWynikiRaportu.FilterTextBox = null;
            this.clvWynikiRaportu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.clvWynikiRaportu.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvWynikiRaportu.GridLines = SelroTro.Komponenty.TreeList.GridLines.Horizontal;
            this.clvWynikiRaportu.InactiveColors = false;
            this.clvWynikiRaportu.KonfigurujKolumny = true;
            this.clvWynikiRaportu.Location = new System.Drawing.Point(3, 138);
            this.clvWynikiRaportu.MultipleColumnSort = true;
            this.clvWynikiRaportu.Name = "clvWynikiRaportu";
            this.clvWynikiRaportu.RozmiarStrony = 50;
            this.clvWynikiRaportu.Size = new System.Drawing.Size(901, 487);
            this.clvWynikiRaportu.TabIndex = 5;
            this.clvWynikiRaportu.ToolTipNaCalejKolumnie = false;
            this.clvWynikiRaportu.VScrollBarValue = 0;
            // 
            // btExportCSV
            // 
            this.btExportCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btExportCSV.Location = new System.Drawing.Point(112, 672);
            this.btExportCSV.Name = "btExportCSV";
            this.btExportCSV.Size = new System.Drawing.Size(95, 23);
            this.btExportCSV.TabIndex = 4;
            this.btExportCSV.Text = "Eksportuj do csv";
            this.btExportCSV.UseVisualStyleBackColor = true;
            this.btExportCSV.Click += new System.EventHandler(this.btExportCSV_Click);
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksport.Location = new System.Drawing.Point(11, 672);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(95, 23);
            this.btEksport.TabIndex = 3;
            this.btEksport.Text = "Eksportuj do xls";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(853, 672);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 2;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.button1_Click);
            // 
            // tbcZakupy
            // 
            this.tbcZakupy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcZakupy.Controls.Add(this.tbZakupy);
            this.tbcZakupy.Location = new System.Drawing.Point(11, 12);
            this.tbcZakupy.Name = "tbcZakupy";
            this.tbcZakupy.SelectedIndex = 0;
            this.tbcZakupy.Size = new System.Drawing.Size(915, 654);
            this.tbcZakupy.TabIndex = 6;
            // 
            // tbZakupy
            // 
            this.tbZakupy.Controls.Add(this.clvWynikiRaportu);
            this.tbZakupy.Controls.Add(this.spSpliter);
            this.tbZakupy.Controls.Add(this.clvSuma);
            this.tbZakupy.Location = new System.Drawing.Point(4, 22);
            this.tbZakupy.Name = "tbZakupy";
            this.tbZakupy.Padding = new System.Windows.Forms.Padding(3);
            this.tbZakupy.Size = new System.Drawing.Size(907, 628);
            this.tbZakupy.TabIndex = 0;
            this.tbZakupy.Text = "Zakupy";
            this.tbZakupy.UseVisualStyleBackColor = true;
            // 
            // spSpliter
            // 
            this.spSpliter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.spSpliter.Dock = System.Windows.Forms.DockStyle.Top;
            this.spSpliter.Location = new System.Drawing.Point(3, 132);
            this.spSpliter.Name = "spSpliter";
            this.spSpliter.Size = new System.Drawing.Size(901, 6);
            this.spSpliter.TabIndex = 7;
            this.spSpliter.TabStop = false;
            // 
            // clvSuma
            // 
            this.clvSuma.BackColorAlternating = System.Drawing.Color.Empty;
            this.clvSuma.DefaultItemHeight = 20;
            this.clvSuma.Dock = System.Windows.Forms.DockStyle.Top;
            this.clvSuma.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvSuma.FilterTextBox = null;
            this.clvSuma.GridLineColor = System.Drawing.Color.Gainsboro;
            this.clvSuma.GridLines = SelroTro.Komponenty.TreeList.GridLines.Horizontal;
            this.clvSuma.InactiveColors = false;
            this.clvSuma.Location = new System.Drawing.Point(3, 3);
            this.clvSuma.Name = "clvSuma";
            this.clvSuma.RozmiarStrony = 50;
            this.clvSuma.ShowPlusMinus = true;
            this.clvSuma.ShowRootTreeLines = true;
            this.clvSuma.ShowTreeLines = true;
            this.clvSuma.Size = new System.Drawing.Size(901, 129);
            this.clvSuma.TabIndex = 6;
            this.clvSuma.ToolTipNaCalejKolumnie = false;
            this.clvSuma.VScrollBarValue = 0;
            // 
            // chEksportPodsumowan
            // 
            this.chEksportPodsumowan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chEksportPodsumowan.AutoSize = true;
            this.chEksportPodsumowan.Location = new System.Drawing.Point(233, 676);
            this.chEksportPodsumowan.Name = "chEksportPodsumowan";
            this.chEksportPodsumowan.Size = new System.Drawing.Size(186, 17);
            this.chEksportPodsumowan.TabIndex = 7;
            this.chEksportPodsumowan.Text = "Eksport podsumowania ( tyko xls )";
            this.chEksportPodsumowan.UseVisualStyleBackColor = true;
            // 
            // FmZestawienieZakupowWynik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 707);
            this.Controls.Add(this.chEksportPodsumowan);
            this.Controls.Add(this.tbcZakupy);
            this.Controls.Add(this.btExportCSV);
            this.Controls.Add(this.btEksport);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmZestawienieZakupowWynik";
            this.Text = "FmZestawienieZakupowWynik";
            this.tbcZakupy.ResumeLayout(false);
            this.tbZakupy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
