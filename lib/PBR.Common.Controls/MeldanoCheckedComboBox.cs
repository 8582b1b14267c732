/*
 * Turns a ComboBox into a multi-select drop-down. Opening the list closes the native one and shows
 * a borderless popup form that holds a CheckedListBox copied from Items. Every check change
 * rebuilds Text from the checked entries, joined with ValueSeparator. The checked list is refilled
 * from Items only when its count differs from Items; this is checked before the popup is shown and
 * before CheckedItems or SetItemChecked touch it. The popup hides itself when it loses activation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PBR.Common.Controls
{
    /// <summary>
    /// Lista rozwijana z polami wyboru przy pozycjach Items. Tekstem pola są zaznaczone pozycje oddzielone ValueSeparator.
    /// </summary>
    public class MeldanoCheckedComboBox : ComboBox
    {
        private readonly CheckedListBox _lista = new CheckedListBox { Dock = DockStyle.Fill };
        private readonly Form _rozwijana = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };

        public MeldanoCheckedComboBox()
        {
            // ItemCheck fires before the new state is stored, so the new value is passed in and
            // UstawTekst uses it for the changed row instead of reading GetItemChecked.
            _lista.ItemCheck += (s, e) => UstawTekst(e.Index, e.NewValue == CheckState.Checked);
            _rozwijana.Controls.Add(_lista);
            _rozwijana.Deactivate += (s, e) => _rozwijana.Hide();
        }

        public string ValueSeparator { get; set; } = ", ";

        public bool CheckOnClick
        {
            get { return _lista.CheckOnClick; }
            set { _lista.CheckOnClick = value; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems
        {
            get
            {
                Synchronizuj();
                return _lista.CheckedItems;
            }
        }

        public void SetItemChecked(int index, bool isChecked)
        {
            Synchronizuj();
            _lista.SetItemChecked(index, isChecked);
        }

        /// <summary>
        /// Zamiast zwykłej listy pokazuje pod polem okienko z polami wyboru.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // BeginInvoke defers the popup until the current drop-down message has been handled,
            // so closing the native list in PokazListe is not undone by the base handling.
            BeginInvoke((Action)PokazListe);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _rozwijana.Dispose();
            base.Dispose(disposing);
        }

        private void PokazListe()
        {
            DroppedDown = false;
            Synchronizuj();
            // The popup sits right under the combo at the same width and is tall enough for up to
            // 12 rows plus 6 px. For example, 20 items at ItemHeight 16 give 12*16+6 = 198 px.
            _rozwijana.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), new Size(Width, Math.Min(_lista.Items.Count, 12) * _lista.ItemHeight + 6));
            _rozwijana.Show(TopLevelControl);
        }

        /// <summary>
        /// Pozycje listy pól wyboru odpowiadają Items; po zmianie Items zaznaczenia przepadają.
        /// </summary>
        private void Synchronizuj()
        {
            // Only a count mismatch triggers a refill, and a refill drops every check mark.
            if (_lista.Items.Count == Items.Count)
                return;
            _lista.DisplayMember = DisplayMember;
            _lista.Items.Clear();
            foreach (object pozycja in Items)
                _lista.Items.Add(pozycja);
        }

        private void UstawTekst(int zmieniona, bool zaznaczona)
        {
            var teksty = new List<string>();
            for (int i = 0; i < _lista.Items.Count; i++)
                if (i == zmieniona ? zaznaczona : _lista.GetItemChecked(i))
                    teksty.Add(GetItemText(_lista.Items[i]));
            Text = string.Join(ValueSeparator, teksty);
        }
    }
}
