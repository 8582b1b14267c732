namespace SelroTro.Raporty
{
    partial class FmLogowanie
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
            this.filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            this.tvLog = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.cbUzytkownik = new System.Windows.Forms.ComboBox();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.cbFiltrUzytk = new System.Windows.Forms.CheckBox();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.btOdswiez = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(870, 665);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 0;
            this.btZamknij.Text = "zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // filterTextBox1
            // 
            this.filterTextBox1.Location = new System.Drawing.Point(12, 12);
            this.filterTextBox1.Name = "filterTextBox1";
            this.filterTextBox1.SelectionStart = 0;
            this.filterTextBox1.Size = new System.Drawing.Size(133, 20);
            this.filterTextBox1.TabIndex = 1;
            this.filterTextBox1.ToolTipEraseText = null;
            // 
            // tvLog
            // 
            this.tvLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvLog.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.tvLog.DefaultItemHeight = 20;
            this.tvLog.FilterStronicowanieObslugaWewnetrzna = false;
            this.tvLog.FilterTextBox = this.filterTextBox1;
            this.tvLog.GridLineColor = System.Drawing.Color.Silver;
            this.tvLog.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.tvLog.InactiveColors = false;
            this.tvLog.Location = new System.Drawing.Point(12, 63);
            this.tvLog.Name = "tvLog";
            this.tvLog.RozmiarStrony = 50;
            this.tvLog.Size = new System.Drawing.Size(932, 595);
            this.tvLog.TabIndex = 2;
            this.tvLog.ToolTipNaCalejKolumnie = false;
            this.tvLog.VScrollBarValue = 0;
            // 
            // cbUzytkownik
            // 
            this.cbUzytkownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUzytkownik.FormattingEnabled = true;
            this.cbUzytkownik.Location = new System.Drawing.Point(265, 11);
            this.cbUzytkownik.Name = "cbUzytkownik";
            this.cbUzytkownik.Size = new System.Drawing.Size(188, 21);
            this.cbUzytkownik.TabIndex = 3;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(538, 14);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(43, 13);
            this.lbDataOd.TabIndex = 4;
            this.lbDataOd.Text = "data od";
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(596, 11);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 5;
            // 
            // cbFiltrUzytk
            // 
            this.cbFiltrUzytk.AutoSize = true;
            this.cbFiltrUzytk.Location = new System.Drawing.Point(171, 13);
            this.cbFiltrUzytk.Name = "cbFiltrUzytk";
            this.cbFiltrUzytk.Size = new System.Drawing.Size(79, 17);
            this.cbFiltrUzytk.TabIndex = 7;
            this.cbFiltrUzytk.Text = "uzytkownik";
            this.cbFiltrUzytk.UseVisualStyleBackColor = true;
            this.cbFiltrUzytk.CheckedChanged += new System.EventHandler(this.cbFiltrUzytk_CheckedChanged);
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(596, 37);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 9;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(538, 40);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(43, 13);
            this.lbDataDo.TabIndex = 8;
            this.lbDataDo.Text = "data do";
            // 
            // btOdswiez
            // 
            this.btOdswiez.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOdswiez.Location = new System.Drawing.Point(869, 35);
            this.btOdswiez.Name = "btOdswiez";
            this.btOdswiez.Size = new System.Drawing.Size(75, 23);
            this.btOdswiez.TabIndex = 10;
            this.btOdswiez.Text = "Odswiez";
            this.btOdswiez.UseVisualStyleBackColor = true;
            this.btOdswiez.Click += new System.EventHandler(this.btOdswiez_Click);
            // 
            // FmLogowanie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 699);
            this.Controls.Add(this.btOdswiez);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.cbFiltrUzytk);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.lbDataOd);
            this.Controls.Add(this.cbUzytkownik);
            this.Controls.Add(this.tvLog);
            this.Controls.Add(this.filterTextBox1);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmLogowanie";
            this.Text = "FmLogowanie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btZamknij;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView tvLog;
        private System.Windows.Forms.ComboBox cbUzytkownik;
        private System.Windows.Forms.Label lbDataOd;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.CheckBox cbFiltrUzytk;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.Button btOdswiez;
    }
}
