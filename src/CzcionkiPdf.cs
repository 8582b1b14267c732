using System.IO;
using PdfSharp.Fonts;

namespace SelroTro.Raporty
{
    /// <summary>
    /// Czcionki PDFsharp tam, gdzie nie ma czcionek Windows (Mono): każda rodzina to DejaVu Sans
    /// z pakietu fonts-dejavu-core, pogrubienie i kursywa symulowane.
    /// </summary>
    public class CzcionkiPdf : IFontResolver
    {
        private const string Plik = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(Plik, isBold, isItalic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }
    }
}
