// Designer part of the stand-in FmDaneMagazynowe (see FmDaneMagazynowe.cs).
namespace SelroTro.Artykuly
{
    partial class FmDaneMagazynowe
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
            this.dgvStany = new System.Windows.Forms.DataGridView();
            this.gbMinMax = new System.Windows.Forms.GroupBox();
            this.lbStanMin = new System.Windows.Forms.Label();
            this.edStanMin = new System.Windows.Forms.NumericUpDown();
            this.lbStanMax = new System.Windows.Forms.Label();
            this.edStanMax = new System.Windows.Forms.NumericUpDown();
            this.btZapisz = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStany)).BeginInit();
            this.gbMinMax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edStanMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edStanMax)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvStany
            // 
            this.dgvStany.AllowUserToAddRows = false;
            this.dgvStany.AllowUserToDeleteRows = false;
            this.dgvStany.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvStany.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStany.Location = new System.Drawing.Point(12, 12);
            this.dgvStany.Name = "dgvStany";
            this.dgvStany.ReadOnly = true;
            this.dgvStany.RowHeadersVisible = false;
            this.dgvStany.Size = new System.Drawing.Size(560, 200);
            this.dgvStany.TabIndex = 0;
            // 
            // gbMinMax
            // 
            this.gbMinMax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMinMax.Controls.Add(this.lbStanMin);
            this.gbMinMax.Controls.Add(this.edStanMin);
            this.gbMinMax.Controls.Add(this.lbStanMax);
            this.gbMinMax.Controls.Add(this.edStanMax);
            this.gbMinMax.Location = new System.Drawing.Point(12, 220);
            this.gbMinMax.Name = "gbMinMax";
            this.gbMinMax.Size = new System.Drawing.Size(560, 55);
            this.gbMinMax.TabIndex = 1;
            this.gbMinMax.TabStop = false;
            // 
            // lbStanMin
            // 
            this.lbStanMin.AutoSize = true;
            this.lbStanMin.Location = new System.Drawing.Point(10, 24);
            this.lbStanMin.Name = "lbStanMin";
            this.lbStanMin.Text = "Stan minimalny:";
            // 
            // edStanMin
            // 
            this.edStanMin.DecimalPlaces = 3;
            this.edStanMin.Location = new System.Drawing.Point(110, 22);
            this.edStanMin.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.edStanMin.Name = "edStanMin";
            this.edStanMin.Size = new System.Drawing.Size(120, 20);
            this.edStanMin.TabIndex = 0;
            // 
            // lbStanMax
            // 
            this.lbStanMax.AutoSize = true;
            this.lbStanMax.Location = new System.Drawing.Point(270, 24);
            this.lbStanMax.Name = "lbStanMax";
            this.lbStanMax.Text = "Stan maksymalny:";
            // 
            // edStanMax
            // 
            this.edStanMax.DecimalPlaces = 3;
            this.edStanMax.Location = new System.Drawing.Point(380, 22);
            this.edStanMax.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.edStanMax.Name = "edStanMax";
            this.edStanMax.Size = new System.Drawing.Size(120, 20);
            this.edStanMax.TabIndex = 1;
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.Location = new System.Drawing.Point(416, 285);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 25);
            this.btZapisz.TabIndex = 2;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btZamknij.Location = new System.Drawing.Point(497, 285);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 25);
            this.btZamknij.TabIndex = 3;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            // 
            // FmDaneMagazynowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btZamknij;
            this.ClientSize = new System.Drawing.Size(584, 320);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btZapisz);
            this.Controls.Add(this.gbMinMax);
            this.Controls.Add(this.dgvStany);
            this.MinimizeBox = false;
            this.Name = "FmDaneMagazynowe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dane magazynowe";
            ((System.ComponentModel.ISupportInitialize)(this.dgvStany)).EndInit();
            this.gbMinMax.ResumeLayout(false);
            this.gbMinMax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edStanMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edStanMax)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvStany;
        private System.Windows.Forms.GroupBox gbMinMax;
        private System.Windows.Forms.Label lbStanMin;
        private System.Windows.Forms.NumericUpDown edStanMin;
        private System.Windows.Forms.Label lbStanMax;
        private System.Windows.Forms.NumericUpDown edStanMax;
        private System.Windows.Forms.Button btZapisz;
        private System.Windows.Forms.Button btZamknij;
    }
}
