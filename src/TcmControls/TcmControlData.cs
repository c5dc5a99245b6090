/*
 * Plain serializable data holders that describe how a tabbed form is built and bound: lists of
 * labels, multi-line text boxes and tab page names, and per-row field settings. ItemsData pairs a
 * header text with up to three Item slots. Each Item describes one text box: its position, the
 * table and column it maps to, validation range, read-only state and unit factor. The types hold
 * data only and run no logic of their own, so any order of setting properties is accepted.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.ComponentModel;
namespace Pribeto.ColdRolling.TcmControls
{
    [Serializable]
    public class LabelItem
    {
        /// <summary>
        /// NotifyParentProperty(true) tells the designer's property grid to refresh the owning
        /// property when this nested value changes.
        /// </summary>
        [NotifyParentProperty(true)]
        public List<Label> LabItem
        {
            get { return labitem; }
            set { labitem = value; }
        }
        /// <summary>
        /// The initializer makes the getter return an empty list rather than null until the setter
        /// replaces the whole list.
        /// </summary>
        private List<Label> labitem = new List<Label>();
    }
    [Serializable]
    public class TxtItems
    {
        [NotifyParentProperty(true)]//控制子属性值受否影响父属性 值，这应用与设计器页面

        public List<MultTextBox> TxtItem
        {
            get { return txtitem; }
            set { txtitem = value; }
        }

        /// <summary>
        /// As with the label list, this starts empty and is swapped wholesale by the setter rather
        /// than merged.
        /// </summary>
        private List<MultTextBox> txtitem = new List<MultTextBox>();
    }
    ///TabPage 控件名称
    [Serializable]
    public class TabPageName
    {

        [NotifyParentProperty(true)]
        public List<string> TabPageNameList
        {
            get { return tabPageNamelist; }
            set { tabPageNamelist = value; }


        }
        /// <summary>
        /// Holds names only; nothing here ties a name to an actual TabPage instance.
        /// </summary>
        private List<string> tabPageNamelist = new List<string>();
    }
    [Serializable]
    public class ItemsData
    {
        /// <summary>
        /// The three Item slots are filled by the constructors from left to right, so a later slot
        /// is set only when every earlier one is passed.
        /// </summary>
        private string labvalue;
        private Item txtvalue_s;
        private Item txtvalue_e;
        private Item txtvalue_x;


        /// <summary>
        /// tablel表头 名称
        /// </summary>
        [NotifyParentProperty(true)]
        public string LabText
        {
            get { return labvalue; }
            set { labvalue = value; }
        }
        //instance 80-110 
        [NotifyParentProperty(true)]
        public Item TxtValue_S
        {
            get { return txtvalue_s; }
            set { txtvalue_s = value; }
        }
        //current min 
        [NotifyParentProperty(true)]
        public Item TxtValue_E
        {
            get { return txtvalue_e; }
            set { txtvalue_e = value; }
        }

        //current max
        [NotifyParentProperty(true)]
        public Item TxtValue_X
        {
            get { return txtvalue_x; }
            set { txtvalue_x = value; }
        }
        //xml里没有任何data-item属性时，用此构造函数
        public ItemsData()
        {
            // The parameterless constructor sets the literal text "labvalue" instead of leaving
            // the label null, while all three Item slots stay null.
            this.labvalue = "labvalue";
        }
        //xml MinMax_Curr 表格 没有data Current max 属性时，用此构造函数
        public ItemsData(string labValue)
        {
            // Only the header text is set, so readers of TxtValue_S, TxtValue_E and TxtValue_X
            // must handle null.
            this.labvalue = labValue;
        }
        //xml Instance表格 没有data-item instance min 属性时，用此构造函数
        public ItemsData(string labValue, Item txtvalue_s)
        {
            this.labvalue = labValue;
            this.txtvalue_s = txtvalue_s;
        }
        //xml MinMax表 有data-item  min 属性时，用此构造函数
        public ItemsData(string labValue, Item txtvalue_s, Item txtvalue_e)
        {
            // Passing two items fills S and E and leaves X null; the four-argument overload is the
            // only one that sets X.
            this.labvalue = labValue;
            this.txtvalue_s = txtvalue_s;
            this.txtvalue_e = txtvalue_e;
        }
        //xml Instance表格 有data-item min,max 属性时，用此构造函数
        public ItemsData(string labValue, Item txtvalue_s, Item txtvalue_e, Item txtvalue_x)
        {
            this.labvalue = labValue;
            this.txtvalue_s = txtvalue_s;
            this.txtvalue_e = txtvalue_e;
            this.txtvalue_x = txtvalue_x;
        }
    }
    [Serializable]
    public class Item
    {
        /// <summary>
        /// Defaults to 1 because text box numbering is one-based, as the property comment below
        /// states.
        /// </summary>
        private int txtindex = 1;
        private int txtLenght;
        private string tableName;
        /// <summary>
        /// Also one-based, so a page querying two tables would use indexes 1 and 2 to tell their
        /// TableName values apart.
        /// </summary>
        private int tableIndex = 1;
        private string tableColumnName;
        private string viewColumnName;
        /// <summary>
        /// Verification is off by default, and the range defaults to 0 to 0.
        /// </summary>
        private bool isVerify = false;
        private float minValue = 0;
        private float maxValue = 0;
        private bool isReadonly = false;
        private string valueTpye = "";
        /// <summary>
        /// A factor of 1 means no unit conversion; by the formula on Factor, a raw value of 2.5
        /// with a factor of 1000 is stored as 2500.
        /// </summary>
        private double factor = 1;
        private string dataType;
        /// <summary>
        /// Without an access modifier this field is private; 0 is its default value.
        /// </summary>
        int maxLength = 0;
        [NotifyParentProperty(true)]
        /// <summary>
        /// txtbox 控件序号(从1开始)
        /// </summary>
        public int TxtIndex
        {
            get { return txtindex; }
            set { txtindex = value; }
        }

        [NotifyParentProperty(true)]
        /// <summary>
        /// 页面文本框文本长度
        /// </summary>
        public int TxtLenght
        {
            get { return txtLenght; }
            set { txtLenght = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        /// 数据表索引 (从1开始) 此索引 与表名称 相对应，在同一页面可能涉及到多个表查询，所以需要用 表索引 来指定表名称
        /// </summary>
        public int TableIndex
        {
            get { return tableIndex; }
            set { tableIndex = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        /// 数据库表名称
        /// </summary>
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        ///数据库表 列名称
        /// </summary>
        public string TableColumnName
        {
            get { return tableColumnName; }
            set { tableColumnName = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        /// dataview列名称
        /// </summary>
        public string ViewColumnName
        {
            get { return viewColumnName; }
            set { viewColumnName = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        ///文本框是否验证 
        /// </summary>
        public bool IsVerify
        {
            get { return isVerify; }
            set { isVerify = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        ///文本框值范围 最小值 
        /// </summary>
        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        ///文本框值范围 最大值 
        /// </summary>
        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        [NotifyParentProperty(true)]
        /// <summary>
        /// 文本框设置只读
        /// </summary>
        public bool IsReadOnly
        {
            get { return isReadonly; }
            set { isReadonly = value; }
        }


         [NotifyParentProperty(true)]
        /// <summary>
        ///文本框值类型 
        /// </summary>
        public string ValueTpye
        {
            get { return valueTpye; }
            set { valueTpye = value; }
        }

         [NotifyParentProperty(true)]
         /// <summary>
         /// 原始值*单位换算系数 = DataBase Value
         /// </summary>
         public double Factor
         {
             get { return factor; }
             set { factor = value; }
         }

        /// <summary>
        /// DataType and MaxLength are the only properties here without NotifyParentProperty, so the
        /// designer does not refresh the parent when they change.
        /// </summary>
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// 页面文本框最大允许输入个数
        /// </summary>
        [Category("MaxLength")]
        public int MaxLength
        {
            // Category("MaxLength") files this property under a property-grid category of that
            // name instead of the default group.
            get { return maxLength; }
            set { maxLength = value; }
        }
    }
}
