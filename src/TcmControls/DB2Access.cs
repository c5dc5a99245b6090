/*
 * Reads DB2 catalog data and table contents through DB2Utility's OleDb readers and returns them as
 * DataTables or a name dictionary. The private GetData copies a reader's column names and rows
 * into a new DataTable, and the public table-returning methods then pass that through
 * Model.TransFormDataTable with the caller's ShowStyle. GetUpdateTableData runs a statement and
 * then reloads the table named by Model.SplitSQL, so it returns the contents after the change.
 * Catalog lookups query SYSIBM.TABLES and syscat.columns with the name uppercased.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Pribeto.ColdRolling.TcmControls
{
    public class DB2Access:IDBAccess
    {
        /// <summary>
        /// Created on the first access to Instance and reused afterwards.
        /// </summary>
        private static DB2Access instance;
        public static DB2Access Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DB2Access();
                }
                return instance;
            }
        }



        public DataTable GetTableData(string tablename, string connectionstring,ShowStyle style)
        {
            // The table name is uppercased and concatenated into the query text; FETCH FIRST 1000
            // ROWS ONLY caps the result at 1000 rows however large the table is.
            string query = "select * from "+tablename.ToUpper()+" fetch first 1000 rows only";
            DataTable data = GetData(connectionstring, query);
            data = Model.TransFormDataTable(data, style);
            return data;
        }



        public DataTable GetColumnInfo(string tablename, string connectionstring)
        { 
            string sql="select distinct(colname),typename,nulls,keyseq from syscat.columns where tabname=?";
            // OleDb binds parameters by position to the ? markers, so the parameter name plays no
            // part in matching.
            DataTable data = GetData(connectionstring, sql, new System.Data.OleDb.OleDbParameter("tabname", tablename.ToUpper()));
            return data;
        }

        /// <summary>
        /// A null reader yields an empty table with no columns. Otherwise columns are added by name
        /// only, in reader order, and each row copies values by ordinal.
        /// </summary>
        private DataTable GetData(string connectionstring, string sql, params System.Data.OleDb.OleDbParameter[] parameters)
        {
            DataTable data = new DataTable();
            using (System.Data.OleDb.OleDbDataReader reader = DB2Utility.Instance.ExecuteReader(connectionstring, CommandType.Text, sql, parameters))
            {
                if (reader != null)
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        DataColumn dc = new DataColumn();
                        dc.ColumnName = reader.GetName(i);
                        data.Columns.Add(dc);
                    }

                    while (reader.Read())
                    {
                        DataRow row = data.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            row[i] = reader[i];
                        }
                        data.Rows.Add(row);
                    }

                }
            }
            return data;
        }


        public DataTable GetData(string connectionstring, string sql, ShowStyle style)
        {
            // With two arguments this resolves to the private overload with an empty parameter
            // array, not back to this method.
            DataTable data=GetData(connectionstring, sql);
               data= Model.TransFormDataTable(data, style);
            return data;
        }

        public DataTable GetUpdateTableData(string sql, string connectionstring, ShowStyle style)
        {
            // Runs before the reload so the returned rows reflect the statement's effect.
            DB2Utility.Instance.ExecuteNonQuery(connectionstring, CommandType.Text, sql);
            // The text returned by Model.SplitSQL is used as the table name passed to
            // GetTableData.
            string str=Model.SplitSQL(sql);
            DataTable data = GetTableData(str, connectionstring, style);
            return data;
        }


        public bool TableNameIsExist(string tablename, string connectionstring)
        {
            string sql = "select table_name from SYSIBM.TABLES where table_name=?";
            using (System.Data.OleDb.OleDbDataReader reader = DB2Utility.Instance.ExecuteReader(connectionstring, CommandType.Text, sql, new System.Data.OleDb.OleDbParameter("table_name", tablename.ToUpper())))
            {
                if (reader != null)
                {
                    // Returns true at the first matching row; no rows or a null reader fall
                    // through to false.
                    while (reader.Read())
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 根据用户获取其所有表名和视名及类型
        /// </summary>
        public Dictionary<string,string> GetTableName(string connectionstring,string TableSchema)
        {

            string sql = "select TABLE_NAME from SYSIBM.TABLES where TABLE_SCHEMA=? and table_type='BASE TABLE' order by  TABLE_NAME asc";
            string sqlview = "select TABLE_NAME from SYSIBM.TABLES where TABLE_SCHEMA=? and table_type='VIEW' order by  TABLE_NAME asc";
            // Keys are object names; the value is "T" for base tables and "V" for views.
            Dictionary<string, string> Data = new Dictionary<string,string>() ;
            try
            {
                
                using (System.Data.OleDb.OleDbDataReader reader = DB2Utility.Instance.ExecuteReader(connectionstring, CommandType.Text, sql, new System.Data.OleDb.OleDbParameter("table_schema", TableSchema.ToUpper())))
               {
                   if (reader != null)
                   {
                       while (reader.Read())
                       {
                           for (int i = 0; i < reader.FieldCount; i++)
                           {
                               // The ContainsKey check skips repeated names, and because tables
                               // are read first, a name already stored as "T" is not replaced
                               // during the view pass.
                               if(!Data.ContainsKey(reader[i].ToString()))
                                   Data.Add(reader[i].ToString(), "T");
                           }
                       }

                   }
               }
               using (System.Data.OleDb.OleDbDataReader reader = DB2Utility.Instance.ExecuteReader(connectionstring, CommandType.Text, sqlview, new System.Data.OleDb.OleDbParameter("table_schema", TableSchema.ToUpper())))
               {
                   if (reader != null)
                   {
                       while (reader.Read())
                       {
                           for (int i = 0; i < reader.FieldCount; i++)
                           {
                               if (!Data.ContainsKey(reader[i].ToString()))
                                   Data.Add(reader[i].ToString(), "V");
                           }
                       }

                   }
               }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box and the method still returns the
                // dictionary with whatever was collected before the error, possibly nothing.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return Data;
        }
    }
}
