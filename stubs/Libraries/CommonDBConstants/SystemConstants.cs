// Stand-in for the host's CommonDBConstants library: shared constants. Here, the colours that
// mark an appointment's state in the calendars and their legends.
using System.Drawing;

namespace CommonDBConstants
{
    public static class SystemConstants
    {
        /// <summary>
        /// Booked and not yet done (light: the legend shows it with dark text).
        /// </summary>
        public static readonly Color NOTPERFORM_COLOR = Color.FromArgb(255, 236, 160);

        /// <summary>
        /// Not done and its end has passed (dark: the legend shows it with white text).
        /// </summary>
        public static readonly Color OVERTIME_COLOR = Color.FromArgb(178, 34, 34);

        /// <summary>
        /// Done (dark: the legend shows it with white text).
        /// </summary>
        public static readonly Color PERFORM_COLOR = Color.FromArgb(0, 118, 62);
    }
}
