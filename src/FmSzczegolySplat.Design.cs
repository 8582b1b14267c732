/*
 * Lays out the details window: a tab control whose single page holds a paged, sortable tree list,
 * three read-only summary boxes below it, and buttons for CSV export and closing.
 * InitializeComponent connects column clicks, both button clicks and form closing to handlers in
 * the other part of this class. Those handlers and the rest of that code use these controls, so
 * this method must run first.
 */
namespace SelroTro.Raporty
{
    partial class FmSzczegolySplat
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tcSettlement;
        private System.Windows.Forms.TabPage pageDebt;
        private Komponenty.TreeList.ContainerListView clvSettlement;
        private System.Windows.Forms.TextBox edCountNetto;
        private System.Windows.Forms.Label lbCountNetto;
        private System.Windows.Forms.TextBox edCount;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.Button btClose;
        /// <summary>
        /// The timer is created inside components, so the Dispose above releases it with the form.
        /// Only its 200 ms interval is set here.
        /// </summary>
        private System.Windows.Forms.Timer timKlawisz;
        private System.Windows.Forms.TextBox edCountVat;
        private System.Windows.Forms.Label lbCountVat;
        private System.Windows.Forms.Button btEksportCsv;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Kod wygenerowany przez Projektanta formularza systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcSettlement = new System.Windows.Forms.TabControl();
            this.pageDebt = new System.Windows.Forms.TabPage();
            this.clvSettlement = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.lbCountNetto = new System.Windows.Forms.Label();
            this.edCountNetto = new System.Windows.Forms.TextBox();
            this.lbCountVat = new System.Windows.Forms.Label();
            this.edCountVat = new System.Windows.Forms.TextBox();
            this.lbCount = new System.Windows.Forms.Label();
            this.edCount = new System.Windows.Forms.TextBox();
            this.btClose = new System.Windows.Forms.Button();
            this.timKlawisz = new System.Windows.Forms.Timer(this.components);
            this.btEksportCsv = new System.Windows.Forms.Button();
            this.tcSettlement.SuspendLayout();
            this.pageDebt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcSettlement
            // 
            this.tcSettlement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSettlement.Controls.Add(this.pageDebt);
            this.tcSettlement.ItemSize = new System.Drawing.Size(120, 18);
            this.tcSettlement.Location = new System.Drawing.Point(10, 12);
            this.tcSettlement.Multiline = true;
            this.tcSettlement.Name = "tcSettlement";
            this.tcSettlement.SelectedIndex = 0;
            this.tcSettlement.Size = new System.Drawing.Size(1288, 424);
            this.tcSettlement.TabIndex = 8;
            // 
            // pageDebt
            // 
            this.pageDebt.Controls.Add(this.clvSettlement);
            this.pageDebt.Location = new System.Drawing.Point(4, 22);
            this.pageDebt.Name = "pageDebt";
            this.pageDebt.Padding = new System.Windows.Forms.Padding(3);
            this.pageDebt.Size = new System.Drawing.Size(1280, 398);
            this.pageDebt.TabIndex = 0;
            this.pageDebt.UseVisualStyleBackColor = true;
            // 
            // clvSettlement
            // 
            this.clvSettlement.AllowMultipleColumnSort = true;
            this.clvSettlement.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.clvSettlement.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvSettlement.DefaultItemHeight = 20;
            this.clvSettlement.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvSettlement.FilterTextBox = null;
            this.clvSettlement.GridLineColor = System.Drawing.Color.Silver;
            this.clvSettlement.GridLines = SelroTro.Komponenty.TreeList.GridLines.RozciagnietaKolumnaBoth;
            this.clvSettlement.InactiveColors = false;
            this.clvSettlement.KonfigurujKolumny = true;
            this.clvSettlement.Location = new System.Drawing.Point(3, 6);
            this.clvSettlement.MultipleColumnSort = true;
            this.clvSettlement.Name = "clvSettlement";
            this.clvSettlement.RozmiarStrony = 50;
            this.clvSettlement.ScrollPoziomyKlawisz = true;
            this.clvSettlement.ShowPlusMinus = true;
            this.clvSettlement.ShowRootTreeLines = true;
            this.clvSettlement.ShowTreeLines = true;
            this.clvSettlement.Size = new System.Drawing.Size(1274, 386);
            this.clvSettlement.Stronicowanie = true;
            this.clvSettlement.TabIndex = 2;
            this.clvSettlement.ToolTipNaCalejKolumnie = false;
            this.clvSettlement.VScrollBarValue = 0;
            this.clvSettlement.ColumnClick += new SelroTro.Komponenty.TreeList.ContainerListViewEventHandler(this.clvSettlement_ColumnClick);
            // 
            // lbCountNetto
            // 
            this.lbCountNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCountNetto.Location = new System.Drawing.Point(16, 447);
            this.lbCountNetto.Name = "lbCountNetto";
            this.lbCountNetto.Size = new System.Drawing.Size(61, 16);
            this.lbCountNetto.TabIndex = 9;
            this.lbCountNetto.Text = "Suma netto";
            // 
            // edCountNetto
            // 
            this.edCountNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edCountNetto.BackColor = System.Drawing.Color.LightGray;
            this.edCountNetto.ForeColor = System.Drawing.Color.Maroon;
            this.edCountNetto.Location = new System.Drawing.Point(83, 442);
            this.edCountNetto.Name = "edCountNetto";
            this.edCountNetto.ReadOnly = true;
            this.edCountNetto.Size = new System.Drawing.Size(75, 20);
            this.edCountNetto.TabIndex = 9;
            this.edCountNetto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbCountVat
            // 
            this.lbCountVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCountVat.Location = new System.Drawing.Point(178, 447);
            this.lbCountVat.Name = "lbCountVat";
            this.lbCountVat.Size = new System.Drawing.Size(53, 15);
            this.lbCountVat.TabIndex = 9;
            this.lbCountVat.Text = "Suma Vat";
            // 
            // edCountVat
            // 
            this.edCountVat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edCountVat.BackColor = System.Drawing.Color.LightGray;
            this.edCountVat.ForeColor = System.Drawing.Color.Green;
            this.edCountVat.Location = new System.Drawing.Point(237, 442);
            this.edCountVat.Name = "edCountVat";
            this.edCountVat.ReadOnly = true;
            this.edCountVat.Size = new System.Drawing.Size(75, 20);
            this.edCountVat.TabIndex = 9;
            this.edCountVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbCount
            // 
            this.lbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCount.Location = new System.Drawing.Point(329, 447);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(64, 16);
            this.lbCount.TabIndex = 9;
            this.lbCount.Text = "Suma wpłat";
            // 
            // edCount
            // 
            this.edCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.edCount.BackColor = System.Drawing.Color.LightGray;
            this.edCount.ForeColor = System.Drawing.Color.Maroon;
            this.edCount.Location = new System.Drawing.Point(399, 442);
            this.edCount.Name = "edCount";
            this.edCount.ReadOnly = true;
            this.edCount.Size = new System.Drawing.Size(75, 20);
            this.edCount.TabIndex = 9;
            this.edCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(1223, 479);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 9;
            this.btClose.Text = "Zamknij";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // timKlawisz
            // 
            this.timKlawisz.Interval = 200;
            // 
            // btEksportCsv
            // 
            this.btEksportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksportCsv.Location = new System.Drawing.Point(14, 479);
            this.btEksportCsv.Name = "btEksportCsv";
            this.btEksportCsv.Size = new System.Drawing.Size(92, 23);
            this.btEksportCsv.TabIndex = 10;
            this.btEksportCsv.Text = "Eksport CSV";
            this.btEksportCsv.UseVisualStyleBackColor = true;
            this.btEksportCsv.Click += new System.EventHandler(this.btEksportCsv_Click);
            // 
            // FmSzczegolySplat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1308, 507);
            this.Controls.Add(this.btEksportCsv);
            this.Controls.Add(this.edCount);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.edCountVat);
            this.Controls.Add(this.lbCountVat);
            this.Controls.Add(this.edCountNetto);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.tcSettlement);
            this.Controls.Add(this.lbCountNetto);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FmSzczegolySplat";
            this.Text = "Szczegóły";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmSzczegolySplat_FormClosing);
            this.tcSettlement.ResumeLayout(false);
            this.pageDebt.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
