namespace SelroTro.RaportyWydruki
{
    partial class FmRaportyWydruki
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pdWydruk = new System.Drawing.Printing.PrintDocument();
            this.ppcPodglad = new System.Windows.Forms.PrintPreviewControl();
            this.tsPasek = new System.Windows.Forms.ToolStrip();
            this.btDrukuj = new System.Windows.Forms.ToolStripButton();
            this.btPoprzednia = new System.Windows.Forms.ToolStripButton();
            this.btNastepna = new System.Windows.Forms.ToolStripButton();
            this.btZamknij = new System.Windows.Forms.ToolStripButton();
            this.tsPasek.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdWydruk
            // 
            this.pdWydruk.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdWydruk_BeginPrint);
            this.pdWydruk.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pdWydruk_EndPrint);
            this.pdWydruk.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdWydruk_PrintPage);
            // 
            // ppcPodglad
            // 
            this.ppcPodglad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppcPodglad.Document = this.pdWydruk;
            this.ppcPodglad.Location = new System.Drawing.Point(0, 25);
            this.ppcPodglad.Name = "ppcPodglad";
            this.ppcPodglad.Size = new System.Drawing.Size(1000, 675);
            this.ppcPodglad.TabIndex = 1;
            // 
            // tsPasek
            // 
            this.tsPasek.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btDrukuj,
            this.btPoprzednia,
            this.btNastepna,
            this.btZamknij});
            this.tsPasek.Location = new System.Drawing.Point(0, 0);
            this.tsPasek.Name = "tsPasek";
            this.tsPasek.Size = new System.Drawing.Size(1000, 25);
            this.tsPasek.TabIndex = 0;
            // 
            // btDrukuj
            // 
            this.btDrukuj.Name = "btDrukuj";
            this.btDrukuj.Size = new System.Drawing.Size(46, 22);
            this.btDrukuj.Text = "Drukuj";
            this.btDrukuj.Click += new System.EventHandler(this.btDrukuj_Click);
            // 
            // btPoprzednia
            // 
            this.btPoprzednia.Name = "btPoprzednia";
            this.btPoprzednia.Size = new System.Drawing.Size(103, 22);
            this.btPoprzednia.Text = "Poprzednia strona";
            this.btPoprzednia.Click += new System.EventHandler(this.btPoprzednia_Click);
            // 
            // btNastepna
            // 
            this.btNastepna.Name = "btNastepna";
            this.btNastepna.Size = new System.Drawing.Size(93, 22);
            this.btNastepna.Text = "Następna strona";
            this.btNastepna.Click += new System.EventHandler(this.btNastepna_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(55, 22);
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmRaportyWydruki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.ppcPodglad);
            this.Controls.Add(this.tsPasek);
            this.Name = "FmRaportyWydruki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tsPasek.ResumeLayout(false);
            this.tsPasek.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Drawing.Printing.PrintDocument pdWydruk;
        private System.Windows.Forms.PrintPreviewControl ppcPodglad;
        private System.Windows.Forms.ToolStrip tsPasek;
        private System.Windows.Forms.ToolStripButton btDrukuj;
        private System.Windows.Forms.ToolStripButton btPoprzednia;
        private System.Windows.Forms.ToolStripButton btNastepna;
        private System.Windows.Forms.ToolStripButton btZamknij;
    }
}
