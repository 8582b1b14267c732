namespace SelroTro.Raporty
{
    partial class FmRaportLista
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
            this.pnlFiltry = new System.Windows.Forms.Panel();
            this.flpFiltry = new System.Windows.Forms.FlowLayoutPanel();
            this.fedFiltr = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.pnlZakresDat = new System.Windows.Forms.Panel();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.tvLista = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.pnlPrzyciski = new System.Windows.Forms.Panel();
            this.btEksportuj = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.pnlFiltry.SuspendLayout();
            this.flpFiltry.SuspendLayout();
            this.pnlZakresDat.SuspendLayout();
            this.pnlPrzyciski.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltry
            // 
            this.pnlFiltry.Controls.Add(this.flpFiltry);
            this.pnlFiltry.Controls.Add(this.btOdswiez);
            this.pnlFiltry.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFiltry.Location = new System.Drawing.Point(9, 9);
            this.pnlFiltry.Name = "pnlFiltry";
            this.pnlFiltry.Size = new System.Drawing.Size(882, 36);
            this.pnlFiltry.TabIndex = 0;
            // 
            // flpFiltry
            // 
            this.flpFiltry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flpFiltry.Controls.Add(this.fedFiltr);
            this.flpFiltry.Controls.Add(this.pnlZakresDat);
            this.flpFiltry.Location = new System.Drawing.Point(0, 0);
            this.flpFiltry.Name = "flpFiltry";
            this.flpFiltry.Size = new System.Drawing.Size(790, 36);
            this.flpFiltry.TabIndex = 0;
            this.flpFiltry.WrapContents = false;
            // 
            // fedFiltr
            // 
            this.fedFiltr.Margin = new System.Windows.Forms.Padding(0, 7, 15, 0);
            this.fedFiltr.Name = "fedFiltr";
            this.fedFiltr.SelectionStart = 0;
            this.fedFiltr.Size = new System.Drawing.Size(130, 20);
            this.fedFiltr.TabIndex = 0;
            this.fedFiltr.ToolTipEraseText = null;
            // 
            // pnlZakresDat
            // 
            this.pnlZakresDat.Controls.Add(this.lbDataOd);
            this.pnlZakresDat.Controls.Add(this.edDataOd);
            this.pnlZakresDat.Controls.Add(this.lbDataDo);
            this.pnlZakresDat.Controls.Add(this.edDataDo);
            this.pnlZakresDat.Margin = new System.Windows.Forms.Padding(0);
            this.pnlZakresDat.Name = "pnlZakresDat";
            this.pnlZakresDat.Size = new System.Drawing.Size(360, 36);
            this.pnlZakresDat.TabIndex = 1;
            this.pnlZakresDat.Visible = false;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(0, 10);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.TabIndex = 0;
            this.lbDataOd.Text = "data od";
            // 
            // edDataOd
            // 
            this.edDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataOd.Location = new System.Drawing.Point(55, 7);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(110, 20);
            this.edDataOd.TabIndex = 1;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(180, 10);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.TabIndex = 2;
            this.lbDataDo.Text = "data do";
            // 
            // edDataDo
            // 
            this.edDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataDo.Location = new System.Drawing.Point(235, 7);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(110, 20);
            this.edDataDo.TabIndex = 3;
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(807, 5);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 1;
            this.btOdswiez.Text = "Odswiez";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // tvLista
            // 
            this.tvLista.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvLista.DefaultItemHeight = 20;
            this.tvLista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvLista.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvLista.FilterTextBox = this.fedFiltr;
            this.tvLista.GridLineColor = System.Drawing.Color.Silver;
            this.tvLista.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvLista.InactiveColors = false;
            this.tvLista.Location = new System.Drawing.Point(9, 45);
            this.tvLista.Name = "tvLista";
            this.tvLista.RozmiarStrony = 50;
            this.tvLista.Size = new System.Drawing.Size(882, 510);
            this.tvLista.TabIndex = 1;
            this.tvLista.ToolTipNaCalejKolumnie = false;
            this.tvLista.VScrollBarValue = 0;
            // 
            // pnlPrzyciski
            // 
            this.pnlPrzyciski.Controls.Add(this.btEksportuj);
            this.pnlPrzyciski.Controls.Add(this.btZamknij);
            this.pnlPrzyciski.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrzyciski.Location = new System.Drawing.Point(9, 555);
            this.pnlPrzyciski.Name = "pnlPrzyciski";
            this.pnlPrzyciski.Size = new System.Drawing.Size(882, 36);
            this.pnlPrzyciski.TabIndex = 2;
            // 
            // btEksportuj
            // 
            this.btEksportuj.Location = new System.Drawing.Point(0, 8);
            this.btEksportuj.Name = "btEksportuj";
            this.btEksportuj.Size = new System.Drawing.Size(75, 23);
            this.btEksportuj.TabIndex = 0;
            this.btEksportuj.Text = "Eksportuj";
            this.btEksportuj.UseVisualStyleBackColor = true;
            this.btEksportuj.Click += new System.EventHandler(this.btEksportuj_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(807, 8);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmRaportLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.tvLista);
            this.Controls.Add(this.pnlPrzyciski);
            this.Controls.Add(this.pnlFiltry);
            this.KeyPreview = true;
            this.Name = "FmRaportLista";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmRaportLista_KeyDown);
            this.pnlFiltry.ResumeLayout(false);
            this.flpFiltry.ResumeLayout(false);
            this.pnlZakresDat.ResumeLayout(false);
            this.pnlZakresDat.PerformLayout();
            this.pnlPrzyciski.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlFiltry;
        protected System.Windows.Forms.FlowLayoutPanel flpFiltry;
        private SelroTro.Komponenty.TreeList.FilterTextBox fedFiltr;
        protected System.Windows.Forms.Panel pnlZakresDat;
        private System.Windows.Forms.Label lbDataOd;
        protected System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label lbDataDo;
        protected System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Button btOdswiez;
        private SelroTro.Komponenty.TreeList.ContainerListView tvLista;
        private System.Windows.Forms.Panel pnlPrzyciski;
        private System.Windows.Forms.Button btEksportuj;
        private System.Windows.Forms.Button btZamknij;
    }
}
