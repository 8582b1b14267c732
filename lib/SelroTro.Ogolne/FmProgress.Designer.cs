namespace SelroTro.Ogolne
{
    partial class FmProgress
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
            this.btAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTekst
            // 
            this.lbTekst.Location = new System.Drawing.Point(12, 12);
            this.lbTekst.Name = "lbTekst";
            this.lbTekst.Size = new System.Drawing.Size(376, 20);
            this.lbTekst.TabIndex = 0;
            this.lbTekst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbPostep
            // 
            this.pbPostep.Location = new System.Drawing.Point(12, 38);
            this.pbPostep.Name = "pbPostep";
            this.pbPostep.Size = new System.Drawing.Size(376, 20);
            this.pbPostep.TabIndex = 1;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Location = new System.Drawing.Point(313, 66);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // FmProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.ControlBox = false;
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.pbPostep);
            this.Controls.Add(this.lbTekst);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FmProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbTekst;
        private System.Windows.Forms.ProgressBar pbPostep;
        private System.Windows.Forms.Button btAnuluj;
    }
}
