namespace SelroTro.Raporty
{
    partial class FmWierzytelnosciZestawienie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbOpiek = new System.Windows.Forms.Label();
            this.rbWszyscyOpiekunowie = new System.Windows.Forms.RadioButton();
            this.grOpiekuni = new System.Windows.Forms.GroupBox();
            this.rdWybranyOpiekun = new System.Windows.Forms.RadioButton();
            this.cbObsluga = new System.Windows.Forms.ComboBox();
            this.lbOpiekun = new System.Windows.Forms.Label();
            this.chbAktywni = new System.Windows.Forms.CheckBox();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.chBFilia = new System.Windows.Forms.CheckBox();
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.grOpiekuni.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbOpiek
            // 
            this.lbOpiek.AutoSize = true;
            this.lbOpiek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOpiek.ForeColor = System.Drawing.Color.Maroon;
            this.lbOpiek.Location = new System.Drawing.Point(177, 54);
            this.lbOpiek.Name = "lbOpiek";
            this.lbOpiek.Size = new System.Drawing.Size(99, 15);
            this.lbOpiek.TabIndex = 56;
            this.lbOpiek.Text = "Brak opiekuna";
            // 
            // rbWszyscyOpiekunowie
            // 
            this.rbWszyscyOpiekunowie.AutoSize = true;
            this.rbWszyscyOpiekunowie.Checked = true;
            this.rbWszyscyOpiekunowie.Location = new System.Drawing.Point(17, 28);
            this.rbWszyscyOpiekunowie.Name = "rbWszyscyOpiekunowie";
            this.rbWszyscyOpiekunowie.Size = new System.Drawing.Size(130, 17);
            this.rbWszyscyOpiekunowie.TabIndex = 53;
            this.rbWszyscyOpiekunowie.TabStop = true;
            this.rbWszyscyOpiekunowie.Text = "Wszyscy opiekunowie";
            this.rbWszyscyOpiekunowie.UseVisualStyleBackColor = true;
            this.rbWszyscyOpiekunowie.CheckedChanged += new System.EventHandler(this.rbWszyscyOpiekunowie_CheckedChanged);
            // 
            // grOpiekuni
            // 
            this.grOpiekuni.Controls.Add(this.lbOpiek);
            this.grOpiekuni.Controls.Add(this.rbWszyscyOpiekunowie);
            this.grOpiekuni.Controls.Add(this.rdWybranyOpiekun);
            this.grOpiekuni.Controls.Add(this.cbObsluga);
            this.grOpiekuni.Controls.Add(this.lbOpiekun);
            this.grOpiekuni.Location = new System.Drawing.Point(7, 97);
            this.grOpiekuni.Name = "grOpiekuni";
            this.grOpiekuni.Size = new System.Drawing.Size(354, 121);
            this.grOpiekuni.TabIndex = 77;
            this.grOpiekuni.TabStop = false;
            this.grOpiekuni.Text = "Opiekuni kontrahentów";
            // 
            // rdWybranyOpiekun
            // 
            this.rdWybranyOpiekun.AutoSize = true;
            this.rdWybranyOpiekun.Location = new System.Drawing.Point(17, 52);
            this.rdWybranyOpiekun.Name = "rdWybranyOpiekun";
            this.rdWybranyOpiekun.Size = new System.Drawing.Size(143, 17);
            this.rdWybranyOpiekun.TabIndex = 54;
            this.rdWybranyOpiekun.Text = "Dla wybranego opiekuna";
            this.rdWybranyOpiekun.UseVisualStyleBackColor = true;
            this.rdWybranyOpiekun.CheckedChanged += new System.EventHandler(this.rdWybranyOpiekun_CheckedChanged);
            // 
            // cbObsluga
            // 
            this.cbObsluga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObsluga.FormattingEnabled = true;
            this.cbObsluga.Location = new System.Drawing.Point(92, 75);
            this.cbObsluga.Name = "cbObsluga";
            this.cbObsluga.Size = new System.Drawing.Size(250, 21);
            this.cbObsluga.TabIndex = 48;
            this.cbObsluga.SelectedIndexChanged += new System.EventHandler(this.cbObsluga_SelectedIndexChanged);
            // 
            // lbOpiekun
            // 
            this.lbOpiekun.AutoSize = true;
            this.lbOpiekun.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbOpiekun.Location = new System.Drawing.Point(37, 79);
            this.lbOpiekun.Name = "lbOpiekun";
            this.lbOpiekun.Size = new System.Drawing.Size(50, 13);
            this.lbOpiekun.TabIndex = 49;
            this.lbOpiekun.Text = "Opiekun:";
            // 
            // chbAktywni
            // 
            this.chbAktywni.AutoSize = true;
            this.chbAktywni.Checked = true;
            this.chbAktywni.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAktywni.Location = new System.Drawing.Point(21, 68);
            this.chbAktywni.Name = "chbAktywni";
            this.chbAktywni.Size = new System.Drawing.Size(150, 17);
            this.chbAktywni.TabIndex = 76;
            this.chbAktywni.Text = "Tylko aktywni kontrahenci";
            this.chbAktywni.UseVisualStyleBackColor = true;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(8, 226);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(470, 1);
            this.kLinia1.TabIndex = 64;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(402, 233);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 60;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(321, 233);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 61;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Location = new System.Drawing.Point(21, 41);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new System.Drawing.Size(44, 17);
            this.chBFilia.TabIndex = 66;
            this.chBFilia.Text = "Filia";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new System.Drawing.Point(121, 9);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new System.Drawing.Size(132, 20);
            this.edKontrahent.TabIndex = 63;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Checked = true;
            this.chbKontrahent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbKontrahent.Location = new System.Drawing.Point(21, 12);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 62;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(121, 39);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(132, 21);
            this.cbFilia.TabIndex = 65;
            // 
            // FmWierzytelnosciZestawienie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 265);
            this.Controls.Add(this.grOpiekuni);
            this.Controls.Add(this.chbAktywni);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.chBFilia);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.cbFilia);
            this.Name = "FmWierzytelnosciZestawienie";
            this.Text = "FmWierzytelnosciZestawienie";
            this.grOpiekuni.ResumeLayout(false);
            this.grOpiekuni.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbOpiek;
        private System.Windows.Forms.RadioButton rbWszyscyOpiekunowie;
        private System.Windows.Forms.GroupBox grOpiekuni;
        private System.Windows.Forms.RadioButton rdWybranyOpiekun;
        private System.Windows.Forms.ComboBox cbObsluga;
        private System.Windows.Forms.Label lbOpiekun;
        private System.Windows.Forms.CheckBox chbAktywni;
        private SelroTro.Komponenty.kLinia kLinia1;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.CheckBox chBFilia;
        private System.Windows.Forms.TextBox edKontrahent;
        private System.Windows.Forms.CheckBox chbKontrahent;
        private System.Windows.Forms.ComboBox cbFilia;
    }
}
