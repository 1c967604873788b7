// Stand-in for the host's ListViewSorter library: a ListView that sorts by the clicked column
// header, using a per-column style (text, number, date or check state), and ListViewEx, which
// adds in-place editing of sub-items with a caller-supplied editor control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ListViewSorter.Comparers;

namespace ListViewSorter.Common.Collections
{
    /// <summary>
    /// The direction of a sort. Kept apart from System.Windows.Forms.SortOrder on purpose.
    /// </summary>
    public enum SortOrder
    {
        Ascending,
        Descending
    }
}

namespace ListViewSorter
{
    /// <summary>
    /// How a column's text is compared when sorting.
    /// </summary>
    public enum HeaderStyles
    {
        /// <summary>Text, compared in the current culture, ignoring case.</summary>
        Normal,
        /// <summary>Numbers; text that is not a number sorts after all numbers.</summary>
        Number,
        /// <summary>Whole numbers; text that is not a number sorts after all numbers.</summary>
        Integer,
        /// <summary>Dates, set through setDateColumnStyle.</summary>
        Date,
        /// <summary>The item's check box: unchecked rows first when ascending.</summary>
        SubItemChecking
    }

    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);

    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);

    public class SubItemEventArgs : EventArgs
    {
        private readonly ListViewItem item;
        private readonly int subItem;

        public SubItemEventArgs(ListViewItem item, int subItem)
        {
            this.item = item;
            this.subItem = subItem;
        }

        public ListViewItem Item
        {
            get { return item; }
        }

        public int SubItem
        {
            get { return subItem; }
        }
    }

    /// <summary>
    /// Raised when an edit is committed. The cell still holds its old text; DisplayText is the
    /// editor's text and is written into the cell after the handlers return, unless a handler sets
    /// Cancel.
    /// </summary>
    public class SubItemEndEditingEventArgs : SubItemEventArgs
    {
        public SubItemEndEditingEventArgs(ListViewItem item, int subItem, string displayText, bool cancel)
            : base(item, subItem)
        {
            DisplayText = displayText;
            Cancel = cancel;
        }

        public string DisplayText { get; set; }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A ListView that sorts its rows by a column. Clicking a header sorts by that column, and
    /// clicking it again reverses the order. Each column is compared by its HeaderStyles value
    /// (Normal unless set). Rows added later are placed by the same rule.
    /// </summary>
    public class ExListViewSorter : ListView
    {
        private readonly Dictionary<int, HeaderStyles> columnStyles = new Dictionary<int, HeaderStyles>();
        private readonly Dictionary<int, CultureInfo> columnCultures = new Dictionary<int, CultureInfo>();
        private readonly ListViewColumnComparer comparer;

        public ExListViewSorter()
        {
            comparer = new ListViewColumnComparer(this);
            this.ListViewItemSorter = comparer;
        }

        /// <summary>
        /// Sets how a column compares. Number and Integer columns sort by value.
        /// </summary>
        public void setColumnStyle(int column, HeaderStyles style)
        {
            columnStyles[column] = style;
            columnCultures.Remove(column);
        }

        /// <summary>
        /// Makes a column sort by date. The cells may hold "dd-MM-yyyy" or "dd/MM/yyyy" text, or
        /// any date the culture can read.
        /// </summary>
        public void setDateColumnStyle(int column, CultureInfo culture)
        {
            columnStyles[column] = HeaderStyles.Date;
            columnCultures[column] = culture ?? CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Sorts by the current column in the given order.
        /// </summary>
        public void SortByType(Common.Collections.SortOrder order)
        {
            comparer.Order = order;
            SortRows();
        }

        /// <summary>
        /// Sorts again with the current column and order, for example after rows were changed.
        /// </summary>
        public void ReSort()
        {
            SortRows();
        }

        internal HeaderStyles GetColumnStyle(int column)
        {
            HeaderStyles style;
            if (columnStyles.TryGetValue(column, out style))
            {
                return style;
            }
            return HeaderStyles.Normal;
        }

        internal CultureInfo GetColumnCulture(int column)
        {
            CultureInfo culture;
            if (columnCultures.TryGetValue(column, out culture))
            {
                return culture;
            }
            return CultureInfo.CurrentCulture;
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (e.Column == comparer.Column)
            {
                comparer.Order = comparer.Order == Common.Collections.SortOrder.Ascending
                    ? Common.Collections.SortOrder.Descending
                    : Common.Collections.SortOrder.Ascending;
            }
            else
            {
                comparer.Column = e.Column;
                comparer.Order = Common.Collections.SortOrder.Ascending;
            }
            SortRows();
            base.OnColumnClick(e);
        }

        private void SortRows()
        {
            if (this.ListViewItemSorter != comparer)
            {
                this.ListViewItemSorter = comparer;
            }
            this.Sort();
        }
    }

    /// <summary>
    /// A sortable ListView whose cells can be edited in place. A click (or a double click when
    /// DoubleClickActivation is true) raises SubItemClicked; the handler then calls StartEditing
    /// with an editor control. Enter or leaving the editor commits the edit, Escape cancels it.
    /// </summary>
    public class ListViewEx : ExListViewSorter
    {
        private Control editingControl;
        private ListViewItem editItem;
        private int editSubItem;

        /// <summary>
        /// True: a double click raises SubItemClicked. False: a single click does.
        /// </summary>
        public bool DoubleClickActivation { get; set; }

        public event SubItemEventHandler SubItemClicked;

        public event SubItemEventHandler SubItemBeginEditing;

        public event SubItemEndEditingEventHandler SubItemEndEditing;

        /// <summary>
        /// Places the editor over the cell, fills it with the cell's text and gives it the focus.
        /// The editor may belong to any container of the form (it is added to the list's parent
        /// if it has none); the cell bounds are translated into that container's coordinates.
        /// </summary>
        public void StartEditing(Control editor, ListViewItem item, int subItem)
        {
            if (editor == null || item == null)
            {
                return;
            }
            if (editingControl != null)
            {
                EndEditing(true);
            }
            if (item.ListView != this || subItem < 0 || subItem >= this.Columns.Count)
            {
                return;
            }

            OnSubItemBeginEditing(new SubItemEventArgs(item, subItem));

            this.EnsureVisible(item.Index);
            Rectangle cell = GetSubItemBounds(item, subItem);
            Rectangle client = this.ClientRectangle;
            if (cell.Left < client.Left)
            {
                cell.Width -= client.Left - cell.Left;
                cell.X = client.Left;
            }
            if (cell.Right > client.Right)
            {
                cell.Width = client.Right - cell.Left;
            }

            if (editor.Parent == null)
            {
                Control host = this.Parent ?? this;
                host.Controls.Add(editor);
            }
            Point location = editor.Parent.PointToClient(this.PointToScreen(cell.Location));
            editor.Bounds = new Rectangle(location, cell.Size);

            string text = subItem < item.SubItems.Count ? item.SubItems[subItem].Text : "";
            ComboBox combo = editor as ComboBox;
            if (combo != null)
            {
                int index = combo.FindStringExact(text);
                if (index >= 0)
                {
                    combo.SelectedIndex = index;
                }
                else if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
                {
                    combo.Text = text;
                }
            }
            else
            {
                editor.Text = text;
            }

            editingControl = editor;
            editItem = item;
            editSubItem = subItem;

            editor.Visible = true;
            editor.BringToFront();
            editor.Leave += new EventHandler(Editor_Leave);
            editor.KeyDown += new KeyEventHandler(Editor_KeyDown);
            editor.PreviewKeyDown += new PreviewKeyDownEventHandler(Editor_PreviewKeyDown);
            editor.Focus();
            TextBoxBase box = editor as TextBoxBase;
            if (box != null)
            {
                box.SelectAll();
            }
        }

        /// <summary>
        /// Ends the current edit. When accepted, SubItemEndEditing is raised and its DisplayText
        /// written into the cell unless a handler cancels. The editor is hidden either way.
        /// </summary>
        public void EndEditing(bool acceptChange)
        {
            Control editor = editingControl;
            if (editor == null)
            {
                return;
            }
            ListViewItem item = editItem;
            int subItem = editSubItem;
            editingControl = null;
            editItem = null;
            editor.Leave -= new EventHandler(Editor_Leave);
            editor.KeyDown -= new KeyEventHandler(Editor_KeyDown);
            editor.PreviewKeyDown -= new PreviewKeyDownEventHandler(Editor_PreviewKeyDown);

            if (acceptChange)
            {
                SubItemEndEditingEventArgs e = new SubItemEndEditingEventArgs(item, subItem, editor.Text, false);
                OnSubItemEndEditing(e);
                if (!e.Cancel && subItem < item.SubItems.Count)
                {
                    item.SubItems[subItem].Text = e.DisplayText ?? "";
                }
            }
            bool hadFocus = editor.ContainsFocus;
            editor.Visible = false;
            if (hadFocus && this.CanFocus)
            {
                this.Focus();
            }
        }

        protected virtual void OnSubItemClicked(SubItemEventArgs e)
        {
            if (SubItemClicked != null)
            {
                SubItemClicked(this, e);
            }
        }

        protected virtual void OnSubItemBeginEditing(SubItemEventArgs e)
        {
            if (SubItemBeginEditing != null)
            {
                SubItemBeginEditing(this, e);
            }
        }

        protected virtual void OnSubItemEndEditing(SubItemEndEditingEventArgs e)
        {
            if (SubItemEndEditing != null)
            {
                SubItemEndEditing(this, e);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!DoubleClickActivation && e.Button == MouseButtons.Left)
            {
                RaiseSubItemClicked(e.Location);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (DoubleClickActivation && e.Button == MouseButtons.Left)
            {
                RaiseSubItemClicked(e.Location);
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            EndEditing(true);
            base.OnColumnWidthChanged(e);
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            EndEditing(true);
            base.OnColumnClick(e);
        }

        private void RaiseSubItemClicked(Point point)
        {
            if (this.View != View.Details)
            {
                return;
            }
            ListViewItem item = GetRowAt(point.Y);
            if (item == null)
            {
                return;
            }
            int subItem = GetSubItemAt(item, point.X);
            if (subItem < 0)
            {
                return;
            }
            OnSubItemClicked(new SubItemEventArgs(item, subItem));
        }

        private ListViewItem GetRowAt(int y)
        {
            foreach (ListViewItem item in this.Items)
            {
                Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
                if (y >= row.Top && y < row.Bottom)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// The columns in the order they are shown (AllowColumnReorder may move them).
        /// </summary>
        private List<ColumnHeader> ColumnsInDisplayOrder()
        {
            List<ColumnHeader> columns = new List<ColumnHeader>();
            foreach (ColumnHeader column in this.Columns)
            {
                columns.Add(column);
            }
            columns.Sort(delegate (ColumnHeader a, ColumnHeader b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            return columns;
        }

        private int GetSubItemAt(ListViewItem item, int x)
        {
            int left = item.GetBounds(ItemBoundsPortion.Entire).Left;
            foreach (ColumnHeader column in ColumnsInDisplayOrder())
            {
                if (x >= left && x < left + column.Width)
                {
                    return column.Index;
                }
                left += column.Width;
            }
            return -1;
        }

        private Rectangle GetSubItemBounds(ListViewItem item, int subItem)
        {
            Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
            int left = row.Left;
            foreach (ColumnHeader column in ColumnsInDisplayOrder())
            {
                if (column.Index == subItem)
                {
                    return new Rectangle(left, row.Top, column.Width, row.Height);
                }
                left += column.Width;
            }
            return row;
        }

        private void Editor_Leave(object sender, EventArgs e)
        {
            EndEditing(true);
        }

        private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                e.IsInputKey = true;
            }
        }

        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EndEditing(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EndEditing(false);
            }
        }
    }
}

namespace ListViewSorter.Comparers
{
    /// <summary>
    /// Compares two rows of an ExListViewSorter by one column, in the style set for that column.
    /// Rows that compare equal are ordered by their other columns, left to right, so the result
    /// does not depend on the order the rows were added in.
    /// </summary>
    public class ListViewColumnComparer : IComparer
    {
        private static readonly string[] DateFormats =
        {
            "dd-MM-yyyy", "d-M-yyyy", "dd/MM/yyyy", "d/M/yyyy", "dd.MM.yyyy",
            "dd-MM-yyyy HH:mm", "dd/MM/yyyy HH:mm", "dd-MM-yyyy HH:mm:ss", "dd/MM/yyyy HH:mm:ss",
            "yyyy-MM-dd"
        };

        private static readonly Regex GroupedNumber = new Regex(@"^-?\d{1,3}([.,]\d{3})+$");

        private readonly ExListViewSorter owner;

        public ListViewColumnComparer(ExListViewSorter owner)
        {
            this.owner = owner;
            Column = 0;
            Order = Common.Collections.SortOrder.Ascending;
        }

        public int Column { get; set; }

        public Common.Collections.SortOrder Order { get; set; }

        public int Compare(object x, object y)
        {
            ListViewItem a = x as ListViewItem;
            ListViewItem b = y as ListViewItem;
            if (a == null || b == null)
            {
                return 0;
            }
            int result = CompareColumn(a, b, Column);
            int columnCount = Math.Max(a.SubItems.Count, b.SubItems.Count);
            for (int i = 0; result == 0 && i < columnCount; i++)
            {
                if (i != Column)
                {
                    result = string.Compare(TextOf(a, i), TextOf(b, i), StringComparison.OrdinalIgnoreCase);
                }
            }
            return Order == Common.Collections.SortOrder.Descending ? -result : result;
        }

        private int CompareColumn(ListViewItem a, ListViewItem b, int column)
        {
            HeaderStyles style = owner.GetColumnStyle(column);
            if (style == HeaderStyles.SubItemChecking)
            {
                int byCheck = a.Checked.CompareTo(b.Checked);
                if (byCheck != 0)
                {
                    return byCheck;
                }
                return CompareText(TextOf(a, column), TextOf(b, column));
            }
            string ta = TextOf(a, column);
            string tb = TextOf(b, column);
            if (style == HeaderStyles.Date)
            {
                CultureInfo culture = owner.GetColumnCulture(column);
                DateTime da;
                DateTime db;
                bool hasA = TryParseDate(ta, culture, out da);
                bool hasB = TryParseDate(tb, culture, out db);
                if (hasA && hasB)
                {
                    return da.CompareTo(db);
                }
                if (hasA != hasB)
                {
                    // Blank or unreadable cells come first.
                    return hasA ? 1 : -1;
                }
                return CompareNumbersOrText(ta, tb);
            }
            if (style == HeaderStyles.Number || style == HeaderStyles.Integer)
            {
                return CompareNumbersOrText(ta, tb);
            }
            return CompareText(ta, tb);
        }

        private static string TextOf(ListViewItem item, int column)
        {
            if (column < item.SubItems.Count)
            {
                return item.SubItems[column].Text ?? "";
            }
            return "";
        }

        private static int CompareText(string a, string b)
        {
            return CultureInfo.CurrentCulture.CompareInfo.Compare(a, b, CompareOptions.IgnoreCase);
        }

        /// <summary>
        /// Numbers sort by value and before any text that is not a number.
        /// </summary>
        private static int CompareNumbersOrText(string a, string b)
        {
            decimal na;
            decimal nb;
            bool hasA = TryParseNumber(a, out na);
            bool hasB = TryParseNumber(b, out nb);
            if (hasA && hasB)
            {
                return na.CompareTo(nb);
            }
            if (hasA != hasB)
            {
                return hasA ? -1 : 1;
            }
            return CompareText(a, b);
        }

        private static bool TryParseNumber(string text, out decimal value)
        {
            text = text.Trim();
            // Money shown with "." or "," between thousands, such as "30.000" or "1.250.000".
            if (GroupedNumber.IsMatch(text))
            {
                return decimal.TryParse(text.Replace(".", "").Replace(",", ""), NumberStyles.AllowLeadingSign,
                    CultureInfo.InvariantCulture, out value);
            }
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                return true;
            }
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value);
        }

        private static bool TryParseDate(string text, CultureInfo culture, out DateTime value)
        {
            text = text.Trim();
            if (text.Length == 0)
            {
                value = DateTime.MinValue;
                return false;
            }
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return true;
            }
            // Plain numbers (an age, say) are not dates here.
            decimal number;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            return DateTime.TryParse(text, culture, DateTimeStyles.None, out value);
        }
    }
}
