/*
 * Shows two commission-stock values, passed in as one pipe-separated string, as amounts in PLN,
 * with captions taken from the message catalogue.
 */
using System;
using System.Windows.Forms;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    public partial class FmWartoscKomisu : Form
    {

        public FmWartoscKomisu(string wartosc)
        {
            InitializeComponent();
            CLKomunikaty komunikat = new CLKomunikaty();

            btZamknij.Text = komunikat.ZwrocTekst(109);
            Text = komunikat.ZwrocTekst(2127);
            lbWartoscCalkOpis.Text = komunikat.ZwrocTekst(2128);
            lbNiesprzedOpis.Text = komunikat.ZwrocTekst(2129);

            // The input must hold at least two fields, total value first and unsold value second;
            // with fewer, indexing wartosci[1] throws.
            string[] wartosci = wartosc.Split('|');

            // The spaces in the pattern are literal characters, not culture group separators, and
            // two decimal places are always shown.
            lbWartoscCalk.Text = wartosci[0].ToDecimal().ToString("# ### ##0.00") + " PLN";
            lbNiesprzedane.Text = wartosci[1].ToDecimal().ToString("# ### ##0.00") + " PLN";
        }

        private void btZamknij_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
