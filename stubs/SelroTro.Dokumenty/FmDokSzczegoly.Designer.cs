// Designer part of the stand-in FmDokSzczegoly (see FmDokSzczegoly.cs).
namespace SelroTro.Dokumenty
{
    partial class FmDokSzczegoly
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

        #region Kod generowany przez Projektanta formularzy

        private void InitializeComponent()
        {
            this.lvNaglowek = new System.Windows.Forms.ListView();
            this.colPole = new System.Windows.Forms.ColumnHeader();
            this.colWartosc = new System.Windows.Forms.ColumnHeader();
            this.btZamknij = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvNaglowek
            // 
            this.lvNaglowek.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvNaglowek.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPole,
            this.colWartosc});
            this.lvNaglowek.FullRowSelect = true;
            this.lvNaglowek.Location = new System.Drawing.Point(12, 12);
            this.lvNaglowek.Name = "lvNaglowek";
            this.lvNaglowek.Size = new System.Drawing.Size(460, 370);
            this.lvNaglowek.TabIndex = 0;
            this.lvNaglowek.UseCompatibleStateImageBehavior = false;
            this.lvNaglowek.View = System.Windows.Forms.View.Details;
            // 
            // colPole
            // 
            this.colPole.Text = "Pole";
            this.colPole.Width = 150;
            // 
            // colWartosc
            // 
            this.colWartosc.Text = "Wartość";
            this.colWartosc.Width = 290;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(397, 390);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // FmDokSzczegoly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(484, 425);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.lvNaglowek);
            this.MinimizeBox = false;
            this.Name = "FmDokSzczegoly";
            this.Text = "Dokument";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvNaglowek;
        private System.Windows.Forms.ColumnHeader colPole;
        private System.Windows.Forms.ColumnHeader colWartosc;
        private System.Windows.Forms.Button btZamknij;
    }
}
