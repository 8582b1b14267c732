namespace SelroTro.RaportRezerwacji
{
    partial class FmRaportRezerwacji
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FmRaportRezerwacji
            // 
            this.Name = "FmRaportRezerwacji";
            this.Text = "Raport rezerwacji";
            this.ResumeLayout(false);
        }
    }
}
