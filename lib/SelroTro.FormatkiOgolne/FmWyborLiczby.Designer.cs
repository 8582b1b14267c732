namespace SelroTro.FormatkiOgolne
{
    partial class FmWyborLiczby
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
            this.edLiczba = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.edLiczba)).BeginInit();
            this.SuspendLayout();
            // 
            // edLiczba
            // 
            this.edLiczba.Location = new System.Drawing.Point(12, 12);
            this.edLiczba.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            this.edLiczba.Minimum = new decimal(new int[] { 999999999, 0, 0, -2147483648 });
            this.edLiczba.Name = "edLiczba";
            this.edLiczba.Size = new System.Drawing.Size(200, 20);
            this.edLiczba.TabIndex = 0;
            this.edLiczba.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edLiczba.ThousandsSeparator = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(56, 44);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btAnuluj
            // 
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(137, 44);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmWyborLiczby
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(224, 79);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.edLiczba);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmWyborLiczby";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.edLiczba)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.NumericUpDown edLiczba;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
