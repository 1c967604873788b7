// Stand-in for Crystal Reports' WinForms viewer (CrystalDecisions.Windows.Forms): shows the bound
// report's data as plain text (see ReportText) in a read-only monospace text box, and prints that
// text through its own print preview (ReportPrintPreview), since there is no report renderer
// here and WinForms' PrintPreviewDialog fails when no printer is installed. The toolbar and
// formula properties are only kept.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType
    {
        None,
        GroupTree,
        ParameterPanel,
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox textBox;
        private object reportSource;
        private string renderedText = "";

        public CrystalReportViewer()
        {
            textBox = new TextBox();
            textBox.Name = "reportText";
            textBox.Dock = DockStyle.Fill;
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.WordWrap = false;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.TabStop = false;
            textBox.BackColor = Color.White;
            textBox.ForeColor = Color.Black;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9f);
            Controls.Add(textBox);
        }

        public int ActiveViewIndex { get; set; }

        public bool DisplayGroupTree { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        public bool ShowCloseButton { get; set; }

        public bool ShowGotoPageButton { get; set; }

        public bool ShowTextSearchButton { get; set; }

        public bool ShowGroupTreeButton { get; set; }

        public bool ShowRefreshButton { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        /// <summary>The report shown, normally a ReportDocument; setting it shows its data at once.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                RefreshReport();
            }
        }

        /// <summary>The text on screen: "" until a report with data is bound.</summary>
        public string RenderedText
        {
            get { return renderedText; }
        }

        /// <summary>Renders the bound report's data again; with no report the view is empty.</summary>
        public void RefreshReport()
        {
            renderedText = ReportText.Render(reportSource as ReportDocument);
            textBox.Text = renderedText;
            textBox.Select(0, 0);
        }

        /// <summary>
        /// Opens a print preview (ReportPrintPreview, not modal, owned by this viewer's form) of
        /// the text on screen, from which it can be sent to a printer; does nothing while nothing
        /// is shown.
        /// </summary>
        public void PrintReport()
        {
            if (renderedText == "")
            {
                return;
            }
            ReportPrintPreview preview = new ReportPrintPreview(renderedText, Name);
            preview.Show(FindForm());
        }
    }
}
