using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using SelroTro.Ogolne;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Dokument sprzedaży z wiersza dokument_sp (czytane są kolumny doksp_id i numer).
    /// </summary>
    public class CLDokumentSp
    {
        public int Doksp_id { get; }
        public string Numer { get; }
        public string SciezkaPDF { get; private set; } = "";

        public CLDokumentSp(DataRow dane)
        {
            Doksp_id = (int)dane["doksp_id"];
            Numer = dane["numer"].ToString();
        }

        /// <summary>
        /// Plik PDF archiwum faktur to przedrostek K_, E_ albo O_ (w tej kolejności) i numer dokumentu
        /// ze spacjami, '/' i '\' zamienionymi na '_', z rozszerzeniem .pdf, szukany w CLOgolne.SciezkaFaPDF
        /// i jej podkatalogach, np. FV/12/2024 -> K_FV_12_2024.pdf. Gdy go nie ma, SciezkaPDF jest pusta.
        /// </summary>
        public void ZaladujSciezkePDF()
        {
            string plik = Numer.Replace(' ', '_').Replace('/', '_').Replace('\\', '_') + ".pdf";
            if (!Directory.Exists(CLOgolne.SciezkaFaPDF))
            {
                SciezkaPDF = "";
                return;
            }
            // Archiwum przegląda się raz; przedrostki wybierane są potem w kolejności K_, E_, O_.
            string[] pliki = Directory.GetFiles(CLOgolne.SciezkaFaPDF, "?_" + plik, SearchOption.AllDirectories);
            SciezkaPDF = new[] { "K_", "E_", "O_" }.Select(przedrostek => pliki.FirstOrDefault(sciezka =>
                string.Equals(Path.GetFileName(sciezka), przedrostek + plik, StringComparison.OrdinalIgnoreCase)))
                .FirstOrDefault(sciezka => sciezka != null) ?? "";
        }

        public void WyswietlDokumentPDF()
        {
            Process.Start(SciezkaPDF);
        }
    }
}
