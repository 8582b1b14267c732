namespace SelroTro.Raporty
{
    partial class FmWartoscKomisu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btZamknij = new System.Windows.Forms.Button();
            this.lbWartoscCalkOpis = new System.Windows.Forms.Label();
            this.lbWartoscCalk = new System.Windows.Forms.Label();
            this.lbNiesprzedane = new System.Windows.Forms.Label();
            this.lbNiesprzedOpis = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbNiesprzedane);
            this.groupBox1.Controls.Add(this.lbNiesprzedOpis);
            this.groupBox1.Controls.Add(this.lbWartoscCalk);
            this.groupBox1.Controls.Add(this.lbWartoscCalkOpis);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 243);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btZamknij
            // 
            this.btZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZamknij.Location = new System.Drawing.Point(361, 261);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 1;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // lbWartoscCalkOpis
            // 
            this.lbWartoscCalkOpis.AutoSize = true;
            this.lbWartoscCalkOpis.Location = new System.Drawing.Point(23, 31);
            this.lbWartoscCalkOpis.Name = "lbWartoscCalkOpis";
            this.lbWartoscCalkOpis.Size = new System.Drawing.Size(192, 13);
            this.lbWartoscCalkOpis.TabIndex = 0;
            this.lbWartoscCalkOpis.Text = "Całkowita wartość towaru komisowego";
            // 
            // lbWartoscCalk
            // 
            this.lbWartoscCalk.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbWartoscCalk.ForeColor = System.Drawing.Color.DarkRed;
            this.lbWartoscCalk.Location = new System.Drawing.Point(61, 63);
            this.lbWartoscCalk.Name = "lbWartoscCalk";
            this.lbWartoscCalk.Size = new System.Drawing.Size(294, 41);
            this.lbWartoscCalk.TabIndex = 1;
            this.lbWartoscCalk.Text = "Całkowita wartość towaru komisowego";
            this.lbWartoscCalk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNiesprzedane
            // 
            this.lbNiesprzedane.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbNiesprzedane.ForeColor = System.Drawing.Color.ForestGreen;
            this.lbNiesprzedane.Location = new System.Drawing.Point(61, 170);
            this.lbNiesprzedane.Name = "lbNiesprzedane";
            this.lbNiesprzedane.Size = new System.Drawing.Size(294, 41);
            this.lbNiesprzedane.TabIndex = 3;
            this.lbNiesprzedane.Text = "Całkowita wartość towaru komisowego";
            this.lbNiesprzedane.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNiesprzedOpis
            // 
            this.lbNiesprzedOpis.AutoSize = true;
            this.lbNiesprzedOpis.Location = new System.Drawing.Point(23, 146);
            this.lbNiesprzedOpis.Name = "lbNiesprzedOpis";
            this.lbNiesprzedOpis.Size = new System.Drawing.Size(160, 13);
            this.lbNiesprzedOpis.TabIndex = 2;
            this.lbNiesprzedOpis.Text = "Wartość towaru niesprzedanego";
            // 
            // FmWartoscKomisu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 296);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWartoscKomisu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wartość towaru w komisie";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbNiesprzedane;
        private System.Windows.Forms.Label lbNiesprzedOpis;
        private System.Windows.Forms.Label lbWartoscCalk;
        private System.Windows.Forms.Label lbWartoscCalkOpis;
        private System.Windows.Forms.Button btZamknij;
    }
}
