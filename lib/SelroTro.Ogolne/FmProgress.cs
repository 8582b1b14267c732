using System;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Okno postępu z licznikiem kroków i przyciskiem Anuluj. Pracę wykonuje wołający w wątku
    /// okna, więc okno obsługuje zdarzenia (rysowanie, kliknięcie Anuluj) tylko w swoich metodach.
    /// </summary>
    public partial class FmProgress : Form
    {
        public FmProgress(string tekst, int liczbaKrokow, int krok)
        {
            InitializeComponent();
            lbTekst.Text = tekst;
            pbPostep.Maximum = liczbaKrokow;
            pbPostep.Step = krok;
        }

        /// <summary>
        /// Prawda po kliknięciu Anuluj; wołający sam przerywa pracę.
        /// </summary>
        public bool Anuluj { get; private set; }

        public void Pokaz()
        {
            Show();
            Application.DoEvents();
        }

        public void Krok()
        {
            pbPostep.PerformStep();
            Application.DoEvents();
        }

        public void ZmienTekst(string tekst)
        {
            lbTekst.Text = tekst;
            Application.DoEvents();
        }

        public void Zamknij()
        {
            Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Anuluj = true;
            btAnuluj.Enabled = false;
        }
    }
}
