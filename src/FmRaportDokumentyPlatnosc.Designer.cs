namespace SelroTro.Raporty
{
    partial class FmRaportDokumentyPlatnosc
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
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chBFilia = new System.Windows.Forms.CheckBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.chbSposobPlatnosci = new System.Windows.Forms.CheckBox();
            this.cbSposobPlatnosci = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(145, 157);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(118, 21);
            this.cbFilia.TabIndex = 37;
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Location = new System.Drawing.Point(30, 159);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new System.Drawing.Size(44, 17);
            this.chBFilia.TabIndex = 38;
            this.chBFilia.Text = "Filia";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(22, 199);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(249, 1);
            this.kLinia1.TabIndex = 36;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // edKontrahent
            // 
            this.edKontrahent.Enabled = false;
            this.edKontrahent.Location = new System.Drawing.Point(145, 131);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new System.Drawing.Size(118, 20);
            this.edKontrahent.TabIndex = 35;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(30, 133);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 33;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // chbSposobPlatnosci
            // 
            this.chbSposobPlatnosci.AutoSize = true;
            this.chbSposobPlatnosci.Location = new System.Drawing.Point(30, 104);
            this.chbSposobPlatnosci.Name = "chbSposobPlatnosci";
            this.chbSposobPlatnosci.Size = new System.Drawing.Size(109, 17);
            this.chbSposobPlatnosci.TabIndex = 34;
            this.chbSposobPlatnosci.Text = "Sposób płatności";
            this.chbSposobPlatnosci.UseVisualStyleBackColor = true;
            this.chbSposobPlatnosci.CheckedChanged += new System.EventHandler(this.chbSposobPlatnosci_CheckedChanged);
            // 
            // cbSposobPlatnosci
            // 
            this.cbSposobPlatnosci.Enabled = false;
            this.cbSposobPlatnosci.FormattingEnabled = true;
            this.cbSposobPlatnosci.Location = new System.Drawing.Point(145, 104);
            this.cbSposobPlatnosci.Name = "cbSposobPlatnosci";
            this.cbSposobPlatnosci.Size = new System.Drawing.Size(118, 21);
            this.cbSposobPlatnosci.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 30;
            this.label2.Text = "data do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "data od:";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(95, 61);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 28;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(95, 32);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 29;
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(196, 212);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 26;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(115, 212);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 27;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // FmRaportDokumentyPlatnosc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 249);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.chBFilia);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.chbSposobPlatnosci);
            this.Controls.Add(this.cbSposobPlatnosci);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmRaportDokumentyPlatnosc";
            this.ShowIcon = false;
            this.Text = "FmRaportDokumentyPlatnosc";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chBFilia;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private System.Windows.Forms.CheckBox chbSposobPlatnosci;
        private System.Windows.Forms.ComboBox cbSposobPlatnosci;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btPrzelicz;
    }
}
