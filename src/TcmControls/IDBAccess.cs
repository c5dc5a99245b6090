using System.Data;
using System.Collections.Generic;


namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// Contract the controls use to read plant tables; each call carries its own connection string,
    /// so one implementation can serve several databases.
    /// </summary>
    public interface IDBAccess
    {
        /// <summary>
        /// 绘图功能单元格总表数据信息查询
        /// </summary>
        /// <param name="tablename">表名 或  带条件的sql 语句</param>
        /// <param name="connectionstring">库连接字符串</param>
        /// <param name="style">控件类型</param>
        DataTable GetTableData(string tablename, string connectionstring, ShowStyle style);

        /// <summary>
        /// 获取表名  对应的  字段信息  
        /// </summary>
        /// <param name="tablename">表名</param>
        DataTable GetColumnInfo(string tablename, string connectionstring);

        /// <summary>
        /// 获取特定数据信息
        /// </summary>
        /// <param name="connectionstring">数据库连接字符串</param>
        /// <param name="sql">sql语句</param>
        /// <param name="style">状态</param>
        DataTable GetData(string connectionstring, string sql, ShowStyle style);

        /// <summary>
        /// 更新操作
        /// </summary>
        DataTable GetUpdateTableData(string sql, string connectionstring, ShowStyle style);

        /// <summary>
        /// 查询表名是否存在
        /// </summary>
        bool TableNameIsExist(string tablename, string connectionstring);

        /// <summary>
        /// 获取表名字典
        /// </summary>
        Dictionary<string, string> GetTableName(string connectionstring, string TableSchema);
    }
}
