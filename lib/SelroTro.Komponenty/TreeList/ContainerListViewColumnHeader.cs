/*
 * Holds one column's settings for ContainerListView. The column collection sets Index and
 * DisplayIndex when it adds the column and links Lista, so later changes to Width or Visible ask
 * the list to refresh. A column not yet added has Lista null and only stores the value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Kolumna listy ContainerListView.
    /// </summary>
    public class ContainerListViewColumnHeader
    {
        private int _szerokosc = 90;
        private bool _widoczna = true;

        /// <summary>
        /// Set by the collection in AddRange and cleared in Clear; while it is null, Width and
        /// Visible changes refresh nothing.
        /// </summary>
        internal ContainerListView Lista;

        public int Index { get; internal set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public object CustomSortTag { get; set; }
        public ContentAlignment ContentAlign { get; set; } = ContentAlignment.MiddleLeft;
        public SortDataType SortDataType { get; set; }
        public SortOrder DefaultSortOrder { get; set; } = SortOrder.Ascending;
        public SortOrder InternalSortOrder { get; set; }
        public bool OmitDefaultSortColumnClick { get; set; }
        public bool OmitFixedSortColumn { get; set; }
        public int DisplayIndex { get; set; }
        public ColumnWidthBehavior WidthBehavior { get; set; }

        public int Width
        {
            get { return _szerokosc; }
            set
            {
                _szerokosc = value;
                Lista?.Odswiez();
            }
        }

        public bool Visible
        {
            get { return _widoczna; }
            set
            {
                _widoczna = value;
                Lista?.Odswiez();
            }
        }
    }
}
