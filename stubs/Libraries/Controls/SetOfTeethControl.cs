// Stand-in for the host's SetOfTeethControl library: a clickable teeth chart. Teeth are numbered
// as the module's SearchString.GetPositionTooth reads them: adult (32 teeth) upper row 1-16
// (UL8..UL1, UR1..UR8), lower row 17-32 (LL8..LL1, LR1..LR8); child (20 teeth) upper row 1-10
// (UL5..UL1, UR1..UR5), lower row 11-20 (LL5..LL1, LR1..LR5). A choice of teeth is written as
// "[;" + "n;" for each chosen tooth + "]", for example "[;3;14;]", or "[;]" for none.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace SetOfTeethControl
{
    public class SetOfTeethControl : UserControl
    {
        private const int EdgeSpace = 8;
        private const int LabelHeight = 18;

        private readonly List<CheckBox> teeth = new List<CheckBox>();
        private readonly SortedSet<int> chosen = new SortedSet<int>();
        private readonly Label upperLabel;
        private readonly Label lowerLabel;
        private readonly ToolTip toolTip;
        private DateTime birthDay = new DateTime(1990, 1, 1);
        private bool readOnly;
        private Rectangle divider;

        public SetOfTeethControl()
        {
            toolTip = new ToolTip();
            upperLabel = new Label();
            upperLabel.Text = "Hàm trên";
            upperLabel.AutoSize = true;
            lowerLabel = new Label();
            lowerLabel.Text = "Hàm dưới";
            lowerLabel.AutoSize = true;
            this.Controls.Add(upperLabel);
            this.Controls.Add(lowerLabel);
            this.Size = new Size(649, 376);
            BuildTeeth();
        }

        /// <summary>
        /// The patient's birthday. Over 10 (by calendar year) shows the adult chart of 32 teeth,
        /// otherwise the child chart of 20. Chosen teeth beyond the chart are dropped.
        /// </summary>
        public DateTime BirthDay
        {
            get { return birthDay; }
            set
            {
                birthDay = value;
                if (teeth.Count != ToothCount)
                {
                    BuildTeeth();
                }
            }
        }

        /// <summary>
        /// The chosen teeth, in the "[;n;...;]" form. Setting it marks the teeth whose numbers
        /// it holds (any text with the numbers separated by ";" is read); blank chooses none.
        /// </summary>
        public string PositionTooth
        {
            get { return GetSetOfTeethPosition(); }
            set
            {
                chosen.Clear();
                foreach (int number in ReadNumbers(value))
                {
                    if (number >= 1 && number <= ToothCount)
                    {
                        chosen.Add(number);
                    }
                }
                ShowChoice();
            }
        }

        /// <summary>
        /// True stops the user from changing the choice.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (CheckBox tooth in teeth)
                {
                    tooth.AutoCheck = !readOnly;
                }
            }
        }

        /// <summary>
        /// The chosen teeth as "[;n;...;]", in number order; "[;]" when none is chosen.
        /// </summary>
        public string GetSetOfTeethPosition()
        {
            StringBuilder text = new StringBuilder("[;");
            foreach (int number in chosen)
            {
                text.Append(number.ToString(CultureInfo.InvariantCulture)).Append(';');
            }
            text.Append(']');
            return text.ToString();
        }

        /// <summary>
        /// The chart's label of a tooth, such as "UL8" for tooth 1 of an adult.
        /// </summary>
        private string GetToothLabel(int number)
        {
            int half = ToothCount / 4;
            int row = (number - 1) / (half * 2);
            int inRow = (number - 1) % (half * 2);
            string side;
            int place;
            if (inRow < half)
            {
                side = "L";
                place = half - inRow;
            }
            else
            {
                side = "R";
                place = inRow - half + 1;
            }
            return (row == 0 ? "U" : "L") + side + place.ToString(CultureInfo.InvariantCulture);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            PlaceTeeth();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A line between the left and the right half of the chart.
            if (divider.Height > 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark))
                {
                    e.Graphics.DrawLine(pen, divider.X, divider.Top, divider.X, divider.Bottom);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private int ToothCount
        {
            get { return DateTime.Now.Year - birthDay.Year > 10 ? 32 : 20; }
        }

        private void BuildTeeth()
        {
            this.SuspendLayout();
            foreach (CheckBox tooth in teeth)
            {
                this.Controls.Remove(tooth);
                tooth.Dispose();
            }
            teeth.Clear();
            int count = ToothCount;
            chosen.RemoveWhere(delegate (int n) { return n > count; });
            for (int number = 1; number <= count; number++)
            {
                CheckBox tooth = new CheckBox();
                tooth.Appearance = Appearance.Button;
                tooth.TextAlign = ContentAlignment.MiddleCenter;
                tooth.Text = number.ToString(CultureInfo.InvariantCulture) + "\n" + GetToothLabel(number);
                tooth.Tag = number;
                tooth.AutoCheck = !readOnly;
                tooth.Checked = chosen.Contains(number);
                ShowToothState(tooth);
                tooth.CheckedChanged += new EventHandler(Tooth_CheckedChanged);
                toolTip.SetToolTip(tooth, GetToothLabel(number));
                teeth.Add(tooth);
                this.Controls.Add(tooth);
            }
            this.ResumeLayout(false);
            PlaceTeeth();
        }

        /// <summary>
        /// Two rows, upper teeth above lower teeth, each row split into a left and a right half.
        /// </summary>
        private void PlaceTeeth()
        {
            if (teeth.Count == 0)
            {
                return;
            }
            int perRow = teeth.Count / 2;
            int gap = 8;
            int width = Math.Max(20, (this.ClientSize.Width - 2 * EdgeSpace - gap) / perRow);
            int rowHeight = Math.Max(30, Math.Min(90, (this.ClientSize.Height - 2 * EdgeSpace - 2 * LabelHeight - gap) / 2));
            int left = (this.ClientSize.Width - width * perRow - gap) / 2;
            upperLabel.Location = new Point(EdgeSpace, EdgeSpace);
            int upperTop = EdgeSpace + LabelHeight;
            int lowerTop = upperTop + rowHeight + gap + LabelHeight;
            lowerLabel.Location = new Point(EdgeSpace, lowerTop - LabelHeight);
            for (int i = 0; i < teeth.Count; i++)
            {
                int row = i / perRow;
                int inRow = i % perRow;
                int x = left + inRow * width + (inRow >= perRow / 2 ? gap : 0);
                int y = row == 0 ? upperTop : lowerTop;
                teeth[i].Bounds = new Rectangle(x, y, width - 2, rowHeight);
            }
            divider = new Rectangle(left + perRow / 2 * width + gap / 2 - 1, upperTop, 1, lowerTop + rowHeight - upperTop);
            this.Invalidate();
        }

        private void ShowChoice()
        {
            foreach (CheckBox tooth in teeth)
            {
                tooth.Checked = chosen.Contains((int)tooth.Tag);
            }
        }

        private static void ShowToothState(CheckBox tooth)
        {
            tooth.BackColor = tooth.Checked ? Color.LightSkyBlue : SystemColors.Control;
        }

        private void Tooth_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox tooth = (CheckBox)sender;
            int number = (int)tooth.Tag;
            if (tooth.Checked)
            {
                chosen.Add(number);
            }
            else
            {
                chosen.Remove(number);
            }
            ShowToothState(tooth);
        }

        private static IEnumerable<int> ReadNumbers(string text)
        {
            List<int> numbers = new List<int>();
            if (string.IsNullOrEmpty(text))
            {
                return numbers;
            }
            foreach (string part in text.Split(new char[] { ';', '[', ']', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int number;
                if (int.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                {
                    numbers.Add(number);
                }
            }
            return numbers;
        }
    }
}
