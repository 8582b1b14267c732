/*
 * Copies the given rows into its own list when created, so it is a snapshot: later selection
 * changes in the list do not alter its Count or contents. It offers read-only access by index and
 * by enumeration.
 */
using System.Collections;
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Zaznaczone wiersze listy w chwili odczytu ContainerListView.SelectedItems.
    /// </summary>
    public class ContainerListViewSelectedItemCollection : IEnumerable<ContainerListViewItem>
    {
        private readonly List<ContainerListViewItem> _elementy;

        internal ContainerListViewSelectedItemCollection(IEnumerable<ContainerListViewItem> elementy)
        {
            _elementy = new List<ContainerListViewItem>(elementy);
        }

        public int Count => _elementy.Count;

        public ContainerListViewItem this[int index] => _elementy[index];

        public IEnumerator<ContainerListViewItem> GetEnumerator()
        {
            return _elementy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
