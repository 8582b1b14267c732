namespace SelroTro.Raporty
{
    partial class FmZastepniki
    {
        private void InitializeComponent()
        {
            this.chbPrefiks = new System.Windows.Forms.CheckBox();
            this.cbPrefiks = new System.Windows.Forms.ComboBox();
            this.flpFiltry.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbPrefiks
            // 
            this.chbPrefiks.AutoSize = true;
            this.chbPrefiks.Margin = new System.Windows.Forms.Padding(0, 9, 3, 0);
            this.chbPrefiks.Name = "chbPrefiks";
            this.chbPrefiks.TabIndex = 2;
            this.chbPrefiks.Text = "Prefiks";
            this.chbPrefiks.UseVisualStyleBackColor = true;
            this.chbPrefiks.CheckedChanged += new System.EventHandler(this.chbPrefiks_CheckedChanged);
            // 
            // cbPrefiks
            // 
            this.cbPrefiks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrefiks.Enabled = false;
            this.cbPrefiks.Margin = new System.Windows.Forms.Padding(0, 6, 15, 0);
            this.cbPrefiks.Name = "cbPrefiks";
            this.cbPrefiks.Size = new System.Drawing.Size(100, 21);
            this.cbPrefiks.TabIndex = 3;
            // 
            // FmZastepniki
            // 
            this.flpFiltry.Controls.Add(this.chbPrefiks);
            this.flpFiltry.Controls.Add(this.cbPrefiks);
            this.Name = "FmZastepniki";
            this.Text = "Raport zastępników";
            this.flpFiltry.ResumeLayout(false);
            this.flpFiltry.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chbPrefiks;
        private System.Windows.Forms.ComboBox cbPrefiks;
    }
}
