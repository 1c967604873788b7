// Stand-in for Crystal Reports' printing: lays a report's text out on landscape A4 pages. The
// preview draws the pages onto bitmaps itself, so it works with no printer installed (WinForms'
// PrintPreviewDialog does not); its Print button sends the same pages through a PrintDocument.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class ReportPrintPreview : Form
    {
        /// <summary>Landscape A4 in hundredths of an inch, the unit of printer pages.</summary>
        public static readonly Size PageSize = new Size(1169, 827);

        /// <summary>The one-inch margins a PrintDocument uses by default.</summary>
        public const int PageMargin = 100;

        private const float FontSize = 8f;

        private readonly string[] lines;
        private readonly List<Image> pages = new List<Image>();

        public ReportPrintPreview(string text, string title)
        {
            ReportText = text;
            lines = text.TrimEnd().Replace("\r\n", "\n").Split('\n');
            RenderPages();

            Text = "Print preview - " + title;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(900, 650);

            ToolStrip toolStrip = new ToolStrip();
            ToolStripButton printButton = new ToolStripButton("In");
            printButton.Click += delegate { Print(); };
            ToolStripButton closeButton = new ToolStripButton("Đóng");
            closeButton.Click += delegate { Close(); };
            toolStrip.Items.Add(printButton);
            toolStrip.Items.Add(closeButton);
            toolStrip.Items.Add(new ToolStripLabel(pages.Count + " trang"));

            FlowLayoutPanel pagePanel = new FlowLayoutPanel();
            pagePanel.Dock = DockStyle.Fill;
            pagePanel.AutoScroll = true;
            pagePanel.FlowDirection = FlowDirection.TopDown;
            pagePanel.WrapContents = false;
            pagePanel.BackColor = Color.DimGray;
            foreach (Image page in pages)
            {
                PictureBox pictureBox = new PictureBox();
                pictureBox.Image = page;
                pictureBox.Size = page.Size;
                pictureBox.Margin = new Padding(10);
                pagePanel.Controls.Add(pictureBox);
            }

            Controls.Add(pagePanel);
            Controls.Add(toolStrip);
        }

        /// <summary>The report text the pages are laid out from.</summary>
        public string ReportText { get; private set; }

        /// <summary>The pages as shown, one bitmap per printed page.</summary>
        public IList<Image> Pages
        {
            get { return pages.AsReadOnly(); }
        }

        /// <summary>A print document that prints the same pages; no printer is needed to build it.</summary>
        public PrintDocument CreatePrintDocument()
        {
            int nextLine = 0;
            PrintDocument document = new PrintDocument();
            document.DocumentName = Text;
            document.BeginPrint += delegate { nextLine = 0; };
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                e.HasMorePages = DrawPage(e.Graphics, e.MarginBounds, ref nextLine);
            };
            return document;
        }

        private void Print()
        {
            try
            {
                using (PrintDocument document = CreatePrintDocument())
                {
                    document.DefaultPageSettings.Landscape = true;
                    document.PrintController = new StandardPrintController();
                    document.Print();
                }
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void RenderPages()
        {
            Rectangle area = new Rectangle(PageMargin, PageMargin, PageSize.Width - 2 * PageMargin, PageSize.Height - 2 * PageMargin);
            int nextLine = 0;
            bool more = true;
            while (more)
            {
                Bitmap page = new Bitmap(PageSize.Width, PageSize.Height);
                // One pixel per hundredth of an inch, so fonts come out at their printed size.
                page.SetResolution(100f, 100f);
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    more = DrawPage(graphics, area, ref nextLine);
                }
                pages.Add(page);
            }
        }

        /// <summary>
        /// Draws lines from nextLine on, wrapping long ones, until the area is full; returns
        /// whether lines are left for another page.
        /// </summary>
        private bool DrawPage(Graphics graphics, Rectangle area, ref int nextLine)
        {
            float y = area.Top;
            using (Font font = new Font(FontFamily.GenericMonospace, FontSize))
            {
                while (nextLine < lines.Length)
                {
                    string line = lines[nextLine].Length == 0 ? " " : lines[nextLine];
                    SizeF size = graphics.MeasureString(line, font, area.Width);
                    if (y + size.Height > area.Bottom && y > area.Top)
                    {
                        break;
                    }
                    graphics.DrawString(line, font, Brushes.Black, new RectangleF(area.Left, y, area.Width, size.Height));
                    y += size.Height;
                    nextLine++;
                }
            }
            return nextLine < lines.Length;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Image page in pages)
                {
                    page.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
