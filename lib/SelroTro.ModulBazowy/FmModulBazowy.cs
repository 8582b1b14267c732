using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Okno bazowe modułu systemu: opis modułu dla programu głównego i ikony według typu modułu.
    /// Klawisze trafiają najpierw do okna (KeyPreview), więc moduł obsługuje je dla swoich list.
    /// </summary>
    public partial class FmModulBazowy : Form
    {
        public FmModulBazowy()
        {
            InitializeComponent();
            ListaIkon = new Dictionary<string, Image> { { "Raport", new Bitmap(32, 32) } };
        }

        public string Nazwa { get; set; }

        public string Opis { get; set; }

        public string Wersja { get; set; }

        public bool Instalacja { get; set; }

        public string Kod { get; set; }

        public string TypModulu { get; set; }

        public Image Ikona { get; set; }

        /// <summary>
        /// Ikony modułów według typu; obrazy są pustymi zastępnikami.
        /// </summary>
        public Dictionary<string, Image> ListaIkon { get; }
    }
}
