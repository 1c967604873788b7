// Stand-in for the Calendar library's Appointment: one entry shown in a DayView column.
using System;
using System.Drawing;

namespace Calendar
{
    public class Appointment
    {
        private string title = "";

        public Appointment()
        {
            Color = Color.White;
            BorderColor = Color.Empty;
        }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        /// <summary>
        /// Text drawn inside the appointment box; null reads back as "".
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value ?? ""; }
        }

        /// <summary>
        /// Fill colour of the box.
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// Colour of the outline and of the bar on the box's left edge. Empty draws the window
        /// frame colour.
        /// </summary>
        public Color BorderColor { get; set; }

        /// <summary>
        /// A locked appointment can't be moved with the mouse, whatever the DayView allows.
        /// </summary>
        public bool Locked { get; set; }
    }
}
