/*
 * Lets the user tick which export columns to include. The constructor binds the key-to-caption
 * dictionary to a checked list and ticks each item from the matching entry in the bool dictionary.
 * It keeps a reference to that same bool dictionary, and when the form closes with OK, each key's
 * value is overwritten in place, so the caller sees the change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public partial class FmKolumnyEksport : System.Windows.Forms.Form
    {
        Dictionary<int, bool> wartosci;
        Dictionary<int, string> etykiety;
        CLKomunikaty teksty = new CLKomunikaty();

        /// <summary>
        /// Konstruktor klasy FmKolumnyEksport
        /// </summary>
        public FmKolumnyEksport(ref Dictionary<int, bool> kolumnyWartosci,
            Dictionary<int, string> kolumnyEtykiety)
        {
            InitializeComponent();
            this.Text = teksty.ZwrocTekst(1784);
            btnZapisz.Text = ProfiResource.Zapisz;
            btnAnuluj.Text = ProfiResource.Anuluj;

            this.clbKolumny.DataSource = new BindingSource(kolumnyEtykiety, null);
            this.clbKolumny.DisplayMember = "Value";
            this.clbKolumny.ValueMember = "Key";

            for (int i = 0; i < this.clbKolumny.Items.Count; i++)
            {
                int key = ((KeyValuePair<int, string>)this.clbKolumny.Items[i]).Key;
                // Every key in kolumnyEtykiety must also exist in kolumnyWartosci, or the indexer
                // throws KeyNotFoundException.
                this.clbKolumny.SetItemChecked(i, kolumnyWartosci[key]);
            }
            wartosci = kolumnyWartosci;
            etykiety = kolumnyEtykiety;
        }

        private void FmKolumnyEksport_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // OK comes from the designer-set DialogResult of btnZapisz; closing with Cancel or the
            // window button leaves the dictionary unchanged.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                foreach (Object o in clbKolumny.Items)
                {
                    int key = ((KeyValuePair<int, string>)o).Key;
                    // The value is true only if this item is in CheckedItems, so unticked columns
                    // are written back as false.
                    wartosci[key] = clbKolumny.CheckedItems.Contains(o);
                }
            }
        }

        private void btnZapisz_Click(object sender, EventArgs e)
        {

            this.Close();
        }

    }
}
