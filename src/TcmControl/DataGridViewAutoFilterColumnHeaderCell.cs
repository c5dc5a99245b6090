/*
 * Adds an Excel-like auto filter to a grid column header. The cell paints a combo button at its
 * right edge. A left click on that button drops a ListBox under the header, listing "(All)" and
 * the sorted, distinct, non-empty values of the bound column, read from the DataView behind the
 * grid's BindingSource. Choosing an entry stores this column's condition, then rebuilds the
 * BindingSource filter from the conditions of every auto-filter header in the grid, joined with
 * AND. Static helpers clear all conditions, report shown and total rows, return the active
 * RowFilter and sum a column over the grid's rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControl
{
    /// <summary>
    /// 带自动筛选下拉按钮的列标题单元格：下拉列表含"(All)"和本列的不同值，
    /// 选中值后设置表格BindingSource的Filter（多列条件以AND连接）
    /// </summary>
    public class DataGridViewAutoFilterColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>
        /// Choosing this entry clears this column's condition rather than filtering on the literal
        /// text.
        /// </summary>
        private const string AllText = "(All)";

        /// <summary>
        /// 下拉列表的字体
        /// </summary>
        private Font filterFont = SystemFonts.DefaultFont;

        /// <summary>
        /// 本列的筛选条件，无筛选时为null
        /// </summary>
        private string filterPart = null;

        /// <summary>
        /// 下拉列表
        /// </summary>
        private ListBox dropDownList = null;

        /// <summary>
        /// 接收标题点击事件的表格
        /// </summary>
        private DataGridView attachedGrid = null;

        public DataGridViewAutoFilterColumnHeaderCell()
        {
        }

        /// <summary>
        /// 替换原标题单元格，保留其值和样式
        /// </summary>
        public DataGridViewAutoFilterColumnHeaderCell(DataGridViewColumnHeaderCell oldHeaderCell)
        {
            // Style is copied only when the old cell has one of its own, so a header without a
            // style does not gain an empty one.
            this.Value = oldHeaderCell.Value;
            this.ContextMenuStrip = oldHeaderCell.ContextMenuStrip;
            this.ToolTipText = oldHeaderCell.ToolTipText;
            if (oldHeaderCell.HasStyle)
                this.Style = oldHeaderCell.Style;
        }

        public Font FilterFont
        {
            get { return filterFont; }
            set { filterFont = value; }
        }

        /// <summary>
        /// 下拉按钮在单元格中的位置
        /// </summary>
        private Rectangle ButtonBounds(Rectangle cellBounds)
        {
            // The button is a square of at most 16 pixels, 2 pixels from the right edge and
            // centred vertically. For a 24-pixel header the size is min(16, 20) = 16 at top + 4;
            // for a 12-pixel header it shrinks to 8 at top + 2.
            int size = Math.Min(16, cellBounds.Height - 4);
            return new Rectangle(cellBounds.Right - size - 2, cellBounds.Top + (cellBounds.Height - size) / 2, size, size);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue,
                errorText, cellStyle, advancedBorderStyle, paintParts);
            // The checked look marks a column whose own condition is active; the "(All)" entry
            // leaves it normal.
            ControlPaint.DrawComboButton(graphics, ButtonBounds(cellBounds), filterPart == null ? ButtonState.Normal : ButtonState.Checked);
        }

        protected override void OnDataGridViewChanged()
        {
            // Unhooking from the previous grid first keeps a cell that moves between grids from
            // answering the old grid's clicks or subscribing twice.
            if (attachedGrid != null)
                attachedGrid.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
            attachedGrid = DataGridView;
            if (attachedGrid != null)
                attachedGrid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            base.OnDataGridViewChanged();
        }

        /// <summary>
        /// 点击下拉按钮时显示下拉列表
        /// </summary>
        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every auto-filter cell in the grid hears every header click, so the cell checks its
            // own column index. It then tests the current mouse position, converted to grid
            // coordinates, against the button inside its header rectangle (row index -1).
            if (e.ColumnIndex == ColumnIndex && e.Button == MouseButtons.Left
                && ButtonBounds(attachedGrid.GetCellDisplayRectangle(ColumnIndex, -1, false)).Contains(attachedGrid.PointToClient(Control.MousePosition)))
                ShowDropDownList();
        }

        /// <summary>
        /// 显示下拉列表
        /// </summary>
        private void ShowDropDownList()
        {
            // Without a BindingSource wrapping a DataView there are no values to list, so no list
            // is shown.
            DataView view = SourceView(DataGridView);
            if (view == null) return;

            // Values come from every row of the underlying table, not only those passing the
            // current filters. Deleted rows are skipped because their values cannot be read. Null
            // values convert to "" and are dropped, so they never appear in the list.
            string column = OwningColumn.DataPropertyName;
            dropDownList = new ListBox();
            dropDownList.Font = filterFont;
            dropDownList.Items.Add(AllText);
            dropDownList.Items.AddRange(view.Table.Rows.Cast<DataRow>()
                .Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => Convert.ToString(r[column]))
                .Where(s => s != "").Distinct().OrderBy(s => s).ToArray());

            Rectangle cellBounds = DataGridView.GetCellDisplayRectangle(ColumnIndex, -1, false);
            // The list is at least 120 pixels wide and tall enough for one spare row, capped at
            // 200. For example, three values plus "(All)" with a 13-pixel ItemHeight give 13 * 5 =
            // 65.
            dropDownList.SetBounds(cellBounds.Left, cellBounds.Bottom,
                Math.Max(cellBounds.Width, 120), Math.Min(dropDownList.ItemHeight * (dropDownList.Items.Count + 1), 200));
            dropDownList.Click += delegate { ApplyFilter(); };
            dropDownList.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter) ApplyFilter();
                else if (e.KeyCode == Keys.Escape) HideDropDownList();
            };
            // Moving focus elsewhere closes the list without changing the filter.
            dropDownList.Leave += delegate { HideDropDownList(); };
            // The list is hosted inside the grid so it draws over the rows under the header. Focus
            // is needed so that Enter, Escape and Leave reach it.
            DataGridView.Controls.Add(dropDownList);
            dropDownList.Focus();
        }

        private void HideDropDownList()
        {
            if (dropDownList == null) return;
            // The field is cleared before removal, so any re-entry through the Leave handler stops
            // at the null check.
            ListBox list = dropDownList;
            dropDownList = null;
            list.Parent.Controls.Remove(list);
            list.Dispose();
        }

        /// <summary>
        /// 按下拉列表选中的值筛选
        /// </summary>
        private void ApplyFilter()
        {
            if (dropDownList == null || dropDownList.SelectedItem == null) return;
            // The selection is read before HideDropDownList disposes the list.
            string selected = (string)dropDownList.SelectedItem;
            DataGridView grid = DataGridView;
            HideDropDownList();

            // Brackets in the column name and quotes in the value are escaped for the DataView
            // expression. Column Coil]No with value O'Neil gives "[Coil\]No] = 'O''Neil'". Values
            // are always compared as quoted text.
            filterPart = selected == AllText ? null : string.Format("[{0}] = '{1}'",
                OwningColumn.DataPropertyName.Replace("]", "\\]"), selected.Replace("'", "''"));

            // The cast holds while the grid's DataSource stays as it was, because the list opens
            // only when SourceView found a BindingSource.
            BindingSource source = (BindingSource)grid.DataSource;
            // Two filtered columns give "[A] = 'x' AND [B] = 'y'". With no conditions the result
            // is "", which removes the filter instead of setting an empty one.
            string filter = string.Join(" AND ", grid.Columns.Cast<DataGridViewColumn>()
                .Select(c => c.HeaderCell as DataGridViewAutoFilterColumnHeaderCell)
                .Where(c => c != null && c.filterPart != null).Select(c => c.filterPart));
            if (filter == "")
                source.RemoveFilter();
            else
                source.Filter = filter;
            // Repaints every header so the button states follow the new conditions.
            grid.Invalidate();
        }

        /// <summary>
        /// 清除表格的筛选
        /// </summary>
        public static void RemoveFilter(DataGridView dataGridView)
        {
            // Each stored condition is cleared as well, so the next ApplyFilter on any column does
            // not bring the old ones back.
            foreach (DataGridViewColumn c in dataGridView.Columns)
            {
                DataGridViewAutoFilterColumnHeaderCell cell = c.HeaderCell as DataGridViewAutoFilterColumnHeaderCell;
                if (cell != null) cell.filterPart = null;
            }
            BindingSource source = dataGridView.DataSource as BindingSource;
            if (source != null) source.RemoveFilter();
            dataGridView.Invalidate();
        }

        /// <summary>
        /// 筛选状态：显示的行数/总行数
        /// </summary>
        public static string GetFilterStatusNew(DataGridView dataGridView)
        {
            DataView view = SourceView(dataGridView);
            if (view == null) return "";
            // The first count is the rows passing the filter and the second is the whole table,
            // for example "12 of 40 records".
            return string.Format("{0} of {1} records", view.Count, view.Table.Rows.Count);
        }

        /// <summary>
        /// 当前的筛选条件，无筛选时为空
        /// </summary>
        public static string GetFilterStr(DataGridView dataGridView)
        {
            DataView view = SourceView(dataGridView);
            return view == null ? "" : view.RowFilter;
        }

        /// <summary>
        /// 表格BindingSource所包装的DataView，没有时为null
        /// </summary>
        private static DataView SourceView(DataGridView dataGridView)
        {
            BindingSource source = dataGridView.DataSource as BindingSource;
            return source == null ? null : source.List as DataView;
        }

        /// <summary>
        /// 显示行中某列数值之和，前面加标题
        /// </summary>
        public static string GetFilterSumStr(DataGridView dataGridView, string columnName, string caption)
        {
            // Cells that do not parse as invariant-culture numbers, such as "abc" or "1,234", are
            // skipped, as is the new-row placeholder. The values "1.5", "abc" and "2" with caption
            // Weight give "Weight:3.5".
            decimal sum = 0;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                decimal value;
                if (!row.IsNewRow && decimal.TryParse(Convert.ToString(row.Cells[columnName].Value),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    sum += value;
            }
            return caption + ":" + sum.ToString(CultureInfo.InvariantCulture);
        }
    }
}
