namespace SelroTro.Raporty
{
    partial class FmRaportCaloscowy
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
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chBFilia = new System.Windows.Forms.CheckBox();
            this.chbMagazyn = new System.Windows.Forms.CheckBox();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.chbUwzgledniajMarzeZaUslugi = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(18, 171);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(283, 1);
            this.kLinia1.TabIndex = 17;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "data do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "data od:";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(93, 54);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 9;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(93, 25);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 10;
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(226, 187);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 7;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(145, 187);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 8;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(121, 90);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(140, 21);
            this.cbFilia.TabIndex = 18;
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Location = new System.Drawing.Point(28, 94);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new System.Drawing.Size(44, 17);
            this.chBFilia.TabIndex = 26;
            this.chBFilia.Text = "Filia";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // chbMagazyn
            // 
            this.chbMagazyn.AutoSize = true;
            this.chbMagazyn.Location = new System.Drawing.Point(28, 118);
            this.chbMagazyn.Name = "chbMagazyn";
            this.chbMagazyn.Size = new System.Drawing.Size(69, 17);
            this.chbMagazyn.TabIndex = 28;
            this.chbMagazyn.Text = "Magazyn";
            this.chbMagazyn.UseVisualStyleBackColor = true;
            this.chbMagazyn.CheckedChanged += new System.EventHandler(this.chbMagazyn_CheckedChanged);
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.Enabled = false;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(121, 114);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(140, 21);
            this.cbMagazyn.TabIndex = 27;
            // 
            // chbUwzgledniajMarzeZaUslugi
            // 
            this.chbUwzgledniajMarzeZaUslugi.AutoSize = true;
            this.chbUwzgledniajMarzeZaUslugi.Location = new System.Drawing.Point(28, 142);
            this.chbUwzgledniajMarzeZaUslugi.Name = "chbUwzgledniajMarzeZaUslugi";
            this.chbUwzgledniajMarzeZaUslugi.Size = new System.Drawing.Size(160, 17);
            this.chbUwzgledniajMarzeZaUslugi.TabIndex = 29;
            this.chbUwzgledniajMarzeZaUslugi.Text = "Uwzględniaj marżę za usługi";
            this.chbUwzgledniajMarzeZaUslugi.UseVisualStyleBackColor = true;
            // 
            // FmRaportCaloscowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 229);
            this.Controls.Add(this.chbUwzgledniajMarzeZaUslugi);
            this.Controls.Add(this.chbMagazyn);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.chBFilia);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FmRaportCaloscowy";
            this.Text = "Raport całościowy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chBFilia;
        private System.Windows.Forms.CheckBox chbMagazyn;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.CheckBox chbUwzgledniajMarzeZaUslugi;
    }
}
