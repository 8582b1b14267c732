/*
 * A two-tab report form. The sales tab runs _zwRaport.RaportDokumentyWgTras and shows the
 * resulting DataTable in tvRaport as one parent row per SYMBOL value, or per NAZWISKO_IMIE when
 * split by user, with value-weighted margin totals and a closing "Razem" row. The WZ tab runs a
 * delivery/route query and shows one parent per RouteName, keeping each document's sales numbers
 * in its row Tag. The calculate handlers store the chosen filters as header strings in fields, and
 * btEksport_Click writes them into the CSV, so an export always describes the last calculation.
 * Ctrl+B flips CLOgolne.NettoBrutto, and ZamienDane rewrites the numbers of the existing tree from
 * the cached dt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using SelroTro.Komponenty.TreeList;
using ProfiBiznesRynkowy.Dostawy.DTO;
using ProfiBiznesRynkowy.Dostawy.Queries.Queries;
using System.IO;


namespace SelroTro.Raporty
{
    public partial class FmDokumentyWgTras: Form
    {
        /// <summary>
        /// Shows messages chosen by number, such as the error when no delivery is selected.
        /// </summary>
        CLKomunikaty Teksty;
        /// <summary>
        /// Header strings such as "Filia: X" set by the calculate handlers and written to the CSV
        /// by btEksport_Click; an empty string means the filter was off, and its line is skipped.
        /// </summary>
        string filia = "";
        string trasa = "";
        string sposob_platnosci = "";
        string trasaWZ = "";
        string dolacz_dokumenty_kasowe = "";
        /// <summary>
        /// Set on each sales calculation and read by WczytajDane's helpers during Ctrl+B, so the
        /// tree is regrouped the same way it was built.
        /// </summary>
        bool czyPodzialNaUzytkownikow;
        /// <summary>
        /// Prefix "Trasa: " or "Użytkownik: " that the sales export writes in front of each group
        /// name.
        /// </summary>
        string trasa_uzyt = "";

        readonly ZWRaport _zwRaport;

        /// <summary>
        /// Branch ids mapped to display names; a non-admin user who picks no branch gets the query
        /// limited to these keys.
        /// </summary>
        Dictionary<int, string> _filieZUprawnieniem;
        /// <summary>
        /// Delivery id mapped to an int that UstawCB decodes into seven day flags; SlownikDostaw
        /// maps the same ids to names.
        /// </summary>
        Dictionary<int, int> SlownikDniDostaw = new Dictionary<int, int>();
        Dictionary<int, string> SlownikDostaw = new Dictionary<int, string>();
        /// <summary>
        /// The last sales query result. The Ctrl+B handler and ZamienDane read it, so it must match
        /// what tvRaport shows. It starts empty, so Ctrl+B does nothing before the first
        /// calculation.
        /// </summary>
        DataTable dt = new DataTable();

        /// <summary>
        /// Binds each combo to a dictionary through a BindingSource, with Key as the value and
        /// Value as the text. SlownikDostaw and SlownikDniDostaw must be loaded before UstawCB
        /// runs, because it reads both.
        /// </summary>
        public FmDokumentyWgTras()
        {
            InitializeComponent();
            Teksty = new CLKomunikaty();
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem("RZS");
           
            cbFilia.DataSource = new BindingSource(_filieZUprawnieniem, null);
            cbFilia.DisplayMember = "Value";
            cbFilia.ValueMember = "Key";

            cbTrasa.DataSource = new BindingSource(Trasy.ZwrocSlownikDoCombo(), null);
            cbTrasa.DisplayMember = "Value";
            cbTrasa.ValueMember = "Key";

            cbSposobPlatnosci.DataSource = new BindingSource(SposobPlatnosci.ZwrocNazwySposobyPlatnosci(), null);
            cbSposobPlatnosci.DisplayMember = "Value";
            cbSposobPlatnosci.ValueMember = "Key";

            SlownikDostaw = Dostawy.ZwrocSlownikDoCombo();
            
            cbTrasaWZ.DataSource = new BindingSource(Trasy.ZwrocSlownikDoCombo(), null);
            cbTrasaWZ.DisplayMember = "Value";
            cbTrasaWZ.ValueMember = "Key";

            SlownikDniDostaw = Dostawy.ZwrocSlowniDniDostaw();

            // Fills cbDostawy for the default WZ date range.
            UstawCB();

            _zwRaport = new ZWRaport();
            Text = "Raport dokumentów wg tras";
        }

        private void butZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chbTrasa_CheckedChanged(object sender, EventArgs e)
        {
            cbTrasa.Enabled = chbTrasa.Checked;
        }

        private void chbSposobPlatnosci_CheckedChanged(object sender, EventArgs e)
        {
            cbSposobPlatnosci.Enabled = chbSposobPlatnosci.Checked;
        }

        private void chbFilia_CheckedChanged(object sender, EventArgs e)
        {
            cbFilia.Enabled = chbFilia.Checked;
        }

        #region zmiana nazw
        /// <summary>
        /// Renames the headers of the amount column (2) and the margin amount column (7) to match
        /// CLOgolne.NettoBrutto. The indexes assume the column order built by ZaladujKolumny.
        /// </summary>
        private void ZamienNazwy()
        {
            if (CLOgolne.NettoBrutto)
            {
                tvRaport.Columns[2].Text = "Suma / Wartość Netto";
                tvRaport.Columns[7].Text = "Marża Netto";
            }
            else
            {
                tvRaport.Columns[2].Text = "Suma / Wartość Brutto";
                tvRaport.Columns[7].Text = "Marża Brutto";
            }
        }
        #endregion

        #region załadowanie danych
        /// <summary>
        /// Rebuilds the eight sales columns. Every other method uses these indexes: 0 group, 1
        /// number, 2 value, 3 payment, 4 contractor, 5 issue date, 6 margin %, 7 margin amount. The
        /// header texts follow NettoBrutto at the time of the call.
        /// </summary>
        private void ZaladujKolumny(bool czyPodzialNaUzytkownikow)
        {
            tvRaport.Columns.Clear();

            if (czyPodzialNaUzytkownikow)
                tvRaport.Columns.Add("Użytkownik", 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            else
                tvRaport.Columns.Add("Trasa", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;

            tvRaport.Columns.Add("Numer dokumentu", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.String;

            if (CLOgolne.NettoBrutto)
                tvRaport.Columns.Add("Suma / Wartość Netto", 150, ContentAlignment.MiddleRight).SortDataType = SortDataType.Decimal;
            else
                tvRaport.Columns.Add("Suma / Wartość Brutto", 150, ContentAlignment.MiddleRight).SortDataType = SortDataType.Decimal;

            tvRaport.Columns.Add("Sposób płatności", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvRaport.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvRaport.Columns.Add("Data wystawienia", 140, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;
            tvRaport.Columns.Add("Marża %", 120, ContentAlignment.MiddleRight).SortDataType = SortDataType.Decimal;

            if (CLOgolne.NettoBrutto)
                tvRaport.Columns.Add("Marża Netto", 120, ContentAlignment.MiddleRight).SortDataType = SortDataType.Decimal;
            else
                tvRaport.Columns.Add("Marża Brutto", 120, ContentAlignment.MiddleRight).SortDataType = SortDataType.Decimal;
        }

        /// <summary>
        /// Four WZ columns: 0 route, 1 WZ number, 2 contractor, 3 issue date, filled in this order
        /// by WczytajDaneWz.
        /// </summary>
        private void ZaladujKolumnyWZ()
        {
            tvRaportWZ.Columns.Clear();
            tvRaportWZ.Columns.Add("Trasa", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvRaportWZ.Columns.Add("Numer dokumentu", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.String;
            tvRaportWZ.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleCenter).SortDataType = SortDataType.String;
            tvRaportWZ.Columns.Add("Data wystawienia", 140, ContentAlignment.MiddleCenter).SortDataType = SortDataType.DateTime;
        }

        /// <summary>
        /// Walks dt in order. The first time a group key appears, it adds a parent (Tag = 1) whose
        /// totals cover every row of dt with that key. Each row then becomes a child of the most
        /// recently added parent, so rows with the same key must come together in dt. A "Razem" row
        /// with the grand totals is added last.
        /// </summary>
        private void WczytajDane(DataTable dt, bool czyPodzialNaUzytkownikow, bool czyZmianaNettoBrutto = false)
        {
            tvRaport.BeginUpdate();

            tvRaport.ResetFilter(true);
            tvRaport.Items.Clear();

            ContainerListViewItem item1 = null;

            // Keys that already have a parent row; this local hides the field of the same name.
            List<string> trasa_uzyt = new List<string>();

            decimal sumaMarzaProcentowa = 0;
            decimal sumaWartosc = 0;
            decimal sumaMarzaCalkowitaKwotowa = 0;

            foreach (DataRow dr in dt.Rows)
            {

                String t_u;
                if (czyPodzialNaUzytkownikow)
                    t_u = dr["NAZWISKO_IMIE"].ToString();
                else
                    t_u = dr["SYMBOL"].ToString();

                if (!trasa_uzyt.Contains(t_u))
                {
                    trasa_uzyt.Add(t_u);
                    item1 = tvRaport.Items.Add("");
                    item1.SubItems[0].Text = t_u;
                    item1.Tag = 1;

                    if (czyPodzialNaUzytkownikow)
                    {
                        var m = (from r in dt.AsEnumerable()
                                 where r.Field<string>("NAZWISKO_IMIE") == t_u
                                 select r.Field<decimal>("Marza")).Sum();
                        item1.SubItems[6].Text = m.ToString("### ### ##0.00");

                        decimal total = 0;
                        decimal marzaRazem = 0;
                        decimal marzaRazemProcent = 0;
                        var qq = (from r in dt.AsEnumerable()
                                  where r.Field<string>("NAZWISKO_IMIE") == t_u
                                  select r);
                        foreach (DataRow diff in qq)
                        {
                            decimal brutto = ZmienCeneNettoBrutto(diff, CLOgolne.NettoBrutto);
                            decimal marza = diff.Field<decimal>("Marza");
                            // Group margin is weighted by value. For example, 200 at 10% and 100
                            // at 40% give 20 + 40 = 60 on a total of 300, so the group shows
                            // 20.00%.
                            marzaRazem += ((marza * brutto) / 100);
                            if (marzaRazem == 0)
                                marza = 0;
                            total += brutto;
                        }

                        // A group whose total is zero keeps 0%, so there is no division by zero.
                        if (total != 0)
                            marzaRazemProcent = 100 * marzaRazem / total;

                        item1.SubItems[2].Text = total.ToString("### ### ##0.00");
                        item1.SubItems[6].Text = marzaRazemProcent.ToString("### ### ##0.00");
                        item1.SubItems[7].Text = marzaRazem.ToString("### ### ##0.00");
                    }
                    else if (String.IsNullOrEmpty(t_u))
                    {
                        // Field<string> returns null for DBNull, while ToString gave "", so this
                        // branch gathers the rows whose Symbol is missing.
                        var qq = (from r in dt.AsEnumerable()
                                  where r.Field<string>("Symbol") == null
                                  select r);
                        decimal total = 0;
                        decimal marzaRazem = 0;
                        decimal marzaRazemProcent = 0;
                        foreach (DataRow diff in qq)
                        {
                            decimal brutto = ZmienCeneNettoBrutto(diff, CLOgolne.NettoBrutto);
                            decimal marza = diff.Field<decimal>("Marza");
                            marzaRazem += ((marza * brutto) / 100);
                            if (marzaRazem == 0)
                                marza = 0;
                            total += brutto;
                        }

                        if (total != 0)
                            marzaRazemProcent = 100 * marzaRazem / total;

                        item1.SubItems[2].Text = total.ToString("### ### ##0.00");
                        item1.SubItems[6].Text = marzaRazemProcent.ToString("### ### ##0.00");
                        item1.SubItems[7].Text = marzaRazem.ToString("### ### ##0.00");
                    }
                    else
                    {
                        var qq = (from r in dt.AsEnumerable()
                                  where r.Field<string>("Symbol") == t_u
                                  select r);
                        decimal total = 0;
                        decimal marzaRazem = 0;
                        decimal marzaRazemProcent = 0;
                        foreach (DataRow diff in qq)
                        {
                            decimal brutto = ZmienCeneNettoBrutto(diff, CLOgolne.NettoBrutto);
                            decimal marza = diff.Field<decimal>("Marza");
                            marzaRazem += ((marza * brutto) / 100);
                            if (marzaRazem == 0)
                                marza = 0;
                            total += brutto;
                        }

                        if (total != 0)
                            marzaRazemProcent = 100 * marzaRazem / total;


                        item1.SubItems[2].Text = total.ToString("### ### ##0.00");
                        item1.SubItems[6].Text = marzaRazemProcent.ToString("### ### ##0.00");
                        item1.SubItems[7].Text = marzaRazem.ToString("### ### ##0.00");
                    }
                }

                // Attaches the row to item1, the parent created for the latest new key.
                ContainerListViewItem item2 = item1.Items.Add("");
                item2.SubItems[1].Text = dr["NUMER"].ToString();

                // Netto when NettoBrutto is true, otherwise BRUTTO.
                decimal wartoscNB = ZmienCeneNettoBrutto(dr, CLOgolne.NettoBrutto);
                
                item2.SubItems[2].Text = wartoscNB.ToString("### ### ##0.00");
                item2.SubItems[3].Text = dr["SPOSOB_PLATNOSCI"].ToString();
                item2.SubItems[4].Text = dr["SKROT"].ToString();
                item2.SubItems[5].Text = dr["DATA_WYSTAWIENIA"].ToString();

                sumaWartosc += wartoscNB;

                decimal marzaWiersza;
                marzaWiersza = Decimal.MinValue;
                decimal sumaMarzyCalkowitaKwotowa = 0;
                // On a parse failure TryParse sets the value to 0, so the MinValue start never
                // reaches the display.
                decimal.TryParse(dr["marza"].ToString(), out marzaWiersza);

                item2.SubItems[6].Text = marzaWiersza.ToString("### ### ##0.00");

                // The row's margin amount: for example, a value of 250.00 with a margin of 12
                // gives 30.00.
                sumaMarzyCalkowitaKwotowa = (wartoscNB * marzaWiersza) / 100;

                item2.SubItems[7].Text = sumaMarzyCalkowitaKwotowa.ToString("### ### ##0.00");

                sumaMarzaCalkowitaKwotowa += sumaMarzyCalkowitaKwotowa;

                item1.Expand();
            }
            // The "Razem" row is added only when there are rows. It gets no Tag, which lets the
            // export skip it and lets WyznaczWierszPodsumowujacy find it as the last item.
            if (dt.Rows.Count > 0)
            {
                item1 = tvRaport.Items.Add("");
                item1.SubItems[0].Text = "Razem";
                item1.SubItems[2].Text = sumaWartosc.ToString("### ### ##0.00");
                // Weighted like the groups: the sum of margin amounts divided by the sum of
                // values, as a percentage.
                if (sumaWartosc != 0)
                    sumaMarzaProcentowa = ((100 * sumaMarzaCalkowitaKwotowa) / sumaWartosc);
                item1.SubItems[6].Text = sumaMarzaProcentowa.ToString("### ### ##0.00");
                item1.SubItems[7].Text = sumaMarzaCalkowitaKwotowa.ToString("### ### ##0.00");
            }

            if (tvRaport.FirstVisibleItem != null)
            {
                tvRaport.FirstVisibleItem.Selected = true;
            }

            tvRaport.EndUpdate();
        }

        /// <summary>
        /// Parses through ToString in the current culture, so a DBNull value (giving "") throws
        /// FormatException.
        /// </summary>
        private decimal ZmienCeneNettoBrutto(DataRow dr, bool czyZamianaCeny)
        {
            if (czyZamianaCeny)
                return decimal.Parse(dr["Netto"].ToString());
            return decimal.Parse(dr["BRUTTO"].ToString());
        }

        #endregion

        /// <summary>
        /// Sets Checked on each item reached through FirstVisibleItem/NextVisibleItem.
        /// </summary>
        private void btZaznacz_Click(object sender, EventArgs e)
        {
            for (ContainerListViewItem item = tvRaport.FirstVisibleItem; item != null; item = item.NextVisibleItem)
            {
                item.CheckBoxState = CheckState.Checked;
            }
        }

        private void btOdznacz_Click(object sender, EventArgs e)
        {
            for (ContainerListViewItem item = tvRaport.FirstVisibleItem; item != null; item = item.NextVisibleItem)
            {
                item.CheckBoxState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Writes the checked rows of the selected tab to a CSV. On the WZ tab a delivery must be
        /// selected, because the header looks up its name in SlownikDostaw. An empty path from
        /// Export_SciezkaCSV ends the export without writing.
        /// </summary>
        private void btEksport_Click(object sender, EventArgs e)
        {
            if (tc.SelectedTab == tpWZ && cbDostawy.SelectedValue == null)
            {
                Teksty.Blad(523);
                return;
            }
            CLExport Export = new CLExport();
            string SCsv = Export.Export_SciezkaCSV("", true);
            if (String.IsNullOrEmpty(SCsv)) return;
            StreamWriter MojPlik;
            string linia;
            if (tc.SelectedTab == tpSp)
            {
                // Overwrites any existing file, in Encoding.Default (the system ANSI code page).
                MojPlik = new StreamWriter(SCsv, false, Encoding.Default);

                linia = "Raprot dokumentów wg tras";
                MojPlik.WriteLine(linia);
                linia = "Data od " + edDataOd.Value.ToShortDateString() + " do " + edDataDo.Value.ToShortDateString(); ;

                MojPlik.WriteLine(linia);

                // These header lines come from the last calculation, not from the current checkbox
                // states.
                if (filia.Length != 0)
                {
                    linia = filia;
                    MojPlik.WriteLine(linia);
                }

                if (trasa.Length != 0)
                {
                    linia = trasa;
                    MojPlik.WriteLine(linia);
                }

                if (sposob_platnosci.Length != 0)
                {
                    linia = sposob_platnosci;
                    MojPlik.WriteLine(linia);
                }

                if (dolacz_dokumenty_kasowe.Length != 0)
                {
                    linia = dolacz_dokumenty_kasowe;
                    MojPlik.WriteLine(linia);
                }

                linia = "";
                MojPlik.WriteLine(linia);

                // Seven fields, in the order of tree columns 1 to 7.
                linia = "Numer dokumentu;Wartość brutto;Sposób płatności;Kontahent;Data wystawienia;Marża %;Marża";

                MojPlik.WriteLine(linia);
                linia = "";
                MojPlik.WriteLine(linia);

                decimal total = 0;
                decimal totalMarza = 0;

                foreach (ContainerListViewItem items1 in tvRaport.Items)
                {
                    // Only sales parents carry a Tag, so the untagged "Razem" row is left out and
                    // the file's own total is written at the end.
                    if (items1.Tag != null)
                    {
                        // Indeterminate means some children are checked, so the group is written
                        // with only those children.
                        if (items1.CheckBoxState == CheckState.Indeterminate
                            || items1.CheckBoxState == CheckState.Checked)
                        {
                            linia = trasa_uzyt + items1.SubItems[0].Text;
                            MojPlik.WriteLine(linia);

                            decimal totalTrasa = 0;
                            decimal totalMarzaTrasa = 0;
                            decimal marzaRazemTrasaProcentowa = 0;
                            foreach (ContainerListViewItem itemChild in items1.Items)
                            {
                                decimal marza = 0;
                                if (itemChild.CheckBoxState == CheckState.Checked)
                                {

                                    // The "### ### ##0.00" format puts spaces in the text, so they
                                    // are removed before it is parsed back. Sums are therefore
                                    // built from the two-decimal displayed values.
                                    if (decimal.TryParse(itemChild.SubItems[6].Text.Replace(" ", ""), out marza))
                                    {
                                        decimal cenaNettoBrutto = itemChild.SubItems[2].ToDecimal();
                                        totalMarzaTrasa += ((marza * cenaNettoBrutto) / 100);
                                        if (totalMarzaTrasa == 0)
                                            marza = 0;
                                        totalTrasa += cenaNettoBrutto;
                                    }
                                    linia = itemChild.SubItems[1].Text + ";" + itemChild.SubItems[2].Text.Replace(" ", "") + ";"
                                                 + itemChild.SubItems[3].Text + ";" + itemChild.SubItems[4].Text + ";"
                                                 + itemChild.SubItems[5].Text + ";" + itemChild.SubItems[6].Text + ";"
                                                 + itemChild.SubItems[7].Text + ";";
                                    MojPlik.WriteLine(linia);

                                }
                                // Recomputed after each child; the value left after the loop is
                                // the one used in the group line.
                                if (totalTrasa != 0)
                                    marzaRazemTrasaProcentowa = 100 * totalMarzaTrasa / totalTrasa;
                            }
                            // The four semicolons leave fields 3 to 5 empty, so the total lines up
                            // under the value column and the percentage under "Marża %".
                            linia = "Suma: ;" + totalTrasa.ToString("### ### ##0.00") + ";;;;" + marzaRazemTrasaProcentowa.ToString("### ### ##0.00") + ";" + totalMarzaTrasa.ToString("### ### ##0.00");

                            totalMarza += totalMarzaTrasa;
                            total += totalTrasa;

                            MojPlik.WriteLine(linia);
                            linia = "";
                            MojPlik.WriteLine(linia);
                        }
                    }
                }
                // Weighted grand margin over the checked children only; 0 when nothing was
                // exported.
                decimal totalProcentowa = 0;
                if (total != 0)
                    totalProcentowa = ((100 * totalMarza) / total);
                linia = "Razem: ;" + total.ToString("### ### ##0.00") + ";;;;" + totalProcentowa.ToString("### ### ##0.00") + ";" + totalMarza.ToString("### ### ##0.00");
                MojPlik.WriteLine(linia);

                MojPlik.Close();
                Teksty.Informacja(1028);
            }
            else if (tc.SelectedTab == tpWZ)
            {
                MojPlik = new StreamWriter(SCsv, false, Encoding.Default);

                linia = "Raprot dokumentów wg tras";
                MojPlik.WriteLine(linia);
                linia = "Data od " + edDataOdWZ.Value.ToShortDateString() + " do " + edDataDoWZ.Value.ToShortDateString(); ;

                MojPlik.WriteLine(linia);

                // The cast is safe only because of the null check at the top of the method.
                linia = "Dostawa: " + SlownikDostaw[(int)cbDostawy.SelectedValue];
                MojPlik.WriteLine(linia);
                
                if (trasaWZ.Length != 0)
                {
                    linia = trasaWZ;
                    MojPlik.WriteLine(linia);
                }

                linia = "";
                MojPlik.WriteLine(linia);

                linia = "Numer dokumentu;Kontahent;Data wystawienia;";

                MojPlik.WriteLine(linia);
                linia = "";
                MojPlik.WriteLine(linia);

                // WZ parents have an empty-string Tag and there is no summary row, so no Tag check
                // is needed.
                foreach (ContainerListViewItem items1 in tvRaportWZ.Items)
                {
                    if (items1.CheckBoxState == CheckState.Indeterminate
                        || items1.CheckBoxState == CheckState.Checked)
                    {
                        linia = "Trasa: " + items1.SubItems[0].Text;
                        MojPlik.WriteLine(linia);

                        foreach (ContainerListViewItem itemChild in items1.Items)
                        {
                            if (itemChild.CheckBoxState == CheckState.Checked)
                            {
                                linia = itemChild.SubItems[1].Text + ";" + itemChild.SubItems[2].Text + ";"
                                        + itemChild.SubItems[3].Text + ";";
                                MojPlik.WriteLine(linia);

                            }
                        }
                        linia = "";
                        MojPlik.WriteLine(linia);
                    }
                }
                MojPlik.Close();
                Teksty.Informacja(1028);
            }
        }

        private void chbTrasaWZ_CheckedChanged(object sender, EventArgs e)
        {
            cbTrasaWZ.Enabled = chbTrasaWZ.Checked;
        }

        #region jeżeli jest dostawa na dziś
        /// <summary>
        /// Returns seven flags with a 1 at the weekday's index, from Monday = 0 to Sunday = 6,
        /// matching the English names from DayOfWeek.ToString. Any other string gives all zeros.
        /// </summary>
        private int[] DajDzien(string dzien)
        {
            int[] tablica = new int[7];
            switch (dzien)
            {
                case "Monday":
                    tablica[0] = 1;
                    break;
                case "Tuesday":
                    tablica[1] = 1;
                    break;
                case "Wednesday":
                    tablica[2] = 1;
                    break;
                case "Thursday":
                    tablica[3] = 1;
                    break;
                case "Friday":
                    tablica[4] = 1;
                    break;
                case "Saturday":
                    tablica[5] = 1;
                    break;
                case "Sunday":
                    tablica[6] = 1;
                    break;

            }
            return tablica;
        }
        #endregion

        /// <summary>
        /// Builds one parent per RouteName. Within a route, rows with the same DocumentId merge
        /// into one child, whose Tag collects the sales document numbers separated by commas. For
        /// example, rows (DocumentId 5, "A") and (5, "B") give one child with Tag "A, B".
        /// </summary>
        public void WczytajDaneWz()
        {
            FmProgressMaly Progres = new FmProgressMaly();
            Progres.Pokaz();
            tvRaportWZ.BeginUpdate();

            tvRaportWZ.ResetFilter(true);
            tvRaportWZ.Items.Clear();

            foreach (var key in QueryDokumentyWz().GroupBy(x=>x.RouteName))
            {
                var n1 = tvRaportWZ.Items.Add("");
                n1.SubItems[0].Text = key.Key;
                // A non-null Tag, so selecting a route row shows empty text instead of failing in
                // tvRaportWZ_SelectedItemsChanged.
                n1.Tag = "";

                // Created fresh for each route, so a DocumentId that appears under two routes
                // becomes a child under each.
                var resultDictionary = new Dictionary<int, ContainerListViewItem>();
                foreach (var row in key)
                {
                    ContainerListViewItem existingEntry;
                    if (resultDictionary.TryGetValue(row.DocumentId, out existingEntry))
                    {
                        existingEntry.Tag = string.Format("{0}, {1}", existingEntry.Tag, row.SalesDocumentNumber);
                    }
                    else
                    {
                        var nn = n1.Items.Add("");
                        nn.SubItems[1].Text = row.WarehouseDocumentNumber;
                        nn.SubItems[2].Text = row.ContractorShort;
                        nn.SubItems[3].Text = row.IssueDate.ToString(CultureInfo.InvariantCulture);
                        // Keeps every child Tag non-null for the ToString call in the selection
                        // handler.
                        nn.Tag = row.SalesDocumentNumber ?? string.Empty;
                        resultDictionary.Add(row.DocumentId, nn);
                        n1.Expand();
                    }
                }
            }

            if (tvRaportWZ.FirstVisibleItem != null)
            {
                tvRaportWZ.FirstVisibleItem.Selected = true;
            }

            tvRaportWZ.EndUpdate();
            Progres.Zamknij();
        }

        /// <summary>
        /// Builds the query from the WZ controls; RouteId is 0 when the route box is unchecked. The
        /// cast of cbDostawy.SelectedValue throws when it is null, so callers check it first.
        /// </summary>
        private DocumentsWzByRouteQueryResultItem[] QueryDokumentyWz()
        {
            var query = new DocumentsWzByRoutesQuery()
                            {
                                DateFrom = edDataOdWZ.Value,
                                DateTo = edDataDoWZ.Value,
                                DeliveryId = (int)cbDostawy.SelectedValue,
                                RouteId = chbTrasaWZ.Checked ? (int)cbTrasaWZ.SelectedValue : 0
                            };

            return _zwRaport.ZwrocDokumentyWzWgTras(query);
        }

        /// <summary>
        /// For each day from edDataOdWZ to edDataDoWZ, it compares that weekday's flags with each
        /// delivery's value, converted by CLOgolne.DecimalToBase(value, 2, 7) and reversed,
        /// position by position. Any delivery with a 1 on a matching weekday is offered once in
        /// cbDostawy.
        /// </summary>
        private void UstawCB()
        {
            // Days counts whole days and drops any remainder. From Monday 10:00 to Wednesday 09:00
            // it gives 1, so only Monday and Tuesday are checked. A reversed range gives no days
            // and an empty combo.
            TimeSpan span = edDataDoWZ.Value - edDataOdWZ.Value;

            Dictionary<int, string> nowy_slownik = new Dictionary<int, string>();

            for (int i = 0; i <= span.Days; i++)
            {
                var data = edDataOdWZ.Value;
                data = data.AddDays(i);

                int[] DzienZOdpowiedzi = new int[7];
                DzienZOdpowiedzi = DajDzien(data.DayOfWeek.ToString());
                int[] dzien = null;
                foreach (var keyDzien in SlownikDniDostaw)
                {
                    dzien = CLOgolne.DecimalToBase(keyDzien.Value, 2, 7);
                    Array.Reverse(dzien);
                    for (int j = 0; j < dzien.Length; j++)
                    {
                        // The ContainsKey test keeps a delivery that matches several days from
                        // being added twice.
                        if (dzien[j] == DzienZOdpowiedzi[j] && DzienZOdpowiedzi[j]==1 && nowy_slownik.ContainsKey(keyDzien.Key)==false)
                        {
                            nowy_slownik.Add(keyDzien.Key, SlownikDostaw[keyDzien.Key]);
                        }
                    }
                }
            }
            if (nowy_slownik.Count != 0)
            {
                cbDostawy.DataSource = new BindingSource(nowy_slownik, null);
                cbDostawy.DisplayMember = "Value";
                cbDostawy.ValueMember = "Key";
            }
            else
            {
                // With no matching delivery, SelectedValue becomes null, and the WZ calculate and
                // export handlers stop on that.
                cbDostawy.DataSource = new BindingSource(null, null);
            }
        }

        /// <summary>
        /// Shows the first selected row's Tag: the collected sales numbers for a document, or empty
        /// text for a route.
        /// </summary>
        private void tvRaportWZ_SelectedItemsChanged(object sender, EventArgs e)
        {
            if (tvRaportWZ.SelectedItems.Count != 0)
                tbDokumentySprzedazy.Text = tvRaportWZ.SelectedItems[0].Tag.ToString();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            for (ContainerListViewItem item = tvRaportWZ.FirstVisibleItem; item != null; item = item.NextVisibleItem)
            {
                item.CheckBoxState = CheckState.Checked;
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            for (ContainerListViewItem item = tvRaportWZ.FirstVisibleItem; item != null; item = item.NextVisibleItem)
            {
                item.CheckBoxState = CheckState.Unchecked;
            }
        }

        private void edDataOdWZ_ValueChanged(object sender, EventArgs e)
        {
            UstawCB();
        }

        private void edDataDoWZ_ValueChanged(object sender, EventArgs e)
        {
            UstawCB();
        }

        /// <summary>
        /// Reads each filter, stores its header string for the export, runs the query, then
        /// rebuilds the columns before the rows, because WczytajDane writes the cells by column
        /// index.
        /// </summary>
        private void btObliczSprzedaz_Click(object sender, EventArgs e)
        {
            FmProgressMaly Progres = new FmProgressMaly();
            Progres.Pokaz();

            #region filie
            int[] filie = null;

            filia = "";
            if (chbFilia.Checked)
            {
                // A single checked branch; an admin with no branch checked leaves filie null.
                filie = new int[] { (int)cbFilia.SelectedValue };
                filia = "Filia: " + (CLListaFilii.ZwrocSlownikIdSkrot()[(int)cbFilia.SelectedValue]);
            }
            else
            {
                if (!CLUzytkownik.Uzytkownik.Admin)
                    filie = _filieZUprawnieniem.Keys.ToArray();
            }
            #endregion

            #region trasa

            // This local holds the id sent to the query, while this.trasa holds the header text.
            int trasa = 0;
            this.trasa = "";
            if (chbTrasa.Checked)
            {
                trasa = (int)cbTrasa.SelectedValue;
                this.trasa = "Trasa: " + (Trasy.ZwrocSlownikDoCombo()[(int)cbTrasa.SelectedValue]);
            }
            #endregion

            #region sposob płatności
            int sposob_platnosci = 0;
            this.sposob_platnosci = "";
            if (chbSposobPlatnosci.Checked)
            {
                sposob_platnosci = (int)cbSposobPlatnosci.SelectedValue;
                this.sposob_platnosci = "Sposób płatności: " + (SposobPlatnosci.ZwrocNazwySposobyPlatnosci()[(int)cbSposobPlatnosci.SelectedValue]);
            }
            #endregion

            #region dołączenie dokumentów kasowych
            dolacz_dokumenty_kasowe = "";
            bool czyZwrocDokumentyKasowe = false;
            czyZwrocDokumentyKasowe = chbDolaczDokumentyKasowe.Checked;
            if (czyZwrocDokumentyKasowe)
            {
                dolacz_dokumenty_kasowe = "Dokumenty kasowe: TAK";
            }

            #endregion

            #region użytkownik

            trasa_uzyt = "Trasa: ";
            czyPodzialNaUzytkownikow = chbPodzialNaUzytkownikow.Checked;

            if (czyPodzialNaUzytkownikow)
                trasa_uzyt = "Użytkownik: ";

            #endregion

            // Replaces the cached dt that Ctrl+B and ZamienDane read later.
            dt = _zwRaport.RaportDokumentyWgTras(edDataOd.Value, edDataDo.Value, filie, trasa, sposob_platnosci, czyZwrocDokumentyKasowe, czyPodzialNaUzytkownikow);

            ZaladujKolumny(czyPodzialNaUzytkownikow);
            WczytajDane(dt, czyPodzialNaUzytkownikow);
            Progres.Zamknij();
        }

        /// <summary>
        /// Requires a selected delivery, clears the sales-number box, stores the route header,
        /// loads the tree, then checks every visible row so a direct export includes everything.
        /// </summary>
        private void btObliczWz_Click(object sender, EventArgs e)
        {
            if (cbDostawy.SelectedValue == null)
            {
                Teksty.Blad(523);
                return;
            }
            tbDokumentySprzedazy.Text = "";
            trasaWZ = "";
            if (chbTrasaWZ.Checked)
            {
                trasaWZ = "Trasa: " + (Trasy.ZwrocSlownikDoCombo()[(int)cbTrasaWZ.SelectedValue]);
            }
            ZaladujKolumnyWZ();
            WczytajDaneWz();
            toolStripButton1_Click(null, null);
        }

        #region klawisze szybkiego dostępu
        /// <summary>
        /// Escape closes the form. Ctrl+B on the sales tab, once data exists, flips the shared
        /// NettoBrutto flag, renames the headers and recomputes the amounts from dt without
        /// querying again.
        /// </summary>
        private void tc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                butZamknij_Click(null, null);
            }
            else if (tc.SelectedTab == tpSp
                && e.KeyCode == Keys.B && e.Control)
            {
                if (dt.Rows.Count != 0)
                {
                    CLOgolne.NettoBrutto = !CLOgolne.NettoBrutto;
                    ZamienNazwy();
                    ZamienDane(dt);
                }
            }
        }

        #endregion

        /// <summary>
        /// Lazily selects the rows of the field dt whose column equals t_u; a null t_u matches rows
        /// where the column is DBNull.
        /// </summary>
        EnumerableRowCollection<DataRow> KolekcjaDataRow(string field, string t_u)
        {
            return (from r in dt.AsEnumerable()
                    where r.Field<string>(field) == t_u
                    select r);
        }

        /// <summary>
        /// Acts only on the first occurrence of a key and records it in trasa_uzyt. It recomputes
        /// that parent's totals over all rows of the group, using the same key rules as
        /// WczytajDane.
        /// </summary>
        private void WyznaczDrzewo(string t_u, int indexOf, DataRow dr, List<string> trasa_uzyt)
        {
            if (!trasa_uzyt.Contains(t_u))
            {
                trasa_uzyt.Add(t_u);

                if (czyPodzialNaUzytkownikow)
                {
                    var wszystkieWiersze = KolekcjaDataRow("NAZWISKO_IMIE", t_u);

                    var sumaMarza = (from r in wszystkieWiersze
                                     select r.Field<decimal>("Marza")).Sum();
                    tvRaport.Items[indexOf].SubItems[6].Text = sumaMarza.ToString("### ### ##0.00");

                    ZaktualizacujDane(indexOf, wszystkieWiersze, dr);
                }
                else
                {
                    if (String.IsNullOrEmpty(t_u))
                    {
                        var wszystkieWiersze = KolekcjaDataRow("Symbol", null);

                        ZaktualizacujDane(indexOf, wszystkieWiersze, dr);
                    }
                    else
                    {
                        var wszystkieWiersze = KolekcjaDataRow("Symbol", t_u);

                        ZaktualizacujDane(indexOf, wszystkieWiersze, dr);
                    }
                }
            }
        }

        private string CzyPodzialNaUzytkownika(DataRow dr)
        {
            if (czyPodzialNaUzytkownikow)
                return dr["NAZWISKO_IMIE"].ToString();
            else
                return dr["SYMBOL"].ToString();
        }

        /// <summary>
        /// True when the current row's parent differs from the previous row's, which restarts the
        /// child counter in ZamienDane.
        /// </summary>
        private bool SprawdzenieCzyRodzicDrzewaZostalZmieniony(int indeksRodzicaDrzewa, int tempIndeks)
        {
            return indeksRodzicaDrzewa != tempIndeks;
        }

        /// <summary>
        /// Returns the first top-level item whose Text equals the row's value at the given column
        /// position, or null.
        /// </summary>
        private ContainerListViewItem WyciagnijDzieckoZDrzewa(DataRow dr, int index)
        {
            return tvRaport.Items.ToList().Where(w => dr.ItemArray[index].ToString() == w.Text).FirstOrDefault();
        }

        /// <summary>
        /// Walks dt in the order WczytajDane used, finds each row's parent by text, and counts its
        /// position within that parent, so the k-th row of a group updates the k-th child. This
        /// holds only while the children stay in the order they were added.
        /// </summary>
        private void ZamienDane(DataTable dt)
        {
            List<string> trasaUzyt = new List<string>();
            
            decimal sumaMarzaCalkowitaKwotowa = 0;
            decimal sumaWartosc = 0;
            int tempIndeks = 0;
            int indeksRodzicaDrzewa = 0;

            foreach (DataRow dr in dt.Rows)
            {
                var t_u = CzyPodzialNaUzytkownika(dr);
                var dzieckoRodzica = WyciagnijDzieckoZDrzewa(dr, czyPodzialNaUzytkownikow ? 2 : 1);
                var indeksDziecka = tvRaport.Items.IndexOf(dzieckoRodzica);
                // Parent indexes 0, 0, 1 give child indexes 0, 1, 0.
                tempIndeks = SprawdzenieCzyRodzicDrzewaZostalZmieniony(indeksRodzicaDrzewa, indeksDziecka) ? 0 : tempIndeks;
                indeksRodzicaDrzewa = indeksDziecka;

                // A row with no matching parent is skipped and left out of the grand totals.
                if (indeksRodzicaDrzewa != -1)
                {
                    WyznaczDrzewo(t_u, indeksRodzicaDrzewa, dr, trasaUzyt);

                    WyznaczWierszeDzieci(indeksRodzicaDrzewa, tempIndeks, dr, dzieckoRodzica, ref sumaWartosc, ref sumaMarzaCalkowitaKwotowa);
                    
                    tempIndeks++;
                }
            }

            WyznaczWierszPodsumowujacy(sumaWartosc, sumaMarzaCalkowitaKwotowa);
        }

        /// <summary>
        /// Rewrites the child's value, margin % and margin amount, and adds its value and margin
        /// amount to the caller's running totals.
        /// </summary>
        private void WyznaczWierszeDzieci(int indeksRodzicaDrzewa, int indeksDziecka, DataRow dr, ContainerListViewItem dzieckoRodzica, ref decimal sumaWartosc, ref decimal sumaMarzaCalkowitaKwotowa)
        {
            var wartoscNB = ZmienCeneNettoBrutto(dr, CLOgolne.NettoBrutto);
            if (dzieckoRodzica != null)
            {
                sumaWartosc += wartoscNB;

                decimal marza = Decimal.MinValue;
                decimal sumaMarzyCalkowitaKwotowa = 0;
                decimal.TryParse(dr["marza"].ToString(), out marza);

                sumaMarzyCalkowitaKwotowa = (wartoscNB * marza) / 100;

                tvRaport.Items[indeksRodzicaDrzewa].Items[indeksDziecka].SubItems[2].Text = wartoscNB.ToString("### ### ##0.00");
                tvRaport.Items[indeksRodzicaDrzewa].Items[indeksDziecka].SubItems[6].Text = marza.ToString("### ### ##0.00");
                tvRaport.Items[indeksRodzicaDrzewa].Items[indeksDziecka].SubItems[7].Text = sumaMarzyCalkowitaKwotowa.ToString("### ### ##0.00");

                sumaMarzaCalkowitaKwotowa += sumaMarzyCalkowitaKwotowa;

            }
        }

        /// <summary>
        /// Rewrites the last top-level item, the "Razem" row added by WczytajDane, with the new
        /// grand totals.
        /// </summary>
        private void WyznaczWierszPodsumowujacy(decimal sumaWartosc, decimal sumaMarzaCalkowitaKwotowa)
        {
            decimal sumaMarzaProcentowa = 0;

            if (dt.Rows.Count > 0)
            {
                tvRaport.Items[tvRaport.Items.Count - 1].Text = "Razem";

                if (sumaWartosc != 0)
                    sumaMarzaProcentowa = (100 * sumaMarzaCalkowitaKwotowa) / sumaWartosc;

                DodajNoweDaneDoDrzewa(tvRaport.Items.Count - 1, sumaWartosc, sumaMarzaProcentowa, sumaMarzaCalkowitaKwotowa);
            }
        }

        /// <summary>
        /// Adds this row's margin amount to the accumulator: for example, Marza 15 on 80 adds 12.
        /// </summary>
        private void WyznaczCalkowitaCene(DataRow wiersz, decimal cena, ref decimal wartoscMarzyKwotowejSuma)
        {
            decimal marza = wiersz.Field<decimal>("Marza");
            
            wartoscMarzyKwotowejSuma += (marza * cena / 100);
            if (wartoscMarzyKwotowejSuma == 0)
                marza = 0;
        }

        /// <summary>
        /// Writes the value, margin % and margin amount into columns 2, 6 and 7 of the given
        /// top-level item.
        /// </summary>
        private void DodajNoweDaneDoDrzewa(int indeksRodzicaDrzewa, decimal total, decimal wartoscMarzyProcentowejSuma, decimal wartoscMarzyKwotowejSuma)
        {
            tvRaport.Items[indeksRodzicaDrzewa].SubItems[2].Text = total.ToString("### ### ##0.00");
            tvRaport.Items[indeksRodzicaDrzewa].SubItems[6].Text = wartoscMarzyProcentowejSuma.ToString("### ### ##0.00");
            tvRaport.Items[indeksRodzicaDrzewa].SubItems[7].Text = wartoscMarzyKwotowejSuma.ToString("### ### ##0.00");
        }

        /// <summary>
        /// Sums the value and margin amount over all rows of the group, then derives the weighted
        /// percentage, which stays 0 when the total is zero.
        /// </summary>
        private void ZaktualizacujDane(int indeksRodzicaDrzewa, EnumerableRowCollection<DataRow> wszystkieWiersze, DataRow dr)
        {
            decimal total = 0;
            decimal wartoscMarzyKwotowejSuma = 0;
            decimal wartoscMarzyProcentowejSuma = 0;
            
            foreach (DataRow wiersz in wszystkieWiersze)
            {
                var cena = ZmienCeneNettoBrutto(wiersz, CLOgolne.NettoBrutto);
                total += cena;

                WyznaczCalkowitaCene(wiersz, cena, ref wartoscMarzyKwotowejSuma);
            }

            if (total != 0)
                wartoscMarzyProcentowejSuma = 100 * wartoscMarzyKwotowejSuma / total;

            DodajNoweDaneDoDrzewa(indeksRodzicaDrzewa, total, wartoscMarzyProcentowejSuma, wartoscMarzyKwotowejSuma);
        }
    }
}
