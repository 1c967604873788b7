// Stand-in for the Calendar library's DrawTool: the mouse tool of a DayView. A press on free
// time selects that half hour and a drag stretches the selection over more half hours of the
// same day; a press on an appointment selects the appointment, and drags it when the view lets
// appointments be changed and the appointment isn't locked.
using System;
using System.Windows.Forms;

namespace Calendar
{
    public class DrawTool
    {
        private enum Mode
        {
            None,
            Selecting,
            Moving
        }

        private static readonly TimeSpan HalfHour = TimeSpan.FromMinutes(30);

        private Mode mode = Mode.None;
        private DateTime anchor;
        private TimeSpan grabOffset;

        public DrawTool()
        {
        }

        /// <summary>
        /// The view this tool works on.
        /// </summary>
        public DayView DayView { get; set; }

        public virtual void MouseDown(MouseEventArgs e)
        {
            if (DayView == null || e.Button != MouseButtons.Left || !DayView.IsInGrid(e.X, e.Y))
            {
                return;
            }
            DateTime slot = DayView.GetTimeAt(e.X, e.Y);
            Appointment appointment = DayView.GetAppointmentAt(e.X, e.Y);
            if (appointment != null)
            {
                DayView.SelectAppointment(appointment);
                if (DayView.EditAble && !DayView.ReadOnly && !appointment.Locked)
                {
                    grabOffset = appointment.StartDate - slot;
                    mode = Mode.Moving;
                }
                return;
            }
            anchor = slot;
            mode = Mode.Selecting;
            DayView.SelectRange(slot, slot + HalfHour);
        }

        public virtual void MouseMove(MouseEventArgs e)
        {
            if (DayView == null || mode == Mode.None)
            {
                return;
            }
            DayView.ScrollTowards(e.Y);
            DateTime slot = DayView.GetTimeAt(e.X, e.Y);
            if (mode == Mode.Selecting)
            {
                // The selection stays in the day where it began.
                DateTime sameDay = anchor.Date + slot.TimeOfDay;
                if (sameDay >= anchor)
                {
                    DayView.SelectRange(anchor, sameDay + HalfHour);
                }
                else
                {
                    DayView.SelectRange(sameDay, anchor + HalfHour);
                }
            }
            else
            {
                Appointment appointment = DayView.SelectedAppointment;
                if (appointment == null)
                {
                    mode = Mode.None;
                    return;
                }
                DateTime newStart = slot + grabOffset;
                if (newStart != appointment.StartDate)
                {
                    TimeSpan length = appointment.EndDate - appointment.StartDate;
                    appointment.StartDate = newStart;
                    appointment.EndDate = newStart + length;
                    DayView.SelectionStart = appointment.StartDate;
                    DayView.SelectionEnd = appointment.EndDate;
                }
            }
        }

        public virtual void MouseUp(MouseEventArgs e)
        {
            mode = Mode.None;
        }
    }
}
