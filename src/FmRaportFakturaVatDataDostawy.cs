/*
 * Shows invoice rows for a chosen date range in a list view and keeps a parallel DataTable for CSV
 * export. The refresh button passes the two date pickers to
 * ZWSprzedaz.ZwrocFakturyZRozbiciemNaWzMiesiac. WczytajDane then fills the list and the export
 * table row by row and computes the gross value as net plus VAT. The CSV button builds
 * semicolon-separated lines from the export table and passes them to a delegate set through
 * UstawMetodeEksportuDoCSV. Without that delegate the button does nothing, so the form does no
 * file writing itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using System.Drawing;

namespace SelroTro.Raporty
{
    public partial class FmRaportFakturaVatDataDostawy : Form
    {
        #region Prywatne zmienne

        /// <summary>
        /// The caller supplies the actual writer, which receives this form as parent and the header
        /// line followed by one line per row.
        /// </summary>
        public delegate void DEksportDoPlikuCSV(Form iParent, List<string> iDaneDoEksportu);

        /// <summary>
        /// Stays null until UstawMetodeEksportuDoCSV is called.
        /// </summary>
        private DEksportDoPlikuCSV delEksportDoCSV;
        /// <summary>
        /// Holds the header table first and the data table second, in the order they are added in
        /// the constructor.
        /// </summary>
        private DataSet dsExport;
        private DataTable dtExport;
        private DataTable dtNaglowek;

        /// <summary>
        /// Values are subitem column indexes and start at 1 because column 0 is the item's own
        /// text; they must match the column order in WypelnijKontrolki.
        /// </summary>
        private enum KolumnyWZ
        {
            Numer  = 1,
            DataWystawienia = 2,
            DataDostawy = 3,
            WartoscNetto = 4,
            WartoscVat = 5,
            WartoscBrutto = 6
        };

        #endregion

        #region Metody publiczne
        /// <summary>
        /// Ustawiam delegate do eksportowania do CSV
        /// </summary>
        /// <param name="iDel_EksportDoCSV">Metoda do eksportowania CSV</param>
        public void UstawMetodeEksportuDoCSV(DEksportDoPlikuCSV iDel_EksportDoCSV)
        {
            // Replaces any earlier delegate; passing null makes the CSV button return silently.
            delEksportDoCSV = iDel_EksportDoCSV;
        }
        #endregion



        #region Konstruktor formy
        /// <summary>
        /// Konstruktor formy
        /// </summary>
        public FmRaportFakturaVatDataDostawy()
        {
            InitializeComponent();
            // Must follow InitializeComponent, since clvWZ is created there.
            WypelnijKontrolki();

            dtNaglowek = new DataTable();
            // The prefix marks the table's role with a TypDanychExport name.
            dtNaglowek.Prefix = TypDanychExport.HEADER.ToString();
            dtNaglowek.Columns.Add("", typeof(string));
            dtNaglowek.Columns.Add("", typeof(string));

            dtExport = new DataTable();
            dtExport.Prefix = TypDanychExport.DATA.ToString();
            // The six columns follow the order of the list columns and of the six placeholders in
            // btCSV_Click. The first three hold text and the last three hold decimals.
            dtExport.Columns.Add("Numer", typeof(string));
            dtExport.Columns.Add("Data wystawienia", typeof(string));
            dtExport.Columns.Add("Data dostawy", typeof(string));
            dtExport.Columns.Add("Wartość Netto", typeof(decimal));
            dtExport.Columns.Add("Wartosc Vat", typeof(decimal));
            dtExport.Columns.Add("Wartosc Brutto", typeof(decimal));

            dsExport = new DataSet("Zestawienie faktur vat po dacie dostawy");
            dsExport.Tables.Add(dtNaglowek);
            dsExport.Tables.Add(dtExport);

            // The permission check runs last, after the controls and export tables are built.
            UstawUprawnienia();
        }
        /// <summary>Ustawienie Uprawnień</summary>
        private void UstawUprawnienia()
        {
            ObiektyDanych.CLUzytkownik.Uzytkownik.SprawdzDostep("RRV"); //                   Raport - faktury vat z różnymi datami dostawy 
        }
        /// <summary>
        /// Wypełniam kontrolki domyślnymi danymi
        /// </summary>
        private void WypelnijKontrolki()
        {
            clvWZ.BeginUpdate();
            clvWZ.ResetFilter(true);
            clvWZ.Columns.Clear();
            clvWZ.Items.Clear();

            // Numbers are sorted as integers rather than as text.
            clvWZ.Columns.Add("Numer", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.Integer;
            clvWZ.Columns.Add("Data wystawienia", 150, ContentAlignment.MiddleLeft);
            clvWZ.Columns.Add("Data dostawy", 100, ContentAlignment.MiddleLeft);
            clvWZ.Columns.Add("Wartość Netto", 100, ContentAlignment.MiddleRight);
            clvWZ.Columns.Add("Wartość Vat", 100, ContentAlignment.MiddleRight);
            clvWZ.Columns.Add("Wartość Brutto", 120, ContentAlignment.MiddleRight);

            // Column 0 is fixed as the sort column, so the list starts ordered by number.
            clvWZ.FixedSortColumn = 0;
            clvWZ.Sort(0, true, true);
            clvWZ.EndUpdate();
        }
        #endregion

        #region Zdarzenia formy
        /// <summary>
        /// Pobranie faktur z zadanego okresu i wczytanie ich do listy
        /// </summary>
        private void btOdswiez_Click(object sender, EventArgs e)
        {
            var progress = new FmProgressMaly();
            progress.Pokaz();

            // The picker values are passed as they are, including their time part.
            var dane = new ZWSprzedaz().ZwrocFakturyZRozbiciemNaWzMiesiac(edDataOd.Value, edDataDo.Value);
            WczytajDane(dane);

            progress.Zamknij();
        }

        private void WczytajDane(DataTable dane)
        {
            // A null result keeps both the list and the previous export rows.
            if (dane == null) return;
            // Both tables are cleared first so that a new refresh replaces the earlier rows
            // instead of appending to them.
            dtNaglowek.Rows.Clear();
            dtExport.Rows.Clear();
            dtNaglowek.NewRow();
            dtNaglowek.NewRow();

            clvWZ.Items.Clear();
            clvWZ.BeginUpdate();

            foreach (DataRow drWyniki in dane.Rows)
            {
                DataRow drExport = dtExport.NewRow();
                // Source column 0 is not used; columns 1 to 5 supply number, issue date, delivery
                // date, net value and VAT value.
                ContainerListViewItem item = new ContainerListViewItem(drWyniki[1].ToString());
                drExport[0] = drWyniki[1];

                ContainerListViewSubItem subItem = new ContainerListViewSubItem((int)KolumnyWZ.DataWystawienia);
                subItem.Text = drWyniki[2].ToString();

                item.SubItems.Add(subItem);
                drExport[1] = drWyniki[2];

                subItem = new ContainerListViewSubItem((int)KolumnyWZ.DataDostawy);
                subItem.Text = drWyniki[3].ToString();

                item.SubItems.Add(subItem);
                drExport[2] = drWyniki[3];

                subItem = new ContainerListViewSubItem((int)KolumnyWZ.WartoscNetto);
                // The value is parsed to decimal only for display; the export row keeps the raw
                // source value.
                subItem.Text = drWyniki[4].ToString().ToDecimal().ToString("# ### ##0.00");

                item.SubItems.Add(subItem);
                drExport[3] = drWyniki[4];

                subItem = new ContainerListViewSubItem((int)KolumnyWZ.WartoscVat);
                subItem.Text = drWyniki[5].ToString().ToDecimal().ToString("# ### ##0.00");

                item.SubItems.Add(subItem);
                drExport[4] = drWyniki[5];

                // Gross is not read from the source; for example net 100.00 and VAT 23.00 give
                // 123.00, which is both shown and exported.
                decimal wartoscBrutto = drWyniki[4].ToString().ToDecimal() + drWyniki[5].ToString().ToDecimal();
                subItem = new ContainerListViewSubItem((int)KolumnyWZ.WartoscBrutto);
                subItem.Text = wartoscBrutto.ToString("# ### ##0.00");

                item.SubItems.Add(subItem);
                drExport[5] = wartoscBrutto;

                clvWZ.Items.Add(item);
                // The list item and the export row are added in the same pass, so the list and
                // dtExport hold the same number of rows.
                dtExport.Rows.Add(drExport);
            }
            clvWZ.EndUpdate();
            clvWZ.Sort(false);
        }

        /// <summary>
        /// Sprawdzenie, czy są dane do eksportu
        /// </summary>
        private bool PusteDaneDoEksportu()
        {
            // Shows the error box itself, so callers only need to return when it gives true.
            if ((dtExport == null) || (dtExport.Rows.Count == 0))
            {
                MessageBox.Show("Brak danych do eksportu", "Eksport", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        private void btCSV_Click(object sender, EventArgs e)
        {
            // A missing delegate ends the click silently; only then are empty data checked, which
            // does show a message.
            if (delEksportDoCSV == null) return;
            if (PusteDaneDoEksportu()) return;

            List<string> eksportDane = new List<string>();

            StringBuilder sbNaglowki = new StringBuilder(100);

            for (int i = 0; i < dtExport.Columns.Count; i++)
                sbNaglowki.AppendFormat("{0};", dtExport.Columns[i].ColumnName);

            eksportDane.Add(sbNaglowki.ToString().TrimEnd(new char[] { ';' }));
            for (int i = 0; i < dtExport.Rows.Count; i++)
            {
                // The six fixed placeholders map to the six dtExport columns, so adding a column
                // means extending this pattern. Data lines keep their trailing ';' when passed to
                // Formatowanie.DajTekst_RN, while the header is trimmed.
                eksportDane.Add(Formatowanie.DajTekst_RN(string.Format("{0};{1};{2};{3};{4};{5};", dtExport.Rows[i].ItemArray)));
            }

            delEksportDoCSV(this, eksportDane);
        }

        #endregion
    }
}
