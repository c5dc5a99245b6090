/*
 * Reshapes a flat DataTable into the layout a ProcGridView asks for and binds the result as the
 * grid's DataSource. Execute takes the grid's column lists and format points, then ExecuteData
 * picks a layout from how many X and Y key columns there are. With no keys the table is kept, X
 * keys merge into a row label, Y keys transpose rows into columns, and both together pivot keyed
 * records into a matrix. Most layouts write their header text into row 0 of the working table
 * exdata, which ExeFinalData turns into column names before binding. Callers reach the class
 * through Instance, which hands out a new object on every access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    public class PpMag
    {
        private static PpMag _instance = null;
        private PpMag()
        {
            allCols = new List<String>();
            dataCols = new List<String>();
            xcols = new List<String>();
            ycols = new List<String>();
            data = new DataTable();
            exdata = new DataTable();
            p_xP = new Point(0, 0);
            p_yP = new Point(0, 0);

        }
        /// <summary>
        /// Each get builds a new PpMag and replaces _instance, so every caller starts with empty
        /// lists and tables. This matters because AllClear removes exdata's rows but not its
        /// columns, which a reused object would carry into the next layout.
        /// </summary>
        public static PpMag Instance
        {
            get {
                _instance = new PpMag();
                return _instance;
            }
        }
        private List<String> allCols;
        private List<String> xcols;
        private List<String> ycols;
        private List<String> dataCols;
        /// <summary>
        /// Source table passed to Execute; it is only read here, never changed.
        /// </summary>
        private DataTable data;
        /// <summary>
        /// Working table the layouts build: either a new shape with header text in row 0, or the
        /// source table itself when no reshaping applies.
        /// </summary>
        private DataTable exdata;
        private ProcGridView ppgrid;
        private Point p_xP;
        private Point p_yP;
        private void  AllClear()
        {
            allCols.Clear();
            dataCols.Clear();
            xcols.Clear();
            ycols.Clear();
            exdata.Clear();
            p_xP = new Point(0, 0);
            p_yP = new Point(0, 0);
        }
        public void Execute(ProcGridView ppgridview, System.Data.DataTable dataView)
        {
            if (ppgridview == null || dataView == null) return;
            
            ppgrid = ppgridview;
            data = dataView;
            // InitialData adopts the grid's own list objects, so AllClear must run before it; in
            // the other order it would empty the grid's lists.
            AllClear();
            InitialData();

            // With no data columns configured, the source table is bound as it is and no layout
            // runs.
            if (dataCols == null || dataCols.Count <= 0)
            {
                ppgridview.DataSource = dataView;
                return;
            }
            ExecuteData();
            ppgridview.RowHeadersVisible = false;
            // The two-key and pivot layouts write their header text into row 0, so ExeFinalData
            // turns that row into column names. A single X key leaves the source layout unchanged,
            // and so does a pivot with fewer rows than the matrix width, so those are bound as
            // they are.
            if (ycols.Count >= 1)
                ppgridview.DataSource = exdata == data ? exdata : ExeFinalData(exdata);
            else
            {
                if (xcols.Count <= 1)
                    ppgridview.DataSource = exdata;
                else
                {
                    ppgridview.DataSource = ExeFinalData(exdata);
                }
            }
        }
        private void InitialData()
        {
            allCols = ppgrid.Allcols;
            dataCols = ppgrid.DataCols;
            xcols = ppgrid.Xcols;
            ycols = ppgrid.Ycols;
            p_xP = ppgrid.P_XcolFormat;
            p_yP = ppgrid.P_YcolFormat;
        }

        /// <summary>
        /// Chooses a layout from the X and Y key counts. The helpers only have branches for counts
        /// of 1 or 2, so any other count leaves exdata unchanged.
        /// </summary>
        private void ExecuteData()
        {
            if (xcols.Count == 0 && ycols.Count == 0)
            {
                exdata = data;
                return;
            }
            if (xcols.Count > 0 && ycols.Count == 0)
            {
                ExeDataXcol();
                return;
            }
            if (xcols.Count == 0 && ycols.Count > 0)
            {
                ExeDataYcol();
                return;
            }
            if (xcols.Count > 0 && ycols.Count > 0)
            {
                ExeDataXcolYcol();
            }           
        }
        /// <summary>
        /// One X key keeps the source table. Two X keys merge source columns 0 and 1 into one label
        /// joined by P_XTag and shift the remaining columns left by one. For example, columns A, B,
        /// C, D with the row (a, b, 5, 6) give columns tag, C, D, a header row (tag, C, D) and the
        /// row (a+XTag+b, 5, 6).
        /// </summary>
        private void ExeDataXcol()
        {
            if (xcols.Count == 1)
                exdata = data;
            else if (xcols.Count == 2)
            {
                DataColumn dt = new DataColumn(); 
                dt.ColumnName = ppgrid.P_XYTag;
                exdata.Columns.Add(dt);
                // exdata gets allCols.Count - 1 columns, and the copy below writes source column j
                // into j - 1, so allCols needs at least as many entries as the source has columns.
                for (int i = 2; i < allCols.Count; i++)
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = allCols[i];
                    exdata.Columns.Add(dc);
                }     
            
                // Row 0 repeats the column names so ExeFinalData can turn it back into headers,
                // with the tag kept in cell 0.
                DataRow dr = exdata.NewRow();
                dr[0] = ppgrid.P_XYTag;
                for (int k = 1; k < exdata.Columns.Count; k++)
                {
                    dr[k] = exdata.Columns[k].ColumnName;
                }
                exdata.Rows.Add(dr);


                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataRow dataRow = exdata.NewRow();
                    dataRow[0] = Convert.ToString(data.Rows[i][0]) + ppgrid.P_XTag + Convert.ToString(data.Rows[i][1]);
                    for (int j = 2; j < data.Columns.Count; j++)
                    {
                        dataRow[j - 1] = data.Rows[i][j];
                    }
                    exdata.Rows.Add(dataRow);
                }
            }
        }
        /// <summary>
        /// Transposes the table: each source row becomes a column named from its first cell, and
        /// each source column becomes a row. Column names must be unique in a DataTable, so two
        /// source rows with the same first cell make Columns.Add throw DuplicateNameException.
        /// </summary>
        private void ExeDataYcol()
        {
            if (ycols.Count == 1)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = Convert.ToString(data.Rows[i][0]);
                    exdata.Columns.Add(dc);
                }
                // Source column 0 is copied too, so row 0 holds the key values that ExeFinalData
                // makes into headers. For example, rows (k1, 5, 6) and (k2, 7, 8) give rows (k1,
                // k2), (5, 7) and (6, 8).
                for (int i = 0; i < data.Columns.Count; i++)
                {
                    DataRow dataRow = exdata.NewRow();
                    for (int j = 0; j < data.Rows.Count; j++)
                    {
                        dataRow[j] = data.Rows[j][i];
                    }
                    exdata.Rows.Add(dataRow);
                }
            }
            else if (ycols.Count == 2)
            {
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = Convert.ToString(data.Rows[i][0]);
                    exdata.Columns.Add(dc);
                }
                // With two Y keys the header row joins columns 0 and 1 with P_YTag, so (k1, s1, 5)
                // gives k1+YTag+s1. ExeFinalData later renames the columns to these joined labels,
                // but the names taken from column 0 alone must still be distinct.
                DataRow drY = exdata.NewRow();
                for (int i = 0; i < data.Rows.Count; i++)
                {
                    drY[i] = Convert.ToString(data.Rows[i][0]) + ppgrid.P_YTag + Convert.ToString(data.Rows[i][1]);
                }
                exdata.Rows.Add(drY);

                // Value rows start at source column 2 because columns 0 and 1 already went into
                // the header row.
                for (int i = 2; i < data.Columns.Count; i++)
                {
                    DataRow dataRow = exdata.NewRow();
                    for (int j = 0; j < data.Rows.Count; j++)
                    {
                        dataRow[j] = data.Rows[j][i];
                    }
                    exdata.Rows.Add(dataRow);
                }
            }
        }
        /// <summary>
        /// Pivots (row key, column key, value) records into a matrix whose width is P_XcolFormat.Y.
        /// Records are read by position: each run of xFCol consecutive rows fills one matrix row,
        /// and the row label comes from the first record of the run. Column headers come only from
        /// the first run, so the source rows must already be grouped and ordered that way. The four
        /// branches differ only in which source columns hold the keys and the value.
        /// </summary>
        private void ExeDataXcolYcol()
        {
            if (xcols.Count == 1 && ycols.Count == 1)
            {
                DataColumn dt = new DataColumn();
                dt.ColumnName = ppgrid.P_XYTag;
                exdata.Columns.Add(dt);
                // The width must be positive, because the row count below is found with % and / by
                // it.
                int xFCol = ppgrid.P_XcolFormat.Y;
                int rowsCount = data.Rows.Count;
                if (rowsCount >= xFCol)
                {
                    // Columns are named from column 1 of the first run, so a repeated column key
                    // there makes Columns.Add throw DuplicateNameException.
                    for (int i = 0; i < xFCol; i++)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = Convert.ToString(data.Rows[i][1]);
                        exdata.Columns.Add(dc);
                    }
                    int exdataRowCount;
                    // Rounds up so a partial final run still gets a row. For example, 7 records at
                    // width 3 give 7 / 3 + 1 = 3 rows, while 6 records give 2.
                    if (rowsCount % xFCol == 0)
                        exdataRowCount = rowsCount / xFCol;
                    else
                        exdataRowCount = rowsCount / xFCol + 1;
                    
                    DataRow drX = exdata.NewRow();
                    drX[0] = ppgrid.P_XYTag;
                    for (int i = 1; i < xFCol+1; i++)
                    {
                        drX[i] = data.Rows[i - 1][1];
                    }
                    exdata.Rows.Add(drX);

                    
                    for (int i = 1; i < exdataRowCount + 1; i++)
                    {
                        DataRow drXB = exdata.NewRow();
                        // The row key is taken from the first source row of each block, index
                        // (i-1)*xFCol, which a short final block also holds. For example, 7 rows
                        // at width 3 give indices 0, 3 and 6.
                        drXB[0] = data.Rows[(i - 1) * xFCol][0];
                        exdata.Rows.Add(drXB);
                    }
                    
                    
                    // j cycles from 0 to xFCol - 1, the same as i % xFCol, and k is the run index;
                    // the +1 offsets skip the header row and the label column. For example, at
                    // width 3 record 4 lands in exdata row 2, column 2. Cells in a short final run
                    // that get no record stay DBNull.
                    int j = 0;
                    int k = 0;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        if (j == xFCol) j = 0;
                        k = i / xFCol;
                        exdata.Rows[k + 1][j + 1] = data.Rows[i][2];
                        j++;
                    }
                }
                else
                {
                    exdata = data;
                }
            }
            else if (xcols.Count == 1 && ycols.Count == 2)
            {
                // Same pivot with two column keys: headers join source columns 1 and 2 with
                // P_YTag, and the value comes from column 3.
                DataColumn dt = new DataColumn();
                dt.ColumnName = ppgrid.P_XYTag;
                exdata.Columns.Add(dt);
                int xFCol = ppgrid.P_XcolFormat.Y;
                int rowsCount = data.Rows.Count;
                if (rowsCount >= xFCol)
                {
                    for (int i = 0; i < xFCol; i++)
                    {
                        DataColumn dc = new DataColumn();
                        // Columns are named from column 1 alone, so these names must be distinct
                        // even though ExeFinalData later replaces them with the joined labels from
                        // row 0.
                        dc.ColumnName = Convert.ToString(data.Rows[i][1]);
                        exdata.Columns.Add(dc);
                    }
                    int exdataRowCount;
                    if (rowsCount % xFCol == 0)
                        exdataRowCount = rowsCount / xFCol;
                    else
                        exdataRowCount = rowsCount / xFCol + 1;
                    
                    DataRow drX = exdata.NewRow();
                    drX[0] = ppgrid.P_XYTag;
                    for (int i = 1; i < xFCol+1; i++)
                    {
                        drX[i] = data.Rows[i - 1][1] + ppgrid.P_YTag + data.Rows[i - 1][2];
                    }
                    exdata.Rows.Add(drX);
                    for (int i = 1; i < exdataRowCount + 1; i++)
                    {
                        DataRow drXB = exdata.NewRow();
                        drXB[0] = data.Rows[(i - 1) * xFCol][0];
                        exdata.Rows.Add(drXB);
                    }
                    

                    int j = 0;
                    int k = 0;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        if (j == xFCol) j = 0;
                        k = i / xFCol;
                        exdata.Rows[k + 1][j + 1] = data.Rows[i][3];
                        j++;
                    }
                }
                else
                {
                    exdata = data;
                }
            }
            else if (xcols.Count == 2 && ycols.Count == 1)
            {
                // Two row keys and one column key: the label joins columns 0 and 1 with P_XTag,
                // headers come from column 2 and the value from column 3.
                DataColumn dt = new DataColumn();
                dt.ColumnName = ppgrid.P_XYTag;
                exdata.Columns.Add(dt);
                int xFCol = ppgrid.P_XcolFormat.Y;
                int rowsCount = data.Rows.Count;
                if (rowsCount >= xFCol)
                {
                    for (int i = 0; i < xFCol; i++)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = Convert.ToString(data.Rows[i][2]);
                        exdata.Columns.Add(dc);
                    }
                    int exdataRowCount;
                    if (rowsCount % xFCol == 0)
                        exdataRowCount = rowsCount / xFCol;
                    else
                        exdataRowCount = rowsCount / xFCol + 1;
                    
                    DataRow drX = exdata.NewRow();
                    drX[0] = ppgrid.P_XYTag;
                    for (int i = 1; i < xFCol+1; i++)
                    {
                        drX[i] = data.Rows[i - 1][2];
                    }
                    exdata.Rows.Add(drX);
                    for (int i = 1; i < exdataRowCount + 1; i++)
                    {
                        DataRow drXB = exdata.NewRow();
                        drXB[0] = data.Rows[(i - 1) * xFCol][0] + ppgrid.P_XTag + data.Rows[(i - 1) * xFCol][1];
                        exdata.Rows.Add(drXB);
                    }
                    

                    int j = 0;
                    int k = 0;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        if (j == xFCol) j = 0;
                        k = i / xFCol;
                        exdata.Rows[k + 1][j + 1] = data.Rows[i][3];
                        j++;
                    }
                }
                else
                {
                    exdata = data;
                }
            }
            else if (xcols.Count == 2 && ycols.Count == 2)
            {
                // Both keys doubled: labels join columns 0 and 1 with P_XTag, headers join columns
                // 2 and 3 with P_YTag, and the value comes from column 4. The loops count from 0
                // here, with the same result as the 1-based loops above.
                DataColumn dt = new DataColumn();
                dt.ColumnName = ppgrid.P_XYTag;
                exdata.Columns.Add(dt);
                int xFCol = ppgrid.P_XcolFormat.Y;
                int rowsCount = data.Rows.Count;
                if (rowsCount >= xFCol)
                {
                    for (int i = 0; i < xFCol; i++)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = Convert.ToString(data.Rows[i][2]);
                        exdata.Columns.Add(dc);
                    }
                    int exdataRowCount;
                    if (rowsCount % xFCol == 0)
                        exdataRowCount = rowsCount / xFCol;
                    else
                        exdataRowCount = rowsCount / xFCol + 1;                    

                    DataRow drX = exdata.NewRow();
                    drX[0] = ppgrid.P_XYTag;
                    for (int i = 0; i < xFCol; i++)
                    {
                        drX[i + 1] = data.Rows[i][2] + ppgrid.P_YTag + data.Rows[i][3];
                    }
                    exdata.Rows.Add(drX);
                    for (int i = 0; i < exdataRowCount; i++)
                    {
                        DataRow drXB = exdata.NewRow();
                        drXB[0] = data.Rows[i * xFCol][0] + ppgrid.P_XTag + data.Rows[i * xFCol][1];
                        exdata.Rows.Add(drXB);
                    }
                    

                    int j = 0;
                    int k = 0;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        if (j == xFCol) j = 0;
                        k = i / xFCol;
                        exdata.Rows[k + 1][j + 1] = data.Rows[i][4];
                        j++;
                    }
                }
                else
                {
                    exdata = data;
                }
            }
        }
        /// <summary>
        /// Turns row 0 into column names and copies the remaining rows by position into a new
        /// table, so the result has one row fewer than its input. A table with no rows gives a
        /// schema-only copy through Clone, and null gives an empty table. The cells of row 0 must
        /// be distinct as text, since they become column names.
        /// </summary>
        private DataTable ExeFinalData(DataTable dt)
        {
            if (dt == null) return new DataTable();
            DataTable dtFinal = new DataTable();
            if (dt.Rows.Count >= 1)
            {
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    DataColumn dc = new DataColumn();
                    dc.ColumnName = Convert.ToString(dt.Rows[0][i]);
                    dtFinal.Columns.Add(dc);
                }
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    DataRow dataRow = dtFinal.NewRow();
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        dataRow[j] = dt.Rows[i][j];
                    }
                    dtFinal.Rows.Add(dataRow);
                }
            }
            else
            {
                dtFinal = dt.Clone();
            }
            return dtFinal;
        }
    }
}
