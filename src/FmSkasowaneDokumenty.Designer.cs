namespace SelroTro.Raporty
{
    partial class FmSkasowaneDokumenty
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

        private void InitializeComponent()
        {
            this.btnEksportuj = new System.Windows.Forms.Button();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.tcDokumenty = new System.Windows.Forms.TabControl();
            this.pageDostawy = new System.Windows.Forms.TabPage();
            this.pnlLista = new System.Windows.Forms.TableLayoutPanel();
            this.pnlDostawyTop = new System.Windows.Forms.Panel();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.btnWczytaj = new System.Windows.Forms.Button();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.fedDostawy = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.tvLista = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.pageRezerwacje = new System.Windows.Forms.TabPage();
            this.pagePozycjeWz = new System.Windows.Forms.TabPage();
            this.pagePozycjeSkanowane = new System.Windows.Forms.TabPage();
            this.pageBraki = new System.Windows.Forms.TabPage();
            this.pageUsunieteWzdZd = new System.Windows.Forms.TabPage();
            this.pagePozycjePrzyg = new System.Windows.Forms.TabPage();
            this.pageSplaty = new System.Windows.Forms.TabPage();
            this.tcDokumenty.SuspendLayout();
            this.pageDostawy.SuspendLayout();
            this.pnlLista.SuspendLayout();
            this.pnlDostawyTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEksportuj
            // 
            this.btnEksportuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnEksportuj.Location = new System.Drawing.Point(9, 687);
            this.btnEksportuj.Name = "btnEksportuj";
            this.btnEksportuj.Size = new System.Drawing.Size(75, 23);
            this.btnEksportuj.TabIndex = 2;
            this.btnEksportuj.Text = "_Eksportuj";
            this.btnEksportuj.UseVisualStyleBackColor = true;
            this.btnEksportuj.Click += new System.EventHandler(this.btnEksportuj_Click);
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZamknij.Location = new System.Drawing.Point(898, 687);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "_Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // tcDokumenty
            // 
            this.tcDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDokumenty.Controls.Add(this.pageDostawy);
            this.tcDokumenty.Controls.Add(this.pageRezerwacje);
            this.tcDokumenty.Controls.Add(this.pagePozycjeWz);
            this.tcDokumenty.Controls.Add(this.pagePozycjeSkanowane);
            this.tcDokumenty.Controls.Add(this.pageBraki);
            this.tcDokumenty.Controls.Add(this.pageUsunieteWzdZd);
            this.tcDokumenty.Controls.Add(this.pagePozycjePrzyg);
            this.tcDokumenty.Controls.Add(this.pageSplaty);
            this.tcDokumenty.Location = new System.Drawing.Point(9, 9);
            this.tcDokumenty.Margin = new System.Windows.Forms.Padding(0);
            this.tcDokumenty.Name = "tcDokumenty";
            this.tcDokumenty.SelectedIndex = 0;
            this.tcDokumenty.Size = new System.Drawing.Size(967, 675);
            this.tcDokumenty.TabIndex = 0;
            this.tcDokumenty.SelectedIndexChanged += new System.EventHandler(this.tcDokumenty_SelectedIndexChanged);
            // 
            // pageDostawy
            // 
            this.pageDostawy.Controls.Add(this.pnlLista);
            this.pageDostawy.Location = new System.Drawing.Point(4, 22);
            this.pageDostawy.Name = "pageDostawy";
            this.pageDostawy.Size = new System.Drawing.Size(959, 649);
            this.pageDostawy.TabIndex = 0;
            this.pageDostawy.Text = "_Dostawy";
            this.pageDostawy.UseVisualStyleBackColor = true;
            // 
            // pnlLista
            // 
            this.pnlLista.ColumnCount = 1;
            this.pnlLista.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlLista.Controls.Add(this.pnlDostawyTop, 0, 0);
            this.pnlLista.Controls.Add(this.tvLista, 0, 1);
            this.pnlLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLista.Location = new System.Drawing.Point(0, 0);
            this.pnlLista.Name = "pnlLista";
            this.pnlLista.RowCount = 2;
            this.pnlLista.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.pnlLista.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlLista.Size = new System.Drawing.Size(959, 649);
            this.pnlLista.TabIndex = 2;
            // 
            // pnlDostawyTop
            // 
            this.pnlDostawyTop.Controls.Add(this.edDataDo);
            this.pnlDostawyTop.Controls.Add(this.lblDataDo);
            this.pnlDostawyTop.Controls.Add(this.btnWczytaj);
            this.pnlDostawyTop.Controls.Add(this.edDataOd);
            this.pnlDostawyTop.Controls.Add(this.fedDostawy);
            this.pnlDostawyTop.Controls.Add(this.lblDataOd);
            this.pnlDostawyTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDostawyTop.Location = new System.Drawing.Point(3, 3);
            this.pnlDostawyTop.Name = "pnlDostawyTop";
            this.pnlDostawyTop.Size = new System.Drawing.Size(953, 28);
            this.pnlDostawyTop.TabIndex = 3;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(512, 5);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(200, 20);
            this.edDataDo.TabIndex = 7;
            this.edDataDo.ValueChanged += new System.EventHandler(this.edDostawyDataDo_ValueChanged);
            // 
            // lblDataDo
            // 
            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(452, 8);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(56, 13);
            this.lblDataDo.TabIndex = 6;
            this.lblDataDo.Text = "_Data_Do";
            // 
            // btnWczytaj
            // 
            this.btnWczytaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWczytaj.Location = new System.Drawing.Point(875, 3);
            this.btnWczytaj.Name = "btnWczytaj";
            this.btnWczytaj.Size = new System.Drawing.Size(75, 23);
            this.btnWczytaj.TabIndex = 3;
            this.btnWczytaj.Text = "_Wczytaj";
            this.btnWczytaj.UseVisualStyleBackColor = true;
            this.btnWczytaj.Click += new System.EventHandler(this.btnWczytaj_Click);
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(225, 5);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(200, 20);
            this.edDataOd.TabIndex = 2;
            this.edDataOd.ValueChanged += new System.EventHandler(this.edDostawyDataOd_ValueChanged);
            // 
            // fedDostawy
            // 
            this.fedDostawy.Location = new System.Drawing.Point(3, 5);
            this.fedDostawy.Name = "fedDostawy";
            this.fedDostawy.SelectionStart = 0;
            this.fedDostawy.Size = new System.Drawing.Size(125, 20);
            this.fedDostawy.TabIndex = 0;
            this.fedDostawy.ToolTipEraseText = null;
            // 
            // lblDataOd
            // 
            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(165, 8);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(56, 13);
            this.lblDataOd.TabIndex = 1;
            this.lblDataOd.Text = "_Data_Od";
            // 
            // tvLista
            // 
            this.tvLista.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvLista.DefaultItemHeight = 20;
            this.tvLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLista.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvLista.FilterTextBox = this.fedDostawy;
            this.tvLista.GridLineColor = System.Drawing.Color.Silver;
            this.tvLista.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvLista.InactiveColors = false;
            this.tvLista.Location = new System.Drawing.Point(3, 37);
            this.tvLista.Name = "tvLista";
            this.tvLista.RozmiarStrony = 50;
            this.tvLista.Size = new System.Drawing.Size(953, 609);
            this.tvLista.TabIndex = 0;
            this.tvLista.ToolTipNaCalejKolumnie = false;
            this.tvLista.VScrollBarValue = 0;
            // 
            // pageRezerwacje
            // 
            this.pageRezerwacje.Location = new System.Drawing.Point(4, 22);
            this.pageRezerwacje.Name = "pageRezerwacje";
            this.pageRezerwacje.Size = new System.Drawing.Size(959, 649);
            this.pageRezerwacje.TabIndex = 1;
            this.pageRezerwacje.Text = "_Rezerwacje";
            this.pageRezerwacje.UseVisualStyleBackColor = true;
            // 
            // pagePozycjeWz
            // 
            this.pagePozycjeWz.Location = new System.Drawing.Point(4, 22);
            this.pagePozycjeWz.Name = "pagePozycjeWz";
            this.pagePozycjeWz.Size = new System.Drawing.Size(959, 649);
            this.pagePozycjeWz.TabIndex = 2;
            this.pagePozycjeWz.Text = "_Pozycje_WZ";
            this.pagePozycjeWz.UseVisualStyleBackColor = true;
            // 
            // pagePozycjeSkanowane
            // 
            this.pagePozycjeSkanowane.Location = new System.Drawing.Point(4, 22);
            this.pagePozycjeSkanowane.Name = "pagePozycjeSkanowane";
            this.pagePozycjeSkanowane.Padding = new System.Windows.Forms.Padding(3);
            this.pagePozycjeSkanowane.Size = new System.Drawing.Size(959, 649);
            this.pagePozycjeSkanowane.TabIndex = 3;
            this.pagePozycjeSkanowane.Text = "_Pozycje_WZ_Skanowane";
            this.pagePozycjeSkanowane.UseVisualStyleBackColor = true;
            // 
            // pageBraki
            // 
            this.pageBraki.Location = new System.Drawing.Point(4, 22);
            this.pageBraki.Name = "pageBraki";
            this.pageBraki.Padding = new System.Windows.Forms.Padding(3);
            this.pageBraki.Size = new System.Drawing.Size(959, 649);
            this.pageBraki.TabIndex = 4;
            this.pageBraki.Text = "_Braki";
            this.pageBraki.UseVisualStyleBackColor = true;
            // 
            // pageUsunieteWzdZd
            // 
            this.pageUsunieteWzdZd.Location = new System.Drawing.Point(4, 22);
            this.pageUsunieteWzdZd.Name = "pageUsunieteWzdZd";
            this.pageUsunieteWzdZd.Padding = new System.Windows.Forms.Padding(3);
            this.pageUsunieteWzdZd.Size = new System.Drawing.Size(959, 649);
            this.pageUsunieteWzdZd.TabIndex = 5;
            this.pageUsunieteWzdZd.Text = "_usunieteWzdZd";
            this.pageUsunieteWzdZd.UseVisualStyleBackColor = true;
            // 
            // pagePozycjePrzyg
            // 
            this.pagePozycjePrzyg.Location = new System.Drawing.Point(4, 22);
            this.pagePozycjePrzyg.Name = "pagePozycjePrzyg";
            this.pagePozycjePrzyg.Padding = new System.Windows.Forms.Padding(3);
            this.pagePozycjePrzyg.Size = new System.Drawing.Size(959, 649);
            this.pagePozycjePrzyg.TabIndex = 6;
            this.pagePozycjePrzyg.Text = "_pozycjePrzygotowanie";
            this.pagePozycjePrzyg.UseVisualStyleBackColor = true;
            // 
            // pageSplaty
            // 
            this.pageSplaty.Location = new System.Drawing.Point(4, 22);
            this.pageSplaty.Name = "pageSplaty";
            this.pageSplaty.Padding = new System.Windows.Forms.Padding(3);
            this.pageSplaty.Size = new System.Drawing.Size(959, 649);
            this.pageSplaty.TabIndex = 7;
            this.pageSplaty.Text = "_splaty";
            this.pageSplaty.UseVisualStyleBackColor = true;
            // 
            // FmSkasowaneDokumenty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(985, 722);
            this.Controls.Add(this.btnEksportuj);
            this.Controls.Add(this.btnZamknij);
            this.Controls.Add(this.tcDokumenty);
            this.MinimumSize = new System.Drawing.Size(845, 450);
            this.Name = "FmSkasowaneDokumenty";
            this.Text = "FmSkasowaneDokumenty";
            this.tcDokumenty.ResumeLayout(false);
            this.pageDostawy.ResumeLayout(false);
            this.pnlLista.ResumeLayout(false);
            this.pnlDostawyTop.ResumeLayout(false);
            this.pnlDostawyTop.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tcDokumenty;
        private System.Windows.Forms.TabPage pageDostawy;
        private System.Windows.Forms.TabPage pageRezerwacje;
        private System.Windows.Forms.Button btnZamknij;
        private SelroTro.Komponenty.TreeList.ContainerListView tvLista;
        private System.Windows.Forms.TableLayoutPanel pnlLista;
        private System.Windows.Forms.Panel pnlDostawyTop;
        private System.Windows.Forms.Button btnWczytaj;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private SelroTro.Komponenty.TreeList.FilterTextBox fedDostawy;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.Button btnEksportuj;
        private System.Windows.Forms.TabPage pagePozycjeWz;
        private System.Windows.Forms.TabPage pagePozycjeSkanowane;
        private System.Windows.Forms.TabPage pageBraki;
        private System.Windows.Forms.TabPage pageUsunieteWzdZd;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lblDataDo;
        private System.Windows.Forms.TabPage pagePozycjePrzyg;
        private System.Windows.Forms.TabPage pageSplaty;
    }
}
