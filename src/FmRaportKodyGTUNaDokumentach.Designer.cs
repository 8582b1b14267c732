namespace SelroTro.Raporty
{
    partial class FmRaportKodyGTUNaDokumentach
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
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lbDataDo = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.lbDataOd = new System.Windows.Forms.Label();
            this.dokumentyLabel = new System.Windows.Forms.Label();
            this.rodzajDokumentuCb = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.obliczButton = new System.Windows.Forms.Button();
            this.clvWynikiRaportu = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.chbShowGtu = new System.Windows.Forms.CheckBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(732, 39);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(181, 20);
            this.edDataDo.TabIndex = 13;
            // 
            // lbDataDo
            // 
            this.lbDataDo.AutoSize = true;
            this.lbDataDo.Location = new System.Drawing.Point(674, 41);
            this.lbDataDo.Name = "lbDataDo";
            this.lbDataDo.Size = new System.Drawing.Size(43, 13);
            this.lbDataDo.TabIndex = 12;
            this.lbDataDo.Text = "data do";
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(732, 13);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(181, 20);
            this.edDataOd.TabIndex = 11;
            // 
            // lbDataOd
            // 
            this.lbDataOd.AutoSize = true;
            this.lbDataOd.Location = new System.Drawing.Point(674, 15);
            this.lbDataOd.Name = "lbDataOd";
            this.lbDataOd.Size = new System.Drawing.Size(43, 13);
            this.lbDataOd.TabIndex = 10;
            this.lbDataOd.Text = "data od";
            // 
            // dokumentyLabel
            // 
            this.dokumentyLabel.AutoSize = true;
            this.dokumentyLabel.Location = new System.Drawing.Point(9, 17);
            this.dokumentyLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.dokumentyLabel.Name = "dokumentyLabel";
            this.dokumentyLabel.Size = new System.Drawing.Size(61, 13);
            this.dokumentyLabel.TabIndex = 14;
            this.dokumentyLabel.Text = "Dokumenty";
            // 
            // rodzajDokumentuCb
            // 
            this.rodzajDokumentuCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rodzajDokumentuCb.FormattingEnabled = true;
            this.rodzajDokumentuCb.Location = new System.Drawing.Point(82, 15);
            this.rodzajDokumentuCb.Margin = new System.Windows.Forms.Padding(2);
            this.rodzajDokumentuCb.Name = "rodzajDokumentuCb";
            this.rodzajDokumentuCb.Size = new System.Drawing.Size(167, 21);
            this.rodzajDokumentuCb.TabIndex = 15;
            this.rodzajDokumentuCb.SelectedIndexChanged += new System.EventHandler(this.rodzajDokumentuCb_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button2.Location = new System.Drawing.Point(12, 514);
            this.button2.Margin = new System.Windows.Forms.Padding(2);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 29);
            this.button2.TabIndex = 18;
            this.button2.Text = "Eksport XLS";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.eksportXlsButton_Click);
            // 
            // obliczButton
            // 
            this.obliczButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.obliczButton.Location = new System.Drawing.Point(918, 30);
            this.obliczButton.Margin = new System.Windows.Forms.Padding(2);
            this.obliczButton.Name = "obliczButton";
            this.obliczButton.Size = new System.Drawing.Size(89, 29);
            this.obliczButton.TabIndex = 19;
            this.obliczButton.Text = "Wczytaj dane";
            this.obliczButton.UseVisualStyleBackColor = true;
            this.obliczButton.Click += new System.EventHandler(this.generujButton_Click);
            // 
            // clvWynikiRaportu
            // 
            this.clvWynikiRaportu.AllowColumnReorder = true;
            this.clvWynikiRaportu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvWynikiRaportu.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvWynikiRaportu.DefaultItemHeight = 20;
            this.clvWynikiRaportu.FilterStronicowanieObslugaWewnetrzna = false;
            this.clvWynikiRaportu.FilterTextBox = null;
            this.clvWynikiRaportu.GridLineColor = System.Drawing.Color.Silver;
            this.clvWynikiRaportu.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvWynikiRaportu.InactiveColors = false;
            this.clvWynikiRaportu.KonfigurujKolumny = true;
            this.clvWynikiRaportu.Location = new System.Drawing.Point(11, 73);
            this.clvWynikiRaportu.Name = "clvWynikiRaportu";
            this.clvWynikiRaportu.RozmiarStrony = 50;
            this.clvWynikiRaportu.ShowPlusMinus = true;
            this.clvWynikiRaportu.ShowRootTreeLines = true;
            this.clvWynikiRaportu.ShowTreeLines = true;
            this.clvWynikiRaportu.Size = new System.Drawing.Size(1009, 436);
            this.clvWynikiRaportu.TabIndex = 16;
            this.clvWynikiRaportu.ToolTipNaCalejKolumnie = false;
            this.clvWynikiRaportu.VScrollBarValue = 0;
            // 
            // chbShowGtu
            // 
            this.chbShowGtu.AutoSize = true;
            this.chbShowGtu.Location = new System.Drawing.Point(271, 18);
            this.chbShowGtu.Name = "chbShowGtu";
            this.chbShowGtu.Size = new System.Drawing.Size(82, 17);
            this.chbShowGtu.TabIndex = 20;
            this.chbShowGtu.Text = "Pokaż braki";
            this.chbShowGtu.UseVisualStyleBackColor = true;
            this.chbShowGtu.CheckedChanged += new System.EventHandler(this.chbShowGtu_CheckedChanged);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(943, 514);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 29);
            this.btZamknij.TabIndex = 21;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmRaportKodyGTUNaDokumentach
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1030, 554);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.chbShowGtu);
            this.Controls.Add(this.obliczButton);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.clvWynikiRaportu);
            this.Controls.Add(this.rodzajDokumentuCb);
            this.Controls.Add(this.dokumentyLabel);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.lbDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.lbDataOd);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "FmRaportKodyGTUNaDokumentach";
            this.Text = "Raport kodów GTU na dokumentach";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lbDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Label lbDataOd;
        private System.Windows.Forms.Label dokumentyLabel;
        private System.Windows.Forms.ComboBox rodzajDokumentuCb;
        private SelroTro.Komponenty.TreeList.ContainerListView clvWynikiRaportu;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button obliczButton;
        private System.Windows.Forms.CheckBox chbShowGtu;
        private System.Windows.Forms.Button btZamknij;
    }
}
