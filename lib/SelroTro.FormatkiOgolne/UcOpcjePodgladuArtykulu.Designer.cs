namespace SelroTro.FormatkiOgolne
{
    partial class UcOpcjePodgladuArtykulu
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

        #region Kod generowany przez Projektanta składników

        private void InitializeComponent()
        {
            this.tsbPodglad = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsmiDaneArtykulu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // tsbPodglad
            // 
            this.tsbPodglad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPodglad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDaneArtykulu,
            this.tsmiDokumenty});
            this.tsbPodglad.Enabled = false;
            this.tsbPodglad.Name = "tsbPodglad";
            this.tsbPodglad.Text = "Podgląd";
            this.tsbPodglad.ToolTipText = "Podgląd artykułu";
            // 
            // tsmiDaneArtykulu
            // 
            this.tsmiDaneArtykulu.Name = "tsmiDaneArtykulu";
            this.tsmiDaneArtykulu.Text = "Dane artykułu";
            this.tsmiDaneArtykulu.Click += new System.EventHandler(this.tsmiDaneArtykulu_Click);
            // 
            // tsmiDokumenty
            // 
            this.tsmiDokumenty.Name = "tsmiDokumenty";
            this.tsmiDokumenty.Text = "Dokumenty artykułu";
            this.tsmiDokumenty.Click += new System.EventHandler(this.tsmiDokumenty_Click);
            // 
            // UcOpcjePodgladuArtykulu
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbPodglad});
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripDropDownButton tsbPodglad;
        private System.Windows.Forms.ToolStripMenuItem tsmiDaneArtykulu;
        private System.Windows.Forms.ToolStripMenuItem tsmiDokumenty;
    }
}
