namespace SelroTro.Raporty
{
    partial class FmRaportGrupRab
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
            this.btZamknij = new System.Windows.Forms.Button();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader14 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader11 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader12 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvRabaty = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.btEksport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(814, 443);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.CustomSortTag = null;
            this.containerListViewColumnHeader1.Tag = null;
            this.containerListViewColumnHeader1.Width = 120;
            this.containerListViewColumnHeader1.WidthBehavior = SelroTro.Komponenty.TreeList.ColumnWidthBehavior.Fill;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader2.CustomSortTag = null;
            this.containerListViewColumnHeader2.Tag = null;
            this.containerListViewColumnHeader2.Text = "Obrót netto";
            this.containerListViewColumnHeader2.Width = 120;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader3.CustomSortTag = null;
            this.containerListViewColumnHeader3.Tag = null;
            this.containerListViewColumnHeader3.Text = "Obrót brutto";
            this.containerListViewColumnHeader3.Visible = false;
            this.containerListViewColumnHeader3.Width = 120;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader4.CustomSortTag = null;
            this.containerListViewColumnHeader4.Tag = null;
            this.containerListViewColumnHeader4.Text = "Marża netto";
            this.containerListViewColumnHeader4.Width = 120;
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader5.CustomSortTag = null;
            this.containerListViewColumnHeader5.Tag = null;
            this.containerListViewColumnHeader5.Text = "Marża %";
            this.containerListViewColumnHeader5.Width = 60;
            // 
            // containerListViewColumnHeader14
            // 
            this.containerListViewColumnHeader14.CustomSortTag = null;
            this.containerListViewColumnHeader14.Tag = null;
            this.containerListViewColumnHeader14.Text = "Ilosc";
            this.containerListViewColumnHeader14.Visible = false;
            // 
            // containerListViewColumnHeader11
            // 
            this.containerListViewColumnHeader11.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader11.CustomSortTag = null;
            this.containerListViewColumnHeader11.Tag = null;
            this.containerListViewColumnHeader11.Text = "Magazyn netto";
            this.containerListViewColumnHeader11.Width = 120;
            // 
            // containerListViewColumnHeader12
            // 
            this.containerListViewColumnHeader12.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader12.CustomSortTag = null;
            this.containerListViewColumnHeader12.Tag = null;
            this.containerListViewColumnHeader12.Text = "Magazyn Ilość";
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 13);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(149, 20);
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvRabaty
            // 
            this.tvRabaty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvRabaty.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvRabaty.DefaultItemHeight = 20;
            this.tvRabaty.FilterTextBox = this.filterTextBox1;
            this.tvRabaty.GridLineColor = System.Drawing.Color.Silver;
            this.tvRabaty.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvRabaty.InactiveColors = false;
            this.tvRabaty.Location = new System.Drawing.Point(12, 39);
            this.tvRabaty.Name = "tvRabaty";
            this.tvRabaty.RozmiarStrony = 50;
            this.tvRabaty.ScrollPoziomyKlawisz = true;
            this.tvRabaty.Size = new System.Drawing.Size(877, 398);
            this.tvRabaty.TabIndex = 2;
            this.tvRabaty.VScrollBarValue = 0;
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btEksport.Location = new System.Drawing.Point(709, 443);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(99, 23);
            this.btEksport.TabIndex = 3;
            this.btEksport.Text = "Eksport do csv";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // FmRaportGrupRab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(901, 478);
            this.Controls.Add(this.btEksport);
            this.Controls.Add(this.tvRabaty);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmRaportGrupRab";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rabaty";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btZamknij;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader14;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader11;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader12;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView tvRabaty;
        private System.Windows.Forms.Button btEksport;
    }
}
