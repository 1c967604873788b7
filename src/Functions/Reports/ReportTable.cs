using System.Data;

namespace PatientDocumentManager.Functions.Reports
{
    /// <summary>
    /// Base of the report data sets' tables: text columns created from their names (a derived
    /// table may change a column's type, e.g. to byte[] for a logo, before adding rows), and rows
    /// added from values in column order.
    /// </summary>
    public class ReportTable : DataTable
    {
        public ReportTable(string tableName, params string[] columnNames)
            : base(tableName)
        {
            foreach (string columnName in columnNames)
            {
                Columns.Add(columnName, typeof(string));
            }
        }

        /// <summary>Adds one row holding the values in column order and returns it.</summary>
        public DataRow AddRow(params object[] values)
        {
            return Rows.Add(values);
        }
    }
}
