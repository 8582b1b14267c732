namespace SelroTro.Raporty
{
    partial class FmZamowieniaInternet
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FmZamowieniaInternet
            // 
            this.pnlZakresDat.Visible = true;
            this.Name = "FmZamowieniaInternet";
            this.Text = "Log sprawdzeń stanu/ceny";
            this.ResumeLayout(false);
        }
    }
}
