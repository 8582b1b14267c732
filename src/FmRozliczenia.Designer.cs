namespace SelroTro.Raporty
{
    partial class FmRozliczenia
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
            this.lbNaDzien = new System.Windows.Forms.Label();
            this.dtpNaDzien = new System.Windows.Forms.DateTimePicker();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbFilia = new System.Windows.Forms.CheckBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chbSposobPlatnosci = new System.Windows.Forms.CheckBox();
            this.cbSposobPlatnosci = new System.Windows.Forms.ComboBox();
            this.chbOpiekun = new System.Windows.Forms.CheckBox();
            this.cbOpiekun = new System.Windows.Forms.ComboBox();
            this.chbAgregacja = new System.Windows.Forms.CheckBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.btOblicz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbNaDzien
            // 
            this.lbNaDzien.AutoSize = true;
            this.lbNaDzien.Location = new System.Drawing.Point(18, 16);
            this.lbNaDzien.Name = "lbNaDzien";
            this.lbNaDzien.Size = new System.Drawing.Size(75, 13);
            this.lbNaDzien.TabIndex = 0;
            this.lbNaDzien.Text = "Stan na dzień";
            // 
            // dtpNaDzien
            // 
            this.dtpNaDzien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpNaDzien.Location = new System.Drawing.Point(140, 12);
            this.dtpNaDzien.Name = "dtpNaDzien";
            this.dtpNaDzien.Size = new System.Drawing.Size(120, 20);
            this.dtpNaDzien.TabIndex = 1;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Location = new System.Drawing.Point(18, 43);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 2;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new System.Drawing.Point(140, 41);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.ReadOnly = true;
            this.edKontrahent.Size = new System.Drawing.Size(220, 20);
            this.edKontrahent.TabIndex = 3;
            // 
            // chbFilia
            // 
            this.chbFilia.AutoSize = true;
            this.chbFilia.Location = new System.Drawing.Point(18, 71);
            this.chbFilia.Name = "chbFilia";
            this.chbFilia.Size = new System.Drawing.Size(44, 17);
            this.chbFilia.TabIndex = 4;
            this.chbFilia.Text = "Filia";
            this.chbFilia.UseVisualStyleBackColor = true;
            this.chbFilia.CheckedChanged += new System.EventHandler(this.UstawFiltry);
            // 
            // cbFilia
            // 
            this.cbFilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilia.Location = new System.Drawing.Point(140, 69);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(220, 21);
            this.cbFilia.TabIndex = 5;
            // 
            // chbSposobPlatnosci
            // 
            this.chbSposobPlatnosci.AutoSize = true;
            this.chbSposobPlatnosci.Location = new System.Drawing.Point(18, 99);
            this.chbSposobPlatnosci.Name = "chbSposobPlatnosci";
            this.chbSposobPlatnosci.Size = new System.Drawing.Size(106, 17);
            this.chbSposobPlatnosci.TabIndex = 6;
            this.chbSposobPlatnosci.Text = "Sposób płatności";
            this.chbSposobPlatnosci.UseVisualStyleBackColor = true;
            this.chbSposobPlatnosci.CheckedChanged += new System.EventHandler(this.UstawFiltry);
            // 
            // cbSposobPlatnosci
            // 
            this.cbSposobPlatnosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSposobPlatnosci.Location = new System.Drawing.Point(140, 97);
            this.cbSposobPlatnosci.Name = "cbSposobPlatnosci";
            this.cbSposobPlatnosci.Size = new System.Drawing.Size(220, 21);
            this.cbSposobPlatnosci.TabIndex = 7;
            // 
            // chbOpiekun
            // 
            this.chbOpiekun.AutoSize = true;
            this.chbOpiekun.Location = new System.Drawing.Point(18, 127);
            this.chbOpiekun.Name = "chbOpiekun";
            this.chbOpiekun.Size = new System.Drawing.Size(66, 17);
            this.chbOpiekun.TabIndex = 8;
            this.chbOpiekun.Text = "Opiekun";
            this.chbOpiekun.UseVisualStyleBackColor = true;
            this.chbOpiekun.CheckedChanged += new System.EventHandler(this.UstawFiltry);
            // 
            // cbOpiekun
            // 
            this.cbOpiekun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOpiekun.Location = new System.Drawing.Point(140, 125);
            this.cbOpiekun.Name = "cbOpiekun";
            this.cbOpiekun.Size = new System.Drawing.Size(220, 21);
            this.cbOpiekun.TabIndex = 9;
            // 
            // chbAgregacja
            // 
            this.chbAgregacja.AutoSize = true;
            this.chbAgregacja.Location = new System.Drawing.Point(18, 157);
            this.chbAgregacja.Name = "chbAgregacja";
            this.chbAgregacja.Size = new System.Drawing.Size(130, 17);
            this.chbAgregacja.TabIndex = 10;
            this.chbAgregacja.Text = "Sumuj wg kontrahenta";
            this.chbAgregacja.UseVisualStyleBackColor = true;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(8, 187);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(360, 1);
            this.kLinia1.TabIndex = 11;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btOblicz
            // 
            this.btOblicz.Location = new System.Drawing.Point(212, 195);
            this.btOblicz.Name = "btOblicz";
            this.btOblicz.Size = new System.Drawing.Size(75, 23);
            this.btOblicz.TabIndex = 12;
            this.btOblicz.Text = "Oblicz";
            this.btOblicz.UseVisualStyleBackColor = true;
            this.btOblicz.Click += new System.EventHandler(this.btOblicz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(293, 195);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 13;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmRozliczenia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 228);
            this.Controls.Add(this.lbNaDzien);
            this.Controls.Add(this.dtpNaDzien);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbFilia);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.chbSposobPlatnosci);
            this.Controls.Add(this.cbSposobPlatnosci);
            this.Controls.Add(this.chbOpiekun);
            this.Controls.Add(this.cbOpiekun);
            this.Controls.Add(this.chbAgregacja);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btOblicz);
            this.Controls.Add(this.btZamknij);
            this.Name = "FmRozliczenia";
            this.Text = "FmRozliczenia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbNaDzien;
        private System.Windows.Forms.DateTimePicker dtpNaDzien;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.CheckBox chbFilia;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chbSposobPlatnosci;
        private System.Windows.Forms.ComboBox cbSposobPlatnosci;
        private System.Windows.Forms.CheckBox chbOpiekun;
        private System.Windows.Forms.ComboBox cbOpiekun;
        private System.Windows.Forms.CheckBox chbAgregacja;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Button btOblicz;
        private System.Windows.Forms.Button btZamknij;
    }
}
