/*
 * A test form that, when button1 is clicked, binds a built-in table to two extended grids and
 * swaps each grid's column headers for auto-filter header cells. The first grid reports its filter
 * state, filter text and a sum in the status strip, and is refreshed both on DataBindingComplete
 * and on its binding source's ListChanged. The "Show All" label clears that grid's filters, and a
 * click on its context menu exports its displayed rows to an .xls file through NPOI. Before
 * button1 is clicked the grids have no data source, so the header handlers return at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Pribeto.ColdRolling.TcmControl
{
    public partial class Form4 : Form
    {
        private Dictionary<Point, DataGridViewExpand.MergeInfo> dmer = new Dictionary<Point, DataGridViewExpand.MergeInfo>();

        public Form4()
        {
            InitializeComponent();
            // Hooks the strip's own Click, not an item's, so any click on the menu starts the
            // export. This needs the grid's context menu to exist once InitializeComponent has
            // run; if it were null this line would throw.
            dataGridViewExpand1.ContextMenuStrip.Click += new EventHandler(ContextMenuStrip_Click);
        
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Columns added by name alone are string-typed, so every value, numbers and dates
            // included, is stored as text.
            DataTable d = new DataTable();
            d.Columns.Add("1");
            d.Columns.Add("2");
            d.Columns.Add("3");
            d.Columns.Add("4");
            d.Columns.Add("5");
            d.Columns.Add("6");
            d.Columns.Add("7");
            d.Columns.Add("8");

  
           d.Rows.Add(new object[]{"","北京","5000.1","1.1","2013-10-10","1","1","1.888"});
           // Rows given fewer than eight values leave the rest as DBNull; here columns 6 to 8 stay
           // empty.
           d.Rows.Add(new object[]{"","上海","3000","5600","2013-03-1"});
           d.Rows.Add(new object[] { "","上海", "3000.333333333333", "5600", "2013-03-2" });
           d.Rows.Add(new object[] { "美国", "纽约", "6000", "8600", "2013-3-10" });
           d.Rows.Add(new object[] { "美国", "纽约", "8000", "1000", "2013-3-10" });
           d.Rows.Add(new object[] { "英国", "伦敦", "7000", "8800", "2013-11-10" });
           d.Rows.Add(new object[] { "韩国", "首尔", "7000", "8800", "2013-3-13" });
           d.Rows.Add(new object[] { "mm", "汉城", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "朝鲜", "汉城", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "dd", "汉城", "1000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "朝鲜", "汉城", "7000", "8800", "2013-9-10" });
           d.Rows.Add(new object[] { "gg", "汉城", "7000", "8800", "2013-3-12" });
           d.Rows.Add(new object[] { "德国", "汉城", "9000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "马来西亚", "汉城", "7000", "8800", "2013-3-11" });
           d.Rows.Add(new object[] { "希腊", "汉城", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "法国", "汉城1", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "朝鲜", "汉城1", "7000", "8800", "2013-8-10" });
           d.Rows.Add(new object[] { "朝鲜", "11汉城", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "朝鲜", "汉城w", "7000", "8800", "2013-3-10" });
           d.Rows.Add(new object[] { "中国", "a汉城", "7000", "8800", "2013-7-10" });
           d.Rows.Add(new object[] { "中国", "汉城", "6000", "8600", "2013-3-16" });

           // Both grids are bound to the same table, each through its own view and binding source.
           bindingSource1 = new BindingSource(d, null);
            // A BindingSource over a DataTable works through the table's DefaultView, while the
            // second grid gets its own DataView, so a filter set on one grid does not hide rows in
            // the other.
            dataGridViewExpand1.DataSource = bindingSource1;
           bindingSource2 = new BindingSource(new DataView(d), null);
            dataGridViewExpand2.DataSource = bindingSource2;
            // The filter headers go in once the data is bound.
            dataGridView1_BindingContextChanged(dataGridViewExpand1, EventArgs.Empty);
            dataGridViewExpand2_BindingContextChanged(dataGridViewExpand2, EventArgs.Empty);
            // Under Mono a new filter raises no DataBindingComplete: refresh the status bar from the list.
            bindingSource1.ListChanged += delegate { dataGridViewExpand1_DataBindingComplete(dataGridViewExpand1, null); };

        }

        private void ContextMenuStrip_Click(object sender, EventArgs e)
        {
            // Two choices: .xls files or all files.
            saveFileDialog1.Filter = "Excel文件(*xls)|*.xls|所有文件(*.*)|*.*";//设置文件类型  
            saveFileDialog1.Title = "保存导出数据";//设置标题  
            saveFileDialog1.InitialDirectory = "c:\\";//设置默认文件路径  
            saveFileDialog1.RestoreDirectory = true;//保存对话框是否记忆上次打开的目录  
            saveFileDialog1.ShowHelp = true;
            // The dialog only opens while the grid's right-click mode is on, so with it off the
            // menu click does nothing.
            if (dataGridViewExpand1.IsMouseRightClick)
            {
                DialogResult dr = saveFileDialog1.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    ExportExcel(dataGridViewExpand1, saveFileDialog1.FileName);
                }
            }
        }

        /// <summary>
        /// 导出表格显示的行到.xls文件：首行为列标题
        /// </summary>
        private static void ExportExcel(DataGridView grid, string fileName)
        {
            // Row 0 holds the header texts and grid row r goes to sheet row r + 1; columns are
            // walked by index, so a column the user has dragged elsewhere is written in its
            // original position.
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < grid.Columns.Count; c++)
                header.CreateCell(c).SetCellValue(grid.Columns[c].HeaderText);
            // Only rows present in the grid are written, so rows hidden by a filter are left out;
            // AllowUserToAddRows is off, so no empty new-row line is added.
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < grid.Columns.Count; c++)
                    row.CreateCell(c).SetCellValue(Convert.ToString(grid.Rows[r].Cells[c].FormattedValue));
            }
            // FileMode.Create overwrites an existing file of the same name.
            using (FileStream file = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(file);
        }

        private void dataGridView1_BindingContextChanged(object sender, EventArgs e)
        {
            // Nothing is bound until button1 has been clicked, so an earlier call leaves the
            // default headers alone.
            if (dataGridViewExpand1.DataSource == null) return;
            foreach (DataGridViewColumn c in dataGridViewExpand1.Columns)
            {
                //替换默认的标题    
                c.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(c.HeaderCell);
            }
            // The larger filter font is set only on the current column's header, when there is
            // a current cell.
            if (dataGridViewExpand1.CurrentCell == null) return;
            // Every header was wrapped just above, so the cast matches the current column's
            // header.
            DataGridViewAutoFilterColumnHeaderCell dcell = dataGridViewExpand1.CurrentCell.OwningColumn.HeaderCell as
                DataGridViewAutoFilterColumnHeaderCell;
                dcell.FilterFont = new Font("微软雅黑", 25, FontStyle.Bold);

        }

        private void Form4_Load(object sender, EventArgs e)
        {

          
        }


        private void dataGridViewExpand1_MouseDown(object sender, MouseEventArgs e)
        {
        
        }

        private void dataGridViewExpand1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dataGridView1_BindingContextChanged_1(object sender, EventArgs e)
        {

        }

        private void showAllLabel_Click(object sender, EventArgs e)
        {
            // The label acts as a reset button for the first grid only; the status labels then
            // refresh through the ListChanged hook.
            DataGridViewAutoFilterColumnHeaderCell.RemoveFilter(dataGridViewExpand1);
        }

        private void dataGridViewExpand1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

            // Both texts are read from the grid's current filter state, so the labels reflect
            // whatever filter is active at this call.
            string sta= DataGridViewAutoFilterColumnHeaderCell.GetFilterStatusNew(dataGridViewExpand1);
            string fil = DataGridViewAutoFilterColumnHeaderCell.GetFilterStr(dataGridViewExpand1);
            filterStatusLabel.Text = sta;

            // Passes column name "3" and a caption; the returned text is shown as-is in
            // SumStatusLabel.
            string sum = DataGridViewAutoFilterColumnHeaderCell.GetFilterSumStr(dataGridViewExpand1,"3","厚度");

            // The labels start hidden in the designer and become visible the first time binding
            // completes.
            showAllLabel.Visible = true;
            filterStatusLabel.Visible = true;
            filterLable.Visible = true;

            SumStatusLabel.Visible = true;
            SumStatusLabel.Text = sum;

            // Replaces the fixed "filter condition::" caption with the filter text.
            filterLable.Text = fil;
        }

        /// <summary>
        /// Mirrors the first grid's header handler; the second grid has no DataBindingComplete
        /// handler, so the status strip reflects only the first grid.
        /// </summary>
        private void dataGridViewExpand2_BindingContextChanged(object sender, EventArgs e)
        {
            if (dataGridViewExpand2.DataSource == null) return;
            foreach (DataGridViewColumn c in dataGridViewExpand2.Columns)
            {
                //替换默认的标题    
                c.HeaderCell = new DataGridViewAutoFilterColumnHeaderCell(c.HeaderCell);
            }
            if (dataGridViewExpand2.CurrentCell == null) return;
            DataGridViewAutoFilterColumnHeaderCell dcell = dataGridViewExpand2.CurrentCell.OwningColumn.HeaderCell as
                DataGridViewAutoFilterColumnHeaderCell;
            dcell.FilterFont = new Font("微软雅黑", 25, FontStyle.Bold);
        }
    }
}
