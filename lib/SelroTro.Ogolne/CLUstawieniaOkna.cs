/*
 * ZapiszOkno writes the bounds and the maximized flag as one semicolon-separated line, and
 * PrzywrocOkno reads them back into the form. The form's Name picks the file, so two forms with
 * the same Name share settings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SelroTro.Ogolne
{
    /// <summary>
    /// Zapamiętuje położenie, rozmiar i stan okna w pliku &lt;nazwa okna&gt;.okno w katalogu
    /// danych programu użytkownika.
    /// </summary>
    public static class CLUstawieniaOkna
    {
        private static string Plik(Form okno)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                CLOgolne.NazwaAplikacji, okno.Name + ".okno");
        }

        public static void ZapiszOkno(Form okno)
        {
            // When the form is minimized or maximized, RestoreBounds is saved, so the normal-size
            // rectangle comes back. A saved line looks like "100;50;800;600;True".
            Rectangle granice = okno.WindowState == FormWindowState.Normal ? okno.Bounds : okno.RestoreBounds;
            Directory.CreateDirectory(Path.GetDirectoryName(Plik(okno)));
            File.WriteAllText(Plik(okno), string.Join(";", granice.X, granice.Y, granice.Width, granice.Height,
                okno.WindowState == FormWindowState.Maximized));
        }

        /// <summary>
        /// Okno bez zapisanych ustawień zostaje takie, jakie jest.
        /// </summary>
        public static void PrzywrocOkno(Form okno)
        {
            if (!File.Exists(Plik(okno)))
                return;

            string[] pola = File.ReadAllText(Plik(okno)).Split(';');
            // Manual makes the form keep these bounds instead of its designer start position. A
            // malformed or short file throws while parsing.
            okno.StartPosition = FormStartPosition.Manual;
            okno.Bounds = new Rectangle(int.Parse(pola[0]), int.Parse(pola[1]), int.Parse(pola[2]), int.Parse(pola[3]));
            if (bool.Parse(pola[4]))
                okno.WindowState = FormWindowState.Maximized;
        }
    }
}
