/*
 * A WinForms text box that carries an Item describing one editable setting and mirrors that Item's
 * fields in its own designer-visible properties. Assigning ItemValue stores the Item and at once
 * runs SettingItemsData, which copies the Item's index, table and column names, range, flags,
 * factor, data type and any nonzero MaxLength onto the control. The control's own fields and the
 * Item can then drift apart, because the property setters write only the local fields and never
 * the Item. Subscribers to settingItemsDataEvent share one delegate, which the constructor seeds
 * with the control's own copy handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControls
{
    public class MultTextBox : TextBox
    {
        /// <summary>
        /// Backing delegate for settingItemsDataEvent; it holds the control's own handler from
        /// construction onward, plus any handlers added later.
        /// </summary>
        private SettingHandler settingItemsDataHandler;
        private Item itemValue = new Item();
        private int txtindex;
        private int tableIndex;
        private String tableName;
        private String tableColumnName;
        private String viewColumnName;
        private float minValue;
        private float maxValue;

        public event SettingHandler settingItemsDataEvent
        {
            // Synchronized accessors lock while delegates are combined or removed, so concurrent
            // subscriptions do not overwrite each other.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { settingItemsDataHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { settingItemsDataHandler -= value; }
        }
        /// <summary>
        /// The Category attribute places this property under the given group name in the designer's
        /// property grid.
        /// </summary>
        [System.ComponentModel.Category("itemValue")]
        public Item ItemValue
        {
            get 
            {
                if (itemValue == null)
                {
                    itemValue = new Item();

                }
                return itemValue;   //get语句块，在get语句块中，用 return 关键字返回该字段。 
            }
            set 
            {
                // Assigning null stores null, but the copy step then reads through the getter,
                // which creates a fresh Item, so every copied field resets to a new Item's
                // defaults.
                itemValue = value;
                // The handler is called directly rather than through settingItemsDataHandler, so
                // other event subscribers are not invoked by this setter.
                MultTextBox_settingItemsDataEvent(this,new EventArgs());
                 
            }
            
        }

        [System.ComponentModel.Category("txtindex")]
        public int TxtIndex
        {
            get { return txtindex; }
            set { txtindex = value; }
        }
        [System.ComponentModel.Category("tableIndex")]
        public int TableIndex
        {
            get {return tableIndex;}
            set { tableIndex = value; }
        }
        [System.ComponentModel.Category("tableName")]
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        [System.ComponentModel.Category("tableColumnName")]
        public string TableColumnName
        {
            get { return tableColumnName; }
            set { tableColumnName = value; }
        }
        [System.ComponentModel.Category("viewColumnName")]
        public string ViewColumnName
        {
            get { return viewColumnName; }
            set { viewColumnName = value; }
        }
        [System.ComponentModel.Category("minValue")]
        public float MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        [System.ComponentModel.Category("maxValue")]
        public float MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        [System.ComponentModel.Category("isVerify")]
        public bool IsVerify
        {
            get { return isVerify; }
            set { isVerify = value; }
        }
        /// <summary>
        /// SettingItemsData never copies this flag, so assigning a new Item leaves it unchanged.
        /// </summary>
        [System.ComponentModel.Category("isChanged")]
        public bool IsChanged
        {
            get { return isChanged; }
            set { isChanged = value; }
        }
        [System.ComponentModel.Category("isReadonly")]
        public bool IsReadonly
        {
            get { return isReadonly; }
            set { isReadonly = value; }
        }
        [System.ComponentModel.Category("type of value ")]
        public string ItemValueType
        {
            get { return itemValueType; }
            set { itemValueType = value; }
        }
        [System.ComponentModel.Category("factor")]
        public double Factor
        {
            get { return factor; }
            set { factor = value; }
        }
        [System.ComponentModel.Category("data type")]
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// Like IsChanged, this value is not taken from the Item and keeps whatever was last set.
        /// </summary>
        [System.ComponentModel.Category("data type")]
        public int IsOutOfValue
        {
            get { return isOutOfValue; }
            set { isOutOfValue = value; }
        }

        /// <summary>
        /// These defaults apply until an Item is assigned; for example, Factor reads 1 and DataType
        /// reads "string" on a new control.
        /// </summary>
        private bool isVerify = false;
        private bool isChanged = false;
        private bool isReadonly = false;
        private string itemValueType = "";
        private double factor = 1;
        private string dataType = "string";
        private int isOutOfValue = 0;


        public MultTextBox()
        {
            InitializeComponent();

            settingItemsDataHandler += new SettingHandler(this.MultTextBox_settingItemsDataEvent);
        }

        private void MultTextBox_settingItemsDataEvent(object sender, System.EventArgs e)
        {
            this.SettingItemsData();
            
        }

        /// <summary>
        /// Copies Item fields onto the control; only the text box's MaxLength is a real
        /// base-control setting, while the rest are plain fields.
        /// </summary>
        private void SettingItemsData()
        {
            // A null Item is replaced here by the getter's new empty one.
            this.itemValue = this.ItemValue;
            this.txtindex = this.itemValue.TxtIndex;
            this.tableIndex = this.itemValue.TableIndex;
            this.tableName = this.itemValue.TableName;
            this.tableColumnName = this.itemValue.TableColumnName;
            this.viewColumnName = this.itemValue.ViewColumnName;
            this.minValue = this.itemValue.MinValue;
            this.maxValue = this.itemValue.MaxValue;
            this.isVerify = this.itemValue.IsVerify;
            this.isReadonly = this.itemValue.IsReadOnly;
            this.itemValueType = this.itemValue.ValueTpye;
            this.factor = this.itemValue.Factor;
            this.dataType = this.itemValue.DataType;
            // A zero length counts as unspecified, so the control keeps its current limit instead
            // of being reset.
            if (this.itemValue.MaxLength != 0)
                this.MaxLength = this.itemValue.MaxLength;
        }

        protected override void OnFontChanged(System.EventArgs e)
        {
            // Raising Resize first lets resize handling react to the new font before FontChanged
            // subscribers are notified by the base call.
            this.OnResize(e);
            base.OnFontChanged(e);
        }

        /// <summary>
        /// Sets the designer name and starting size inside a suspended layout, so the control is
        /// laid out once rather than after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MultTextBox
            // 
            this.Name = "MultTextBox";
            this.Size = new System.Drawing.Size(117, 38);
            this.ResumeLayout(false);

        }
    }
}
