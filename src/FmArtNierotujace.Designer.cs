using System.Collections.Generic;
using System.Windows;
using SelroTro.ObiektyDanych;

namespace SelroTro.Raporty
{
    partial class FmArtNierotujace
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker edDataOd;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.btZamknij = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.chBMagazyn = new System.Windows.Forms.CheckBox();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.cbFilia = new System.Windows.Forms.ComboBox();
            this.chBFilia = new System.Windows.Forms.CheckBox();
            this.chbNiezerowe = new System.Windows.Forms.CheckBox();
            this.chbPrefiks = new System.Windows.Forms.CheckBox();
            this.cbPrefiks = new System.Windows.Forms.ComboBox();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.btOblicz = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(130, 14);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(200, 20);
            this.edDataOd.TabIndex = 5;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(292, 206);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 8;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.edDataDo);
            this.groupBox1.Controls.Add(this.lblDataDo);
            this.groupBox1.Controls.Add(this.chBMagazyn);
            this.groupBox1.Controls.Add(this.cbMagazyn);
            this.groupBox1.Controls.Add(this.cbFilia);
            this.groupBox1.Controls.Add(this.chBFilia);
            this.groupBox1.Controls.Add(this.chbNiezerowe);
            this.groupBox1.Controls.Add(this.chbPrefiks);
            this.groupBox1.Controls.Add(this.edDataOd);
            this.groupBox1.Controls.Add(this.cbPrefiks);
            this.groupBox1.Controls.Add(this.lblDataOd);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(355, 188);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(130, 40);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(200, 20);
            this.edDataDo.TabIndex = 45;
            // 
            // lblDataDo
            // 
            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(29, 44);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(86, 13);
            this.lblDataDo.TabIndex = 44;
            this.lblDataDo.Text = "Data zakupu do:";
            // 
            // chBMagazyn
            // 
            this.chBMagazyn.AutoSize = true;
            this.chBMagazyn.Checked = true;
            this.chBMagazyn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBMagazyn.Location = new System.Drawing.Point(32, 123);
            this.chBMagazyn.Name = "chBMagazyn";
            this.chBMagazyn.Size = new System.Drawing.Size(72, 17);
            this.chBMagazyn.TabIndex = 43;
            this.chBMagazyn.Text = "Magazyn:";
            this.chBMagazyn.UseVisualStyleBackColor = true;
            this.chBMagazyn.CheckedChanged += new System.EventHandler(this.chBMagazyn_CheckedChanged);
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.Enabled = false;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(130, 120);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(148, 21);
            this.cbMagazyn.TabIndex = 41;
            // 
            // cbFilia
            // 
            this.cbFilia.Enabled = false;
            this.cbFilia.FormattingEnabled = true;
            this.cbFilia.Location = new System.Drawing.Point(130, 93);
            this.cbFilia.Name = "cbFilia";
            this.cbFilia.Size = new System.Drawing.Size(132, 21);
            this.cbFilia.TabIndex = 39;
            this.cbFilia.SelectedIndexChanged += new System.EventHandler(this.cbFilia_SelectedIndexChanged);
            // 
            // chBFilia
            // 
            this.chBFilia.AutoSize = true;
            this.chBFilia.Checked = true;
            this.chBFilia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBFilia.Location = new System.Drawing.Point(32, 96);
            this.chBFilia.Name = "chBFilia";
            this.chBFilia.Size = new System.Drawing.Size(47, 17);
            this.chBFilia.TabIndex = 40;
            this.chBFilia.Text = "Filia:";
            this.chBFilia.UseVisualStyleBackColor = true;
            this.chBFilia.CheckedChanged += new System.EventHandler(this.chBFilia_CheckedChanged);
            // 
            // chbNiezerowe
            // 
            this.chbNiezerowe.AutoSize = true;
            this.chbNiezerowe.Checked = true;
            this.chbNiezerowe.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNiezerowe.Location = new System.Drawing.Point(32, 165);
            this.chbNiezerowe.Name = "chbNiezerowe";
            this.chbNiezerowe.Size = new System.Drawing.Size(131, 17);
            this.chbNiezerowe.TabIndex = 8;
            this.chbNiezerowe.Text = "Tylko niezerowe stany";
            this.chbNiezerowe.UseVisualStyleBackColor = true;
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Checked = true;
            this.chbPrefiks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPrefiks.Location = new System.Drawing.Point(32, 69);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.Size = new System.Drawing.Size(61, 17);
            this.chbPrefiks.TabIndex = 8;
            this.chbPrefiks.Text = "Prefiks:";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new System.EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // cbPrefiks
            // 
            this.cbPrefiks.FormattingEnabled = true;
            this.cbPrefiks.Location = new System.Drawing.Point(130, 66);
            this.cbPrefiks.Name = "cbPrefiks";
            this.cbPrefiks.Size = new System.Drawing.Size(94, 21);
            this.cbPrefiks.TabIndex = 7;
            this.cbPrefiks.SelectedIndexChanged += new System.EventHandler(this.cbPrefiks_SelectedIndexChanged);
            // 
            // lblDataOd
            // 
            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(29, 18);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(86, 13);
            this.lblDataOd.TabIndex = 10;
            this.lblDataOd.Text = "Data zakupu od:";
            // 
            // btOblicz
            // 
            this.btOblicz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOblicz.Location = new System.Drawing.Point(211, 206);
            this.btOblicz.Name = "btOblicz";
            this.btOblicz.Size = new System.Drawing.Size(75, 23);
            this.btOblicz.TabIndex = 9;
            this.btOblicz.Text = "Oblicz";
            this.btOblicz.UseVisualStyleBackColor = true;
            this.btOblicz.Click += new System.EventHandler(this.btOblicz_Click);
            // 
            // FmArtNierotujace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 241);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOblicz);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmArtNierotujace";
            this.Text = "Artykuły nierotujące";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private string Prefiks;
        private int Filia;
        private Dictionary<int, string> _filieZUprawnieniem;
        private System.Windows.Forms.Button btOblicz;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.CheckBox chbPrefiks;
        private System.Windows.Forms.ComboBox cbPrefiks;
        private System.Windows.Forms.CheckBox chbNiezerowe;
        private System.Windows.Forms.ComboBox cbFilia;
        private System.Windows.Forms.CheckBox chBFilia;
        private System.Windows.Forms.CheckBox chBMagazyn;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.DateTimePicker edDataDo;
        private System.Windows.Forms.Label lblDataDo;
    }
}
