/*
 * Shows a local report of header and item rows in a report viewer, with check boxes that toggle
 * column visibility. The constructor copies the check box states into one settings object. The
 * Load handler binds the header, item and settings lists as the HeaderRaport, PreviewRaport and
 * SettingsOptions data sources. Each check box handler then changes that same settings object and
 * refreshes the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelroTro.Raporty.WydrukTowaruLokalizacji
{
    public partial class FmPodgladRaportuTowaruLokalizacji : Form
    {
        private readonly List<PreviewRaport> previewRaports;
        private readonly List<HeaderRaport> headerRaports;
        private SettingsPrintArticleLocalisationPreview _settings;
        public FmPodgladRaportuTowaruLokalizacji(List<PreviewRaport> pr,List<HeaderRaport> hr)
        {
            this.InitializeComponent();
            this.previewRaports = pr;
            this.headerRaports = hr;
            this.reportViewer1.AutoSize = true;
            this.reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            // This has to come after InitializeComponent because it reads the check boxes. The
            // designer sets all of them checked, so every column starts visible.
            this.SetColumnsVisibiity();

        }

        private void SetColumnsVisibiity()
        {
            _settings = new SettingsPrintArticleLocalisationPreview
            {
                PrefixView = cbPrefix.Checked,
                IndexView = cbIndex.Checked,
                QuantityView = cbQuantity.Checked,
                CommisionView = cbCommision.Checked,
                DefaultView = cbDefault.Checked,
                LocalisationView = cbLocalisation.Checked
            };
        }

        private void FmPodgladRaportuTowaruLokalizacji_Load(object sender, EventArgs e)
        {
            // The report binds lists, so the single settings object is wrapped in a one-item list.
            // That list holds the same instance the check box handlers later change.
            List<SettingsPrintArticleLocalisationPreview> sProxy = new List<SettingsPrintArticleLocalisationPreview> { _settings };
            
            // Clearing first removes the DataSet1 source added by the designer, leaving only the
            // three named sources below.
            this.reportViewer1.LocalReport.DataSources.Clear();

            var headerDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("HeaderRaport", this.headerRaports);
            this.reportViewer1.LocalReport.DataSources.Add(headerDataSource);
            
            var previewDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("PreviewRaport", this.previewRaports);
            this.reportViewer1.LocalReport.DataSources.Add(previewDataSource);

            var settingsDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("SettingsOptions", sProxy);
            this.reportViewer1.LocalReport.DataSources.Add(settingsDataSource);

            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Every check box handler follows this pattern: write the box's new state into _settings,
        /// then call RefreshReport to render again with the updated settings.
        /// </summary>
        private void cbPrefix_CheckedChanged(object sender, EventArgs e)
        {
            _settings.PrefixView = cbPrefix.Checked;
            this.reportViewer1.RefreshReport();
        }

        private void cbIndex_CheckedChanged(object sender, EventArgs e)
        {
            _settings.IndexView = cbIndex.Checked;
            this.reportViewer1.RefreshReport();
        }

        private void cbQuantity_CheckedChanged(object sender, EventArgs e)
        {
            _settings.QuantityView = cbQuantity.Checked;
            this.reportViewer1.RefreshReport();
        }

        private void cbKomis_CheckedChanged(object sender, EventArgs e)
        {
            _settings.CommisionView = cbCommision.Checked;
            this.reportViewer1.RefreshReport();
        }

        private void cbLocalisation_CheckedChanged(object sender, EventArgs e)
        {
            _settings.LocalisationView = cbLocalisation.Checked;
            this.reportViewer1.RefreshReport();
        }

        private void cbDefault_CheckedChanged(object sender, EventArgs e)
        {
            _settings.DefaultView = cbDefault.Checked;
            this.reportViewer1.RefreshReport();
        }
    }
}
