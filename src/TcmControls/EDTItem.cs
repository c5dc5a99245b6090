using System.Collections.Generic;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 动态表配置数据结构
    /// </summary>
    public sealed class EDTItem
    {
        /// <summary>
        /// 表名（公用）
        /// </summary>
        public string TableName { get { return this.tableName; } set { this.tableName = value; } }
        /// <summary>
        /// 显示样式（公用）
        /// </summary>
        public string ShowStyle { get { return this.showStyle; } set { this.showStyle = value; } }
        /// <summary>
        /// 表类型（公用）
        /// </summary>
        public string TableType { get { return this.tableType; } set { this.tableType = value; } }
        /// <summary>
        /// 不同表类型/显示样式要求的特有属性（公用）
        /// </summary>
        public Font FontStyle { get { return this.fontStyle; } set { this.fontStyle = value; } }
        /// <summary>
        /// 报警颜色
        /// </summary>
        public Color AlarmColor { get { return this.alarmColor; } set { this.alarmColor = value; } }
        /// <summary>
        /// 数据库配置数据结构
        /// </summary>
        public EDBItem DbItem { get { return this.dbItem; } set { this.dbItem = value; } }
        /// <summary>
        /// 动态表字段配置数据结构
        /// </summary>
        public List<ESItem> ListESItem { get { return this.listESItem; } set { this.listESItem = value; } }
        /// <summary>
        ///表名（公用）
        /// </summary>
        private string tableName;
        /// <summary>
        ///显示样式（公用）
        /// </summary>
        private string showStyle;
        /// <summary>
        ///表类型（公用）
        /// </summary>
        private string tableType;
        /// <summary>
        ///不同表类型/显示样式要求的特有属性（公用）
        /// </summary>
        private Font fontStyle;
        /// <summary>
        ///报警颜色
        /// </summary>
        private Color alarmColor;
        /// <summary>
        ///数据库配置数据结构
        /// </summary>
        private EDBItem dbItem;
        /// <summary>
        ///动态表字段配置数据结构
        /// </summary>
        private List<ESItem> listESItem;
    }
}
