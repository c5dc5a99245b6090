/*
 * Runs OleDb commands through a lazily created shared instance. ExecuteNonQuery opens and closes
 * its own connection around a single command. ExecuteReader hands back a reader that owns its
 * connection, so the caller must close that reader to close the connection.
 */
using System.Data;
using System.Data.OleDb;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// DB2数据库访问(OleDb)
    /// </summary>
    public class DB2Utility
    {
        private static DB2Utility instance;
        public static DB2Utility Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DB2Utility();
                }
                return instance;
            }
        }

        /// <summary>
        /// 更新非查询
        /// </summary>
        public int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText)
        {
            // The using block disposes the connection on every path, including when the command
            // throws; the return value is the affected-row count the provider reports.
            using (OleDbConnection conn = new OleDbConnection(connectionString))
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandType = cmdType;
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                // A freshly built connection is always closed, so Open always runs here.
                if (conn.State == ConnectionState.Closed)
                    conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行只读查询，参数按顺序添加
        /// </summary>
        public OleDbDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] parameters)
        {
            OleDbConnection conn = new OleDbConnection(connectionString);
            try
            {
                OleDbCommand cmd = new OleDbCommand();
                cmd.CommandType = cmdType;
                cmd.CommandText = cmdText;
                cmd.Connection = conn;
                foreach (OleDbParameter parameter in parameters)
                    cmd.Parameters.Add(parameter);
                if (conn.State != ConnectionState.Open)
                    conn.Open();
                // With CloseConnection, closing or disposing the reader also closes the connection
                // that was left open for it.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Until a reader is returned, nothing else owns the connection, so a failure
                // closes it here and the bare throw keeps the original stack trace.
                conn.Close();
                throw;
            }
        }
    }
}
