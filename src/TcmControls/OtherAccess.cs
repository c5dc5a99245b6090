/*
 * Serves as the IDBAccess for database types the factory does not recognise: every member returns
 * an empty result, and TableNameIsExist answers true. The first five members are virtual so a
 * subclass can override them; GetTableName is not.
 */
using System.Collections.Generic;
using System.Data;

namespace Pribeto.ColdRolling.TcmControls
{
    public class OtherAccess : IDBAccess
    {
        #region IDBAccess 成员

        public virtual  DataTable GetColumnInfo(string tablename, string connectionstring)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public virtual  DataTable GetTableData(string recordset, string connectionstring, ShowStyle style)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public virtual DataTable GetData(string connectionstring, string sql, ShowStyle style)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public virtual DataTable GetUpdateTableData(string sql, string connectionstring, ShowStyle style)
        {
            DataTable dt = new DataTable();
            return dt;
        }

        public virtual bool TableNameIsExist(string tablename, string connectionstring)
        {
            // Reports every name as existing, so a caller that checks before reading goes on and
            // gets an empty table.
            return true;
        }

        #endregion

        #region IDBAccess 成员


        public Dictionary<string, string> GetTableName(string connectionstring, string tableschema)
        {
            Dictionary<string, string> tables = new Dictionary<string, string>();
            return tables;
        }
        #endregion
    }
}
