/*
 * Reads and writes an Oracle database through System.Data.OracleClient, taking the connection
 * string on every call rather than keeping one. ExecuteReader feeds the private GetData, which
 * copies a reader into an untyped DataTable. GetColumnInfo, GetTableData and the public GetData
 * build SQL text and run it through that path. The public GetData and GetTableData then pass the
 * table to Model.TransFormDataTable with a ShowStyle. GetUpdateTableData runs a statement, then
 * reloads the table whose name Model.SplitSQL returns. Table and owner names are upper-cased, and
 * inside quoted literals their single quotes are doubled.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Collections.Generic;

namespace Pribeto.ColdRolling.TcmControls
{
    public class OracleAccess : IDBAccess
    {

        /// <summary>
        /// 更新非查询
        /// </summary>
        /// <param name="connectionstring"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public int ExecuteNonQuery(string connectionstring ,CommandType cmdType, string cmdText)
        {
            // Each call opens its own connection and releases it before returning, whether the
            // command succeeds or throws.
            using (OracleConnection conn = new OracleConnection(connectionstring))
            {
                try
                {
                    OracleCommand cmd = new OracleCommand();
                    cmd.CommandType = cmdType;
                    cmd.CommandText = cmdText;
                    cmd.Connection = conn;
                    // A newly constructed connection is closed, so this always opens it.
                    if (conn.State == ConnectionState.Closed)
                        conn.Open();
                    return cmd.ExecuteNonQuery();
                }
                catch
                {
                    throw;
                }
                finally
                {
                    conn.Close();
                    conn.Dispose();
                }
            }
        }


        /// <summary>
        /// 执行只读查询
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public OracleDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText)
        {
          
            // The connection is not disposed here because the returned reader owns it:
            // CommandBehavior.CloseConnection closes it when the reader is closed or disposed, so
            // callers must dispose the reader.
            OracleConnection conn = new OracleConnection(connectionString);
            try
            {
                OracleCommand cmd = new OracleCommand();
                cmd.CommandType = cmdType;
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // If opening or executing fails, no reader exists to close the connection, so it
                // is closed here before the exception is rethrown.
                conn.Close(); 
                throw;
            }
        }

        /// <summary>
        /// 获取一个datatable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public DataTable GetData(string connectionstring, string sql, ShowStyle style)
        {
            // Raw rows are loaded first, then Model.TransFormDataTable reshapes them for the given
            // style, and its result is what the caller gets.
            DataTable datatable = this.GetData(connectionstring, sql);
            datatable = Model.TransFormDataTable(datatable,style);
            return datatable;
        }
        /// <summary>
        /// 获取一个datatable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        private DataTable GetData(string connectionstring, string sql)
        {
            // Columns are created with names only, so they take DataColumn's default string type.
            DataTable datatable = new DataTable();
            // When the using block ends, disposing the reader also closes the connection that
            // ExecuteReader opened.
            using (OracleDataReader dr = this.ExecuteReader(connectionstring, CommandType.Text, sql))
            {
                //添加列信息
                for (int index = 0; index < dr.FieldCount; index++)
                {
                    DataColumn column = new DataColumn();
                    column.ColumnName = dr.GetName(index);
                    datatable.Columns.Add(column);
                }
                while (dr.Read())
                {
                    DataRow row = datatable.NewRow();
                    for (int index = 0; index < dr.FieldCount; index++)
                    {
                        // Values are copied by ordinal, so the column order follows the SELECT
                        // list; a repeated column name would already have thrown in Columns.Add.
                        row[index] = dr[index];
                    }
                    datatable.Rows.Add(row);
                }
            }
            return datatable;
        }
        /// <summary>
        /// 根据表名获取表结构
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <returns></returns>
        public DataTable GetColumnInfo(string tablename, string connectionstring)
        {
            // The result columns are COLUMN_NAME, DATA_TYPE and NULLABLE, in that order; the
            // ordinals 0 and 3 below rely on it.
            string columnSql = "select COLUMN_NAME,DATA_TYPE, NUllABLE from user_tab_cols where table_name='"
              + tablename.ToUpper().Replace("'", "''") + "'";
            // Lists the table's primary key columns together with each one's POSITION within the
            // key.
            string keySql = "select  col.COLUMN_NAME, col.POSITION from user_constraints con,  user_cons_columns col where con.CONSTRAINT_NAME=col.CONSTRAINT_NAME and con.CONSTRAINT_TYPE='P' and col.table_name='" + tablename.ToUpper().Replace("'", "''") + "' ";
            DataTable dt = GetData(connectionstring, columnSql);
            DataTable keys = GetData(connectionstring, keySql);
            // The added fourth column holds the key position and stays DBNull for non-key columns;
            // for a key (ID, SEQ), ID gets 1 and SEQ gets 2.
            DataColumn column = new DataColumn();
            column.ColumnName = "KEYQE";
            dt.Columns.Add(column);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < keys.Rows.Count; j++)
                {
                    // Both sides come from GetData's string columns, so Equals compares column
                    // names as strings.
                    if(dt.Rows[i][0].Equals(keys.Rows[j][0]))
                    {
                        dt.Rows[i][3] = keys.Rows[j][1];
                    }
                }
              
            }
            return dt;
        }
       /// <summary>
       /// 根据表名获取表数据
       /// </summary>
       /// <param name="tablename"></param>
       /// <returns></returns>
        public DataTable GetTableData(string tablename, string connectionstring, ShowStyle style)
        {
            // The name is only upper-cased and is inserted unquoted, so an owner prefix such as
            // OWNER.TABLE is accepted as well as a bare name.
            string sqlstr = "select * from " + tablename.ToUpper();
            DataTable dt = this.GetData(connectionstring,sqlstr);
            dt = Model.TransFormDataTable(dt, style);
            return dt;
           
        }

       /// <summary>
       /// 执行更新语句 并返回 数据表
       /// </summary>
       /// <param name="sql"></param>
       /// <returns></returns>
        public DataTable GetUpdateTableData(string sql,string connectionstring,ShowStyle style)
        {
            // The row count is ignored; the table is then read again on a new connection, so the
            // caller gets the whole table after the change.
            this.ExecuteNonQuery(connectionstring, CommandType.Text, sql);
            // If SplitSQL or the reload throws, the statement above has already executed.
            string tablename = Model.SplitSQL(sql);
            DataTable dt = GetTableData(tablename,connectionstring,style);
            return dt;
        }

        /// <summary>
        /// 判断表名是否存在
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public bool TableNameIsExist(string tablename,string connectionstring)
        {
            string sqlstr = "select TABLE_NAME from user_tables where table_name='" + tablename.ToUpper().Replace("'", "''") + "'";
            using (OracleDataReader dr = this.ExecuteReader(connectionstring, CommandType.Text, sqlstr))
            {
                // Returns on the first row; leaving the using disposes the reader, and so its
                // connection, even on this early return.
                while (dr.Read())
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// 根据连接字符得到表名
        /// </summary>
        /// <param name="connectionstring"></param>
        /// <returns></returns>
        public Dictionary<string,string> GetTableName(string connectionstring,string tableschema)
        {
            // Maps each name to "T" for a table or "V" for a view.
            Dictionary<string, string> tables = new Dictionary<string, string>();
            string sqlstr = "select table_name from all_tables where owner='" + tableschema.ToUpper().Replace("'", "''") + "'";
            string sqlview = "select VIEW_NAME from ALL_VIEWS where OWNER='" + tableschema.ToUpper().Replace("'", "''") + "'";
            using (OracleDataReader dr = this.ExecuteReader(connectionstring, CommandType.Text, sqlstr))
            {
               
                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {   
                        // The ContainsKey check skips repeated names so that Add never throws, and
                        // the loop over FieldCount reads the single selected column.
                        if(!tables.ContainsKey(dr[i].ToString()))
                        tables.Add(dr[i].ToString(), "T");
                        
                    }

                }
            }
            // Views are read after tables, so if a table and a view had the same name, the table's
            // "T" entry would be kept.
            using (OracleDataReader dr = this.ExecuteReader(connectionstring, CommandType.Text, sqlview))
            {

                while (dr.Read())
                {
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        if (!tables.ContainsKey(dr[i].ToString()))
                            tables.Add(dr[i].ToString(), "V");

                    }

                }
            }
            return tables;
        }
    }
}
