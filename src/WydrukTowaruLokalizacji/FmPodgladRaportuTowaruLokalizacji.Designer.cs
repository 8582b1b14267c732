namespace SelroTro.Raporty.WydrukTowaruLokalizacji
{
    partial class FmPodgladRaportuTowaruLokalizacji
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">true, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez projektanta

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.HeaderRaportsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.PreviewRaportsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cbPrefix = new System.Windows.Forms.CheckBox();
            this.cbIndex = new System.Windows.Forms.CheckBox();
            this.cbQuantity = new System.Windows.Forms.CheckBox();
            this.cbLocalisation = new System.Windows.Forms.CheckBox();
            this.cbCommision = new System.Windows.Forms.CheckBox();
            this.cbDefault = new System.Windows.Forms.CheckBox();
            this.SettingsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderRaportsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRaportsBindingSource)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // HeaderRaportsBindingSource
            // 
            this.HeaderRaportsBindingSource.DataSource = typeof(SelroTro.Raporty.WydrukTowaruLokalizacji.HeaderRaport);
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.HeaderRaportsBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "SelroTro.Raporty.WydrukTowaruLokalizacji.FmPodgladRaportuTowaruLokalizacji.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(768, 550);
            this.reportViewer1.TabIndex = 0;
            // 
            // PreviewRaportsBindingSource
            // 
            this.PreviewRaportsBindingSource.DataSource = typeof(SelroTro.Raporty.WydrukTowaruLokalizacji.PreviewRaport);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cbPrefix);
            this.flowLayoutPanel1.Controls.Add(this.cbIndex);
            this.flowLayoutPanel1.Controls.Add(this.cbQuantity);
            this.flowLayoutPanel1.Controls.Add(this.cbLocalisation);
            this.flowLayoutPanel1.Controls.Add(this.cbCommision);
            this.flowLayoutPanel1.Controls.Add(this.cbDefault);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 527);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(768, 23);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // cbPrefix
            // 
            this.cbPrefix.AutoSize = true;
            this.cbPrefix.Checked = true;
            this.cbPrefix.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrefix.Location = new System.Drawing.Point(3, 3);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new System.Drawing.Size(58, 17);
            this.cbPrefix.TabIndex = 1;
            this.cbPrefix.Text = "Prefiks";
            this.cbPrefix.UseVisualStyleBackColor = true;
            this.cbPrefix.CheckedChanged += new System.EventHandler(this.cbPrefix_CheckedChanged);
            // 
            // cbIndex
            // 
            this.cbIndex.AutoSize = true;
            this.cbIndex.Checked = true;
            this.cbIndex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbIndex.Location = new System.Drawing.Point(67, 3);
            this.cbIndex.Name = "cbIndex";
            this.cbIndex.Size = new System.Drawing.Size(58, 17);
            this.cbIndex.TabIndex = 0;
            this.cbIndex.Text = "Indeks";
            this.cbIndex.UseVisualStyleBackColor = true;
            this.cbIndex.CheckedChanged += new System.EventHandler(this.cbIndex_CheckedChanged);
            // 
            // cbQuantity
            // 
            this.cbQuantity.AutoSize = true;
            this.cbQuantity.Checked = true;
            this.cbQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbQuantity.Location = new System.Drawing.Point(131, 3);
            this.cbQuantity.Name = "cbQuantity";
            this.cbQuantity.Size = new System.Drawing.Size(48, 17);
            this.cbQuantity.TabIndex = 2;
            this.cbQuantity.Text = "Ilość";
            this.cbQuantity.UseVisualStyleBackColor = true;
            this.cbQuantity.CheckedChanged += new System.EventHandler(this.cbQuantity_CheckedChanged);
            // 
            // cbLocalisation
            // 
            this.cbLocalisation.AutoSize = true;
            this.cbLocalisation.Checked = true;
            this.cbLocalisation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLocalisation.Location = new System.Drawing.Point(185, 3);
            this.cbLocalisation.Name = "cbLocalisation";
            this.cbLocalisation.Size = new System.Drawing.Size(79, 17);
            this.cbLocalisation.TabIndex = 4;
            this.cbLocalisation.Text = "Lokalizacja";
            this.cbLocalisation.UseVisualStyleBackColor = true;
            this.cbLocalisation.CheckedChanged += new System.EventHandler(this.cbLocalisation_CheckedChanged);
            // 
            // cbCommision
            // 
            this.cbCommision.AutoSize = true;
            this.cbCommision.Checked = true;
            this.cbCommision.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCommision.Location = new System.Drawing.Point(270, 3);
            this.cbCommision.Name = "cbCommision";
            this.cbCommision.Size = new System.Drawing.Size(54, 17);
            this.cbCommision.TabIndex = 3;
            this.cbCommision.Text = "Komis";
            this.cbCommision.UseVisualStyleBackColor = true;
            this.cbCommision.CheckedChanged += new System.EventHandler(this.cbKomis_CheckedChanged);
            // 
            // cbDefault
            // 
            this.cbDefault.AutoSize = true;
            this.cbDefault.Checked = true;
            this.cbDefault.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDefault.Location = new System.Drawing.Point(330, 3);
            this.cbDefault.Name = "cbDefault";
            this.cbDefault.Size = new System.Drawing.Size(72, 17);
            this.cbDefault.TabIndex = 5;
            this.cbDefault.Text = "Domyślna";
            this.cbDefault.UseVisualStyleBackColor = true;
            this.cbDefault.CheckedChanged += new System.EventHandler(this.cbDefault_CheckedChanged);
            // 
            // SettingsBindingSource
            // 
            this.SettingsBindingSource.DataSource = typeof(SelroTro.Raporty.WydrukTowaruLokalizacji.SettingsPrintArticleLocalisationPreview);
            // 
            // FmPodgladRaportuTowaruLokalizacji
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 550);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.reportViewer1);
            this.Name = "FmPodgladRaportuTowaruLokalizacji";
            this.Text = "Podgląd raportu towaru lokalizacji";
            this.Load += new System.EventHandler(this.FmPodgladRaportuTowaruLokalizacji_Load);
            ((System.ComponentModel.ISupportInitialize)(this.HeaderRaportsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PreviewRaportsBindingSource)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource PreviewRaportsBindingSource;
        private System.Windows.Forms.BindingSource HeaderRaportsBindingSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.CheckBox cbPrefix;
        private System.Windows.Forms.CheckBox cbIndex;
        private System.Windows.Forms.CheckBox cbQuantity;
        private System.Windows.Forms.CheckBox cbCommision;
        private System.Windows.Forms.CheckBox cbLocalisation;
        private System.Windows.Forms.BindingSource SettingsBindingSource;
        private System.Windows.Forms.CheckBox cbDefault;

        #endregion
    }
}
