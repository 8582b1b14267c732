namespace SelroTro.Ogolne
{
    partial class FmProgressMaly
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
            this.lbTekst = new System.Windows.Forms.Label();
            this.pbPostep = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbTekst
            // 
            this.lbTekst.Location = new System.Drawing.Point(12, 12);
            this.lbTekst.Name = "lbTekst";
            this.lbTekst.Size = new System.Drawing.Size(266, 20);
            this.lbTekst.TabIndex = 0;
            this.lbTekst.Text = "Proszę czekać...";
            this.lbTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(12, 38);
            this.pbPostep.MarqueeAnimationSpeed = 50;
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(266, 16);
            this.pbPostep.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.pbPostep.TabIndex = 1;
            // 
            // FmProgressMaly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 66);
            this.ControlBox = false;
            this.Controls.Add(this.pbPostep);
            this.Controls.Add(this.lbTekst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FmProgressMaly";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTekst;
        private System.Windows.Forms.ProgressBar pbPostep;
    }
}
