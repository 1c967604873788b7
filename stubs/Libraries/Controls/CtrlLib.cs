// Stand-in for the host's CtrlLib library: NumEdit, a text box that only takes a number of the
// chosen kind within a range.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CtrlLib
{
    /// <summary>
    /// A text box for a number. In Integer mode only digits can be typed (and a leading "-" when
    /// Min is below 0); in Double mode one decimal separator is allowed too. Text that is not such
    /// a number, or lies above the upper bound, is refused and the last good text kept. A value
    /// below the lower bound is raised to it when the box is left. The bounds are Min/Max and
    /// MinOfValue/MaxOfValue together: the narrower of the two applies.
    /// </summary>
    public class NumEdit : TextBox
    {
        public enum NumEditType
        {
            Integer,
            Double
        }

        private string lastGoodText = "";
        private bool restoring;

        public NumEdit()
        {
            InputType = NumEditType.Integer;
            Max = int.MaxValue;
            Min = 0;
            MaxOfValue = float.MaxValue;
            MinOfValue = 0;
        }

        public NumEditType InputType { get; set; }

        public double Max { get; set; }

        public double Min { get; set; }

        public float MaxOfValue { get; set; }

        public float MinOfValue { get; set; }

        private double Upper
        {
            get { return Math.Min(Max, (double)MaxOfValue); }
        }

        private double Lower
        {
            get { return Math.Max(Min, (double)MinOfValue); }
        }

        private string DecimalSeparator
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            bool allowed = char.IsControl(c) || char.IsDigit(c)
                || (c == '-' && Lower < 0)
                || (InputType == NumEditType.Double && DecimalSeparator.IndexOf(c) >= 0);
            if (!allowed)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (restoring)
            {
                return;
            }
            if (!IsAcceptable(this.Text))
            {
                restoring = true;
                int caret = Math.Max(0, this.SelectionStart - (this.Text.Length - lastGoodText.Length));
                this.Text = lastGoodText;
                this.SelectionStart = Math.Min(caret, this.Text.Length);
                restoring = false;
                return;
            }
            lastGoodText = this.Text;
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            double value;
            if (this.Text.Length > 0 && TryRead(this.Text, out value) && value < Lower)
            {
                this.Text = InputType == NumEditType.Integer
                    ? ((long)Math.Ceiling(Lower)).ToString(CultureInfo.InvariantCulture)
                    : Lower.ToString(CultureInfo.CurrentCulture);
            }
            base.OnLeave(e);
        }

        /// <summary>
        /// Blank, a lone "-" or a number being typed within the upper bound.
        /// </summary>
        private bool IsAcceptable(string text)
        {
            if (text.Length == 0 || (text == "-" && Lower < 0))
            {
                return true;
            }
            if (InputType == NumEditType.Double && text.EndsWith(DecimalSeparator))
            {
                text = text.Substring(0, text.Length - DecimalSeparator.Length);
            }
            double value;
            return TryRead(text, out value) && value <= Upper;
        }

        private bool TryRead(string text, out double value)
        {
            value = 0;
            if (InputType == NumEditType.Integer)
            {
                long whole;
                if (!long.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out whole))
                {
                    return false;
                }
                value = whole;
                return true;
            }
            return double.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.CurrentCulture, out value);
        }
    }
}
