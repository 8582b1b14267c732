/*
 * Builds a report of WZ documents with their positions. The filters chosen in the form go to
 * ZWRaport, and each returned row carries both document and position columns. WczytajDane turns
 * those rows into a two-level tree in clvWZ and, at the same time, refills dtNaglowek (a filter
 * summary) and dtExport (one document row followed by its position rows). The CSV and Excel
 * buttons read those tables later, so both stay empty until a report has been run. The constructor
 * fills the controls first and then applies UstawUprawnienia, which may lock the staff filter or
 * disable the report button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelroTro.Kontrahenci;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Raport zestawienia WZ z pozycjami
    /// </summary>
    public partial class FmRaportZestawienieWzPozycje : Form
    {
        /// <summary>
        /// Members are used as indexes into SubItems and Columns, so Numer through Uwagi (0–9) must
        /// keep the order of the ten designer columns. Reordering or inserting a member puts values
        /// under the wrong header.
        /// </summary>
        private enum KolumnyWZ
        {
            Numer, Netto, Vat, Brutto, Nierozliczone, Data, Obsluga, Docelowo, Kontrahent, Uwagi, Doksp_id
        }

        /// <summary>
        /// Counterparty filter passed to the report query; 0 means no counterparty chosen. Only
        /// chbKontrahent_CheckedChanged changes it.
        /// </summary>
        private int Kontr_id;
        private CLKomunikaty Teksty = new CLKomunikaty();

        private ZWRaport _zwRaport;
        /// <summary>
        /// Holds dtNaglowek and then dtExport in that order and is handed whole to the Excel
        /// export, so both sheets reflect the last WczytajDane call.
        /// </summary>
        private DataSet dsExport;
        private DataTable dtExport;
        private DataTable dtNaglowek;

        /// <summary>
        /// Order matters here: WypelnijKontrolki binds cbObsluga before UstawUprawnienia tries to
        /// set its SelectedValue.
        /// </summary>
        public FmRaportZestawienieWzPozycje()
        {
            InitializeComponent();
            _zwRaport = new ZWRaport();
            Teksty = new CLKomunikaty();
            this.Text = "Zestawienie dokumentów WZ z pozycjami";
            WypelnijKontrolki();

            dtNaglowek = new DataTable();
            dtNaglowek.Prefix = TypDanychExport.Sumy.ToString();
            // Both columns are added with an empty name, which makes DataTable assign default
            // names, so the two Add calls do not collide.
            dtNaglowek.Columns.Add("");
            dtNaglowek.Columns.Add("");

            dtExport = new DataTable();
            dtExport.Prefix = TypDanychExport.Dane.ToString();
            // The CSV export writes cells by column index under a fixed header line, so any change
            // to these columns or their order must be mirrored in that header text in
            // btEksport_Click.
            dtExport.Columns.Add("Nr dokumentu");
            dtExport.Columns.Add("Prefiks");
            dtExport.Columns.Add("Indeks");
            dtExport.Columns.Add("Artykuł");
            dtExport.Columns.Add("Cena netto za szt.", typeof(decimal));
            dtExport.Columns.Add("Cena brutto za szt.", typeof(decimal));
            dtExport.Columns.Add("Ilość", typeof(decimal));
            dtExport.Columns.Add("Netto PLN", typeof(decimal));
            dtExport.Columns.Add("Brutto PLN", typeof(decimal));
            dtExport.Columns.Add("Wartość netto PLN WZ", typeof(decimal));
            dtExport.Columns.Add("Wartość brutto PLN WZ", typeof(decimal));
            dtExport.Columns.Add("Vat PLN", typeof(decimal));
            dtExport.Columns.Add("Wartość VAT PLN WZ", typeof(decimal));
            dtExport.Columns.Add("Nierozliczone PLN netto", typeof(decimal));
            dtExport.Columns.Add("Nierozliczone PLN netto WZ", typeof(decimal));
            dtExport.Columns.Add("Nierozliczone PLN brutto", typeof(decimal));
            dtExport.Columns.Add("Nierozliczone PLN brutto WZ", typeof(decimal));
            dtExport.Columns.Add("Data wystawienia", typeof(DateTime));
            dtExport.Columns.Add("Obsługa");
            dtExport.Columns.Add("Akcja docelowa");
            dtExport.Columns.Add("Kontrahent");
            dtExport.Columns.Add("Uwagi");

            dsExport = new DataSet("Zestawienie dokumentow WZ");
            dsExport.Tables.Add(dtNaglowek);
            dsExport.Tables.Add(dtExport);

            UstawUprawnienia();
        }

        /// <summary>
        /// Three outcomes. With the "KWK" access everything stays open. Profile 85 is pinned to the
        /// current user's own records: the staff combo is preset and locked, and the staff column
        /// is hidden. Any other user keeps the form but cannot run the report.
        /// </summary>
        private void UstawUprawnienia()
        {
            if (CLUzytkownik.Uzytkownik.SprawdzDostep("KWK"))
            {
                return;
            }
            if (CLUzytkownik.Uzytkownik.NrProfilu == 85)
            {
                cbObsluga.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;
                cbObsluga.Enabled = false;

                clvWZ.Columns[(int)KolumnyWZ.Obsluga].Visible = false;

                return;
            }
            btWykonaj.Enabled = false;
        }

        private void WypelnijKontrolki()
        {
            // The dictionary's int Key becomes SelectedValue, which btWykonaj_Click unboxes with
            // an (int) cast, so the value member must stay an int.
            cbObsluga.DataSource = new BindingSource(Obsluga.ZwrocObslugujacych(), null);
            cbObsluga.DisplayMember = "Value";
            cbObsluga.ValueMember = "Key";

            chbKontrahent.Checked = false;

            // The blank first item stands for no target action. ZwrocAkcje maps it, like no
            // selection, to ' '.
            cbAkcja.Items.Add(" ");
            cbAkcja.Items.Add("Na fakturę");
            cbAkcja.Items.Add("Na przymiarkę");
            cbAkcja.Items.Add("Bez akcji");

            clvWZ.ShowPlusMinus = true;
            clvWZ.ShowRootTreeLines = true;
            clvWZ.ShowTreeLines = true;

            clvWZ.UstawKolumny();
        }

        /// <summary>
        /// Maps the chosen target action text to the one-letter code the query expects, e.g. "Na
        /// przymiarkę" gives 'G'. The strings must match the items added in WypelnijKontrolki
        /// exactly, or the default ' ' is returned.
        /// </summary>
        private char ZwrocAkcje()
        {
            switch (cbAkcja.SelectedItem as string)
            {
                case "Na fakturę":
                    return 'F';
                case "Na przymiarkę":
                    return 'G';
                case "Bez akcji":
                    return 'N';
                default:
                    return ' ';
            }
        }

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box opens the counterparty picker at once. The selection is stored both
            // as a display shortcut and as Kontr_id.
            if (chbKontrahent.Checked)
            {
                var f = new FmWyborKontr(0);
                if (f.ShowDialog() != DialogResult.OK)
                {
                    // Unchecking here re-enters this handler through the else branch, which resets
                    // Kontr_id, clears the text and disables the related controls before this
                    // return runs.
                    chbKontrahent.Checked = false;
                    return;
                }
                var k = f.ZwrocWybranegoKontrahenta();
                edKontrahent.Text = k.Skrot;
                Kontr_id = k.Kontr_id;
            }
            else
            {
                Kontr_id = 0;
                edKontrahent.Clear();
            }
            // The shortcut/FIKS radio buttons only matter with a counterparty filter, so they are
            // enabled together with it.
            edKontrahent.Enabled = chbKontrahent.Checked;
            rbFIKS.Enabled = chbKontrahent.Checked;
            rbSkrot.Enabled = chbKontrahent.Checked;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btWykonaj_Click(object sender, EventArgs e)
        {
            var progres = new FmProgressMaly();
            progres.Pokaz();

            var dane = new DataTable();
            // With the date filter off, both bounds stay DateTime.MinValue; with it on, only the
            // date parts of the pickers are sent.
            DateTime dataOd = DateTime.MinValue;
            DateTime dataDo = DateTime.MinValue;
            if (chbDataOd.Checked)
            {
                dataOd = edDataOd.Value.Date;
                dataDo = edDataDo.Value.Date;
            }
            bool fiks = rbFIKS.Checked;
            // Kontr_id is 0 when no counterparty is chosen, and ZwrocAkcje gives ' ' when no
            // action is chosen.
            dane = _zwRaport.ZwrocWzPozycjeRaport(dataOd, dataDo, (int)cbObsluga.SelectedValue, ZwrocAkcje(), chbNieprzypisane.Checked, Kontr_id, fiks, CLOgolne.AktualnieWybranaFilia);
            WczytajDane(dane);
            progres.Zamknij();
        }

        /// <summary>
        /// Rows must arrive grouped by dokmag_id. A new tree node and export header row start only
        /// when the id differs from the previous row's id. For ids 7, 7, 9 this gives node 7 with
        /// two children and node 9 with one child. In dtExport the order is header 7, position,
        /// position, header 9, position. Ungrouped input would show the same document more than
        /// once.
        /// </summary>
        private void WczytajDane(DataTable dane)
        {
            int docId = 0;
            decimal suma = 0;
            decimal liczbaNierozliczonychWz = 0;

            // Both export tables are cleared on each run, so exports always show only the latest
            // report.
            dtNaglowek.Rows.Clear();
            dtExport.Rows.Clear();

            DataRow r = dtNaglowek.NewRow();

            r = dtNaglowek.NewRow();
            r[0] = "Data od:";
            r[1] = edDataOd.Value.ToShortDateString();
            dtNaglowek.Rows.Add(r);

            r = dtNaglowek.NewRow();
            r[0] = "Data do:";
            r[1] = edDataDo.Value.ToShortDateString();
            dtNaglowek.Rows.Add(r);

            // Added for any selection, including the blank item, which then appears as an empty
            // value.
            if (cbAkcja.SelectedItem != null)
            {
                r = dtNaglowek.NewRow();
                r[0] = "Akcja docelowa ";
                r[1] = cbAkcja.SelectedItem.ToString();
                dtNaglowek.Rows.Add(r);
            }

            r = dtNaglowek.NewRow();
            r[0] = "Obsługa: ";
            r[1] = cbObsluga.Text;
            dtNaglowek.Rows.Add(r);

            clvWZ.Items.Clear();
            clvWZ.BeginUpdate();
            Dictionary<int, string> obslugujacy = Obsluga.ZwrocObslugujacych();
            ContainerListViewItem i = null;
            ContainerListViewItem c = null;
            // Each source row adds exactly one position row to dtExport and one child node. A
            // first row of a document also adds the header row and node before them.
            foreach (DataRow dr in dane.Rows)
            {
                var rEksp = dtExport.NewRow();
                if (docId != int.Parse(dr["dokmag_id"].ToString()))
                {
                    i = clvWZ.Items.Add(string.Empty);
                    docId = int.Parse(dr["dokmag_id"].ToString());
                    i.SubItems[(int)KolumnyWZ.Numer].Text = dr["numer"].ToString();
                    rEksp["Nr dokumentu"] = dr["numer"];
                    i.SubItems[(int)KolumnyWZ.Netto].Text = dr["netto"].ToString();
                    rEksp["Wartość netto PLN WZ"] = dr["netto"];
                    i.SubItems[(int)KolumnyWZ.Vat].Text = dr["vat"].ToString();
                    rEksp["Wartość VAT PLN WZ"] = dr["vat"];
                    string brutto = dr["brutto"].ToString();
                    i.SubItems[(int)KolumnyWZ.Brutto].Text = brutto;
                    rEksp["Wartość brutto PLN WZ"] = brutto;
                    i.SubItems[(int)KolumnyWZ.Nierozliczone].Text = dr["dozaplaty"].ToString();
                    rEksp["Nierozliczone PLN netto WZ"] = dr["dozaplaty"];
                    rEksp["Nierozliczone PLN brutto WZ"] = dr["dozaplatyBrutto"];
                    // Totals use the document-level dozaplaty, counted once per document. For two
                    // documents with 100.50 and 0, the sum is 100.50 and the count is 1.
                    suma += decimal.Parse(dr["dozaplaty"].ToString());
                    if (decimal.Parse(dr["dozaplaty"].ToString()) > 0)
                    {
                        liczbaNierozliczonychWz += 1;
                    }
                    DateTime dataWyst = DateTime.Parse(dr["data_wystawienia"].ToString());
                    i.SubItems[(int)KolumnyWZ.Data].Text = dataWyst.ToShortDateString();
                    rEksp["Data wystawienia"] = dataWyst.ToShortDateString();
                    string obsl = "";
                    // A null nr_obslugi becomes -1 so it cannot match a staff key. It is then
                    // shown, like any unknown number, as "<nieznany>".
                    int nrObs = dr.IsNull("nr_obslugi") ? -1 : (int)dr["nr_obslugi"];
                    if (obslugujacy.ContainsKey(nrObs))
                    {
                        obsl = obslugujacy[nrObs];
                    }
                    else
                    {
                        obsl = "<nieznany>";
                    }
                    i.SubItems[(int)KolumnyWZ.Obsluga].Text = obsl;
                    rEksp["Obsługa"] = obsl;
                    i.SubItems[(int)KolumnyWZ.Docelowo].Text = dr["docelowo"].ToString();
                    rEksp["Akcja docelowa"] = dr["docelowo"];
                    // Line breaks are flattened only for the list display; the export row keeps
                    // the raw text, and the CSV export strips breaks itself.
                    i.SubItems[(int)KolumnyWZ.Kontrahent].Text = dr["skrot"].ToString().Replace("\n", " ");
                    rEksp["Kontrahent"] = dr["skrot"];
                    i.SubItems[(int)KolumnyWZ.Uwagi].Text = dr["uwagi"].ToString().Replace("\n", " ");
                    rEksp["Uwagi"] = dr["uwagi"];
                    dtExport.Rows.Add(rEksp);

                    rEksp = dtExport.NewRow();
                    rEksp["Prefiks"] = dr["prefiks"];
                    rEksp["Indeks"] = dr["indeks"];
                    rEksp["Artykuł"] = dr["nazwa"];
                    rEksp["Ilość"] = dr["ilosc"];
                    rEksp["Cena netto za szt."] = dr["cena"];
                    rEksp["Nierozliczone PLN netto"] = dr["poz_doZaplaty"];
                    rEksp["Nierozliczone PLN brutto"] = dr["poz_doZaplatyBrutto"];
                    rEksp["Akcja docelowa"] = dr["poz_docelowo"];
                    // Position values are derived here rather than read. For ilosc 3, cena 6.67
                    // and poz_brutto 24.60: netto is 20.01, VAT is 24.60 − 20.01 = 4.59, and the
                    // unit gross price is 24.60 / 3 = 8.20, rounded to 2 places away from zero.
                    decimal netto = Convert.ToDecimal(dr["ilosc"]) * Convert.ToDecimal(dr["cena"]);
                    decimal brutto2 = Convert.ToDecimal(dr["poz_brutto"]);
                    rEksp["Cena brutto za szt."] = Math.Round(brutto2 / Convert.ToDecimal(dr["ilosc"]), 2, MidpointRounding.AwayFromZero);
                    rEksp["Netto PLN"] = netto;
                    rEksp["Vat PLN"] = brutto2 - netto;
                    rEksp["Brutto PLN"] = brutto2;
                    dtExport.Rows.Add(rEksp);

                    c = i.Items.Add(string.Empty);
                    // Child nodes reuse the parent columns: the Vat column holds quantity and
                    // Brutto holds the unit price, matching the dual header texts.
                    c.SubItems[(int)KolumnyWZ.Numer].Text = dr["prefiks"].ToString() + " " + dr["indeks"].ToString() + " (" + dr["nazwa"].ToString() + ")";
                    c.SubItems[(int)KolumnyWZ.Netto].Text = dr["wartosc"].ToString();
                    c.SubItems[(int)KolumnyWZ.Vat].Text = dr["ilosc"].ToString();
                    c.SubItems[(int)KolumnyWZ.Brutto].Text = dr["cena"].ToString();
                    c.SubItems[(int)KolumnyWZ.Nierozliczone].Text = dr["poz_doZaplaty"].ToString();
                    c.SubItems[(int)KolumnyWZ.Docelowo].Text = dr["poz_docelowo"].ToString();
                }
                else
                {
                    rEksp["Prefiks"] = dr["prefiks"];
                    rEksp["Indeks"] = dr["indeks"];
                    rEksp["Artykuł"] = dr["nazwa"];
                    rEksp["Ilość"] = dr["ilosc"];
                    rEksp["Cena netto za szt."] = dr["cena"];
                    rEksp["Nierozliczone PLN netto"] = dr["poz_doZaplaty"];
                    rEksp["Nierozliczone PLN brutto"] = dr["poz_doZaplatyBrutto"];
                    rEksp["Akcja docelowa"] = dr["poz_docelowo"];
                    decimal netto = Convert.ToDecimal(dr["ilosc"]) * Convert.ToDecimal(dr["cena"]);
                    decimal brutto2 = Convert.ToDecimal(dr["poz_brutto"]);
                    rEksp["Cena brutto za szt."] = Math.Round(brutto2 / Convert.ToDecimal(dr["ilosc"]), 2, MidpointRounding.AwayFromZero);
                    rEksp["Netto PLN"] = netto;
                    rEksp["Vat PLN"] = brutto2 - netto;
                    rEksp["Brutto PLN"] = brutto2;
                    dtExport.Rows.Add(rEksp);

                    c = i.Items.Add(string.Empty);
                    c.SubItems[(int)KolumnyWZ.Numer].Text = dr["prefiks"].ToString() + " " + dr["indeks"].ToString() + " (" + dr["nazwa"].ToString() + ")";
                    c.SubItems[(int)KolumnyWZ.Netto].Text = dr["wartosc"].ToString();
                    c.SubItems[(int)KolumnyWZ.Vat].Text = dr["ilosc"].ToString();
                    c.SubItems[(int)KolumnyWZ.Brutto].Text = dr["cena"].ToString();
                    c.SubItems[(int)KolumnyWZ.Nierozliczone].Text = dr["poz_doZaplaty"].ToString();
                    c.SubItems[(int)KolumnyWZ.Docelowo].Text = dr["poz_docelowo"].ToString();
                }
                // Expanding on every row leaves every document node open after loading.
                i.Expand();
            }
            clvWZ.EndUpdate();
            tbKwotaNierozliczona.Text = suma.ToString("# ### ##0.00"); ;
            tbIloscNierozliczonychWz.Text = liczbaNierozliczonychWz.ToString();
        }

        private void clvWZ_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes the form only when the filter box is empty; otherwise it just
                // clears the list filter.
                if (filterTBWz.Text.Length == 0)
                {
                    btZamknij_Click(sender, new EventArgs());
                }
                clvWZ.ResetFilter(true);
            }
        }

        private void btEksport_Click(object sender, EventArgs e)
        {
            var e1 = new CLExport();
            // An empty or null path means the user cancelled, and nothing is written.
            string plikcsv = e1.Export_SciezkaCSV("",true);
            if (string.IsNullOrEmpty(plikcsv))
            {
              return;
            }
            // Encoding.Default writes the system's default code page, not UTF-8.
            var plik = new StreamWriter(plikcsv, false, Encoding.Default);
            string dane = "Zestawienie dokumentów WZ z pozycjami";
            plik.WriteLine(dane);
            dane = "";
            plik.WriteLine(dane);
            dane = "";
            plik.WriteLine(dane);
            // This header names the dtExport columns in their index order, because the rows below
            // are written column by column.
            dane = "Nr dokumentu;Prefiks;Indeks;Artykuł;Cena netto za szt.;Cena brutto za szt.;Ilość;Netto PLN;Brutto PLN;Wartość netto PLN WZ;Wartość brutto PLN WZ;Vat PLN;Wartość VAT PLN WZ;Nierozliczone PLN netto;Nierozliczone PLN netto WZ;Nierozliczone PLN brutto;Nierozliczone PLN brutto WZ;Data wystawienia;Obsluga;Akcja docelowa;Kontrahent;Uwagi";
            plik.WriteLine(dane);

            foreach (DataRow dr in dtExport.Rows)
            {
                var data = "";
                // Only document header rows have a date. Position rows leave it empty and write an
                // empty quoted cell.
                if (dr["Data wystawienia"].ToString() != "")
                {
                    data = DateTime.Parse(dr["Data wystawienia"].ToString()).ToShortDateString();
                }
                dane = "";
                for (int c = 0; c < dtExport.Columns.Count; c++)
                {
                    if (dtExport.Columns[c].ColumnName == "Data wystawienia")
                    {
                        dane = dane + "\"" + data + "\";";
                    }
                    else
                    {
                        // Every cell is quoted, line breaks are removed and inner quotes are
                        // doubled, so Ab"c is written as "Ab""c". Cells end with ';'.
                        dane = dane + "\"" + dr[c].ToString().Replace("\n", "").Replace("\r", "").Replace("\"", "\"\"") + "\";";
                    }
                }
                // Removes the trailing separator left by the last cell.
                dane = dane.Substring(0, dane.Length - 1);
                plik.WriteLine(dane);
            }
            plik.Close();
            Teksty.Informacja(1028);
        }

        private void btEksportXLS_Click(object sender, EventArgs e)
        {
            var e1 = new CLExport();
            // Exports the summary and data tables together as sheets of one workbook.
            e1.ExportExcel(new DataSet[] { dsExport }, "ZestawienieDokWz", true, "xls");
        }

        private void chbDataOd_CheckedChanged(object sender, EventArgs e)
        {
            edDataDo.Enabled = chbDataOd.Checked;
            edDataOd.Enabled = chbDataOd.Checked;
        }

        /// <summary>
        /// The designer subscribes this to the filter box's Load event, so removing it also
        /// requires removing that subscription.
        /// </summary>
        private void filterTBWz_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Referenced by the designer's SelectedItemsChanged subscription; it has no effect of its
        /// own.
        /// </summary>
        private void clvWZ_SelectedItemsChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles all nodes at once. The button text is then set from the resulting AllExpanded
        /// state, not flipped blindly, so it stays in sync even if nodes were changed by hand.
        /// </summary>
        private void btnExpandCollapseAll_Click(object sender, EventArgs e)
        {
            var progres = new FmProgressMaly(-1);
            progres.Pokaz();
            clvWZ.toggleExpandCollapse();
            btnExpandCollapseAll.Text = clvWZ.AllExpanded ? "Odznacz wszystko" : "Zaznacz wszystko";
            progres.Zamknij();
        }
    }
}
