/*
 * Drives Form4's two DataGridViewExpand grids through their auto-filter header cells, and checks
 * DataGridViewExpand's merging, spans, splits and select-all on small tables. Field and Call reach
 * private members by reflection, and PickFilter imitates a user choosing a value from a column's
 * drop-down. Grid builds a table whose columns are named "0", "1" and so on, bound to a grid that
 * paints cell actions in a given mode. Tests add the grids to a shown form so that handles, layout
 * and painting exist when pixels or rows are read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class Form4Tests
    {
        /// <summary>
        /// Looks up a non-public instance field on the runtime type; the cast must match the
        /// field's type.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Searches only non-public methods, instance or static, on the runtime type; for a static
        /// method the owner is ignored by Invoke.
        /// </summary>
        private static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Invoke(owner, args);
        }

        /// <summary>
        /// Opens a column's filter list and picks a value, as a click on the drop-down does.
        /// </summary>
        private static void PickFilter(DataGridView grid, string column, string value)
        {
            // The cast fails unless the grid has already swapped in the auto-filter header cell
            // for this column.
            DataGridViewAutoFilterColumnHeaderCell cell = (DataGridViewAutoFilterColumnHeaderCell)grid.Columns[column].HeaderCell;
            Call(cell, "ShowDropDownList");
            // The drop-down is a ListBox added to the grid's own controls. Matching the exact type
            // skips ListBox subclasses, and Single requires exactly one.
            ListBox list = grid.Controls.OfType<ListBox>().Single(c => c.GetType() == typeof(ListBox));
            // The list always opens with "(All)" ahead of the column's values.
            Assert.Equal("(All)", list.Items[0]);
            list.SelectedItem = value;
            // OnClick is protected, so it is invoked by reflection; this applies the selected
            // value as a filter.
            Call(list, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void FilteringGridOneFromItsHeaderUpdatesTheStatusBar()
        {
            using (Form4 form = new Form4())
            {
                form.Show();
                // button1 fills both grids; the counts below show 21 rows in each.
                Field<Button>(form, "button1").PerformClick();
                DataGridViewExpand grid1 = Field<DataGridViewExpand>(form, "dataGridViewExpand1");
                DataGridViewExpand grid2 = Field<DataGridViewExpand>(form, "dataGridViewExpand2");
                // Only grid1 merges columns, namely "1" and "2".
                Assert.Equal(new[] { "1", "2" }, grid1.MergeColumnNames);
                Assert.Empty(grid2.MergeColumnNames);
                Assert.All(grid1.Columns.Cast<DataGridViewColumn>().Concat(grid2.Columns.Cast<DataGridViewColumn>()),
                    c => Assert.IsType<DataGridViewAutoFilterColumnHeaderCell>(c.HeaderCell));

                PickFilter(grid1, "2", "上海");

                // Two of grid1's 21 rows remain. grid2's BindingSource still counts 21, so
                // filtering one grid leaves the other unchanged.
                Assert.Equal(2, grid1.Rows.Count);
                Assert.Equal(21, ((BindingSource)grid2.DataSource).Count);
                // The status bar shows shown-of-total counts, the filter as [column] = 'value',
                // and the sum of column "3" over the two shown rows.
                Assert.Equal("2 of 21 records", Field<ToolStripStatusLabel>(form, "filterStatusLabel").Text);
                Assert.Equal("[2] = '上海'", Field<ToolStripStatusLabel>(form, "filterLable").Text);
                Assert.Equal("厚度:6000.333333333333", Field<ToolStripStatusLabel>(form, "SumStatusLabel").Text);

                // A second column narrows the filter with AND; "(All)" drops that column again.
                PickFilter(grid1, "3", "3000");
                // The filter text joins one clause per filtered column with AND.
                Assert.Equal("[2] = '上海' AND [3] = '3000'", DataGridViewAutoFilterColumnHeaderCell.GetFilterStr(grid1));
                Assert.Equal(1, grid1.Rows.Count);
                // "(All)" removes only column "3"'s clause, which brings back the two rows that
                // match the column "2" filter.
                PickFilter(grid1, "3", "(All)");
                Assert.Equal(2, grid1.Rows.Count);

                // RemoveFilter clears every clause: all 21 rows return, the filter label empties
                // and the counts read 21 of 21.
                DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(grid1);
                Assert.Equal(21, grid1.Rows.Count);
                Assert.Equal("", Field<ToolStripStatusLabel>(form, "filterLable").Text);
                Assert.Equal("21 of 21 records", Field<ToolStripStatusLabel>(form, "filterStatusLabel").Text);
            }
        }

        [Fact]
        public void FilterHeadersGoInWhenTheGridsHaveNoCurrentCell()
        {
            // A table with one column and no rows gives each grid a column but no current cell.
            DataTable empty = new DataTable();
            empty.Columns.Add("1");
            using (Form4 form = new Form4())
            {
                form.Show();
                foreach (string name in new[] { "dataGridViewExpand1", "dataGridViewExpand2" })
                {
                    DataGridViewExpand grid = Field<DataGridViewExpand>(form, name);
                    grid.DataSource = new BindingSource(empty, null);
                    Assert.Null(grid.CurrentCell);
                    // Each grid has its own handler, which is called directly with the grid as
                    // sender. The header cell must be replaced even though CurrentCell is null.
                    Call(form, name == "dataGridViewExpand1" ? "dataGridView1_BindingContextChanged" : "dataGridViewExpand2_BindingContextChanged", grid, EventArgs.Empty);
                    Assert.IsType<DataGridViewAutoFilterColumnHeaderCell>(grid.Columns[0].HeaderCell);
                }
            }
        }

        [Fact]
        public void ExportWritesTheShownRowsToXls()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            using (Form4 form = new Form4())
            {
                form.Show();
                Field<Button>(form, "button1").PerformClick();
                DataGridViewExpand grid1 = Field<DataGridViewExpand>(form, "dataGridViewExpand1");
                // Filtering column "1" leaves the two rows that the export must contain.
                PickFilter(grid1, "1", "美国");
                // Exported while the form is alive; only the rows that are shown after filtering
                // are written.
                Call(form, "ExportExcel", grid1, path);
            }
            ISheet sheet;
            // The sheet is read inside using, so the stream is closed before File.Delete.
            using (FileStream file = File.OpenRead(path)) sheet = new HSSFWorkbook(file).GetSheetAt(0);
            File.Delete(path);
            Func<int, string> row = r => string.Join("|", sheet.GetRow(r).Cells.Select(c => c.StringCellValue));
            // LastRowNum is zero-based: 2 means the header row plus two data rows.
            Assert.Equal(2, sheet.LastRowNum);
            // Row 0 holds the column names, "1" to "8".
            Assert.Equal("1|2|3|4|5|6|7|8", row(0));
            // Empty source cells are still written as cells with empty text, so three empty fields
            // join as "|||" at the end.
            Assert.Equal("美国|纽约|6000|8600|2013-3-10|||", row(1));
            Assert.Equal("美国|纽约|8000|1000|2013-3-10|||", row(2));
        }

        [Fact]
        public void FilterSumSkipsEmptyCellsAndKeepsDecimals()
        {
            // The column mixes a long decimal, an empty string, a null (stored as DBNull) and two
            // small values.
            DataTable table = new DataTable();
            table.Columns.Add("3");
            foreach (string value in new[] { "3000.333333333333", "", null, "0.1", "0.2" })
                table.Rows.Add(value);
            using (Form form = new Form())
            {
                DataGridView grid = new DataGridView();
                form.Controls.Add(grid);
                form.Show();
                // A plain DataGridView: the static status helpers work on any bound grid.
                grid.DataSource = new BindingSource(table, null);
                // 3000.333333333333 + 0.1 + 0.2 gives 3000.633333333333. The empty and null rows
                // add nothing instead of failing to parse.
                Assert.Equal("厚度:3000.633333333333", DataGridViewAutoFilterColumnHeaderCell.GetFilterSumStr(grid, "3", "厚度"));
                // All five rows count as records, including the empty ones.
                Assert.Equal("5 of 5 records", DataGridViewAutoFilterColumnHeaderCell.GetFilterStatusNew(grid));
                // Without a filter the filter text is empty.
                Assert.Equal("", DataGridViewAutoFilterColumnHeaderCell.GetFilterStr(grid));
            }
        }

        /// <summary>
        /// The first row sets the number of columns, named "0", "1" and so on. AllowUserToAddRows
        /// is off, so no new-row line is painted and grid rows match table rows. IsCellAction turns
        /// on the custom painting for the given mode.
        /// </summary>
        private static DataGridViewExpand Grid(Form form, CellActionTypes type, params string[][] rows)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < rows[0].Length; c++) table.Columns.Add(c.ToString());
            foreach (string[] r in rows) table.Rows.Add(r);
            DataGridViewExpand grid = new DataGridViewExpand();
            grid.Size = new Size(300, 200);
            grid.AllowUserToAddRows = false;
            grid.CellactionType = type;
            grid.IsCellAction = true;
            form.Controls.Add(grid);
            grid.DataSource = table;
            return grid;
        }

        [Fact]
        public void SimilarValuesInAMergeColumnDrawAsOneCell()
        {
            using (Form form = new Form())
            {
                form.Show();
                // Column "0" holds a, a, b and column "1" holds x, y, y.
                DataGridViewExpand grid = Grid(form, CellActionTypes.SimilarMergeCell,
                    new[] { "a", "x" }, new[] { "a", "y" }, new[] { "b", "y" });
                grid.MergeColumnNames = new List<string> { "0" };
                // Clearing the selection keeps the selection highlight off the sampled pixels.
                grid.ClearSelection();
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                {
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                    Rectangle first = grid.GetCellDisplayRectangle(0, 0, false);
                    Rectangle second = grid.GetCellDisplayRectangle(0, 1, false);
                    Rectangle third = grid.GetCellDisplayRectangle(0, 2, false);
                    // A quarter of the way into the cell, clear of any centred text.
                    int x = first.Left + first.Width / 4;
                    Color line = grid.GridColor;
                    // No grid line between the two "a" rows; one between "a" and "b".
                    Assert.NotEqual(line.ToArgb(), bitmap.GetPixel(x, second.Top - 1).ToArgb());
                    Assert.Equal(line.ToArgb(), bitmap.GetPixel(x, third.Top - 1).ToArgb());
                    // Column "1" is not merged: its equal "y" rows keep their line.
                    Rectangle y = grid.GetCellDisplayRectangle(1, 2, false);
                    Assert.Equal(line.ToArgb(), bitmap.GetPixel(y.Left + 5, y.Top - 1).ToArgb());
                }
            }
        }

        [Fact]
        public void MergeRunsAreStoredToTheirLastRowWhenPaintedFromTheMiddle()
        {
            using (Form form = new Form())
            {
                form.Show();
                foreach (CellActionTypes type in new[] { CellActionTypes.SimilarMergeCell, CellActionTypes.SimilarMergeCellSpecial })
                {
                    // Seven rows: a, then b four times (rows 1 to 4), then c and d.
                    DataGridViewExpand grid = Grid(form, type, new[] { "a" }, new[] { "b" }, new[] { "b" }, new[] { "b" }, new[] { "b" }, new[] { "c" }, new[] { "d" });
                    // The run is rows 1 to 4; row 1 is hidden, so painting starts at row 2.
                    grid.CurrentCell = null;
                    // With row 1 hidden, the first painted row of the run is row 2, in the middle
                    // of the run.
                    grid.Rows[1].Visible = false;
                    grid.MergeColumnNames = new List<string> { "0" };
                    // Refresh paints at once, and painting is what records the merge runs in
                    // CellActionInfo.
                    grid.Refresh();
                    // Keys are (row, column), so (2, 0) is row 2 in column "0". Its run must end
                    // at row 4, the last "b", and not at the first row that was painted.
                    Assert.Equal(4, grid.CellActionInfo[new Point(2, 0)].EndRowIndex);
                    // Removed so the next mode's grid is the only one on the form.
                    form.Controls.Remove(grid);
                }
            }
        }

        [Fact]
        public void GroupedRowsFollowTheCurrentData()
        {
            using (Form form = new Form())
            {
                form.Show();
                // Column "1" is x in every row; only rows 0 and 1 share the same column "0" value.
                DataGridViewExpand grid = Grid(form, CellActionTypes.SimilarMergeCellSpecial, new[] { "a", "x" }, new[] { "a", "x" }, new[] { "b", "x" });
                grid.MergeColumnNames = new List<string> { "0" };
                grid.ClearSelection();
                // Draws the grid and reports whether the grid line above row 1 shows in column
                // "1".
                Func<bool> lineBetweenRows0And1 = () =>
                {
                    using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                        Rectangle second = grid.GetCellDisplayRectangle(1, 1, false);
                        return bitmap.GetPixel(second.Left + 5, second.Top - 1).ToArgb() == grid.GridColor.ToArgb();
                    }
                };
                // Rows 0 and 1 form a group, so column 1's equal values merge inside it.
                Assert.False(lineBetweenRows0And1());
                // New data without that group: the rows are apart again.
                DataTable table = new DataTable();
                table.Columns.Add("0");
                table.Columns.Add("1");
                foreach (string key in new[] { "a", "b", "c" }) table.Rows.Add(key, "x");
                // The new data has three distinct keys in column "0", so no group spans rows 0 and
                // 1.
                grid.DataSource = table;
                grid.ClearSelection();
                Assert.True(lineBetweenRows0And1());
            }
        }

        [Fact]
        public void HeaderSpansPaintWhileCellsAreSelected()
        {
            using (Form form = new Form())
            {
                form.Show();
                DataGridViewExpand grid = Grid(form, CellActionTypes.ComprhensiveAction, new[] { "a", "b" }, new[] { "c", "d" });
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                grid.Is2DimentionTableHeader = true;
                grid.IsCellHeaderMerge = true;
                grid.AddSpanHeader(0, 1, "head");
                // No assertion: the test passes when drawing a header span with cell selection
                // completes without throwing.
                using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                    grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
            }
        }

        /// <summary>
        /// Exposes the protected mouse handlers so that a click can be sent to a given cell or
        /// header.
        /// </summary>
        private class ClickableGrid : DataGridViewExpand
        {
            public void ClickAt(int row, int column)
            {
                // For (-1, -1) this is the top-left header cell; the click lands one pixel inside
                // the rectangle.
                Rectangle cell = GetCellDisplayRectangle(column, row, false);
                // Header clicks have no data cell, so they raise only the control's Click.
                if (row >= 0)
                    OnCellMouseClick(new DataGridViewCellMouseEventArgs(column, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)));
                OnClick(new MouseEventArgs(MouseButtons.Left, 1, cell.Left + 1, cell.Top + 1, 0));
            }
        }

        [Fact]
        public void OnlyTheTopLeftCellSelectsTheWholeGrid()
        {
            using (Form form = new Form())
            {
                ClickableGrid grid = new ClickableGrid();
                grid.Size = new Size(300, 200);
                grid.AllowUserToAddRows = false;
                form.Controls.Add(grid);
                form.Show();
                DataTable table = new DataTable();
                table.Columns.Add("0");
                table.Columns.Add("1");
                table.Rows.Add("a", "b");
                table.Rows.Add("c", "d");
                grid.DataSource = table;
                grid.IsTopLeftHeaderCellClickSelectAll = true;
                grid.ClearSelection();
                // A data-cell click selects fewer than all four cells.
                grid.ClickAt(1, 1);
                Assert.True(grid.SelectedCells.Count < 4);
                // The top-left header selects every cell: 2 rows × 2 columns = 4.
                grid.ClickAt(-1, -1);
                Assert.Equal(4, grid.SelectedCells.Count);

                // With the flag off, a data-cell click still selects fewer than four cells.
                grid.IsTopLeftHeaderCellClickSelectAll = false;
                grid.ClearSelection();
                grid.ClickAt(1, 1);
                Assert.True(grid.SelectedCells.Count < 4);
            }
        }

        [Fact]
        public void SpansAndSplitsAreKeptOnlyWhereTheModeAllows()
        {
            using (Form form = new Form())
            {
                form.Show();
                string[][] rows = { new[] { "a", "b", "c" }, new[] { "d", "e", "f" } };
                DataGridViewExpand grid = Grid(form, CellActionTypes.ComprhensiveAction, rows);

                // The span covers rows 0 to 1 and columns 0 to 1 and is stored under (0, 0). A
                // second span at the same start is dropped, so "ab" stays.
                grid.AddSpanCell(0, 0, 1, 1, "ab");
                grid.AddSpanCell(0, 0, 0, 2, "ignored");
                grid.SeparateCell(0, 2, "c1", "c2");
                // Two entries: the span and the split at (0, 2).
                Assert.Equal(2, grid.CellActionInfo.Count);
                Assert.Equal("ab", grid.CellActionInfo[new Point(0, 0)].ShowValue);
                Assert.Equal(1, grid.CellActionInfo[new Point(0, 0)].EndRowIndex);
                Assert.Equal("c2", grid.CellActionInfo[new Point(0, 2)].ShowValue2);

                // Row 2 is past the last row, index 1.
                Assert.ThrowsAny<Exception>(() => grid.AddSpanCell(0, 0, 2, 0, "out"));
                // The start lies after the end.
                Assert.ThrowsAny<Exception>(() => grid.AddSpanCell(1, 1, 0, 1, "reversed"));
                // A negative row index.
                Assert.ThrowsAny<Exception>(() => grid.SeparateCell(-1, 0, "x", "y"));

                // Header spans need the two-level header; other modes keep no cell span.
                grid.AddSpanHeader(0, 1, "head");
                Assert.Equal(2, grid.CellActionInfo.Count);
                grid.Is2DimentionTableHeader = true;
                grid.AddSpanHeader(0, 1, "head");
                Assert.Equal("head", grid.CellActionInfo[new Point(-1, 0)].ShowValue);

                // In SimilarMergeCell mode, neither spans nor splits are stored.
                DataGridViewExpand similar = Grid(form, CellActionTypes.SimilarMergeCell, rows);
                similar.AddSpanCell(0, 0, 1, 0, "x");
                similar.SeparateCell(0, 1, "x", "y");
                Assert.Empty(similar.CellActionInfo);
            }
        }

        [Fact]
        public void CentredSplitCellShowsItsSecondValueOnTheLowerLine()
        {
            using (Form form = new Form())
            {
                form.Show();
                List<string> lowerHalves = new List<string>();
                foreach (string first in new[] { "A", "W" })
                {
                    // One row of empty cells; a height of 50 leaves room for two text lines.
                    DataGridViewExpand grid = Grid(form, CellActionTypes.ComprhensiveAction, new[] { "", "" });
                    grid.Rows[0].Height = 50;
                    grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    grid.SepreType = SeperateType.Horizontal;
                    // A horizontal split puts the first value on the upper line and "W" on the
                    // lower one; only the first value differs between the runs.
                    grid.SeparateCell(0, 0, first, "W", DataGridViewContentAlignment.MiddleCenter);
                    grid.ClearSelection();
                    Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
                    using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
                    {
                        grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                        System.Text.StringBuilder text = new System.Text.StringBuilder();
                        // Reads the lower half from 2 px below the middle to 2 px above the
                        // bottom, stopping 2 px short of the right edge to stay off the grid
                        // lines. The ARGB values are joined into text so the two renderings
                        // compare pixel for pixel.
                        for (int x = cell.Left; x < cell.Right - 2; x++)
                            for (int y = cell.Top + cell.Height / 2 + 2; y < cell.Bottom - 2; y++)
                                text.Append(bitmap.GetPixel(x, y).ToArgb()).Append(',');
                        lowerHalves.Add(text.ToString());
                    }
                    // Removed so the next grid draws alone, in the same place.
                    form.Controls.Remove(grid);
                }
                // The lower line shows "W" whatever the upper one holds.
                Assert.Equal(lowerHalves[0], lowerHalves[1]);
            }
        }
    }
}
