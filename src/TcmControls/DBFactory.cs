/*
 * Picks which IDBAccess implementation to build from a database type name, so callers work only
 * through that interface.
 */
namespace Pribeto.ColdRolling.TcmControls
{
    public class DBFactory
    {
        /// <summary>
        /// 实例化一个DBAccess
        /// </summary>
        /// <param name="dbType"></param>
        /// <returns></returns>
        public static IDBAccess CreateAccess(string dbType)
        {
            // The match is exact and case-sensitive, so "db2", "oracle" or null all fall through
            // to OtherAccess.
            if (dbType == "DB2")
                return new DB2Access();
            else if (dbType == "Oracle")
            {
                return new OracleAccess();
            }
            else
            {
                return new OtherAccess();
            }
        }
    }
}
