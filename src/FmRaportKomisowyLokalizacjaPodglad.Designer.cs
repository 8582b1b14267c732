namespace SelroTro.Raporty
{
    partial class FmRaportKomisowyLokalizacjaPodglad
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
            this.rvrPodglad = new Microsoft.Reporting.WinForms.ReportViewer();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rvrPodglad
            // 
            this.rvrPodglad.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rvrPodglad.LocalReport.ReportEmbeddedResource = "RaportKomisowyLokalizacjaWydruk.rdlc";
            this.rvrPodglad.LocalReport.ReportPath = "RaportKomisowyLokalizacjaWydruk.rdlc";
            this.rvrPodglad.Location = new System.Drawing.Point(12, 12);
            this.rvrPodglad.Name = "rvrPodglad";
            this.rvrPodglad.Size = new System.Drawing.Size(829, 510);
            this.rvrPodglad.TabIndex = 0;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(766, 530);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmRaportKomisowyLokalizacjaPodglad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(853, 563);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.rvrPodglad);
            this.Name = "FmRaportKomisowyLokalizacjaPodglad";
            this.Text = "Raport komisowy lokalizacja - podgląd wydruku";
            this.Load += new System.EventHandler(this.FmRaportKomisowyLokalizacjaPodglad_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer rvrPodglad;
        private System.Windows.Forms.Button btZamknij;
    }
}
