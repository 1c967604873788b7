// Stand-in for the Calendar library's ResolveAppointments event: the DayView asks its owner
// for the appointments of the days it shows.
using System;
using System.Collections.Generic;

namespace Calendar
{
    public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs args);

    public class ResolveAppointmentsEventArgs : EventArgs
    {
        private List<Appointment> appointments = new List<Appointment>();

        public ResolveAppointmentsEventArgs(DateTime start, DateTime end)
        {
            StartDate = start;
            EndDate = end;
        }

        /// <summary>
        /// Midnight at the start of the first shown day.
        /// </summary>
        public DateTime StartDate { get; private set; }

        /// <summary>
        /// The last moment of the last shown day (one tick before the following midnight).
        /// </summary>
        public DateTime EndDate { get; private set; }

        /// <summary>
        /// Filled or replaced by the handler. Starts empty; null reads back as empty.
        /// </summary>
        public List<Appointment> Appointments
        {
            get { return appointments; }
            set { appointments = value ?? new List<Appointment>(); }
        }
    }
}
