// Stand-in for the host's UIComponents library: XPPanel, a panel with a gradient caption bar that
// collapses to that bar and expands again when the bar is clicked (or PanelState is set).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace UIComponents
{
    /// <summary>
    /// Which corners of the caption bar are rounded.
    /// </summary>
    public enum CornerType
    {
        None,
        Top
    }

    public enum XPPanelStyle
    {
        WindowsXP
    }

    public enum XPPanelState
    {
        Expanded,
        Collapsed
    }

    /// <summary>
    /// A two-colour gradient.
    /// </summary>
    public class GradientColors
    {
        public GradientColors(Color start, Color end)
        {
            Start = start;
            End = end;
        }

        public Color Start { get; set; }

        public Color End { get; set; }
    }

    public class TextColorSet
    {
        public TextColorSet(Color foreground)
        {
            Foreground = foreground;
        }

        public Color Foreground { get; set; }
    }

    /// <summary>
    /// The caption's images: when set, the first image is drawn at the left of the caption.
    /// </summary>
    public class ImageItemSet
    {
        public ImageList ImageSet { get; set; }
    }

    public class XPPanel : Panel
    {
        private const int CaptionHeight = 25;
        private const int CornerRadius = 6;

        private readonly GradientColors captionGradient = new GradientColors(Color.White, Color.FromArgb(199, 211, 247));
        private readonly GradientColors panelGradient = new GradientColors(Color.FromArgb(214, 223, 247), Color.FromArgb(214, 223, 247));
        private readonly TextColorSet textColors = new TextColorSet(Color.FromArgb(33, 93, 198));
        private readonly TextColorSet textHighlightColors = new TextColorSet(Color.FromArgb(66, 142, 255));
        private readonly ImageItemSet imageItems = new ImageItemSet();
        private readonly Timer animationTimer = new Timer();
        private string caption = "";
        private XPPanelState panelState = XPPanelState.Expanded;
        private int expandedHeight;
        private bool captionHot;

        public XPPanel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            CaptionCornerType = CornerType.Top;
            CaptionGradientMode = LinearGradientMode.Horizontal;
            PanelGradientMode = LinearGradientMode.Horizontal;
            CaptionUnderline = Color.White;
            HorzAlignment = StringAlignment.Near;
            VertAlignment = StringAlignment.Center;
            XPPanelStyle = XPPanelStyle.WindowsXP;
            animationTimer.Interval = 15;
            animationTimer.Tick += new EventHandler(AnimationTimer_Tick);
        }

        /// <summary>
        /// Pixels the height changes per animation step; 0 collapses and expands at once.
        /// </summary>
        public int AnimationRate { get; set; }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? "";
                this.Invalidate(CaptionRectangle);
            }
        }

        public CornerType CaptionCornerType { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GradientColors CaptionGradient
        {
            get { return captionGradient; }
        }

        public LinearGradientMode CaptionGradientMode { get; set; }

        public Color CaptionUnderline { get; set; }

        public StringAlignment HorzAlignment { get; set; }

        public StringAlignment VertAlignment { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ImageItemSet ImageItems
        {
            get { return imageItems; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GradientColors PanelGradient
        {
            get { return panelGradient; }
        }

        public LinearGradientMode PanelGradientMode { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextColorSet TextColors
        {
            get { return textColors; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextColorSet TextHighlightColors
        {
            get { return textHighlightColors; }
        }

        public XPPanelStyle XPPanelStyle { get; set; }

        /// <summary>
        /// Collapsed leaves only the caption bar; Expanded gives back the height the panel had.
        /// </summary>
        public XPPanelState PanelState
        {
            get { return panelState; }
            set
            {
                if (value == panelState)
                {
                    return;
                }
                panelState = value;
                int target;
                if (panelState == XPPanelState.Collapsed)
                {
                    expandedHeight = this.Height;
                    target = CaptionHeight;
                }
                else
                {
                    target = Math.Max(expandedHeight, CaptionHeight);
                    this.BringToFront();
                }
                if (AnimationRate > 0 && this.IsHandleCreated && this.Visible)
                {
                    animationTimer.Start();
                }
                else
                {
                    this.Height = target;
                }
                this.Invalidate();
            }
        }

        private Rectangle CaptionRectangle
        {
            get { return new Rectangle(0, 0, this.Width, CaptionHeight); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle body = new Rectangle(0, CaptionHeight, this.Width, this.Height - CaptionHeight);
            if (body.Width > 0 && body.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(body, panelGradient.Start, panelGradient.End, PanelGradientMode))
                {
                    e.Graphics.FillRectangle(brush, body);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bar = CaptionRectangle;
            if (bar.Width <= 0)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = CaptionPath(bar))
            using (LinearGradientBrush brush = new LinearGradientBrush(bar, captionGradient.Start, captionGradient.End, CaptionGradientMode))
            {
                g.FillPath(brush, path);
            }
            g.SmoothingMode = SmoothingMode.Default;
            using (Pen underline = new Pen(CaptionUnderline))
            {
                g.DrawLine(underline, 0, bar.Bottom - 1, bar.Right, bar.Bottom - 1);
            }

            int textLeft = 6;
            ImageList images = imageItems.ImageSet;
            if (images != null && images.Images.Count > 0)
            {
                Image image = images.Images[0];
                g.DrawImage(image, textLeft, (bar.Height - image.Height) / 2, image.Width, image.Height);
                textLeft += image.Width + 4;
            }

            // The expand/collapse mark at the right: a chevron pointing to the next state.
            int arrowX = bar.Right - 18;
            int arrowY = bar.Height / 2;
            Color textColor = captionHot ? textHighlightColors.Foreground : textColors.Foreground;
            using (Pen pen = new Pen(textColor, 2))
            {
                if (panelState == XPPanelState.Expanded)
                {
                    g.DrawLines(pen, new Point[] { new Point(arrowX, arrowY + 2), new Point(arrowX + 4, arrowY - 2), new Point(arrowX + 8, arrowY + 2) });
                }
                else
                {
                    g.DrawLines(pen, new Point[] { new Point(arrowX, arrowY - 2), new Point(arrowX + 4, arrowY + 2), new Point(arrowX + 8, arrowY - 2) });
                }
            }

            RectangleF textBox = new RectangleF(textLeft, 0, Math.Max(0, arrowX - 4 - textLeft), bar.Height);
            using (StringFormat format = new StringFormat())
            using (Brush textBrush = new SolidBrush(textColor))
            {
                format.Alignment = HorzAlignment;
                format.LineAlignment = VertAlignment;
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(caption, this.Font, textBrush, textBox, format);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool hot = CaptionRectangle.Contains(e.Location);
            if (hot != captionHot)
            {
                captionHot = hot;
                this.Cursor = hot ? Cursors.Hand : Cursors.Default;
                this.Invalidate(CaptionRectangle);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (captionHot)
            {
                captionHot = false;
                this.Cursor = Cursors.Default;
                this.Invalidate(CaptionRectangle);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && CaptionRectangle.Contains(e.Location))
            {
                PanelState = panelState == XPPanelState.Expanded ? XPPanelState.Collapsed : XPPanelState.Expanded;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                animationTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        private GraphicsPath CaptionPath(Rectangle bar)
        {
            GraphicsPath path = new GraphicsPath();
            if (CaptionCornerType == CornerType.Top && bar.Width > 2 * CornerRadius)
            {
                int d = CornerRadius * 2;
                path.AddArc(bar.Left, bar.Top, d, d, 180, 90);
                path.AddArc(bar.Right - d - 1, bar.Top, d, d, 270, 90);
                path.AddLine(bar.Right - 1, bar.Top + CornerRadius, bar.Right - 1, bar.Bottom);
                path.AddLine(bar.Right - 1, bar.Bottom, bar.Left, bar.Bottom);
                path.CloseFigure();
            }
            else
            {
                path.AddRectangle(bar);
            }
            return path;
        }

        private void AnimationTimer_Tick(object sender, EventArgs e)
        {
            int target = panelState == XPPanelState.Collapsed ? CaptionHeight : Math.Max(expandedHeight, CaptionHeight);
            int step = Math.Max(1, AnimationRate);
            int height = this.Height;
            if (Math.Abs(target - height) <= step)
            {
                this.Height = target;
                animationTimer.Stop();
            }
            else
            {
                this.Height = height + (target > height ? step : -step);
            }
        }
    }
}
