/*
 * A modal number prompt: FormShow builds the dialog, applies the title, decimal places and
 * starting value, and reads the edited value back after ShowDialog returns.
 */
using System.Windows.Forms;

namespace SelroTro.FormatkiOgolne
{
    /// <summary>
    /// Okno pytające o liczbę.
    /// </summary>
    public partial class FmWyborLiczby : Form
    {
        public FmWyborLiczby()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zwraca wpisaną liczbę albo, po anulowaniu, wartość początkową.
        /// </summary>
        public static decimal FormShow(decimal wartosc, int liczbaMiejscPoPrzecinku, string tytul)
        {
            using (var fm = new FmWyborLiczby())
            {
                fm.Text = tytul;
                fm.edLiczba.DecimalPlaces = liczbaMiejscPoPrzecinku;
                // The decimal places are set first so the starting value is shown with them; the
                // value must lie within the control's Minimum and Maximum, otherwise assigning it
                // throws.
                fm.edLiczba.Value = wartosc;
                // Selecting the whole text lets the first keystroke replace the starting value.
                fm.edLiczba.Select(0, fm.edLiczba.Text.Length);
                return fm.ShowDialog() == DialogResult.OK ? fm.edLiczba.Value : wartosc;
            }
        }
    }
}
