namespace SelroTro.Raporty
{
    partial class FmWyprzedaz
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FmWyprzedaz
            // 
            this.pnlZakresDat.Visible = true;
            this.Name = "FmWyprzedaz";
            this.Text = "Raport pozycji z wyprzedaży";
            this.ResumeLayout(false);
        }
    }
}
