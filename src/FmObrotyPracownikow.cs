/*
 * Dialog for the employee turnover report. The user picks a date range and, optionally, one
 * employee and a set of prefixes. Oblicz fetches the turnover through ZWRaport and filters it
 * through the service by prefix. It then parses the returned '|' lines into a DataTable and passes
 * it, with the chosen criteria, to KryteriaRaportu.PokazWynik. Whether any employee can be chosen
 * is decided once in the constructor from the RKA right and kept in _wszyscyPracownicy, which the
 * click handler reads again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Raporty.Helpers;
using SelroTro.Raporty.Services;
using SelroTro.Raporty.Services.Abstract;
using SelroTro.Zwrotnica;

namespace SelroTro.Raporty
{
    public partial class FmObrotyPracownikow : Form
    {
        private readonly IObrotyPracownikowService _service = new ObrotyPracownikowService();
        private readonly bool _wszyscyPracownicy;
        private readonly Size _rozmiar;

        public FmObrotyPracownikow()
        {
            InitializeComponent();

            // Prawo RKA pokazuje obroty każdego sprzedawcy; z samym RKP użytkownik widzi tylko własne.
            _wszyscyPracownicy = new CLAkcja("RKA").Enabled;
            if (_wszyscyPracownicy)
            {
                new UIDataLoader(_service).LoadSalesStaffToComboBox(cbPracownik);
            }
            else
            {
                // Without RKA the combo holds only the logged-in user. Both controls stay
                // disabled, so the checkbox handler is never triggered to re-enable the combo.
                cbPracownik.Items.Add(CLUzytkownik.Uzytkownik.NazwiskoImie);
                cbPracownik.SelectedIndex = 0;
                chbPracownik.Checked = true;
                chbPracownik.Enabled = false;
                cbPracownik.Enabled = false;
            }

            // Rozwinięta lista prefiksów jest wyższa od formatki.
            _rozmiar = ClientSize;
            // The original client size is captured first. Opening the prefix list stretches the
            // form to the list's bottom plus 8 pixels, and saving the prefixes restores the
            // captured size.
            prefiksy.WybierzPrefiksy = (s, e) => ClientSize = new Size(_rozmiar.Width, prefiksy.Bottom + 8);
            prefiksy.ZapiszPrefiksy = (s, e) => ClientSize = _rozmiar;
        }

        private void btPrzelicz_Click(object sender, EventArgs e)
        {
            // A value of 0 means all employees. Without RKA the id is always the logged-in user's.
            // With RKA it comes from the combo only when its checkbox is ticked.
            int uzytId = 0;
            if (!_wszyscyPracownicy)
                uzytId = CLUzytkownik.Uzytkownik.Uzyt_id;
            else if (chbPracownik.Checked)
                uzytId = (int)cbPracownik.SelectedValue;
            // An empty string means no prefix filter, and the same empty check below decides
            // whether the prefix appears in the criteria.
            string prefiks = chbPrefiks.Checked ? prefiksy.WybranePrefisky : "";

            FmProgressMaly pr = new FmProgressMaly();
            pr.Pokaz();
            // The progress window stays open only while the report is being fetched and filtered.
            string[] wyniki = _service.ReturnSalesPersonResult(new ZWRaport().RaportObrotyPracownikow(edDataOd.Value, edDataDo.Value, uzytId), prefiks);
            pr.Zamknij();

            DataTable dt = new DataTable();
            dt.Columns.Add("Pracownik", typeof(string));
            dt.Columns.Add("Prefiks", typeof(string));
            dt.Columns.Add("Ilość", typeof(decimal));
            dt.Columns.Add("Wartość netto", typeof(decimal));
            dt.Columns.Add("Wartość brutto", typeof(decimal));
            foreach (string wiersz in wyniki)
            {
                // Each line must have at least five fields: employee, prefix, quantity, net and
                // gross. The last three are parsed to decimal.
                string[] pola = wiersz.Split('|');
                dt.Rows.Add(pola[0], pola[1], pola[2].ToDecimal(), pola[3].ToDecimal(), pola[4].ToDecimal());
            }

            KryteriaRaportu kryteria = new KryteriaRaportu(edDataOd.Value, edDataDo.Value);
            if (uzytId != 0)
                kryteria.Dodaj("Pracownik : ", cbPracownik.Text);
            if (prefiks != "")
                kryteria.Dodaj("Prefiks : ", prefiks.Replace("'", ""));
            kryteria.PokazWynik(this, dt, FmRaporty.TypRaportu.RaportObrotyPracownikow);
        }

        private void chbPracownik_CheckedChanged(object sender, EventArgs e)
        {
            cbPracownik.Enabled = chbPracownik.Checked;
        }

        private void chbPrefiks_CheckedChanged(object sender, EventArgs e)
        {
            prefiksy.Enabled = chbPrefiks.Checked;
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FmObrotyPracownikow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}
