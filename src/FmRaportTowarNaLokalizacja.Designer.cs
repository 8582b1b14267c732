namespace SelroTro.Raporty
{
    partial class FmRaportTowarNaLokalizacja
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

        private void InitializeComponent()
        {
            this.lbMagazyn = new System.Windows.Forms.Label();
            this.cbMagazyn = new System.Windows.Forms.ComboBox();
            this.lbLokalizacjaOd = new System.Windows.Forms.Label();
            this.edLokalizacjaOd = new System.Windows.Forms.TextBox();
            this.lbLokalizacjaDo = new System.Windows.Forms.Label();
            this.edLokalizacjaDo = new System.Windows.Forms.TextBox();
            this.gbOpcjeWydruku = new System.Windows.Forms.GroupBox();
            this.cbPrefix = new System.Windows.Forms.CheckBox();
            this.cbIndex = new System.Windows.Forms.CheckBox();
            this.cbQuantity = new System.Windows.Forms.CheckBox();
            this.cbLocalisation = new System.Windows.Forms.CheckBox();
            this.cbCommision = new System.Windows.Forms.CheckBox();
            this.cbDefault = new System.Windows.Forms.CheckBox();
            this.btPrzelicz = new System.Windows.Forms.Button();
            this.btPodglad = new System.Windows.Forms.Button();
            this.btZamknij = new System.Windows.Forms.Button();
            this.clvTowary = new SelroTro.Komponenty.TreeList.ContainerListView();
            this.containerListViewColumnHeader1 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader2 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader3 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            this.gbOpcjeWydruku.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMagazyn
            // 
            this.lbMagazyn.AutoSize = true;
            this.lbMagazyn.Location = new System.Drawing.Point(12, 15);
            this.lbMagazyn.Name = "lbMagazyn";
            this.lbMagazyn.Size = new System.Drawing.Size(54, 13);
            this.lbMagazyn.TabIndex = 0;
            this.lbMagazyn.Text = "Magazyn:";
            // 
            // cbMagazyn
            // 
            this.cbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMagazyn.FormattingEnabled = true;
            this.cbMagazyn.Location = new System.Drawing.Point(96, 12);
            this.cbMagazyn.Name = "cbMagazyn";
            this.cbMagazyn.Size = new System.Drawing.Size(190, 21);
            this.cbMagazyn.TabIndex = 1;
            // 
            // lbLokalizacjaOd
            // 
            this.lbLokalizacjaOd.AutoSize = true;
            this.lbLokalizacjaOd.Location = new System.Drawing.Point(12, 44);
            this.lbLokalizacjaOd.Name = "lbLokalizacjaOd";
            this.lbLokalizacjaOd.Size = new System.Drawing.Size(78, 13);
            this.lbLokalizacjaOd.TabIndex = 2;
            this.lbLokalizacjaOd.Text = "Lokalizacja od:";
            // 
            // edLokalizacjaOd
            // 
            this.edLokalizacjaOd.Location = new System.Drawing.Point(96, 41);
            this.edLokalizacjaOd.Name = "edLokalizacjaOd";
            this.edLokalizacjaOd.Size = new System.Drawing.Size(80, 20);
            this.edLokalizacjaOd.TabIndex = 3;
            // 
            // lbLokalizacjaDo
            // 
            this.lbLokalizacjaDo.AutoSize = true;
            this.lbLokalizacjaDo.Location = new System.Drawing.Point(182, 44);
            this.lbLokalizacjaDo.Name = "lbLokalizacjaDo";
            this.lbLokalizacjaDo.Size = new System.Drawing.Size(22, 13);
            this.lbLokalizacjaDo.TabIndex = 4;
            this.lbLokalizacjaDo.Text = "do:";
            // 
            // edLokalizacjaDo
            // 
            this.edLokalizacjaDo.Location = new System.Drawing.Point(206, 41);
            this.edLokalizacjaDo.Name = "edLokalizacjaDo";
            this.edLokalizacjaDo.Size = new System.Drawing.Size(80, 20);
            this.edLokalizacjaDo.TabIndex = 5;
            // 
            // gbOpcjeWydruku
            // 
            this.gbOpcjeWydruku.Controls.Add(this.cbPrefix);
            this.gbOpcjeWydruku.Controls.Add(this.cbIndex);
            this.gbOpcjeWydruku.Controls.Add(this.cbQuantity);
            this.gbOpcjeWydruku.Controls.Add(this.cbLocalisation);
            this.gbOpcjeWydruku.Controls.Add(this.cbCommision);
            this.gbOpcjeWydruku.Controls.Add(this.cbDefault);
            this.gbOpcjeWydruku.Location = new System.Drawing.Point(12, 70);
            this.gbOpcjeWydruku.Name = "gbOpcjeWydruku";
            this.gbOpcjeWydruku.Size = new System.Drawing.Size(440, 50);
            this.gbOpcjeWydruku.TabIndex = 6;
            this.gbOpcjeWydruku.TabStop = false;
            this.gbOpcjeWydruku.Text = "Opcje wydruku";
            // 
            // cbPrefix
            // 
            this.cbPrefix.AutoSize = true;
            this.cbPrefix.Checked = true;
            this.cbPrefix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrefix.Location = new System.Drawing.Point(10, 22);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new System.Drawing.Size(58, 17);
            this.cbPrefix.TabIndex = 0;
            this.cbPrefix.Text = "Prefiks";
            this.cbPrefix.UseVisualStyleBackColor = true;
            // 
            // cbIndex
            // 
            this.cbIndex.AutoSize = true;
            this.cbIndex.Checked = true;
            this.cbIndex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIndex.Location = new System.Drawing.Point(78, 22);
            this.cbIndex.Name = "cbIndex";
            this.cbIndex.Size = new System.Drawing.Size(58, 17);
            this.cbIndex.TabIndex = 1;
            this.cbIndex.Text = "Indeks";
            this.cbIndex.UseVisualStyleBackColor = true;
            // 
            // cbQuantity
            // 
            this.cbQuantity.AutoSize = true;
            this.cbQuantity.Checked = true;
            this.cbQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbQuantity.Location = new System.Drawing.Point(146, 22);
            this.cbQuantity.Name = "cbQuantity";
            this.cbQuantity.Size = new System.Drawing.Size(48, 17);
            this.cbQuantity.TabIndex = 2;
            this.cbQuantity.Text = "Ilość";
            this.cbQuantity.UseVisualStyleBackColor = true;
            // 
            // cbLocalisation
            // 
            this.cbLocalisation.AutoSize = true;
            this.cbLocalisation.Checked = true;
            this.cbLocalisation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLocalisation.Location = new System.Drawing.Point(204, 22);
            this.cbLocalisation.Name = "cbLocalisation";
            this.cbLocalisation.Size = new System.Drawing.Size(79, 17);
            this.cbLocalisation.TabIndex = 3;
            this.cbLocalisation.Text = "Lokalizacja";
            this.cbLocalisation.UseVisualStyleBackColor = true;
            // 
            // cbCommision
            // 
            this.cbCommision.AutoSize = true;
            this.cbCommision.Checked = true;
            this.cbCommision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCommision.Location = new System.Drawing.Point(293, 22);
            this.cbCommision.Name = "cbCommision";
            this.cbCommision.Size = new System.Drawing.Size(54, 17);
            this.cbCommision.TabIndex = 4;
            this.cbCommision.Text = "Komis";
            this.cbCommision.UseVisualStyleBackColor = true;
            // 
            // cbDefault
            // 
            this.cbDefault.AutoSize = true;
            this.cbDefault.Checked = true;
            this.cbDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDefault.Location = new System.Drawing.Point(357, 22);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Size = new System.Drawing.Size(72, 17);
            this.cbDefault.TabIndex = 5;
            this.cbDefault.Text = "Domyślna";
            this.cbDefault.UseVisualStyleBackColor = true;
            // 
            // btPrzelicz
            // 
            this.btPrzelicz.Location = new System.Drawing.Point(350, 10);
            this.btPrzelicz.Name = "btPrzelicz";
            this.btPrzelicz.Size = new System.Drawing.Size(75, 23);
            this.btPrzelicz.TabIndex = 7;
            this.btPrzelicz.Text = "Oblicz";
            this.btPrzelicz.UseVisualStyleBackColor = true;
            this.btPrzelicz.Click += new System.EventHandler(this.btPrzelicz_Click);
            // 
            // btPodglad
            // 
            this.btPodglad.Enabled = false;
            this.btPodglad.Location = new System.Drawing.Point(431, 10);
            this.btPodglad.Name = "btPodglad";
            this.btPodglad.Size = new System.Drawing.Size(75, 23);
            this.btPodglad.TabIndex = 8;
            this.btPodglad.Text = "Podgląd";
            this.btPodglad.UseVisualStyleBackColor = true;
            this.btPodglad.Click += new System.EventHandler(this.btPodglad_Click);
            // 
            // btZamknij
            // 
            this.btZamknij.Location = new System.Drawing.Point(512, 10);
            this.btZamknij.Name = "btZamknij";
            this.btZamknij.Size = new System.Drawing.Size(75, 23);
            this.btZamknij.TabIndex = 9;
            this.btZamknij.Text = "Zamknij";
            this.btZamknij.UseVisualStyleBackColor = true;
            this.btZamknij.Click += new System.EventHandler(this.btZamknij_Click);
            // 
            // clvTowary
            // 
            this.clvTowary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clvTowary.BackColorAlternating = System.Drawing.Color.AliceBlue;
            this.clvTowary.Columns.AddRange(new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader[] {
            this.containerListViewColumnHeader1,
            this.containerListViewColumnHeader2,
            this.containerListViewColumnHeader3,
            this.containerListViewColumnHeader4,
            this.containerListViewColumnHeader5,
            this.containerListViewColumnHeader6});
            this.clvTowary.DefaultItemHeight = 20;
            this.clvTowary.GridLines = SelroTro.Komponenty.TreeList.GridLines.Both;
            this.clvTowary.Location = new System.Drawing.Point(12, 126);
            this.clvTowary.Name = "clvTowary";
            this.clvTowary.Size = new System.Drawing.Size(576, 340);
            this.clvTowary.TabIndex = 10;
            // 
            // containerListViewColumnHeader1
            // 
            this.containerListViewColumnHeader1.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader1.Text = "Prefiks";
            this.containerListViewColumnHeader1.Width = 80;
            // 
            // containerListViewColumnHeader2
            // 
            this.containerListViewColumnHeader2.DisplayIndex = 1;
            this.containerListViewColumnHeader2.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader2.Text = "Indeks";
            this.containerListViewColumnHeader2.Width = 160;
            // 
            // containerListViewColumnHeader3
            // 
            this.containerListViewColumnHeader3.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.containerListViewColumnHeader3.DisplayIndex = 2;
            this.containerListViewColumnHeader3.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.Decimal;
            this.containerListViewColumnHeader3.Text = "Ilość";
            this.containerListViewColumnHeader3.Width = 80;
            // 
            // containerListViewColumnHeader4
            // 
            this.containerListViewColumnHeader4.DisplayIndex = 3;
            this.containerListViewColumnHeader4.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader4.Text = "Lokalizacja";
            this.containerListViewColumnHeader4.Width = 120;
            // 
            // containerListViewColumnHeader5
            // 
            this.containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader5.DisplayIndex = 4;
            this.containerListViewColumnHeader5.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader5.Text = "Komis";
            this.containerListViewColumnHeader5.Width = 60;
            // 
            // containerListViewColumnHeader6
            // 
            this.containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.containerListViewColumnHeader6.DisplayIndex = 5;
            this.containerListViewColumnHeader6.SortDataType = SelroTro.Komponenty.TreeList.SortDataType.String;
            this.containerListViewColumnHeader6.Text = "Domyślna";
            this.containerListViewColumnHeader6.Width = 70;
            // 
            // FmRaportTowarNaLokalizacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 478);
            this.Controls.Add(this.clvTowary);
            this.Controls.Add(this.btZamknij);
            this.Controls.Add(this.btPodglad);
            this.Controls.Add(this.btPrzelicz);
            this.Controls.Add(this.gbOpcjeWydruku);
            this.Controls.Add(this.edLokalizacjaDo);
            this.Controls.Add(this.lbLokalizacjaDo);
            this.Controls.Add(this.edLokalizacjaOd);
            this.Controls.Add(this.lbLokalizacjaOd);
            this.Controls.Add(this.cbMagazyn);
            this.Controls.Add(this.lbMagazyn);
            this.KeyPreview = true;
            this.Name = "FmRaportTowarNaLokalizacja";
            this.Text = "Raport towaru na lokalizację";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmRaportTowarNaLokalizacja_KeyDown);
            this.gbOpcjeWydruku.ResumeLayout(false);
            this.gbOpcjeWydruku.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbMagazyn;
        private System.Windows.Forms.ComboBox cbMagazyn;
        private System.Windows.Forms.Label lbLokalizacjaOd;
        private System.Windows.Forms.TextBox edLokalizacjaOd;
        private System.Windows.Forms.Label lbLokalizacjaDo;
        private System.Windows.Forms.TextBox edLokalizacjaDo;
        private System.Windows.Forms.GroupBox gbOpcjeWydruku;
        private System.Windows.Forms.CheckBox cbPrefix;
        private System.Windows.Forms.CheckBox cbIndex;
        private System.Windows.Forms.CheckBox cbQuantity;
        private System.Windows.Forms.CheckBox cbLocalisation;
        private System.Windows.Forms.CheckBox cbCommision;
        private System.Windows.Forms.CheckBox cbDefault;
        private System.Windows.Forms.Button btPrzelicz;
        private System.Windows.Forms.Button btPodglad;
        private System.Windows.Forms.Button btZamknij;
        private SelroTro.Komponenty.TreeList.ContainerListView clvTowary;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader1;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader2;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader3;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader6;
    }
}
