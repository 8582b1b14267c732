/*
 * Shows a report of sales document headers, filtered by date range, contractor kind, an optional
 * single contractor and optional document prefixes. Clicking "Zaladuj dokumenty" asks ZWRaport for
 * the rows, fills lvFaktury and rebuilds tabEksport from the same rows, which the base form's
 * ExportToXls can then export. A double-click, Ctrl+Enter or "Pokaż zaznaczone" opens either the
 * selected document's windows or the PDFs of all checked documents, depending on the radio choice.
 * Each list row's Tag holds "rodzaj|doksp_id|numer", which the viewers split apart. Filter choices
 * and chosen prefixes are saved to DokPrefiks.dat on closing and read back by the constructor in
 * the same line order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using SelroTro.Dokumenty;
using SelroTro.Komponenty;
using SelroTro.Kontrahenci;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Zwrotnica;
using PdfSharp.Pdf;

namespace SelroTro.Raporty
{
    public partial class FmRaportDokumentyPrefiksy : FmRaportBaza
    {
        /// <summary>
        /// Culture copy with "." as the decimal separator, cloned so the installed culture itself
        /// is not altered.
        /// </summary>
        private System.Globalization.NumberFormatInfo ni;
        /// <summary>
        /// Date format whose short pattern is dd-MM-yyyy; used to parse the date columns returned
        /// by the report query.
        /// </summary>
        private DateTimeFormatInfo di;
        /// <summary>
        /// Data access object that runs the report query in btOdczytaj_Click.
        /// </summary>
        private ZWRaport _zwRaport;
        /// <summary>
        /// DataSet wrapping tabEksport; it is added to the base form's ExportDane list once, in the
        /// constructor.
        /// </summary>
        private DataSet dsEksport;
        /// <summary>
        /// Export copy of the displayed rows, with column names matching the lvFaktury headers;
        /// cleared and refilled on each load.
        /// </summary>
        private DataTable tabEksport;
        /// <summary>
        /// Prefixes currently ticked in lvListaPrefiksow; rebuilt on every tick change and on each
        /// load, and written to the settings file on closing.
        /// </summary>
        private List<string> sWybranePrefiksy;

        private int colIndeksNumeru = 3;
        private string sSciezkaPDF = CLOgolne.SciezkaFaPDF;

        /// <summary>
        /// Builds the export table, sets both date pickers to yesterday, restores saved settings
        /// and fills the prefix list, then syncs the enabled state of the controls.
        /// </summary>
        public FmRaportDokumentyPrefiksy()
        {
            InitializeComponent();

            _zwRaport = new ZWRaport();

            ZWArtykul _zwArtykul = new ZWArtykul();
            // Opis is set in KonstruktorFormatki, so the title comes from there.
            this.Text = Opis;
            tabEksport = new DataTable();
            tabEksport.Prefix = TypDanychExport.DokumentyPrefiksy.ToString();
            tabEksport.Columns.Add("Skrót nazwy", typeof(String));
            tabEksport.Columns.Add("FIKS", typeof(String));
            tabEksport.Columns.Add("NIP", typeof(String));
            tabEksport.Columns.Add("Numer księgowy", typeof(String));
            tabEksport.Columns.Add("Data wystawienia", typeof(DateTime));
            tabEksport.Columns.Add("Netto", typeof(double));
            tabEksport.Columns.Add("VAT", typeof(double));
            tabEksport.Columns.Add("Symbol", typeof(String));
            tabEksport.Columns.Add("Termin płatności", typeof(DateTime));
            tabEksport.Columns.Add("Kurs", typeof(String));
            tabEksport.Columns.Add("Tabela NBP ...", typeof(String));
            tabEksport.Columns.Add("... z dnia", typeof(String));
            tabEksport.Columns.Add("Uwagi", typeof(String));

            // The DataSet is registered in ExportDane here; ExportDane itself is created in
            // KonstruktorFormatki.
            dsEksport = new DataSet(" ");
            dsEksport.Tables.Add(tabEksport);
            ExportDane.Add(dsEksport);

            // Clones are taken so changing the separator and date pattern affects only this form.
            System.Globalization.CultureInfo MyCultureInfo = CultureInfo.InstalledUICulture;
            ni = (NumberFormatInfo)MyCultureInfo.NumberFormat.Clone();
            ni.NumberDecimalSeparator = ".";
            di = (DateTimeFormatInfo)MyCultureInfo.DateTimeFormat.Clone();
            di.ShortDatePattern = "dd-MM-yyyy";
            edDataOd.Value = DateTime.Now.AddDays(-1);
            edDataDo.Value = DateTime.Now.AddDays(-1);
            this.rbPokazPDF.Checked = true;

            //ustawienia z poprzedniego uruchomienia
            string glowny = "";
            // Must exist before the try block, because the prefix loop below and later handlers
            // use it even when the settings file cannot be read.
            sWybranePrefiksy = new List<string>();
            string[] prefixy;

            // Any failure (missing file, or fewer lines than expected, where ReadLine returns null
            // and glowny.Length throws) is swallowed; values already assigned stay and the rest
            // keep their designer defaults.
            try
            {
                // Relative name, so the file is looked up in the current working directory; lines
                // are read in the same order FormClosing writes them.
                StreamReader f = new StreamReader("DokPrefiks.dat");
                cbPokazFaktury.Checked = (f.ReadLine() == "1" ? true : false);
                cbPokazParagony.Checked = (f.ReadLine() == "1" ? true : false);
                cbKrajowi.Checked = (f.ReadLine() == "1" ? true : false);
                cbUnijni.Checked = (f.ReadLine() == "1" ? true : false);
                cbNieunijni.Checked = (f.ReadLine() == "1" ? true : false);
                rbPokazPDF.Checked = (f.ReadLine() == "1" ? true : false);
                rbPokazWProgramie.Checked = (f.ReadLine() == "1" ? true : false);
                cbPokazDokNaglowek.Checked = (f.ReadLine() == "1" ? true : false);
                cbPokazDokPozycje.Checked = (f.ReadLine() == "1" ? true : false);
                cbWybranePrefiksy.Checked = (f.ReadLine() == "1" ? true : false);
                cbwgFIKS.Checked = f.ReadLine() == "1" ? true : false;
                // Twelfth line: the chosen prefixes joined with commas, each followed by a
                // trailing comma.
                glowny = f.ReadLine();
                lbPrefiksy.Text = glowny.Length > 0 ? glowny : "-";
                // Example: "AB,CD," splits into "AB", "CD" and "", and only the two non-empty
                // parts are kept.
                prefixy = glowny.Split(',');
                if (prefixy.Length > 0)
                {
                    for (int i = 0; i < prefixy.Length; i++)
                    {
                        if (prefixy[i].Length > 0)
                        {
                            sWybranePrefiksy.Add(prefixy[i]);
                        }
                    }
                }
                f.Close();

                // After a successful read the in-program view mode is selected, whatever the saved
                // radio lines said.
                rbPokazWProgramie.Checked = true;
            }
            catch
            {
            }

            // Fills the prefix list from ZWArtykul; a prefix is ticked when its text occurs in the
            // saved comma-separated line, and nothing is ticked when no prefixes were saved.
            prefixy = _zwArtykul.ZwrocPrefiksy(0);
            foreach (string item in prefixy)
            {
                ListViewItem dane = new ListViewItem(item);
                this.lvListaPrefiksow.Items.Add(dane);
                if (sWybranePrefiksy.Count > 0)
                {
                    if (glowny.IndexOf(item) > -1)
                    {
                        dane.Checked = true;
                    }
                }
            }

            // Brings button and checkbox enabled states in line with the restored settings.
            UstawPrzyciski();

        }
        /// <summary>
        /// Sets the report name and description and creates ExportDane; the constructor reads Opis
        /// and adds to ExportDane, so both must be set here first.
        /// </summary>
        protected override void KonstruktorFormatki()
        {
            Nazwa = "Raport dokumenty księgowe wg prefiksów";
            Opis = "Raport dokumenty księgowe wg prefiksów";
            ExportDane = new List<DataSet>();
        }
        /// <summary>
        /// Loads the report: rebuilds the prefix selection, builds filter values, runs the query,
        /// fills lvFaktury and regenerates the export table; the finally block always restores the
        /// cursor and closes the progress window.
        /// </summary>
        private void btOdczytaj_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            FmProgressMaly progres = new FmProgressMaly();
            progres.Pokaz();
            DataTable dt;
            // The prefix list is taken from the currently ticked items, not from the saved file.
            sWybranePrefiksy.Clear();
            foreach (ListViewItem item in lvListaPrefiksow.CheckedItems)
            {
                if (item.Checked) sWybranePrefiksy.Add(item.Text);
            }
            // Three-character contractor-kind mask, one position each for krajowi, unijni and
            // nieunijni; with krajowi and nieunijni ticked and unijni not, it becomes "K N".
            string rodzajKontr = "";
            rodzajKontr = cbKrajowi.Checked ? "K" : " ";
            rodzajKontr += cbUnijni.Checked ? "U" : " ";
            rodzajKontr += cbNieunijni.Checked ? "N" : " ";

            lvFaktury.Items.Clear();
            lbIle.Text = "0";
            try
            {
                try
                {

                    int idKontr = 0;
                    string sFiks = "";
                    // With a single contractor chosen, filtering is by FIKS when cbwgFIKS is
                    // ticked, otherwise by contractor id; if no contractor was picked the Tag is
                    // null and the filter stays empty ("" or 0).
                    if (this.cbTylkoKontrahent.Checked)
                    {
                        CLKontrahent _kontrahent = (CLKontrahent)edKontrahent.Tag;
                        if (this.cbwgFIKS.Checked)
                        {
                            sFiks = _kontrahent != null ? _kontrahent.Fiks : "";
                        }
                        else
                        {
                            idKontr = _kontrahent != null ? _kontrahent.Kontr_id : 0;
                        }
                    }

                    // Prefixes are passed only when "wybrane prefiksy" is ticked; otherwise an
                    // empty list is sent.
                    dt = _zwRaport.RaportNaglowkiDokumentowSprzedazy(edDataOd.Value, edDataDo.Value, idKontr, cbWybranePrefiksy.Checked ? sWybranePrefiksy : new List<string>(),
                        cbPokazParagony.Checked, rodzajKontr, sFiks, CLOgolne.AktualnieWybranaFilia);
                    // An empty result stops here with a message, leaving the list cleared and the
                    // export table unchanged.
                    if (dt.Rows.Count == 0)
                    {
                        progres.Zamknij();
                        this.Focus();
                        MessageBox.Show("Nie znaleziono dokumentów.");
                        return;
                    }
                }
                catch (Exception)
                {
                    progres.Zamknij();
                    this.Focus();
                    // Any exception from building filters or running the query is reported with
                    // this same connection message.
                    MessageBox.Show("Nie udało się nawiązać połączenia z serwerem");
                    return;
                }

                lvFaktury.BeginUpdate();
                // Sorting is switched off while rows are added and restored afterwards with the
                // default column-0 comparer.
                lvFaktury.ListViewItemSorter = null;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    decimal netto = 0;
                    decimal vat = 0;
                    // Rows with rodzaj "K" and status "W" are left out; GenerujTabeleExportu uses
                    // the same test, so the export matches the displayed list.
                    if ((dr["rodzaj"].ToString() != "K") || (dr["status"].ToString() != "W"))
                    {
                        netto = decimal.Parse(dr["netto"].ToString());
                        vat = decimal.Parse(dr["vat"].ToString());
                        ListViewItem dane = lvFaktury.Items.Add(dr["skrot"].ToString());
                        dane.SubItems.Add(dr["fiks"].ToString());
                        dane.SubItems.Add(dr["nip"].ToString());
                        dane.SubItems.Add(dr["numer"].ToString());
                        // Dates are parsed with the dd-MM-yyyy pattern and redisplayed in the
                        // culture's short date form, which the comparer later parses for sorting.
                        dane.SubItems.Add(DateTime.Parse(dr["data_wystawienia"].ToString(), this.di).ToShortDateString());
                        dane.SubItems.Add(netto.ToString("### ### ##0.00"));
                        dane.SubItems.Add(vat.ToString("### ### ##0.00"));
                        dane.SubItems.Add(dr["symbol"].ToString());
                        dane.SubItems.Add(DateTime.Parse(dr["termin_platnosci"].ToString(), this.di).ToShortDateString());
                        // Shows "-" when the rate is null and an empty string when it cannot be
                        // parsed.
                        string kurs = "-";
                        try
                        {
                            if (!dr.IsNull("kurs"))
                            {
                                kurs = decimal.Parse(dr["kurs"].ToString()).ToString();
                            }
                        }
                        catch
                        {
                            kurs = "";
                        }
                        dane.SubItems.Add(kurs);
                        dane.SubItems.Add(dr["numer_tabeli"].ToString());
                        string datatabeli = "";
                        try
                        {
                            if (!dr.IsNull("data_obowiazywania"))
                            {
                                datatabeli = DateTime.Parse(dr["data_obowiazywania"].ToString(), di).ToShortDateString();
                            }
                        }
                        catch (Exception)
                        {
                            datatabeli = "";
                        }
                        dane.SubItems.Add(datatabeli);
                        dane.SubItems.Add(dr["uwagi"].ToString());

                        // Tag layout read by the viewers: index 0 is the kind ("F", "G" or other),
                        // 1 the doksp_id, 2 the document number.
                        dane.Tag = dr["rodzaj"] + "|" + dr["doksp_id"].ToString() + "|" + dr["numer"].ToString();
                    }
                }
                lvFaktury.ListViewItemSorter = new ListViewItemComparer();
                lbIle.Text = lvFaktury.Items.Count.ToString();
                lvFaktury.EndUpdate();
                GenerujTabeleExportu(dt);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                progres.Zamknij();
            }
        }


        /// <summary>
        /// Copies the kept rows of the query result into tabEksport, using the same row filter as
        /// the list; strings are stored into DateTime and double columns and converted by the
        /// DataRow.
        /// </summary>
        private void GenerujTabeleExportu(DataTable dt)
        {
            tabEksport.Rows.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A new row is created for every source row but added only when it passes the
                // filter.
                DataRow dr = tabEksport.NewRow();
                if ((dt.Rows[i]["rodzaj"].ToString() != "K") || (dt.Rows[i]["status"].ToString() != "W"))
                {
                    dr["Skrót nazwy"] = dt.Rows[i]["skrot"].ToString();
                    dr["FIKS"] = dt.Rows[i]["fiks"].ToString();
                    dr["NIP"] = dt.Rows[i]["nip"].ToString();
                    dr["Numer księgowy"] = dt.Rows[i]["numer"].ToString();
                    dr["Data wystawienia"] = dt.Rows[i]["data_wystawienia"].ToString();
                    dr["Netto"] = dt.Rows[i]["netto"].ToString();
                    dr["VAT"] = dt.Rows[i]["vat"].ToString();
                    dr["Symbol"] = dt.Rows[i]["symbol"].ToString();
                    dr["Termin płatności"] = dt.Rows[i]["termin_platnosci"].ToString();
                    // A rate of exactly 1 is treated like a missing or unparsable one: for example
                    // a null rate, "abc" and "1.0000" all export as an empty Kurs cell.
                    decimal kurs = decimal.One;
                    try
                    {
                        if (!dt.Rows[i].IsNull("kurs"))
                        {
                            kurs = decimal.Parse(dt.Rows[i]["kurs"].ToString());
                        }
                    }
                    catch (Exception)
                    {
                        kurs = decimal.One;
                    }
                    dr["Kurs"] = kurs != decimal.One ? kurs.ToString() : "";
                    dr["Tabela NBP ..."] = dt.Rows[i]["numer_tabeli"].ToString();
                    string datatabeli = "";
                    try
                    {
                        if (!dt.Rows[i].IsNull("data_obowiazywania"))
                        {
                            datatabeli = DateTime.Parse(dt.Rows[i]["data_obowiazywania"].ToString(), di).ToShortDateString();
                        }
                    }
                    catch (Exception)
                    {
                        datatabeli = "";
                    }
                    dr["... z dnia"] = datatabeli;
                    dr["Uwagi"] = dt.Rows[i]["uwagi"].ToString();
                    tabEksport.Rows.Add(dr);
                }
            }
        }

        /// <summary>
        /// Each header click installs a new comparer for that column; the order is always
        /// ascending.
        /// </summary>
        private void lvFaktury_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            lvFaktury.ListViewItemSorter = new ListViewItemComparer(e.Column);
        }

        /// <summary>
        /// Acts when something is selected, or, in PDF mode, when any row is ticked; the in-program
        /// path uses the first selected row, the PDF path uses all ticked rows.
        /// </summary>
        private void lvFaktury_DoubleClick(object sender, EventArgs e)
        {
            if ((lvFaktury.SelectedItems.Count > 0) || (lvFaktury.CheckBoxes && lvFaktury.CheckedItems.Count > 0))
            {
                if (rbPokazWProgramie.Checked)
                {
                    PokazDokumentWProgramie();
                }
                if (rbPokazPDF.Checked)
                {
                    PokazDokumentyPDF();
                }
            }
        }
        private void btZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Recomputes control states from the current choices; called on startup and after every
        /// mode, prefix, contractor and row tick change.
        /// </summary>
        private void UstawPrzyciski()
        {
            if (rbPokazWProgramie.Checked)
            {
                pbZaznacz.Enabled = false;
                pbOdznacz.Enabled = false;
                pbPokazZaznaczone.Enabled = false;
                cbPokazDokPozycje.Enabled = true;
                cbPokazDokNaglowek.Enabled = true;
                // In-program mode hides row checkboxes, so ticks are cleared first to leave no
                // hidden ticked rows behind.
                foreach (var item in lvFaktury.CheckedItems)
                {
                    ((ListViewItem)item).Checked = false;
                }
                lvFaktury.CheckBoxes = false;
            }
            if (rbPokazPDF.Checked)
            {
                pbZaznacz.Enabled = true;
                pbOdznacz.Enabled = true;
                // "Pokaż zaznaczone" is enabled only when at least one row is ticked.
                if (lvFaktury.CheckedItems.Count > 0)
                    pbPokazZaznaczone.Enabled = true;
                else
                    pbPokazZaznaczone.Enabled = false;
                lvFaktury.CheckBoxes = true;
                cbPokazDokNaglowek.Enabled = false;
                cbPokazDokPozycje.Enabled = false;
            }
            // The prefix list and its labels are usable only while "wybrane prefiksy" is ticked.
            if (cbWybranePrefiksy.Checked)
            {
                lvListaPrefiksow.Enabled = true;
                lbPrefiksyLab.Enabled = true;
                lbPrefiksy.Enabled = true;
            }
            else
            {
                lvListaPrefiksow.Enabled = false;
                lbPrefiksy.Enabled = false;
                lbPrefiksyLab.Enabled = false;
            }
            // The FIKS option and contractor picker button follow the "only this contractor"
            // checkbox.
            if (cbTylkoKontrahent.Checked)
            {
                cbwgFIKS.Enabled = true;
                btKontrahent.Enabled = true;
            }
            else
            {
                cbwgFIKS.Enabled = false;
                btKontrahent.Enabled = false;
            }
            groupBox2.Visible = false;
        }
        private void rbPokazWProgramie_CheckedChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        private void rbPokazPDF_CheckedChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        /// <summary>
        /// Opens the selected document read-only: loads its header by the doksp_id from the Tag,
        /// then shows the positions window and/or the header window as chosen; both are non-modal.
        /// </summary>
        private void PokazDokumentWProgramie()
        {
            ListViewItem lItem = lvFaktury.SelectedItems[0];
            if (lItem == null) return;

            string[] tag = lItem.Tag.ToString().Split('|');
            ZWDokument _zwDokument = new ZWDokument();
            DataTable dt = _zwDokument.ZaladujNaglowekDokumentu(int.Parse(tag[1]), false);
            // Anything other than exactly one header row is reported as a read error.
            if (dt.Rows.Count != 1)
            {
                MessageBox.Show("Błąd odczytu dokumentu");
                return;
            }
            CLDokumentSp _dokument = new CLDokumentSp(dt.Rows[0]);
            if (this.cbPokazDokPozycje.Checked)
            {
                FmPozycje _fmPozycjeFlat = new FmPozycje(_dokument, FmDokumenty.TrybDokumentow.Podglad, false, false,false,false);
                _fmPozycjeFlat.StartPosition = FormStartPosition.WindowsDefaultLocation;
                _fmPozycjeFlat.Show();
                _fmPozycjeFlat.BringToFront();
            }
            if (this.cbPokazDokNaglowek.Checked)
            {
                FmDokSzczegoly _fmSzczegoly = new FmDokSzczegoly(_dokument, FmDokumenty.TrybDokumentow.Podglad, false);
                _fmSzczegoly.StartPosition = FormStartPosition.WindowsDefaultLocation;
                _fmSzczegoly.Show();
                _fmSzczegoly.BringToFront();
            }
        }
        private string ZwrocSciezkePDF(string numer, DateTime data_wystawienia)
        {
            return "";
        }

        /// <summary>
        /// Collects the ticked documents, loads each header and its PDF path, then opens each PDF;
        /// problems are gathered into one text and shown in message boxes.
        /// </summary>
        private void PokazDokumentyPDF()
        {
            List<CLDokumentSp> lista = new List<CLDokumentSp>();
            List<string> lista_nr = new List<string>();
            string brakSciezek = "";
            FmProgressMaly progres = new FmProgressMaly();
            progres.Pokaz();
            try
            {
                foreach (var item in lvFaktury.CheckedItems)
                {
                    try
                    {
                        ListViewItem dane = (ListViewItem)item;
                        string[] tag = dane.Tag.ToString().Split('|');
                        // Kind "G" documents are skipped with a note, since PDF preview is limited
                        // to invoices and collective corrections.
                        if (tag[0] == "G" && this.rbPokazPDF.Checked)
                        {
                            if (brakSciezek != "")
                                brakSciezek += "\r\n";
                            brakSciezek += tag[2].ToString() + " - podgląd PDF możliwy tylko dla faktur i korekt zbiorczych";
                            continue;
                        }
                        ZWDokument _zwDokument = new ZWDokument();
                        DataTable dt = null;
                        // Kind "F" loads a normal header; every other kind loads a collective
                        // document header.
                        if (tag[0] == "F")
                        {
                            dt = _zwDokument.ZaladujNaglowekDokumentu(int.Parse(tag[1]), false);
                        }
                        else
                        {
                            dt = _zwDokument.ZaladujNaglowekDokumentuZbiorcza(int.Parse(tag[1]));
                        }
                        if (dt.Rows.Count != 1)
                        {
                            if (brakSciezek != "")
                                brakSciezek += "\r\n";
                            brakSciezek += "Błąd odczytu dokumentu" + tag[2];
                            continue;
                        }
                        CLDokumentSp dok = new CLDokumentSp(dt.Rows[0]);
                        dok.ZaladujSciezkePDF();
                        lista.Add(dok);
                    }
                    catch (Exception)
                    {
                        // An exception on any single document aborts the whole preview; the
                        // finally block still closes the progress window.
                        MessageBox.Show("Błąd odczytu dokumentów do podglądu");
                        return;
                    }
                }
                if (brakSciezek != "")
                {
                    MessageBox.Show(brakSciezek, "Błąd odczytu dokumentów", MessageBoxButtons.OK);
                }
                // Reset so the message after the finally block lists only documents whose PDF file
                // was not found.
                brakSciezek = "";
                if (lista.Count == 0)
                    return;
                foreach (var item in lista)
                {
                    if (item.SciezkaPDF == "")
                    {
                        brakSciezek += "\r\n" + item.Numer + " - błąd wyszukiwania pliku obrazu dokumentu";
                        continue;
                    }
                    try
                    {
                        // A failure to open one PDF is shown and the loop goes on with the next
                        // document.
                        item.WyswietlDokumentPDF();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            finally
            {
                progres.Zamknij();
            }
            if (brakSciezek != "")
            {
                MessageBox.Show(brakSciezek);
            }

        }

        /// <summary>
        /// Saves eleven 0/1 flag lines in the order the constructor reads them, then the chosen
        /// prefixes as one line with a comma after each, for example "AB,CD,".
        /// </summary>
        private void FmRaportDokumentyPrefiksy_FormClosing(object sender, FormClosingEventArgs e)
        {
            StreamWriter f = new StreamWriter("DokPrefiks.dat", false);
            f.WriteLine(cbPokazFaktury.Checked ? "1" : "0");
            f.WriteLine(cbPokazParagony.Checked ? "1" : "0");
            f.WriteLine(cbKrajowi.Checked ? "1" : "0");
            f.WriteLine(cbUnijni.Checked ? "1" : "0");
            f.WriteLine(cbNieunijni.Checked ? "1" : "0");
            f.WriteLine(rbPokazPDF.Checked ? "1" : "0");
            f.WriteLine(rbPokazWProgramie.Checked ? "1" : "0");
            f.WriteLine(cbPokazDokNaglowek.Checked ? "1" : "0");
            f.WriteLine(cbPokazDokPozycje.Checked ? "1" : "0");
            f.WriteLine(cbWybranePrefiksy.Checked ? "1" : "0");
            f.WriteLine(cbwgFIKS.Checked ? "1" : "0");

            string prefixy = "";
            for (int i = 0; i < sWybranePrefiksy.Count; i++)
            {
                prefixy += sWybranePrefiksy[i].ToString() + ",";
            }
            f.WriteLine(prefixy);
            f.Close();

        }

        private void cbWybranePrefiksy_CheckStateChanged(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        /// <summary>
        /// ItemChecked fires after the change, so the count already includes the new tick; ticking
        /// a 16th prefix is rejected and unticked, which raises this event again with 15 and
        /// rebuilds the selection.
        /// </summary>
        private void lvListaPrefiksow_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (lvListaPrefiksow.CheckedItems.Count > 15)
            {
                MessageBox.Show("Nie można wybrać więcej niż 15 prefiksów");
                e.Item.Checked = false;
                return;
            }
            // Rebuilds both the label text and sWybranePrefiksy from the ticked items, in list
            // order; "-" marks an empty choice.
            lbPrefiksy.Text = "";
            sWybranePrefiksy.Clear();
            foreach (ListViewItem item in lvListaPrefiksow.CheckedItems)
            {
                if (lbPrefiksy.Text.Length > 0)
                    lbPrefiksy.Text += ",";
                lbPrefiksy.Text += item.Text.ToString();
                sWybranePrefiksy.Add(item.Text.ToString());
            }
            if (lbPrefiksy.Text == "")
            {
                lbPrefiksy.Text = "-";
            }

        }

        private void cbTylkoKontrahent_Click(object sender, EventArgs e)
        {
            UstawPrzyciski();
        }

        private void lvFaktury_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            UstawPrzyciski();
            // ItemCheck fires before the change, so the count is adjusted by the pending new value.
            if (rbPokazPDF.Checked)
                pbPokazZaznaczone.Enabled = lvFaktury.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0) > 0;
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control: Ctrl+Enter acts like
        /// a double-click and F3 opens the contractor picker, whether or not its button is enabled.
        /// </summary>
        private void FmRaportDokumentyPrefiksy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.Return)
            {
                lvFaktury_DoubleClick(sender, e);
            }
            if (e.KeyCode == Keys.F3)
            {
                btKontrahent_Click(null, null);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Ticks every row; each tick raises ItemCheck, which refreshes the "Pokaż zaznaczone"
        /// state.
        /// </summary>
        private void pbZaznacz_Click(object sender, EventArgs e)
        {
            foreach (var item in lvFaktury.Items)
            {
                ((ListViewItem)item).Checked = true;
            }
        }

        private void pbOdznacz_Click(object sender, EventArgs e)
        {
            foreach (var item in lvFaktury.Items)
            {
                ((ListViewItem)item).Checked = false;
            }
        }

        private void pbPokazZaznaczone_Click(object sender, EventArgs e)
        {
            lvFaktury_DoubleClick(sender, e);
        }

        /// <summary>
        /// Clears the current contractor before opening the picker, so cancelling leaves no
        /// contractor set; the chosen one is kept in the text box Tag for btOdczytaj_Click.
        /// </summary>
        private void btKontrahent_Click(object sender, EventArgs e)
        {
            edKontrahent.Text = "";
            edKontrahent.Tag = null;
            FmWyborKontr _fmWyborKon = new FmWyborKontr(0);
            if (_fmWyborKon.ShowDialog() != DialogResult.OK)
                return;
            CLKontrahent _kontr = _fmWyborKon.ZwrocWybranegoKontrahenta();
            if (_kontr != null)
            {
                edKontrahent.Text = _kontr.Fiks + " " + _kontr.Skrot;
                edKontrahent.Tag = _kontr;
            }
        }

        /// <summary>
        /// The export itself is done by the base form's ExportToXls.
        /// </summary>
        private void btEksportXls_Click(object sender, EventArgs e)
        {
            ExportToXls();
        }

        /// <summary>
        /// Orders lvFaktury rows by one column: text columns (0–3 and 7) by string comparison,
        /// amounts (5, 6) as decimals, dates (4, 8) as parsed DateTime values.
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            private int col;
            public ListViewItemComparer()
            {
                col = 0;
            }

            public ListViewItemComparer(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                DateTimeFormatInfo di = (DateTimeFormatInfo)CultureInfo.InstalledUICulture.DateTimeFormat.Clone();
                di.ShortDatePattern = "dd-MM-yyyy";
                if (col == 0 || col == 1 || col == 2 || col == 3 || col == 7)
                {
                    return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                }
                else
                {
                    if (col == 5 || col == 6)
                    {
                        decimal d = ((ListViewItem)x).SubItems[col].Text.ToString().ToDecimal();
                        decimal y1 = ((ListViewItem)y).SubItems[col].Text.ToString().ToDecimal();

                        return decimal.Compare(d, y1);
                    }
                    else
                    {
                        if (col == 4 || col == 8 )
                        {
                            DateTime d = DateTime.Parse(((ListViewItem)x).SubItems[col].Text);
                            DateTime y1 = DateTime.Parse(((ListViewItem)y).SubItems[col].Text);
                            return DateTime.Compare(d, y1);
                        }
                    }
                }
                // Columns 9 and above (rate, table number, table date, remarks) return 1 for every
                // pair.
                return 1;
            }
        }
    }
}
