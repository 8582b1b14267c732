/*
 * Shows a RaportKomisowyNaglowek header and RaportKomisowyPozycja lines in a ReportViewer preview:
 * the constructor stores them, and the Load handler binds them as the report's two data sources
 * and renders the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SelroTro.Raporty
{
    public partial class FmRaportKomisowyLokalizacjaPodglad : Form
    {
        private readonly List<RaportKomisowyPozycja> _pozycje;
        private readonly List<RaportKomisowyNaglowek> _naglowek;

        public FmRaportKomisowyLokalizacjaPodglad(RaportKomisowyNaglowek naglowek, List<RaportKomisowyPozycja> pozycje)
        {
            InitializeComponent();
            // The header is wrapped in a one-element list because a report data source takes a
            // collection.
            _naglowek = new List<RaportKomisowyNaglowek>() { naglowek };
            _pozycje = pozycje;
        }

        private void FmRaportKomisowyLokalizacjaPodglad_Load(object sender, EventArgs e)
        {
            PrzeladujDane();
            rvrPodglad.RefreshReport();
        }

        private void PrzeladujDane()
        {
            // Clearing first keeps a repeated call from adding the same data source names twice.
            rvrPodglad.LocalReport.DataSources.Clear();

            // The names dsNaglowek and dsPozycja must match the dataset names in the report
            // definition.
            ReportDataSource rds = new ReportDataSource("dsNaglowek", _naglowek);
            rvrPodglad.LocalReport.DataSources.Add(rds);

            rds = new ReportDataSource("dsPozycja", _pozycje);
            rvrPodglad.LocalReport.DataSources.Add(rds);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
