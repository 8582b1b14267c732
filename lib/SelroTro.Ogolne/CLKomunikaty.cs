/*
 * Shows message boxes titled with CLOgolne.NazwaAplikacji, mostly in pairs: a number overload
 * looks up the text and passes it to the string overload that shows it. Texts are loaded once into
 * a static dictionary shared by all instances, on the first number lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Teksty programu według numerów (plik Teksty.txt obok programu, wiersze "numer=tekst")
    /// i okna komunikatów.
    /// </summary>
    public class CLKomunikaty
    {
        private static Dictionary<int, string> _teksty;

        private static Dictionary<int, string> Teksty
        {
            get
            {
                // The local dictionary is assigned to _teksty only after the whole file is read. A
                // missing file or a bad number therefore leaves it null, and the next lookup reads
                // the file again.
                if (_teksty == null)
                {
                    Dictionary<int, string> teksty = new Dictionary<int, string>();
                    foreach (string wiersz in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Teksty.txt"), Encoding.UTF8))
                    {
                        // Only lines with '=' after at least one character count. The part before
                        // the first '=' must parse as an int, or loading throws. The text keeps
                        // any further '=' signs, and a repeated number keeps its last text; for
                        // example, "12=Zapisz?" maps 12 to "Zapisz?".
                        int znak = wiersz.IndexOf('=');
                        if (znak > 0)
                            teksty[int.Parse(wiersz.Substring(0, znak))] = wiersz.Substring(znak + 1);
                    }
                    _teksty = teksty;
                }
                return _teksty;
            }
        }

        public string ZwrocTekst(int nrTekstu)
        {
            // An unknown number throws KeyNotFoundException.
            return Teksty[nrTekstu];
        }

        public void Informacja(int nrTekstu)
        {
            Informacja(ZwrocTekst(nrTekstu));
        }

        public void Informacja(string tekst)
        {
            MessageBox.Show(tekst, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void Blad(int nrTekstu)
        {
            Blad(ZwrocTekst(nrTekstu));
        }

        public void Blad(string tekst)
        {
            MessageBox.Show(tekst, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void Uwaga(string tekst)
        {
            MessageBox.Show(tekst, CLOgolne.NazwaAplikacji, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public DialogResult Pytanie(int nrTekstu)
        {
            return Pytanie(ZwrocTekst(nrTekstu));
        }

        public DialogResult Pytanie(string tekst)
        {
            return MessageBox.Show(tekst, CLOgolne.NazwaAplikacji, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
