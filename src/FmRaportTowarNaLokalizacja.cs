/*
 * Builds a stock-by-location report for one warehouse and a location range, shows it in clvTowary
 * and passes the same rows to a preview form. btPrzelicz_Click fills _pozycje and _naglowek from
 * ZWRaport and turns on preview only when rows came back, and UtworzPodglad reads both lists. The
 * print option checkboxes are copied onto the preview by control name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty.WydrukTowaruLokalizacji;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmRaportTowarNaLokalizacja : Form
    {
        /// <summary>
        /// Refilled by each calculation and kept in the same order as the list rows; empty until
        /// the first one.
        /// </summary>
        private List<PreviewRaport> _pozycje = new List<PreviewRaport>();
        private List<HeaderRaport> _naglowek = new List<HeaderRaport>();

        public FmRaportTowarNaLokalizacja()
        {
            InitializeComponent();

            // Items are shown by their Value and identified by their Key, which btPrzelicz_Click
            // casts to int as the warehouse id.
            cbMagazyn.DataSource = new BindingSource(MagazynyDostepne.ZwrocMagazynyNazwa(), null);
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            FmProgressMaly pr = new FmProgressMaly();
            pr.Pokaz();
            // The location bounds are trimmed before the query, and SelectedValue is cast to int,
            // so a warehouse must be selected.
            DataTable dt = new ZWRaport().RaportTowarNaLokalizacja((int)cbMagazyn.SelectedValue, edLokalizacjaOd.Text.Trim(), edLokalizacjaDo.Text.Trim());
            _pozycje = dt.AsEnumerable().Select(w => new PreviewRaport
            {
                Prefix = w["prefiks"].ToString(),
                Index = w["indeks"].ToString(),
                Count = w["ilosc"].ToDecimal(),
                Location = w["lokalizacja"].ToString(),
                ResaleShop = w["komis"].ToString(),
                Default = w["domyslna"].ToString()
            }).ToList();
            // A one-element header list whose creation time is taken at calculation, not when the
            // preview opens.
            _naglowek = new List<HeaderRaport> { new HeaderRaport { WarehouseName = cbMagazyn.Text, CreationDate = DateTime.Now.ToString() } };

            clvTowary.BeginUpdate();
            clvTowary.Items.Clear();
            foreach (PreviewRaport pozycja in _pozycje)
            {
                // The first column's text comes from Add; subitems 1 to 5 follow the designer's
                // column order.
                ContainerListViewItem item = clvTowary.Items.Add(pozycja.Prefix);
                item.SubItems[1].Text = pozycja.Index;
                item.SubItems[2].Text = Formatowanie.DajIlosc(pozycja.Count);
                item.SubItems[3].Text = pozycja.Location;
                item.SubItems[4].Text = pozycja.ResaleShop;
                item.SubItems[5].Text = pozycja.Default;
            }
            clvTowary.EndUpdate();
            // An empty result disables preview again, even after an earlier calculation had rows.
            btPodglad.Enabled = _pozycje.Count > 0;
            pr.Zamknij();
        }

        /// <summary>
        /// Opcje wydruku przechodzą na pola wyboru podglądu o tych samych nazwach.
        /// </summary>
        private FmPodgladRaportuTowaruLokalizacji UtworzPodglad()
        {
            FmPodgladRaportuTowaruLokalizacji podglad = new FmPodgladRaportuTowaruLokalizacji(_pozycje, _naglowek);
            // Every control in gbOpcjeWydruku is cast to CheckBox, and the first control with the
            // same name anywhere in the preview takes its state, so the preview must hold a
            // checkbox for each name.
            foreach (CheckBox opcja in gbOpcjeWydruku.Controls)
            {
                ((CheckBox)podglad.Controls.Find(opcja.Name, true)[0]).Checked = opcja.Checked;
            }
            return podglad;
        }

        private void btPodglad_Click(object sender, EventArgs e)
        {
            UtworzPodglad().ShowDialog();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FmRaportTowarNaLokalizacja_KeyDown(object sender, KeyEventArgs e)
        {
            // Unlike FmRaportLista, the key is not marked handled here.
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
