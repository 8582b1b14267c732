using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Małe okno "proszę czekać" pokazywane na czas pracy wykonywanej w wątku okna.
    /// </summary>
    public partial class FmProgressMaly : Form
    {
        public FmProgressMaly()
            : this(0)
        {
        }

        /// <summary>
        /// Tryb wybiera opis: 1 obliczanie raportu, 4 eksport danych, inne ogólne oczekiwanie.
        /// </summary>
        public FmProgressMaly(int tryb)
        {
            InitializeComponent();
            switch (tryb)
            {
                case 1:
                    lbTekst.Text = "Trwa obliczanie raportu...";
                    break;
                case 4:
                    lbTekst.Text = "Trwa eksport danych...";
                    break;
            }
        }

        /// <summary>
        /// Okno jest od razu rysowane, bo wołający zajmuje wątek okna aż do Zamknij.
        /// </summary>
        public void Pokaz()
        {
            Show();
            Application.DoEvents();
        }

        public void Zamknij()
        {
            Close();
        }
    }
}
