namespace SelroTro.RaportyWydruki
{
    partial class FmRaportyWydruki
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pdWydruk = new System.Drawing.Printing.PrintDocument();
            // 
            // pdWydruk
            // 
            this.pdWydruk.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdWydruk_BeginPrint);
            this.pdWydruk.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pdWydruk_EndPrint);
            this.pdWydruk.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdWydruk_PrintPage);
            // 
            // FmRaportyWydruki
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Document = this.pdWydruk;
            this.Name = "FmRaportyWydruki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }

        #endregion

        private System.Drawing.Printing.PrintDocument pdWydruk;
    }
}
