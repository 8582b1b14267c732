namespace SelroTro.Raporty
{
    partial class FmZablokowaniKontr
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FmZablokowaniKontr
            // 
            this.Name = "FmZablokowaniKontr";
            this.Text = "Zablokowani kontrahenci";
            this.ResumeLayout(false);
        }
    }
}
