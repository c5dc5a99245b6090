/*
 * Turns comma-separated column settings into axis lists and builds SQL update statements from
 * cells a user edits in this grid. Setting the properties and then calling Execute (or GetSql)
 * splits the data columns into x-axis, y-axis and remaining columns, and builds the order strings.
 * After data is shown, the CellValueChanged handler records each edited cell as a row/column pair.
 * Reading SqlEditList turns those recorded cells into update statements and then empties the
 * record. Which update builder runs depends on how many x and y columns were found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public class ProcGridView : DataGridView
    {
        /// <summary>
        /// Container created in InitializeComponent and disposed with the control.
        /// </summary>
        private IContainer components = null;
        private string p_table = "";
        /// <summary>
        /// Axis settings are matched by substring against each data column name, not split into a
        /// list.
        /// </summary>
        private string p_xtcol = "";
        private string p_ytcol = "";
        private PPORDER p_xrowOrder = PPORDER.ASC;
        private string p_datacol = "";
        private string p_sql = "";
        private string p_xorder = "";
        private string p_yorder = "";
        private string p_xyTag = "";
        /// <summary>
        /// Separator placed between the two x key values in cell 0 of each row; it is removed or
        /// split on when building where clauses.
        /// </summary>
        private string p_xTag = "-";
        private string p_yTag = "-";
        /// <summary>
        /// After Execute this holds only the data columns that are not axis columns, because
        /// ExecuteSql removes the x and y columns from it.
        /// </summary>
        private List<string> dataCols = new List<string>();
        private List<string> xcols = new List<string>();
        private List<string> ycols = new List<string>();
        /// <summary>
        /// Built by ExecuteSql in the order x columns, y columns, then the remaining data columns.
        /// </summary>
        private List<string> allcols = new List<string>();
        /// <summary>
        /// Edited cells recorded by the change handler, with X as the row index and Y as the column
        /// index; cleared by Execute and after SqlEditList is read.
        /// </summary>
        private List<Point> listEditValue = new List<Point>();
        /// <summary>
        /// Update statements from the last read of SqlEditList; cleared at the start of each
        /// rebuild.
        /// </summary>
        private List<string> sqlEditList = new List<string>();
        /// <summary>
        /// Receives the comma-joined allcols list in ExecuteSql.
        /// </summary>
        private string sql = "";
        /// <summary>
        /// Backing delegate for ExecuteEvent; the constructor adds Ppgridview_ExecuteEvent to it
        /// first.
        /// </summary>
        private ProcGridView.ExecuteHandle h;
        private Point p_xcolFormat;
        private Point p_ycolFormat;


        public event ProcGridView.ExecuteHandle ExecuteEvent
        {
            // Synchronized accessors lock on the instance, so adding and removing handlers from
            // different threads do not overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.h += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.h -= value;
            }
        }

        /// <summary>
        /// Releases the component container only on an explicit dispose, then lets DataGridView
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }

        [Description("P_Table")]
        public string P_Table
        {
            get
            {
                return this.p_table;
            }
            set
            {
                this.p_table = value;
                // Each configuration setter that touches layout repaints the grid; P_Sql, P_XOrder
                // and P_YOrder only store the value.
                this.Invalidate();
            }
        }

        [Description("XTcol")]
        public string P_Xtcol
        {
            get
            {
                return this.p_xtcol;
            }
            set
            {
                this.p_xtcol = value;
                this.Invalidate();
            }
        }

        [Description("YTcol")]
        public string P_Ytcol
        {
            get
            {
                return this.p_ytcol;
            }
            set
            {
                this.p_ytcol = value;
                this.Invalidate();
            }
        }

        [Description("group,onegrouprowcount")]
        public Point P_XcolFormat
        {
            get
            {
                return this.p_xcolFormat;
            }
            set
            {
                p_xcolFormat = value;
                this.Invalidate();
            }
        }

        [Description("group,onegrouprowcount")]
        public Point P_YcolFormat
        {
            get
            {
                return this.p_ycolFormat;
            }
            set
            {
                this.p_ycolFormat = value;
                this.Invalidate();
            }
        }

        public PPORDER P_XrowOrder
        {
            get
            {
                return this.p_xrowOrder;
            }
            set
            {
                this.p_xrowOrder = value;
                this.Invalidate();
            }
        }

        public string P_Datacol
        {
            get
            {
                return this.p_datacol;
            }
            set
            {
                this.p_datacol = value;
                this.Invalidate();
            }
        }

        public string P_Sql
        {
            get
            {
                return this.p_sql;
            }
            set
            {
                this.p_sql = value;
            }
        }

        /// <summary>
        /// Execute overwrites this with " order by " plus the comma-joined x columns, or with
        /// nothing when there is no x column.
        /// </summary>
        public string P_XOrder
        {
            get
            {
                return this.p_xorder;
            }
            set
            {
                this.p_xorder = value;
            }
        }

        /// <summary>
        /// Set by Execute to the comma-joined y columns without any prefix.
        /// </summary>
        public string P_YOrder
        {
            get
            {
                return this.p_yorder;
            }
            set
            {
                this.p_yorder = value;
            }
        }

        public string P_XYTag
        {
            get { return p_xyTag; }
            set { p_xyTag = value; }
        }
        [Description("x postion tag")]
        public string P_XTag
        {
            get { return p_xTag; }
            set { p_xTag = value; }
        }
        /// <summary>
        /// Separator between the two y key values in a column header, used the same way as P_XTag.
        /// </summary>
        [Description("y postion tag")]
        public string P_YTag
        {
            get { return p_yTag; }
            set { p_yTag = value; }
        }

        /// <summary>
        /// The getters return the live lists, so a caller holding one sees Execute clear and refill
        /// it.
        /// </summary>
        public List<string> DataCols
        {
            get { return dataCols; }
            set { dataCols = value; }
        }

        public List<string> Xcols
        {
            get { return xcols; }
            set { xcols = value; }
        }

        public List<string> Ycols
        {
            get { return ycols; }
            set { ycols = value; }
        }

        public List<string> Allcols
        {
            get { return allcols; }
            set { allcols = value; }
        }

        /// <summary>
        /// Reading this has side effects: it rebuilds the update list from the recorded edits and
        /// then forgets them, so a second read without new edits returns an empty list.
        /// </summary>
        public List<string> SqlEditList
        {
            get
            {
                this.ExecuteEditSql();
                listEditValue.Clear();
                return sqlEditList;
            }
        }

        /// <summary>
        /// Hooking CellValueChanged here is what lets every later edit reach listEditValue.
        /// </summary>
        public ProcGridView()
        {
            this.InitializeComponent();
            this.h += new ProcGridView.ExecuteHandle(this.Ppgridview_ExecuteEvent);
            this.CellValueChanged += new DataGridViewCellEventHandler(ProcGridView_CellValueChanged);
        }

        private void ProcGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes belong to the header row and are not data edits.
            if (e.RowIndex >= 0)
            {
                Point p = new Point(e.RowIndex, e.ColumnIndex);
                this.listEditValue.Add(p);
            }
        }

        private void Ppgridview_ExecuteEvent()
        {
            this.Execute();
        }

        /// <summary>
        /// Runs Execute first, so the axis lists and order strings are rebuilt and pending edits
        /// are cleared; the returned select uses the raw P_Datacol text.
        /// </summary>
        public string GetSql()
        {
            Ppgridview_ExecuteEvent();
            string sql = "select " + this.p_datacol + " from " + this.p_table;
            return sql;
        }

        /// <summary>
        /// The order matters: lists are cleared first so they do not collect duplicates, dataCols
        /// must exist before axes are picked from it, and ExecuteSql then removes the axis columns
        /// from dataCols.
        /// </summary>
        public void Execute()
        {
            this.AllClear();
            this.ExecuteDataCol();
            this.ExecuteXcolYcol();
            this.ExecuteSql();
        }

        private void AllClear()
        {
            this.allcols.Clear();
            this.dataCols.Clear();
            this.xcols.Clear();
            this.ycols.Clear();
            this.listEditValue.Clear();
        }
        /// <summary>
        /// 解析数据字段，v_thk_qlt  [stl_thk,tgtp_thk,thk_tol_abs,stl_thk_authmid]
        /// </summary>
        private void ExecuteDataCol()
        {
            // Names are not trimmed, so "a, b" gives " b" with its leading space.
            string[] dataColArr = this.p_datacol.Split(new char[] { ',' });
            for (int i = 0; i < dataColArr.Length; i++)
            {
                this.dataCols.Add(dataColArr[i]);
            }
        }
        /// <summary>
        /// 将X轴 Y轴保存，并分别排序
        /// </summary>
        private void ExecuteXcolYcol()
        {
            // A column counts as an axis when its name occurs anywhere in the axis setting. For
            // example, with data columns stl_thk,stl_thk_authmid and x setting "stl_thk_authmid",
            // both columns become x columns. A column can be both an x and a y column.
            foreach (string col in this.dataCols)
            {
                if (this.p_xtcol.Contains(col))
                {
                    this.xcols.Add(col);
                }
                if (this.p_ytcol.Contains(col))
                {
                    this.ycols.Add(col);
                }
            }
            // Only the first two axis columns are put in the order of the setting. For example, x
            // setting "width,thk" and data "thk,width,force" give xcols [thk,width]; IndexOf gives
            // 6 for thk and 0 for width, so they swap to [width,thk].
            if (this.xcols.Count > 1)
            {
                string firstX = this.xcols[0];
                string secondX = this.xcols[1];
                if (this.p_xtcol.IndexOf(firstX) > this.p_xtcol.IndexOf(secondX))
                {
                    this.xcols.Clear();
                    this.xcols.Add(secondX);
                    this.xcols.Add(firstX);
                }
            }
            if (this.ycols.Count > 1)
            {
                string firstY = this.ycols[0];
                string secondY = this.ycols[1];
                if (this.p_ytcol.IndexOf(firstY) > this.p_ytcol.IndexOf(secondY))
                {
                    this.ycols.Clear();
                    this.ycols.Add(secondY);
                    this.ycols.Add(firstY);
                }
            }
        }

        /// <summary>
        /// Builds allcols, removes axis columns from dataCols, and collects the order strings with
        /// a trailing comma that is cut off at the end.
        /// </summary>
        private void ExecuteSql()
        {
            // Reset so repeated calls do not append to the previous order strings.
            this.p_xorder = "";
            this.p_yorder = "";
            if ((this.xcols != null) && (this.xcols.Count > 0))
            {
                foreach (string xcol in this.xcols)
                {
                    this.allcols.Add(xcol);
                    if (this.dataCols.Contains(xcol))
                    {
                        this.dataCols.Remove(xcol);
                    }
                    this.p_xorder = this.p_xorder + xcol + ",";
                }
            }
            if ((this.ycols != null) && (this.ycols.Count > 0))
            {
                foreach (string ycol in this.ycols)
                {
                    this.allcols.Add(ycol);
                    if (this.dataCols.Contains(ycol))
                    {
                        this.dataCols.Remove(ycol);
                    }
                    this.p_yorder = this.p_yorder + ycol + ",";
                }
            }
            if ((this.dataCols != null) && (this.dataCols.Count > 0))
            {
                foreach (string dataCol in this.dataCols)
                {
                    this.allcols.Add(dataCol);
                }
            }
            foreach (string col in this.allcols)
            {
                this.sql = this.sql + col + ",";
            }
            // "width,thk," becomes " order by width,thk"; the y string keeps no prefix.
            if (this.p_xorder != "") this.p_xorder = " order by " + this.p_xorder.Substring(0, this.p_xorder.Length - 1);
            if (this.p_yorder != "") this.p_yorder = this.p_yorder.Substring(0, this.p_yorder.Length - 1);
            if (this.sql != "") this.sql = this.sql.Substring(0, this.sql.Length - 1);
        }

        /// <summary>
        /// sql语句分成4半种情况，1无X Y轴,2有x轴无y轴,3有y轴无x轴，4都有
        /// </summary>
        private void ExecuteEditSql()
        {
            // Cleared first, so the list reflects only edits recorded since the last Execute or
            // read.
            this.sqlEditList.Clear();
            if ((this.xcols.Count == 0) && (this.ycols.Count == 0))
            {
                this.EditSqlNoXY();
            }
            else
            {
                if ((this.xcols.Count > 0) && (this.ycols.Count == 0))
                {
                    this.EditSqlXcol();
                }
                else
                {
                    if ((this.xcols.Count == 0) && (this.ycols.Count > 0))
                    {
                        this.EditSqlYcol();
                    }
                    else
                    {
                        // The last test repeats what the earlier branches leave open, so every
                        // count combination reaches one builder.
                        if ((this.xcols.Count > 0) && (this.ycols.Count > 0))
                        {
                            this.EditSqlXcolYcol();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string EscapeValue(object value)
        {
            // Convert.ToString gives an empty string for null, and doubling single quotes keeps a
            // value inside its quoted SQL literal.
            return Convert.ToString(value).Replace("'", "''");
        }

        #region 修改sql语句

        /// <summary>
        /// 没有X Y轴的情况下的修改Sql语句
        /// </summary>
        private void EditSqlNoXY()
        {
            // At least two data columns are needed: the first is the key and the rest are set.
            if ((this.dataCols.Count > 0) && (this.dataCols.Count > 1))
            {
                // Keeps one entry per edited row, so a row with several edited cells yields a
                // single update. For example, edits at (2,1), (2,2) and (5,1) leave rows 2 and 5.
                List<Point> listTemp = new List<Point>();
                bool isFound = false;
                foreach (Point p in this.listEditValue)
                {
                    isFound = false;
                    foreach (Point item in listTemp)
                    {
                        if (item.X == p.X)
                        {
                            isFound = true;
                            break;
                        }
                    }
                    if (!isFound)
                    {
                        listTemp.Add(p);
                    }
                }
                string tempStr = "";
                string tempSql = "";
                foreach (Point p in listTemp)
                {
                    tempSql = "update " + this.p_table + " set  ";
                    tempStr = "";
                    // Grid column j is assumed to hold dataCols[j]; for example, dataCols [id,a,b]
                    // give "update T set  a='..',b='.." where id='..'".
                    for (int j = 1; j < this.dataCols.Count; j++)
                    {
                        tempStr = tempStr + this.dataCols[j] + "='" + EscapeValue(this.Rows[p.X].Cells[j].Value) + "',";
                    }
                    tempStr = tempStr.Substring(0, tempStr.Length - 1);
                    tempSql = tempSql + tempStr + " where " + this.dataCols[0] + "='" + EscapeValue(this.Rows[p.X].Cells[0].Value) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
        }

        /// <summary>
        /// 只有X轴情况下的修改Sql语句
        /// </summary>
        private void EditSqlXcol()
        {
            // With one x axis the source table is bound as it is: each grid row is keyed by its
            // x value in cell 0, and the edited column's name is that grid column's bound name.
            if (this.xcols.Count == 1)
            {
                foreach (Point p in this.listEditValue)
                {
                    // The bound property name, not dataCols, decides which column is set, and
                    // edits to columns outside allcols are skipped.
                    string setCol = this.Columns[p.Y].DataPropertyName;
                    if (!this.allcols.Contains(setCol))
                    {
                        continue;
                    }
                    string tempSql = "update " + this.p_table + " set  " +
                        setCol + "='"
                        + EscapeValue(Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.xcols[0] + "='"
                        + EscapeValue(Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, "")) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
            else if (this.xcols.Count == 2)
            {
                foreach (Point p in this.listEditValue)
                {
                    // Cell 0 holds both x values joined by the tag; for example, "1200-A" with tag
                    // "-" becomes "1200,A" and splits into 1200 and A. A value without the tag
                    // leaves one part, so arr[1] throws IndexOutOfRangeException.
                    string tempStr = Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, ",");
                    string[] arr = tempStr.Split(new char[] { ',' });
                    // Grid column 0 is the combined key, so grid column n maps to dataCols[n-1].
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[p.Y - 1] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.xcols[0] + "='" + EscapeValue(arr[0]) + "' and "
                        + this.xcols[1] + "='" + EscapeValue(arr[1]) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
        }

        /// <summary>
        /// 只有Y轴情况下的修改Sql语句
        /// </summary>
        private void EditSqlYcol()
        {
            if (this.ycols.Count == 1)
            {
                foreach (Point p in this.listEditValue)
                {
                    // With only y axes, each grid row stands for one data column (row index picks
                    // dataCols) and each column header carries the y value.
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[p.X] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.ycols[0] + "='" + EscapeValue(Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, "")) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
            else if (this.ycols.Count == 2)
            {
                foreach (Point p in this.listEditValue)
                {
                    // The header holds both y values joined by P_YTag and is split the same way as
                    // the x key in cell 0.
                    string tempStr = Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, ",");
                    string[] arr = tempStr.Split(new char[] { ',' });
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[p.X] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.ycols[0] + "='" + EscapeValue(arr[0]) + "' and "
                        + this.ycols[1] + "='" + EscapeValue(arr[1]) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
        }

        /// <summary>
        /// 对4中可能情况下的sql语句进行解析并修改
        /// </summary>
        private void EditSqlXcolYcol()
        {
            // With both axes, only dataCols[0] is ever set: the row's cell 0 gives the x key and
            // the column header gives the y key. Axis counts above two fall through every branch
            // and produce no statements.
            if (this.xcols.Count == 1 && this.ycols.Count == 1)
            {
                foreach (Point p in this.listEditValue)
                {
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[0] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.xcols[0] + "='" + EscapeValue(Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, "")) + "' and  "
                        + this.ycols[0] + "='" + EscapeValue(Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, "")) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
            else if (this.xcols.Count == 2 && this.ycols.Count == 1)
            {
                foreach (Point p in this.listEditValue)
                {
                    // Two x values come from cell 0 and one y value from the header.
                    string tempStr = Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, ",");
                    string[] arr = tempStr.Split(new char[] { ',' });
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[0] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.xcols[0] + "='" + EscapeValue(arr[0]) + "' and "
                        + this.xcols[1] + "='" + EscapeValue(arr[1]) + "' and "
                        + this.ycols[0] + "='" + EscapeValue(Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, "")) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
            else if (this.xcols.Count == 1 && this.ycols.Count == 2)
            {
                foreach (Point p in this.listEditValue)
                {
                    // Two y values come from the header and one x value from cell 0.
                    string tempStr = Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, ",");
                    string[] arr = tempStr.Split(new char[] { ',' });
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[0] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.ycols[0] + "='" + EscapeValue(arr[0]) + "' and "
                        + this.ycols[1] + "='" + EscapeValue(arr[1]) + "' and "
                        + this.xcols[0] + "='" + EscapeValue(Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, "")) + "'";
                    this.sqlEditList.Add(tempSql);
                }

            }
            else if (this.xcols.Count == 2 && this.ycols.Count == 2)
            {
                foreach (Point p in this.listEditValue)
                {
                    // Both keys are split: arr from the header for y and arr2 from cell 0 for x.
                    string tempStr = Convert.ToString(this.Columns[p.Y].HeaderText).Replace(p_yTag, ",");
                    string[] arr = tempStr.Split(new char[] { ',' });
                    string tempStr2 = Convert.ToString(this.Rows[p.X].Cells[0].Value).Replace(p_xTag, ",");
                    string[] arr2 = tempStr2.Split(new char[] { ',' });
                    string tempSql = "update " + this.p_table + " set  " + this.dataCols[0] + "='" + EscapeValue(this.Rows[p.X].Cells[p.Y].Value) + "' where "
                        + this.ycols[0] + "='" + EscapeValue(arr[0]) + "' and "
                        + this.ycols[1] + "='" + EscapeValue(arr[1]) + "' and "
                        + this.xcols[0] + "='" + EscapeValue(arr2[0]) + "' and "
                        + this.xcols[1] + "='" + EscapeValue(arr2[1]) + "'";
                    this.sqlEditList.Add(tempSql);
                }
            }
        }

        #endregion

        /// <summary>
        /// Handler type for ExecuteEvent, taking no arguments.
        /// </summary>
        public delegate void ExecuteHandle();
    }
}
