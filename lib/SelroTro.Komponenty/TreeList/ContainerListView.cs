/*
 * Owner-drawn multi-column list whose rows can hold child rows, painted entirely in OnPaint with
 * its own scroll bars. Items is the tree. Wiersze is a cached flat list of the rows that pass the
 * filter and sit under expanded parents. It is rebuilt lazily after Odswiez, and every row index
 * used for scrolling, hit testing and keys refers to it. Selection lives in _zaznaczone, kept in
 * step with each item's Zaznaczony flag; _aktywny is the focused row and _kotwica the start of a
 * Shift range. Column widths and order can be saved to and restored from an XML file per form,
 * control and key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Lista wielokolumnowa z wierszami podrzędnymi (drzewo), polami wyboru, sortowaniem po kolumnie
    /// i filtrowaniem wierszy tekstem z FilterTextBox.
    /// </summary>
    public class ContainerListView : Control
    {
        /// <summary>
        /// Horizontal step per tree level. It is also the width reserved for the plus/minus box and
        /// for the check box in the first column.
        /// </summary>
        private const int Wciecie = 16;
        /// <summary>
        /// This is a relative path, so column files are created under the process working
        /// directory.
        /// </summary>
        private const string KatalogKolumn = "KonfiguracjaKolumn";

        private readonly VScrollBar _pionowy = new VScrollBar();
        private readonly HScrollBar _poziomy = new HScrollBar();
        /// <summary>
        /// Backing list for Wiersze, valid only while _wierszeAktualne is true.
        /// </summary>
        private readonly List<ContainerListViewItem> _wiersze = new List<ContainerListViewItem>();
        /// <summary>
        /// Kept in step with the items' Zaznaczony flags by SetItemSelected, Odznacz and
        /// ZaznaczZakres.
        /// </summary>
        private readonly List<ContainerListViewItem> _zaznaczone = new List<ContainerListViewItem>();
        private bool _wierszeAktualne;
        /// <summary>
        /// When false, the next OnPaint recomputes scroll bar visibility, bounds and ranges.
        /// </summary>
        private bool _ukladAktualny;
        private bool _pokazPionowy;
        private bool _pokazPoziomy;
        /// <summary>
        /// Nesting counter for BeginUpdate; Przerysuj skips Invalidate while it is above zero.
        /// </summary>
        private int _blokada;
        /// <summary>
        /// Row moved by arrow keys and scrolled to by EnsureVisible.
        /// </summary>
        private ContainerListViewItem _aktywny;
        /// <summary>
        /// Fixed end of a Shift range; it stays put while the range end moves.
        /// </summary>
        private ContainerListViewItem _kotwica;
        private FilterTextBox _filterTextBox;
        private string _filtr = "";
        /// <summary>
        /// -1 means no stored sort column. Together with _kierunekSortowania None, it makes the
        /// next Sort use the column's DefaultSortOrder.
        /// </summary>
        private int _kolumnaSortowania = -1;
        private SortOrder _kierunekSortowania;
        /// <summary>
        /// Stays null until UstawKolumny is called; mouse changes to columns are saved only once it
        /// is set.
        /// </summary>
        private string _plikKolumn;

        /// <summary>
        /// Mouse gesture state, set in OnMouseDown and consumed in OnMouseMove and OnMouseUp: the
        /// pressed row, the pressed header, the column being resized and its starting width, the
        /// press point, and whether a header is being dragged to reorder.
        /// </summary>
        private ContainerListViewItem _nacisniety;
        private ContainerListViewColumnHeader _nacisnietaKolumna;
        private ContainerListViewColumnHeader _zmienianaKolumna;
        private Point _punktNacisniecia;
        private int _szerokoscPoczatkowa;
        private bool _przeciaganie;

        public ContainerListView()
        {
            // UserPaint with double buffering, because every row, header and grid line is drawn
            // here. ResizeRedraw repaints the whole control on each size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new ContainerListViewColumnHeaderCollection(this);
            Items = new ContainerListViewItemCollection(this, null);
            _pionowy.Visible = _poziomy.Visible = false;
            // Scrolling only needs a repaint, because OnPaint reads both scroll values directly.
            _pionowy.ValueChanged += (s, e) => Invalidate();
            _poziomy.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_pionowy);
            Controls.Add(_poziomy);
        }

        public event ContainerListViewEventHandler ColumnClick;
        public event EventHandler SelectedItemsChanged;
        public event ItemDragEventHandler ItemDrag;

        public ContainerListViewColumnHeaderCollection Columns { get; }
        public ContainerListViewItemCollection Items { get; }
        public bool AllowMultiSelect { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool CheckedListView { get; set; }
        public bool CheckCascade { get; set; }
        public bool ShowPlusMinus { get; set; }
        public int FixedSortColumn { get; set; } = -1;
        public ContextMenuStrip ItemContextMenu { get; set; }
        public int DefaultItemHeight { get; set; } = 18;
        public int HeaderHeight { get; set; } = 20;
        public ColumnHeaderStyle HeaderStyle { get; set; } = ColumnHeaderStyle.Clickable;
        public GridLines GridLines { get; set; }
        public Color GridLineColor { get; set; } = SystemColors.Control;
        public Color BackColorAlternating { get; set; }
        public Color ColumnSortColor { get; set; }
        public bool InactiveColors { get; set; }

        // Ustawiane przez formatki, lista z nich nie korzysta.
        public bool AllowMultipleColumnSort { get; set; }
        public bool MultipleColumnSort { get; set; }
        public bool KonfigurujKolumny { get; set; }
        public bool FilterStronicowanieObslugaWewnetrzna { get; set; }
        public bool Stronicowanie { get; set; }
        public int RozmiarStrony { get; set; }
        public bool ScrollPoziomyKlawisz { get; set; }
        public bool ToolTipNaCalejKolumnie { get; set; }
        public bool ShowRootTreeLines { get; set; }
        public bool ShowTreeLines { get; set; }

        public ContainerListViewSelectedItemCollection SelectedItems => new ContainerListViewSelectedItemCollection(_zaznaczone);

        /// <summary>
        /// Holds at most one column. It is empty when no sort column is stored or the stored number
        /// is past the current column count.
        /// </summary>
        public ContainerListViewColumnHeader[] SortColumns =>
            _kolumnaSortowania >= 0 && _kolumnaSortowania < Columns.Count ? new[] { Columns[_kolumnaSortowania] } : new ContainerListViewColumnHeader[0];

        public ContainerListViewItem FirstVisibleItem => Wiersze.FirstOrDefault();

        public ContainerListViewItem LastVisibleItem => Wiersze.LastOrDefault();

        /// <summary>
        /// Also true when no item has children, because All over an empty sequence is true.
        /// </summary>
        public bool AllExpanded => Wszystkie(Items).Where(i => i.Items.Count > 0).All(i => i.Rozwiniety);

        /// <summary>
        /// Numer wiersza wyświetlanego na górze listy.
        /// </summary>
        public int VScrollBarValue
        {
            get { return _pionowy.Value; }
            set
            {
                UstawPaski();
                // UstawPaski runs first so the page size reflects current bar visibility. The
                // value is clamped so the last page stays full: with 100 visible rows and 11 per
                // page, the largest top row is 89.
                _pionowy.Value = Math.Max(0, Math.Min(value, Wiersze.Count - WierszyNaStronie));
            }
        }

        public FilterTextBox FilterTextBox
        {
            get { return _filterTextBox; }
            set
            {
                // Unhooks the previous box so its text no longer filters this list.
                if (_filterTextBox != null)
                    _filterTextBox.TextChanged -= FiltrZmieniony;
                _filterTextBox = value;
                if (value != null)
                    value.TextChanged += FiltrZmieniony;
                // Takes the new box's current text at once, so a box that already holds text
                // filters immediately.
                _filtr = value?.Text ?? "";
                Odswiez();
            }
        }

        public void BeginUpdate()
        {
            _blokada++;
        }

        public void EndUpdate()
        {
            // Each BeginUpdate needs one matching EndUpdate. The refresh runs on every call but
            // repaints only once the counter is back at zero.
            _blokada--;
            Odswiez();
        }

        public void ResetFilter(bool odswiez)
        {
            if (_filterTextBox != null)
            {
                // Detaching the handler while clearing the text stops FiltrZmieniony from
                // scrolling to the top and refreshing; the caller decides that through odswiez.
                _filterTextBox.TextChanged -= FiltrZmieniony;
                _filterTextBox.Text = "";
                _filterTextBox.TextChanged += FiltrZmieniony;
            }
            _filtr = "";
            _wierszeAktualne = false;
            if (odswiez)
                Odswiez();
        }

        /// <summary>
        /// Sortuje wiersze (na każdym poziomie drzewa) po kolumnie. Kierunek: dotychczasowy, gdy kolumna jest już
        /// kolumną sortowania (przy zmienKierunek odwrócony), w przeciwnym razie DefaultSortOrder kolumny.
        /// zapamietaj czyni ją kolumną sortowania (SortColumns, InternalSortOrder). Przy równych wartościach
        /// decyduje FixedSortColumn, chyba że kolumna ma OmitFixedSortColumn.
        /// </summary>
        public void Sort(int kolumna, bool zmienKierunek, bool zapamietaj)
        {
            ContainerListViewColumnHeader kol = Columns[kolumna];
            // biezaca is true only for the stored column with a direction still set. After
            // WyczyscSortowanie the column falls back to DefaultSortOrder.
            bool biezaca = kolumna == _kolumnaSortowania && _kierunekSortowania != SortOrder.None;
            SortOrder kierunek = biezaca ? _kierunekSortowania : kol.DefaultSortOrder;
            // Only an already current column flips, so the first click on another column always
            // uses that column's default direction.
            if (biezaca && zmienKierunek)
                kierunek = kierunek == SortOrder.Descending ? SortOrder.Ascending : SortOrder.Descending;
            // Without zapamietaj the rows are reordered, but header arrows, SortColumns and the
            // sort colour stay as they were.
            if (zapamietaj)
            {
                foreach (ContainerListViewColumnHeader k in Columns)
                    k.InternalSortOrder = SortOrder.None;
                kol.InternalSortOrder = _kierunekSortowania = kierunek;
                _kolumnaSortowania = kolumna;
            }
            // Tie-break column, or -1 when the sort column opts out or is itself the fixed column.
            int staly = kol.OmitFixedSortColumn || FixedSortColumn == kolumna ? -1 : FixedSortColumn;
            int znak = kierunek == SortOrder.Descending ? -1 : 1;
            Sortuj(Items, Comparer<ContainerListViewItem>.Create((x, y) =>
            {
                int wynik = Porownaj(x, y, kol);
                // znak multiplies the whole result, so the tie-break runs in the same direction.
                // For a descending sort, equal values end up ordered by FixedSortColumn
                // descending.
                return znak * (wynik == 0 && staly >= 0 ? Porownaj(x, y, Columns[staly]) : wynik);
            }));
            Odswiez();
        }

        /// <summary>
        /// Nowe kolumny (po Columns.Clear) zaczynają nieposortowane: następne Sort bierze DefaultSortOrder.
        /// Numer kolumny sortowania zostaje, bo formatki odbudowujące te same kolumny czytają go z SortColumns.
        /// </summary>
        internal void WyczyscSortowanie()
        {
            _kierunekSortowania = SortOrder.None;
        }

        /// <summary>
        /// Sortuje ponownie po zapamiętanej kolumnie sortowania.
        /// </summary>
        public void Sort(bool zmienKierunek)
        {
            // Does nothing until some Sort call has stored a column.
            if (_kolumnaSortowania >= 0)
                Sort(_kolumnaSortowania, zmienKierunek, true);
        }

        public void SetItemSelected(ContainerListViewItem item, bool zaznacz, bool wyczyscPozostale, bool przewin)
        {
            bool zmiana = false;
            // Clearing and the new selection together raise a single SelectedItemsChanged.
            if (wyczyscPozostale)
                zmiana = Odznacz(z => z != item) > 0;
            if (item != null)
            {
                // Selecting an item that is already selected changes no state, but still moves
                // focus and anchor to it.
                if (item.Zaznaczony != zaznacz)
                {
                    item.Zaznaczony = zaznacz;
                    if (zaznacz)
                        _zaznaczone.Add(item);
                    else
                        _zaznaczone.Remove(item);
                    zmiana = true;
                }
                // Focus and anchor follow the item even when it is being deselected.
                _aktywny = _kotwica = item;
                if (przewin)
                    Pokaz(item);
            }
            if (zmiana)
                ZmianaZaznaczenia();
        }

        public void EnsureVisible()
        {
            if (_aktywny != null)
                Pokaz(_aktywny);
        }

        public void MoveSelectionTop()
        {
            // Jumps to the top, then selects the first visible row. With no rows, FirstVisibleItem
            // is null and the call only clears the selection.
            _pionowy.Value = 0;
            SetItemSelected(FirstVisibleItem, true, true, false);
        }

        public void CollapseAll()
        {
            foreach (ContainerListViewItem item in Wszystkie(Items))
                item.Rozwiniety = false;
            Odswiez();
        }

        public void toggleExpandCollapse()
        {
            // Expands everything when at least one parent row is collapsed, otherwise collapses
            // everything.
            bool rozwin = !AllExpanded;
            foreach (ContainerListViewItem item in Wszystkie(Items))
                item.Rozwiniety = rozwin;
            Odswiez();
        }

        public void UstawKolumny()
        {
            UstawKolumny(null);
        }

        /// <summary>
        /// Przywraca zapisane szerokości i kolejność kolumn (osobno dla każdego klucza) i od tej chwili
        /// zapisuje je po każdej zmianie dokonanej myszą.
        /// </summary>
        public void UstawKolumny(string klucz)
        {
            // The file name is fixed even if the file does not exist yet, so later mouse changes
            // create it.
            _plikKolumn = PlikKolumn(klucz);
            if (!File.Exists(_plikKolumn))
                return;
            foreach (XElement el in XElement.Load(_plikKolumn).Elements("Kolumna"))
            {
                int nr = (int)el.Attribute("Nr");
                // An entry is applied only if the column with that number still has the same
                // header text, so entries saved for a different column set are ignored.
                if (nr < Columns.Count && Columns[nr].Text == (string)el.Attribute("Tekst"))
                {
                    Columns[nr].Width = (int)el.Attribute("Szerokosc");
                    Columns[nr].DisplayIndex = (int)el.Attribute("Kolejnosc");
                }
            }
            Odswiez();
        }

        public void ZapiszKonfigKolumn()
        {
            // Creates the directory on first save; an existing directory is left as is.
            Directory.CreateDirectory(KatalogKolumn);
            // Saves to the key-less file name when UstawKolumny was never called.
            new XElement("Kolumny", Columns.Select(k => new XElement("Kolumna", new XAttribute("Nr", k.Index),
                new XAttribute("Tekst", k.Text ?? ""), new XAttribute("Szerokosc", k.Width), new XAttribute("Kolejnosc", k.DisplayIndex))))
                .Save(_plikKolumn ?? PlikKolumn(null));
        }

        #region Stan wewnętrzny

        private string PlikKolumn(string klucz)
        {
            // Gives FormName.ControlName[.key].xml under KatalogKolumn. Before the control is on a
            // form, FindForm is null and the name starts with a dot.
            return Path.Combine(KatalogKolumn, $"{FindForm()?.Name}.{Name}{(klucz == null ? "" : "." + klucz)}.xml");
        }

        private int WysokoscNaglowka => HeaderStyle == ColumnHeaderStyle.None ? 0 : HeaderHeight;

        private int WysokoscObszaru => ClientSize.Height - WysokoscNaglowka - (_pokazPoziomy ? _poziomy.Height : 0);

        private int SzerokoscObszaru => ClientSize.Width - (_pokazPionowy ? _pionowy.Width : 0);

        /// <summary>
        /// At least 1, so paging and scroll clamping never work with zero. For example, a 200 px
        /// area with 18 px rows gives 11.
        /// </summary>
        private int WierszyNaStronie => Math.Max(1, WysokoscObszaru / DefaultItemHeight);

        /// <summary>
        /// Wiersze widoczne: przechodzące przez filtr i niezwinięte w wierszu nadrzędnym, w kolejności wyświetlania.
        /// </summary>
        internal List<ContainerListViewItem> Wiersze
        {
            get
            {
                if (!_wierszeAktualne)
                {
                    _wiersze.Clear();
                    DodajWiersze(Items, false);
                    _wierszeAktualne = true;
                }
                return _wiersze;
            }
        }

        internal void Odswiez()
        {
            // Marks both the flat row cache and the scroll bar layout for rebuilding.
            _wierszeAktualne = _ukladAktualny = false;
            Przerysuj();
        }

        internal void Przerysuj()
        {
            if (_blokada == 0)
                Invalidate();
        }

        internal void ZmianaElementow()
        {
            // Called after item collections change. Drops selected items that no longer report
            // this list as their ListView, and forgets focus and anchor items that left the same
            // way.
            int usuniete = Odznacz(z => z.ListView != this);
            if (_aktywny?.ListView != this)
                _aktywny = null;
            if (_kotwica?.ListView != this)
                _kotwica = null;
            Odswiez();
            if (usuniete > 0)
                ZmianaZaznaczenia();
        }

        private int Odznacz(Func<ContainerListViewItem, bool> warunek)
        {
            foreach (ContainerListViewItem z in _zaznaczone.Where(warunek))
                z.Zaznaczony = false;
            // Removes every entry whose flag is now false and returns how many left the selection.
            return _zaznaczone.RemoveAll(z => !z.Zaznaczony);
        }

        private void ZmianaZaznaczenia()
        {
            Przerysuj();
            SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void DodajWiersze(ContainerListViewItemCollection items, bool przodekPasuje)
        {
            foreach (ContainerListViewItem item in items)
            {
                // Once a row matches, its whole expanded subtree is listed, even children that do
                // not match themselves.
                bool pasuje = przodekPasuje || Pasuje(item);
                // A non-matching row still appears if any descendant matches, collapsed or not, so
                // the path to a match stays visible.
                if (!pasuje && !PasujePotomek(item))
                    continue;
                // Stores the row's flat index on the item.
                item.Wiersz = _wiersze.Count;
                _wiersze.Add(item);
                if (item.Rozwiniety)
                    DodajWiersze(item.Items, pasuje);
            }
        }

        private bool Pasuje(ContainerListViewItem item)
        {
            // Case-insensitive substring search over visible columns; an empty filter matches
            // every row. It expects a SubItem for every column index.
            return _filtr.Length == 0 || Columns.Any(k => k.Visible && item.SubItems[k.Index].Text.IndexOf(_filtr, StringComparison.CurrentCultureIgnoreCase) >= 0);
        }

        private bool PasujePotomek(ContainerListViewItem item)
        {
            return item.Items.Any(d => Pasuje(d) || PasujePotomek(d));
        }

        private void FiltrZmieniony(object sender, EventArgs e)
        {
            _filtr = _filterTextBox.Text;
            // Back to the top, because the old position may lie past the end of the filtered rows.
            _pionowy.Value = 0;
            Odswiez();
        }

        private static IEnumerable<ContainerListViewItem> Wszystkie(ContainerListViewItemCollection items)
        {
            // Depth-first, each parent before its children, including collapsed and filtered-out
            // rows.
            return items.SelectMany(i => new[] { i }.Concat(Wszystkie(i.Items)));
        }

        private void Pokaz(ContainerListViewItem item)
        {
            // Expands all ancestors so the item becomes part of Wiersze, then rebuilds Wiersze
            // before looking the item up.
            for (ContainerListViewItem rodzic = item.ParentItem; rodzic != null; rodzic = rodzic.ParentItem)
                rodzic.Rozwiniety = true;
            Odswiez();
            UstawPaski();
            int nr = Wiersze.IndexOf(item);
            // Scrolls the minimum amount: up so the item becomes the top row, or down so it
            // becomes the bottom row. For example, row 30 with 11 rows per page and top row 5
            // gives top 20. A row excluded by the filter (-1) causes no scroll.
            if (nr >= 0 && nr < _pionowy.Value)
                _pionowy.Value = nr;
            else if (nr >= _pionowy.Value + WierszyNaStronie)
                _pionowy.Value = Math.Max(0, Math.Min(nr - WierszyNaStronie + 1, Wiersze.Count - WierszyNaStronie));
        }

        #endregion

        #region Sortowanie

        private static void Sortuj(ContainerListViewItemCollection items, IComparer<ContainerListViewItem> porownanie)
        {
            // OrderBy is a stable sort, so rows equal under the comparer keep their relative
            // order.
            List<ContainerListViewItem> posortowane = items.Elementy.OrderBy(i => i, porownanie).ToList();
            items.Elementy.Clear();
            items.Elementy.AddRange(posortowane);
            // Recurses into every child collection, collapsed ones included.
            foreach (ContainerListViewItem item in posortowane)
                Sortuj(item.Items, porownanie);
        }

        /// <summary>
        /// Liczby i daty porównywane są jako wartości; tekst, który nie jest liczbą (datą), trafia przed liczby.
        /// </summary>
        private static int Porownaj(ContainerListViewItem x, ContainerListViewItem y, ContainerListViewColumnHeader kolumna)
        {
            string a = x.SubItems[kolumna.Index].Text, b = y.SubItems[kolumna.Index].Text;
            switch (kolumna.SortDataType)
            {
                case SortDataType.ASCII:
                    return string.CompareOrdinal(a, b);
                case SortDataType.AlphaNumeric:
                    return PorownajAlfanumerycznie(a, b);
                case SortDataType.Number:
                    bool jestA = JestLiczba(a, out decimal la), jestB = JestLiczba(b, out decimal lb);
                    // Two numbers compare by value. When only one side is a number, the bool
                    // comparison puts the false side, the text, first. When neither is a number,
                    // culture text comparison decides.
                    return jestA && jestB ? la.CompareTo(lb) : jestA != jestB ? jestA.CompareTo(jestB) : PorownajTekst(a, b);
                case SortDataType.Date:
                    bool dataA = JestData(a, out DateTime da), dataB = JestData(b, out DateTime db);
                    // Same scheme as numbers: two dates by value, a non-date before a date,
                    // otherwise text.
                    return dataA && dataB ? da.CompareTo(db) : dataA != dataB ? dataA.CompareTo(dataB) : PorownajTekst(a, b);
                default:
                    return PorownajTekst(a, b);
            }
        }

        private static int PorownajTekst(string a, string b)
        {
            return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Ciągi cyfr porównywane jako liczby, np. "FV/2" przed "FV/10".
        /// </summary>
        private static int PorownajAlfanumerycznie(string a, string b)
        {
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                int wynik;
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int ki = i, kj = j;
                    while (ki < a.Length && char.IsDigit(a[ki]))
                        ki++;
                    while (kj < b.Length && char.IsDigit(b[kj]))
                        kj++;
                    // Leading zeros are dropped, so "007" equals "7". A longer digit run is then
                    // the larger number, and runs of equal length compare digit by digit, so runs
                    // of any length work.
                    string ca = a.Substring(i, ki - i).TrimStart('0'), cb = b.Substring(j, kj - j).TrimStart('0');
                    wynik = ca.Length != cb.Length ? ca.Length.CompareTo(cb.Length) : string.CompareOrdinal(ca, cb);
                    i = ki;
                    j = kj;
                }
                else
                    wynik = PorownajTekst(a[i++].ToString(), b[j++].ToString());
                if (wynik != 0)
                    return wynik;
            }
            // With an equal prefix, the string with fewer characters left sorts first, e.g. "FV"
            // before "FV/1".
            return (a.Length - i).CompareTo(b.Length - j);
        }

        /// <summary>
        /// Przyjmuje zapis polski ("1 234,50") i niezależny od kultury ("1234.50"): separatorem dziesiętnym jest
        /// ostatni przecinek lub kropka, jeśli występuje raz; pozostałe znaki poza cyframi i minusem są pomijane.
        /// </summary>
        private static bool JestLiczba(string tekst, out decimal liczba)
        {
            var sb = new StringBuilder();
            foreach (char c in tekst)
                if (char.IsDigit(c) || c == ',' || c == '.' || c == '-')
                    sb.Append(c);
            string s = sb.ToString();
            // The later of the last comma and the last dot is taken as the decimal mark. For
            // example, "1.234,50" gives ',' and becomes "1234.50".
            char dziesietny = s.LastIndexOf(',') > s.LastIndexOf('.') ? ',' : '.';
            // A mark that occurs more than once is treated as a group separator, e.g. "1,234,567"
            // gives 1234567. The space then never survives the filter, so the replace has no
            // effect.
            if (s.IndexOf(dziesietny) != s.LastIndexOf(dziesietny))
                dziesietny = ' ';
            s = new string(s.Where(c => c == dziesietny || c == '-' || char.IsDigit(c)).ToArray()).Replace(dziesietny, '.');
            // Text with no digits, including empty text or a lone "-", fails to parse and counts
            // as not a number.
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out liczba);
        }

        private static bool JestData(string tekst, out DateTime data)
        {
            // Tries the current culture, then Polish, then invariant; the first success wins.
            return DateTime.TryParse(tekst, CultureInfo.CurrentCulture, DateTimeStyles.None, out data)
                || DateTime.TryParse(tekst, CultureInfo.GetCultureInfo("pl-PL"), DateTimeStyles.None, out data)
                || DateTime.TryParse(tekst, CultureInfo.InvariantCulture, DateTimeStyles.None, out data);
        }

        #endregion

        #region Układ i rysowanie

        private List<(ContainerListViewColumnHeader Kolumna, int Lewa, int Szerokosc)> Uklad()
        {
            var uklad = new List<(ContainerListViewColumnHeader, int, int)>();
            // DisplayIndex gives the on-screen order, with ties broken by Index.
            List<ContainerListViewColumnHeader> widoczne = Columns.Where(k => k.Visible).OrderBy(k => k.DisplayIndex).ThenBy(k => k.Index).ToList();
            // Space left over after the natural widths. When the columns overflow it is negative,
            // and Fill columns then keep their own width.
            int reszta = SzerokoscObszaru - widoczne.Sum(k => k.Width);
            // Columns start left of zero by the horizontal scroll offset.
            int x = -_poziomy.Value;
            foreach (ContainerListViewColumnHeader k in widoczne)
            {
                // A Fill column gets the whole remainder, e.g. 600 px area, 450 px of columns: a
                // 100 px Fill column is drawn 250 px wide.
                int szerokosc = k.WidthBehavior == ColumnWidthBehavior.Fill ? k.Width + Math.Max(0, reszta) : k.Width;
                uklad.Add((k, x, szerokosc));
                x += szerokosc;
            }
            return uklad;
        }

        private void UstawPaski()
        {
            // Content size in pixels, using natural column widths without the Fill extra.
            int wysokosc = Wiersze.Count * DefaultItemHeight;
            int szerokosc = Columns.Where(k => k.Visible).Sum(k => k.Width);
            // Runs twice because showing one bar shrinks the room for the other. A horizontal bar
            // can make the rows overflow vertically, and the reverse.
            for (int i = 0; i < 2; i++)
            {
                _pokazPionowy = wysokosc > ClientSize.Height - WysokoscNaglowka - (_pokazPoziomy ? _poziomy.Height : 0);
                _pokazPoziomy = szerokosc > ClientSize.Width - (_pokazPionowy ? _pionowy.Width : 0);
            }
            _pionowy.SetBounds(ClientSize.Width - _pionowy.Width, 0, _pionowy.Width, ClientSize.Height - (_pokazPoziomy ? _poziomy.Height : 0));
            _poziomy.SetBounds(0, ClientSize.Height - _poziomy.Height, SzerokoscObszaru, _poziomy.Height);
            // The vertical bar counts rows; the horizontal bar counts pixels.
            UstawPasek(_pionowy, _pokazPionowy, Wiersze.Count, WierszyNaStronie);
            UstawPasek(_poziomy, _pokazPoziomy, szerokosc, Math.Max(1, SzerokoscObszaru));
            _ukladAktualny = true;
        }

        private static void UstawPasek(ScrollBar pasek, bool pokaz, int zakres, int strona)
        {
            pasek.Visible = pokaz;
            // Maximum is range-1 and Value is capped at range-page, so scrolling ends exactly at
            // the last row or pixel. A hidden bar is reset to 0.
            pasek.Maximum = Math.Max(0, zakres - 1);
            pasek.LargeChange = strona;
            pasek.SmallChange = Math.Max(1, strona / 20);
            pasek.Value = pokaz ? Math.Min(pasek.Value, Math.Max(0, zakres - strona)) : 0;
        }

        protected override void OnResize(EventArgs e)
        {
            // Bar visibility depends on the client size, so the layout is recomputed on the next
            // paint.
            _ukladAktualny = false;
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_ukladAktualny)
                UstawPaski();
            Graphics g = e.Graphics;
            var uklad = Uklad();
            // Right edge of the last visible column, used to extend row backgrounds and horizontal
            // grid lines.
            int prawa = uklad.Count > 0 ? uklad[uklad.Count - 1].Lewa + uklad[uklad.Count - 1].Szerokosc : 0;
            int y = WysokoscNaglowka;
            // Clips rows to the area below the header and left of the vertical bar.
            g.SetClip(new Rectangle(0, y, SzerokoscObszaru, WysokoscObszaru));
            // Paints from the top row until either the rows or the client height run out.
            for (int i = _pionowy.Value; i < Wiersze.Count && y < ClientSize.Height; i++, y += DefaultItemHeight)
                RysujWiersz(g, Wiersze[i], i, y, uklad, prawa);
            // With RozciagnietaKolumnaBoth the vertical lines reach the bottom of the control;
            // otherwise they stop at the last painted row.
            if ((GridLines & GridLines.Vertical) != 0)
                using (var pioro = new Pen(GridLineColor))
                    foreach (var k in uklad)
                        g.DrawLine(pioro, k.Lewa + k.Szerokosc - 1, WysokoscNaglowka, k.Lewa + k.Szerokosc - 1, GridLines == GridLines.RozciagnietaKolumnaBoth ? ClientSize.Height : y - 1);
            g.ResetClip();
            // The header is drawn after the rows, once clipping is reset, so rows never cover it.
            if (WysokoscNaglowka > 0)
                RysujNaglowek(g, uklad);
            // Fills the corner where the two bars meet.
            if (_pokazPionowy && _pokazPoziomy)
                g.FillRectangle(SystemBrushes.Control, _pionowy.Left, _poziomy.Top, _pionowy.Width, _poziomy.Height);
        }

        private void RysujWiersz(Graphics g, ContainerListViewItem item, int nr, int y, List<(ContainerListViewColumnHeader Kolumna, int Lewa, int Szerokosc)> uklad, int prawa)
        {
            // With InactiveColors set, selected rows of an unfocused list use InactiveCaption and
            // keep their normal text colour.
            bool aktywne = Focused || !InactiveColors;
            // Background priority: selection, then the item's own BackColor, then the alternating
            // colour on odd flat indexes, then the control background.
            Color tlo = item.Zaznaczony ? (aktywne ? SystemColors.Highlight : SystemColors.InactiveCaption)
                : !item.BackColor.IsEmpty ? item.BackColor
                : nr % 2 == 1 && !BackColorAlternating.IsEmpty ? BackColorAlternating : BackColor;
            using (var pedzel = new SolidBrush(tlo))
                g.FillRectangle(pedzel, 0, y, Math.Max(prawa, SzerokoscObszaru), DefaultItemHeight);
            for (int i = 0; i < uklad.Count; i++)
            {
                var k = uklad[i];
                var komorka = new Rectangle(k.Lewa, y, k.Szerokosc, DefaultItemHeight);
                // The sort column is tinted only on unselected rows that have no background of
                // their own.
                if (k.Kolumna.Index == _kolumnaSortowania && !ColumnSortColor.IsEmpty && !item.Zaznaczony && item.BackColor.IsEmpty)
                    using (var pedzel = new SolidBrush(ColumnSortColor))
                        g.FillRectangle(pedzel, komorka);
                int lewa = komorka.X + 2;
                if (i == 0)
                {
                    // Only the first on-screen column is indented by tree level and holds the
                    // plus/minus box and the check box, each one Wciecie wide.
                    lewa += item.Poziom * Wciecie;
                    Rectangle plus = Przycisk(lewa, y);
                    if (ShowPlusMinus)
                    {
                        if (item.Items.Count > 0)
                            RysujPlusMinus(g, plus, item.Rozwiniety);
                        // Space is reserved even on rows without children, so siblings stay
                        // aligned.
                        lewa += Wciecie;
                    }
                    if (CheckedListView)
                    {
                        RysujPoleWyboru(g, Przycisk(lewa, y), item);
                        lewa += Wciecie;
                    }
                }
                ContainerListViewSubItem sub = item.SubItems[k.Kolumna.Index];
                Color kolor = item.Zaznaczony && aktywne ? SystemColors.HighlightText : !sub.ForeColor.IsEmpty ? sub.ForeColor : ForeColor;
                TextRenderer.DrawText(g, sub.Text, Font, new Rectangle(lewa, y, komorka.Right - lewa - 2, DefaultItemHeight), kolor,
                    Wyrownanie(k.Kolumna.ContentAlign) | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            if ((GridLines & GridLines.Horizontal) != 0)
                using (var pioro = new Pen(GridLineColor))
                    g.DrawLine(pioro, 0, y + DefaultItemHeight - 1, prawa, y + DefaultItemHeight - 1);
        }

        private Rectangle Przycisk(int lewa, int y)
        {
            // A 13×13 box, centred vertically in the row and 1 px in from the given left edge.
            return new Rectangle(lewa + 1, y + (DefaultItemHeight - 13) / 2, 13, 13);
        }

        private static void RysujPlusMinus(Graphics g, Rectangle pole, bool rozwiniety)
        {
            // An 8×8 square with a minus; the extra vertical stroke turns it into a plus for
            // collapsed rows.
            var ramka = new Rectangle(pole.X + 2, pole.Y + 2, 8, 8);
            g.FillRectangle(SystemBrushes.Window, ramka);
            g.DrawRectangle(SystemPens.ControlDark, ramka);
            g.DrawLine(SystemPens.ControlText, ramka.X + 2, ramka.Y + 4, ramka.X + 6, ramka.Y + 4);
            if (!rozwiniety)
                g.DrawLine(SystemPens.ControlText, ramka.X + 4, ramka.Y + 2, ramka.X + 4, ramka.Y + 6);
        }

        private static void RysujPoleWyboru(Graphics g, Rectangle pole, ContainerListViewItem item)
        {
            // Every state other than Unchecked draws as checked. A disabled check box also gets
            // Inactive.
            ButtonState stan = (item.CheckBoxState == CheckState.Unchecked ? ButtonState.Normal : ButtonState.Checked)
                | (item.CheckEnabled ? ButtonState.Flat : ButtonState.Inactive | ButtonState.Flat);
            if (item.CheckBoxState == CheckState.Indeterminate)
                ControlPaint.DrawMixedCheckBox(g, pole, stan);
            else
                ControlPaint.DrawCheckBox(g, pole, stan);
        }

        private void RysujNaglowek(Graphics g, List<(ContainerListViewColumnHeader Kolumna, int Lewa, int Szerokosc)> uklad)
        {
            var naglowek = new Rectangle(0, 0, SzerokoscObszaru, WysokoscNaglowka);
            g.FillRectangle(SystemBrushes.Control, naglowek);
            g.SetClip(naglowek);
            foreach (var k in uklad)
            {
                var pole = new Rectangle(k.Lewa, 0, k.Szerokosc, WysokoscNaglowka);
                // The pressed header is shaded while it is being dragged to a new position.
                if (k.Kolumna == _nacisnietaKolumna && _przeciaganie)
                    g.FillRectangle(SystemBrushes.ControlDark, pole);
                g.DrawLine(SystemPens.ControlDark, pole.Right - 1, 2, pole.Right - 1, pole.Bottom - 3);
                // 12 px are reserved for the arrow only on a column that has a sort direction.
                int strzalka = k.Kolumna.InternalSortOrder == SortOrder.None ? 0 : 12;
                TextRenderer.DrawText(g, k.Kolumna.Text, Font, new Rectangle(pole.X + 3, 0, pole.Width - 6 - strzalka, pole.Height), SystemColors.ControlText,
                    Wyrownanie(k.Kolumna.ContentAlign) | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                if (strzalka > 0)
                {
                    int x = pole.Right - 12, sy = pole.Height / 2;
                    // Ascending flips the triangle so its tip points up.
                    int kierunek = k.Kolumna.InternalSortOrder == SortOrder.Ascending ? -1 : 1;
                    g.FillPolygon(SystemBrushes.ControlDark, new[] { new Point(x, sy - 2 * kierunek), new Point(x + 8, sy - 2 * kierunek), new Point(x + 4, sy + 2 * kierunek) });
                }
            }
            g.DrawLine(SystemPens.ControlDark, 0, naglowek.Bottom - 1, naglowek.Right, naglowek.Bottom - 1);
            g.ResetClip();
        }

        private static TextFormatFlags Wyrownanie(ContentAlignment wyrownanie)
        {
            // ContentAlignment values are bit flags, so these masks pick out the horizontal part.
            if ((wyrownanie & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                return TextFormatFlags.Right;
            if ((wyrownanie & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                return TextFormatFlags.HorizontalCenter;
            return TextFormatFlags.Left;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repaints on focus changes because selected-row colours depend on Focused.
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion

        #region Mysz i klawiatura

        private ContainerListViewItem WierszW(int y)
        {
            // The header area and positions past the last row give null. For example, y=56 with a
            // 20 px header, 18 px rows and top row 10 gives row 12.
            int nr = y < WysokoscNaglowka ? -1 : _pionowy.Value + (y - WysokoscNaglowka) / DefaultItemHeight;
            return nr >= 0 && nr < Wiersze.Count ? Wiersze[nr] : null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Takes focus so keyboard navigation and active selection colours follow the click.
            Focus();
            _punktNacisniecia = e.Location;
            // Cleared so that only a press on a row enables dragging and double-click.
            _nacisniety = null;
            if (e.Y < WysokoscNaglowka)
                NaglowekNacisniety(e);
            else
                WierszNacisniety(e);
            base.OnMouseDown(e);
        }

        private void NaglowekNacisniety(MouseEventArgs e)
        {
            foreach (var k in Uklad())
            {
                // A press within 3 px of a column's right edge starts resizing that column and
                // skips header click handling.
                if (Math.Abs(e.X - (k.Lewa + k.Szerokosc)) <= 3)
                {
                    _zmienianaKolumna = k.Kolumna;
                    _szerokoscPoczatkowa = k.Kolumna.Width;
                    return;
                }
                if (e.X >= k.Lewa && e.X < k.Lewa + k.Szerokosc)
                    _nacisnietaKolumna = k.Kolumna;
            }
        }

        private void WierszNacisniety(MouseEventArgs e)
        {
            ContainerListViewItem item = WierszW(e.Y);
            if (item == null)
                return;
            _nacisniety = item;
            var uklad = Uklad();
            // Repeats the indent arithmetic of RysujWiersz, starting at the first on-screen
            // column, to find the plus/minus and check box strips.
            int lewa = (uklad.Count > 0 ? uklad[0].Lewa : 0) + 2 + item.Poziom * Wciecie;
            if (e.Button == MouseButtons.Left && ShowPlusMinus)
            {
                // A left click on the plus/minus strip of a parent row only toggles its expansion.
                if (item.Items.Count > 0 && e.X >= lewa && e.X < lewa + Wciecie)
                {
                    item.Rozwiniety = !item.Rozwiniety;
                    Odswiez();
                    return;
                }
                lewa += Wciecie;
            }
            if (e.Button == MouseButtons.Left && CheckedListView && e.X >= lewa && e.X < lewa + Wciecie)
            {
                // A click on the check box strip never changes the selection, even when the check
                // box is disabled.
                if (item.CheckEnabled)
                    item.CheckBoxState = item.CheckBoxState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                return;
            }
            // A right click on a row that is already selected keeps the whole multi-selection, so
            // the context menu covers all of it.
            if (e.Button == MouseButtons.Right)
            {
                if (!item.Zaznaczony)
                    SetItemSelected(item, true, true, false);
            }
            else
                ZaznaczMysza(item);
        }

        private void ZaznaczMysza(ContainerListViewItem item)
        {
            // Shift extends the range from the anchor, Ctrl toggles one row, and a plain click
            // selects only this row.
            if (AllowMultiSelect && (ModifierKeys & Keys.Shift) != 0 && _kotwica != null)
                ZaznaczZakres(item);
            else if (AllowMultiSelect && (ModifierKeys & Keys.Control) != 0)
                SetItemSelected(item, !item.Zaznaczony, false, false);
            else
                SetItemSelected(item, true, true, false);
        }

        private void ZaznaczZakres(ContainerListViewItem item)
        {
            // The range runs in visible-row order. An anchor that is no longer visible makes the
            // range just the clicked row.
            int @do = Wiersze.IndexOf(item), od = Wiersze.IndexOf(_kotwica);
            if (od < 0)
                od = @do;
            // The anchor is kept, so successive Shift selections all extend from the same start
            // row.
            ContainerListViewItem kotwica = _kotwica;
            Odznacz(z => true);
            for (int i = Math.Min(od, @do); i <= Math.Max(od, @do); i++)
            {
                // Rows are flagged directly, and a single SelectedItemsChanged is raised at the
                // end.
                Wiersze[i].Zaznaczony = true;
                _zaznaczone.Add(Wiersze[i]);
            }
            _aktywny = item;
            _kotwica = kotwica;
            Pokaz(item);
            ZmianaZaznaczenia();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // daleko turns true once the pointer leaves the system drag rectangle around the press
            // point.
            bool daleko = Math.Abs(e.X - _punktNacisniecia.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - _punktNacisniecia.Y) > SystemInformation.DragSize.Height;
            if (_zmienianaKolumna != null)
                _zmienianaKolumna.Width = Math.Max(8, _szerokoscPoczatkowa + e.X - _punktNacisniecia.X);
            else if (_nacisnietaKolumna != null && AllowColumnReorder && daleko && !_przeciaganie)
            {
                // Reordering starts once, after the threshold, and only when AllowColumnReorder is
                // set.
                _przeciaganie = true;
                Invalidate();
            }
            else if (_nacisniety != null && e.Button == MouseButtons.Left && daleko)
            {
                // Cleared so ItemDrag fires once per press. The drag carries the current
                // selection, not just the pressed row.
                _nacisniety = null;
                ItemDrag?.Invoke(this, new ItemDragEventArgs(MouseButtons.Left, SelectedItems));
            }
            if (e.Button == MouseButtons.None)
                Cursor = e.Y < WysokoscNaglowka && Uklad().Any(k => Math.Abs(e.X - (k.Lewa + k.Szerokosc)) <= 3) ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The header press is consumed here. Only one branch below runs, in priority order:
            // finish a resize, finish a reorder, header click, then context menu.
            ContainerListViewColumnHeader kolumna = _nacisnietaKolumna;
            _nacisnietaKolumna = null;
            if (_zmienianaKolumna != null)
            {
                _zmienianaKolumna = null;
                // A width change is saved once, on release.
                ZapamietajKolumny();
            }
            else if (_przeciaganie)
            {
                _przeciaganie = false;
                PrzestawKolumne(kolumna, e.X);
            }
            else if (kolumna != null && HeaderStyle == ColumnHeaderStyle.Clickable && e.Button == MouseButtons.Left)
            {
                ColumnClick?.Invoke(this, new ContainerListViewEventArgs(kolumna));
                // ColumnClick handlers run first. The column then sorts, flipping direction if it
                // is already current, unless it opts out.
                if (!kolumna.OmitDefaultSortColumnClick)
                    Sort(kolumna.Index, true, true);
            }
            else if (e.Button == MouseButtons.Right && ItemContextMenu != null && WierszW(e.Y) != null)
                ItemContextMenu.Show(this, e.Location);
        }

        private void PrzestawKolumne(ContainerListViewColumnHeader kolumna, int x)
        {
            var uklad = Uklad();
            List<ContainerListViewColumnHeader> kolejnosc = Columns.OrderBy(k => k.DisplayIndex).ThenBy(k => k.Index).ToList();
            // The drop target is the column under the pointer. When the drop is past every column,
            // the default tuple's null Kolumna falls back to the last column.
            var cel = uklad.FirstOrDefault(k => x >= k.Lewa && x < k.Lewa + k.Szerokosc).Kolumna ?? uklad.Last().Kolumna;
            kolejnosc.Remove(kolumna);
            // Dragging right inserts after the target, dragging left inserts before it.
            kolejnosc.Insert(kolejnosc.IndexOf(cel) + (x > _punktNacisniecia.X ? 1 : 0), kolumna);
            // DisplayIndex is renumbered from 0 across all columns, hidden ones included.
            for (int i = 0; i < kolejnosc.Count; i++)
                kolejnosc[i].DisplayIndex = i;
            Odswiez();
            ZapamietajKolumny();
        }

        private void ZapamietajKolumny()
        {
            if (_plikKolumn != null)
                ZapiszKonfigKolumn();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // Double-clicks on the header or on empty space are not passed on.
            if (_nacisniety != null)
                base.OnDoubleClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (_nacisniety != null)
                base.OnMouseDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Moves three rows per wheel event in the delta's direction, whatever its size, and
            // clamps like VScrollBarValue.
            if (_pokazPionowy)
                _pionowy.Value = Math.Max(0, Math.Min(_pionowy.Value - Math.Sign(e.Delta) * 3, Wiersze.Count - WierszyNaStronie));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            // Arrow and paging keys are claimed so they reach OnKeyDown instead of moving focus to
            // another control.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // A KeyDown handler can stop the built-in navigation by setting Handled.
            if (e.Handled || Wiersze.Count == 0)
                return;
            // nr starts at -1 when nothing is active or the active row is hidden. Down then
            // selects the first row, and Up clamps to it.
            int nr = _aktywny == null ? -1 : Wiersze.IndexOf(_aktywny);
            ContainerListViewItem item = nr >= 0 ? _aktywny : null;
            switch (e.KeyCode)
            {
                case Keys.Up: nr--; break;
                case Keys.Down: nr++; break;
                case Keys.PageUp: nr -= WierszyNaStronie; break;
                case Keys.PageDown: nr += WierszyNaStronie; break;
                case Keys.Home: nr = 0; break;
                case Keys.End: nr = Wiersze.Count - 1; break;
                case Keys.Right:
                case Keys.Left:
                    // Right expands and Left collapses a parent row. Left on a collapsed or
                    // childless row moves the selection to its parent.
                    if (item != null && item.Items.Count > 0 && item.Rozwiniety != (e.KeyCode == Keys.Right))
                    {
                        item.Rozwiniety = e.KeyCode == Keys.Right;
                        Odswiez();
                    }
                    else if (item?.ParentItem != null && e.KeyCode == Keys.Left)
                        SetItemSelected(item.ParentItem, true, true, true);
                    return;
                case Keys.Space:
                    if (item != null && CheckedListView && item.CheckEnabled)
                        item.CheckBoxState = item.CheckBoxState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    return;
                default:
                    return;
            }
            // The target index is clamped to the row list, so PageDown near the end stops on the
            // last row.
            ContainerListViewItem cel = Wiersze[Math.Max(0, Math.Min(nr, Wiersze.Count - 1))];
            if (e.Shift && AllowMultiSelect && _kotwica != null)
                ZaznaczZakres(cel);
            else
                SetItemSelected(cel, true, true, true);
            // Only the navigation keys that fall through to here mark the event as handled.
            e.Handled = true;
        }

        #endregion
    }
}
