/*
 * Displays a Wierzytelnosci or Zobowiazania settlement report, either per document (BezAgregacji)
 * or aggregated, and offers Excel, CSV, print and per-user e-mail output. The constructor picks
 * one of four column layouts and then the matching loader. The loader walks the source DataTable
 * once and fills three parallel outputs in step: the on-screen list, a typed export DataTable and
 * a list of semicolon-separated CSV lines. It also fills a one-row SUMA summary. Column positions
 * are hard-coded by index in each layout, so a layout method and its loader must change together.
 * The export, print and mail handlers all read these shared outputs rather than the source data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Komponenty;
using SelroTro.Komponenty.TreeList;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.RaportyWydruki;
using SelroTro.Zwrotnica;
using SelroTro.Raporty;
using SelroTro.Raporty.Models;

namespace SelroTro.Raporty
{
    public class FmRozliczeniaWynik : Form
    {
        /// <summary>
        /// Chooses between the per-document layouts (BezAgregacji) and the layouts that start with
        /// contractor columns. Any value other than BezAgregacji takes the aggregated branch
        /// wherever it is tested, and it also hides the send button in Load.
        /// </summary>
        private WierzytelnosciAgregacja.RodzajAgregacji _rodzajAgregacji =
            WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji;

        /// <summary>
        /// Holds the header table passed to the constructor as its first table and, once a loader
        /// finishes, dtExport as the second; the Excel button exports this whole set.
        /// </summary>
        private DataSet dsExport;
        /// <summary>
        /// Typed copy of the displayed rows; its column order is set by the layout method and its
        /// cells are written by position in the loader. The mail sender selects from it by the
        /// names "Obsługa", "Zwłoka" and "Kontrahent", which exist in the per-document layouts.
        /// </summary>
        private DataTable dtExport;
        private List<string> csvExport;
        /// <summary>
        /// Source rows of the report, read by column name in the loaders; each row also becomes the
        /// Tag of the list item at the same index, which the double-click handler reads back.
        /// </summary>
        private DataTable dtDane;

        /// <summary>
        /// SMTP settings, filled in Load only for Wierzytelnosci reports and left empty otherwise;
        /// an empty mail_host hides the send button.
        /// </summary>
        private string mail_host = "";
        private string mail_from = "";
        private string mail_nazwa = "";
        private string mail_pass = "";
        private string mail_user = "";
        /// <summary>
        /// Description kept for the print preview; the constructor also uses the same text as the
        /// tab caption.
        /// </summary>
        private String opisRap = "";
        /// <summary>
        /// Message helper used for the yes/no prompt before sending and for the warning or
        /// information box after it.
        /// </summary>
        private CLKomunikaty _teksty;
        private FmRaporty.TypRaportu _typRaportu;

        /// <summary>
        /// Container created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btEksport;
        private Button btExportCSV;
        private Button btWyslijRap;
        private Button butDrukuj;
        private Button btZamknij;
        private TabControl tcRozliczenia;
        private TabPage tbRozliczenia;
        /// <summary>
        /// Main result list. Its SubItems are filled by index, so the loaders and the sort code
        /// depend on the index at which each layout method adds a column.
        /// </summary>
        private ContainerListView clvWynikiRaportu;
        /// <summary>
        /// Summary list docked under the results; each loader adds a single "SUMA" item and fills
        /// its SubItems by index against the summary columns of the same layout.
        /// </summary>
        private ContainerListView clvPodsumowanie;

        /// <summary>
        /// The steps run in a fixed order. The designer call comes before Text is set, because it
        /// overwrites Text. Columns are built before the data is loaded, because loading writes
        /// cells by index. Report types other than Wierzytelnosci and Zobowiazania make
        /// StworzKolumny throw, so the form is never built for them.
        /// </summary>
        public FmRozliczeniaWynik(DataTable wynikiRaportu, WierzytelnosciAgregacja.RodzajAgregacji rodzajAgregacji,
            FmRaporty.TypRaportu typRaportu, DataTable dtNaglowek, string opis)
        {
            _rodzajAgregacji = rodzajAgregacji;
            _typRaportu = typRaportu;
            dtDane = wynikiRaportu;
            _teksty = new CLKomunikaty();
            InitializeComponent();
            // The DataSet created next takes this report name as its name.
            Text = ZwrocNazweRaportu();

            dsExport = new DataSet(Text);
            // Added first, so the header table is always Tables[0] and dtExport, added later by
            // the loader, follows it; Tables.Add throws if dtNaglowek already belongs to another
            // DataSet.
            dsExport.Tables.Add(dtNaglowek);

            dtExport = new DataTable();
            csvExport = new List<string>();
            // Columns must exist before WczytajDane, which fills list cells and export cells by
            // position.
            StworzKolumny(opis);
            WczytajDane();
            // Stored after loading; only the print preview reads it.
            opisRap = opis;
        }

        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Looks up the display name of _typRaportu in FmRaporty.nazwaRaportu; printing reads the
        /// same table and builds a fallback title when the entry is empty.
        /// </summary>
        private string ZwrocNazweRaportu()
        {
            return FmRaporty.nazwaRaportu[_typRaportu];
        }

        /// <summary>
        /// Sets the tab caption, then dispatches on report type and aggregation to one of four
        /// layout methods. Each of them defines, in matching order, the list columns, the summary
        /// columns, the export DataTable columns and the CSV header line. Any other report type
        /// throws, which aborts the constructor.
        /// </summary>
        private void StworzKolumny(string opis)
        {
            tbRozliczenia.Text = opis;

            //stworzenie kolumn w zaleznosci od raportu
            if (_typRaportu == FmRaporty.TypRaportu.Wierzytelnosci)
            {
                if (_rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    StworzKolumnyWierzytelnosciBezAgregacji();
                }
                else
                {
                    StworzKolumnyWierzytelnosciZAgregacja();
                }
            }
            else if (_typRaportu == FmRaporty.TypRaportu.Zobowiazania)
            {
                if (_rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    StworzKolumnyZobowiazaniaBezAgregacji();
                }
                else
                {
                    StworzKolumnyZobowiazaniaZAgregacja();
                }
            }
            else
            {
                throw new Exception("Wyniki raportow rozliczeń wykorzystane przez inny raport");
            }
        }

        /// <summary>
        /// Per-document Wierzytelnosci layout with 25 list columns, which the loader fills as
        /// SubItems 0 to 24. The export table has 24 columns. List and export indices agree up to
        /// 17 and differ after that, because the export puts "Data spłaty" and an extra "Wartość"
        /// before "Import". The loader therefore writes the two separately.
        /// </summary>
        private void StworzKolumnyWierzytelnosciBezAgregacji()
        {
            // Only the result list and export columns are cleared; the summary columns are added
            // without clearing because the layout runs once, from the constructor.
            clvWynikiRaportu.Columns.Clear();
            dtExport.Columns.Clear();

            clvWynikiRaportu.Columns.Add("Data założenia", 90, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.DATE;
            // This column holds the number of days between issue date and due date, computed in
            // the loader, so it sorts as INTEGER rather than as a date.
            clvWynikiRaportu.Columns.Add("Termin płatności", 80, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.INTEGER;
            clvWynikiRaportu.Columns.Add("Data płatności", 90, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.DATE;
            clvWynikiRaportu.Columns.Add("Zwłoka", 60, ContentAlignment.MiddleRight).SortDataType = SortDataType.INTEGER;
            clvWynikiRaportu.Columns.Add("Nr dokumentu", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add(ProfiResource.Waluta, 50, ContentAlignment.MiddleCenter);
            clvWynikiRaportu.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Numer FK", 80, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("NIP", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Faktor", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Obsługa", 80, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Sposób płatności", 80, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Nr trasy", 80, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Uwagi", 300, ContentAlignment.MiddleLeft);
            clvWynikiRaportu.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Import", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.STRING;
            // Hidden helper columns at indices 19 and 20; UstawSortowanie_Wierzytelnosci and the
            // column click handler address index 19 directly.
            ContainerListViewColumnHeader colRodzaj = clvWynikiRaportu.Columns.Add("rodzaj", 180,
                ContentAlignment.MiddleRight);
            colRodzaj.SortDataType = SortDataType.STRING;
            colRodzaj.Visible = false;
            ContainerListViewColumnHeader colDoksp = clvWynikiRaportu.Columns.Add("doksp_id", 180,
                ContentAlignment.MiddleRight);
            colDoksp.SortDataType = SortDataType.INTEGER;
            colDoksp.Visible = false;
            clvWynikiRaportu.Columns.Add("Data spłaty", 120, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.DATE;
            clvWynikiRaportu.Columns.Add("Wartość brutto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość vat ", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;

            // The empty first summary column holds the "SUMA" label written by the loader.
            clvPodsumowanie.Columns.Add("", 90, ContentAlignment.MiddleLeft);
            clvPodsumowanie.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość brutto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość vat ", 120, ContentAlignment.MiddleRight);

            // Untyped columns default to string, so dates are stored as short-date text. Day
            // counts are typed int and amounts decimal, so Select expressions such as "Zwłoka>0"
            // and the Excel export see them as numbers.
            dtExport.Columns.Add("Data założenia");
            dtExport.Columns.Add("Termin płatności", typeof (int));
            dtExport.Columns.Add("Data płatności");
            dtExport.Columns.Add("Zwłoka", typeof (int));
            dtExport.Columns.Add("Nr dokumentu");
            dtExport.Columns.Add("Zaległość PLN", typeof (decimal));
            dtExport.Columns.Add("Zaległość", typeof (decimal));
            dtExport.Columns.Add("Waluta");
            dtExport.Columns.Add("Kontrahent");
            dtExport.Columns.Add("Numer FK");
            dtExport.Columns.Add("NIP");
            dtExport.Columns.Add("Faktor");
            dtExport.Columns.Add("Obsługa");
            dtExport.Columns.Add("Sposób płatności");
            dtExport.Columns.Add("Nr trasy");
            dtExport.Columns.Add("Uwagi");
            dtExport.Columns.Add("Spłacona kwota", typeof (decimal));
            dtExport.Columns.Add("Spłacona kwota PLN", typeof (decimal));
            dtExport.Columns.Add("Data spłaty");
            dtExport.Columns.Add("Wartość", typeof (decimal));
            dtExport.Columns.Add("Import");
            dtExport.Columns.Add("Wartość brutto", typeof (decimal));
            dtExport.Columns.Add("Wartość netto", typeof (decimal));
            dtExport.Columns.Add("Wartość vat", typeof (decimal));
            // The prefix is the text of TypDanychExport.START_TITLE_EXPORT; the mail sender sets
            // the same prefix on its per-user tables before exporting them.
            dtExport.Prefix = TypDanychExport.START_TITLE_EXPORT.ToString();
            // CSV header whose field positions are the ones DodajWierszSumaKolumn totals when
            // printing; fields 5 and 6 here are "Zaległość PLN" and "Zaległość".
            csvExport.Add(
                "Data założenia;Termin płatności;Data płatności;Zwłoka;Nr dokumentu;Zaległość PLN;Zaległość;Waluta;Kontrahent;Numer FK;NIP;Faktor;Obsługa;Sposób płatności;Nr trasy;Uwagi;Spłacona kwota;Spłacona kwota PLN;Data spłaty;Import;Wartość brutto;Wartość netto; Wrtość vat");

            // Called only after all columns exist; the key "wierz" is shared by both
            // Wierzytelnosci layouts.
            clvWynikiRaportu.UstawKolumny("wierz");
        }

        /// <summary>
        /// Aggregated Wierzytelnosci layout with 11 list columns, 8 summary columns and 11 export
        /// columns. Export indices match the list one to one, so the loader can copy list cell i
        /// into export cell i.
        /// </summary>
        private void StworzKolumnyWierzytelnosciZAgregacja()
        {
            clvWynikiRaportu.Columns.Clear();
            dtExport.Columns.Clear();

            clvWynikiRaportu.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Numer FK", 80, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("NIP", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add(ProfiResource.Waluta, 50, ContentAlignment.MiddleCenter);
            clvWynikiRaportu.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;

            clvPodsumowanie.Columns.Add("", 150, ContentAlignment.MiddleLeft);
            clvPodsumowanie.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość PLN", 120, ContentAlignment.MiddleRight);

            dtExport.Columns.Add("Kontrahent");
            dtExport.Columns.Add("Numer FK");
            dtExport.Columns.Add("NIP");
            dtExport.Columns.Add("Zaległość PLN", typeof (decimal));
            dtExport.Columns.Add("Zaległość", typeof (decimal));
            dtExport.Columns.Add("Waluta");
            dtExport.Columns.Add("Spłacona kwota", typeof (decimal));
            dtExport.Columns.Add("Spłacona kwota PLN", typeof (decimal));
            dtExport.Columns.Add("Wartość netto", typeof (decimal));
            dtExport.Columns.Add("Wartość vat", typeof (decimal));
            dtExport.Columns.Add("Wartość PLN", typeof (decimal));
            dtExport.Prefix = TypDanychExport.START_TITLE_EXPORT.ToString();
            // The header ends with a separator, matching the data lines the aggregated loader
            // builds, which also end with ";".
            csvExport.Add(
                "Kontrahent;Numer FK;NIP;Zaległość PLN;Zaległość;Waluta;Spłacona kwota;Spłacona kwota PLN;Wartość netto;Wartość vat;Wartość PLN;");

            clvWynikiRaportu.UstawKolumny("wierz");
        }

        /// <summary>
        /// Per-document Zobowiazania layout, with "Nr faktury" at index 5, which shifts the later
        /// columns by one. It has no "Import" or "Data spłaty" column. The list has 24 columns and
        /// the export 22, and their indices agree up to 18. The hidden "rodzaj" column lands at
        /// index 19 again.
        /// </summary>
        private void StworzKolumnyZobowiazaniaBezAgregacji()
        {
            clvWynikiRaportu.Columns.Clear();
            dtExport.Columns.Clear();

            clvWynikiRaportu.Columns.Add("Data założenia", 90, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.DATE;
            clvWynikiRaportu.Columns.Add("Termin płatności", 100, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.INTEGER;
            clvWynikiRaportu.Columns.Add("Data płatności", 90, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.DATE;
            clvWynikiRaportu.Columns.Add("Zwłoka", 60, ContentAlignment.MiddleRight).SortDataType = SortDataType.INTEGER;
            clvWynikiRaportu.Columns.Add("Nr dokumentu", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Nr faktury", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add(ProfiResource.Waluta, 50, ContentAlignment.MiddleCenter);
            clvWynikiRaportu.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Numer FK", 80, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("NIP", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Faktor", 150, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Obsługa", 80, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Sposób płatności", 80, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Nr trasy", 80, ContentAlignment.MiddleLeft).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Uwagi", 300, ContentAlignment.MiddleLeft);
            clvWynikiRaportu.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            ContainerListViewColumnHeader colRodzaj = clvWynikiRaportu.Columns.Add("rodzaj", 180,
                ContentAlignment.MiddleRight);
            colRodzaj.SortDataType = SortDataType.STRING;
            colRodzaj.Visible = false;
            ContainerListViewColumnHeader colDoksp = clvWynikiRaportu.Columns.Add("doksp_id", 180,
                ContentAlignment.MiddleRight);
            colDoksp.SortDataType = SortDataType.INTEGER;
            colDoksp.Visible = false;
            clvWynikiRaportu.Columns.Add("Wartość brutto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;

            clvPodsumowanie.Columns.Add("", 90, ContentAlignment.MiddleLeft);
            clvPodsumowanie.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartosć brutto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartosć netto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight);

            dtExport.Columns.Add("Data założenia");
            dtExport.Columns.Add("Termin płatności", typeof (int));
            dtExport.Columns.Add("Data płatności");
            dtExport.Columns.Add("Zwłoka", typeof (int));
            dtExport.Columns.Add("Nr dokumentu");
            dtExport.Columns.Add("Nr faktury");
            dtExport.Columns.Add("Zaległość PLN", typeof (decimal));
            dtExport.Columns.Add("Zaległość", typeof (decimal));
            dtExport.Columns.Add("Waluta");
            dtExport.Columns.Add("Kontrahent");
            dtExport.Columns.Add("Numer FK");
            dtExport.Columns.Add("NIP");
            dtExport.Columns.Add("Faktor");
            dtExport.Columns.Add("Obsługa");
            dtExport.Columns.Add("Sposób płatności");
            dtExport.Columns.Add("Nr trasy");
            dtExport.Columns.Add("Uwagi");
            // These two paid-amount columns are untyped strings in this layout, and the loader
            // writes formatted text into them.
            dtExport.Columns.Add("Spłacona kwota");
            dtExport.Columns.Add("Spłacona kwota PLN");
            dtExport.Columns.Add("Wartość brutto", typeof (decimal));
            dtExport.Columns.Add("Wartość netto", typeof (decimal));
            dtExport.Columns.Add("Wartość vat", typeof (decimal));
            dtExport.Prefix = TypDanychExport.START_TITLE_EXPORT.ToString();
            // Printing totals fields 6, 7, 17 and 18 of this header: "Zaległość PLN", "Zaległość",
            // "Spłacona kwota" and "Spłacona kwota PLN".
            csvExport.Add(
                "Data założenia;Termin płatności;Data płatności;Zwłoka;Nr dokumentu;Nr faktury;Zaległość PLN;Zaległość;Waluta;Kontrahent;Numer FK;NIP;Faktor;Obsługa;Sposób płatności;Nr trasy;Uwagi;Spłacona kwota;Spłacona kwota PLN;Wartość brutto;Wartość netto; Wartość vat");

            clvWynikiRaportu.UstawKolumny("zob");
        }

        /// <summary>
        /// Aggregated Zobowiazania layout with 10 list columns, 7 summary columns and 10 export
        /// columns in matching order; export columns after "Waluta" are untyped strings.
        /// </summary>
        private void StworzKolumnyZobowiazaniaZAgregacja()
        {
            clvWynikiRaportu.Columns.Clear();
            dtExport.Columns.Clear();

            clvWynikiRaportu.Columns.Add("Kontrahent", 150, ContentAlignment.MiddleLeft).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Numer FK", 80, ContentAlignment.MiddleCenter).SortDataType =
                SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("NIP", 100, ContentAlignment.MiddleCenter).SortDataType = SortDataType.STRING;
            clvWynikiRaportu.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add(ProfiResource.Waluta, 50, ContentAlignment.MiddleCenter);
            clvWynikiRaportu.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;
            clvWynikiRaportu.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight).SortDataType =
                SortDataType.FLOAT;


            clvPodsumowanie.Columns.Add("", 150, ContentAlignment.MiddleLeft);
            clvPodsumowanie.Columns.Add("Zaległość PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Zaległość", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Spłacona kwota PLN", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość netto", 120, ContentAlignment.MiddleRight);
            clvPodsumowanie.Columns.Add("Wartość vat", 120, ContentAlignment.MiddleRight);


            dtExport.Columns.Add("Kontrahent");
            dtExport.Columns.Add("Numer FK");
            dtExport.Columns.Add("NIP");
            dtExport.Columns.Add("Zaległość PLN", typeof (decimal));
            dtExport.Columns.Add("Zaległość", typeof (decimal));
            dtExport.Columns.Add("Waluta");
            dtExport.Columns.Add("Spłacona kwota");
            dtExport.Columns.Add("Spłacona kwota PLN");
            dtExport.Columns.Add("Wartość netto");
            dtExport.Columns.Add("Wartość vat");
            dtExport.Prefix = TypDanychExport.START_TITLE_EXPORT.ToString();
            csvExport.Add("Kontrahent;Numer FK;NIP;Zaległość PLN;Zaległość;Waluta;Spłacona kwota;Spłacona kwota PLN;Wartość netto;Wartość vat");

            clvWynikiRaportu.UstawKolumny("zob");
        }

        /// <summary>
        /// Dispatches to one of four loaders. Anything that is not Zobowiazania is loaded as
        /// Wierzytelnosci, since the constructor has already rejected other types. It then ties
        /// each list item to its source row and applies the initial sort.
        /// </summary>
        private void WczytajDane()
        {
            if (_typRaportu == FmRaporty.TypRaportu.Zobowiazania)
            {
                //dane dla zobowiazan
                if (_rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    WczytajDaneZobowiazaniaBezAgregacji();
                }
                else
                {
                    WczytajDaneZobowiazaniaAgregacja();
                }
            }
            else
            {
                //dane dla wierzytelności
                if (_rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    WczytajDaneWierzytelnosciBezAgregacji();
                }
                else
                {
                    WczytajDaneWierzytelnosciAgregacja();
                }
            }

            // Each loader adds exactly one list item per source row, in source order, so item i
            // belongs to row i. This must run before Sort reorders the items; otherwise the
            // double-click details would open for the wrong row.
            for (int i = 0; i < dtDane.Rows.Count; i++)
                clvWynikiRaportu.Items[i].Tag = dtDane.Rows[i];
            // Initial sort on column 0, which is "Kontrahent" in the aggregated layouts and "Data
            // założenia" in the per-document ones.
            clvWynikiRaportu.Sort(0, true, true);
        }

        /// <summary>
        /// Aggregated Wierzytelnosci loader. For each source row it computes the amount still due
        /// in the document currency as wartosc minus splacona_kwota. When splacona_pln parses, it
        /// also computes the PLN amount due as wartosc_pln minus splacona_pln. Both values go into
        /// the list item, export row and CSV line at matching positions. Running totals feed the
        /// SUMA row.
        /// </summary>
        private void WczytajDaneWierzytelnosciAgregacja()
        {
            ContainerListViewItem cliWiersz;
            DataRow row;

            decimal SumaZaleglosci = 0;
            decimal SumaZaleglosciPLN = 0;
            decimal SumaSplaconaKwota = 0;
            decimal SumaSplaconaKwotaPln = 0;
            decimal sumaWartoscNetto = 0;
            decimal sumaWartoscVat = 0;
            decimal sumaWartoscBrutto = 0;
            // Only the keys matter and every value is null, so the dictionary serves as the set of
            // currency symbols seen.
            Dictionary<string, Object> walut = new Dictionary<string, object>();

            for (int i = 0; i < dtDane.Rows.Count; i++)
            {
                DataRow natemat = dtDane.Rows[i];

                row = dtExport.NewRow();

                cliWiersz = clvWynikiRaportu.Items.Add("");
                string dane = "";
                // The contractor fields are copied into the export row and the CSV line from the
                // list cells just set, so all three outputs agree.
                cliWiersz.SubItems[0].Text = natemat["skrot_kontr"].ToString();
                cliWiersz.SubItems[1].Text = natemat["fiks"].ToString();
                cliWiersz.SubItems[2].Text = natemat["NIP"].ToString();

                row[0] = cliWiersz.SubItems[0].Text;
                row[1] = cliWiersz.SubItems[1].Text;
                row[2] = cliWiersz.SubItems[2].Text;

                dane = cliWiersz.SubItems[0].Text + ";" + cliWiersz.SubItems[1].Text + ";" + cliWiersz.SubItems[2].Text;

                // decimal.Parse throws on an empty or non-numeric value, so DBNull in
                // splacona_kwota stops the load; splacona_pln, by contrast, is read with TryParse
                // and may be missing.
                decimal kwotaSplaty = decimal.Parse(natemat["splacona_kwota"].ToString());

                object pozostalaNaleznosc = null;
                object splaconaKwotaPLN = null;
                decimal splaconaKwotaPlnTmp;
                // DBNull becomes an empty string, TryParse fails, and both objects stay null,
                // leaving the PLN cells empty. Example: wartosc_pln 1000 and splacona_pln 400 give
                // 600 due in PLN, which is added to SumaZaleglosciPLN.
                if (decimal.TryParse(natemat["splacona_pln"].ToString(), out splaconaKwotaPlnTmp))
                {
                    splaconaKwotaPLN = splaconaKwotaPlnTmp;
                    pozostalaNaleznosc = decimal.Parse(natemat["wartosc_pln"].ToString()) - splaconaKwotaPlnTmp;
                    SumaZaleglosciPLN += (decimal) pozostalaNaleznosc;
                    SumaSplaconaKwotaPln += splaconaKwotaPlnTmp;

                    cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(pozostalaNaleznosc);
                    cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);

                    row[3] = pozostalaNaleznosc;
                    // A later statement in the loop replaces this cell with the decimal itself or
                    // DBNull, so this assignment does not decide its final value.
                    row[7] = splaconaKwotaPLN.ToString();
                }
                // Example: wartosc 250 and splacona_kwota 100 leave 150 due in the document
                // currency.
                decimal pozostalaNaleznoscWal = decimal.Parse(natemat["wartosc"].ToString()) - kwotaSplaty;

                SumaZaleglosci += pozostalaNaleznoscWal;
                SumaSplaconaKwota += kwotaSplaty;

                sumaWartoscNetto += Convert.ToDecimal(natemat["wartosc_netto"]);
                sumaWartoscVat += Convert.ToDecimal(natemat["wartosc_vat"]);
                // The "Wartość PLN" total comes from wartosc_pln for every row, whether or not
                // splacona_pln parsed.
                sumaWartoscBrutto += Convert.ToDecimal(natemat["wartosc_pln"]);

                cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(pozostalaNaleznoscWal);

                string symbolWaluty = natemat["symbol_wal"].ToString();

                cliWiersz.SubItems[5].Text = symbolWaluty;
                cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(kwotaSplaty);

                cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);
                cliWiersz.SubItems[8].Text = Formatowanie.DajWartosc(natemat["wartosc_netto"]);
                cliWiersz.SubItems[9].Text = Formatowanie.DajWartosc(natemat["wartosc_vat"]);
                cliWiersz.SubItems[10].Text = Formatowanie.DajWartosc(natemat["wartosc_pln"]);

                row[4] = pozostalaNaleznoscWal;
                row[5] = symbolWaluty;
                row[6] = kwotaSplaty;
                // The ?? operator puts DBNull into the typed column when no PLN payment was
                // parsed, because a DataRow cell of a value type cannot be set to null.
                row[7] = splaconaKwotaPLN ?? DBNull.Value;
                row[8] = natemat["wartosc_netto"];
                row[9] = natemat["wartosc_vat"];
                row[10] = natemat["wartosc_pln"];

                // The CSV uses a fixed "0.00" pattern in the current culture while the list uses
                // Formatowanie.DajWartosc; an empty field stands for a missing PLN value.
                string cellText3 = pozostalaNaleznosc == null ? string.Empty : ((decimal) pozostalaNaleznosc).ToString("0.00");
                string cellText7 = splaconaKwotaPLN == null ? string.Empty : ((decimal) splaconaKwotaPLN).ToString("0.00");

                // Field order follows the aggregated Wierzytelnosci CSV header and ends with ";".
                dane = dane + ";" + cellText3 + ";" + pozostalaNaleznoscWal.ToString("0.00") + ";" + natemat["symbol_wal"].ToString() + ";" +
                       kwotaSplaty.ToString("0.00") + ";" + cellText7 + ";" + natemat["wartosc_netto"].ToString() + ";" + natemat["wartosc_vat"].ToString() + ";" + natemat["wartosc_pln"]?.ToString() + ";";

                csvExport.Add(dane);
                dtExport.Rows.Add(row);
                walut[symbolWaluty] = null;
            }

            // Added only after all rows are in, so dsExport ends with the header table followed by
            // the filled export table.
            dsExport.Tables.Add(dtExport);

            cliWiersz = clvPodsumowanie.Items.Add("SUMA");
            cliWiersz.SubItems[1].Text = Formatowanie.DajWartosc(SumaZaleglosciPLN);
            // Currency-amount totals are filled only when every row had the same currency symbol.
            // With no rows, or with two or more symbols, those cells stay blank, while the PLN
            // totals are always written.
            if (walut.Count == 1)
            {
                cliWiersz.SubItems[2].Text = Formatowanie.DajWartosc(SumaZaleglosci);
                cliWiersz.SubItems[5].Text = Formatowanie.DajWartosc(sumaWartoscNetto);
                cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(sumaWartoscVat);   
                cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(SumaSplaconaKwota);          
            }
            cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(SumaSplaconaKwotaPln);
            cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(sumaWartoscBrutto);

        }

        /// <summary>
        /// Per-document Wierzytelnosci loader. For each row it derives the payment term in days
        /// (due date minus issue date) and the delay (Zwłoka), then fills 25 list cells, 24 export
        /// cells and a 23-field CSV line. Hidden cells 19 and 20 receive rodzaj and doksp_id, and
        /// after the loop it sets up the special sort on column 19.
        /// </summary>
        private void WczytajDaneWierzytelnosciBezAgregacji()
        {
            ContainerListViewItem cliWiersz;
            DataRow row;

            decimal SumaZaleglosci = 0;
            decimal SumaZaleglosciPLN = 0;
            decimal SumaSplaconaKwota = 0;
            decimal SumaSplaconaKwotaPln = 0;
            decimal wartoscNetto = 0;
            decimal wartoscVat = 0;
            Dictionary<string, Object> walut = new Dictionary<string, object>();

            for (int i = 0; i < dtDane.Rows.Count; i++)
            {
                DataRow natemat = dtDane.Rows[i];

                row = dtExport.NewRow();

                cliWiersz = clvWynikiRaportu.Items.Add("");
                string dane = "";
                DateTime terminPlatnosci = DateTime.Now;
                // On a failed parse TryParse writes DateTime.MinValue into terminPlatnosci,
                // replacing the DateTime.Now start value, and the check below then leaves zwloka
                // at 0.
                DateTime.TryParse(natemat["termin_platnosci"].ToString(), out terminPlatnosci);

                int zwloka = 0;
                if (terminPlatnosci != DateTime.MinValue)
                {
                    // An unpaid document is late by the days from its due date to now. A paid one
                    // (splacona_zn "T") is late by the days from due date to data_splaty, or 0 if
                    // paid on time. Examples: unpaid and due 10 days ago gives 10, paid 3 days
                    // after the due date gives 3, and paid before it gives 0. A paid row without
                    // data_splaty uses the due date itself, so its delay is 0.
                    TimeSpan tsZwloki = DateTime.Now - terminPlatnosci.Date;

                    if (natemat["splacona_zn"].ToString() == "T")
                    {
                        DateTime dataSplaty = terminPlatnosci.Date;
                        if (!natemat.IsNull("data_splaty"))
                        {
                            dataSplaty = (DateTime) natemat["data_splaty"];
                        }

                        if (dataSplaty > terminPlatnosci.Date)
                        {
                            tsZwloki = dataSplaty - terminPlatnosci.Date;
                        }
                        else
                        {
                            tsZwloki = new TimeSpan(0, 0, 0);
                        }
                    }

                    zwloka = tsZwloki.Days;

                    // A due date still in the future gives a negative span, which is clamped to 0.
                    if (zwloka < 0)
                    {
                        zwloka = 0;
                    }
                }
                // Payment term in days: a document due 14 days after issue gives 14.
                // DateTime.Parse throws if Data_wystawienia is empty or not a date.
                int dt = ((terminPlatnosci.Date - (DateTime.Parse(natemat["Data_wystawienia"].ToString())).Date).Days);
                cliWiersz.SubItems[0].Text = Formatowanie.DajKrotkaData(natemat["Data_wystawienia"]);
                cliWiersz.SubItems[1].Text = dt.ToString();

                cliWiersz.SubItems[2].Text = Formatowanie.DajKrotkaData(natemat["termin_platnosci"]);
                cliWiersz.SubItems[3].Text = zwloka.ToString();
                cliWiersz.SubItems[4].Text = natemat["numer"].ToString();

                row[0] = cliWiersz.SubItems[0].Text;
                row[1] = dt;
                row[2] = Formatowanie.DajKrotkaData(natemat["termin_platnosci"]);
                row[3] = zwloka;
                row[4] = natemat["numer"].ToString();


                // The CSV line starts with the same five values as list cells 0 to 4.
                dane = cliWiersz.SubItems[0].Text + ";" + dt.ToString() + ";" + Formatowanie.DajKrotkaData(natemat["termin_platnosci"]) + ";" + zwloka.ToString() + ";" + natemat["numer"].ToString();

                decimal kwotaSplaty = decimal.Parse(natemat["splacona_kwota"].ToString());

                object pozostalaNaleznosc = null;
                object splaconaKwotaPLN = null;
                decimal splaconaKwotaPlnTmp;
                // PLN handling matches the aggregated loader: the amount due in PLN is wartosc_pln
                // minus splacona_pln, and both values stay null when splacona_pln does not parse.
                if (decimal.TryParse(natemat["splacona_pln"].ToString(), out splaconaKwotaPlnTmp))
                {
                    splaconaKwotaPLN = splaconaKwotaPlnTmp;
                    pozostalaNaleznosc = decimal.Parse(natemat["wartosc_pln"].ToString()) - splaconaKwotaPlnTmp;
                    SumaZaleglosciPLN += (decimal) pozostalaNaleznosc;
                    SumaSplaconaKwotaPln += splaconaKwotaPlnTmp;

                    cliWiersz.SubItems[5].Text = Formatowanie.DajWartosc(pozostalaNaleznosc);
                    cliWiersz.SubItems[17].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);

                    row[5] = pozostalaNaleznosc;
                    row[17] = splaconaKwotaPLN.ToString();
                }

                // The amount due in document currency is netto plus vat minus the paid amount; for
                // example netto 100, vat 23 and splacona_kwota 50 leave 73.
                decimal pozostalaNaleznoscWal = decimal.Parse(natemat["netto"].ToString()) +
                                                decimal.Parse(natemat["vat"].ToString()) - kwotaSplaty;

                SumaZaleglosci += pozostalaNaleznoscWal;
                SumaSplaconaKwota += kwotaSplaty;
                wartoscNetto += Convert.ToDecimal(natemat["netto"]);
                wartoscVat += Convert.ToDecimal(natemat["vat"]);

                string symbolWaluty = natemat["symbol_wal"].ToString();

                cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(pozostalaNaleznoscWal);
                cliWiersz.SubItems[7].Text = symbolWaluty;
                cliWiersz.SubItems[8].Text = natemat["skrot_kontr"].ToString();
                cliWiersz.SubItems[9].Text = natemat["fiks"].ToString();
                cliWiersz.SubItems[10].Text = natemat["NIP"].ToString();
                cliWiersz.SubItems[11].Text = natemat["faktor"].ToString();
                cliWiersz.SubItems[12].Text = natemat["obsluga"].ToString();
                cliWiersz.SubItems[13].Text = natemat["sposob_platnosci"].ToString();
                cliWiersz.SubItems[14].Text = natemat["trasa_kod"].ToString();
                // The list replaces only "\n", while the export row also replaces "\r\n". The CSV
                // additionally turns ";" into "," so a remark cannot split into extra CSV fields.
                cliWiersz.SubItems[15].Text = natemat["Uwagi"].ToString().Replace("\n", " ");
                cliWiersz.SubItems[16].Text = Formatowanie.DajWartosc(kwotaSplaty);
                cliWiersz.SubItems[17].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);
                // An import value of "T" shows the word "import" and anything else an empty cell;
                // the export row and CSV apply the same rule.
                cliWiersz.SubItems[18].Text = natemat["import"].ToString() == "T" ? "import" : "";
                cliWiersz.SubItems[19].Text = natemat["rodzaj"].ToString();
                cliWiersz.SubItems[20].Text = natemat["doksp_id"].ToString();
                cliWiersz.SubItems[21].Text = Formatowanie.DajKrotkaData(natemat["data_splaty"]);
                cliWiersz.SubItems[22].Text =
                    Formatowanie.DajWartosc(decimal.Parse(natemat["netto"].ToString()) +
                                            decimal.Parse(natemat["vat"].ToString()));
                cliWiersz.SubItems[23].Text = Formatowanie.DajWartosc(natemat["netto"]);
                cliWiersz.SubItems[24].Text = Formatowanie.DajWartosc(natemat["vat"]);

                // Export cells from index 18 on follow the export order "Data spłaty", "Wartość",
                // "Import", "Wartość brutto", "Wartość netto", "Wartość vat", not the list order.
                row[6] = pozostalaNaleznoscWal;
                row[7] = symbolWaluty;
                row[8] = natemat["skrot_kontr"].ToString();
                row[9] = natemat["fiks"].ToString();
                row[10] = natemat["NIP"].ToString();
                row[11] = natemat["faktor"].ToString();
                row[12] = natemat["obsluga"].ToString();
                row[13] = natemat["sposob_platnosci"].ToString();
                row[14] = natemat["trasa_kod"].ToString();
                row[15] = natemat["Uwagi"].ToString().Replace("\r\n", " ").Replace("\n", " ");
                row[16] = kwotaSplaty.ToString();
                // Final value of "Spłacona kwota PLN": the parsed decimal or DBNull, replacing the
                // string written inside the parse branch.
                row[17] = splaconaKwotaPLN ?? DBNull.Value;
                row[18] = Formatowanie.DajKrotkaData(natemat["data_splaty"]);
                row[19] = (decimal.Parse(natemat["netto"].ToString()) + decimal.Parse(natemat["vat"].ToString()));
                row[20] = (natemat["import"].ToString() == "T" ? "import" : "");
                row[21] = (decimal.Parse(natemat["netto"].ToString()) + decimal.Parse(natemat["vat"].ToString()));
                row[22] = natemat["netto"].ToString();
                row[23] = natemat["vat"].ToString();

                string cellText5 = pozostalaNaleznosc == null ? string.Empty : ((decimal) pozostalaNaleznosc).ToString("0.00");
                string cellText17 = splaconaKwotaPLN == null ? string.Empty : ((decimal) splaconaKwotaPLN).ToString("0.00");
                decimal wn = decimal.Parse(natemat["netto"].ToString());
                decimal vat = decimal.Parse(natemat["vat"].ToString());
                decimal wb = wn + vat;
                // Field order matches the per-document Wierzytelnosci CSV header. Brutto, netto
                // and vat are formatted with Formatowanie.DajWartosc, unlike the amounts due and
                // paid, which use "0.00".
                dane = dane + ";" + cellText5 + ";" + pozostalaNaleznoscWal.ToString("0.00") + ";" + natemat["symbol_wal"].ToString() + ";" + natemat["skrot_kontr"].ToString() + ";" +
                       natemat["fiks"].ToString() + ";" + natemat["NIP"].ToString() + ";" + natemat["faktor"].ToString() + ";" + natemat["obsluga"].ToString() + ";" +
                       natemat["sposob_platnosci"].ToString() + ";" + natemat["trasa_kod"].ToString() + ";" + natemat["Uwagi"].ToString().Replace("\r\n", " ").Replace("\n", " ").Replace(";", ",") + ";" +
                       kwotaSplaty.ToString("0.00") + ";" + cellText17 + ";" + Formatowanie.DajKrotkaData(natemat["data_splaty"]) + ";" + (natemat["import"].ToString() == "T" ? "import" : "") + ";" +
                       Formatowanie.DajWartosc(wb) + ";" + Formatowanie.DajWartosc(wn) + ";" + Formatowanie.DajWartosc(vat);

                // Records the currency symbol so the SUMA row can tell whether all rows share one
                // currency.
                walut[symbolWaluty] = null;
                csvExport.Add(dane);
                dtExport.Rows.Add(row);
            }
            dsExport.Tables.Add(dtExport);
            // The sort setup runs only after all items exist; the aggregated loaders do not call
            // it.
            UstawSortowanie_Wierzytelnosci();

            // The PLN totals are always filled, and the currency totals only when exactly one
            // symbol was seen. Brutto is shown as the netto total plus the vat total.
            cliWiersz = clvPodsumowanie.Items.Add("SUMA");
            cliWiersz.SubItems[1].Text = Formatowanie.DajWartosc(SumaZaleglosciPLN);
            if (walut.Count == 1)
            {
                cliWiersz.SubItems[2].Text = Formatowanie.DajWartosc(SumaZaleglosci);
            }
            if (walut.Count == 1)
            {
                cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(SumaSplaconaKwota);
            }
            cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(SumaSplaconaKwotaPln);
            cliWiersz.SubItems[5].Text = Formatowanie.DajWartosc(wartoscNetto + wartoscVat);
            cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(wartoscNetto);
            cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(wartoscVat);

        }

        /// <summary>
        /// Aggregated Zobowiazania loader. The PLN amount due is computed only when both
        /// splacona_pln and wartosc_pln parse. For a "PLN" row the document-currency amount reuses
        /// that PLN value, or 0 if it could not be computed. For other currencies it is the raw
        /// wartosc with no payment subtracted. Export amounts are written as formatted text into
        /// the untyped columns of this layout.
        /// </summary>
        private void WczytajDaneZobowiazaniaAgregacja()
        {
            ContainerListViewItem cliWiersz;
            DataRow row;

            decimal SumaZaleglosci = 0;
            decimal SumaZaleglosciPLN = 0;
            decimal SumaSplaconaKwota = 0;
            decimal SumaSplaconaKwotaPln = 0;
            Dictionary<string, Object> walut = new Dictionary<string, object>();

            for (int i = 0; i < dtDane.Rows.Count; i++)
            {
                DataRow natemat = dtDane.Rows[i];

                row = dtExport.NewRow();

                cliWiersz = clvWynikiRaportu.Items.Add("");
                string dane = "";
                cliWiersz.SubItems[0].Text = natemat["skrot_kontr"].ToString();
                cliWiersz.SubItems[1].Text = natemat["fiks"].ToString();
                cliWiersz.SubItems[2].Text = natemat["NIP"].ToString();

                row[0] = cliWiersz.SubItems[0].Text;
                row[1] = cliWiersz.SubItems[1].Text;
                row[2] = cliWiersz.SubItems[2].Text;

                dane = cliWiersz.SubItems[0].Text + ";" + cliWiersz.SubItems[1].Text + ";" + cliWiersz.SubItems[2].Text;

                decimal kwotaSplaty = decimal.Parse(natemat["splacona_kwota"].ToString());

                object pozostalaNaleznosc = null;
                object splaconaKwotaPLN = null;
                decimal splaconaKwotaPlnTmp;
                if (decimal.TryParse(natemat["splacona_pln"].ToString(), out splaconaKwotaPlnTmp))
                {
                    splaconaKwotaPLN = splaconaKwotaPlnTmp;
                    // The paid PLN amount is added to its total as soon as it parses, even if
                    // wartosc_pln then fails and no amount due is computed for the row.
                    SumaSplaconaKwotaPln += (decimal) splaconaKwotaPLN;

                    decimal wartoscPlnTemp;
                    if (decimal.TryParse(natemat["wartosc_pln"].ToString(), out wartoscPlnTemp))
                    {
                        pozostalaNaleznosc = wartoscPlnTemp - ((decimal) splaconaKwotaPLN);
                        SumaZaleglosciPLN += (decimal) pozostalaNaleznosc;
                        cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(pozostalaNaleznosc);
                        row[3] = pozostalaNaleznosc;
                    }
                }

                string symbolWaluty = natemat["symbol_wal"].ToString();
                decimal pozostalaNaleznoscWal;
                // Example: a PLN row with wartosc_pln 500 and splacona_pln 200 shows 300 in both
                // "Zaległość" columns; a foreign-currency row with wartosc 120 shows 120 in
                // "Zaległość" whatever was paid.
                if (symbolWaluty == "PLN")
                {
                    pozostalaNaleznoscWal = pozostalaNaleznosc == null ? decimal.Zero : (decimal) pozostalaNaleznosc;
                }
                else
                {
                    pozostalaNaleznoscWal = decimal.Parse(natemat["wartosc"].ToString());
                } 

                SumaZaleglosci += pozostalaNaleznoscWal;
                SumaSplaconaKwota += kwotaSplaty;
 

                cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(pozostalaNaleznoscWal);
                cliWiersz.SubItems[5].Text = symbolWaluty;
                cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(kwotaSplaty);
                cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);

                row[4] = pozostalaNaleznoscWal;
                row[5] = symbolWaluty;
                // Formatted strings go into the export row here, since the paid-amount columns of
                // this layout are untyped.
                row[6] = Formatowanie.DajWartosc(kwotaSplaty);
                row[7] = Formatowanie.DajWartosc(splaconaKwotaPLN);

                string cellText3 = pozostalaNaleznosc != null ? Formatowanie.DajWartosc(pozostalaNaleznosc) : string.Empty;
                string cellText7 = splaconaKwotaPLN != null ? Formatowanie.DajWartosc(splaconaKwotaPLN) : string.Empty;

                // Built from DajWartosc-formatted amounts rather than the "0.00" pattern used by
                // the Wierzytelnosci loaders; the line ends with ";".
                dane = dane + ";" + cellText3 + ";" + Formatowanie.DajWartosc(pozostalaNaleznoscWal) + ";" + natemat["symbol_wal"].ToString() + ";" +
                       Formatowanie.DajWartosc(kwotaSplaty) + ";" + cellText7 + ";";

                csvExport.Add(dane);
                dtExport.Rows.Add(row);
                walut[symbolWaluty] = null;
            }

            dsExport.Tables.Add(dtExport);

            // The same SUMA rules apply: PLN totals always, currency totals only for a single
            // currency. This layout has no netto or vat totals.
            cliWiersz = clvPodsumowanie.Items.Add("SUMA");
            cliWiersz.SubItems[1].Text = Formatowanie.DajWartosc(SumaZaleglosciPLN);
            if (walut.Count == 1)
            {
                cliWiersz.SubItems[2].Text = Formatowanie.DajWartosc(SumaZaleglosci);
                cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(SumaSplaconaKwota);
            }
            cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(SumaSplaconaKwotaPln);
        }

        /// <summary>
        /// Per-document Zobowiazania loader. It computes term and delay as the Wierzytelnosci
        /// loader does, then treats rows whose rodzaj is "Z" as negative. Their PLN value and their
        /// netto and vat totals are subtracted, and their netto and vat are rewritten with a
        /// leading minus in the source row before the value cells are filled. The PLN amount due
        /// and the netto/vat totals change only when both splacona_pln and wartosc_pln parse.
        /// </summary>
        private void WczytajDaneZobowiazaniaBezAgregacji()
        {
            ContainerListViewItem cliWiersz;
            DataRow row;

            decimal SumaZaleglosci = 0;
            decimal SumaZaleglosciPLN = 0;
            decimal SumaSplaconaKwota = 0;
            decimal SumaSplaconaKwotaPln = 0;
            decimal sumaNetto = 0;
            decimal sumaVat = 0;
            Dictionary<string, Object> walut = new Dictionary<string, object>();

            for (int i = 0; i < dtDane.Rows.Count; i++)
            {
                DataRow natemat = dtDane.Rows[i];

                row = dtExport.NewRow();

                cliWiersz = clvWynikiRaportu.Items.Add("");
                string dane = "";
                DateTime terminPlatnosci = DateTime.Now;
                DateTime.TryParse(natemat["termin_platnosci"].ToString(), out terminPlatnosci);

                int zwloka = 0;
                if (terminPlatnosci != DateTime.MinValue)
                {
                    TimeSpan tsZwloki = DateTime.Now - terminPlatnosci.Date;

                    if (natemat["splacona_zn"].ToString() == "T")
                    {
                        DateTime dataSplaty = terminPlatnosci.Date;
                        if (!natemat.IsNull("data_splaty"))
                        {
                            dataSplaty = (DateTime) natemat["data_splaty"];
                        }

                        if (dataSplaty > terminPlatnosci.Date)
                        {
                            tsZwloki = dataSplaty - terminPlatnosci.Date;
                        }
                        else
                        {
                            tsZwloki = new TimeSpan(0, 0, 0);
                        }
                    }

                    zwloka = tsZwloki.Days;

                    if (zwloka < 0)
                    {
                        zwloka = 0;
                    }
                }

                int dt = ((terminPlatnosci.Date - (DateTime.Parse(natemat["Data_wystawienia"].ToString())).Date).Days);
                cliWiersz.SubItems[0].Text = Formatowanie.DajKrotkaData(natemat["Data_wystawienia"]);
                cliWiersz.SubItems[1].Text = dt.ToString();

                // The list and CSV format the parsed due date, and the export row uses its
                // ToShortDateString text; both come from terminPlatnosci rather than the raw
                // column.
                cliWiersz.SubItems[2].Text = Formatowanie.DajKrotkaData(terminPlatnosci);
                cliWiersz.SubItems[3].Text = zwloka.ToString();
                cliWiersz.SubItems[4].Text = natemat["numer"].ToString();
                cliWiersz.SubItems[5].Text = natemat["nr_fakt_dostawcy"].ToString();

                row[0] = cliWiersz.SubItems[0].Text;
                row[1] = dt.ToString();
                row[2] = (terminPlatnosci).ToShortDateString();
                row[3] = zwloka.ToString();
                row[4] = natemat["numer"].ToString();
                row[5] = natemat["nr_fakt_dostawcy"].ToString();

                dane = cliWiersz.SubItems[0].Text + ";" + dt.ToString() + ";" + Formatowanie.DajKrotkaData(terminPlatnosci) + ";" + zwloka.ToString() + ";" + natemat["numer"].ToString() + ";" +
                       natemat["nr_fakt_dostawcy"].ToString();


                decimal kwotaSplaty = decimal.Parse(natemat["splacona_kwota"].ToString());

                object pozostalaNaleznosc = null;
                object splaconaKwotaPLN = null;
                object pozostalaNaleznoscTermp = null;
                decimal splaconaKwotaPlnTmp;
                decimal wartoscPlnTemp;

                if (decimal.TryParse(natemat["splacona_pln"].ToString(), out splaconaKwotaPlnTmp))
                {
                    splaconaKwotaPLN = splaconaKwotaPlnTmp;
                    SumaSplaconaKwotaPln += (decimal) splaconaKwotaPLN;

                    if (decimal.TryParse(natemat["wartosc_pln"].ToString(), out wartoscPlnTemp))
                    {
                        // Example: a "Z" row with wartosc_pln 200 and splacona_pln 0 gives -200
                        // due. Any other rodzaj with wartosc_pln 200 and splacona_pln 50 gives
                        // 150. The result is added to SumaZaleglosciPLN.
                        pozostalaNaleznosc = wartoscPlnTemp;
                        if (natemat["rodzaj"].ToString() == "Z")
                        {
                            pozostalaNaleznosc = -((decimal) pozostalaNaleznosc);
                        }

                        pozostalaNaleznoscTermp = ((decimal) pozostalaNaleznosc) - ((decimal) splaconaKwotaPLN);

                        SumaZaleglosciPLN += (decimal) pozostalaNaleznoscTermp;

                        
                        // The netto and vat totals follow the same sign: subtracted for "Z" rows
                        // and added otherwise. Rows whose PLN values do not parse add nothing to
                        // them.
                        if (natemat["rodzaj"].ToString() == "Z")
                        {
                            sumaNetto -= decimal.Parse(natemat["netto"].ToString());
                            sumaVat -= decimal.Parse(natemat["vat"].ToString());
                        }
                        else
                        {
                            sumaNetto += decimal.Parse(natemat["netto"].ToString());
                            sumaVat += decimal.Parse(natemat["vat"].ToString());
                        }

                        cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(pozostalaNaleznoscTermp);
                        row[6] = pozostalaNaleznoscTermp;
                    }
                }

                decimal pozostalaNaleznoscWal;
                // A "PLN" row repeats the signed PLN amount due, or 0 if it was not computed.
                // Other currencies take netto plus vat of the row with no payment subtracted. That
                // value is read before the "Z" rewrite below, so it carries no sign.
                if (natemat["symbol_wal"].ToString() == "PLN")
                {
                    pozostalaNaleznoscWal = pozostalaNaleznoscTermp == null ? decimal.Zero : (decimal) pozostalaNaleznoscTermp;
                }
                else
                {
                    pozostalaNaleznoscWal = decimal.Parse(natemat["netto"].ToString()) +
                                            decimal.Parse(natemat["vat"].ToString());
                }

                SumaZaleglosci += pozostalaNaleznoscWal;
                SumaSplaconaKwota += kwotaSplaty;

                cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(pozostalaNaleznoscWal);
                string symbolWaluty = natemat["symbol_wal"].ToString();
                cliWiersz.SubItems[8].Text = symbolWaluty;
                cliWiersz.SubItems[9].Text = natemat["skrot_kontr"].ToString();
                cliWiersz.SubItems[10].Text = natemat["fiks"].ToString();
                cliWiersz.SubItems[11].Text = natemat["NIP"].ToString();
                cliWiersz.SubItems[12].Text = natemat["faktor"].ToString();
                cliWiersz.SubItems[13].Text = natemat["obsluga"].ToString();
                cliWiersz.SubItems[14].Text = natemat["sposob_platnosci"].ToString();
                cliWiersz.SubItems[15].Text = natemat["trasa_kod"].ToString();
                cliWiersz.SubItems[16].Text = natemat["Uwagi"].ToString().Replace("\n", " ");
                cliWiersz.SubItems[17].Text = Formatowanie.DajWartosc(kwotaSplaty);
                cliWiersz.SubItems[18].Text = Formatowanie.DajWartosc(splaconaKwotaPLN);
                cliWiersz.SubItems[19].Text = natemat["rodzaj"].ToString();
                cliWiersz.SubItems[20].Text = natemat["doksp_id"].ToString();
                // Writes the negated netto and vat back into the source row, which stays in dtDane
                // and is the Tag of this list item. Every later read of netto or vat, in the list,
                // export and CSV, sees the minus sign; for example netto 100 becomes "-100".
                if (natemat["rodzaj"].ToString() == "Z")
                {
                    natemat["netto"] =  "-" + natemat["netto"].ToString();
                    natemat["vat"] = "-" + natemat["vat"].ToString();
                }
                cliWiersz.SubItems[21].Text =
                    Formatowanie.DajWartosc(decimal.Parse(natemat["netto"].ToString()) +
                                            decimal.Parse(natemat["vat"].ToString()));
                cliWiersz.SubItems[22].Text = Formatowanie.DajWartosc(natemat["netto"]);
                cliWiersz.SubItems[23].Text = Formatowanie.DajWartosc(natemat["vat"]);


                row[7] = pozostalaNaleznoscWal;
                row[8] = symbolWaluty;
                row[9] = natemat["skrot_kontr"].ToString();
                row[10] = natemat["fiks"].ToString();
                row[11] = natemat["NIP"].ToString();
                row[12] = natemat["faktor"].ToString();
                row[13] = natemat["obsluga"].ToString();
                row[14] = natemat["sposob_platnosci"].ToString();
                row[15] = natemat["trasa_kod"].ToString();
                row[16] = natemat["Uwagi"].ToString().Replace("\r\n", " ").Replace("\n", " ");
                row[17] = Formatowanie.DajWartosc(kwotaSplaty);
                row[18] = Formatowanie.DajWartosc(splaconaKwotaPLN);
                // Export value columns take the signed netto and vat parsed again after the
                // rewrite.
                row[19] = decimal.Parse(natemat["netto"].ToString()) + decimal.Parse(natemat["vat"].ToString());
                row[20] = decimal.Parse(natemat["netto"].ToString());
                row[21] = decimal.Parse(natemat["vat"].ToString());

                
                string cellText3 = pozostalaNaleznoscTermp != null ? Formatowanie.DajWartosc(pozostalaNaleznoscTermp) : string.Empty;
                string cellText17 = splaconaKwotaPLN != null ? Formatowanie.DajWartosc(splaconaKwotaPLN) : string.Empty;
                decimal wn = decimal.Parse(natemat["netto"].ToString());
                decimal vat = decimal.Parse(natemat["vat"].ToString());
                decimal wb = wn + vat;
                // Field order matches the per-document Zobowiazania header; the PLN field is empty
                // when the PLN amount due could not be computed.
                dane = dane + ";" + cellText3 + ";" + Formatowanie.DajWartosc(pozostalaNaleznoscWal) + ";" + natemat["symbol_wal"].ToString() + ";" + natemat["skrot_kontr"].ToString() +
                       ";" + natemat["fiks"].ToString() + ";" + natemat["NIP"].ToString() + ";" + natemat["faktor"].ToString() + ";" + natemat["obsluga"].ToString() + ";" +
                       natemat["sposob_platnosci"].ToString() + ";" + natemat["trasa_kod"].ToString() + ";" + natemat["Uwagi"].ToString().Replace("\r\n", " ").Replace("\n", " ").Replace(";", ",") + ";" +
                       Formatowanie.DajWartosc(kwotaSplaty) + ";" + cellText17 + ";" + Formatowanie.DajWartosc(wb) + ";" + Formatowanie.DajWartosc(wn) + ";" + Formatowanie.DajWartosc(vat);

                csvExport.Add(dane);
                dtExport.Rows.Add(row);
                walut[symbolWaluty] = null;
            }
            // As in the per-document Wierzytelnosci loader, dtExport joins dsExport and column 19
            // then gets the sort setup.
            dsExport.Tables.Add(dtExport);
            UstawSortowanie_Wierzytelnosci();

            // SUMA row with signed totals; brutto is shown as sumaNetto plus sumaVat.
            cliWiersz = clvPodsumowanie.Items.Add("SUMA");
            cliWiersz.SubItems[1].Text = Formatowanie.DajWartosc(SumaZaleglosciPLN);

            if (walut.Count == 1)
            {
                cliWiersz.SubItems[2].Text = Formatowanie.DajWartosc(SumaZaleglosci);
            }
            if (walut.Count == 1)
            {
                cliWiersz.SubItems[3].Text = Formatowanie.DajWartosc(SumaSplaconaKwota);
            }
            cliWiersz.SubItems[4].Text = Formatowanie.DajWartosc(SumaSplaconaKwotaPln);
            cliWiersz.SubItems[5].Text = Formatowanie.DajWartosc(sumaNetto + sumaVat);
            cliWiersz.SubItems[6].Text = Formatowanie.DajWartosc(sumaNetto);
            cliWiersz.SubItems[7].Text = Formatowanie.DajWartosc(sumaVat);
            
        }

        /// <summary>
        /// Sets OmitDefaultSortColumnClick on every column, then marks column 19, the hidden
        /// "rodzaj" column in both per-document layouts, with OmitFixedSortColumn. Both report
        /// types use the same index, and header clicks are then handled by
        /// clvWynikiRaportu_ColumnClick.
        /// </summary>
        private void UstawSortowanie_Wierzytelnosci()
        {
            UstawPomijanieSortowania();
            int indexColRodzaj = 0;
            if (_typRaportu == FmRaporty.TypRaportu.Zobowiazania)
            {
                indexColRodzaj = 19;
            }
            else
            {
                indexColRodzaj = 19;
            }
            clvWynikiRaportu.Columns[indexColRodzaj].OmitFixedSortColumn = true;
        }

        /// <summary>
        /// Applies the flag to the columns present when it runs; it is called after the layout has
        /// added them all.
        /// </summary>
        private void UstawPomijanieSortowania()
        {
            foreach (ContainerListViewColumnHeader colHeader in clvWynikiRaportu.Columns)
            {
                colHeader.OmitDefaultSortColumnClick = true;
            }
        }

        /// <summary>
        /// Exports dsExport, the header table followed by dtExport, through CLExport with the
        /// arguments "", true and "xls" passed as they stand.
        /// </summary>
        private void btEksport_Click(object sender, EventArgs e)
        {
            CLExport ce = new CLExport();
            ce.ExportExcel(new DataSet[] {dsExport}, "", true, "xls");
        }

        /// <summary>
        /// Passes the shared CSV line list, header first, to FmWynikRaportu.EksportDoPlikuCSV.
        /// </summary>
        private void btExportCSV_Click(object sender, EventArgs e)
        {
            FmWynikRaportu.EksportDoPlikuCSV(this, csvExport);
        }

        /// <summary>
        /// Sends a CSV file to each user whose RaportWierz flag is set, holding the export rows
        /// whose "Obsługa" equals the user's Skrot. Mail goes by SMTP with the settings read in
        /// Load. Files are written to a "RaportyWierz" folder under the current directory, which is
        /// deleted and recreated on every run. Mails still failing after three attempts are listed
        /// in niewyslane.txt in that folder. The button is visible only for per-document
        /// Wierzytelnosci reports, whose export table has the columns used below.
        /// </summary>
        private void btWyslijRap_Click(object sender, EventArgs e)
        {
            if (_teksty.Pytanie("Czy chcesz wysłać raporty dla handlowców?") != DialogResult.Yes) return;

            bool doXls = true;
            // doXls ends up false, so every user file below takes the CSV branch.
            doXls = false;

            // ZwrocUzytkownikow receives '0' and true as they stand; only users whose CLUzytkownik
            // has RaportWierz set are kept.
            DataTable dtt = new ZWUzytkownik().ZwrocUzytkownikow('0', true);

            List<CLUzytkownik> lsUzytkownicy = new List<CLUzytkownik>();
            foreach (DataRow dr in dtt.Rows)
            {
                CLUzytkownik us = new CLUzytkownik(dr);
                if (us.RaportWierz)
                    lsUzytkownicy.Add(us);
            }

            // The progress form is sized to the number of selected users, stepped once per user
            // and closed after the loop.
            FmProgress frm = new FmProgress("", lsUzytkownicy.Count, 1);
            frm.Pokaz();
            // Directory.Delete with recursive true removes the folder and all its files, so each
            // run starts empty; a file still held open elsewhere makes the delete throw.
            if (Directory.Exists("RaportyWierz"))
            {
                Directory.Delete("RaportyWierz", true);
                Directory.CreateDirectory("RaportyWierz");
            }
            else
            {
                Directory.CreateDirectory("RaportyWierz");
            }

            List<string> listNieWyslane = new List<string>();

            CLEksport ce = new CLEksport();
            ce.IgnorujSciezkeDomyslna = true;
            // Formatting fragments for CLEksport, set once and shared by all users.
            ce.DefaultFont = "<Font ss:FontName=\"Calibri\" x:CharSet=\"238\" ss:Size=\"11\"/>\r\n ";
            ce.DefaultDateFormat = @"<NumberFormat ss:Format=""dd\-mmm\-yy""/>";
            ce.Kolumny =
                @"   <Column ss:AutoFitWidth=""1"" ss:Width=""131.25""/><Column ss:AutoFitWidth=""1"" ss:Width=""100""/><Column ss:AutoFitWidth=""1"" ss:Width=""72.75""/><Column ss:AutoFitWidth=""1"" ss:Width=""70""/><Column ss:AutoFitWidth=""1"" ss:Width=""70""/><Column ss:AutoFitWidth=""1"" ss:Width=""80""/><Column ss:AutoFitWidth=""1"" ss:Width=""90""/><Column ss:AutoFitWidth=""1"" ss:Width=""60""/><Column ss:AutoFitWidth=""1"" ss:Width=""150""/><Column ss:AutoFitWidth=""1"" ss:Width=""100""/>";
            ce.KolorNaglowka = @" <Interior ss:Color=""#C0C0C0"" ss:Pattern=""Solid""/> ";
            ce.RamkaNaglowka =
                @"  <Borders><Border ss:Position=""Bottom"" ss:LineStyle=""Continuous"" ss:Weight=""1"" ss:Color=""#000000""/><Border ss:Position=""Left"" ss:LineStyle=""Continuous"" ss:Weight=""1"" ss:Color=""#000000""/><Border ss:Position=""Right"" ss:LineStyle=""Continuous"" ss:Weight=""1"" ss:Color=""#000000""/><Border ss:Position=""Top"" ss:LineStyle=""Continuous"" ss:Weight=""1"" ss:Color=""#000000""/></Borders>";

            foreach (CLUzytkownik us in lsUzytkownicy)
            {
                frm.ZmienTekst("Użytkownik " + us.NazwiskoImie);
                frm.Krok();

                // Builds a DataTable.Select expression in which single quotes in Skrot are
                // doubled, so a Skrot of AB'C becomes 'AB''C'. A null Skrot matches an empty
                // "Obsługa".
                string filter = "Obsługa='" + (us.Skrot ?? "").Replace("'", "''") + "'";
                // Users with RW_TylkoPrzeterminowane receive only rows with a delay of at least
                // one day.
                if (us.RW_TylkoPrzeterminowane)
                    filter += " and Zwłoka>0 ";

                // Rows come sorted by contractor ascending, then by delay descending, so each
                // contractor's most overdue document comes first.
                DataRow[] rows = dtExport.Select(filter, "Kontrahent asc, Zwłoka desc");
                // A fresh ten-column table per user, filled by copying values by column name from
                // the selected export rows.
                DataSet ds = new DataSet(" ");
                DataTable dt = new DataTable();
                dt.Columns.Add("Symbol kontrahena");
                dt.Columns.Add("Nr dokumentu");
                dt.Columns.Add("Zaległość PLN", typeof (decimal));
                dt.Columns.Add("Zaległość", typeof (decimal));
                dt.Columns.Add("Waluta");
                dt.Columns.Add("Data założenia", typeof (DateTime));
                dt.Columns.Add("Termin płatności", typeof (int));
                dt.Columns.Add("Zwłoka", typeof (int));
                dt.Columns.Add("Faktor");
                dt.Columns.Add("Uwagi");


                foreach (DataRow r in rows)
                {
                    DataRow row = dt.NewRow();
                    row["Symbol kontrahena"] = r["Kontrahent"];
                    row["Nr dokumentu"] = r["Nr dokumentu"];
                    row["Zaległość PLN"] = r["Zaległość PLN"];
                    row["Zaległość"] = r["Zaległość"];
                    row["Waluta"] = r["Waluta"];
                    row["Data założenia"] = r["Data założenia"];
                    row["Termin płatności"] = r["Termin płatności"];
                    row["Zwłoka"] = r["Zwłoka"];
                    row["Faktor"] = r["Faktor"];
                    row["Uwagi"] = r["Uwagi"];
                    dt.Rows.Add(row);
                }

                // Users with no matching rows get no file and no mail and are not listed as
                // failures.
                if (dt.Rows.Count > 0)
                {
                    dt.Prefix = TypDanychExport.START_TITLE_EXPORT.ToString();
                    ds.Tables.Add(dt);
                    string plik = "";
                    if (doXls)
                    {
                        plik = @"RaportyWierz\" + us.Skrot + @".xls";
                        ce.EksportujDoExcela(new DataSet[] {ds}, plik, false);
                    }
                    else
                    {
                        plik = @"RaportyWierz\" + us.Skrot + @".csv";
                        ce.EksportujDoCSV(ds.Tables[0], plik, false);
                    }
                    string M_Temat = us.RW_Temat;
                    string M_Wiadomosc = "";

                    string MailHostAdres = "";
                    String MailHostLogin = "";
                    String MailHostHaslo = "";

                    MailMessage myMail = new MailMessage();
                    // The attachment is created before the e-mail check and disposed in finally,
                    // so the file handle is released even when no mail is sent or an exception
                    // escapes.
                    Attachment attFile = new Attachment(plik);
                    try
                    {
                        MailHostAdres = mail_host;
                        MailHostLogin = mail_user;
                        MailHostHaslo = mail_pass;

                        // Sender address and display name come from the configuration read in
                        // Load.
                        myMail.From = new MailAddress(mail_from, mail_nazwa);
                        // An empty Email skips sending for this user without recording a failure.
                        if (us.Email != "")
                        {
                            MailAddress pTo = new MailAddress(us.Email.Trim());
                            myMail.To.Add(pTo);
                            if (us.RW_DW != "")
                            {
                                // RW_DW holds copy addresses separated by ";", and each one is
                                // trimmed before it becomes a MailAddress.
                                foreach (String cadres in us.RW_DW.Split(';'))
                                {
                                    MailAddress pCc = new MailAddress(cadres.Trim());
                                    myMail.CC.Add(pCc);
                                }
                            }

                            myMail.Subject = M_Temat;
                            myMail.Body = M_Wiadomosc;
                            myMail.Attachments.Add(attFile);

                            SmtpClient mailClient = new SmtpClient();
                            // Login, password and host come from the fields filled in Load.
                            mailClient.Credentials = new NetworkCredential(MailHostLogin, MailHostHaslo);
                            mailClient.Host = MailHostAdres;
                            // Up to three Send attempts, two seconds apart; only the third failure
                            // is recorded, under the user's name and Skrot.
                            try
                            {
                                mailClient.Send(myMail);
                            }
                            catch
                            {
                                try
                                {
                                    Thread.Sleep(2000); //wywalenie było wynikiem problemu z serwerem pocztowym
                                    mailClient.Send(myMail);
                                }
                                catch
                                {
                                    try
                                    {
                                        Thread.Sleep(2000); //wywalenie było wynikiem problemu z serwerem pocztowym
                                        mailClient.Send(myMail);
                                    }
                                    catch
                                    {
                                        listNieWyslane.Add(us.NazwiskoImie + " - " + us.Skrot + ".xls");
                                    }
                                }
                            }
                            // Detaches the file from the message before the attachment is disposed
                            // in finally.
                            myMail.Attachments.Clear();
                        }
                    }
                    finally
                    {
                        attFile.Dispose();
                    }
                }
            }
            frm.Zamknij();

            // The failure list is written only when something failed, followed by a warning;
            // otherwise an information message is shown.
            if (listNieWyslane.Count > 0)
            {
                using (StreamWriter sw = new StreamWriter(@"RaportyWierz\niewyslane.txt", false))
                {
                    foreach (string s in listNieWyslane)
                    {
                        sw.WriteLine(s);
                    }
                }
                _teksty.Uwaga("Nie udało się wysłać wszystkich raportów. Sprawdź plik niewyslane.txt");
            }
            else
                _teksty.Informacja("Raporty zostały wysłane.");
        }

        /// <summary>
        /// Loads the SMTP settings and decides whether the send button is shown. It stays visible
        /// only for a per-document Wierzytelnosci report with a non-empty mail_host and the "RRH"
        /// right. Each check can only hide the button, never show it again.
        /// </summary>
        private void FmRozliczeniaWynik_Load(object sender, EventArgs e)
        {
            CLOgolne co = new CLOgolne();
            if (_typRaportu != FmRaporty.TypRaportu.Wierzytelnosci)
            {
                btWyslijRap.Visible = false;
            }
            else
            {
                mail_host = CLConfig.OdczytajWartosc("mail_host");
                mail_from = CLConfig.OdczytajWartosc("mail_from");
                mail_nazwa = CLConfig.OdczytajWartosc("mail_nazwa");
                // The stored mail_pass value goes through CLOgolne.PrzywrocNazwe before use; a
                // missing or empty value leaves mail_pass empty.
                string temp = CLConfig.OdczytajWartosc("mail_pass");
                if (!string.IsNullOrEmpty(temp))
                {
                    mail_pass = co.PrzywrocNazwe(temp);
                }

                mail_user = CLConfig.OdczytajWartosc("mail_user");

                if (mail_host == "")
                {
                    btWyslijRap.Visible = false;
                }
            }

            //Dodatkowe prawo do wysyłania raportów wierzytelności
            if (!CLAkcja.SprawdzPrawo("RRH"))
            {
                btWyslijRap.Visible = false;
            }

            if (_rodzajAgregacji != WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
            {
                btWyslijRap.Visible = false;
            }
        }

        /// <summary>
        /// Header click handler. In a per-document layout, clicking column 4 ("Nr dokumentu") sets
        /// FixedSortColumn to 18 and sorts by column 4. It then copies that column's
        /// InternalSortOrder into column 19's DefaultSortOrder and sorts by column 19 with both
        /// flags false. Any other click sets FixedSortColumn to -1 and sorts by the clicked column.
        /// The two report-type branches run the same steps.
        /// </summary>
        private void clvWynikiRaportu_ColumnClick(object sender, ContainerListViewEventArgs e)
        {
            if (_typRaportu == FmRaporty.TypRaportu.Zobowiazania)
            {
                if (e.ColumnHeader.Index == 4 && _rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    clvWynikiRaportu.FixedSortColumn = 18;
                    clvWynikiRaportu.Sort(e.ColumnHeader.Index, true, true);
                    clvWynikiRaportu.Columns[19].DefaultSortOrder =
                        clvWynikiRaportu.Columns[e.ColumnHeader.Index].InternalSortOrder;
                    clvWynikiRaportu.Sort(19, false, false);
                }
                else
                {
                    clvWynikiRaportu.FixedSortColumn = -1;
                    clvWynikiRaportu.Sort(e.ColumnHeader.Index, true, true);
                }
            }
            else
            {
                if (e.ColumnHeader.Index == 4 && _rodzajAgregacji == WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji)
                {
                    clvWynikiRaportu.FixedSortColumn = 18;
                    clvWynikiRaportu.Sort(e.ColumnHeader.Index, true, true);
                    clvWynikiRaportu.Columns[19].DefaultSortOrder =
                        clvWynikiRaportu.Columns[e.ColumnHeader.Index].InternalSortOrder;
                    clvWynikiRaportu.Sort(19, false, false);
                }
                else
                {
                    clvWynikiRaportu.FixedSortColumn = -1;
                    clvWynikiRaportu.Sort(e.ColumnHeader.Index, true, true);
                }
            }
        }

        /// <summary>
        /// Szczegóły spłat kontrahenta wiersza, w sposobie płatności wiersza (wiersz zbiorczy: wszystkie).
        /// </summary>
        private void clvWynikiRaportu_DoubleClick(object sender, EventArgs e)
        {
            // Reads the source DataRow attached in WczytajDane from the first selected item; the
            // casts need integer kontr_id and sposob_platnosci_id columns in that row.
            DataRow wiersz = (DataRow) clvWynikiRaportu.SelectedItems[0].Tag;
            FmSzczegolySplat szczegoly = new FmSzczegolySplat(new RaportDebtDetalis
            {
                RaportType = _typRaportu.ToString(),
                ContID = (int) wiersz["kontr_id"],
                PaymentMethodID = (int) wiersz["sposob_platnosci_id"]
            });
            // The details form is shown as a child of this form's parent rather than as a separate
            // top-level window.
            szczegoly.TopLevel = false;
            szczegoly.Parent = Parent;
            szczegoly.BringToFront();
            szczegoly.Show();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the print preview from the CSV lines. For Wierzytelnosci and Zobowiazania it
        /// passes a copy with a "Suma" line totalling fixed field positions, while other types
        /// receive the lines as they are. Nothing is shown when csvExport is empty.
        /// </summary>
        private void butDrukuj_Click(object sender, EventArgs e)
        {
            List<string> csvExportDoWyswietlenia = new List<string>();
            if (csvExport.Count > 0)
            {
                string nazwaOkna = FmRaporty.nazwaRaportu[_typRaportu];
                if (string.IsNullOrEmpty(nazwaOkna))
                {
                    nazwaOkna = string.Format("Wydruk Raportu {0}", _typRaportu.ToString());
                }

                switch (_typRaportu)
                {
                    case FmRaporty.TypRaportu.Wierzytelnosci:
                    {
                        // In the per-document Wierzytelnosci CSV these are "Zaległość PLN" and
                        // "Zaległość". A row without a PLN value leaves field 5 empty, so the
                        // lines come back without a total.
                        int[] indexColWartosciZsumowac = {5, 6};
                        csvExportDoWyswietlenia = DodajWierszSumaKolumn(csvExport, indexColWartosciZsumowac, "Suma");
                        break;
                    }

                    case FmRaporty.TypRaportu.Zobowiazania:
                    {
                        int[] indexColWartosciZsumowac = {6, 7, 17, 18};
                        csvExportDoWyswietlenia = DodajWierszSumaKolumn(csvExport, indexColWartosciZsumowac, "Suma");

                        break;
                    }

                    case FmRaporty.TypRaportu.WartoscDok:
                    {
                        int[] indexColWartosciZsumowac = {6, 7, 8};
                        csvExportDoWyswietlenia = DodajWierszSumaKolumn(csvExport, indexColWartosciZsumowac, "Suma");
                        break;
                    }

                    case FmRaporty.TypRaportu.StanyMag:
                    {
                        // RemoveRange works on csvExport itself, so the four removed lines are
                        // also gone for any later CSV export or print.
                        csvExport.RemoveRange(0, 4);
                        csvExportDoWyswietlenia = csvExport;
                        break;
                    }

                    default:
                    {
                        csvExportDoWyswietlenia = csvExport;
                        break;
                    }
                }

                // Shown modally with the report name and the description given to the constructor.
                FmRaportyWydruki wyniki = new FmRaportyWydruki(nazwaOkna, csvExportDoWyswietlenia, opisRap);
                wyniki.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the CSV lines and adds a final line with totals of the given field positions. The
        /// first line is the header and is not summed. If any summed cell is missing or fails to
        /// parse, including an empty one, the original list is returned unchanged, with no total line.
        /// </summary>
        private List<string> DodajWierszSumaKolumn(List<string> Lista, int[] NumeryKolumn, string SlowoKluczowe)
        {
            List<string> tmpListExport = new List<string>();

            // One float accumulator per entry of NumeryKolumn, in the same order.
            float[] m_suma = new float[NumeryKolumn.Length];
            bool czyNaglowek = true;
            foreach (string pozycja in Lista)
            {
                if (!czyNaglowek)
                {
                    string[] tabl = pozycja.Split(';');
                    for (int i = 0; i < NumeryKolumn.Length; i++)
                    {
                        int indexColWartosci_do_Sumy = NumeryKolumn[i];
                        if (indexColWartosci_do_Sumy >= tabl.Length) return Lista;
                        string kol_z_wart = tabl[indexColWartosci_do_Sumy].ToString();
                        kol_z_wart = kol_z_wart.Trim();
                        // Spaces are removed before parsing, so "1 234" becomes "1234";
                        // float.Parse then uses the current culture's separators.
                        kol_z_wart = kol_z_wart.Replace(" ", "");

                        try
                        {
                            m_suma[i] += float.Parse(kol_z_wart);
                        }
                        catch
                        {
                            return Lista;
                        }
                    }
                }

                czyNaglowek = false;

                // Every input line, header included, is copied before the total line is appended.
                tmpListExport.Add(pozycja);
            }

            // Lista[0] needs at least one line; butDrukuj_Click calls this only when csvExport is
            // non-empty.
            string[] tablWierszaNaglowka = Lista[0].Split(';');

            string wierszSUMA = SlowoKluczowe + ";";
            string sumaTmp = ";";
            // Builds the total line against the header width. Field 0 holds SlowoKluczowe, and
            // each later position s gets its sum if s is listed in NumeryKolumn, otherwise an
            // empty field. Example: header "A;B;C", NumeryKolumn {1} and values 10 and 5 in field
            // 1 give "Suma;15.00;;" under a culture using "." as decimal separator. Position 0 is
            // never summed.
            for (int s = 1; s < tablWierszaNaglowka.Length; s++)
            {
                for (int j = 0; j < NumeryKolumn.Length; j++)
                {
                    sumaTmp = ";";
                    if (s == NumeryKolumn[j]) //gdy kolumna jest kolumną do sumowania
                    {
                        sumaTmp = m_suma[j].ToString("N2") + ";";
                        break;
                    }
                }
                wierszSUMA = wierszSUMA + sumaTmp;
            }
            tmpListExport.Add(wierszSUMA);
            return tmpListExport;
        }

        /// <summary>
        /// Disposes the component container; the child controls are disposed by the base
        /// Form.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a bottom-left panel with the export, CSV, send and print buttons, a
        /// bottom-right close button, and a tab page. On the tab page the result list fills the
        /// space above the summary list docked at the bottom. No list columns are defined here; the
        /// layout methods add them after this runs. The form opens maximized and wires Load to
        /// FmRozliczeniaWynik_Load.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btEksport = new Button();
            btExportCSV = new Button();
            btWyslijRap = new Button();
            butDrukuj = new Button();
            btZamknij = new Button();
            tcRozliczenia = new TabControl();
            tbRozliczenia = new TabPage();
            clvWynikiRaportu = new ContainerListView();
            clvPodsumowanie = new ContainerListView();
            flowLayoutPanel1.SuspendLayout();
            tcRozliczenia.SuspendLayout();
            tbRozliczenia.SuspendLayout();
            SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            flowLayoutPanel1.Controls.Add(btEksport);
            flowLayoutPanel1.Controls.Add(btExportCSV);
            flowLayoutPanel1.Controls.Add(btWyslijRap);
            flowLayoutPanel1.Controls.Add(butDrukuj);
            flowLayoutPanel1.Location = new Point(12, 666);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(427, 27);
            flowLayoutPanel1.TabIndex = 9;
            // 
            // btEksport
            // 
            btEksport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btEksport.Location = new Point(3, 3);
            btEksport.Name = "btEksport";
            btEksport.Size = new Size(100, 23);
            btEksport.TabIndex = 1;
            btEksport.Text = "Eksportuj do xls";
            btEksport.UseVisualStyleBackColor = true;
            btEksport.Click += btEksport_Click;
            // 
            // btExportCSV
            // 
            btExportCSV.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btExportCSV.Location = new Point(109, 3);
            btExportCSV.Name = "btExportCSV";
            btExportCSV.Size = new Size(100, 23);
            btExportCSV.TabIndex = 1;
            btExportCSV.Text = "Eksportuj do CSV";
            btExportCSV.UseVisualStyleBackColor = true;
            btExportCSV.Click += btExportCSV_Click;
            // 
            // btWyslijRap
            // 
            btWyslijRap.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btWyslijRap.Location = new Point(215, 3);
            btWyslijRap.Name = "btWyslijRap";
            btWyslijRap.Size = new Size(100, 23);
            btWyslijRap.TabIndex = 4;
            btWyslijRap.Text = "Wyślij raporty";
            btWyslijRap.UseVisualStyleBackColor = true;
            btWyslijRap.Click += btWyslijRap_Click;
            // 
            // butDrukuj
            // 
            butDrukuj.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            butDrukuj.Location = new Point(321, 3);
            butDrukuj.Name = "butDrukuj";
            butDrukuj.Size = new Size(100, 23);
            butDrukuj.TabIndex = 5;
            butDrukuj.Text = "Drukuj";
            butDrukuj.UseVisualStyleBackColor = true;
            butDrukuj.Click += butDrukuj_Click;
            // 
            // btZamknij
            // 
            btZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btZamknij.Location = new Point(851, 670);
            btZamknij.Name = "btZamknij";
            btZamknij.Size = new Size(75, 23);
            btZamknij.TabIndex = 7;
            btZamknij.Text = "Zamknij";
            btZamknij.UseVisualStyleBackColor = true;
            btZamknij.Click += btnZamknij_Click;
            // 
            // tcRozliczenia
            // 
            tcRozliczenia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tcRozliczenia.Controls.Add(tbRozliczenia);
            tcRozliczenia.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, 238);
            tcRozliczenia.Location = new Point(12, 12);
            tcRozliczenia.Multiline = true;
            tcRozliczenia.Name = "tcRozliczenia";
            tcRozliczenia.SelectedIndex = 0;
            tcRozliczenia.Size = new Size(914, 652);
            tcRozliczenia.TabIndex = 8;
            // 
            // tbRozliczenia
            // 
            tbRozliczenia.Controls.Add(clvWynikiRaportu);
            tbRozliczenia.Controls.Add(clvPodsumowanie);
            tbRozliczenia.Location = new Point(4, 25);
            tbRozliczenia.Name = "tbRozliczenia";
            tbRozliczenia.Size = new Size(906, 623);
            tbRozliczenia.TabIndex = 0;
            tbRozliczenia.Text = "Rozliczenia";
            tbRozliczenia.UseVisualStyleBackColor = true;
            // 
            // clvWynikiRaportu
            // 
            clvWynikiRaportu.AllowColumnReorder = true;
            clvWynikiRaportu.BackColorAlternating = Color.AliceBlue;
            clvWynikiRaportu.DefaultItemHeight = 20;
            clvWynikiRaportu.Dock = DockStyle.Fill;
            clvWynikiRaportu.FilterStronicowanieObslugaWewnetrzna = false;
            clvWynikiRaportu.FilterTextBox = null;
            clvWynikiRaportu.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            clvWynikiRaportu.GridLineColor = Color.Gainsboro;
            clvWynikiRaportu.GridLines = GridLines.Both;
            clvWynikiRaportu.InactiveColors = false;
            clvWynikiRaportu.KonfigurujKolumny = true;
            clvWynikiRaportu.Location = new Point(0, 0);
            clvWynikiRaportu.MultipleColumnSort = true;
            clvWynikiRaportu.Name = "clvWynikiRaportu";
            clvWynikiRaportu.RozmiarStrony = 50;
            clvWynikiRaportu.Size = new Size(906, 559);
            clvWynikiRaportu.TabIndex = 1;
            clvWynikiRaportu.ToolTipNaCalejKolumnie = false;
            clvWynikiRaportu.VScrollBarValue = 0;
            clvWynikiRaportu.ColumnClick += clvWynikiRaportu_ColumnClick;
            clvWynikiRaportu.DoubleClick += clvWynikiRaportu_DoubleClick;
            // 
            // clvPodsumowanie
            // 
            clvPodsumowanie.AllowColumnReorder = true;
            clvPodsumowanie.BackColorAlternating = Color.AliceBlue;
            clvPodsumowanie.DefaultItemHeight = 20;
            clvPodsumowanie.Dock = DockStyle.Bottom;
            clvPodsumowanie.FilterStronicowanieObslugaWewnetrzna = false;
            clvPodsumowanie.FilterTextBox = null;
            clvPodsumowanie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
            clvPodsumowanie.GridLineColor = Color.Gainsboro;
            clvPodsumowanie.GridLines = GridLines.Both;
            clvPodsumowanie.InactiveColors = false;
            clvPodsumowanie.KonfigurujKolumny = true;
            clvPodsumowanie.Location = new Point(0, 559);
            clvPodsumowanie.MultipleColumnSort = true;
            clvPodsumowanie.Name = "clvPodsumowanie";
            clvPodsumowanie.RozmiarStrony = 50;
            clvPodsumowanie.Size = new Size(906, 64);
            clvPodsumowanie.TabIndex = 2;
            clvPodsumowanie.ToolTipNaCalejKolumnie = false;
            clvPodsumowanie.VScrollBarValue = 0;
            // 
            // FmRozliczeniaWynik
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(938, 705);
            Controls.Add(flowLayoutPanel1);
            Controls.Add(btZamknij);
            Controls.Add(tcRozliczenia);
            Name = "FmRozliczeniaWynik";
            ShowIcon = false;
            Text = "FmRozliczeniaWynik";
            WindowState = FormWindowState.Maximized;
            Load += FmRozliczeniaWynik_Load;
            flowLayoutPanel1.ResumeLayout(false);
            tcRozliczenia.ResumeLayout(false);
            tbRozliczenia.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
