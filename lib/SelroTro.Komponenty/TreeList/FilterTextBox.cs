/*
 * Combines a TextBox and a clickable "x" label in one control. The label docks right, the text box
 * fills the rest, and the control takes the text box's height. Text, SelectionStart and
 * TextChanged pass through to the inner box, and clicking the label empties the box and returns
 * focus to it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelroTro.Komponenty.TreeList
{
    /// <summary>
    /// Pole tekstu filtra listy ContainerListView (właściwość FilterTextBox listy) z przyciskiem czyszczącym.
    /// </summary>
    public class FilterTextBox : UserControl
    {
        private readonly TextBox _pole = new TextBox();
        private readonly Label _wyczysc = new Label();
        private readonly ToolTip _podpowiedz = new ToolTip();

        public FilterTextBox()
        {
            _pole.Dock = DockStyle.Fill;
            // Raises this control's TextChanged for every edit in the inner box, so handlers
            // attached to the control see typing.
            _pole.TextChanged += (s, e) => OnTextChanged(e);
            _wyczysc.Dock = DockStyle.Right;
            _wyczysc.Width = 18;
            _wyczysc.Text = "x";
            _wyczysc.TextAlign = ContentAlignment.MiddleCenter;
            _wyczysc.Cursor = Cursors.Hand;
            _wyczysc.Click += (s, e) =>
            {
                // Clearing also fires TextChanged, so a filter listening to it sees the empty
                // text.
                _pole.Clear();
                _pole.Focus();
            };
            Controls.Add(_pole);
            Controls.Add(_wyczysc);
            Height = _pole.Height;
        }

        [Browsable(true)]
        public override string Text
        {
            get { return _pole.Text; }
            set { _pole.Text = value; }
        }

        public int SelectionStart
        {
            get { return _pole.SelectionStart; }
            set { _pole.SelectionStart = value; }
        }

        public string ToolTipEraseText
        {
            get { return _podpowiedz.GetToolTip(_wyczysc); }
            set { _podpowiedz.SetToolTip(_wyczysc, value); }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the tooltip is disposed here; the inner box and label are in Controls and are
            // disposed by the base.
            if (disposing)
                _podpowiedz.Dispose();
            base.Dispose(disposing);
        }
    }
}
