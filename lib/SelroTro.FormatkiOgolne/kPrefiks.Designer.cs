namespace SelroTro.FormatkiOgolne
{
    partial class kPrefiks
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
            this.edPrefiksy = new System.Windows.Forms.TextBox();
            this.btRozwin = new System.Windows.Forms.Button();
            this.pnlLista = new System.Windows.Forms.Panel();
            this.lvPrefiksy = new System.Windows.Forms.ListView();
            this.colPrefiks = new System.Windows.Forms.ColumnHeader();
            this.colNazwa = new System.Windows.Forms.ColumnHeader();
            this.btOK = new System.Windows.Forms.Button();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.pnlLista.SuspendLayout();
            this.SuspendLayout();
            // 
            // edPrefiksy
            // 
            this.edPrefiksy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edPrefiksy.Location = new System.Drawing.Point(0, 2);
            this.edPrefiksy.Name = "edPrefiksy";
            this.edPrefiksy.ReadOnly = true;
            this.edPrefiksy.Size = new System.Drawing.Size(243, 20);
            this.edPrefiksy.TabIndex = 0;
            // 
            // btRozwin
            // 
            this.btRozwin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btRozwin.Location = new System.Drawing.Point(246, 1);
            this.btRozwin.Name = "btRozwin";
            this.btRozwin.Size = new System.Drawing.Size(25, 22);
            this.btRozwin.TabIndex = 1;
            this.btRozwin.Text = "...";
            this.btRozwin.UseVisualStyleBackColor = true;
            this.btRozwin.Click += new System.EventHandler(this.btRozwin_Click);
            // 
            // pnlLista
            // 
            this.pnlLista.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLista.BackColor = System.Drawing.SystemColors.Control;
            this.pnlLista.Controls.Add(this.lvPrefiksy);
            this.pnlLista.Controls.Add(this.btOK);
            this.pnlLista.Controls.Add(this.btAnuluj);
            this.pnlLista.Location = new System.Drawing.Point(0, 26);
            this.pnlLista.Name = "pnlLista";
            this.pnlLista.Size = new System.Drawing.Size(271, 270);
            this.pnlLista.TabIndex = 2;
            this.pnlLista.Enabled = false;
            // 
            // lvPrefiksy
            // 
            this.lvPrefiksy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPrefiksy.CheckBoxes = true;
            this.lvPrefiksy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPrefiks,
            this.colNazwa});
            this.lvPrefiksy.FullRowSelect = true;
            this.lvPrefiksy.HideSelection = false;
            this.lvPrefiksy.Location = new System.Drawing.Point(0, 0);
            this.lvPrefiksy.Name = "lvPrefiksy";
            this.lvPrefiksy.Size = new System.Drawing.Size(271, 238);
            this.lvPrefiksy.TabIndex = 0;
            this.lvPrefiksy.UseCompatibleStateImageBehavior = false;
            this.lvPrefiksy.View = System.Windows.Forms.View.Details;
            // 
            // colPrefiks
            // 
            this.colPrefiks.Text = "Prefiks";
            this.colPrefiks.Width = 70;
            // 
            // colNazwa
            // 
            this.colNazwa.Text = "Nazwa";
            this.colNazwa.Width = 175;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(115, 244);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.Location = new System.Drawing.Point(196, 244);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 2;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // kPrefiks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlLista);
            this.Controls.Add(this.btRozwin);
            this.Controls.Add(this.edPrefiksy);
            this.Name = "kPrefiks";
            this.Size = new System.Drawing.Size(271, 24);
            this.pnlLista.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox edPrefiksy;
        private System.Windows.Forms.Button btRozwin;
        private System.Windows.Forms.Panel pnlLista;
        private System.Windows.Forms.ListView lvPrefiksy;
        private System.Windows.Forms.ColumnHeader colPrefiks;
        private System.Windows.Forms.ColumnHeader colNazwa;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;
    }
}
