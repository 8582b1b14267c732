using System.Windows.Forms;

namespace SelroTro.Raporty
{
    partial class FmSprzedazUtracona
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przypadku urzycia standardowej metody.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana przy projektowaniu — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.edKontrahent = new System.Windows.Forms.TextBox();
            this.chbKontrahent = new System.Windows.Forms.CheckBox();
            this.chbPrefiks = new System.Windows.Forms.CheckBox();
            this.cbPrefiks = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.edDataDo = new System.Windows.Forms.DateTimePicker();
            this.edDataOd = new System.Windows.Forms.DateTimePicker();
            this.kLinia1 = new SelroTro.Komponenty.kLinia();
            this.btZamknij = new System.Windows.Forms.Button();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // edKontrahent
            // 
            this.edKontrahent.Location = new System.Drawing.Point(129, 114);
            this.edKontrahent.Name = "edKontrahent";
            this.edKontrahent.Size = new System.Drawing.Size(132, 20);
            this.edKontrahent.TabIndex = 13;
            // 
            // chbKontrahent
            // 
            this.chbKontrahent.AutoSize = true;
            this.chbKontrahent.Checked = true;
            this.chbKontrahent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbKontrahent.Location = new System.Drawing.Point(45, 116);
            this.chbKontrahent.Name = "chbKontrahent";
            this.chbKontrahent.Size = new System.Drawing.Size(78, 17);
            this.chbKontrahent.TabIndex = 11;
            this.chbKontrahent.Text = "Kontrahent";
            this.chbKontrahent.UseVisualStyleBackColor = true;
            this.chbKontrahent.CheckedChanged += new System.EventHandler(this.chbKontrahent_CheckedChanged);
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Checked = true;
            this.chbPrefiks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbPrefiks.Location = new System.Drawing.Point(45, 87);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.Size = new System.Drawing.Size(58, 17);
            this.chbPrefiks.TabIndex = 12;
            this.chbPrefiks.Text = "Prefiks";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new System.EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // cbPrefiks
            // 
            this.cbPrefiks.FormattingEnabled = true;
            this.cbPrefiks.Location = new System.Drawing.Point(167, 87);
            this.cbPrefiks.Name = "cbPrefiks";
            this.cbPrefiks.Size = new System.Drawing.Size(94, 21);
            this.cbPrefiks.TabIndex = 10;
            this.cbPrefiks.SelectedIndexChanged += new System.EventHandler(this.cbPrefiks_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "data do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "data od:";
            // 
            // edDataDo
            // 
            this.edDataDo.Location = new System.Drawing.Point(93, 44);
            this.edDataDo.Name = "edDataDo";
            this.edDataDo.Size = new System.Drawing.Size(168, 20);
            this.edDataDo.TabIndex = 6;
            // 
            // edDataOd
            // 
            this.edDataOd.Location = new System.Drawing.Point(93, 15);
            this.edDataOd.Name = "edDataOd";
            this.edDataOd.Size = new System.Drawing.Size(168, 20);
            this.edDataOd.TabIndex = 7;
            // 
            // kLinia1
            // 
            this.kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.kLinia1.Location = new System.Drawing.Point(9, 147);
            this.kLinia1.Name = "kLinia1";
            this.kLinia1.Size = new System.Drawing.Size(273, 1);
            this.kLinia1.TabIndex = 16;
            this.kLinia1.TabStop = false;
            this.kLinia1.Text = "kLinia1";
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(207, 154);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 15;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(126, 154);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 14;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // FmSprzedazUtracona
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 186);
            this.Controls.Add(this.kLinia1);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.edKontrahent);
            this.Controls.Add(this.chbKontrahent);
            this.Controls.Add(this.chbPrefiks);
            this.Controls.Add(this.cbPrefiks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edDataDo);
            this.Controls.Add(this.edDataOd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSprzedazUtracona";
            this.Text = "Sprzedaż utracona";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private TextBox edKontrahent;
        private CheckBox chbKontrahent;
        private CheckBox chbPrefiks;
        private ComboBox cbPrefiks;
        private Label label2;
        private Label label1;
        private DateTimePicker edDataDo;
        private DateTimePicker edDataOd;
        private Komponenty.kLinia kLinia1;
        private Button btZamknij;
        private Button btPrzelicz;

    }
}
