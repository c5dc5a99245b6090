namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 数据库配置数据结构
    /// </summary>
    public sealed class EDBItem
    {
        /// <summary>
        /// 数据库名
        /// </summary>
        public string Database { get { return this.database; } set { this.database = value; } }
        /// <summary>
        /// 数据库类型(目前有Oracle/SqlServer)
        /// </summary>
        public string DataType { get { return this.datatype; } set { this.datatype = value; } }
        /// <summary>
        /// 连接数据库的用户名
        /// </summary>
        public string Userid { get { return this.userid; } set { this.userid = value; } }
        /// <summary>
        /// 连接数据库的密码
        /// </summary>
        public string Password { get { return this.password; } set { this.password = value; } }
        /// <summary>
        /// 数据库被访问的ip地址
        /// </summary>
        public string Ipaddress { get { return this.ipaddress; } set { this.ipaddress = value; } }
        /// <summary>
        ///数据库名
        /// </summary>
        private string database;
        /// <summary>
        ///数据库类型(目前有Oracle/SqlServer)
        /// </summary>
        private string datatype;
        /// <summary>
        ///连接数据库的用户名
        /// </summary>
        private string userid;
        /// <summary>
        ///连接数据库的密码
        /// </summary>
        private string password;
        /// <summary>
        ///数据库被访问的ip地址
        /// </summary>
        private string ipaddress;
    }
}
