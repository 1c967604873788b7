// Stand-in for the host's PanelControl library: HeaderPanel, a panel with a gradient background,
// an optional gradient caption bar (along the top or the left side) and an optional border.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace PanelControl.Controls
{
    public enum BorderStyles
    {
        None,
        FixedSingle
    }

    /// <summary>
    /// Where the caption bar runs: across the top, or down the left side with upright text.
    /// </summary>
    public enum CaptionPositions
    {
        Top,
        Left
    }
}

namespace PanelControl.Controls.Windows
{
    public class HeaderPanel : Panel
    {
        private BorderStyles borderStyle = BorderStyles.FixedSingle;
        private Color borderColor = SystemColors.ActiveCaption;
        private Color captionBeginColor = SystemColors.InactiveCaption;
        private Color captionEndColor = SystemColors.ActiveCaption;
        private LinearGradientMode captionGradientDirection = LinearGradientMode.Vertical;
        private int captionHeight = 20;
        private CaptionPositions captionPosition = CaptionPositions.Top;
        private string captionText = "";
        private bool captionVisible = true;
        private LinearGradientMode gradientDirection = LinearGradientMode.Vertical;
        private Color gradientStart = SystemColors.Control;
        private Color gradientEnd = SystemColors.Control;
        private Image panelIcon;
        private bool panelIconVisible;
        private bool textAntialias = true;

        public HeaderPanel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; this.Invalidate(); }
        }

        /// <summary>
        /// The panel's own border, drawn in BorderColor. Replaces Panel.BorderStyle.
        /// </summary>
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; this.Invalidate(); }
        }

        public Color CaptionBeginColor
        {
            get { return captionBeginColor; }
            set { captionBeginColor = value; this.Invalidate(); }
        }

        public Color CaptionEndColor
        {
            get { return captionEndColor; }
            set { captionEndColor = value; this.Invalidate(); }
        }

        public LinearGradientMode CaptionGradientDirection
        {
            get { return captionGradientDirection; }
            set { captionGradientDirection = value; this.Invalidate(); }
        }

        /// <summary>
        /// Thickness of the caption bar, in pixels.
        /// </summary>
        public int CaptionHeight
        {
            get { return captionHeight; }
            set { captionHeight = Math.Max(0, value); this.Invalidate(); }
        }

        public CaptionPositions CaptionPosition
        {
            get { return captionPosition; }
            set { captionPosition = value; this.Invalidate(); }
        }

        public string CaptionText
        {
            get { return captionText; }
            set { captionText = value ?? ""; this.Invalidate(); }
        }

        public bool CaptionVisible
        {
            get { return captionVisible; }
            set { captionVisible = value; this.Invalidate(); }
        }

        /// <summary>
        /// Direction of the body's gradient from GradientStart to GradientEnd.
        /// </summary>
        public LinearGradientMode GradientDirection
        {
            get { return gradientDirection; }
            set { gradientDirection = value; this.Invalidate(); }
        }

        public Color GradientStart
        {
            get { return gradientStart; }
            set { gradientStart = value; this.Invalidate(); }
        }

        public Color GradientEnd
        {
            get { return gradientEnd; }
            set { gradientEnd = value; this.Invalidate(); }
        }

        /// <summary>
        /// An icon drawn at the start of the caption when PanelIconVisible is true.
        /// </summary>
        public Image PanelIcon
        {
            get { return panelIcon; }
            set { panelIcon = value; this.Invalidate(); }
        }

        public bool PanelIconVisible
        {
            get { return panelIconVisible; }
            set { panelIconVisible = value; this.Invalidate(); }
        }

        public bool TextAntialias
        {
            get { return textAntialias; }
            set { textAntialias = value; this.Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle area = this.ClientRectangle;
            if (area.Width > 0 && area.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(area, gradientStart, gradientEnd, gradientDirection))
                {
                    e.Graphics.FillRectangle(brush, area);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (captionVisible && captionHeight > 0)
            {
                DrawCaption(g);
            }
            if (borderStyle == BorderStyles.FixedSingle)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        private void DrawCaption(Graphics g)
        {
            bool left = captionPosition == CaptionPositions.Left;
            Rectangle bar = left
                ? new Rectangle(0, 0, captionHeight, this.Height)
                : new Rectangle(0, 0, this.Width, captionHeight);
            if (bar.Width <= 0 || bar.Height <= 0)
            {
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, captionBeginColor, captionEndColor, captionGradientDirection))
            {
                g.FillRectangle(brush, bar);
            }

            int offset = 4;
            if (panelIconVisible && panelIcon != null)
            {
                int size = Math.Max(1, captionHeight - 4);
                Rectangle iconBox = left
                    ? new Rectangle((bar.Width - size) / 2, bar.Bottom - offset - size, size, size)
                    : new Rectangle(offset, (bar.Height - size) / 2, size, size);
                g.DrawImage(panelIcon, iconBox);
                offset += size + 4;
            }

            g.TextRenderingHint = textAntialias ? TextRenderingHint.AntiAlias : TextRenderingHint.SystemDefault;
            using (Brush textBrush = new SolidBrush(this.ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                if (left)
                {
                    // Text reads upwards along the left bar.
                    GraphicsState state = g.Save();
                    g.TranslateTransform(0, bar.Bottom - offset);
                    g.RotateTransform(-90);
                    g.DrawString(captionText, this.Font, textBrush, new RectangleF(0, 0, Math.Max(0, bar.Height - offset), bar.Width), format);
                    g.Restore(state);
                }
                else
                {
                    g.DrawString(captionText, this.Font, textBrush, new RectangleF(offset, 0, Math.Max(0, bar.Width - offset), bar.Height), format);
                }
            }
        }
    }
}
