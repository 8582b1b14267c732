// Designer part of the stand-in FmArtykuly (see FmArtykuly.cs).
namespace SelroTro.Artykuly
{
    partial class FmArtykuly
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
            this.tcArtykul = new System.Windows.Forms.TabControl();
            this.tpSzczegoly = new System.Windows.Forms.TabPage();
            this.lvSzczegoly = new System.Windows.Forms.ListView();
            this.colPoleSzczegoly = new System.Windows.Forms.ColumnHeader();
            this.colWartoscSzczegoly = new System.Windows.Forms.ColumnHeader();
            this.tpGus = new System.Windows.Forms.TabPage();
            this.lvGus = new System.Windows.Forms.ListView();
            this.colPoleGus = new System.Windows.Forms.ColumnHeader();
            this.colWartoscGus = new System.Windows.Forms.ColumnHeader();
            this.btZamknij = new System.Windows.Forms.Button();
            this.tcArtykul.SuspendLayout();
            this.tpSzczegoly.SuspendLayout();
            this.tpGus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcArtykul
            // 
            this.tcArtykul.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcArtykul.Controls.Add(this.tpSzczegoly);
            this.tcArtykul.Controls.Add(this.tpGus);
            this.tcArtykul.Location = new System.Drawing.Point(12, 12);
            this.tcArtykul.Name = "tcArtykul";
            this.tcArtykul.SelectedIndex = 0;
            this.tcArtykul.Size = new System.Drawing.Size(460, 370);
            this.tcArtykul.TabIndex = 0;
            // 
            // tpSzczegoly
            // 
            this.tpSzczegoly.Controls.Add(this.lvSzczegoly);
            this.tpSzczegoly.Location = new System.Drawing.Point(4, 22);
            this.tpSzczegoly.Name = "tpSzczegoly";
            this.tpSzczegoly.Size = new System.Drawing.Size(452, 344);
            this.tpSzczegoly.TabIndex = 0;
            this.tpSzczegoly.Text = "Szczegóły artykułu";
            this.tpSzczegoly.UseVisualStyleBackColor = true;
            // 
            // lvSzczegoly
            // 
            this.lvSzczegoly.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPoleSzczegoly,
            this.colWartoscSzczegoly});
            this.lvSzczegoly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSzczegoly.FullRowSelect = true;
            this.lvSzczegoly.Name = "lvSzczegoly";
            this.lvSzczegoly.TabIndex = 0;
            this.lvSzczegoly.UseCompatibleStateImageBehavior = false;
            this.lvSzczegoly.View = System.Windows.Forms.View.Details;
            // 
            // colPoleSzczegoly
            // 
            this.colPoleSzczegoly.Text = "Pole";
            this.colPoleSzczegoly.Width = 150;
            // 
            // colWartoscSzczegoly
            // 
            this.colWartoscSzczegoly.Text = "Wartość";
            this.colWartoscSzczegoly.Width = 280;
            // 
            // tpGus
            // 
            this.tpGus.Controls.Add(this.lvGus);
            this.tpGus.Location = new System.Drawing.Point(4, 22);
            this.tpGus.Name = "tpGus";
            this.tpGus.Size = new System.Drawing.Size(452, 344);
            this.tpGus.TabIndex = 1;
            this.tpGus.Text = "GUS";
            this.tpGus.UseVisualStyleBackColor = true;
            // 
            // lvGus
            // 
            this.lvGus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPoleGus,
            this.colWartoscGus});
            this.lvGus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGus.FullRowSelect = true;
            this.lvGus.Name = "lvGus";
            this.lvGus.TabIndex = 0;
            this.lvGus.UseCompatibleStateImageBehavior = false;
            this.lvGus.View = System.Windows.Forms.View.Details;
            // 
            // colPoleGus
            // 
            this.colPoleGus.Text = "Pole";
            this.colPoleGus.Width = 150;
            // 
            // colWartoscGus
            // 
            this.colWartoscGus.Text = "Wartość";
            this.colWartoscGus.Width = 280;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(397, 390);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            // 
            // FmArtykuly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(484, 425);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.tcArtykul);
            this.MinimizeBox = false;
            this.Name = "FmArtykuly";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artykuł";
            this.Load += new System.EventHandler(this.FmArtykuly_Load);
            this.tcArtykul.ResumeLayout(false);
            this.tpSzczegoly.ResumeLayout(false);
            this.tpGus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tcArtykul;
        private System.Windows.Forms.TabPage tpSzczegoly;
        private System.Windows.Forms.ListView lvSzczegoly;
        private System.Windows.Forms.ColumnHeader colPoleSzczegoly;
        private System.Windows.Forms.ColumnHeader colWartoscSzczegoly;
        private System.Windows.Forms.TabPage tpGus;
        private System.Windows.Forms.ListView lvGus;
        private System.Windows.Forms.ColumnHeader colPoleGus;
        private System.Windows.Forms.ColumnHeader colWartoscGus;
        private System.Windows.Forms.Button btZamknij;
    }
}
