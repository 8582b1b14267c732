/*
 * Shows deleted documents and positions in one shared tree list, with one tab for each kind:
 * deliveries, reservations, WZ positions (plain and scanned), shortages, unlinked WZD/ZD
 * positions, prepared positions and repayments. The list panel, which holds the filter box, the
 * date range and the load button, is moved into whichever tab is selected. Switching tabs rebuilds
 * that tab's column set and clears the rows. The load button rebuilds the columns and then fills
 * the rows from the data-access classes over the chosen dates. Each tab's enum fixes the column
 * positions, so the column-building code and the filling code must agree on it. Export copies what
 * the list currently shows into a DataTable and passes it to the CSV exporter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Raport zawierający skasowane dokumenty
    /// </summary>
    public partial class FmSkasowaneDokumenty : FmRaportBaza
    {
        /// <summary>
        /// Pages the user has no right for are removed before UstawListe runs. That way the list
        /// panel is placed into, and its columns are built for, whichever permitted page ends up
        /// selected.
        /// </summary>
        public FmSkasowaneDokumenty()
        {
            // The controls must exist before the captions, the date limits and the page removals
            // touch them.
            InitializeComponent();
            UstawEtykiety();

            // Each right code checked through CLAkcja.SprawdzPrawo controls one page, except RUP
            // below.
            if (!CLAkcja.SprawdzPrawo("RSD"))
                tcDokumenty.TabPages.Remove(pageDostawy);
            if (!CLAkcja.SprawdzPrawo("RSR"))
                tcDokumenty.TabPages.Remove(pageRezerwacje);
            // A single right code hides both WZ position pages at once.
            if (!CLAkcja.SprawdzPrawo("RUP"))
            {
                tcDokumenty.TabPages.Remove(pagePozycjeWz);
                tcDokumenty.TabPages.Remove(pagePozycjeSkanowane);
            }
            if (!CLAkcja.SprawdzPrawo("RUB"))
                tcDokumenty.TabPages.Remove(pageBraki);
            if (!CLAkcja.SprawdzPrawo("RUG"))
                tcDokumenty.TabPages.Remove(pagePozycjePrzyg);
            if (!CLAkcja.SprawdzPrawo("RSS"))
                tcDokumenty.TabPages.Remove(pageSplaty);
            // With no page left there is nothing to export, so the export button is disabled.
            if (this.tcDokumenty.TabPages.Count == 0)
                btnEksportuj.Enabled = false;
            // The scanned WZ positions page is removed here whatever the result of the RUP check.
            if (this.tcDokumenty.TabPages.Contains(pagePozycjeSkanowane))
                tcDokumenty.TabPages.Remove(pagePozycjeSkanowane);

            // Moves the list into the selected page and builds its columns. The rows stay empty
            // until the load button is clicked.
            UstawListe();
        }

        /// <summary>
        /// Sets the localized captions from Teksty by numeric text id, and sets the initial date
        /// range of the two pickers.
        /// </summary>
        void UstawEtykiety()
        {
            Text = Teksty.ZwrocTekst(1651);//Raport skasowanych dokumentów
            pageDostawy.Text = Teksty.ZwrocTekst(361);//Dostawy
            pageRezerwacje.Text = Teksty.ZwrocTekst(793); //Rezerwacje
            pageBraki.Text = Teksty.ZwrocTekst(666); //Braki
            pagePozycjePrzyg.Text = Teksty.ZwrocTekst(2072);
            pageSplaty.Text = Teksty.ZwrocTekst(2074);
            // The date labels get a colon and a space after the looked-up text.
            lblDataOd.Text = Teksty.ZwrocTekst(967) + ": ";
            lblDataDo.Text = Teksty.ZwrocTekst(968) + ": ";
            btnWczytaj.Text = Teksty.ZwrocTekst(1621);//Wczytaj
            btnEksportuj.Text = Teksty.ZwrocTekst(254); // Eksport
            btnZamknij.Text = Teksty.ZwrocTekst(109);//Zamknij
            this.pagePozycjeWz.Text = Teksty.ZwrocTekst(1675);   // pozycje WZD+ZD skasowane lub przeniesione na nowe dokumenty
            // The start date defaults to the current time minus one day.
            this.edDataOd.Value = DateTime.Now.AddDays(-1);
            // Both pickers are capped at today's date, so no later day can be chosen.
            this.edDataOd.MaxDate = DateTime.Today;
            this.edDataDo.MaxDate = DateTime.Today;
            this.pagePozycjeSkanowane.Text = Teksty.ZwrocTekst(1940);
            pageUsunieteWzdZd.Text = Teksty.ZwrocTekst(2073);


        }

        /// <summary>
        /// Column positions on the WZ positions tab. KONTRAHENT holds the customer shortcut on the
        /// group rows and stays empty on the child rows.
        /// </summary>
        enum PozycjeWZColumnOrder
        {
            KONTRAHENT,
            ILOSC,
            DOKUMENT,
            PREFIKS,
            INDEKS,
            DATA,
            UZYT_UTW,
            UZYT_SKAS,
            UWAGI
        }

        /// <summary>
        /// The first eight positions are the same as in PozycjeWZColumnOrder, with the cancellation
        /// reason in place of remarks. The scanned-tab code mixes both enums for the quantity and
        /// sort columns, which works because those values match.
        /// </summary>
        enum PozSkanWZColumnOrder
        {
            KONTRAHENT,
            ILOSC,
            DOKUMENT,
            PREFIKS,
            INDEKS,
            DATA,
            UZYT_UTW,
            UZYT_SKAS,
            POWOD
        }

        /// <summary>
        /// Positions of the seven delivery columns. The fill code writes record field i into the
        /// column whose enum value is i.
        /// </summary>
        enum DostawyColumnOrder
        {
            DOSTAWCA,
            NR_DOKUMENTU,
            DATA_UTWORZENIA,
            UTWORZYL,
            DATA_SKASOWANIA,
            SKASOWAL,
            UWAGI
        }

        /// <summary>
        /// Display positions of the reservation columns. The incoming record orders some fields
        /// differently, so the fill code keeps its own field indexes for those.
        /// </summary>
        enum RezerwacjeColumnOrder
        {
            SKROT,
            PREFIKS,
            INDEKS,
            NAZWA,
            ILOSC,
            CENA,
            NUMER_RZ,
            DATA_UTW,
            DATA_SKAS,
            UZYT_UTW,
            UZYT_SKAS,
            INTERNET,
            UWAGI,
        }

        /// <summary>
        /// On the shortages tab these values serve as both the record field index and the display
        /// column index.
        /// </summary>
        enum BrakiColumnOrder
        {
            KONTRAHENT,
            PREFIKS,
            INDEKS,
            ILOSC,
            UZYT_UTW,
            DATA,
            UZYT_SKAS,
            UWAGI
        }

        /// <summary>
        /// Column positions of the deleted unlinked WZD/ZD positions tab. DATA is column 5, while
        /// the record carries the date in field 6.
        /// </summary>
        private enum UsunieteWzdColumnOrder
        {
            KONTRAHENT,
            PREFIKS,
            INDEKS,
            ILOSC,
            UZYT_UTW,
            DATA,
            UZYT_SKAS,
            NUMER_WZD,
            NUMER_ZD,
            NUMER_PZ,
            UWAGI
        }

        /// <summary>
        /// Column positions of the prepared positions tab. Rows come from a DataTable read by
        /// column name, so these values only set the display order.
        /// </summary>
        enum PrzygotColumnOrder
        {
            SKROT,
            RODZAJ,
            PREFIKS,
            INDEKS,
            ILOSC,
            CENA,
            DATA_UTW,
            DATA_SKAS,
            UZYT_UTW,
            UZYT_SKAS,
            NUMER_WZ,
            UWAGI
        }

        /// <summary>
        /// Column positions of the repayments tab, which is also filled from a DataTable by column
        /// name.
        /// </summary>
        enum SplatyColumnOrder
        {
            SKROT,
            NUMER_DOK,
            WARTOSC,
            DATA_SPLATY,
            DATA_SKAS,
            UZYT_UTW,
            UZYT_SKAS,
            UWAGI
        }

        /// <summary>
        /// Clears the rows and columns, then adds the header set for the selected tab. The order of
        /// the Columns.Add calls must match that tab's enum, because the SubItems writes, the
        /// alignment settings and the sort-type settings all index by enum value. If no listed tab
        /// is selected, the list is only cleared.
        /// </summary>
        private void UtworzListeDokumentow()
        {
            // Batches all column and item changes until EndUpdate at the end of the method.
            tvLista.BeginUpdate();
            tvLista.Items.Clear();
            tvLista.Columns.Clear();

            if (tcDokumenty.SelectedTab == pageDostawy)
            {
                // Each header is added with a width and a sort type. Alignment is set afterwards
                // by position.
                tvLista.Columns.Add(Teksty.ZwrocTekst(146), 130, SortDataType.CHARACTERS); // "Numer"
                tvLista.Columns.Add(Teksty.ZwrocTekst(229), 130, SortDataType.CHARACTERS); //Kontrahent
                tvLista.Columns.Add(Teksty.ZwrocTekst(102), 120, SortDataType.DATE); // "Data utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 120, SortDataType.CHARACTERS); //Utworzył
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 120, SortDataType.DATE); //Data skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 120, SortDataType.CHARACTERS); //Skasował
                tvLista.Columns.Add(Teksty.ZwrocTekst(21), 250, SortDataType.CHARACTERS); //Uwagi

                // These indexes assume the seven columns above are already in place in enum order.
                tvLista.Columns[(int)DostawyColumnOrder.DOSTAWCA].ContentAlign = ContentAlignment.MiddleLeft;
                tvLista.Columns[(int)DostawyColumnOrder.NR_DOKUMENTU].ContentAlign = ContentAlignment.MiddleLeft;
                tvLista.Columns[(int)DostawyColumnOrder.DATA_UTWORZENIA].ContentAlign = ContentAlignment.MiddleCenter;
                tvLista.Columns[(int)DostawyColumnOrder.UTWORZYL].ContentAlign = ContentAlignment.MiddleCenter;
                tvLista.Columns[(int)DostawyColumnOrder.DATA_SKASOWANIA].ContentAlign = ContentAlignment.MiddleCenter;
                tvLista.Columns[(int)DostawyColumnOrder.SKASOWAL].ContentAlign = ContentAlignment.MiddleCenter;
                 tvLista.Columns[(int)DostawyColumnOrder.UWAGI].ContentAlign = ContentAlignment.MiddleCenter;
            }
            else if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                // Here headers are added with an alignment, and the sort types follow by enum
                // position.
                tvLista.Columns.Add(Teksty.ZwrocTekst(188), 100, ContentAlignment.MiddleLeft); // "Skrót"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter); // "Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft); //"Indeks"
                tvLista.Columns.Add(ProfiResource.Nazwa, 250, ContentAlignment.MiddleLeft);  //"Nazwa"
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter); // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(243), 80, ContentAlignment.MiddleCenter); //"Cena"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1135), 150, ContentAlignment.MiddleCenter); // "Nr RZ"
                tvLista.Columns.Add(Teksty.ZwrocTekst(102), 150, ContentAlignment.MiddleCenter); //Data Utworzenia
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 150, ContentAlignment.MiddleCenter);  // Data Skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter); //Ut
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter); //SK
                // The Int column shows an X for reservations whose internet flag is set; its
                // header is a literal, not looked up.
                tvLista.Columns.Add("Int", 50, ContentAlignment.MiddleCenter);
                tvLista.Columns.Add(Teksty.ZwrocTekst(21), 150, ContentAlignment.MiddleCenter); //Uwagi

                // NUMBER and DATE make quantity, price and date columns sort by value instead of
                // as text.
                tvLista.Columns[(int)RezerwacjeColumnOrder.PREFIKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.SKROT].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.INDEKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.NAZWA].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.ILOSC].SortDataType = SortDataType.NUMBER;
                tvLista.Columns[(int)RezerwacjeColumnOrder.CENA].SortDataType = SortDataType.NUMBER;
                tvLista.Columns[(int)RezerwacjeColumnOrder.NUMER_RZ].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.DATA_UTW].SortDataType = SortDataType.DATE;
                tvLista.Columns[(int)RezerwacjeColumnOrder.DATA_SKAS].SortDataType = SortDataType.DATE;
                tvLista.Columns[(int)RezerwacjeColumnOrder.UZYT_UTW].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.UZYT_SKAS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.INTERNET].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)RezerwacjeColumnOrder.UWAGI].SortDataType = SortDataType.CHARACTERS;
            }
            else if (tcDokumenty.SelectedTab == pagePozycjeWz)
            {
                // Nine headers in PozycjeWZColumnOrder order. The first holds the customer
                // shortcut of each group row.
                tvLista.Columns.Add(Teksty.ZwrocTekst(107), 150, ContentAlignment.MiddleLeft);
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter); // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(641), 120, ContentAlignment.MiddleLeft); //"Prefiks + Numer WZ"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter); //"Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);  //"Indeks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(232), 80, ContentAlignment.MiddleCenter); // "Data"
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter); //Ut
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter); //SK
                tvLista.Columns.Add(Teksty.ZwrocTekst(21), 120, ContentAlignment.MiddleLeft); // Uwagi

                tvLista.Columns[(int)PozycjeWZColumnOrder.KONTRAHENT].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.ILOSC].SortDataType = SortDataType.NUMBER;
                tvLista.Columns[(int)PozycjeWZColumnOrder.PREFIKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.INDEKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.DOKUMENT].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.DATA].SortDataType = SortDataType.DATE;
                tvLista.Columns[(int)PozycjeWZColumnOrder.UZYT_UTW].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.UZYT_SKAS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozycjeWZColumnOrder.UWAGI].SortDataType = SortDataType.CHARACTERS;
            }
            else if (tcDokumenty.SelectedTab == pagePozycjeSkanowane)
            {
                // Same layout as the WZ positions tab, except that the last column holds the
                // cancellation reason.
                tvLista.Columns.Add(Teksty.ZwrocTekst(107), 150, ContentAlignment.MiddleLeft);
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter); // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(641), 120, ContentAlignment.MiddleLeft); //"Prefiks + Numer WZ"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter); //"Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 120, ContentAlignment.MiddleLeft);  //"Indeks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(232), 80, ContentAlignment.MiddleCenter); // "Data"
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter); //Ut
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter); //SK
                tvLista.Columns.Add(Teksty.ZwrocTekst(1937), 350, ContentAlignment.MiddleLeft); // Powód anulacji

                tvLista.Columns[(int)PozSkanWZColumnOrder.KONTRAHENT].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.ILOSC].SortDataType = SortDataType.NUMBER;
                tvLista.Columns[(int)PozSkanWZColumnOrder.PREFIKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.INDEKS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.DOKUMENT].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.DATA].SortDataType = SortDataType.DATE;
                tvLista.Columns[(int)PozSkanWZColumnOrder.UZYT_UTW].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.UZYT_SKAS].SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns[(int)PozSkanWZColumnOrder.POWOD].SortDataType = SortDataType.CHARACTERS;
            }
            else if (tcDokumenty.SelectedTab == pageBraki)
            {
                // Add returns the new column, so its sort type is set on the same line, in
                // BrakiColumnOrder order.
                tvLista.Columns.Add(Teksty.ZwrocTekst(188), 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; // "Skrót"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Indeks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.NUMBER; // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Użytkownik utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; //Data Skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //SK
                tvLista.Columns.Add(ProfiResource.Uwagi, 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Uwagi"
            }
            else if (tcDokumenty.SelectedTab == pageUsunieteWzdZd)
            {
                // Eleven headers in UsunieteWzdColumnOrder order. The last four use literal
                // headers.
                tvLista.Columns.Add(Teksty.ZwrocTekst(188), 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; // "Skrót"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Indeks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.NUMBER; // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Użytkownik utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; //Data Skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //SK
                tvLista.Columns.Add("Numer WzD", 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns.Add("Numer Zd", 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns.Add("Dostawa", 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS;
                tvLista.Columns.Add("Uwagi", 250, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Uwagi"
            }
            else if (tcDokumenty.SelectedTab == pagePozycjePrzyg)
            {
                // Twelve headers in PrzygotColumnOrder order.
                tvLista.Columns.Add(Teksty.ZwrocTekst(188), 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; // "Skrót"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1052), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Rodzaj"
                tvLista.Columns.Add(Teksty.ZwrocTekst(140), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Prefiks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(141), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Indeks"
                tvLista.Columns.Add(Teksty.ZwrocTekst(234), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.NUMBER; // "Ilość"
                tvLista.Columns.Add(Teksty.ZwrocTekst(243), 80, ContentAlignment.MiddleCenter).SortDataType = SortDataType.NUMBER; // "Cena"
                tvLista.Columns.Add(Teksty.ZwrocTekst(102), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; // "Data utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; //Data Skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Użytkownik utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //SK
                tvLista.Columns.Add(Teksty.ZwrocTekst(442), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //Numer WZ
                tvLista.Columns.Add(Teksty.ZwrocTekst(21), 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; //"Uwagi"
            }
            else if (tcDokumenty.SelectedTab == pageSplaty)
            {
                // Eight headers in SplatyColumnOrder order. The value column sorts as a number,
                // and both dates sort as dates.
                tvLista.Columns.Add(Teksty.ZwrocTekst(188), 100, ContentAlignment.MiddleLeft).SortDataType = SortDataType.CHARACTERS; // "Skrót"
                tvLista.Columns.Add(Teksty.ZwrocTekst(606), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // numer dokumentu
                tvLista.Columns.Add(Teksty.ZwrocTekst(2075), 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.NUMBER; // wartość
                tvLista.Columns.Add(Teksty.ZwrocTekst(528), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; // data spłaty
                tvLista.Columns.Add(Teksty.ZwrocTekst(1162), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DATE; //Data Skasowania
                tvLista.Columns.Add(Teksty.ZwrocTekst(417), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; // "Użytkownik utworzenia"
                tvLista.Columns.Add(Teksty.ZwrocTekst(1163), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //SK
                tvLista.Columns.Add(Teksty.ZwrocTekst(21), 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.CHARACTERS; //"Uwagi"
            }

            // Closes the update batch opened at the start.
            tvLista.EndUpdate();
        }

        /// <summary>
        /// Loads deleted records for the selected tab over the range from edDataOd to edDataDo and
        /// writes them into the columns that UtworzListeDokumentow prepared. For that reason it
        /// must run after that method for the same tab. Depending on the source, rows arrive either
        /// as '|'-delimited strings or as DataTables. A small progress window stays open for the
        /// whole load.
        /// </summary>
        private void WypelnijListeDokumentow()
        {
            FmProgressMaly progress = new FmProgressMaly();
            progress.Pokaz();
            // This one instance serves the delivery, reservation and prepared-position branches.
            ZWSprzedaz sprzedaz = new ZWSprzedaz();

            if (tcDokumenty.SelectedTab == pageDostawy)
            {
                // Each returned string holds seven '|'-separated fields in DostawyColumnOrder
                // order. The two zero arguments are passed unchanged.
                string[] lista = sprzedaz.ZaladujSkasowaneDostawy(0, edDataOd.Value, edDataDo.Value, 0);

                tvLista.BeginUpdate();
                tvLista.Items.Clear();
                for (int i = 0; i < lista.Length; i++)
                {
                    // A record with fewer than seven fields throws an IndexOutOfRangeException at
                    // the first missing index.
                    string[] skasowana = lista[i].Split('|');
                    ContainerListViewItem item = tvLista.Items.Add(string.Empty);
                    item.SubItems[(int)DostawyColumnOrder.DOSTAWCA].Text = skasowana[0];
                    item.SubItems[(int)DostawyColumnOrder.NR_DOKUMENTU].Text = skasowana[1];
                    item.SubItems[(int)DostawyColumnOrder.DATA_UTWORZENIA].Text = skasowana[2];
                    item.SubItems[(int)DostawyColumnOrder.UTWORZYL].Text = skasowana[3];
                    item.SubItems[(int)DostawyColumnOrder.DATA_SKASOWANIA].Text = skasowana[4];
                    item.SubItems[(int)DostawyColumnOrder.SKASOWAL].Text = skasowana[5];
                    item.SubItems[(int)DostawyColumnOrder.UWAGI].Text = skasowana[6];
                }
                tvLista.EndUpdate();
            }
            else if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                // Zero is passed as the contractor shortcut argument.
                int skrotKontrahenta = 0;
                string[] lista = sprzedaz.ZaladujSkasowaneRezerwacje(0, edDataOd.Value, edDataDo.Value, skrotKontrahenta);

                tvLista.BeginUpdate();
                tvLista.Items.Clear();
                // Some record fields sit at the same index as their display column: shortcut,
                // prefix, index, both dates, both users and remarks. The others differ: name is
                // field 11, quantity, price and RZ number are fields 3 to 5, and the internet flag
                // is field 6. For example, field 3 (quantity) lands in column 4, and field 11
                // (name) lands in column 3.
                int skrotIndex = (int)RezerwacjeColumnOrder.SKROT;
                int prefiksIndex = (int)RezerwacjeColumnOrder.PREFIKS;
                int indeksIndex = (int)RezerwacjeColumnOrder.INDEKS;
                int nazwaIndex = 11;
                int iloscIndex = 3;
                int cenaIndex = 4;
                int numerRzIndex = 5;
                int dataUtwIndex = (int)RezerwacjeColumnOrder.DATA_UTW;
                int dataSkasIndex = (int)RezerwacjeColumnOrder.DATA_SKAS;
                int uzytUtwIndex = (int)RezerwacjeColumnOrder.UZYT_UTW;
                int uzytSkasIndex = (int)RezerwacjeColumnOrder.UZYT_SKAS;
                int internetIndex = 6;
                int uwagiIndex = (int)RezerwacjeColumnOrder.UWAGI;

                foreach (string rezerwacja in lista)
                {
                    string[] pole = rezerwacja.Split('|');
                    // Both dates arrive as tick counts. They are parsed with long.Parse and shown
                    // in the current culture's date and time format; a non-numeric field throws.
                    DateTime dataUtworzenia = new DateTime(long.Parse(pole[dataUtwIndex]));
                    DateTime dataSkasowania = new DateTime(long.Parse(pole[dataSkasIndex]));
                    ContainerListViewItem item = tvLista.Items.Add("");
                    item.SubItems[0].Text = pole[skrotIndex];
                    item.SubItems[1].Text = pole[prefiksIndex];
                    item.SubItems[2].Text = pole[indeksIndex];
                    item.SubItems[3].Text = pole[nazwaIndex];
                    item.SubItems[4].Text = pole[iloscIndex];
                    item.SubItems[5].Text = pole[cenaIndex];
                    item.SubItems[6].Text = pole[numerRzIndex];
                    item.SubItems[7].Text = dataUtworzenia.ToString();
                    item.SubItems[8].Text = dataSkasowania.ToString();
                    // A flag of T shows as X in the Int column, and any other value leaves the
                    // cell empty.
                    item.SubItems[11].Text = (pole[internetIndex] == "T") ? ("X") : string.Empty; ;
                    item.SubItems[9].Text = pole[uzytUtwIndex];
                    item.SubItems[10].Text = pole[uzytSkasIndex];
                    item.SubItems[12].Text = pole[uwagiIndex];
                }

                tvLista.EndUpdate();
            }
            else if (tcDokumenty.SelectedTab == pagePozycjeWz)
            {
                // One row per deleted position. The code reads the columns skrot, ilosc_zwracana,
                // numer, prefiks, indeks, data, uzyt_utw, uzyt_skas and uwagi.
                System.Data.DataTable powody = new ZWPozycje().ZaladujSkasowanePozycjeWZ(this.edDataOd.Value, this.edDataDo.Value);


                // DBNull also converts to an empty string, so null and blank shortcuts both get
                // the retail-customer label. This gives those rows a group name and a value that
                // the skrot RowFilter below can match; a filter on an empty string would not match
                // a null field.
                foreach (DataRow dr in powody.Rows)
                {
                    if (dr["skrot"].ToString() == "")
                    {
                        dr["skrot"] = "KLIENT DETALICZNY";
                    }
                }

                // Commits the label replacements as the rows' current values before the rows are
                // read through DefaultView.
                powody.AcceptChanges();

                // Running total of the returned quantity for each shortcut.
                Dictionary<string, decimal> skrotyIlosci;
                skrotyIlosci = new Dictionary<string, decimal>();

                tvLista.BeginUpdate();
                tvLista.Items.Clear();

                // First pass: creates one group item per distinct shortcut, in first-seen order,
                // and sums the quantities. For example, rows A 2, B 1 and A 3 give items A and B
                // with totals 5 and 1.
                foreach (DataRow dr in powody.Rows)
                {
                    string skrot = dr["skrot"].ToString();
                    // The quantity is parsed from the value's string form, so the current
                    // culture's decimal separator applies. For a repeated key the stored total
                    // replaces the parsed value, and this row's quantity is then added back.
                    decimal ilosc = decimal.Parse(dr["ilosc_zwracana"].ToString());
                    if (skrotyIlosci.ContainsKey(skrot))
                    {
                        ilosc = skrotyIlosci[skrot];
                        ilosc += decimal.Parse(dr["ilosc_zwracana"].ToString());                        
                    }
                    else
                    {
                        tvLista.Items.Add(skrot);
                    }

                    skrotyIlosci[skrot] = ilosc;
                }


                // Second pass: each group item shows its total and gets one child per matching
                // row. The item Text is the shortcut, because Items.Add(skrot) put it into the
                // first column.
                foreach (ContainerListViewItem it in tvLista.Items)
                {
                    decimal ilosc = skrotyIlosci[it.Text];
                    it.SubItems[(int)PozycjeWZColumnOrder.ILOSC].Text = Formatowanie.DajIlosc(ilosc);

                    // Single quotes are doubled to escape them inside the filter literal, so
                    // O'Neil becomes 'O''Neil'. The filter is replaced on each iteration, so the
                    // view holds only the current group's rows.
                    powody.DefaultView.RowFilter = "skrot='" + it.Text.Replace("'", "''") + "'";

                    foreach (DataRowView dr in powody.DefaultView)
                    {
                        // The child's first column is left empty, so the shortcut appears only on
                        // the group row.
                        ContainerListViewItem sit = it.Items.Add("");

                        sit.SubItems[(int)PozycjeWZColumnOrder.ILOSC].Text = Formatowanie.DajIlosc(dr["ilosc_zwracana"]);
                        sit.SubItems[(int)PozycjeWZColumnOrder.DOKUMENT].Text = dr["numer"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.INDEKS].Text = dr["indeks"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.DATA].Text = dr["data"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.UZYT_UTW].Text = dr["uzyt_utw"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.UZYT_SKAS].Text = dr["uzyt_skas"].ToString();
                        sit.SubItems[(int)PozycjeWZColumnOrder.UWAGI].Text = dr["uwagi"].ToString();
                    }


                }

                tvLista.EndUpdate();
                // Sorts the group rows by shortcut once all items are in place.
                tvLista.Sort((int)PozycjeWZColumnOrder.KONTRAHENT, true, true);
            }
            else if (tcDokumenty.SelectedTab == pagePozycjeSkanowane)
            {
                // Same grouping as the WZ tab, but from the scanned-positions source, with a
                // cancellation reason column instead of remarks.
                System.Data.DataTable powody = new ZWPozycje().ZaladujSkasowanePozycjeWzSkanowane(this.edDataOd.Value, this.edDataDo.Value);


                // Gives blank or null shortcuts the same retail-customer label as on the WZ tab,
                // this time through a query.
                foreach (DataRow dr in powody.Rows.Cast<DataRow>().Select(dr => new { dr, skrot=dr["skrot"].ToString()}).Where(a=>a.skrot=="").Select(a=>a.dr))
                {
                    dr["skrot"] = "KLIENT DETALICZNY";
                }

                powody.AcceptChanges();

                Dictionary<string, decimal> skrotyIlosci;
                skrotyIlosci = new Dictionary<string, decimal>();

                tvLista.BeginUpdate();
                tvLista.Items.Clear();

                // Same first pass as the WZ tab: group items in first-seen order with summed
                // quantities.
                for (int i = 0; i < powody.Rows.Count; i++)
                {
                    DataRow dr = powody.Rows[i];
                    string skrot = dr["skrot"].ToString();
                    decimal ilosc = decimal.Parse(dr["ilosc_zwracana"].ToString());
                    if (skrotyIlosci.ContainsKey(skrot))
                    {
                        ilosc = skrotyIlosci[skrot];
                        ilosc += decimal.Parse(dr["ilosc_zwracana"].ToString());
                    }
                    else
                    {
                        tvLista.Items.Add(skrot);
                    }

                    skrotyIlosci[skrot] = ilosc;
                }


                foreach (ContainerListViewItem it in tvLista.Items)
                {
                    decimal ilosc = skrotyIlosci[it.Text];
                    // Quantity and sort column use PozycjeWZColumnOrder; its values equal
                    // PozSkanWZColumnOrder for these positions.
                    it.SubItems[(int)PozycjeWZColumnOrder.ILOSC].Text = Formatowanie.DajIlosc(ilosc);

                    // The quote-doubling escape and the per-group filter work as on the WZ tab.
                    powody.DefaultView.RowFilter = "skrot='" + it.Text.Replace("'", "''") + "'";

                    foreach (DataRowView dr in powody.DefaultView)
                    {
                        ContainerListViewItem sit = it.Items.Add("");

                        sit.SubItems[(int)PozSkanWZColumnOrder.ILOSC].Text = Formatowanie.DajIlosc(dr["ilosc_zwracana"]);
                        sit.SubItems[(int)PozSkanWZColumnOrder.DOKUMENT].Text = dr["numer"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.INDEKS].Text = dr["indeks"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.DATA].Text = dr["data"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.UZYT_UTW].Text = dr["uzyt_utw"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.UZYT_SKAS].Text = dr["uzyt_skas"].ToString();
                        sit.SubItems[(int)PozSkanWZColumnOrder.POWOD].Text = dr["powod"].ToString();
                    }
                }

                tvLista.EndUpdate();
                tvLista.Sort((int)PozycjeWZColumnOrder.KONTRAHENT, true, true);
            }
            else if (tcDokumenty.SelectedTab == pageBraki)
            {
                // Each record is split on '|'. Field 5 is a tick count and is shown as a date and
                // time.
                string[] lista = new ZWDostawa().ZaladujSkasowaneBraki(this.edDataOd.Value, this.edDataDo.Value);

                tvLista.BeginUpdate();
                tvLista.Items.Clear();
                // Each enum value is used both to read the record field and to pick the display
                // column.
                int kontr = (int)BrakiColumnOrder.KONTRAHENT;
                int prefiks = (int)BrakiColumnOrder.PREFIKS;
                int indeks = (int)BrakiColumnOrder.INDEKS;
                int ilosc = (int)BrakiColumnOrder.ILOSC;
                int data = (int)BrakiColumnOrder.DATA;
                int uzytUtw = (int)BrakiColumnOrder.UZYT_UTW;
                int uzytSkas = (int)BrakiColumnOrder.UZYT_SKAS;
                int uwagi = (int)BrakiColumnOrder.UWAGI;

                foreach (string brak in lista)
                {
                    string[] pole = brak.Split('|');
                    DateTime d = new DateTime(long.Parse(pole[data]));
                    ContainerListViewItem item = tvLista.Items.Add("");
                    item.SubItems[(int)BrakiColumnOrder.KONTRAHENT].Text = pole[kontr];
                    item.SubItems[(int)BrakiColumnOrder.PREFIKS].Text = pole[prefiks];
                    item.SubItems[(int)BrakiColumnOrder.INDEKS].Text = pole[indeks];
                    item.SubItems[(int)BrakiColumnOrder.ILOSC].Text = pole[ilosc];
                    item.SubItems[(int)BrakiColumnOrder.DATA].Text = d.ToString();
                    item.SubItems[(int)BrakiColumnOrder.UZYT_UTW].Text = pole[uzytUtw];
                    item.SubItems[(int)BrakiColumnOrder.UZYT_SKAS].Text = pole[uzytSkas];
                    item.SubItems[(int)BrakiColumnOrder.UWAGI].Text = pole[uwagi];
                }
                tvLista.EndUpdate();
            }
            else if (tcDokumenty.SelectedTab == pageUsunieteWzdZd)
            {
                // The unlinked WZD/ZD positions come from ZWRaport rather than ZWSprzedaz.
                ZWRaport r = new ZWRaport();
                DateTime datefrom = this.edDataOd.Value;

                // Each string has eleven '|'-separated fields: shortcut, prefix, index, quantity,
                // creating user, deleting user, date, WZD number, ZD number, PZ number and
                // remarks.
                string[] lista = r.ZwrocSkasowaneOdpietePozycjeWzd(datefrom, this.edDataDo.Value);

                tvLista.BeginUpdate();
                tvLista.Items.Clear();

                foreach (string pole in lista)
                {
                    string[] kolumny = pole.Split('|');
                    // Unlike the other sources, this date is text, which Convert.ToDateTime parses
                    // with the current culture.
                    DateTime d = Convert.ToDateTime(kolumny[6]);
                    ContainerListViewItem item = tvLista.Items.Add("");

                    // Fields 4 and 5 go to columns 4 and 6, and field 6 goes to column 5.
                    item.SubItems[(int)UsunieteWzdColumnOrder.KONTRAHENT].Text = kolumny[0];
                    item.SubItems[(int)UsunieteWzdColumnOrder.PREFIKS].Text = kolumny[1];
                    item.SubItems[(int)UsunieteWzdColumnOrder.INDEKS].Text = kolumny[2];
                    item.SubItems[(int)UsunieteWzdColumnOrder.ILOSC].Text = kolumny[3];
                    item.SubItems[(int)UsunieteWzdColumnOrder.UZYT_UTW].Text = kolumny[4];
                    item.SubItems[(int)UsunieteWzdColumnOrder.UZYT_SKAS].Text = kolumny[5];
                    // Only the date part is shown, without the time.
                    item.SubItems[(int)UsunieteWzdColumnOrder.DATA].Text = d.ToShortDateString();
                    item.SubItems[(int)UsunieteWzdColumnOrder.NUMER_WZD].Text = kolumny[7];
                    item.SubItems[(int)UsunieteWzdColumnOrder.NUMER_ZD].Text = kolumny[8];
                    item.SubItems[(int)UsunieteWzdColumnOrder.NUMER_PZ].Text = kolumny[9];
                    item.SubItems[(int)UsunieteWzdColumnOrder.UWAGI].Text = kolumny[10];
                }
                tvLista.EndUpdate();
            }
            else if (tcDokumenty.SelectedTab == pagePozycjePrzyg)
            {
                this.tvLista.BeginUpdate();
                this.tvLista.Items.Clear();

                // Prepared positions arrive as a DataTable. A DBNull value shows as empty text
                // through ToString.
                DataTable dt = sprzedaz.ZaladujSkasowanePozPrzyg(this.edDataOd.Value, this.edDataDo.Value);

                foreach (DataRow dr in dt.Rows)
                {
                    ContainerListViewItem clvi = this.tvLista.Items.Add("");

                    clvi.SubItems[(int)PrzygotColumnOrder.CENA].Text = dr["cena"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.DATA_SKAS].Text = dr["data_skasowania"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.DATA_UTW].Text = dr["data_utworzenia_przyg"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.ILOSC].Text = dr["ilosc"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.INDEKS].Text = dr["indeks"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.PREFIKS].Text = dr["prefiks"].ToString();
                    // A kind of F shows as FA, and any other value, null included, shows as PG.
                    clvi.SubItems[(int)PrzygotColumnOrder.RODZAJ].Text = dr["rodzaj"].ToString() == "F" ? "FA" : "PG";
                    clvi.SubItems[(int)PrzygotColumnOrder.SKROT].Text = dr["skrot"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.UZYT_SKAS].Text = dr["uzyt_skas"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.UZYT_UTW].Text = dr["uzyt_utw"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.NUMER_WZ].Text = dr["numer_wz"].ToString();
                    clvi.SubItems[(int)PrzygotColumnOrder.UWAGI].Text = dr["uwagi"].ToString();
                }

                this.tvLista.EndUpdate();
            }
            else if (tcDokumenty.SelectedTab == pageSplaty)
            {
                // Repayments come from ZWKasa, read from a DataTable by column name.
                ZWKasa splaty = new ZWKasa();
                this.tvLista.BeginUpdate();
                this.tvLista.Items.Clear();

                DataTable dt = splaty.RaportSkasowaneSplaty(this.edDataOd.Value, this.edDataDo.Value);

                foreach (DataRow dr in dt.Rows)
                {
                    ContainerListViewItem clvi = this.tvLista.Items.Add("");

                    clvi.SubItems[(int)SplatyColumnOrder.DATA_SKAS].Text = dr["data_skasowania"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.DATA_SPLATY].Text = dr["data_splaty"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.WARTOSC].Text = dr["wartosc"].ToString();
                    // The contractor shortcut is read from the kontr_skrot column.
                    clvi.SubItems[(int)SplatyColumnOrder.SKROT].Text = dr["kontr_skrot"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.UZYT_SKAS].Text = dr["uzyt_skas"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.UZYT_UTW].Text = dr["uzyt_utw"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.NUMER_DOK].Text = dr["numer"].ToString();
                    clvi.SubItems[(int)SplatyColumnOrder.UWAGI].Text = dr["uwagi"].ToString();
                }

                this.tvLista.EndUpdate();
            }

            // Closes the progress window once the selected branch has finished.
            progress.Zamknij();
        }

        /// <summary>
        /// Rebuilds the columns before filling, so each load starts from a fresh header set that
        /// matches the fill branch for the selected tab.
        /// </summary>
        private void btnWczytaj_Click(object sender, EventArgs e)
        {
            UtworzListeDokumentow();
            WypelnijListeDokumentow();
        }

        /// <summary>
        /// Exports exactly what the list shows now. The empty string and true are passed to
        /// EksportujDoCSV unchanged.
        /// </summary>
        private void btnEksportuj_Click(object sender, EventArgs e)
        {
            DataTable dt = WypelnijTabeleEksportu();
            new CLEksport().EksportujDoCSV(dt, "", true);
        }

        /// <summary>
        /// Builds an untyped DataTable from tvLista's current contents, with headers taken from the
        /// list columns. Most tabs give one row per top-level item. On the two WZ tabs there is one
        /// row per child item instead, with the parent's shortcut in the first column, so the group
        /// totals are not exported. With an empty list the table has no columns and no rows.
        /// </summary>
        private DataTable WypelnijTabeleEksportu()
        {
            DataTable dt = new DataTable();
            // Tags the table with the ContainerListView export type name.
            dt.Prefix = TypDanychExport.ContainerListView.ToString();

            // Columns are added only while the table has none, which in effect means from the
            // first item's sub-items. Each column gets the header text of the list column at the
            // same index.
            foreach (ContainerListViewItem it in tvLista.Items)
                if (dt.Columns.Count == 0)
                    foreach (ContainerListViewSubItem c in it.SubItems)
                        dt.Columns.Add(this.tvLista.Columns[it.SubItems.IndexOf(c)].Text);

            foreach (ContainerListViewItem it in tvLista.Items)
            {
                DataRow dr = null;
                // The WZ tabs have grouped rows, so their data lives in the child items.
                if (tcDokumenty.SelectedTab == pagePozycjeSkanowane || tcDokumenty.SelectedTab == pagePozycjeWz)
                {
                    foreach (ContainerListViewItem sit in it.Items)
                    {
                        dr = dt.NewRow();

                        // The first cell comes from the parent, because the child's own first cell
                        // is empty.
                        dr[0] = it.SubItems[0];

                        // The remaining cells are copied from the child, starting at the second
                        // position.
                        for (int x = 1; x < sit.SubItems.Count; x++)
                            dr[x] = sit.SubItems[x];

                        dt.Rows.Add(dr);
                    }
                }
                else
                {
                    // Flat tabs: each top-level item becomes one row, cell by cell.
                    dr = dt.NewRow();
                    for (int i = 0; i < it.SubItems.Count; i++)
                        dr[i] = it.SubItems[i];
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs the same rebuild-then-fill sequence as the load button.
        /// </summary>
        private void btUsunieteWzdZd_Click(object sender, EventArgs e)
        {
            UtworzListeDokumentow();
            WypelnijListeDokumentow();
        }

        /// <summary>
        /// Keeps the range ordered by pulling a start date that is later than the end back to the
        /// end. For example, with the end on the 10th, picking the 12th as start sets the start to
        /// the 10th. The reassignment raises ValueChanged again, but the condition is then false,
        /// so it stops there.
        /// </summary>
        private void edDostawyDataOd_ValueChanged(object sender, EventArgs e)
        {
            if (this.edDataOd.Value > this.edDataDo.Value)
                this.edDataOd.Value = this.edDataDo.Value;
        }

        /// <summary>
        /// Mirror of the start-date rule: an end date earlier than the start is moved up to the
        /// start.
        /// </summary>
        private void edDostawyDataDo_ValueChanged(object sender, EventArgs e)
        {
            if (this.edDataDo.Value < this.edDataOd.Value)
                this.edDataDo.Value = this.edDataOd.Value;
        }

        /// <summary>
        /// Each tab switch moves the list and rebuilds its columns.
        /// </summary>
        private void tcDokumenty_SelectedIndexChanged(object sender, EventArgs e)
        {
            UstawListe();
        }

        /// <summary>
        /// Moves the single list panel into the selected page by changing its Parent, then rebuilds
        /// the columns. The panel holds the filter box, the date pickers, the load button and
        /// tvLista. Tree lines and plus/minus boxes are turned on only for the two WZ position
        /// tabs, whose fill code is the only one that adds child items.
        /// </summary>
        private void UstawListe()
        {
            if (tcDokumenty.SelectedTab == pageDostawy)
            {
                // Setting Parent takes the panel out of the page it was on before, so only the
                // selected page shows the list.
                pnlLista.Parent = pageDostawy;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            if (tcDokumenty.SelectedTab == pageRezerwacje)
            {
                pnlLista.Parent = pageRezerwacje;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            if (tcDokumenty.SelectedTab == pagePozycjeWz)
            {
                pnlLista.Parent = pagePozycjeWz;
                this.tvLista.ShowPlusMinus = true;
                this.tvLista.ShowRootTreeLines = true;
                this.tvLista.ShowTreeLines = true;
            }

            if (tcDokumenty.SelectedTab == pagePozycjeSkanowane)
            {
                pnlLista.Parent = pagePozycjeSkanowane;
                this.tvLista.ShowPlusMinus = true;
                this.tvLista.ShowRootTreeLines = true;
                this.tvLista.ShowTreeLines = true;
            }

            if (tcDokumenty.SelectedTab == pageBraki)
            {
                pnlLista.Parent = pageBraki;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            if (tcDokumenty.SelectedTab == pageUsunieteWzdZd)
            {
                pnlLista.Parent = pageUsunieteWzdZd;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            if (tcDokumenty.SelectedTab == pagePozycjePrzyg)
            {
                pnlLista.Parent = pagePozycjePrzyg;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            if (tcDokumenty.SelectedTab == pageSplaty)
            {
                pnlLista.Parent = pageSplaty;
                this.tvLista.ShowPlusMinus = false;
                this.tvLista.ShowRootTreeLines = false;
                this.tvLista.ShowTreeLines = false;
            }

            // Runs on every tab change, so rows loaded for another tab are dropped and must be
            // loaded again.
            UtworzListeDokumentow();
        }
    }
}
