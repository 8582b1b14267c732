/*
 * Loads documents issued in a date range into a list view, exports the list to a
 * semicolon-separated file, and opens the PDF of the chosen document with its Xpertis number
 * stamped on the first page. ZaladujDane fills clvDokumenty in a fixed column order. btCSV_Click
 * and button1_Click read back only what the list shows, so the list must be loaded first.
 * button1_Click takes the number, issue date and Xpertis number from sub-items 0, 2 and 6 and
 * passes them to zwrocPDF. zwrocPDF writes a stamped copy into the application startup folder, and
 * FormClosed deletes every PDF there.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.Ogolne;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmDokumentyXpertis : Form
    {
        /// <summary>
        /// Created in the constructor and used for the error and information messages raised by
        /// loading and export.
        /// </summary>
        CLKomunikaty _teksty;

        public FmDokumentyXpertis()
        {
            InitializeComponent();
            _teksty = new CLKomunikaty();
        }

        private void ZaladujDane()
        {
            ZWRaport raport = new ZWRaport();
            // Taking .Date drops the time part, so only the calendar days chosen in the two
            // pickers are sent to the report.
            DateTime od = edDataOd.Value.Date;
            DateTime Do = edDataDo.Value.Date;
            FmProgressMaly frm = new FmProgressMaly();
            frm.Pokaz();
            try
            {
                DataSet ds = raport.RaportDokumentyXpertis(od, Do);
                clvDokumenty.BeginUpdate();
                // Clearing before the refill makes each run replace the rows instead of appending
                // to them.
                clvDokumenty.Items.Clear();
                foreach (DataRow wiersz in ds.Tables[0].Rows)
                {
                    ContainerListViewItem ele = clvDokumenty.Items.Add("");
                    // Keeps the source DataRow on the item, although the rest of this form works
                    // only from the sub-item texts.
                    ele.Tag = wiersz;
                    ele.SubItems[0].Text = wiersz["numer"].ToString();
                    ele.SubItems[1].Text = wiersz["kontr_skrot"].ToString();
                    // The date is parsed and written back in the current culture's default format.
                    // button1_Click parses this text again, so both formats must stay compatible.
                    ele.SubItems[2].Text = DateTime.Parse(wiersz["data_wystawienia"].ToString()).ToString();
                    ele.SubItems[3].Text = Definicje.Formatowanie.DajWartosc(wiersz["netto"].ToString());
                    ele.SubItems[4].Text = wiersz["waluta"].ToString();
                    ele.SubItems[5].Text = Definicje.Formatowanie.DajWartosc(wiersz["netto_pln"].ToString());
                    ele.SubItems[6].Text = wiersz["numerxpertis"].ToString();
                }
                clvDokumenty.EndUpdate();
            }
            catch
            {
                // Any failure in the query or while filling the list ends in this single error
                // message. Rows added before the failure stay in the list.
                _teksty.Blad(1562);
            }
            finally
            {
                // The progress window is closed in finally, so it disappears on both success and
                // failure.
                frm.Zamknij();
            }

            // Selecting the first visible row lets "Pokaż fakturę" work without a click. The null
            // check covers the case where nothing is visible.
            if (clvDokumenty.FirstVisibleItem != null)
            {
                clvDokumenty.FirstVisibleItem.Selected = true;
            }
        }

        private void btCSV_Click(object sender, EventArgs e)
        {
            CLExport export = new CLExport();
            // The suggested file name carries today's date in yyyyMMdd form. A null or empty
            // result, such as a cancelled choice, ends the method without writing.
            string sciezka = export.Export_SciezkaCSV(String.Format("RaportDokumentyXpertis_{0:yyyyMMdd}", DateTime.Now), true);
            if (string.IsNullOrEmpty(sciezka))
            {
                return;
            }
            FmProgressMaly progres = new FmProgressMaly();
            progres.Pokaz();
            try
            {
                // Opens with append set to false, so an existing file is overwritten. Text is
                // written in code page 1250.
                using (System.IO.StreamWriter plik = new System.IO.StreamWriter(sciezka, false, Encoding.GetEncoding(1250)))
                {
                    StringBuilder linia = new StringBuilder(120);
                    foreach (ContainerListViewColumnHeader col in clvDokumenty.Columns)
                    {
                        linia.AppendFormat("{0};", col.Text);
                    }
                    // The header comes from the column captions in their collection order. The
                    // trailing separator is trimmed, so "Numer;Kontrahent;" becomes
                    // "Numer;Kontrahent".
                    plik.WriteLine(linia.ToString().TrimEnd(new char[] { ';' }));
                    foreach (ContainerListViewItem wiersz in clvDokumenty.Items)
                    {
                        linia = new StringBuilder();
                        // Each row writes its sub-item texts exactly as displayed, including the
                        // formatted amounts and dates.
                        foreach (ContainerListViewSubItem kol in wiersz.SubItems)
                        {
                            linia.AppendFormat("{0};", kol.Text);
                        }
                        plik.WriteLine(linia.ToString().TrimEnd(new char[] { ';' }));
                    }
                    plik.Close();
                }
                progres.Zamknij();
                // The information message is shown only after the file has been closed without
                // error.
                _teksty.Informacja(894);
            }
            catch (Exception)
            {
                progres.Zamknij();
                _teksty.Blad(1561);
            }
        }

        private void btWykonaj_Click(object sender, EventArgs e)
        {
            ZaladujDane();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private bool zwrocPDF(string naglowek, DateTime dataWystawienia, string numerXpertis)
        {
            try
            { 
                // Spaces and slashes become underscores. A header "FA 7/A" gives "FA_7_A.pdf", and
                // the search then tries K_FA_7_A.pdf, E_FA_7_A.pdf and O_FA_7_A.pdf, in that
                // order.
                string fileName = naglowek.Replace(' ', '_').Replace('/', '_') + ".pdf";
                string fileORIG = "K_" + fileName;
                string fileEDI = "E_" + fileName;
                string fileOther = "O_" + fileName;

                System.IO.DirectoryInfo d = null;            
                d = new System.IO.DirectoryInfo(CLOgolne.SciezkaFaPDF);

                string sciezkaPDF = "";
                System.IO.FileInfo[] Files = null;

                foreach (var element in d.GetDirectories())
                {
                    // A subfolder is searched only if it was created at or after the issue moment.
                    // Within one prefix the first match in enumeration order wins.
                    if (element.CreationTime >= dataWystawienia)
                    {
                        Files = element.GetFiles(fileORIG, System.IO.SearchOption.TopDirectoryOnly);
                        if (Files != null && Files.Length > 0)
                        {
                            sciezkaPDF = Files[0].FullName.ToString();
                            break;
                        }

                    }
                }
                // If no dated subfolder holds the K_ file, the top level of the PDF folder is
                // tried before moving on to the next prefix.
                if (sciezkaPDF == "")
                {
                    Files = d.GetFiles(fileORIG, System.IO.SearchOption.TopDirectoryOnly);
                    if (Files != null && Files.Length > 0)
                    {
                        sciezkaPDF = Files[0].FullName.ToString();
                    }
                }


                if (sciezkaPDF == "")
                {
                    foreach (var element in d.GetDirectories())
                    {
                        if (element.CreationTime >= dataWystawienia)
                        {
                            Files = element.GetFiles(fileEDI, System.IO.SearchOption.TopDirectoryOnly);
                            if (Files != null && Files.Length > 0)
                            {
                                sciezkaPDF = Files[0].FullName.ToString();
                                break;
                            }

                        }
                    }
                }
                if (sciezkaPDF == "")
                {
                    Files = d.GetFiles(fileEDI, System.IO.SearchOption.TopDirectoryOnly);
                    if (Files != null && Files.Length > 0)
                    {
                        sciezkaPDF = Files[0].FullName.ToString();
                    }
                }



                if (sciezkaPDF == "")
                {
                    foreach (var element in d.GetDirectories())
                    {
                        if (element.CreationTime >= dataWystawienia)
                        {
                            Files = element.GetFiles(fileOther, System.IO.SearchOption.TopDirectoryOnly);
                            if (Files != null && Files.Length > 0)
                            {
                                sciezkaPDF = Files[0].FullName.ToString();
                                break;
                            }

                        }
                    }
                }
                if (sciezkaPDF == "")
                {
                    Files = d.GetFiles(fileOther, System.IO.SearchOption.TopDirectoryOnly);
                    if (Files != null && Files.Length > 0)
                    {
                        sciezkaPDF = Files[0].FullName.ToString();
                    }
                }

                // When no prefix matched, sciezkaPDF is still "". File.Exists returns false for
                // it, so the method ends here without a message.
                if (!System.IO.File.Exists(sciezkaPDF))
                {
                    return false;
                }

                // Modify mode lets the first page be drawn on in memory before the document is
                // saved under a new name.
                PdfSharp.Pdf.PdfDocument doc = PdfSharp.Pdf.IO.PdfReader.Open(sciezkaPDF, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify); ;
                if (doc.PageCount == 0)
                {
                    return false;
                }

                PdfSharp.Pdf.PdfPage page = doc.Pages[0];


                PdfSharp.Drawing.XGraphics gfx = PdfSharp.Drawing.XGraphics.FromPdfPage(page);
                PdfSharp.Drawing.XFont font = new PdfSharp.Drawing.XFont("Arial", 12, PdfSharp.Drawing.XFontStyleEx.Regular);
                

                // The measured width right-aligns the text. On a page 595 points wide with text 80
                // points wide, x = 595 - 25 - 80 = 490, which leaves the text ending 25 points
                // from the right edge, 10 points from the top.
                PdfSharp.Drawing.XSize size_TXT = gfx.MeasureString(numerXpertis, font);

                

                // Draw the text
                gfx.DrawString(
                    numerXpertis,
                    font,
                    PdfSharp.Drawing.XBrushes.Green,
                    new PdfSharp.Drawing.XRect(page.Width - 25 - size_TXT.Width, 10, page.Width, page.Height),
                    PdfSharp.Drawing.XStringFormats.TopLeft);


                // The copy goes to the application folder, which the close cleanup empties; the
                // file found above is left unchanged.
                fileName = System.IO.Path.Combine(Application.StartupPath, fileName);
                // Save overwrites any earlier copy with the same name in the startup folder.
                doc.Save(fileName);

                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = fileName;
                using (p)
                {
                    try
                    {
                        // A launch failure is shown and reported as false. The saved copy stays in
                        // the startup folder until the form closes.
                        p.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any other error in the search, stamping or saving is shown in a message box, and
                // the method returns false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected row there is nothing to open, so the click is ignored.
                if (clvDokumenty.SelectedItems.Count == 0)
                {
                    return;
                }

                var wybranyWiersz = clvDokumenty.SelectedItems[0];

                string naglowekDokumentu = wybranyWiersz.SubItems[0].Text;
                // A date text that cannot be parsed throws, and the outer catch shows the message.
                DateTime dataWystawienia = DateTime.Parse(wybranyWiersz.SubItems[2].Text);
                string numerXpertis = wybranyWiersz.SubItems[6].Text;

                // The column indices used here must match the order in which ZaladujDane fills the
                // sub-items.
                zwrocPDF(naglowekDokumentu, dataWystawienia, numerXpertis);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void FmDokumentyXpertis_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Every *.pdf in the startup folder is deleted, including files this form did not
            // create.
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(Application.StartupPath);

            foreach (var element in d.GetFiles("*.pdf"))
            {
                try
                {
                    // A file that cannot be deleted, for example one still open in a viewer, is
                    // skipped silently and the loop goes on.
                    element.Delete();
                }
                catch
                {
                   
                }
            }

        }
    }
}
