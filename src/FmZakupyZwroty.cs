/*
 * Builds a per-contractor report comparing purchases with returns, shown in a tree list and copied
 * into a DataTable for XLS export. The constructor and every report run call ZbudujListe, which
 * lays out the tree columns and an export table whose leading columns depend on the mode
 * checkboxes. btWykonaj_Click turns the date pickers into one or more date ranges, loads the
 * contractor table (all contractors, or the one picked in ZaladujKontrahenta), queries _zwRaport
 * once per contractor and range, and writes detail rows and summed total rows. In FIKS mode
 * contractors are sorted by FIKS, filtered by CzyPominac and totalled per FIKS group, and the
 * checkbox handlers keep that mode apart from the single-contractor and monthly modes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.Kontrahenci;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmZakupyZwroty : FmRaportBaza
    {

        /// <summary>
        /// Created once in the constructor and reused for every query of every run.
        /// </summary>
        ZWRaport _zwRaport;
        /// <summary>
        /// Contractor rows the report loops over; null means nothing is loaded yet. A loaded table
        /// is kept between runs and set back to null only when the single-contractor box is
        /// unchecked.
        /// </summary>
        DataTable kontrah;
        /// <summary>
        /// Rebuilt by each ZbudujListe call, so its leading columns always match the mode that was
        /// active when the run started.
        /// </summary>
        DataTable tabEksport;
        DataSet dsEksport;

        /// <summary>
        /// One query period. DataDo is always built as the first midnight after the period: the day
        /// after the last picked day, or the first day of the next month.
        /// </summary>
        struct DatyOdDo
        {
            internal DateTime DataOd;
            internal DateTime DataDo;
        }

        /// <summary>
        /// Indexes into an item's SubItems. The values 0 to 17 follow the order of the 18 tree
        /// columns added in ZbudujListe, and SKROT (0) is the item's own text, so adding or moving
        /// a column means changing both places together.
        /// </summary>
        enum ColumnOrder
        {
            SKROT,
            OPIEKUN,
            TRASA,
            IL_ZAK,
            IL_ZWR,
            IL_ZWRPLUSWZ,
            PROC_IL,
            LICZBA_FA,
            LICZBA_PG,
            LICZBA_FK,
            LICZBA_CS,
            IL_SKAS_WZ,
            DOK_ZAK,
            DOK_ZWR,
            WART_ZAK,
            WART_ZWR,
            WART_ZWRPLUSWZ,
            PROC_ZWR_WART,
        }

        enum MPColumnOrder
        {
            SKROT,
            OPIEKUN,
            TRASA,
            WART_ZAK,
            WART_ZWR,
            PROC_ZWR_WART,
            DOK_ZAK,
            DOK_ZWR,
            IL_ZAK,
            IL_ZWR,
            PROC_IL,
            IL_EZWR
        }

        /// <summary>
        /// KonstruktorModulu has to run before Text is set and before ZbudujListe, because it sets
        /// Opis and creates the ExportDane list that ZbudujListe clears and fills.
        /// </summary>
        public FmZakupyZwroty()
        {
            InitializeComponent();
            KonstruktorModulu();
            Text = Opis;
            _zwRaport = new ZWRaport();
            ZbudujListe();
        }

        /// <summary>
        /// Rebuilds both the tree columns and the export table from scratch. Tree columns 3 to 17
        /// and the 15 decimal export columns share the same header texts and order, and the values
        /// written later follow that same order.
        /// </summary>
        private void ZbudujListe()
        {
            tvKontrah.Columns.Clear();
            ExportDane.Clear();
            tabEksport = new DataTable("Kontrahenci");
            tabEksport.Prefix = TypDanychExport.Xls.ToString();
            
            // The FIKS box is tested first. The monthly layout adds a month column, and the plain
            // layout has only the contractor name, so export rows have 19 values in the first two
            // modes and 18 in the plain one.
            if (cbSumujPoFiks.Checked)
            {
                tabEksport.Columns.Add("FIKS", typeof(string));
                tabEksport.Columns.Add("Skrót nazwy", typeof(string));
            }
            else if (cbOkresy.Checked)
            {
                tabEksport.Columns.Add("Skrót nazwy", typeof(string));
                tabEksport.Columns.Add("Miesiąc", typeof(string));
            }
            else
                tabEksport.Columns.Add("Skrót nazwy", typeof(string));
            tabEksport.Columns.Add("Opiekun", typeof(string));
            tabEksport.Columns.Add("Trasa", typeof(string));
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(107), 140, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.String;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(181), 120, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.String;
            tvKontrah.Columns.Add(ProfiResource.Trasa, 100, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.String;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1719), 125, ContentAlignment.MiddleCenter).SortDataType = SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1720), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1806), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1722), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1723), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1724), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1725), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1726), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1727), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1728), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1729), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1730), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1731), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1807), 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            tvKontrah.Columns.Add(Teksty.ZwrocTekst(1732), 100, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.Double;
            
            
            // These decimal columns take the 15 numeric values that both the detail and total rows
            // append after Opiekun and Trasa.
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1719), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1720), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1806), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1722), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1723), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1724), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1725), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1726), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1727), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1728), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1729), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1730), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1731), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1807), typeof(decimal));
            tabEksport.Columns.Add(Teksty.ZwrocTekst(1732), typeof(decimal));
            
            dsEksport = new DataSet(" ");
            dsEksport.Tables.Add(tabEksport);
            // ExportDane was cleared at the top, so after this call it holds only this one
            // DataSet.
            ExportDane.Add(dsEksport);
        }

        private void KonstruktorModulu()
        {
            Nazwa = "Raport zakupy-zwroty";
            Opis = "Raport wartości zakupów do wartości zwrotów";
            ExportDane = new List<DataSet>();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tvKontrah_SelectedItemsChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Columns are rebuilt first so that the export table matches the current checkboxes, and
        /// the header text of column 0 is then set for the mode.
        /// </summary>
        private void btWykonaj_Click(object sender, EventArgs e)
        {
            ZbudujListe();
            List<DatyOdDo> zakr = new List<DatyOdDo>();
            ZWKontrahent kon = new ZWKontrahent();
            if (!cbOkresy.Checked)
            {
                // Both ends are cut to midnight, and AddDays(1) is applied before taking Year,
                // Month and Day so that month and year rollover is handled. For example, 3 Jan
                // 14:20 to 5 Jan 09:00 gives 3 Jan 00:00 to 6 Jan 00:00, which covers the last day
                // in full.
                zakr.Add(new DatyOdDo{DataOd = new DateTime(edDataOd.Value.Year,edDataOd.Value.Month, edDataOd.Value.Day, 0, 0, 0),
                    DataDo = new DateTime(edDataDo.Value.AddDays(1).Year, edDataDo.Value.AddDays(1).Month, edDataDo.Value.AddDays(1).Day, 0, 0, 0)});
                tvKontrah.Columns[0].Text = Teksty.ZwrocTekst(107);
            }
            else
            {
                // Monthly ranges always cover whole calendar months and are not clipped to the
                // picked days.
                DateTime dataPomOd = new DateTime(edDataOd.Value.Year, edDataOd.Value.Month, 1), dataPomDo = dataPomOd.AddMonths(1);
                // Worked through for 15 Mar to 10 May: the end limit is 10 Jun, so the loop adds
                // Mar, Apr and May and stops at 1 Jul. When the start month is after the end
                // month, no range is added and every contractor gets only a zero total row.
                while (dataPomDo <= edDataDo.Value.AddMonths(1))
                {
                    zakr.Add(new DatyOdDo {DataOd = dataPomOd, DataDo = dataPomDo});
                    dataPomOd = dataPomDo;
                    dataPomDo = dataPomOd.AddMonths(1);
                }
                tvKontrah.Columns[0].Text = Teksty.ZwrocTekst(107) + "/miesiąc";
            }
            if (cbSumujPoFiks.Checked)
                tvKontrah.Columns[0].Text = "FIKS/" + Teksty.ZwrocTekst(107);
            // The clone is writable, so the decimal separator can be set to a dot without changing
            // the shared culture object. It is used only for parsing fields 0 and 1 of the query
            // reply.
            NumberFormatInfo cultureDla = (NumberFormatInfo)
                System.Globalization.CultureInfo.InstalledUICulture.NumberFormat.Clone();
            cultureDla.NumberDecimalSeparator = ".";
            // When single-contractor mode is on but the chooser was cancelled, the run ends here,
            // before any progress window is shown.
            if (cbKontrahent.Checked && kontrah == null)
                return;
            FmProgressMaly fp = new FmProgressMaly();
            fp.Pokaz();
            if (!cbKontrahent.Checked && kontrah == null)
            {
                // nKon stays 0 when the user has the KWK right and is set to the user's own id
                // otherwise. That value is the only thing that differs between the two load calls.
                int nKon = 0;
                if (!ObiektyDanych.CLUzytkownik.Uzytkownik.SprawdzDostep("KWK"))
                    nKon = ObiektyDanych.CLUzytkownik.Uzytkownik.Uzyt_id;
                kontrah = kon.ZaladujWszystkichKontrahentow(true, nKon);
            }
            List<string> fiksy = new List<string>();
            if (cbSumujPoFiks.Checked)
            {
                // ToTable returns a new table in FIKS order, and kontrah keeps that sorted copy
                // for later runs. The group lookahead further down depends on rows with equal FIKS
                // being next to each other.
                DataView dv = kontrah.DefaultView;
                dv.Sort = "FIKS";
                kontrah = dv.ToTable();
            }
            fp.Zamknij();
            // The progress bar steps once per contractor row, including rows that CzyPominac
            // skips.
            FmProgress p = new FmProgress("", kontrah.Rows.Count, 1);
            p.Pokaz();
            tvKontrah.BeginUpdate();
            tvKontrah.Items.Clear();
            tabEksport.Rows.Clear();
            // In plain and monthly modes these sums cover all ranges of one contractor. In FIKS
            // mode they cover every included contractor of one FIKS group.
            decimal suIlZak = 0, suIlZwr = 0, suWartZak = 0, suWartZwr = 0, suWartZak2 = 0, suWartZwr2 = 0,
                suDokZak = 0, suDokZwr = 0, suWartZakWz = 0, suWartZwrWz = 0, suIlSkas = 0, suIlEZwr = 0;
            string selText = string.Empty;
            ContainerListViewItem maksItem = null;
            for (int iKon = 0; iKon < kontrah.Rows.Count; iKon++)
            {
                DataRow row = kontrah.Rows[iKon];
                p.ZmienTekst(row["skrot"].ToString());
                p.Krok();
                if (cbSumujPoFiks.Checked)
                {
                    if (CzyPominac(row))
                        continue;
                    // The first included row of a FIKS value starts a new group: it resets the
                    // sums and adds a header item that the group total is written into later.
                    if (!fiksy.Contains(row["FIKS"].ToString()))
                    {
                        fiksy.Add(row["FIKS"].ToString());
                        suIlZak = 0;
                        suIlZwr = 0;
                        suWartZak = 0;
                        suWartZwr = 0;
                        suWartZak2 = 0;
                        suWartZwr2 = 0;
                        suDokZak = 0;
                        suDokZwr = 0;
                        suWartZakWz = 0;
                        suWartZwrWz = 0;
                        suIlSkas = 0;
                        suIlEZwr = 0;
                        selText = string.Empty;
                        maksItem = tvKontrah.Items.Add(row["FIKS"].ToString());
                    }
                }
                else
                {
                    // Outside FIKS mode each contractor gets its own item and fresh sums.
                    suIlZak = 0;
                    suIlZwr = 0;
                    suWartZak = 0;
                    suWartZwr = 0;
                    suWartZak2 = 0;
                    suWartZwr2 = 0;
                    suDokZak = 0;
                    suDokZwr = 0;
                    suWartZakWz = 0;
                    suWartZwrWz = 0;
                    suIlSkas = 0;
                    suIlEZwr = 0;
                    selText = string.Empty;
                    maksItem = tvKontrah.Items.Add(row["skrot"].ToString());
                }
                List<object> wierszCsv = null;
                for (var index = 0; index < zakr.Count; index++)
                {
                    // The reply is split on '|', and indexes up to 11 are read below, so a reply
                    // with fewer than 12 fields throws. Fields 0 and 1 are parsed with a dot
                    // separator and the others with ToDecimal.
                    string[] dane = _zwRaport.RaportZakupyZwroty(int.Parse(row["kontr_id"].ToString()), zakr[index].DataOd, zakr[index].DataDo, cbReg.Checked).Split('|');
                    decimal ilZak = decimal.Parse(dane[0], cultureDla);
                    decimal ilZwr = decimal.Parse(dane[1], cultureDla);
                    decimal wartZwrReg = dane[2].ToDecimal();
                    decimal wartZwrMog = dane[3].ToDecimal();
                    decimal wartZakReg = dane[4].ToDecimal();
                    decimal wartZakMog = dane[5].ToDecimal();
                    // Whatever the names say, wartZak is the sum of fields 2 and 3 and wartZwr is
                    // the sum of fields 4 and 5. The same pairing carries into suDokZak and
                    // suDokZwr below.
                    decimal wartZak = wartZwrReg + wartZwrMog;
                    decimal wartZwr = wartZakReg + wartZakMog;
                    decimal wartZakWz = dane[6].ToDecimal();
                    decimal wartZwrWz = dane[7].ToDecimal();
                    decimal iloscSkasWz = dane[9].ToDecimal();
                    decimal iloscEZwr = dane[10].ToDecimal();
                    decimal procIl = 0;
                    // Example: ilZak 200, ilZwr 10 and iloscEZwr 5 give 15 / 200 * 100 = 7.50. A
                    // zero or negative ilZak leaves 0 instead of dividing.
                    if (ilZak > 0)
                        procIl = Math.Round((ilZwr + iloscEZwr) / ilZak * 100, 2);
                    decimal procZwrWart = 0;
                    // Example: wartZakWz 1000, wartZwrWz 40 and iloscSkasWz 10 give 5.00. A zero
                    // or negative base leaves 0.
                    if (wartZakWz > 0)
                        procZwrWart = Math.Round((wartZwrWz + iloscSkasWz) / wartZakWz * 100, 2);
                    string opiekun = dane[11];
                    suIlZak += ilZak;
                    suIlZwr += ilZwr;
                    suWartZak += wartZakReg;
                    suWartZak2 += wartZakMog;
                    suWartZwr += wartZwrReg;
                    suWartZwr2 += wartZwrMog;
                    suDokZak += wartZak;
                    suDokZwr += wartZwr;
                    suWartZakWz += wartZakWz;
                    suWartZwrWz += wartZwrWz;
                    suIlEZwr += iloscEZwr;
                    suIlSkas += iloscSkasWz;
                    // Only the last range's opiekun survives, and it is what the total row shows.
                    selText = opiekun;
                    // Detail child rows exist only in the monthly and FIKS modes. The plain mode
                    // shows and exports only the total row per contractor.
                    if(cbOkresy.Checked || cbSumujPoFiks.Checked)
                    {
                        #region okresy
                        wierszCsv = new List<object>();
                        ContainerListViewItem litem = null;
                        if (cbOkresy.Checked)
                        {
                            // Only the month number is passed, so the same month in two different
                            // years gets the same label.
                            litem = maksItem.Items.Add(CLOgolne.MiesiacSlownie(zakr[index].DataOd.Month));
                            wierszCsv.Add(row["SKROT"]);
                            wierszCsv.Add(CLOgolne.MiesiacSlownie(zakr[index].DataOd.Month));
                        }
                        else if (cbSumujPoFiks.Checked)
                        {
                            // In FIKS mode the monthly box is cleared and disabled, so there is
                            // one range and one child row per contractor under the group header.
                            litem = maksItem.Items.Add(row["SKROT"].ToString());
                            wierszCsv.Add(row["FIKS"]);
                            wierszCsv.Add(row["SKROT"]);
                        }
                        // The columns do not hold what the enum names suggest. For example, IL_ZAK
                        // shows field 6 and WART_ZAK shows field 0, so edit by position and keep
                        // the export order below in step.
                        litem.SubItems[(int)ColumnOrder.OPIEKUN].Text = opiekun;
                        litem.SubItems[(int)ColumnOrder.TRASA].Text = row["trasa"].ToString();
                        litem.SubItems[(int)ColumnOrder.IL_ZAK].Text = wartZakWz.ToString();
                        litem.SubItems[(int)ColumnOrder.IL_ZWR].Text = wartZwrWz.ToString();
                        litem.SubItems[(int)ColumnOrder.IL_ZWRPLUSWZ].Text = (wartZwrWz + iloscSkasWz).ToString();
                        litem.SubItems[(int)ColumnOrder.PROC_IL].Text = procZwrWart.ToString();
                        litem.SubItems[(int)ColumnOrder.LICZBA_FA].Text = wartZwrReg.ToString();
                        litem.SubItems[(int)ColumnOrder.LICZBA_PG].Text = wartZwrMog.ToString();
                        litem.SubItems[(int)ColumnOrder.LICZBA_FK].Text = wartZakReg.ToString();
                        litem.SubItems[(int)ColumnOrder.LICZBA_CS].Text = wartZakMog.ToString();
                        litem.SubItems[(int)ColumnOrder.IL_SKAS_WZ].Text = iloscSkasWz.ToString();
                        litem.SubItems[(int)ColumnOrder.DOK_ZAK].Text = wartZak.ToString();
                        litem.SubItems[(int)ColumnOrder.DOK_ZWR].Text = wartZwr.ToString();
                        litem.SubItems[(int)ColumnOrder.WART_ZAK].Text = ilZak.ToString("# ### ##0.00");
                        litem.SubItems[(int)ColumnOrder.WART_ZWR].Text = ilZwr.ToString("# ### ##0.00");
                        litem.SubItems[(int)ColumnOrder.WART_ZWRPLUSWZ].Text = (ilZwr + iloscEZwr).ToString("# ### ##0.00");
                        litem.SubItems[(int)ColumnOrder.PROC_ZWR_WART].Text = procIl.ToString("##0.00");

                        // These 17 values must stay in the same order as the export columns from
                        // Opiekun onward, or Rows.Add will put values under the wrong headers.
                        wierszCsv.AddRange(new object[]{
                            opiekun, 
                            row["trasa"].ToString(),
                            wartZakWz,
                            wartZwrWz,
                            wartZwrWz + iloscSkasWz,
                            procZwrWart,
                            wartZwrReg,
                            wartZwrMog,
                            wartZakReg,
                            wartZakMog,
                            iloscSkasWz,
                            wartZak,
                            wartZwr,
                            ilZak,
                            ilZwr,
                            ilZwr + iloscEZwr,
                            procIl});
                        tabEksport.Rows.Add(wierszCsv.ToArray());


                        #endregion
                    }
                }
                // podsumuj
                if (cbSumujPoFiks.Checked)
                {
                    if(p.Anuluj)
                        break;
                    // The group total is written only at the group's last included row. While the
                    // next included row has the same FIKS, sums keep growing under the same header
                    // item. The cancel check above is needed because this continue skips the one at
                    // the end of the loop.
                    int iNast = iKon + 1;
                    // The lookahead passes over rows that CzyPominac rejects, so skipped
                    // contractors inside a group do not cut it short. This relies on the FIKS sort
                    // done before the loop.
                    while (iNast < kontrah.Rows.Count && CzyPominac(kontrah.Rows[iNast]))
                        iNast++;
                    if(iNast < kontrah.Rows.Count)
                        if (row["FIKS"].ToString() == kontrah.Rows[iNast]["FIKS"].ToString())
                            continue;
                }
                // Totals are worked out from the summed amounts, not by averaging percentages.
                // Months of 10 returned out of 100 bought (10%) and 0 out of 300 (0%) give 10 /
                // 400 = 2.50, not 5.00.
                decimal wartZakRaz = 0;
                if (suIlZak > 0)
                    wartZakRaz= Math.Round((suIlZwr + suIlEZwr) /  suIlZak * 100, 2);
                decimal wartZwRaz = 0;
                if (suWartZakWz > 0)
                    wartZwRaz = Math.Round((suWartZwrWz + suIlSkas) / suWartZakWz * 100, 2);
                wierszCsv = new List<object>();
                if (cbSumujPoFiks.Checked)
                {
                    wierszCsv.Add(row["FIKS"]);
                    wierszCsv.Add("Razem");
                }
                else if (cbOkresy.Checked)
                {
                    wierszCsv.Add(row["SKROT"]);
                    wierszCsv.Add("Razem");
                }
                else
                {
                    wierszCsv.Add(row["SKROT"]);
                }
                // In FIKS mode maksItem is the group header, so its opiekun and trasa come from
                // the group's last included contractor.
                maksItem.SubItems[(int)ColumnOrder.OPIEKUN].Text = selText;
                maksItem.SubItems[(int)ColumnOrder.TRASA].Text = row["trasa"].ToString();
                maksItem.SubItems[(int)ColumnOrder.IL_ZAK].Text = suWartZakWz.ToString();
                maksItem.SubItems[(int)ColumnOrder.IL_ZWR].Text = suWartZwrWz.ToString();
                maksItem.SubItems[(int)ColumnOrder.IL_ZWRPLUSWZ].Text = (suWartZwrWz + suIlSkas).ToString();
                maksItem.SubItems[(int)ColumnOrder.PROC_IL].Text = wartZwRaz.ToString();
                maksItem.SubItems[(int)ColumnOrder.LICZBA_FA].Text = suWartZwr.ToString();
                maksItem.SubItems[(int)ColumnOrder.LICZBA_PG].Text = suWartZwr2.ToString();
                maksItem.SubItems[(int)ColumnOrder.LICZBA_FK].Text = suWartZak.ToString();
                maksItem.SubItems[(int)ColumnOrder.LICZBA_CS].Text = suWartZak2.ToString();
                maksItem.SubItems[(int)ColumnOrder.IL_SKAS_WZ].Text = suIlSkas.ToString();
                maksItem.SubItems[(int)ColumnOrder.DOK_ZAK].Text = suDokZak.ToString();
                maksItem.SubItems[(int)ColumnOrder.DOK_ZWR].Text = suDokZwr.ToString();
                maksItem.SubItems[(int)ColumnOrder.WART_ZAK].Text = suIlZak.ToString("# ### ##0.00");
                maksItem.SubItems[(int)ColumnOrder.WART_ZWR].Text = suIlZwr.ToString("# ### ##0.00");
                maksItem.SubItems[(int)ColumnOrder.WART_ZWRPLUSWZ].Text = (suIlZwr + suIlEZwr).ToString("# ### ##0.00");
                maksItem.SubItems[(int)ColumnOrder.PROC_ZWR_WART].Text = wartZakRaz.ToString("##0.00");

                // The order matches the detail rows, so total rows and detail rows line up under
                // the same export columns.
                wierszCsv.AddRange(new object[]{
                            selText, 
                            row["trasa"].ToString(),
                            suWartZakWz,
                            suWartZwrWz,
                            suWartZwrWz + suIlSkas,
                            wartZwRaz,
                            suWartZwr,
                            suWartZwr2,
                            suWartZak,
                            suWartZak2,
                            suIlSkas,
                            suDokZak,
                            suDokZwr,
                            suIlZak,
                            suIlZwr,
                            suIlZwr + suIlEZwr,
                            wartZakRaz});
                tabEksport.Rows.Add(wierszCsv.ToArray());

                // The cancel check comes after the row has been written, so the contractor in
                // progress is complete when the loop stops. EndUpdate below still runs after the
                // break.
                if (p.Anuluj)
                    break;
            }
            tvKontrah.EndUpdate();
            p.Zamknij();
        }


        /// <summary>
        /// Used only in FIKS mode. A row is skipped when its name contains "GPA ", "KEJ " or "FLT "
        /// (each with a trailing space), or when its FIKS is empty or starts with "-". A DBNull
        /// FIKS also gives an empty string and is skipped.
        /// </summary>
        private static bool CzyPominac(DataRow row)
        {
            string skrot = row["skrot"].ToString();
            string fiks = row["FIKS"].ToString();
            return skrot.IndexOf("GPA ") != -1 || skrot.IndexOf("KEJ ") != -1 ||
                skrot.IndexOf("FLT ") != -1 || string.IsNullOrEmpty(fiks) || fiks.StartsWith("-");
        }

        /// <summary>
        /// ExportDane holds the one DataSet from the last ZbudujListe call, filled by the last run.
        /// </summary>
        private void btnEksportXls_Click(object sender, EventArgs e)
        {
            ExportToXls();
        }

        /// <summary>
        /// Checking the box opens the chooser straight away. While it is checked, FIKS mode is
        /// cleared and disabled, because that mode needs the full contractor list.
        /// </summary>
        private void cbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            if (cbKontrahent.Checked)
            {
                edKontrahent.Enabled = true;
                btWyborKontrahenta.Enabled = true;
                ZaladujKontrahenta();
            }
            else
            {
                // Dropping the picked contractor makes the next run load all contractors again.
                kontrah = null;
                edKontrahent.Enabled = false;
                btWyborKontrahenta.Enabled = false;
            }
            cbSumujPoFiks.Checked = false;
            cbSumujPoFiks.Enabled = !cbKontrahent.Checked;
        }

        private void btWyborKontrahenta_Click(object sender, EventArgs e)
        {
            ZaladujKontrahenta();
        }

        /// <summary>
        /// A cancelled dialog returns without changing kontrah.
        /// </summary>
        private void ZaladujKontrahenta()
        {
            FmWyborKontr fwk = new FmWyborKontr(0);
            if (fwk.ShowDialog() != DialogResult.OK)
                return;
            edKontrahent.Text = fwk.ZwrocWybranegoKontrahenta().Skrot;
            // The one-row table has only the columns the report loop reads. DataRow lookups by
            // name ignore case when the name is unique, so "Skrot" and "Fiks" also answer to
            // "skrot", "SKROT" and "FIKS".
            kontrah = new DataTable();
            kontrah.Columns.Add("Skrot", typeof (string));
            kontrah.Columns.Add("kontr_id", typeof (int));
            kontrah.Columns.Add("trasa", typeof (string));
            kontrah.Columns.Add("Fiks", typeof (string));
            kontrah.Rows.Add(fwk.ZwrocWybranegoKontrahenta().Skrot, fwk.ZwrocWybranegoKontrahenta().Kontr_id,fwk.ZwrocWybranegoKontrahenta().Trasa_kod, fwk.ZwrocWybranegoKontrahenta().Fiks);
        }

        private void FmZakupyZwroty_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The monthly mode gives several ranges per contractor, so FIKS grouping is cleared and
        /// disabled while it is on.
        /// </summary>
        private void cbOkresy_CheckedChanged(object sender, EventArgs e)
        {
            cbSumujPoFiks.Checked = false;
            cbSumujPoFiks.Enabled = !cbOkresy.Checked;
        }

        /// <summary>
        /// Any change of the FIKS box clears the single-contractor and monthly boxes, and while
        /// FIKS mode is on it disables both of them and the chooser button.
        /// </summary>
        private void cbSumujPoFiks_CheckedChanged(object sender, EventArgs e)
        {
            cbKontrahent.Checked = false;
            cbOkresy.Checked = false;
            btWyborKontrahenta.Enabled = !cbSumujPoFiks.Checked;
            cbOkresy.Enabled = !cbSumujPoFiks.Checked;
            cbKontrahent.Enabled = !cbSumujPoFiks.Checked;
        }
    }
}
