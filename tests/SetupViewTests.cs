/*
 * Tests the setup-value view, the filter dialog and the process grid by driving real WinForms
 * controls on a shown Form. SetupView configures a DataGroupView, whose source table rows fill the
 * S, E and X box columns, with limit checking, alarm and data-check colours and change tracking.
 * FilterForm is driven from its Shown event, because ShowDialog blocks until the OK button closes
 * it. ProcGrid prepares a ProcGridView: GetSql is called after the key columns are set, then
 * PpMag.Instance.Execute pivots a table into it, and cell edits build update statements in
 * SqlEditList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class SetupViewTests
    {
        /// <summary>
        /// Each item is range-checked against min..max, and Factor scales the value shown in its
        /// box.
        /// </summary>
        private static Item Limits(float min, float max, double factor)
        {
            return new Item { IsVerify = true, MinValue = min, MaxValue = max, Factor = factor, DataType = "float" };
        }

        /// <summary>
        /// One page of one group, four columns (label, S, E, X) and the given rows.
        /// </summary>
        private static DataGroupView SetupView(Form form, int rows)
        {
            DataGroupView view = new DataGroupView();
            view.Size = new Size(600, 400);
            form.Controls.Add(view);
            // The counts are set before ItemsData, giving one page with one group of four columns
            // and the given number of rows.
            view.PageCount = 1;
            view.OnePageGroupCount = 1;
            view.OneGroupColumnCount = 4;
            view.OneGroupRowCount = rows;
            view.AllRowsCount = rows;
            List<ItemsData> items = new List<ItemsData>();
            for (int i = 0; i < rows; i++)
                items.Add(new ItemsData("辊缝" + i, Limits(0, 10, 1), Limits(0, 10, 1), Limits(0, 10, 1)));
            // Only row 1's S item is scaled; the first test shows source "0.002" displayed there
            // as "2", because 0.002 × 1000 = 2.
            items[1].TxtValue_S.Factor = 1000;
            view.ItemsData = items;
            return view;
        }

        private static DataTable Values(params string[][] rows)
        {
            DataTable table = new DataTable();
            // The column count comes from the first row, so at least one row is needed, and every
            // row must have that many cells.
            for (int c = 0; c < rows[0].Length; c++) table.Columns.Add("c" + c);
            foreach (string[] row in rows) table.Rows.Add(row);
            return table;
        }

        [Fact]
        public void SetupValuesFillTheBoxesAndAreClearedAgain()
        {
            using (Form form = new Form())
            {
                form.Show();
                DataGroupView view = SetupView(form, 3);
                // Each source row fills one box column: the first fills S, the second E, the third
                // X, and the cell position picks the box row.
                view.DataSource = Values(new[] { "1", "0.002", "50" }, new[] { "1", "0.002", "5" }, new[] { "2", "3", "4" });

                List<MultTextBox> s = view.TxtList_S.TxtItem, e = view.TxtList_E.TxtItem, x = view.TxtList_X.TxtItem;
                Assert.Equal(new[] { "1", "2", "50" }, s.Select(t => t.Text));
                // E has no factor, so its "0.002" is shown unchanged.
                Assert.Equal(new[] { "1", "0.002", "5" }, e.Select(t => t.Text));
                Assert.Equal(new[] { "2", "3", "4" }, x.Select(t => t.Text));
                // 50 is outside 0..10.
                Assert.Equal(view.TxtBoxAlarmBackColor_S, s[2].BackColor);
                Assert.NotEqual(view.TxtBoxAlarmBackColor_S, s[0].BackColor);
                // A partial number typed into a checked box is marked, not thrown on.
                view.IsColorChangetxtBox_S = true;
                s[0].Text = "-";
                Assert.Equal(view.TxtBoxAlarmBackColor_S, s[0].BackColor);
                s[0].Text = "1";
                // The boxes are laid out again on resize and keep their alarm colour.
                view.Width += 20;
                // The box list is fetched again after the resize relayout before its colour is
                // checked.
                s = view.TxtList_S.TxtItem;
                Assert.Equal(view.TxtBoxAlarmBackColor_S, s[2].BackColor);

                // A null data source empties the text of all boxes in the three columns.
                view.DataSource = null;
                Assert.All(s.Concat(e).Concat(x), t => Assert.Equal("", t.Text));
            }
        }

        [Fact]
        public void DifferingSetValuesTakeTheDataCheckColour()
        {
            using (Form form = new Form())
            {
                form.Show();
                DataGroupView view = SetupView(form, 2);
                view.DataCheck = true;
                view.DataCheckColor = Color.Orange;
                // S holds 1 and 2, E holds 1 and 3, and X is empty. Only the second pair differs,
                // so only E's second box turns orange.
                view.DataSource = Values(new[] { "1", "2" }, new[] { "1", "3" }, new[] { "", "" });
                Assert.NotEqual(Color.Orange, view.TxtList_E.TxtItem[0].BackColor);
                Assert.Equal(Color.Orange, view.TxtList_E.TxtItem[1].BackColor);
                view.Width += 20;
                Assert.Equal(Color.Orange, view.TxtList_E.TxtItem[1].BackColor);

                // Clearing a box's item leaves it an empty one.
                view.TxtList_X.TxtItem[0].ItemValue = null;
                Assert.False(view.TxtList_X.TxtItem[0].IsVerify);

                // An edited box is collected.
                view.TxtList_S.TxtItem[0].Text = "7";
                Assert.Contains(view.TxtList_S.TxtItem[0], view.TxtChangedList_S.TxtItem);
            }
        }

        [Fact]
        public void LayoutCountsKeepTheirRanges()
        {
            using (Form form = new Form())
            {
                form.Show();
                DataGroupView view = SetupView(form, 3);
                // An out-of-range value is refused without losing the next valid one.
                view.OnePageGroupCount = 60;
                view.OnePageGroupCount = 3;
                Assert.Equal(3, view.OnePageGroupCount);
                // Set again after a valid 3, the out-of-range 60 leaves 0, not the earlier 3; the
                // column and row counts likewise fall to 2 and 1.
                view.OnePageGroupCount = 60;
                Assert.Equal(0, view.OnePageGroupCount);
                view.OneGroupColumnCount = 5;
                view.OneGroupColumnCount = 3;
                Assert.Equal(3, view.OneGroupColumnCount);
                view.OneGroupColumnCount = 5;
                Assert.Equal(2, view.OneGroupColumnCount);
                view.OneGroupRowCount = 50;
                view.OneGroupRowCount = 4;
                Assert.Equal(4, view.OneGroupRowCount);
                view.OneGroupRowCount = 50;
                Assert.Equal(1, view.OneGroupRowCount);

                // The defect page comes and goes with IsDisfigurement.
                view.IsDisfigurement = false;
                // Page count with the defect page off is the baseline; each toggle must add or
                // remove exactly one page, never a second copy.
                int pages = view.TabControl.TabPages.Count;
                view.IsDisfigurement = true;
                Assert.Equal(pages + 1, view.TabControl.TabPages.Count);
                view.IsDisfigurement = false;
                Assert.Equal(pages, view.TabControl.TabPages.Count);
                view.IsDisfigurement = true;
                Assert.Equal(pages + 1, view.TabControl.TabPages.Count);
            }
        }

        [Fact]
        public void FilterDialogBuildsTheQueryFromTheUsersConditions()
        {
            FilterForm dialog = new FilterForm("T_COIL", ShowStyle.vertical, new List<string> { "ID", "NAME" });
            // ShowDialog blocks, so the controls are driven from the Shown event once the dialog
            // is visible; btok then closes it with OK.
            dialog.Shown += delegate
            {
                // Controls are looked up by name through the whole control tree, and the first
                // match is taken.
                Func<string, Control> find = name => dialog.Controls.Find(name, true)[0];
                ((ComboBox)find("cBcolname")).SelectedItem = "ID";
                ((ComboBox)find("cBterm")).SelectedItem = ">=";
                find("textBox1").Text = "10";
                ((Button)find("btAdd")).PerformClick();
                ((ComboBox)find("cBcolname")).SelectedItem = "NAME";
                ((ComboBox)find("cBterm")).SelectedItem = "LIKE";
                find("textBox1").Text = "ZX%";
                ((Button)find("btOR")).PerformClick();
                ((ComboBox)find("cBterm")).SelectedItem = "NOT IN";
                find("textBox1").Text = "ZX01";
                ((Button)find("btAND")).PerformClick();
                ((Button)find("btok")).PerformClick();
            };
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            // The select lists the columns given to the dialog, values are quoted, and NOT IN puts
            // its value in parentheses.
            Assert.Equal("select ID,NAME from T_COIL where ID >= '10' OR NAME LIKE 'ZX%' AND NAME NOT IN ('ZX01')", dialog.FilterSQL);
        }

        private static ProcGridView ProcGrid(Form form)
        {
            ProcGridView grid = new ProcGridView();
            // With no new-row placeholder, Rows.Count counts data rows only.
            grid.AllowUserToAddRows = false;
            form.Controls.Add(grid);
            form.Show();
            grid.P_Table = "T_PROC";
            return grid;
        }

        [Fact]
        public void ProcessTableIsPivotedOnItsKeysAndEditsBecomeUpdates()
        {
            using (Form form = new Form())
            {
                ProcGridView grid = ProcGrid(form);
                grid.P_Datacol = "STAND,PASS,GAP";
                grid.P_Xtcol = "STAND";
                grid.P_Ytcol = "PASS";
                grid.P_XYTag = "机架";
                grid.P_XcolFormat = new Point(0, 3);
                // GetSql selects the P_Datacol columns from P_Table.
                Assert.Equal("select STAND,PASS,GAP from T_PROC", grid.GetSql());

                DataTable table = new DataTable();
                foreach (string c in new[] { "STAND", "PASS", "GAP" }) table.Columns.Add(c);
                for (int stand = 1; stand <= 2; stand++)
                    for (int pass = 1; pass <= 3; pass++)
                        table.Rows.Add(stand.ToString(), pass.ToString(), (stand * 10 + pass).ToString());
                PpMag.Instance.Execute(grid, table);

                // P_XYTag heads the key column, and each pass value becomes a column header.
                Assert.Equal(new[] { "机架", "1", "2", "3" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(new object[] { "1", "11", "12", "13" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                Assert.Equal(new object[] { "2", "21", "22", "23" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                // Row 1, cell 2 is stand 2, pass 2, so the update's where clause names both keys;
                // the expected text keeps its double spaces.
                grid.Rows[1].Cells[2].Value = "99";
                Assert.Equal(new[] { "update T_PROC set  GAP='99' where STAND='2' and  PASS='2'" }, grid.SqlEditList);

                // A short last block keeps its row key.
                table.Rows.RemoveAt(5);
                PpMag.Instance.Execute(grid, table);
                Assert.Equal(new object[] { "2", "21", "22", "" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value is DBNull ? "" : c.Value));

                // Fewer rows than the matrix width: the source table is shown as it is.
                DataTable few = table.Clone();
                few.Rows.Add("1", "1", "11");
                few.Rows.Add("1", "2", "12");
                PpMag.Instance.Execute(grid, few);
                Assert.Equal(new[] { "STAND", "PASS", "GAP" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                Assert.Equal(2, grid.Rows.Count);
            }
        }

        [Fact]
        public void PivotWithTwoKeysKeepsEachBlocksRowKey()
        {
            using (Form form = new Form())
            {
                ProcGridView grid = ProcGrid(form);
                grid.P_XYTag = "机架";
                grid.P_XTag = "-";
                grid.P_YTag = "/";
                grid.P_XcolFormat = new Point(0, 2);
                // (x keys, y keys): 1 and 1 / 1 and 2 / 2 and 1 / 2 and 2.
                string[][] layouts = { new[] { "STAND", "PASS" }, new[] { "STAND", "PASS,STEP" }, new[] { "LINE,STAND", "PASS" }, new[] { "LINE,STAND", "PASS,STEP" } };
                foreach (string[] keys in layouts)
                {
                    grid.P_Xtcol = keys[0];
                    grid.P_Ytcol = keys[1];
                    grid.P_Datacol = keys[0] + "," + keys[1] + ",GAP";
                    grid.GetSql();
                    // Width is the number of x keys plus y keys plus one data column; for example,
                    // LINE,STAND and PASS,STEP give 5.
                    int width = keys[0].Split(',').Length + keys[1].Split(',').Length + 1;
                    DataTable source = new DataTable();
                    for (int c = 0; c < width; c++) source.Columns.Add("c" + c);
                    // Stands A and B in three rows at width 2: B's block is one row short.
                    foreach (string[] row in new[] { new[] { "A", "1", "10" }, new[] { "A", "2", "20" }, new[] { "B", "1", "30" } })
                    {
                        object[] values = new object[width];
                        // The last cell gets the data, x-key cells get the stand letter and y-key
                        // cells the pass; at width 5, the row A,1,10 becomes A,A,1,1,10.
                        for (int c = 0; c < width; c++) values[c] = c == width - 1 ? row[2] : c < keys[0].Split(',').Length ? row[0] : row[1];
                        source.Rows.Add(values);
                    }
                    PpMag.Instance.Execute(grid, source);
                    Assert.Equal(2, grid.Rows.Count);
                    // With two x keys the row key may hold more than the letter, so only its start
                    // is checked.
                    Assert.StartsWith("B", Convert.ToString(grid.Rows[1].Cells[0].Value));
                    Assert.Equal("30", grid.Rows[1].Cells[1].Value);
                }
            }
        }

        [Fact]
        public void EditsOnAnXKeyedGridBecomeUpdatesOfTheirColumn()
        {
            using (Form form = new Form())
            {
                ProcGridView grid = ProcGrid(form);
                // Only an x key is set, so each source row stays a grid row, with STAND as its
                // key.
                grid.P_Datacol = "STAND,GAP,SPEED";
                grid.P_Xtcol = "STAND";
                grid.GetSql();
                DataTable table = new DataTable();
                foreach (string c in new[] { "STAND", "GAP", "SPEED" }) table.Columns.Add(c);
                table.Rows.Add("1", "2.5", "300");
                table.Rows.Add("2", "2.1", "320");
                PpMag.Instance.Execute(grid, table);

                // Row 1, cell 2 is stand 2's SPEED, so the update sets SPEED and matches STAND
                // alone.
                grid.Rows[1].Cells[2].Value = "350";
                Assert.Equal(new[] { "update T_PROC set  SPEED='350' where STAND='2'" }, grid.SqlEditList);
            }
        }
    }
}
