// Stand-in for the host's GenericCommandLink library: CommandLink, a flat button showing an image,
// a bold header line and an optional description line. setActive(true) keeps it highlighted, as
// for the function now open.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GenericCommandLink
{
    public class CommandLink : Button
    {
        public enum VerticalAlign
        {
            Top,
            Center,
            Bottom
        }

        private static readonly Color HotBack = Color.FromArgb(229, 243, 251);
        private static readonly Color HotBorder = Color.FromArgb(112, 192, 231);
        private static readonly Color ActiveBack = Color.FromArgb(204, 232, 255);
        private static readonly Color ActiveBorder = Color.FromArgb(60, 127, 177);

        private string headerText = "";
        private string descriptionText = "";
        private VerticalAlign imageVerticalAlign = VerticalAlign.Top;
        private bool active;
        private bool hot;
        private bool pressed;

        public CommandLink()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.Cursor = Cursors.Hand;
        }

        public string HeaderText
        {
            get { return headerText; }
            set
            {
                headerText = value ?? "";
                this.Text = headerText;
                this.Invalidate();
            }
        }

        public string DescriptionText
        {
            get { return descriptionText; }
            set
            {
                descriptionText = value ?? "";
                this.Invalidate();
            }
        }

        public VerticalAlign ImageVerticalAlign
        {
            get { return imageVerticalAlign; }
            set
            {
                imageVerticalAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Turns the lasting highlight on or off.
        /// </summary>
        public void setActive(bool active)
        {
            this.active = active;
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            pressed = false;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pressed = true;
                this.Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            this.Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The background (the parent's, for a transparent BackColor) is already painted.
            Graphics g = e.Graphics;
            Rectangle box = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            if (active || hot || pressed)
            {
                Color back = active || pressed ? ActiveBack : HotBack;
                Color border = active || pressed ? ActiveBorder : HotBorder;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                using (GraphicsPath path = RoundedBox(box, 3))
                using (Brush brush = new SolidBrush(back))
                using (Pen pen = new Pen(border))
                {
                    g.FillPath(brush, path);
                    g.DrawPath(pen, path);
                }
                g.SmoothingMode = SmoothingMode.Default;
            }

            int left = 4;
            Image image = this.Image;
            if (image != null)
            {
                int size = Math.Min(image.Height, this.Height - 6);
                int width = image.Height > 0 ? image.Width * size / image.Height : size;
                int top;
                if (imageVerticalAlign == VerticalAlign.Center)
                {
                    top = (this.Height - size) / 2;
                }
                else if (imageVerticalAlign == VerticalAlign.Bottom)
                {
                    top = this.Height - size - 3;
                }
                else
                {
                    top = 3;
                }
                g.DrawImage(image, new Rectangle(left, top, width, size));
                left += width + 4;
            }

            Color textColor = this.Enabled ? this.ForeColor : SystemColors.GrayText;
            using (Font headerFont = new Font(this.Font, FontStyle.Bold))
            using (Brush textBrush = new SolidBrush(textColor))
            using (StringFormat format = new StringFormat())
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                format.LineAlignment = StringAlignment.Center;
                int textWidth = Math.Max(0, this.Width - left - 4);
                if (descriptionText.Length == 0)
                {
                    g.DrawString(headerText, headerFont, textBrush, new RectangleF(left, 0, textWidth, this.Height), format);
                }
                else
                {
                    float headerHeight = headerFont.GetHeight(g);
                    float descriptionHeight = this.Font.GetHeight(g);
                    float top = Math.Max(0, (this.Height - headerHeight - descriptionHeight) / 2);
                    format.LineAlignment = StringAlignment.Near;
                    g.DrawString(headerText, headerFont, textBrush, new RectangleF(left, top, textWidth, headerHeight), format);
                    format.FormatFlags = 0;
                    g.DrawString(descriptionText, this.Font, textBrush,
                        new RectangleF(left, top + headerHeight, textWidth, Math.Max(0, this.Height - top - headerHeight)), format);
                }
            }

            if (this.Focused && this.ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(g, new Rectangle(2, 2, this.Width - 4, this.Height - 4));
            }
        }

        private static GraphicsPath RoundedBox(Rectangle box, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = radius * 2;
            path.AddArc(box.Left, box.Top, d, d, 180, 90);
            path.AddArc(box.Right - d, box.Top, d, d, 270, 90);
            path.AddArc(box.Right - d, box.Bottom - d, d, d, 0, 90);
            path.AddArc(box.Left, box.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }
    }
}
