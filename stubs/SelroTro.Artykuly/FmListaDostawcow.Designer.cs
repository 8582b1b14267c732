// Designer part of the stand-in FmListaDostawcow (see FmListaDostawcow.cs).
namespace SelroTro.Artykuly
{
    partial class FmListaDostawcow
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
            this.dgvDostawcy = new System.Windows.Forms.DataGridView();
            this.colWybor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSkrot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtykuly = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawcy)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDostawcy
            // 
            this.dgvDostawcy.AllowUserToAddRows = false;
            this.dgvDostawcy.AllowUserToDeleteRows = false;
            this.dgvDostawcy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDostawcy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWybor,
            this.colSkrot,
            this.colNazwa,
            this.colArtykuly,
            this.colWartosc});
            this.dgvDostawcy.Location = new System.Drawing.Point(12, 12);
            this.dgvDostawcy.Name = "dgvDostawcy";
            this.dgvDostawcy.RowHeadersVisible = false;
            this.dgvDostawcy.Size = new System.Drawing.Size(560, 300);
            this.dgvDostawcy.TabIndex = 0;
            // 
            // colWybor
            // 
            this.colWybor.HeaderText = "";
            this.colWybor.Name = "colWybor";
            this.colWybor.Width = 30;
            // 
            // colSkrot
            // 
            this.colSkrot.HeaderText = "Dostawca";
            this.colSkrot.Name = "colSkrot";
            this.colSkrot.ReadOnly = true;
            this.colSkrot.Width = 110;
            // 
            // colNazwa
            // 
            this.colNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // colArtykuly
            // 
            this.colArtykuly.HeaderText = "Artykułów";
            this.colArtykuly.Name = "colArtykuly";
            this.colArtykuly.ReadOnly = true;
            this.colArtykuly.Width = 70;
            // 
            // colWartosc
            // 
            this.colWartosc.DefaultCellStyle.Format = "N2";
            this.colWartosc.HeaderText = "Wartość";
            this.colWartosc.Name = "colWartosc";
            this.colWartosc.ReadOnly = true;
            this.colWartosc.Width = 90;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(416, 320);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "Zamów";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(497, 320);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmListaDostawcow
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(584, 355);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgvDostawcy);
            this.MinimizeBox = false;
            this.Name = "FmListaDostawcow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dostawcy zamawianych artykułów";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDostawcy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvDostawcy;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colWybor;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSkrot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtykuly;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
