/*
 * Shows a report of sold articles for one warehouse and date range in a checkable list, and turns
 * the checked rows into purchase orders grouped by leading supplier. The constructor translates
 * captions, binds the warehouse list and builds the columns, but rows appear only after the load
 * button calls WypelnijListe. Each row stores its article id in Id and supplier and price data in
 * a CLObiekt in Tag. btZamow_Click later reads both, together with the editable quantity-to-order
 * cell. Every cell is reached through ColumnOrder, so that enum and the column order in
 * ZbudujListe must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using SelroTro.Ogolne;
using SelroTro.Raporty;
using SelroTro.Zwrotnica;
using SelroTro.Komponenty.TreeList;
using SelroTro.FormatkiOgolne;
using SelroTro.ObiektyDanych;

using SelroTro.ObiektyDanych.BraneMexCatalog;
using SelroTro.Definicje;
using SelroTro.Artykuly;
using SelroTro.ModulBazowy;

namespace SelroTro.Raporty
{
    public partial class FmArtSprzedazDzien : Form
    {
        /// <summary>
        /// Source of translated captions and of the question, info and error dialogs, all looked up
        /// by numeric text id.
        /// </summary>
        private CLKomunikaty Teksty;
        /// <summary>
        /// The three actions each link a context menu item with a toolbar button; UstawPrzyciski
        /// turns them on or off together with the row selection.
        /// </summary>
        private CLAkcja anArtykuly;
        private CLAkcja anStanMinMax;
        private CLAkcja anDokumenty;

        //----------------------------------------------------------------------------------------
        public FmArtSprzedazDzien()
        {
            // Must run first, because every line below reads or changes controls that it creates.
            InitializeComponent();
            
            Teksty = new CLKomunikaty();
            // Restores the saved window layout; FmArtSprzedazDzien_FormClosing saves it again with
            // CLUstawieniaOkna.ZapiszOkno.
            CLUstawieniaOkna.PrzywrocOkno(this);

            btZamknij.Text = Teksty.ZwrocTekst(109);
            btZamow.Text = Teksty.ZwrocTekst(1077);
            btEksportCSV.Text = Teksty.ZwrocTekst(752);
            btZaladuj.Text = Teksty.ZwrocTekst(916);
            lbMagazyn.Text = Teksty.ZwrocTekst(410) + ":";
            lbDataOd.Text = Teksty.ZwrocTekst(967) + ":";
            lbDataDo.Text = Teksty.ZwrocTekst(968) + ":";
            cbMM.Text = Teksty.ZwrocTekst(1351);
            cbWZ.Text = Teksty.ZwrocTekst(195);
            cbSprzedaz.Text = Teksty.ZwrocTekst(601);
            cmiEdytuj.Text = Teksty.ZwrocTekst(252);
            // The chained assignment puts the same text 645 on the documents menu item and on the
            // tooltip of the mark-all button.
            cmiDokumenty.Text = btZaznacz.ToolTipText = Teksty.ZwrocTekst(645);
            btOdznacz.ToolTipText = Teksty.ZwrocTekst(646);
            // This caption comes from the resource class rather than from Teksty.
            cbWZNieprzypisane.Text = SelroTro.Ogolne.ProfiResource.LZNieprzypisane;

            // Logika podglądu artykułu
            anArtykuly = new CLAkcja("anArtykuly", null, cmiArtykul, btArtykul,
                Teksty.ZwrocTekst(1446), Teksty.ZwrocTekst(1446), "MKA");

            // Logika podglądu danych magazynowych
            anStanMinMax = new CLAkcja("anStanMinMax", null, cmiStanMinMax, btStanMinMax,
                Teksty.ZwrocTekst(2151), Teksty.ZwrocTekst(2151), "APM");

            // Links the documents menu item and toolbar button; both handlers lead to
            // PrzejdzDoDokumentow.
            anDokumenty = new CLAkcja("anDokumenty", null, cmiDokumenty, btDokumenty,
              Teksty.ZwrocTekst(184), Teksty.ZwrocTekst(184), "ARD");

            // Binds the warehouses the user may read. Every later (int)cbMagazyn.SelectedValue
            // cast relies on the Key of each item being an int warehouse id.
            cbMagazyn.DataSource = new BindingSource(
                MagazynyDostepne.ZwrocMagazynyNazwa(false, ObiektyDanych.MagazynyDostepne.UprawnienieMagazyn.Odczyt),
                null);

            // Items are key/value pairs: the name is shown and the Key becomes SelectedValue.
            cbMagazyn.DisplayMember = "Value";
            cbMagazyn.ValueMember = "Key";
            
            // Columns must exist before any row is added; the list stays empty until the user
            // clicks load, and with nothing selected UstawPrzyciski disables all actions.
            ZbudujListe();
            UstawPrzyciski();
        }
        //----------------------------------------------------------------------------------------
        private void WypelnijListe()
        {
            // If no document type is ticked, nothing is queried and the rows from the previous
            // load are kept.
            if (!cbMM.Checked && !cbWZ.Checked && !cbSprzedaz.Checked && !cbWZNieprzypisane.Checked)
                return;

            // Clears the article shown in the option strip, because the selected row is about to
            // disappear.
            ucOpcjeArt.UstawArtykulObslugiwany(null as CLArtykul);
            
            ZWRaport zwr = new ZWRaport();
            SelroTro.Ogolne.FmProgressMaly fmProgress = new SelroTro.Ogolne.FmProgressMaly();
            fmProgress.Pokaz();

            // Each row returned is one article, carrying sales, order and stock figures plus the
            // leading supplier data used later by btZamow_Click.
            DataTable oTable = zwr.ZaladujArtSprzedazDzien((int)cbMagazyn.SelectedValue, edDataOd.Value, edDataDo.Value, cbMM.Checked, cbWZ.Checked,
                cbSprzedaz.Checked, cbWZNieprzypisane.Checked);

            // The progress window only covers the query; filling the list happens after it closes.
            fmProgress.Zamknij();
            
            // Dodaj artykuły

            tvArtykuly.BeginUpdate();
            // Each load replaces every row, so quantities edited by hand and check marks are lost.
            tvArtykuly.Items.Clear();

            foreach (DataRow oRow in oTable.Rows)
            {
                // Each figure is turned into a decimal once, so it can be used both in the
                // calculations and in the formatted cells.
                decimal ilosc_sprz = oRow["ilosc_sprz"].ToDecimal();
                decimal ilosc_w_opakowaniu = oRow["ilosc_w_opakowaniu"].ToDecimal();
                decimal ilosc_zam = oRow["ilosc_zam"].ToDecimal();
                decimal stan_calkowity = oRow["stan_calkowity"].ToDecimal();
                decimal stan_rezerwacji = oRow["stan_rezerwacji"].ToDecimal();
                decimal stan_wz = oRow["stan_wz"].ToDecimal();
                decimal stan_minimalny = oRow["stan_minimalny"].ToDecimal();
                decimal stan_maksymalny = oRow["stan_maksymalny"].ToDecimal();
                decimal stan_sprzedazny = oRow["ilosc_sprzedazna"].ToDecimal();
                string rotacja = oRow["rotacja"].ToString();
                
                // Adds a row with one sub-item per column; the cells are then filled by
                // ColumnOrder index.
                ContainerListViewItem oItem = tvArtykuly.Items.Add("");
                oItem.SubItems[(int) ColumnOrder.PREFIKS].Text = oRow["prefiks"].ToString();
                oItem.SubItems[(int) ColumnOrder.INDEKS].Text = oRow["indeks"].ToString();
                oItem.SubItems[(int) ColumnOrder.NAZWA].Text = oRow["nazwa"].ToString();
                oItem.SubItems[(int) ColumnOrder.ILOSC_SPRZEDANA].Text = Formatowanie.DajIlosc(
                    ilosc_sprz);
                oItem.SubItems[(int) ColumnOrder.ILOSC_W_OPAKOWANIU].Text = Formatowanie.DajIlosc(
                    ilosc_w_opakowaniu);
                oItem.SubItems[(int) ColumnOrder.ILOSC_ZAM].Text = Formatowanie.DajIlosc(ilosc_zam);
                // Free stock is total minus reserved minus WZ stock, for example 100 - 20 - 5 =
                // 75.
                oItem.SubItems[(int) ColumnOrder.STAN_MINUS_REZ].Text = Formatowanie.DajIlosc(
                    stan_calkowity - stan_rezerwacji - stan_wz);
                oItem.SubItems[(int) ColumnOrder.STAN_REZ].Text = Formatowanie.DajIlosc(
                    stan_rezerwacji);
                oItem.SubItems[(int) ColumnOrder.STAN_WZ].Text = Formatowanie.DajIlosc(
                    stan_wz);
                oItem.SubItems[(int) ColumnOrder.STAN_MIN].Text = Formatowanie.DajIlosc(
                    stan_minimalny);
                oItem.SubItems[(int) ColumnOrder.STAN_MAX].Text = Formatowanie.DajIlosc(
                    stan_maksymalny);
                oItem.SubItems[(int) ColumnOrder.ILOSC_SPRZEDAZNA].Text = Formatowanie.DajIlosc(
                    stan_sprzedazny);
                // The consignment value is passed to DajIlosc as the raw column object, not as a
                // converted decimal.
                oItem.SubItems[(int) ColumnOrder.STAN_KOMIS].Text = Formatowanie.DajIlosc(oRow["stan_komis"]);
                oItem.SubItems[(int) ColumnOrder.ROTACJA].Text = Formatowanie.DajTekst(oRow["rotacja"]); 
                
                // Marks the editable quantity-to-order cell in red, even on rows where it stays
                // empty.
                oItem.SubItems[(int) ColumnOrder.ILOSC_DO_ZAM].ForeColor = Color.Red;

                // The article id is kept on the row; every handler that opens an article or builds
                // an order reads it from here.
                oItem.Id = Int32.Parse(oRow["art_id"].ToString());

                // Suggested quantity is sold minus already ordered, with a floor of zero: sold 12,
                // ordered 5 gives 7; sold 3, ordered 5 gives 0.
                decimal ilosc = ilosc_sprz - ilosc_zam;
                if (ilosc < 0)
                    ilosc = 0;

                // Only rows of kind "T" can be ordered. Other rows are greyed and locked as
                // Indeterminate, and their quantity cell stays empty; ZmienWartoscDoZamowienia
                // refuses to edit an empty cell, and btZamow_Click skips rows that are not
                // Checked.
                if (oRow["rodzaj_art"].ToString() != "T")
                {
                    oItem.CheckBoxState = CheckState.Indeterminate;
                    oItem.CheckEnabled = false;
                }
                else
                {
                    oItem.SubItems[(int) ColumnOrder.ILOSC_DO_ZAM].Text = Formatowanie.DajIlosc(
                        ilosc);
                }

                // Carries the data that btZamow_Click needs but that has no column of its own in
                // the list.
                CLObiekt oObj = new CLObiekt();
                oObj.id_dostawcy_wiodacego = 0;
                // A null supplier keeps 0, and a failed TryParse also writes 0, so a row without a
                // supplier is grouped under supplier id 0.
                if (!oRow.IsNull("id_dostawcy_wiodacego"))
                    Int32.TryParse(oRow["id_dostawcy_wiodacego"].ToString(), out oObj.id_dostawcy_wiodacego);
                oObj.skrot = oRow["skrot"].ToString();
                // An unparsable average purchase price becomes 0.
                decimal.TryParse(oRow["cena_zakupu_srednia"].ToString(), out oObj.cena_zakupu_srednia);
                // Holds the sold quantity (ilosc_sprz), not the value shown in the
                // ILOSC_SPRZEDAZNA column.
                oObj.iloscSprzedazna = ilosc_sprz;
                
                oItem.Tag = oObj;
            }
            
            tvArtykuly.EndUpdate();
            // Sorts the fresh rows by the prefix column.
            tvArtykuly.Sort((int)ColumnOrder.PREFIKS, false, true);

            // Called again because clearing the list removed the selection.
            UstawPrzyciski();
        }
        //----------------------------------------------------------------------------------------
        private void ZbudujListe()
        {
            // The order of these fifteen Add calls sets the column indexes, and it must match
            // ColumnOrder; each call gives caption, width and alignment.
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter);  
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);
            tvArtykuly.Columns.Add(ProfiResource.Nazwa, 250, ContentAlignment.MiddleLeft);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(234), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(180), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(178), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(1078), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(216), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(716), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(715), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(717), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(718), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(179), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(2155), 100, ContentAlignment.MiddleCenter);
            tvArtykuly.Columns.Add(Teksty.ZwrocTekst(152), 100, ContentAlignment.MiddleCenter);
            // Numeric columns get a Number sort so that quantities are compared by value rather
            // than as text.
            tvArtykuly.Columns[(int)ColumnOrder.PREFIKS].SortDataType = SortDataType.String;
            tvArtykuly.Columns[(int)ColumnOrder.INDEKS].SortDataType = SortDataType.String;
            tvArtykuly.Columns[(int)ColumnOrder.NAZWA].SortDataType = SortDataType.String;
            tvArtykuly.Columns[(int)ColumnOrder.ILOSC_SPRZEDANA].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.ILOSC_W_OPAKOWANIU].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.ILOSC_ZAM].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.ILOSC_DO_ZAM].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_MINUS_REZ].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_REZ].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_WZ].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_MIN].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_MAX].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.ILOSC_SPRZEDAZNA].SortDataType = SortDataType.Number;
            tvArtykuly.Columns[(int)ColumnOrder.STAN_KOMIS].SortDataType = SortDataType.Number;
            // The rotation column sorts as a number even though its cell is filled by DajTekst.
            tvArtykuly.Columns[(int)ColumnOrder.ROTACJA].SortDataType = SortDataType.Number;

            // The consignment column is hidden when the consignment feature is off; it still
            // exists, so the indexes do not move.
            if (!CLOgolne.Komis)
                tvArtykuly.Columns[(int) ColumnOrder.STAN_KOMIS].Visible = false;
            
            // Called after every column and sort type is set.
            tvArtykuly.UstawKolumny();
        }
        //-----------------------------------------------------------------------------
        private void btZaznacz_Click(object sender, EventArgs e)
        {
            // Walks only the visible items through the FirstVisibleItem/NextVisibleItem chain.
            // Locked rows that are not of kind "T" are skipped, so they stay Indeterminate.
            for (ContainerListViewItem oItem = tvArtykuly.FirstVisibleItem; oItem != null; 
                oItem = oItem.NextVisibleItem)
            {
                if (oItem.CheckEnabled)
                    oItem.CheckBoxState = CheckState.Checked;
            }

            UstawPrzyciski();
        }
        //-----------------------------------------------------------------------------
        private void btOdznacz_Click(object sender, EventArgs e)
        {
            // Same walk as btZaznacz_Click, but it clears the check marks.
            for (ContainerListViewItem oItem = tvArtykuly.FirstVisibleItem; oItem != null; 
                oItem = oItem.NextVisibleItem)
            {
                if (oItem.CheckEnabled)
                    oItem.CheckBoxState = CheckState.Unchecked;
            }

            UstawPrzyciski();
        }
        //--------------------------------------------------------------------------------
        private void UstawPrzyciski()
        {
            // Only the first selected row counts.
            ContainerListViewItem oItem = null;

            if (tvArtykuly.SelectedItems.Count > 0)
                oItem = tvArtykuly.SelectedItems[0];

            // Each action starts disabled and is enabled only when a row is selected, so all three
            // always share one state.
            anArtykuly.Enabled = false;
            
            if (oItem != null)
                anArtykuly.Enabled = true;

            anStanMinMax.Enabled = false;

            if (oItem != null)
                anStanMinMax.Enabled = true;

            anDokumenty.Enabled = false;

            if (oItem != null)
                anDokumenty.Enabled = true;

            // With nothing selected, the option strip also drops its article;
            // tvArtykuly_SelectedItemsChanged relies on this cleanup.
            if (oItem == null)
                ucOpcjeArt.UstawArtykulObslugiwany(null as CLArtykul);
        }
        //--------------------------------------------------------------------
        private void tvArtykuly_DoubleClick(object sender, EventArgs e)
        {
            ZmienWartoscDoZamowienia();
        }
        //--------------------------------------------------------------------
        private void ZmienWartoscDoZamowienia()
        {
            // Shared by double-click, Enter and the edit menu item; it edits the quantity-to-order
            // cell of the first selected row.
            ContainerListViewItem oItem = null;

            if (tvArtykuly.SelectedItems.Count == 0)
                return;

            oItem = tvArtykuly.SelectedItems[0];

            // An empty cell marks a row not of kind "T", which cannot be ordered.
            if (oItem.SubItems[(int) ColumnOrder.ILOSC_DO_ZAM].Text == "")
                return;

            // The cell text is parsed back into a number, so the cell must only ever hold text
            // that decimal.Parse accepts under the current culture.
            decimal ilosc = decimal.Parse(oItem.SubItems[(int) ColumnOrder.ILOSC_DO_ZAM].Text);
            // Opens a number dialog preset to the current quantity and titled with the same
            // caption as the column.
            ilosc = FmWyborLiczby.FormShow(ilosc, 0, Teksty.ZwrocTekst(1078));

            // The new value is written back with ToString rather than DajIlosc; btZamow_Click
            // later compares this text to "0".
            oItem.SubItems[(int) ColumnOrder.ILOSC_DO_ZAM].Text = ilosc.ToString();
        }
        //----------------------------------------------------------------------
        private void btZamknij_Click(object sender, EventArgs e)
        {
            // Closing runs FmArtSprzedazDzien_FormClosing, so the user is asked to confirm.
            this.Close();
        }
        //--------------------------------------------------------------------
        private void tvArtykuly_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the list works like a double-click.
            if (e.KeyCode == Keys.Return)
                ZmienWartoscDoZamowienia();
        }
        //----------------------------------------------------------------------
        private void btZaladuj_Click(object sender, EventArgs e)
        {
            // Załaduj listę artykułów

            WypelnijListe();
        }
        //-----------------------------------------------------------------------
        private void btEksportCSV_Click(object sender, EventArgs e)
        {
            // Asks for the target file; a null or empty path means the user cancelled, and nothing
            // is written.
            CLExport do_csv = new CLExport();
            string sciezka = do_csv.Export_SciezkaCSV("", true);

            if (string.IsNullOrEmpty(sciezka))
                return;

            // Overwrites an existing file and writes in the system default ANSI code page.
            StreamWriter zapisz = new StreamWriter(sciezka, false, Encoding.Default);

            // Zbuduj nagłówek

            string naglowek = "";

            // Loops over every column in the collection, so the header has one field for each of
            // the fifteen columns, including the consignment column even when it is hidden.
            foreach (ContainerListViewColumnHeader oColumn in this.tvArtykuly.Columns)
            {
                naglowek = naglowek + oColumn.Text + ";";
            }

            // Removes the trailing semicolon; the header is never empty because ZbudujListe always
            // adds columns.
            naglowek = naglowek.Substring(0, naglowek.Length - 1);

            zapisz.WriteLine(naglowek);

            // Zbuduj wiersze

            string wiersz = "";

            // Walks Items, unlike btZamow_Click, which uses the visible-item chain; each row's
            // cells are joined with semicolons in column order.
            foreach (ContainerListViewItem oItem in tvArtykuly.Items)
            {
                wiersz = "";

                foreach (ContainerListViewSubItem oSubItem in oItem.SubItems)
                {
                    wiersz = wiersz + oSubItem.Text + ";";
                }

                // Removes the trailing separator, the same way as for the header.
                wiersz = wiersz.Substring(0, wiersz.Length - 1);

                zapisz.WriteLine(wiersz);
            }

            // Closing the writer flushes the buffered lines to the file.
            zapisz.Close();
        }
        //-----------------------------------------------------------------------
        private void btZamow_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes to the confirmation question.
            if (Teksty.Pytanie(1079) != DialogResult.Yes)
                return;

            // Stwórz tabelę z artykułami do zamowienia

            DataTable oDtArtykuly = new DataTable();
            // The table's columns are what FmListaDostawcow receives and what the per-supplier
            // Select below filters on.
            oDtArtykuly.Columns.Add("art_id", typeof(int));
            oDtArtykuly.Columns.Add("id_dostawcy_wiodacego", typeof(int));
            oDtArtykuly.Columns.Add("ilosc", typeof(decimal));
            oDtArtykuly.Columns.Add("skrot", typeof(string));
            oDtArtykuly.Columns.Add("cena_zakupu_srednia", typeof(decimal));
            oDtArtykuly.Columns.Add("ilosc_sprzedazna", typeof(decimal));

            // Załaduj artykuly z kontrolki

            for (ContainerListViewItem oItem = tvArtykuly.FirstVisibleItem; oItem != null;
                oItem = oItem.NextVisibleItem)
            {
                // Only rows that are visible and checked are ordered; locked rows never reach
                // Checked.
                if (oItem.CheckBoxState != CheckState.Checked)
                    continue;

                // The text is compared, so only a cell that reads exactly "0" is skipped.
                if (oItem.SubItems[(int)ColumnOrder.ILOSC_DO_ZAM].Text == "0")
                    continue;

                // The CLObiekt stored in Tag by WypelnijListe supplies the supplier, short name,
                // price and sold quantity.
                CLObiekt oObj = oItem.Tag as CLObiekt;

                // Dodaj artykuł do tabeli

                DataRow oRow = oDtArtykuly.NewRow();

                oRow["art_id"] = oItem.Id;
                oRow["id_dostawcy_wiodacego"] = oObj.id_dostawcy_wiodacego;
                // The quantity is parsed from the cell, so a value edited by hand takes effect
                // here.
                oRow["ilosc"] = decimal.Parse(oItem.SubItems[(int)ColumnOrder.ILOSC_DO_ZAM].Text);
                oRow["skrot"] = oObj.skrot;
                oRow["cena_zakupu_srednia"] = oObj.cena_zakupu_srednia;
                oRow["ilosc_sprzedazna"] = oObj.iloscSprzedazna;

                oDtArtykuly.Rows.Add(oRow);
            }

            // Marks the new rows as unchanged before the table is passed to FmListaDostawcow.
            oDtArtykuly.AcceptChanges();

            // If no row qualifies, an info message is shown and no dialog opens.
            if (oDtArtykuly.Rows.Count == 0)
            {
                Teksty.Informacja(1094);
                return;
            }

            // Wyświetl okno wyboru dostawców dla zamawianych artykułów

            FmListaDostawcow oListaDostawcow = new FmListaDostawcow(oDtArtykuly);

            // Cancelling the supplier dialog stops the process before anything is saved.
            if (oListaDostawcow.ShowDialog() != DialogResult.OK)
                return;
            
            // One order will be created for each supplier id in this list.
            List<int> listaDostawcow = oListaDostawcow.ZwrocListeDostawcow();

            // Wygeneruj zamówienia dla poszczególnych dostawców oraz pozycje

            FmProgress oFmProgress = new FmProgress(Teksty.ZwrocTekst(814), oDtArtykuly.Rows.Count, 1);
            oFmProgress.Pokaz();

            int nr_artykulu = 0;

            foreach (int id_dost in listaDostawcow)
            {
                // Pobierz artykuły do zamówienia od dostawcy

                DataRow[] zamowienia = oDtArtykuly.Select("id_dostawcy_wiodacego = '" + id_dost.ToString() + "'");

                // Dane do zamówienia

                string nazwa_dost = zamowienia[0]["skrot"].ToString();

                oFmProgress.ZmienTekst(nazwa_dost);

                // The order header is saved before its positions, because each position needs
                // Zam_id.
                CLZamowienie oZamowienie = new CLZamowienie(id_dost, nazwa_dost, CLUzytkownik.Uzytkownik);

                // On failure the process stops; orders and positions saved for earlier suppliers
                // stay saved.
                if (oZamowienie.Zapisz() == false)
                {
                    oFmProgress.Zamknij();
                    Teksty.Blad(459);
                    return;
                }

                // Wygeneruj pozycje zamówienia

                CLPozycjaZamowienia oPozycja = null;

                foreach (DataRow oRow in zamowienia)
                {
                    // Builds one order position from the article id, the order id, the quantity,
                    // the average purchase price and the sold quantity, with fixed values in the
                    // other arguments.
                    oPozycja = new CLPozycjaZamowienia(Int32.Parse(oRow["art_id"].ToString()),
                        oZamowienie.Zam_id, decimal.Parse(oRow["ilosc"].ToString()), 0, 
                        decimal.Parse(oRow["cena_zakupu_srednia"].ToString()), "D", "",
                        -1, decimal.Parse(oRow["ilosc_sprzedazna"].ToString()));

                    // Each position is saved against the main warehouse of its order.
                    if (oPozycja.Zapisz(oZamowienie.MagazynGlowny) == false)
                    {
                        oFmProgress.Zamknij();
                        // Fills placeholder {0} with a space and {1} with the order number of the
                        // failed position.
                        Teksty.Blad(Teksty.ZwrocTekst(458).Replace("{0}", " ").Replace("{1}", oZamowienie.Numer));
                        return;
                    }

                    // The counter runs across all suppliers, so the progress text shows a running
                    // total of saved positions.
                    nr_artykulu++;
                    oFmProgress.ZmienTekst(nazwa_dost + " artykuł " + nr_artykulu.ToString());
                }
            }

            oFmProgress.Zamknij();
        }
        //-----------------------------------------------------------------------
        private void cmiEdytuj_Click(object sender, EventArgs e)
        {
            ZmienWartoscDoZamowienia();
        }
        //-----------------------------------------------------------------------
        private void cmiArtykul_Click(object sender, EventArgs e)
        {
            PrzejdzDoArtykulu();
        }
        //-----------------------------------------------------------------------
        private void PrzejdzDoArtykulu()
        {
            ContainerListViewItem oItem = null;

            if (tvArtykuly.SelectedItems.Count == 0)
                return;

            oItem = tvArtykuly.SelectedItems[0];

            // Opens the article window for the current branch and the chosen warehouse, positioned
            // on prefix plus index, taken from columns 0 and 1.
            FmArtykuly oFmArtykuly = new FmArtykuly(null);
            oFmArtykuly.Tag = CLModuly.ListaModulow["Artykuly"];
            oFmArtykuly.UstawMagazynFilie(CLOgolne.AktualnieWybranaFilia, (int)cbMagazyn.SelectedValue);
            oFmArtykuly.ArtNaPoczatek = oItem.SubItems[0].Text + oItem.SubItems[1].Text;
            oFmArtykuly.ShowDialog();
        }
        //---------------------------------------------------------------------------
        private void PrzejdzDoDokumentow()
        {
            if (tvArtykuly.SelectedItems.Count == 0)
                return;
    
            int artId = tvArtykuly.SelectedItems[0].Id;
            // Loads the selected article for the chosen warehouse before showing its documents.
            CLArtykul artykul_obslugiwany = CLArtykul.ZwrocArtykul(artId, 0, 0, false, (int)cbMagazyn.SelectedValue);
            FmDokumentyArtykuly fm = new FmDokumentyArtykuly(artykul_obslugiwany, (int)cbMagazyn.SelectedValue);
            
            // The documents window opens only if the article has documents; otherwise an info
            // message naming the article is shown.
            if (fm.czySaDokumenty)
            {
                fm.ShowDialog();
                return;
            }

            Teksty.Informacja(Teksty.ZwrocTekst(220) + " " + artykul_obslugiwany.PrefiksIndeks);
        }
        //-----------------------------------------------------------------------
        private void tsbArtykul_Click(object sender, EventArgs e)
        {
            PrzejdzDoArtykulu();
        }
        //-------------------------------------------------------------------------
        private void tvArtykuly_SelectedItemsChanged(object sender, EventArgs e)
        {
            // Passes the selected article id to the option strip; if nothing is selected,
            // UstawPrzyciski clears it instead.
            if (tvArtykuly.SelectedItems.Count > 0)
                ucOpcjeArt.UstawArtykulObslugiwany(tvArtykuly.SelectedItems[0].Id);
            UstawPrzyciski();
        }
        //-------------------------------------------------------------------------
        private void FmArtSprzedazDzien_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close asks for confirmation; Yes saves the window layout, No cancels the
            // close.
            if (ShowExitApplicationQuestion())
            {
                CLUstawieniaOkna.ZapiszOkno(this);
            }
            else
            {
                e.Cancel = true;
            }
        }
        //-----------------------------------------------------------------
        private void cmiStanMinMax_Click(object sender, EventArgs e)
        {
            OtworzDaneMagazynowe();
        }
        //---------------------------------------------------------------
        private void OtworzDaneMagazynowe()
        {
            if (tvArtykuly.SelectedItems.Count == 0)
                return;

            ContainerListViewItem item = tvArtykuly.SelectedItems[0];
            
            // Loads the selected article so that its entry for the chosen warehouse
            // (Magazyny[NrMagazynu]) can be edited.
            CLArtykul artykul_do_edycji = CLArtykul.ZwrocArtykul(item.Id, 0, 0, false, (int)cbMagazyn.SelectedValue);

            FmDaneMagazynowe fmDaneMagazynowe = new FmDaneMagazynowe(artykul_do_edycji,
                artykul_do_edycji.Magazyny[artykul_do_edycji.NrMagazynu], CLOgolne.AktualnieWybranaFilia,
                CLArtykul.Tryb.Edycja);

            // Modal, so the reload below runs only after the dialog closes.
            fmDaneMagazynowe.ShowDialog();

            // Reloads the article to read the stored minimum and maximum; only those two cells
            // change, and the other figures keep their loaded values.
            artykul_do_edycji = CLArtykul.ZwrocArtykul(item.Id, 0, 0, false, (int)cbMagazyn.SelectedValue);
            item.SubItems[(int) ColumnOrder.STAN_MIN].Text = SelroTro.Definicje.Formatowanie.
                DajIlosc(artykul_do_edycji.Magazyny[artykul_do_edycji.NrMagazynu].StanMin.ToString());
            item.SubItems[(int) ColumnOrder.STAN_MAX].Text = SelroTro.Definicje.Formatowanie.
                DajIlosc(artykul_do_edycji.Magazyny[artykul_do_edycji.NrMagazynu].StanMax.ToString());
        }
        //-------------------------------------------------------------------------
        private void btStanMinMax_Click(object sender, EventArgs e)
        {
            OtworzDaneMagazynowe();
        }
        //-------------------------------------------------------------------------
        private void btDokumenty_Click(object sender, EventArgs e)
        {
            PrzejdzDoDokumentow();
        }
        //-------------------------------------------------------------------------
        private void cbWZNieprzypisane_CheckedChanged(object sender, EventArgs e)
        {
            // The unassigned WZ option excludes the other three: ticking it clears them. Their
            // handlers then see Checked false and do nothing, so the change does not loop back.
            if (cbWZNieprzypisane.Checked)
            {
                cbMM.Checked = false;
                cbWZ.Checked = false;
                cbSprzedaz.Checked = false;
            }
        }
        //-------------------------------------------------------------------------
        private void cbMM_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking any of the three document types clears the unassigned WZ option; the
            // handlers below work the same way.
            if (cbMM.Checked)
                cbWZNieprzypisane.Checked = false;
        }
        //-------------------------------------------------------------------------
        private void cbWZ_CheckedChanged(object sender, EventArgs e)
        {
            if (cbWZ.Checked)
                cbWZNieprzypisane.Checked = false;
        }
        //-------------------------------------------------------------------------
        private void cbSprzedaz_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSprzedaz.Checked)
                cbWZNieprzypisane.Checked = false;
        }
        //-------------------------------------------------------------------------
        private void FmArtSprzedazDzien_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        private bool ShowExitApplicationQuestion()
        {
            return MessageBox.Show("Czy chcesz opuścić raport?", "",
                MessageBoxButtons.YesNo) == DialogResult.Yes;
        }
        //----------------------------------------------------------------------------
        private void tsbKatalog_Click(object sender, EventArgs e)
        {
            // Returns null when no row is selected; that case shows the same message as an article
            // without a catalog.
            CLArtykul obslugiwanyArtykul = ZwrocZaznaczonyArtykul();

            if (obslugiwanyArtykul == null || obslugiwanyArtykul.ArtKatalogId == 0)
            {
                MessageBox.Show("Artykuł nie posiada przypisanego katalogu. Sprawdź dane artykułu.");
                return;
            }

            // Opens the article in the online catalog by catalog id and prefix-index.
            IBraneMexCatalogLogic katalogOnline = new BraneMexCatalogLogic();
            katalogOnline.OpenArticleInOnlineCatalog(obslugiwanyArtykul.ArtKatalogId, obslugiwanyArtykul.PrefiksIndeks);
        }
        //--------------------------------------------------------------------------
        /// <summary>
        ///     Metoda zwraca zaznaczony artykuł do wyświetlenia katalogu online
        /// </summary>
        /// <returns>Zaznaczony artykuł</returns>
        private CLArtykul ZwrocZaznaczonyArtykul()
        {
            CLArtykul oArtykul = null;

            if (tvArtykuly.SelectedItems.Count > 0)
            {
                // Unlike the other ZwrocArtykul calls in this form, this one passes the default
                // currency instead of 0.
                oArtykul = CLArtykul.ZwrocArtykul(tvArtykuly.SelectedItems[0].Id, 0,
                    CLOgolne.WalutaDomyslna, false, (int)cbMagazyn.SelectedValue);
            }

            return oArtykul;
        }
        /// <summary>
        /// Przejście do listy dokumentów
        /// </summary>
        private void dokumentyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PrzejdzDoDokumentow();
        }
        //--------------------------------------------------------------------------
        public class CLObiekt
        {
            /// <summary>
            /// Set in WypelnijListe from the query row and read back in btZamow_Click; the supplier
            /// id is 0 when the row had none or it could not be parsed.
            /// </summary>
            public int id_dostawcy_wiodacego;
            public string skrot;
            public decimal cena_zakupu_srednia;
            public decimal iloscSprzedazna;
        }
        //--------------------------------------------------------------------------
        private enum ColumnOrder
        {
            /// <summary>
            /// Indexes of the sub-items of a row; each value must match the position of its
            /// Columns.Add call in ZbudujListe, which adds fifteen columns.
            /// </summary>
            PREFIKS = 0,
            INDEKS = 1,
            NAZWA = 2,
            ILOSC_SPRZEDANA = 3,
            ILOSC_W_OPAKOWANIU = 4,
            ILOSC_ZAM = 5,
            ILOSC_DO_ZAM = 6,
            STAN_MINUS_REZ = 7,
            STAN_REZ = 8,
            STAN_WZ = 9,
            STAN_MIN = 10,
            STAN_MAX = 11,
            ILOSC_SPRZEDAZNA = 12,
            STAN_KOMIS = 13,
            ROTACJA = 14
        }
    }
}
