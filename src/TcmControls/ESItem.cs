namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 动态表每个字段特有属性数据结构
    /// </summary>
    public sealed class ESItem
    {
        /// <summary>
        /// 每个字段名称（公用）
        /// </summary>
        public string TableStringName { get { return this.tableStringName; } set { this.tableStringName = value; } }
        /// <summary>
        /// 在页面上显示的每个字段的描述（公用）
        /// </summary>
        public string ShowName { get { return this.showName; } set { this.showName = value; } }
        /// <summary>
        /// 在页面上显示的每个字段的内容（公用）
        /// </summary>
        public string ShowValue { get { return this.showValue; } set { this.showValue = value; } }
        /// <summary>
        /// 每个字段的位数（公用）
        /// </summary>
        public string ColumnSize { get { return this.columnSize; } set { this.columnSize = value; } }
        /// <summary>
        /// 每个字段的类型（公用）
        /// </summary>
        public string StringType { get { return this.stringtype; } set { this.stringtype = value; } }
        /// <summary>
        /// 每个字段的位置（公用）
        /// </summary>
        public string Location { get { return this.location; } set { this.location = value; } }
        /// <summary>
        /// 单元格上限值，当单元格值大于该值，其单元格颜色为红色，否则为白色（红色代表报警信息）
        /// </summary>
        public string ULimt { get { return this.uLimt; } set { this.uLimt = value; } }
        /// <summary>
        /// 单元格下限值，当单元格值小于该值，其单元格颜色为黄色，否则为白色（黄色代表注意信息）
        /// </summary>
        public string DLimt { get { return this.dLimt; } set { this.dLimt = value; } }
        /// <summary>
        /// 传递查询字段与数据库相同名字的关键值或所有相关信息联合起的关键值（单元格弹出小表用到）
        /// </summary>
        public string KeyValue { get { return this.keyValue; } set { this.keyValue = value; } }
        /// <summary>
        /// 以上关键值如果为空的显示，如果全部都为空，则不弹出小表
        /// </summary>
        public string NullValue { get { return this.nullValue; } set { this.nullValue = value; } }
        /// <summary>
        ///每个字段名称（公用）
        /// </summary>
        private string tableStringName;
        /// <summary>
        ///在页面上显示的每个字段的描述（公用）
        /// </summary>
        private string showName;
        /// <summary>
        ///在页面上显示的每个字段的内容（公用）
        /// </summary>
        private string showValue;
        /// <summary>
        ///每个字段的位数（公用）
        /// </summary>
        private string columnSize;
        /// <summary>
        ///每个字段的类型（公用）
        /// </summary>
        private string stringtype;
        /// <summary>
        ///每个字段的位置（公用）
        /// </summary>
        private string location;
        /// <summary>
        ///单元格上限值，当单元格值大于该值，其单元格颜色为红色，否则为白色（红色代表报警信息）
        /// </summary>
        private string uLimt;
        /// <summary>
        ///单元格下限值，当单元格值小于该值，其单元格颜色为黄色，否则为白色（黄色代表注意信息）
        /// </summary>
        private string dLimt;
        /// <summary>
        ///传递查询字段与数据库相同名字的关键值或所有相关信息联合起的关键值（单元格弹出小表用到）
        /// </summary>
        private string keyValue;
        /// <summary>
        ///以上关键值如果为空的显示，如果全部都为空，则不弹出小表
        /// </summary>
        private string nullValue;
    }
}
