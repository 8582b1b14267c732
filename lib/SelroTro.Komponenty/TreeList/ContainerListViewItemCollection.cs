/*
 * Holds either the top-level rows of a ContainerListView (_lista set, Rodzic null) or the child
 * rows of one row (Rodzic set, list reached through that row). Each membership change updates the
 * row's Kolekcja back-link and calls ZmianaElementow on the list, if there is one. Because Add
 * first removes the row from its previous collection, a row is in at most one collection.
 */
using System.Collections;
using System.Collections.Generic;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Wiersze najwyższego poziomu listy albo wiersze podrzędne wiersza Rodzic.
    /// </summary>
    public class ContainerListViewItemCollection : IEnumerable<ContainerListViewItem>
    {
        private readonly ContainerListView _lista;

        internal readonly List<ContainerListViewItem> Elementy = new List<ContainerListViewItem>();
        internal readonly ContainerListViewItem Rodzic;

        internal ContainerListViewItemCollection(ContainerListView lista, ContainerListViewItem rodzic)
        {
            _lista = lista;
            Rodzic = rodzic;
        }

        internal ContainerListView ListView => _lista ?? Rodzic?.ListView;

        public int Count => Elementy.Count;

        public ContainerListViewItem this[int index] => Elementy[index];

        public ContainerListViewItem Add(string text)
        {
            return Add(new ContainerListViewItem(text));
        }

        public ContainerListViewItem Add(ContainerListViewItem item)
        {
            // Removing from the old collection first keeps the row in one place; adding a row that
            // is already here moves it to the end.
            item.Kolekcja?.Remove(item);
            item.Kolekcja = this;
            Elementy.Add(item);
            ListView?.ZmianaElementow();
            return item;
        }

        public void Remove(ContainerListViewItem item)
        {
            RemoveRange(new[] { item });
        }

        public void RemoveRange(ContainerListViewItem[] items)
        {
            foreach (ContainerListViewItem item in items)
                if (Elementy.Remove(item))
                    item.Kolekcja = null;
            ListView?.ZmianaElementow();
        }

        public void Clear()
        {
            foreach (ContainerListViewItem item in Elementy)
                item.Kolekcja = null;
            Elementy.Clear();
            ListView?.ZmianaElementow();
        }

        public int IndexOf(ContainerListViewItem item)
        {
            return Elementy.IndexOf(item);
        }

        public IEnumerator<ContainerListViewItem> GetEnumerator()
        {
            return Elementy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
