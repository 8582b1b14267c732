namespace SelroTro.Raporty
{
    partial class FmObrotyPracownikow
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.chbPracownik = new System.Windows.Forms.CheckBox();
            this.cbPracownik = new System.Windows.Forms.ComboBox();
            this.chbPrefiks = new System.Windows.Forms.CheckBox();
            this.prefiksy = new SelroTro.FormatkiOgolne.kPrefiks();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "data od:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "data do:";
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(121, 15);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 1;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(121, 44);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 3;
            // 
            // chbPracownik
            // 
            this.chbPracownik.AutoSize = true;
            this.chbPracownik.Location = new System.Drawing.Point(28, 80);
            this.chbPracownik.Name = "chbPracownik";
            this.chbPracownik.Size = new System.Drawing.Size(75, 17);
            this.chbPracownik.TabIndex = 4;
            this.chbPracownik.Text = "Pracownik";
            this.chbPracownik.UseVisualStyleBackColor = true;
            this.chbPracownik.CheckedChanged += new System.EventHandler(this.chbPracownik_CheckedChanged);
            // 
            // cbPracownik
            // 
            this.cbPracownik.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPracownik.Enabled = false;
            this.cbPracownik.FormattingEnabled = true;
            this.cbPracownik.Location = new System.Drawing.Point(121, 77);
            this.cbPracownik.Name = "cbPracownik";
            this.cbPracownik.Size = new System.Drawing.Size(271, 21);
            this.cbPracownik.TabIndex = 5;
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Location = new System.Drawing.Point(28, 110);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.Size = new System.Drawing.Size(58, 17);
            this.chbPrefiks.TabIndex = 6;
            this.chbPrefiks.Text = "Prefiks";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new System.EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // prefiksy
            // 
            this.prefiksy.BackColor = System.Drawing.Color.Transparent;
            this.prefiksy.Enabled = false;
            this.prefiksy.Location = new System.Drawing.Point(121, 107);
            this.prefiksy.Name = "prefiksy";
            this.prefiksy.Size = new System.Drawing.Size(271, 24);
            this.prefiksy.TabIndex = 7;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(9, 142);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(392, 1);
            this.kLinia1.TabIndex = 10;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(236, 150);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 8;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(317, 150);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 9;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmObrotyPracownikow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 182);
            this.Controls.Add(this.prefiksy);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.chbPrefiks);
            this.Controls.Add(this.cbPracownik);
            this.Controls.Add(this.chbPracownik);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmObrotyPracownikow";
            this.Text = "Raport obroty pracowników";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmObrotyPracownikow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.CheckBox chbPracownik;
        private System.Windows.Forms.ComboBox cbPracownik;
        private System.Windows.Forms.CheckBox chbPrefiks;
        private SelroTro.FormatkiOgolne.kPrefiks prefiksy;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.Button btZamknij;
    }
}
