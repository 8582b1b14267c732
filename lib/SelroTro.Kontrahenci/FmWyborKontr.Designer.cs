namespace SelroTro.Kontrahenci
{
    partial class FmWyborKontr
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

        #region Kod generowany przez Projektanta składników

        private void InitializeComponent()
        {
            this.lbSzukaj = new System.Windows.Forms.Label();
            this.edSzukaj = new System.Windows.Forms.TextBox();
            this.dgvKontrahenci = new System.Windows.Forms.DataGridView();
            this.colFiks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSkrot = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrasa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btOK = new System.Windows.Forms.Button();
            this.btWszyscy = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKontrahenci)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSzukaj
            // 
            this.lbSzukaj.AutoSize = true;
            this.lbSzukaj.Location = new System.Drawing.Point(12, 15);
            this.lbSzukaj.Name = "lbSzukaj";
            this.lbSzukaj.Size = new System.Drawing.Size(43, 13);
            this.lbSzukaj.TabIndex = 0;
            this.lbSzukaj.Text = "Szukaj:";
            // 
            // edSzukaj
            // 
            this.edSzukaj.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edSzukaj.Location = new System.Drawing.Point(70, 12);
            this.edSzukaj.Name = "edSzukaj";
            this.edSzukaj.Size = new System.Drawing.Size(502, 20);
            this.edSzukaj.TabIndex = 1;
            this.edSzukaj.TextChanged += new System.EventHandler(this.edSzukaj_TextChanged);
            // 
            // dgvKontrahenci
            // 
            this.dgvKontrahenci.AllowUserToAddRows = false;
            this.dgvKontrahenci.AllowUserToDeleteRows = false;
            this.dgvKontrahenci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKontrahenci.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFiks,
            this.colSkrot,
            this.colNazwa,
            this.colTrasa});
            this.dgvKontrahenci.Location = new System.Drawing.Point(12, 40);
            this.dgvKontrahenci.MultiSelect = false;
            this.dgvKontrahenci.Name = "dgvKontrahenci";
            this.dgvKontrahenci.ReadOnly = true;
            this.dgvKontrahenci.RowHeadersVisible = false;
            this.dgvKontrahenci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKontrahenci.Size = new System.Drawing.Size(560, 320);
            this.dgvKontrahenci.TabIndex = 2;
            this.dgvKontrahenci.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKontrahenci_CellDoubleClick);
            // 
            // colFiks
            // 
            this.colFiks.DataPropertyName = "fiks";
            this.colFiks.HeaderText = "FIKS";
            this.colFiks.Name = "colFiks";
            this.colFiks.ReadOnly = true;
            this.colFiks.Width = 80;
            // 
            // colSkrot
            // 
            this.colSkrot.DataPropertyName = "skrot";
            this.colSkrot.HeaderText = "Skrót";
            this.colSkrot.Name = "colSkrot";
            this.colSkrot.ReadOnly = true;
            this.colSkrot.Width = 120;
            // 
            // colNazwa
            // 
            this.colNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNazwa.DataPropertyName = "nazwa";
            this.colNazwa.HeaderText = "Nazwa";
            this.colNazwa.Name = "colNazwa";
            this.colNazwa.ReadOnly = true;
            // 
            // colTrasa
            // 
            this.colTrasa.DataPropertyName = "trasa_kod";
            this.colTrasa.HeaderText = "Trasa";
            this.colTrasa.Name = "colTrasa";
            this.colTrasa.ReadOnly = true;
            this.colTrasa.Width = 70;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(335, 370);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btWszyscy
            // 
            this.btWszyscy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btWszyscy.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btWszyscy.Location = new System.Drawing.Point(416, 370);
            this.btWszyscy.Name = "btWszyscy";
            this.btWszyscy.Size = new System.Drawing.Size(75, 25);
            this.btWszyscy.TabIndex = 4;
            this.btWszyscy.Text = "Wszyscy";
            this.btWszyscy.UseVisualStyleBackColor = true;
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btAnuluj.Location = new System.Drawing.Point(497, 370);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 25);
            this.btAnuluj.TabIndex = 5;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmWyborKontr
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btAnuluj;
            this.ClientSize = new System.Drawing.Size(584, 405);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btWszyscy);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.dgvKontrahenci);
            this.Controls.Add(this.edSzukaj);
            this.Controls.Add(this.lbSzukaj);
            this.MinimizeBox = false;
            this.Name = "FmWyborKontr";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór kontrahenta";
            ((System.ComponentModel.ISupportInitialize)(this.dgvKontrahenci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbSzukaj;
        private System.Windows.Forms.TextBox edSzukaj;
        private System.Windows.Forms.DataGridView dgvKontrahenci;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFiks;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSkrot;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrasa;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btWszyscy;
        private System.Windows.Forms.Button btAnuluj;
    }
}
