namespace SelroTro.ModulBazowy
{
    partial class FmModulBazowy
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FmModulBazowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 599);
            this.KeyPreview = true;
            this.Name = "FmModulBazowy";
            this.ResumeLayout(false);
        }
    }
}
