namespace SelroTro.Raporty
{
    partial class FmRaportZamowien
    {
        private void InitializeComponent()
        {
            this.chbDostawca = new System.Windows.Forms.CheckBox();
            this.edDostawca = new System.Windows.Forms.TextBox();
            this.flpFiltry.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbDostawca
            // 
            this.chbDostawca.AutoSize = true;
            this.chbDostawca.Margin = new System.Windows.Forms.Padding(0, 9, 3, 0);
            this.chbDostawca.Name = "chbDostawca";
            this.chbDostawca.TabIndex = 2;
            this.chbDostawca.Text = "Dostawca";
            this.chbDostawca.UseVisualStyleBackColor = true;
            this.chbDostawca.CheckedChanged += new System.EventHandler(this.chbDostawca_CheckedChanged);
            // 
            // edDostawca
            // 
            this.edDostawca.Margin = new System.Windows.Forms.Padding(0, 7, 15, 0);
            this.edDostawca.Name = "edDostawca";
            this.edDostawca.ReadOnly = true;
            this.edDostawca.Size = new System.Drawing.Size(130, 20);
            this.edDostawca.TabIndex = 3;
            // 
            // FmRaportZamowien
            // 
            this.flpFiltry.Controls.Add(this.chbDostawca);
            this.flpFiltry.Controls.Add(this.edDostawca);
            this.pnlZakresDat.Visible = true;
            this.Name = "FmRaportZamowien";
            this.Text = "Raport zamówień";
            this.flpFiltry.ResumeLayout(false);
            this.flpFiltry.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chbDostawca;
        private System.Windows.Forms.TextBox edDostawca;
    }
}
