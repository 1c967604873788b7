// Stand-in for the Calendar library's DayView: a day-planner control. It shows DaysToShow day
// columns from StartDate, an hour ruler on the left and 48 half-hour rows per day (scrolled
// with a scroll bar or the mouse wheel), with working hours on a lighter background. On every
// paint it asks its owner for the appointments of the shown days (ResolveAppointments) and
// draws them at their times. The mouse is handed to ActiveTool, which selects half hours or
// appointments and raises SelectionChanged through SelectRange / SelectAppointment.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Calendar
{
    /// <summary>
    /// Unlike the library's DayView, this stub has no NewAppointment event and no Renderer
    /// property, so its colours and layout are fixed here rather than coming from a renderer that
    /// can be swapped.
    /// </summary>
    public class DayView : Control
    {
        private const int SlotsPerDay = 48;
        private const int RulerWidth = 50;
        private const int FreeMargin = 8;

        private static readonly Color WorkingBack = Color.FromArgb(255, 255, 255);
        private static readonly Color OffBack = Color.FromArgb(226, 234, 246);
        private static readonly Color HourLine = Color.FromArgb(165, 179, 204);
        private static readonly Color HalfHourLine = Color.FromArgb(215, 222, 234);
        private static readonly Color SelectionBack = Color.FromArgb(120, 51, 153, 255);

        private readonly VScrollBar scrollBar;
        private readonly List<AppointmentBox> boxes = new List<AppointmentBox>();

        private DrawTool activeTool;
        private int daysToShow = 1;
        private DateTime startDate = DateTime.Today;
        private DateTime selectionStart;
        private DateTime selectionEnd;
        private Appointment selectedAppointment;
        private int halfHourHeight = 18;
        private int workingHourStart = 8;
        private int workingMinuteStart;
        private int workingHourEnd = 18;
        private int workingMinuteEnd;

        public event EventHandler SelectionChanged;

        public event ResolveAppointmentsEventHandler ResolveAppointments;

        public DayView()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.Selectable, true);
            DoubleBuffered = true;
            BackColor = SystemColors.Control;

            scrollBar = new VScrollBar();
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Minimum = 0;
            scrollBar.ValueChanged += ScrollBar_ValueChanged;
            Controls.Add(scrollBar);

            DrawTool tool = new DrawTool();
            tool.DayView = this;
            activeTool = tool;

            UpdateScrollBar();
            ScrollToMinute(workingHourStart * 60 + workingMinuteStart);
        }

        #region properties

        /// <summary>
        /// The tool that receives the mouse. A new DayView has a DrawTool of its own.
        /// </summary>
        public DrawTool ActiveTool
        {
            get { return activeTool; }
            set { activeTool = value; }
        }

        /// <summary>
        /// Number of day columns, 1 to 7.
        /// </summary>
        public int DaysToShow
        {
            get { return daysToShow; }
            set
            {
                if (value < 1 || value > 7)
                {
                    throw new ArgumentOutOfRangeException("value", "DaysToShow must be from 1 to 7.");
                }
                if (daysToShow != value)
                {
                    daysToShow = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The first shown day. Only the date part is kept.
        /// </summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                DateTime day = value.Date;
                DateTime last = DateTime.MaxValue.Date.AddDays(-7);
                if (day > last)
                {
                    day = last;
                }
                if (startDate != day)
                {
                    startDate = day;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Start of the selected time: the start of the first selected half hour, or the start of
        /// the selected appointment. Setting it doesn't raise SelectionChanged.
        /// </summary>
        public DateTime SelectionStart
        {
            get { return selectionStart; }
            set
            {
                selectionStart = value;
                Invalidate();
            }
        }

        /// <summary>
        /// End of the selected time: the end of the last selected half hour (so 9:00–9:30 selected
        /// alone gives SelectionStart 9:00 and SelectionEnd 9:30), or the end of the selected
        /// appointment. Setting it doesn't raise SelectionChanged.
        /// </summary>
        public DateTime SelectionEnd
        {
            get { return selectionEnd; }
            set
            {
                selectionEnd = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The appointment last clicked, or null when free time is selected or nothing is.
        /// </summary>
        public Appointment SelectedAppointment
        {
            get { return selectedAppointment; }
        }

        /// <summary>
        /// Whether appointments may be changed with the mouse (dragged to another time). Moving
        /// also needs ReadOnly false and the appointment not Locked.
        /// </summary>
        public bool EditAble { get; set; }

        /// <summary>
        /// When true, no appointment can be changed with the mouse. Selecting time and
        /// appointments still works.
        /// </summary>
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Pixel height of a half-hour row, at least 5. The time at the top of the view is kept.
        /// </summary>
        public int HalfHourHeight
        {
            get { return halfHourHeight; }
            set
            {
                if (value < 5)
                {
                    throw new ArgumentOutOfRangeException("value", "HalfHourHeight must be at least 5.");
                }
                if (halfHourHeight != value)
                {
                    int topMinute = scrollBar.Value * 30 / halfHourHeight;
                    halfHourHeight = value;
                    UpdateScrollBar();
                    ScrollToMinute(topMinute);
                    Invalidate();
                }
            }
        }

        public int WorkingHourStart
        {
            get { return workingHourStart; }
            set
            {
                workingHourStart = CheckRange(value, 0, 24, "WorkingHourStart");
                Invalidate();
            }
        }

        public int WorkingMinuteStart
        {
            get { return workingMinuteStart; }
            set
            {
                workingMinuteStart = CheckRange(value, 0, 59, "WorkingMinuteStart");
                Invalidate();
            }
        }

        public int WorkingHourEnd
        {
            get { return workingHourEnd; }
            set
            {
                workingHourEnd = CheckRange(value, 0, 24, "WorkingHourEnd");
                Invalidate();
            }
        }

        public int WorkingMinuteEnd
        {
            get { return workingMinuteEnd; }
            set
            {
                workingMinuteEnd = CheckRange(value, 0, 59, "WorkingMinuteEnd");
                Invalidate();
            }
        }

        #endregion

        #region selection, used by the tools

        /// <summary>
        /// Selects free time from start to end, drops any selected appointment and raises
        /// SelectionChanged when something changed.
        /// </summary>
        public void SelectRange(DateTime start, DateTime end)
        {
            if (selectedAppointment == null && selectionStart == start && selectionEnd == end)
            {
                return;
            }
            selectedAppointment = null;
            selectionStart = start;
            selectionEnd = end;
            Invalidate();
            OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Selects an appointment (the selected time becomes its time) and raises
        /// SelectionChanged.
        /// </summary>
        public void SelectAppointment(Appointment appointment)
        {
            if (appointment == null)
            {
                throw new ArgumentNullException("appointment");
            }
            selectedAppointment = appointment;
            selectionStart = appointment.StartDate;
            selectionEnd = appointment.EndDate;
            Invalidate();
            OnSelectionChanged(EventArgs.Empty);
        }

        /// <summary>
        /// True when the point lies on the day grid (below the headers, right of the ruler).
        /// </summary>
        public bool IsInGrid(int x, int y)
        {
            Rectangle grid = GridBounds;
            return x >= grid.Left && x < grid.Right && y >= grid.Top && y < grid.Bottom;
        }

        /// <summary>
        /// Start of the half hour under the point. A point off the grid counts as the nearest
        /// grid cell.
        /// </summary>
        public DateTime GetTimeAt(int x, int y)
        {
            Rectangle grid = GridBounds;
            int day = 0;
            if (grid.Width > 0)
            {
                day = (x - grid.Left) * daysToShow / grid.Width;
            }
            day = Math.Max(0, Math.Min(daysToShow - 1, day));
            int slot = (y - grid.Top + scrollBar.Value) / halfHourHeight;
            if (y - grid.Top + scrollBar.Value < 0)
            {
                slot = 0;
            }
            slot = Math.Max(0, Math.Min(SlotsPerDay - 1, slot));
            return startDate.AddDays(day).AddMinutes(slot * 30);
        }

        /// <summary>
        /// The appointment drawn under the point at the last paint, or null.
        /// </summary>
        public Appointment GetAppointmentAt(int x, int y)
        {
            if (!IsInGrid(x, y))
            {
                return null;
            }
            for (int i = boxes.Count - 1; i >= 0; i--)
            {
                if (boxes[i].Bounds.Contains(x, y))
                {
                    return boxes[i].Appointment;
                }
            }
            return null;
        }

        /// <summary>
        /// Scrolls one half hour up or down when y is above or below the grid, as while
        /// dragging past its edge.
        /// </summary>
        public void ScrollTowards(int y)
        {
            Rectangle grid = GridBounds;
            if (y < grid.Top)
            {
                SetScroll(scrollBar.Value - halfHourHeight);
            }
            else if (y >= grid.Bottom)
            {
                SetScroll(scrollBar.Value + halfHourHeight);
            }
        }

        /// <summary>
        /// Scrolls so that the given minute of the day is at the top of the grid, as far as the
        /// scroll range allows.
        /// </summary>
        public void ScrollToMinute(int minuteOfDay)
        {
            SetScroll(minuteOfDay * halfHourHeight / 30);
        }

        #endregion

        #region events and input

        protected virtual void OnSelectionChanged(EventArgs e)
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected virtual void OnResolveAppointments(ResolveAppointmentsEventArgs e)
        {
            ResolveAppointmentsEventHandler handler = ResolveAppointments;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (activeTool != null)
            {
                activeTool.MouseDown(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (activeTool != null)
            {
                activeTool.MouseMove(e);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (activeTool != null)
            {
                activeTool.MouseUp(e);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SetScroll(scrollBar.Value - e.Delta / 120 * 3 * halfHourHeight);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateScrollBar();
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region layout

        private int HeaderHeight
        {
            get { return Font.Height * 2 + 6; }
        }

        private Rectangle GridBounds
        {
            get
            {
                int top = HeaderHeight;
                int right = ClientSize.Width - scrollBar.Width;
                return new Rectangle(RulerWidth, top, Math.Max(0, right - RulerWidth),
                    Math.Max(0, ClientSize.Height - top));
            }
        }

        private int DayLeft(Rectangle grid, int day)
        {
            return grid.Left + grid.Width * day / daysToShow;
        }

        private int MinuteY(Rectangle grid, double minuteOfDay)
        {
            return grid.Top - scrollBar.Value + (int)Math.Round(minuteOfDay * halfHourHeight / 30.0);
        }

        private void UpdateScrollBar()
        {
            int total = SlotsPerDay * halfHourHeight;
            int visible = Math.Max(1, ClientSize.Height - HeaderHeight);
            if (visible >= total)
            {
                scrollBar.Value = 0;
                scrollBar.Enabled = false;
                return;
            }
            scrollBar.Enabled = true;
            scrollBar.Maximum = total - 1;
            scrollBar.LargeChange = visible;
            scrollBar.SmallChange = halfHourHeight;
            SetScroll(scrollBar.Value);
        }

        private void SetScroll(int value)
        {
            int total = SlotsPerDay * halfHourHeight;
            int visible = Math.Max(1, ClientSize.Height - HeaderHeight);
            int max = Math.Max(0, total - visible);
            value = Math.Max(0, Math.Min(max, value));
            if (scrollBar.Maximum < value)
            {
                scrollBar.Maximum = total - 1;
            }
            if (scrollBar.Value != value)
            {
                scrollBar.Value = value;
            }
        }

        private static int CheckRange(int value, int min, int max, string name)
        {
            if (value < min || value > max)
            {
                throw new ArgumentOutOfRangeException(name, name + " must be from " + min + " to " + max + ".");
            }
            return value;
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle grid = GridBounds;

            ResolveAppointmentsEventArgs args = new ResolveAppointmentsEventArgs(
                startDate, startDate.AddDays(daysToShow).AddTicks(-1));
            OnResolveAppointments(args);
            List<Appointment> appointments = args.Appointments;
            if (selectedAppointment != null && !appointments.Contains(selectedAppointment))
            {
                selectedAppointment = null;
            }

            g.SetClip(grid);
            DrawGrid(g, grid);
            if (selectedAppointment == null)
            {
                DrawSelection(g, grid);
            }
            boxes.Clear();
            for (int day = 0; day < daysToShow; day++)
            {
                DrawAppointments(g, grid, day, appointments);
            }
            g.ResetClip();

            DrawRuler(g, grid);
            DrawHeaders(g, grid);

            if (!Enabled)
            {
                using (Brush veil = new SolidBrush(Color.FromArgb(90, Color.Gray)))
                {
                    g.FillRectangle(veil, 0, 0, grid.Right, ClientSize.Height);
                }
            }
        }

        private bool IsWorkingSlot(int slot)
        {
            int minute = slot * 30;
            int start = workingHourStart * 60 + workingMinuteStart;
            int end = workingHourEnd * 60 + workingMinuteEnd;
            return minute >= start && minute < end;
        }

        private void DrawGrid(Graphics g, Rectangle grid)
        {
            using (Brush working = new SolidBrush(WorkingBack))
            using (Brush off = new SolidBrush(OffBack))
            using (Pen hourPen = new Pen(HourLine))
            using (Pen halfPen = new Pen(HalfHourLine))
            {
                for (int slot = 0; slot < SlotsPerDay; slot++)
                {
                    int top = MinuteY(grid, slot * 30);
                    int bottom = MinuteY(grid, slot * 30 + 30);
                    if (bottom < grid.Top || top > grid.Bottom)
                    {
                        continue;
                    }
                    g.FillRectangle(IsWorkingSlot(slot) ? working : off,
                        grid.Left, top, grid.Width, bottom - top);
                    g.DrawLine(slot % 2 == 0 ? hourPen : halfPen, grid.Left, top, grid.Right, top);
                }
                for (int day = 0; day <= daysToShow; day++)
                {
                    int x = Math.Min(DayLeft(grid, day), grid.Right - 1);
                    g.DrawLine(hourPen, x, grid.Top, x, grid.Bottom);
                }
            }
        }

        private void DrawSelection(Graphics g, Rectangle grid)
        {
            if (selectionEnd <= selectionStart)
            {
                return;
            }
            using (Brush brush = new SolidBrush(SelectionBack))
            {
                for (int day = 0; day < daysToShow; day++)
                {
                    DateTime dayStart = startDate.AddDays(day);
                    DateTime from = selectionStart > dayStart ? selectionStart : dayStart;
                    DateTime to = selectionEnd < dayStart.AddDays(1) ? selectionEnd : dayStart.AddDays(1);
                    if (to <= from)
                    {
                        continue;
                    }
                    int top = MinuteY(grid, (from - dayStart).TotalMinutes);
                    int bottom = MinuteY(grid, (to - dayStart).TotalMinutes);
                    int left = DayLeft(grid, day) + 1;
                    int right = DayLeft(grid, day + 1);
                    g.FillRectangle(brush, left, top + 1, right - left, bottom - top - 1);
                }
            }
        }

        private void DrawAppointments(Graphics g, Rectangle grid, int day, List<Appointment> appointments)
        {
            DateTime dayStart = startDate.AddDays(day);
            DateTime dayEnd = dayStart.AddDays(1);

            // The part of each appointment that falls on this day. One with no length is shown
            // as a half hour.
            List<AppointmentBox> parts = new List<AppointmentBox>();
            foreach (Appointment appointment in appointments)
            {
                if (appointment == null)
                {
                    continue;
                }
                DateTime end = appointment.EndDate > appointment.StartDate
                    ? appointment.EndDate : appointment.StartDate.AddMinutes(30);
                DateTime from = appointment.StartDate > dayStart ? appointment.StartDate : dayStart;
                DateTime to = end < dayEnd ? end : dayEnd;
                if (to > from)
                {
                    AppointmentBox part = new AppointmentBox();
                    part.Appointment = appointment;
                    part.From = from;
                    part.To = to;
                    parts.Add(part);
                }
            }
            parts.Sort(ComparePart);

            // Overlapping appointments share the column side by side: each goes in the first
            // lane that is free at its start, and a group of overlapping ones splits the column
            // into as many lanes as the group needed.
            int first = 0;
            while (first < parts.Count)
            {
                List<DateTime> laneEnds = new List<DateTime>();
                DateTime groupEnd = parts[first].To;
                int next = first;
                while (next < parts.Count && (next == first || parts[next].From < groupEnd))
                {
                    AppointmentBox part = parts[next];
                    int lane = laneEnds.FindIndex(laneEnd => laneEnd <= part.From);
                    if (lane < 0)
                    {
                        lane = laneEnds.Count;
                        laneEnds.Add(part.To);
                    }
                    else
                    {
                        laneEnds[lane] = part.To;
                    }
                    part.Lane = lane;
                    if (part.To > groupEnd)
                    {
                        groupEnd = part.To;
                    }
                    next++;
                }

                int left = DayLeft(grid, day) + 2;
                int width = DayLeft(grid, day + 1) - left - FreeMargin;
                for (int i = first; i < next; i++)
                {
                    AppointmentBox part = parts[i];
                    int x = left + width * part.Lane / laneEnds.Count;
                    int right = left + width * (part.Lane + 1) / laneEnds.Count;
                    int top = MinuteY(grid, (part.From - dayStart).TotalMinutes);
                    int bottom = MinuteY(grid, (part.To - dayStart).TotalMinutes);
                    part.Bounds = new Rectangle(x, top + 1, Math.Max(1, right - x - 1), Math.Max(3, bottom - top - 1));
                    DrawAppointment(g, part);
                    boxes.Add(part);
                }
                first = next;
            }
        }

        private static int ComparePart(AppointmentBox a, AppointmentBox b)
        {
            int byStart = a.From.CompareTo(b.From);
            return byStart != 0 ? byStart : b.To.CompareTo(a.To);
        }

        private void DrawAppointment(Graphics g, AppointmentBox part)
        {
            Appointment appointment = part.Appointment;
            Rectangle bounds = part.Bounds;
            Color border = appointment.BorderColor.IsEmpty || appointment.BorderColor.A == 0
                ? SystemColors.WindowFrame : appointment.BorderColor;
            Color fill = appointment.Color.IsEmpty ? Color.White : appointment.Color;
            Color text = fill.GetBrightness() < 0.5f ? Color.White : Color.Black;

            using (Brush fillBrush = new SolidBrush(fill))
            using (Brush borderBrush = new SolidBrush(border))
            using (Pen borderPen = new Pen(border))
            using (Brush textBrush = new SolidBrush(text))
            using (StringFormat format = new StringFormat())
            {
                g.FillRectangle(fillBrush, bounds);
                g.FillRectangle(borderBrush, bounds.Left, bounds.Top, Math.Min(5, bounds.Width), bounds.Height);
                g.DrawRectangle(borderPen, bounds);
                if (appointment == selectedAppointment)
                {
                    using (Pen selectedPen = new Pen(Color.Black, 2))
                    {
                        g.DrawRectangle(selectedPen, bounds.Left + 1, bounds.Top + 1,
                            bounds.Width - 2, bounds.Height - 2);
                    }
                }
                format.Trimming = StringTrimming.EllipsisWord;
                RectangleF textBounds = new RectangleF(bounds.Left + 8, bounds.Top + 2,
                    bounds.Width - 10, bounds.Height - 3);
                if (textBounds.Width > 0 && textBounds.Height > 0)
                {
                    g.DrawString(appointment.Title, Font, textBrush, textBounds, format);
                }
            }
        }

        private void DrawRuler(Graphics g, Rectangle grid)
        {
            using (Brush back = new SolidBrush(BackColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (Pen hourPen = new Pen(HourLine))
            using (Font hourFont = new Font(Font.FontFamily, Font.Size * 1.4f, FontStyle.Bold))
            {
                g.FillRectangle(back, 0, grid.Top, RulerWidth, grid.Height);
                g.SetClip(new Rectangle(0, grid.Top, RulerWidth, grid.Height));
                for (int hour = 0; hour < 24; hour++)
                {
                    int y = MinuteY(grid, hour * 60);
                    if (y > grid.Bottom || y + 2 * halfHourHeight < grid.Top)
                    {
                        continue;
                    }
                    g.DrawLine(hourPen, 6, y, RulerWidth - 2, y);
                    string hourText = hour.ToString("00", CultureInfo.InvariantCulture);
                    SizeF hourSize = g.MeasureString(hourText, hourFont);
                    float hourX = RulerWidth - 22 - hourSize.Width;
                    g.DrawString(hourText, hourFont, textBrush, hourX, y + 1);
                    g.DrawString("00", Font, textBrush, RulerWidth - 22, y + 2);
                    if (halfHourHeight >= Font.Height)
                    {
                        g.DrawString("30", Font, textBrush, RulerWidth - 22, y + halfHourHeight + 2);
                    }
                }
                g.ResetClip();
                g.DrawLine(hourPen, RulerWidth - 1, grid.Top, RulerWidth - 1, grid.Bottom);
            }
        }

        private void DrawHeaders(Graphics g, Rectangle grid)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            using (Brush back = new SolidBrush(BackColor))
            using (Brush todayBack = new SolidBrush(Color.FromArgb(255, 226, 160)))
            using (Brush textBrush = new SolidBrush(ForeColor))
            using (Pen linePen = new Pen(HourLine))
            using (Font bold = new Font(Font, FontStyle.Bold))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                g.FillRectangle(back, 0, 0, ClientSize.Width, grid.Top);
                for (int day = 0; day < daysToShow; day++)
                {
                    DateTime date = startDate.AddDays(day);
                    int left = DayLeft(grid, day);
                    int right = DayLeft(grid, day + 1);
                    Rectangle cell = new Rectangle(left, 0, right - left, grid.Top);
                    if (date == DateTime.Today)
                    {
                        g.FillRectangle(todayBack, cell);
                    }
                    g.DrawRectangle(linePen, cell.Left, cell.Top, cell.Width - 1, cell.Height - 1);
                    int half = cell.Height / 2;
                    string dayName = culture.DateTimeFormat.GetDayName(date.DayOfWeek);
                    g.DrawString(dayName, bold, textBrush,
                        new RectangleF(cell.Left, cell.Top + 2, cell.Width, half - 1), format);
                    g.DrawString(date.ToString("d", culture), Font, textBrush,
                        new RectangleF(cell.Left, cell.Top + half, cell.Width, half - 1), format);
                }
            }
        }

        #endregion

        /// <summary>
        /// Where an appointment (or its part on one day) was drawn at the last paint.
        /// </summary>
        private class AppointmentBox
        {
            public Appointment Appointment;
            public DateTime From;
            public DateTime To;
            public int Lane;
            public Rectangle Bounds;
        }
    }
}
