// Stand-in for Crystal Reports' rendering: writes a report's data set as plain text, one block
// per table (its name, a header of column names, then one line per row, columns padded to line
// up). Image columns (byte[]) show "[logo]", or nothing when empty. Used by the viewer for both
// the screen and the printout.
using System;
using System.Data;
using System.Text;

namespace CrystalDecisions.CrystalReports.Engine
{
    public static class ReportText
    {
        public const string ColumnSeparator = " | ";

        /// <summary>The text of a report's data; "" for a report with no data source.</summary>
        public static string Render(ReportDocument report)
        {
            if (report == null || report.DataSource == null)
            {
                return "";
            }
            return Render(report.DataSource);
        }

        public static string Render(DataSet dataSet)
        {
            StringBuilder text = new StringBuilder();
            foreach (DataTable table in dataSet.Tables)
            {
                if (text.Length > 0)
                {
                    text.AppendLine();
                }
                text.AppendLine("[" + table.TableName + "]");

                int columnCount = table.Columns.Count;
                string[][] lines = new string[table.Rows.Count + 1][];
                lines[0] = new string[columnCount];
                for (int c = 0; c < columnCount; c++)
                {
                    lines[0][c] = table.Columns[c].ColumnName;
                }
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    lines[r + 1] = new string[columnCount];
                    for (int c = 0; c < columnCount; c++)
                    {
                        lines[r + 1][c] = CellText(table.Rows[r][c]);
                    }
                }

                int[] widths = new int[columnCount];
                foreach (string[] line in lines)
                {
                    for (int c = 0; c < columnCount; c++)
                    {
                        widths[c] = Math.Max(widths[c], line[c].Length);
                    }
                }
                foreach (string[] line in lines)
                {
                    StringBuilder lineText = new StringBuilder();
                    for (int c = 0; c < columnCount; c++)
                    {
                        if (c > 0)
                        {
                            lineText.Append(ColumnSeparator);
                        }
                        lineText.Append(line[c].PadRight(widths[c]));
                    }
                    text.AppendLine(lineText.ToString().TrimEnd());
                }
            }
            return text.ToString();
        }

        private static string CellText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return "";
            }
            byte[] bytes = value as byte[];
            if (bytes != null)
            {
                return bytes.Length > 0 ? "[logo]" : "";
            }
            return Convert.ToString(value).Replace("\r", " ").Replace("\n", " ");
        }
    }
}
