namespace SelroTro.Raporty
{
    partial class FmRaportFakturaVatDataDostawy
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
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.clvWZ = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCSV.Location = new System.Drawing.Point(12, 440);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(99, 23);
            this.btCSV.TabIndex = 26;
            this.btCSV.Text = "Eksportuj do csv";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 11);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(225, 29);
            this.filterTextBox1.TabIndex = 25;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // clvWZ
            // 
            this.clvWZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvWZ.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWZ.DefaultItemHeight = 20;
            this.clvWZ.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvWZ.FilterTextBox = this.filterTextBox1;
            this.clvWZ.GridLineColor = System.Drawing.Color.Silver;
            this.clvWZ.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvWZ.InactiveColors = false;
            this.clvWZ.Location = new System.Drawing.Point(12, 46);
            this.clvWZ.Name = "clvWZ";
            this.clvWZ.RozmiarStrony = 50;
            this.clvWZ.Size = new System.Drawing.Size(850, 388);
            this.clvWZ.TabIndex = 24;
            this.clvWZ.ToolTipNaCalejKolumnie = false;
            this.clvWZ.VScrollBarValue = 0;
            // 
            // edDataDo
            // 
            this.edDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataDo.Location = new System.Drawing.Point(598, 12);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(119, 20);
            this.edDataDo.TabIndex = 30;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(494, 16);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(98, 13);
            this.lbDataDo.TabIndex = 29;
            this.lbDataDo.Text = "Data sprzedaży do:";
            // 
            // edDataOd
            // 
            this.edDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.edDataOd.Location = new System.Drawing.Point(360, 12);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(119, 20);
            this.edDataOd.TabIndex = 28;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(256, 16);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(98, 13);
            this.lbDataOd.TabIndex = 27;
            this.lbDataOd.Text = "Data sprzedaży od:";
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(785, 11);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 31;
            this.btOdswiez.Text = "Odśwież";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // FmRaportFakturaVatDataDostawy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 475);
            this.Controls.Add(this.btOdswiez);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.lbDataOd);
            this.Controls.Add(this.btCSV);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.clvWZ);
            this.Name = "FmRaportFakturaVatDataDostawy";
            this.Text = "Raport faktury z różnymi datami dostawy (rozliczenie Vat)";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btCSV;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvWZ;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label lbDataOd;
        private System.Windows.Forms.Button btOdswiez;
    }
}
