/*
 * Holds the text and color of one cell; setting Text asks for a redraw when the cell belongs to a
 * row that is in a list.
 */
using System.Drawing;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Komórka wiersza w kolumnie ColumnIndex.
    /// </summary>
    public class ContainerListViewSubItem
    {
        private string _tekst = "";

        internal ContainerListViewItem Item;

        public ContainerListViewSubItem(int kolumna)
        {
            ColumnIndex = kolumna;
        }

        public int ColumnIndex { get; internal set; }
        public Color ForeColor { get; set; }

        public string Text
        {
            get { return _tekst; }
            set
            {
                // Null is stored as an empty string, so Text and ToString never return null.
                _tekst = value ?? "";
                Item?.ListView?.Przerysuj();
            }
        }

        public override string ToString()
        {
            return _tekst;
        }
    }
}
