/*
 * Lists supplier orders in the date range of the base form, optionally for one supplier picked
 * through chbDostawca. The constructor defines the columns, and ZaladujDane passes the dates and
 * _dostawcaId to ZWDostawa when the base form refreshes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Zamówienia do dostawców (CLZamowienie) z okresu, wiersz na pozycję zamówienia; opcjonalnie
    /// jednego dostawcy.
    /// </summary>
    public partial class FmRaportZamowien : FmRaportLista
    {
        /// <summary>
        /// 0: wszyscy dostawcy.
        /// </summary>
        private int _dostawcaId;

        public FmRaportZamowien()
        {
            InitializeComponent();
            // WypelnijListe copies table columns by index, so this order must match the columns
            // ZaladujDane returns.
            DodajKolumne("Numer zamówienia", 120);
            DodajKolumne(Teksty.ZwrocTekst(232), 90, SortDataType.Date);
            DodajKolumne(Teksty.ZwrocTekst(146), 120);
            DodajKolumnyArtykulu();
            DodajKolumne(Teksty.ZwrocTekst(234), 70, SortDataType.Number);
            DodajKolumne(Teksty.ZwrocTekst(243), 80, SortDataType.Number);
            DodajKolumne("Rabat", 60, SortDataType.Number);
        }

        protected override DataTable ZaladujDane()
        {
            return new ZWDostawa().ZaladujZamowienia(edDataOd.Value, edDataDo.Value, _dostawcaId);
        }

        private void chbDostawca_CheckedChanged(object sender, EventArgs e)
        {
            if (chbDostawca.Checked)
            {
                // Checking the box opens the picker; cancelling it unchecks the box.
                FmWyborKontr wybor = new FmWyborKontr(2);
                if (wybor.ShowDialog() != DialogResult.OK)
                {
                    // Odznaczenie wraca tu gałęzią else, która czyści dostawcę.
                    chbDostawca.Checked = false;
                    return;
                }
                // The short name is only shown; the id filters the next refresh, not the current
                // list.
                CLKontrahent dostawca = wybor.ZwrocWybranegoKontrahenta();
                edDostawca.Text = dostawca.Skrot;
                _dostawcaId = dostawca.Kontr_id;
            }
            else
            {
                _dostawcaId = 0;
                edDostawca.Clear();
            }
        }
    }
}
