/*
 * Ties a menu item and a toolbar button to a permission code. The constructor labels both
 * controls, adds the action to a CLActionList when one is given, checks the user's right once
 * through CLUzytkownik, and then enables the action. After that, Enabled can be true only when the
 * right was granted. Each change is pushed to whichever controls were supplied.
 */
using System.Windows.Forms;

namespace SelroTro.ObiektyDanych
{
    /// <summary>
    /// Akcja związana z uprawnieniem: dostępna, gdy zalogowany użytkownik ma kod uprawnienia
    /// (w którejkolwiek filii; administrator ma każdy). Włącza i wyłącza swoją pozycję menu i przycisk.
    /// </summary>
    public class CLAkcja
    {
        private readonly ToolStripMenuItem _menuItem;
        private readonly ToolStripButton _button;
        private bool _enabled;

        public bool Prawo { get; }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // Prawo caps the value: setting true on an action without the right still leaves
                // it and its controls disabled.
                _enabled = value && Prawo;
                if (_menuItem != null)
                    _menuItem.Enabled = _enabled;
                if (_button != null)
                    _button.Enabled = _enabled;
            }
        }

        /// <summary>
        /// With no controls, the action only carries Prawo and the Enabled flag.
        /// </summary>
        public CLAkcja(string kodUprawnienia)
            : this(null, null, null, null, null, null, kodUprawnienia)
        {
        }

        public CLAkcja(string nazwa, ToolStripMenuItem menuItem, ToolStripButton button, string tekst, string podpowiedz, string kodUprawnienia)
            : this(nazwa, null, menuItem, button, tekst, podpowiedz, kodUprawnienia)
        {
        }

        public CLAkcja(string nazwa, CLActionList listaAkcji, ToolStripMenuItem menuItem, ToolStripButton button, string tekst, string podpowiedz, string kodUprawnienia)
        {
            _menuItem = menuItem;
            _button = button;
            if (menuItem != null)
            {
                menuItem.Text = tekst;
                menuItem.ToolTipText = podpowiedz;
            }
            if (button != null)
            {
                button.Text = tekst;
                button.ToolTipText = podpowiedz;
            }
            listaAkcji?.Add(this);
            // Prawo must be set before Enabled below, because the setter reads it. The check runs
            // once, so rights changed later are not seen.
            Prawo = SprawdzPrawo(kodUprawnienia);
            Enabled = true;
        }

        public static bool SprawdzPrawo(string kodUprawnienia)
        {
            // CLUzytkownik.Zaloguj must have succeeded first, because CLUzytkownik.Uzytkownik is
            // null until then and this call would throw.
            return CLUzytkownik.Uzytkownik.SprawdzDostep(kodUprawnienia);
        }
    }
}
