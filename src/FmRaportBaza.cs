/*
 * Provides a base Windows Forms report window that holds export data and writes it to Excel (xls
 * or xlsx) or to a semicolon-separated CSV file. A derived form supplies the data by filling
 * ExportDane or by overriding DajDaneExportu. Both Excel methods pass that list to CLExport and
 * show a warning when it is null. The CSV path takes the second table of the first DataSet and
 * turns it into text lines. It then asks CLExport for a target path, writes the lines and reports
 * the outcome in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SelroTro.Ogolne;
using SelroTro.ObiektyDanych;
using SelroTro.Definicje;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Formatka bazowa dla generatora wydruków
    /// </summary>
    public class FmRaportBaza : Form
    {
        #region Zmienne prywatne
        
        /// <summary>
        /// File name handed to CLExport.ExportExcel. ExportKomunikat defaults to an empty string,
        /// not null, so the no-data branch shows this text unless a derived form sets it to null,
        /// which selects the fixed message instead.
        /// </summary>
        protected string ExportNazwaPliku = "";
        protected string ExportKomunikat = "";
        /// <summary>
        /// Proposed file name passed to CLExport.Export_SciezkaCSV when the CSV target path is
        /// chosen.
        /// </summary>
        protected string NazwaPlikuDoEksportu = "";

        #endregion

        #region Zmienne publiczne

        public CLActionList ActionList;
        public CLKomunikaty Teksty;

        /// <summary>
        /// Default result of DajDaneExportu; each DataSet becomes one element of the array given to
        /// the Excel exporter.
        /// </summary>
        protected List<DataSet> ExportDane;

        protected string Nazwa;
        protected string Opis;

        #endregion

        #region Metody

        #region Funkcje do exportu Xls i Xlsx & DajDaneExportu
        /// <summary>
        /// Metoda do exportu do pliku Xls
        /// </summary>
        protected void ExportToXls()
        {
            // Fetched through the virtual method so that an override can split or replace the
            // data; a null result means there is nothing to export.
            List<DataSet> listaDS = DajDaneExportu();

            if (listaDS != null)
            {
                CLExport export = new CLExport();
                export.ExportExcel(listaDS.ToArray(), ExportNazwaPliku, true, "xls");
            }
            else if (ExportKomunikat != null)
                MessageBox.Show(ExportKomunikat, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Brak danych do exportu", CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Metoda do exportu do pliku Xlsx
        /// </summary>
        protected void ExportToXlsx()
        {
            List<DataSet> listaDS = DajDaneExportu();

            if (listaDS != null)
            {
                CLExport export = new CLExport();
                export.ExportExcel(listaDS.ToArray(), ExportNazwaPliku, true, "xlsx");
            }
            else if (ExportKomunikat != null)
                MessageBox.Show(ExportKomunikat, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show("Brak danych do exportu", CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Może zostać wykorzystana funkcja do podziału danych wynikowych na kilka DataSet-ów
        /// do wykorzystania przez funkcję ExportToXls()
        /// </summary>
        /// <returns></returns>
        protected virtual List<DataSet> DajDaneExportu()
        {            
            // The base version returns the field unchanged, including null.
            return ExportDane;
        }
        #endregion
        
        #region Konstruktor
        public FmRaportBaza()
        {
            // The hook runs before ActionList and Teksty are created, so an override sees both as
            // null.
            KonstruktorFormatki();

            ActionList = new CLActionList();
            Teksty = new CLKomunikaty();
        }

        /// <summary>
        /// Właściwy konstruktor formatki. Pozer obsługuje
        /// tylko konstruktor bezparametrowy.
        /// </summary>
        protected virtual void KonstruktorFormatki()
        {
        }
        #endregion

        #region Eksport do csv
        public void ExportToCSV()
        {            
            String[] daneDoEksportu = DajDaneDoEksportu();
            EksportDoPlikuCSV_Prv(this, daneDoEksportu);
        }

        private String[] DajDaneDoEksportu()
        {
            // Requires a non-empty list whose first DataSet has at least two tables; only table
            // index 1 is read and any further DataSets are ignored.
            DataTable dt = DajDaneExportu()[0].Tables[1];            
            List<String> lista = new List<String>();
            StringBuilder nag = new StringBuilder(100);
            StringBuilder pattern = new StringBuilder(100);

            for (int i = 0; i < dt.Columns.Count; i++)
            {
                nag.AppendFormat("{0};", dt.Columns[i].ColumnName);
                // For columns A, B, C the header becomes "A;B;C;" and is trimmed to "A;B;C", while
                // the pattern becomes "{0};{1};{2};".
                pattern.Append("{" + i.ToString() + "};");
            }

            lista.Add(nag.ToString().TrimEnd(new Char[] { ';' }));
            for (int i = 0; i < dt.Rows.Count; i++)
            {                
                // ItemArray order matches the pattern indices, so each row yields one line with
                // its values in column order.
                lista.Add(DajLinieEksportu(pattern.ToString(), dt.Rows[i].ItemArray));
            }            
            
            return lista.ToArray();
        }

        private String DajLinieEksportu(String iFormatLinia, object[] iDaneDoLinii)
        {
            return Formatowanie.DajTekst_RN(string.Format(iFormatLinia, iDaneDoLinii));
        }

        /// <summary>
        /// Eksport do csv
        /// </summary>
        private void EksportDoPlikuCSV_Prv(Form iParent, String[] iDaneDoEksportu)
        {
            //definicja pliku eksportu
            CLExport export = new CLExport();
            // A null or empty path from the exporter ends the export with no message.
            String sciezka = export.Export_SciezkaCSV(NazwaPlikuDoEksportu, true);

            if (String.IsNullOrEmpty(sciezka)) return;

            bool wynik = true;
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    // Writes every line in one call with the system default encoding, replacing
                    // any existing file.
                    File.WriteAllLines(sciezka, iDaneDoEksportu, Encoding.Default);
                    sw.Close();
                } 
            }
            catch (Exception)
            {
                // Any exception counts as failure, and the message shown then reports the file as
                // in use by another application.
                wynik = false;
            }

            if (wynik == true)
                MessageBox.Show("Eksport zakończony pomyślnie", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("Brak dostępu do pliku " + sciezka + "\nPlik jest aktualnie używany przez inna aplikację", "Eksport do csv", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #endregion
    }
    
}
