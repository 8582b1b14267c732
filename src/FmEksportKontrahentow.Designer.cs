namespace SelroTro.Raporty
{
    partial class FmEksportKontrahentow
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
            this.grOpiekuni = new System.Windows.Forms.GroupBox();
            this.lbOpiek = new System.Windows.Forms.Label();
            this.rbWszyscyOpiekunowie = new System.Windows.Forms.RadioButton();
            this.rdWybranyOpiekun = new System.Windows.Forms.RadioButton();
            this.cbObsluga = new System.Windows.Forms.ComboBox();
            this.lbOpiekun = new System.Windows.Forms.Label();
            this.chbAktywni = new System.Windows.Forms.CheckBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btEksport = new System.Windows.Forms.Button();
            this.btCSV = new System.Windows.Forms.Button();
            this.grOpiekuni.SuspendLayout();
            this.SuspendLayout();
            // 
            // grOpiekuni
            // 
            this.grOpiekuni.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grOpiekuni.Controls.Add(this.lbOpiek);
            this.grOpiekuni.Controls.Add(this.rbWszyscyOpiekunowie);
            this.grOpiekuni.Controls.Add(this.rdWybranyOpiekun);
            this.grOpiekuni.Controls.Add(this.cbObsluga);
            this.grOpiekuni.Controls.Add(this.lbOpiekun);
            this.grOpiekuni.Location = new System.Drawing.Point(12, 39);
            this.grOpiekuni.Name = "grOpiekuni";
            this.grOpiekuni.Size = new System.Drawing.Size(388, 131);
            this.grOpiekuni.TabIndex = 59;
            this.grOpiekuni.TabStop = false;
            this.grOpiekuni.Text = "Opiekuni kontrahentów";
            // 
            // lbOpiek
            // 
            this.lbOpiek.AutoSize = true;
            this.lbOpiek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbOpiek.ForeColor = System.Drawing.Color.Maroon;
            this.lbOpiek.Location = new System.Drawing.Point(177, 59);
            this.lbOpiek.Name = "lbOpiek";
            this.lbOpiek.Size = new System.Drawing.Size(99, 15);
            this.lbOpiek.TabIndex = 56;
            this.lbOpiek.Text = "Brak opiekuna";
            // 
            // rbWszyscyOpiekunowie
            // 
            this.rbWszyscyOpiekunowie.AutoSize = true;
            this.rbWszyscyOpiekunowie.Location = new System.Drawing.Point(17, 32);
            this.rbWszyscyOpiekunowie.Name = "rbWszyscyOpiekunowie";
            this.rbWszyscyOpiekunowie.Size = new System.Drawing.Size(169, 17);
            this.rbWszyscyOpiekunowie.TabIndex = 53;
            this.rbWszyscyOpiekunowie.Text = "Nie bierz pod uwagę opiekuna";
            this.rbWszyscyOpiekunowie.UseVisualStyleBackColor = true;
            this.rbWszyscyOpiekunowie.CheckedChanged += new System.EventHandler(this.rbWszyscyOpiekunowie_CheckedChanged);
            // 
            // rdWybranyOpiekun
            // 
            this.rdWybranyOpiekun.AutoSize = true;
            this.rdWybranyOpiekun.Checked = true;
            this.rdWybranyOpiekun.Location = new System.Drawing.Point(17, 59);
            this.rdWybranyOpiekun.Name = "rdWybranyOpiekun";
            this.rdWybranyOpiekun.Size = new System.Drawing.Size(143, 17);
            this.rdWybranyOpiekun.TabIndex = 54;
            this.rdWybranyOpiekun.TabStop = true;
            this.rdWybranyOpiekun.Text = "Dla wybranego opiekuna";
            this.rdWybranyOpiekun.UseVisualStyleBackColor = true;
            this.rdWybranyOpiekun.CheckedChanged += new System.EventHandler(this.rdWybranyOpiekun_CheckedChanged);
            // 
            // cbObsluga
            // 
            this.cbObsluga.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbObsluga.FormattingEnabled = true;
            this.cbObsluga.Location = new System.Drawing.Point(92, 86);
            this.cbObsluga.Name = "cbObsluga";
            this.cbObsluga.Size = new System.Drawing.Size(250, 21);
            this.cbObsluga.TabIndex = 48;
            this.cbObsluga.SelectedIndexChanged += new System.EventHandler(this.cbObsluga_SelectedIndexChanged);
            // 
            // lbOpiekun
            // 
            this.lbOpiekun.AutoSize = true;
            this.lbOpiekun.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbOpiekun.Location = new System.Drawing.Point(37, 90);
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
            this.chbAktywni.Location = new System.Drawing.Point(12, 9);
            this.chbAktywni.Name = "chbAktywni";
            this.chbAktywni.Size = new System.Drawing.Size(150, 17);
            this.chbAktywni.TabIndex = 58;
            this.chbAktywni.Text = "Tylko aktywni kontrahenci";
            this.chbAktywni.UseVisualStyleBackColor = true;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(325, 176);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 57;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btEksport
            // 
            this.btEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btEksport.Location = new System.Drawing.Point(13, 176);
            this.btEksport.Name = "btEksport";
            this.btEksport.Size = new System.Drawing.Size(98, 23);
            this.btEksport.TabIndex = 56;
            this.btEksport.Text = "Eksport Excel";
            this.btEksport.UseVisualStyleBackColor = true;
            this.btEksport.Click += new System.EventHandler(this.btEksport_Click);
            // 
            // btCSV
            // 
            this.btCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCSV.Location = new System.Drawing.Point(117, 176);
            this.btCSV.Name = "btCSV";
            this.btCSV.Size = new System.Drawing.Size(100, 23);
            this.btCSV.TabIndex = 60;
            this.btCSV.Text = "Eksport CSV";
            this.btCSV.UseVisualStyleBackColor = true;
            this.btCSV.Click += new System.EventHandler(this.btCSV_Click);
            // 
            // FmEksportKontrahentow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 211);
            this.Controls.Add(this.btCSV);
            this.Controls.Add(this.grOpiekuni);
            this.Controls.Add(this.chbAktywni);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btEksport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmEksportKontrahentow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Eksport Kontrahentów";
            this.grOpiekuni.ResumeLayout(false);
            this.grOpiekuni.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.GroupBox grOpiekuni;
        private System.Windows.Forms.Label lbOpiek;
        private System.Windows.Forms.RadioButton rbWszyscyOpiekunowie;
        private System.Windows.Forms.RadioButton rdWybranyOpiekun;
        private System.Windows.Forms.ComboBox cbObsluga;
        private System.Windows.Forms.Label lbOpiekun;
        private System.Windows.Forms.CheckBox chbAktywni;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Button btEksport;
        private System.Windows.Forms.Button btCSV;

        #endregion
    }
}
