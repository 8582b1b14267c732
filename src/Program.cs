using System;
using System.Configuration;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Fonts;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Start modułu bez programu głównego ERP: loguje użytkownika z App.config (login może podać
    /// pierwszy argument) i otwiera okno modułu raportów na obszarze roboczym ekranu, jak program
    /// główny pokazuje swoje moduły.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("pl-PL");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalFontSettings.FontResolver = new CzcionkiPdf();

            string login = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Login"];
            if (!CLUzytkownik.Zaloguj(login))
            {
                MessageBox.Show("Brak aktywnego użytkownika " + login, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CLOgolne.AktualnieWybranaFilia = int.Parse(ConfigurationManager.AppSettings["AktualnieWybranaFilia"]);
            Application.Run(new FmRaporty(null) { StartPosition = FormStartPosition.Manual, Bounds = Screen.PrimaryScreen.WorkingArea });
        }
    }
}
