/*
 * Turns a list of semicolon-separated text lines into a paginated table printed through a
 * PrintDocument and shown in a preview control. The constructor splits each line into cells once.
 * BeginPrint creates the fonts and resets the paging state. Each PrintPage call draws the header
 * row, then as many data rows as fit, and records whether rows remain. EndPrint disposes the
 * fonts. Column widths are measured on the first page of each print run and reused, so every page
 * shares one layout. The navigation buttons move the preview's start page within the page count of
 * the latest run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace SelroTro.RaportyWydruki
{
    /// <summary>
    /// Podgląd wydruku raportu: wiersze rozdzielone średnikami drukowane jako tabela, pierwszy wiersz
    /// jest nagłówkiem powtarzanym na każdej stronie. Nazwa i opis raportu są nad tabelą na pierwszej stronie.
    /// </summary>
    public partial class FmRaportyWydruki : Form
    {
        /// <summary>
        /// Cells of each input line; index 0 is the header row and data rows start at 1.
        /// </summary>
        private readonly List<string[]> _komorki;
        private readonly string _opis;
        private Font _czcionka;
        private Font _czcionkaNaglowka;
        private Font _czcionkaTytulu;
        /// <summary>
        /// Column widths in page units; null means the first page of the current run has not been
        /// drawn yet, which also triggers the title and description block.
        /// </summary>
        private float[] _szerokosci;
        /// <summary>
        /// Index of the next data row to print, carried across PrintPage calls so each page
        /// continues where the previous one stopped.
        /// </summary>
        private int _nastepnyWiersz;
        /// <summary>
        /// Pages produced in the latest print run; it bounds the Next button.
        /// </summary>
        private int _liczbaStron;

        public FmRaportyWydruki(string nazwaOkna, List<string> wiersze, string opis)
        {
            InitializeComponent();
            Text = nazwaOkna;
            pdWydruk.DocumentName = nazwaOkna;
            // Splitting on every semicolon with no quoting means a cell containing ';' becomes two
            // cells, and rows may end up with different cell counts.
            _komorki = wiersze.Select(w => w.Split(';')).ToList();
            _opis = opis;
        }

        private void pdWydruk_BeginPrint(object sender, PrintEventArgs e)
        {
            _czcionka = new Font("Arial", 7F);
            _czcionkaNaglowka = new Font("Arial", 7F, FontStyle.Bold);
            _czcionkaTytulu = new Font("Arial", 12F, FontStyle.Bold);
            _szerokosci = null;
            // Reset on every BeginPrint because the preview and real printing each run the
            // document anew; starting at 1 skips the header row.
            _nastepnyWiersz = 1;
            _liczbaStron = 0;
        }

        private void pdWydruk_EndPrint(object sender, PrintEventArgs e)
        {
            // The fonts exist only between BeginPrint and EndPrint of one run.
            _czcionka.Dispose();
            _czcionkaNaglowka.Dispose();
            _czcionkaTytulu.Dispose();
        }

        private void pdWydruk_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle obszar = e.MarginBounds;
            float y = obszar.Top;
            if (_szerokosci == null)
            {
                // Widths are computed once per run, on the first page, and scaled to the margin
                // width.
                _szerokosci = ZwrocSzerokosciKolumn(g, obszar.Width);
                g.DrawString(Text, _czcionkaTytulu, Brushes.Black, obszar.Left, y);
                y += _czcionkaTytulu.GetHeight(g) + 5;
                // Measuring at the page width lets the description wrap; the drawing rectangle
                // takes the measured height, and 10 units of gap follow.
                SizeF rozmiarOpisu = g.MeasureString(_opis, _czcionka, obszar.Width);
                g.DrawString(_opis, _czcionka, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, rozmiarOpisu.Height));
                y += rozmiarOpisu.Height + 10;
            }

            // Row height is the bold header font height plus 4 units of padding, used for data
            // rows too.
            float wysokosc = _czcionkaNaglowka.GetHeight(g) + 4;
            RysujWiersz(g, _komorki[0], _czcionkaNaglowka, obszar.Left, y, wysokosc, Brushes.LightGray);
            y += wysokosc;
            // A row is drawn only if its bottom stays within the bottom margin; for example, with
            // 100 units left and a row height of 12, 8 rows fit (96 units).
            while (_nastepnyWiersz < _komorki.Count && y + wysokosc <= obszar.Bottom)
            {
                RysujWiersz(g, _komorki[_nastepnyWiersz], _czcionka, obszar.Left, y, wysokosc, Brushes.White);
                y += wysokosc;
                _nastepnyWiersz++;
            }

            // While rows remain, the print system calls PrintPage again, and the header is
            // repeated at the top of that page.
            e.HasMorePages = _nastepnyWiersz < _komorki.Count;
            _liczbaStron++;
        }

        private void btDrukuj_Click(object sender, EventArgs e)
        {
            // Podgląd pod Mono zostawia w dokumencie swój kontroler, który nie drukuje.
            pdWydruk.PrintController = new StandardPrintController();
            pdWydruk.Print();
        }

        private void btPoprzednia_Click(object sender, EventArgs e)
        {
            ppcPodglad.StartPage = Math.Max(ppcPodglad.StartPage - 1, 0);
        }

        private void btNastepna_Click(object sender, EventArgs e)
        {
            ppcPodglad.StartPage = Math.Min(ppcPodglad.StartPage + 1, _liczbaStron - 1);
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Szerokości kolumn w proporcji do najdłuższego tekstu w kolumnie, tak by tabela zajęła całą szerokość strony.
        /// </summary>
        private float[] ZwrocSzerokosciKolumn(Graphics g, float szerokoscStrony)
        {
            // The column count is the longest row's cell count; shorter rows leave their trailing
            // columns empty.
            float[] szerokosci = new float[_komorki.Max(k => k.Length)];
            for (int w = 0; w < _komorki.Count; w++)
            {
                // Row 0 is measured with the bold header font because it is printed in bold.
                Font czcionka = w == 0 ? _czcionkaNaglowka : _czcionka;
                for (int k = 0; k < _komorki[w].Length; k++)
                {
                    szerokosci[k] = Math.Max(szerokosci[k], g.MeasureString(_komorki[w][k], czcionka).Width);
                }
            }

            // Natural widths are stretched or shrunk proportionally; for example, widths 50 and
            // 150 (sum 200) on a 600-unit page give a scale of 3, so the columns become 150 and
            // 450.
            float skala = szerokoscStrony / szerokosci.Sum();
            return szerokosci.Select(s => s * skala).ToArray();
        }

        private void RysujWiersz(Graphics g, string[] wiersz, Font czcionka, float x, float y, float wysokosc, Brush tlo)
        {
            // NoWrap with ellipsis trimming keeps each cell on one line and cuts text wider than
            // its column.
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            {
                // The loop runs over all columns rather than the row's cells, so short rows still
                // get bordered empty cells.
                for (int k = 0; k < _szerokosci.Length; k++)
                {
                    RectangleF komorka = new RectangleF(x, y, _szerokosci[k], wysokosc);
                    g.FillRectangle(tlo, komorka);
                    g.DrawRectangle(Pens.Gray, komorka.X, komorka.Y, komorka.Width, komorka.Height);
                    if (k < wiersz.Length)
                    {
                        g.DrawString(wiersz[k], czcionka, Brushes.Black, komorka, format);
                    }
                    x += _szerokosci[k];
                }
            }
        }
    }
}
