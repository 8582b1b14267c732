using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Formatka bazowa raportów-list: filtry raportu w flpFiltry (zakres dat: pnlZakresDat),
    /// Odśwież wczytuje ZaladujDane do listy (kolumna i tabeli do kolumny i listy, kolumny z
    /// DodajKolumne), Eksportuj zapisuje listę do CSV, Esc zamyka.
    /// </summary>
    public abstract partial class FmRaportLista : FmRaportBaza
    {
        protected FmRaportLista()
        {
            InitializeComponent();
            btOdswiez.Text = Teksty.ZwrocTekst(1444);
            btEksportuj.Text = Teksty.ZwrocTekst(254);
            btZamknij.Text = Teksty.ZwrocTekst(109);
            lbDataOd.Text = Teksty.ZwrocTekst(967);
            lbDataDo.Text = Teksty.ZwrocTekst(968);
            edDataOd.Value = DateTime.Today.AddDays(-7);
        }

        protected abstract DataTable ZaladujDane();

        protected void DodajKolumne(string naglowek, int szerokosc, SortDataType typ = SortDataType.String)
        {
            tvLista.Columns.Add(naglowek, szerokosc, typ == SortDataType.Number ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft).SortDataType = typ;
        }

        /// <summary>
        /// Prefiks, indeks i nazwa artykułu.
        /// </summary>
        protected void DodajKolumnyArtykulu()
        {
            DodajKolumne(Teksty.ZwrocTekst(140), 70);
            DodajKolumne(Teksty.ZwrocTekst(141), 130);
            DodajKolumne(ProfiResource.Nazwa, 200);
        }

        protected void WypelnijListe()
        {
            FmProgressMaly postep = new FmProgressMaly(1);
            postep.Pokaz();
            DataTable dt = ZaladujDane();
            postep.Zamknij();
            tvLista.BeginUpdate();
            tvLista.Items.Clear();
            foreach (DataRow row in dt.Rows)
            {
                ContainerListViewItem item = tvLista.Items.Add("");
                for (int i = 0; i < dt.Columns.Count; i++)
                    item.SubItems[i].Text = row[i] is DateTime ? Formatowanie.DajKrotkaData(row[i]) : Formatowanie.DajTekst(row[i]);
            }
            tvLista.EndUpdate();
        }

        /// <summary>
        /// Źródło CSV: nagłówki i wszystkie wiersze listy (także ukryte filtrem), tak jak je pokazuje.
        /// </summary>
        private DataTable TabelaEksportu()
        {
            DataTable dt = new DataTable();
            foreach (ContainerListViewColumnHeader kolumna in tvLista.Columns)
                dt.Columns.Add(kolumna.Text);
            foreach (ContainerListViewItem item in tvLista.Items)
                dt.Rows.Add(item.SubItems.Take(dt.Columns.Count).Select(k => k.Text).ToArray<object>());
            return dt;
        }

        private void btOdswiez_Click(object sender, EventArgs e)
        {
            WypelnijListe();
        }

        private void btEksportuj_Click(object sender, EventArgs e)
        {
            new CLEksport().EksportujDoCSV(TabelaEksportu(), Text, true);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Obsłużony Esc nie trafia już do okna modułu, które zamknęłoby następną formatkę.
        /// </summary>
        private void FmRaportLista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Close();
            }
        }
    }
}
