namespace SelroTro.Raporty
{
    partial class FmWartoscDok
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
            this.chBFilia = new System.Windows.Forms.CheckBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chbFakturyParagony = new System.Windows.Forms.CheckBox();
            this.chbPZ = new System.Windows.Forms.CheckBox();
            this.chbZD = new System.Windows.Forms.CheckBox();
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
            this.edDataOd.Location = new System.Drawing.Point(93, 15);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 1;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(93, 44);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 3;
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Location = new System.Drawing.Point(28, 80);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new System.Drawing.Size(44, 17);
            this.chBFilia.TabIndex = 4;
            this.chBFilia.Text = "Filia";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // cbFilia
            // 
            this.cbFilia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(121, 77);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(140, 21);
            this.cbFilia.TabIndex = 5;
            // 
            // chbFakturyParagony
            // 
            this.chbFakturyParagony.AutoSize = true;
            this.chbFakturyParagony.Checked = true;
            this.chbFakturyParagony.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbFakturyParagony.Location = new System.Drawing.Point(28, 110);
            this.chbFakturyParagony.Name = "chbFakturyParagony";
            this.chbFakturyParagony.Size = new System.Drawing.Size(118, 17);
            this.chbFakturyParagony.TabIndex = 6;
            this.chbFakturyParagony.Text = "Faktury i paragony";
            this.chbFakturyParagony.UseVisualStyleBackColor = true;
            // 
            // chbPZ
            // 
            this.chbPZ.AutoSize = true;
            this.chbPZ.Checked = true;
            this.chbPZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPZ.Location = new System.Drawing.Point(160, 110);
            this.chbPZ.Name = "chbPZ";
            this.chbPZ.Size = new System.Drawing.Size(40, 17);
            this.chbPZ.TabIndex = 7;
            this.chbPZ.Text = "PZ";
            this.chbPZ.UseVisualStyleBackColor = true;
            // 
            // chbZD
            // 
            this.chbZD.AutoSize = true;
            this.chbZD.Checked = true;
            this.chbZD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbZD.Location = new System.Drawing.Point(214, 110);
            this.chbZD.Name = "chbZD";
            this.chbZD.Size = new System.Drawing.Size(41, 17);
            this.chbZD.TabIndex = 8;
            this.chbZD.Text = "ZD";
            this.chbZD.UseVisualStyleBackColor = true;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(9, 140);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(273, 1);
            this.kLinia1.TabIndex = 11;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(126, 148);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 9;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(207, 148);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 10;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmWartoscDok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 180);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.chbZD);
            this.Controls.Add(this.chbPZ);
            this.Controls.Add(this.chbFakturyParagony);
            this.Controls.Add(this.cbFilia);
            this.Controls.Add(this.chBFilia);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWartoscDok";
            this.Text = "Wartość dokumentów";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmWartoscDok_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.CheckBox chBFilia;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chbFakturyParagony;
        private System.Windows.Forms.CheckBox chbPZ;
        private System.Windows.Forms.CheckBox chbZD;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.Button btZamknij;
    }
}
