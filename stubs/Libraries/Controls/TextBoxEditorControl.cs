// Stand-in for the host's TextBoxEditorControl library: TextBoxEditor, the money box. It starts
// at "0", takes digits and the "." / "," separators from the keyboard, and keeps any text set in
// code exactly as set (formatted amounts such as "1.250.000" included).
using System.Windows.Forms;

namespace TextBoxEditorControl
{
    public class TextBoxEditor : TextBox
    {
        public TextBoxEditor()
        {
            this.Text = "0";
            this.TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '.' && c != ',')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
