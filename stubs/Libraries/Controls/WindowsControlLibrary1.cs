// Stand-in for the host's WindowsControlLibrary1 library: ControlNumberEdit, a text box that holds
// digits only (other characters, typed or pasted, are dropped).
using System;
using System.Text;
using System.Windows.Forms;

namespace WindowsControlLibrary1
{
    public class ControlNumberEdit : TextBox
    {
        private bool cleaning;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (cleaning)
            {
                return;
            }
            string text = this.Text;
            StringBuilder digits = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c >= '0' && c <= '9')
                {
                    digits.Append(c);
                }
            }
            if (digits.Length != text.Length)
            {
                cleaning = true;
                int caret = Math.Max(0, this.SelectionStart - (text.Length - digits.Length));
                this.Text = digits.ToString();
                this.SelectionStart = Math.Min(caret, this.Text.Length);
                cleaning = false;
            }
            base.OnTextChanged(e);
        }
    }
}
