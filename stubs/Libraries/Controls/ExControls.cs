// Stand-in for the host's ExControls library: a typed date box with a nullable value
// (ExDateEditor / ExDateTimePicker) and a combo box that can be made read-only (ExComboBox).
using System;
using System.Globalization;
using System.Windows.Forms;

namespace ExControls
{
    /// <summary>
    /// A text box for a date typed as "dd/MM/yyyy" ("-" or "." may separate the parts too).
    /// When the user leaves it holding text that is not a date, InvalidDate is raised.
    /// </summary>
    public class ExDateEditor : TextBox
    {
        public delegate void InvalidDateEventHandler(object sender, EventArgs e);

        /// <summary>
        /// The format dates are shown in.
        /// </summary>
        public const string DateFormat = "dd/MM/yyyy";

        private static readonly string[] InputFormats =
        {
            "dd/MM/yyyy", "d/M/yyyy", "dd-MM-yyyy", "d-M-yyyy", "dd.MM.yyyy", "d.M.yyyy", "ddMMyyyy"
        };

        public event InvalidDateEventHandler InvalidDate;

        /// <summary>
        /// Reads a typed date. Blank or partly typed text gives false.
        /// </summary>
        public static bool TryParseDate(string text, out DateTime date)
        {
            return DateTime.TryParseExact((text ?? "").Trim(), InputFormats, CultureInfo.InvariantCulture,
                DateTimeStyles.None, out date);
        }

        public static string FormatDate(DateTime date)
        {
            return date.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        protected virtual void OnInvalidDate(EventArgs e)
        {
            if (InvalidDate != null)
            {
                InvalidDate(this, e);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '/' && c != '-' && c != '.')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            DateTime date;
            if (!this.ReadOnly && this.Text.Trim().Length > 0 && !TryParseDate(this.Text, out date)
                && this.IsHandleCreated)
            {
                // Raised once the focus change is over, so a handler may show a message and put
                // the focus back here.
                this.BeginInvoke(new MethodInvoker(RaiseInvalidDateIfStillWrong));
            }
        }

        private void RaiseInvalidDateIfStillWrong()
        {
            DateTime date;
            if (this.IsDisposed || !this.Visible || this.FindForm() == null)
            {
                return;
            }
            if (this.Text.Trim().Length > 0 && !TryParseDate(this.Text, out date))
            {
                OnInvalidDate(EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// A date box whose Value is null while the text is blank or not a date. Setting Value shows
    /// the date as "dd/MM/yyyy" and raises TextChanged; the time of day of a set value is kept
    /// until the user types another date.
    /// </summary>
    public class ExDateTimePicker : ExDateEditor
    {
        private DateTime? value;
        private bool settingValue;

        public DateTime? Value
        {
            get { return value; }
            set
            {
                this.value = value;
                string text = value.HasValue ? FormatDate(value.Value) : "";
                settingValue = true;
                try
                {
                    if (this.Text != text)
                    {
                        this.Text = text;
                    }
                    else
                    {
                        OnTextChanged(EventArgs.Empty);
                    }
                }
                finally
                {
                    settingValue = false;
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!settingValue)
            {
                DateTime date;
                if (TryParseDate(this.Text, out date))
                {
                    if (!value.HasValue || value.Value.Date != date)
                    {
                        value = date;
                    }
                }
                else
                {
                    value = null;
                }
            }
            base.OnTextChanged(e);
        }
    }

    /// <summary>
    /// A combo box with a ReadOnly flag. While read-only the user cannot open the list, type or
    /// scroll to change the selection; setting Text, SelectedIndex or SelectedValue in code still
    /// selects.
    /// </summary>
    public class ExComboBox : ComboBox
    {
        private bool readOnly;

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (readOnly && this.DroppedDown)
                {
                    this.DroppedDown = false;
                }
            }
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (readOnly && this.IsHandleCreated)
            {
                this.BeginInvoke(new MethodInvoker(CloseDropDown));
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (readOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (readOnly)
            {
                this.Focus();
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (readOnly)
            {
                HandledMouseEventArgs handled = e as HandledMouseEventArgs;
                if (handled != null)
                {
                    handled.Handled = true;
                }
                return;
            }
            base.OnMouseWheel(e);
        }

        private void CloseDropDown()
        {
            if (!this.IsDisposed && this.DroppedDown)
            {
                this.DroppedDown = false;
            }
        }
    }
}
