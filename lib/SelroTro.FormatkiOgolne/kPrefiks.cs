/*
 * User control that expands over neighbouring controls to show a checkable prefix list, then
 * collapses back to a read-only text box. Expanding fills the list once from
 * Prefiksy.ZwrocPrefiksy, remembers the collapsed height and raises WybierzPrefiksy. Collapsing
 * through OK copies the checked codes into _wybrane and the text box. Collapsing through Anuluj or
 * Ukryj restores the check marks from _wybrane. Both paths end in Zwin, which raises
 * ZapiszPrefiksy only if the list was open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// Wybór prefiksów: przycisk rozwija listę prefiksów do zaznaczenia (WybierzPrefiksy), OK ją
    /// zwija i zapamiętuje zaznaczone, Anuluj i Ukryj zwijają ją z poprzednim wyborem; po zwinięciu
    /// wywoływane jest ZapiszPrefiksy. WybranePrefisky: np. 'A','B'; pusty, gdy nic nie wybrano.
    /// </summary>
    public partial class kPrefiks : UserControl
    {
        private List<string> _wybrane = new List<string>();
        private int _wysokoscZwinieta;

        public kPrefiks()
        {
            InitializeComponent();
        }

        public EventHandler WybierzPrefiksy { get; set; }
        public EventHandler ZapiszPrefiksy { get; set; }
        public bool Aktywna { get; private set; }

        public string WybranePrefisky
        {
            get { return string.Join(",", _wybrane.Select(prefiks => "'" + prefiks + "'")); }
        }

        public void ClosePrefixesPickerControl()
        {
            // Codes come from each item's Text, which is the first column (the prefix).
            _wybrane = lvPrefiksy.CheckedItems.Cast<ListViewItem>().Select(pozycja => pozycja.Text).ToList();
            edPrefiksy.Text = string.Join(", ", _wybrane);
            Zwin();
        }

        public void Ukryj()
        {
            foreach (ListViewItem pozycja in lvPrefiksy.Items)
                pozycja.Checked = _wybrane.Contains(pozycja.Text);
            Zwin();
        }

        private void Rozwin()
        {
            if (lvPrefiksy.Items.Count == 0)
                foreach (KeyValuePair<string, string> prefiks in Prefiksy.ZwrocPrefiksy())
                    lvPrefiksy.Items.Add(new ListViewItem(new[] { prefiks.Key, prefiks.Value }));
            // With the designer layout, Height grows from 24 to the panel bottom, 26+270 = 296.
            // BringToFront lets the list cover controls below it.
            _wysokoscZwinieta = Height;
            pnlLista.Enabled = true;
            Height = pnlLista.Bottom;
            BringToFront();
            Aktywna = true;
            WybierzPrefiksy?.Invoke(this, EventArgs.Empty);
        }

        private void Zwin()
        {
            // This guard keeps ZapiszPrefiksy from firing when Ukryj or ClosePrefixesPickerControl
            // is called on a control that is already collapsed.
            if (!Aktywna)
                return;
            pnlLista.Enabled = false;
            Height = _wysokoscZwinieta;
            Aktywna = false;
            ZapiszPrefiksy?.Invoke(this, EventArgs.Empty);
        }

        private void btRozwin_Click(object sender, EventArgs e)
        {
            if (Aktywna)
                ClosePrefixesPickerControl();
            else
                Rozwin();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            ClosePrefixesPickerControl();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Ukryj();
        }
    }
}
