/*
 * Collects filter settings for the receivables or liabilities report, runs
 * ZWRaport.ZwrocRozliczeniaRaport and opens FmRozliczeniaWynik with the resulting table. The
 * constructor fills the branch, payment method and carer lists, and the branch list holds only
 * branches where the user has the report permission. UstawFiltry then ties each combo's enabled
 * state to its checkbox. Kontr_id is set only through the contractor picker in
 * chbKontrahent_CheckedChanged. btOblicz_Click turns unchecked filters into neutral arguments and
 * builds a header describing the active filters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelroTro.Definicje;
using SelroTro.Kontrahenci;
using SelroTro.MotoCls;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Extensions;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Filtr raportu wierzytelności albo zobowiązań; wynik pokazuje FmRozliczeniaWynik.
    /// </summary>
    public partial class FmRozliczenia : Form
    {
        /// <summary>
        /// Stays 0 whenever the contractor checkbox is off and is passed to the report as is.
        /// </summary>
        private int Kontr_id;
        private FmRaporty.TypRaportu typRaportu;
        /// <summary>
        /// Maps branch id to name for the permission code chosen by report type. It feeds the
        /// branch combo and, for non-admins, is the branch list sent when no single branch is
        /// picked.
        /// </summary>
        private Dictionary<int, string> _filieZUprawnieniem;

        public FmRozliczenia(FmRaporty.TypRaportu typ)
        {
            InitializeComponent();
            typRaportu = typ;
            Text = FmRaporty.nazwaRaportu[typ];
            _filieZUprawnieniem = CLUzytkownik.ZwrocFilieZUprawnieniem(typ == FmRaporty.TypRaportu.Zobowiazania ? "RZO" : "RWI");

            cbFilia.AssignBindingSource(_filieZUprawnieniem, "Value", "Key");
            cbSposobPlatnosci.AssignBindingSource(SposobPlatnosci.ZwrocSposobyPlatnosciRozliczenia(), "Value", "Key");
            cbOpiekun.AssignBindingSource(Uzytkownicy.ZwrocUzytkownikow(), "Value", "Key");
            // Preselects the logged-in user, so a forced carer filter (set below) targets that
            // user.
            cbOpiekun.SelectedValue = CLUzytkownik.Uzytkownik.Uzyt_id;

            // Bez akcji "KWK" raport obejmuje tylko kontrahentów zalogowanego opiekuna.
            if (!new CLAkcja("KWK").Enabled)
            {
                chbOpiekun.Checked = true;
                chbOpiekun.Enabled = false;
            }
            // Runs once here so the initial combo states match the checkboxes, including the carer
            // checkbox locked above.
            UstawFiltry(this, EventArgs.Empty);
        }

        private void UstawFiltry(object sender, EventArgs e)
        {
            cbFilia.Enabled = chbFilia.Checked;
            cbSposobPlatnosci.Enabled = chbSposobPlatnosci.Checked;
            // A locked carer checkbox keeps the combo disabled even though it is checked, so the
            // preselected user cannot be changed.
            cbOpiekun.Enabled = chbOpiekun.Checked && chbOpiekun.Enabled;
        }

        private void chbKontrahent_CheckedChanged(object sender, EventArgs e)
        {
            // Resets on every toggle so no stale id survives. Unchecking the box inside this
            // handler raises the event again, and that second run only clears and returns.
            Kontr_id = 0;
            edKontrahent.Clear();
            if (!chbKontrahent.Checked)
                return;

            FmWyborKontr wybor = new FmWyborKontr(0);
            if (wybor.ShowDialog() != DialogResult.OK)
            {
                chbKontrahent.Checked = false;
                return;
            }
            CLKontrahent kontr = wybor.ZwrocWybranegoKontrahenta();
            Kontr_id = kontr.Kontr_id;
            edKontrahent.Text = kontr.Skrot;
        }

        private void btOblicz_Click(object sender, EventArgs e)
        {
            FmProgressMaly f = new FmProgressMaly(1);
            f.Pokaz();
            // Bez wybranej filii administrator widzi wszystkie, inni te, w których mają prawo do raportu.
            int[] filie = chbFilia.Checked ? new[] { (int)cbFilia.SelectedValue }
                : CLUzytkownik.Uzytkownik.Admin ? null : _filieZUprawnieniem.Keys.ToArray();
            WierzytelnosciAgregacja.RodzajAgregacji agregacja = chbAgregacja.Checked
                ? WierzytelnosciAgregacja.RodzajAgregacji.Kontrahent
                : WierzytelnosciAgregacja.RodzajAgregacji.BezAgregacji;

            // Unchecked filters become -1 for payment method and 0 for carer, and filie may be
            // null for an administrator.
            DataTable dt = new ZWRaport().ZwrocRozliczeniaRaport(typRaportu == FmRaporty.TypRaportu.Zobowiazania, dtpNaDzien.Value.Date,
                Kontr_id, filie, chbSposobPlatnosci.Checked ? (int)cbSposobPlatnosci.SelectedValue : -1,
                chbOpiekun.Checked ? (int)cbOpiekun.SelectedValue : 0, agregacja);

            // Label/value header table: the report date comes first, then one row for each checked
            // filter in the dictionary order below.
            DataTable dtNaglowek = new DataTable();
            dtNaglowek.Prefix = TypDanychExport.TXT.ToString();
            dtNaglowek.Columns.Add("", typeof(string));
            dtNaglowek.Columns.Add("", typeof(string));
            dtNaglowek.Rows.Add(lbNaDzien.Text + " : ", Formatowanie.DajKrotkaData(dtpNaDzien.Value));
            Dictionary<CheckBox, Control> filtry = new Dictionary<CheckBox, Control>
            {
                { chbKontrahent, edKontrahent }, { chbFilia, cbFilia }, { chbSposobPlatnosci, cbSposobPlatnosci }, { chbOpiekun, cbOpiekun }
            };
            foreach (KeyValuePair<CheckBox, Control> filtr in filtry.Where(fl => fl.Key.Checked))
                dtNaglowek.Rows.Add(filtr.Key.Text + " : ", filtr.Value.Text);
            // Joins each row's label and value, e.g. rows ("X : ", "a") and ("Filia : ", "B") give
            // "X : a    |    Filia : B".
            string opis = string.Join("    |    ", dtNaglowek.Rows.Cast<DataRow>().Select(r => r[0].ToString() + r[1]));

            FmRozliczeniaWynik wynik = new FmRozliczeniaWynik(dt, agregacja, typRaportu, dtNaglowek, opis);
            // The progress window closes before the result appears, and the result is embedded as
            // a non-top-level child of this form's parent.
            f.Zamknij();
            wynik.TopLevel = false;
            wynik.Parent = Parent;
            wynik.BringToFront();
            wynik.Show();
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
