/*
 * Public surface of a WinForms user control that lays out rows in groups across tab pages. Each
 * row has a label and one to three MultTextBox columns (S, E, X), filled from an ItemsData list
 * and from a DataTable. Most property setters store a value and then call a DataGroupView_*
 * handler. These handlers either walk every page, group and row to restyle existing controls, or
 * rebuild the layout. DataGroupView_SizeChanged is the full rebuild: it clears the children,
 * recreates the tab control, lays out rows, reloads both data sources, reapplies read-only state,
 * then runs the range alarm and the S-versus-E difference check in the order ChangeAlarmPriority
 * selects. GetDynamicSQL builds a select list from the ItemsData column names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 控件委托类型
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void SettingHandler(object sender, EventArgs e);



    /// <summary>
    /// 此控件包含Tabcontrol tabpage label  textbox等,构成分组样式的布局形式
    /// </summary>
    public partial class DataGroupView : UserControl
    {



        #region "事件"

     
        /// <summary>
        /// 设置tabPageName时 添加此事件
        /// </summary>
        public event SettingHandler settingTabPageNameEvent;

        /// <summary>
        /// 设置color颜色时 添加此事件
        /// </summary>
        public event SettingHandler settingColorEvent;

        /// <summary>
        /// 设置相应的textbox是否只读
        /// </summary>
        public event SettingHandler settingTxtReadOnlyEvent;


        /// <summary>
        /// 设置此控件是否刷新
        /// </summary>
        public event SettingHandler settingRePaint;


        /// <summary>
        /// 设置字体字体
        /// </summary>
        public event SettingHandler settingFontEvent;




        /// <summary>
        /// 设置控件大小
        /// </summary>
        public event SettingHandler settingItemsSizeEvent;


        /// <summary>
        /// 设置控件布局大小
        /// </summary>
        public event SettingHandler settingItemsLocationEvent;




        /// <summary>
        /// 是否设置缺陷数据页面
        /// </summary>
        public event SettingHandler settingIsDsifigurementEvent;



        /// <summary>
        /// 设置文本框的值
        /// </summary>
        public event SettingHandler settingTxtDataSourceEvent;

        /// <summary>
        /// 设置tabPage页面的颜色
        /// </summary>
        public event SettingHandler settingTabPageBackColorEvent;


        /// <summary>
        /// 设置label和textBox的对应值
        /// </summary>
        public event SettingHandler settingItemsDataSetValueEvent;

        /// <summary>
        /// 设置文本框对齐方式
        /// </summary>
        public event SettingHandler settingItemsAlignmentEvent;

        /// <summary>
        /// 设置每个文本框的预警
        /// </summary>
        public event SettingHandler settingTxtAlarmEvent;

        /// <summary>
        /// 根据profile确定是否tabPage是否只可读(依据profile)
        /// </summary>
        public event SettingHandler settingTxtIsReadOnlyByProfileEvent;


        /// <summary>
        /// 设置tabpage name 根据DataSource
        /// </summary>
        public event SettingHandler settingTabPageNameChangedEvent;


        /// <summary>
        /// 设置差异颜色
        /// </summary>
        public event SettingHandler settingDataCheckEvent;


        /// <summary>
        /// Raised for label border-style changes; the constructor subscribes
        /// DataGroupView_settingLabBorderStyleEvent to it, while the LabBorderStyle setter calls
        /// that handler directly.
        /// </summary>
        public event SettingHandler settingLabBorderStyleEvent;


        /// <summary>
        /// 选择项发生变化
        /// </summary>
        public event SettingHandler SelectedIndexChangeds;

        #endregion

        #region "public get/set" 




        /// <summary>
        /// Chooses the order of the range alarm and the S/E difference check after data loads;
        /// whichever pass runs later writes the final back colour of a box both touch. The setter
        /// only stores the flag, so it takes effect on the next DataSource assignment or full
        /// rebuild.
        /// </summary>
        [Category("changeAlarmPriority")]
        [Description("setting change data Alarm Priority")]
        public bool ChangeAlarmPriority
        {
            get { return changeAlarmPriority; }
            set
            {
                changeAlarmPriority = value;

            }
        }

        /// <summary>
        /// Turns on the pass that compares each row's S and E text and colours the differing E
        /// boxes; only the DataSource setter and the full rebuild read it, so changing it does not
        /// repaint existing boxes.
        /// </summary>
        [Category("dataCheck")]
        [Description("setting this control is or not check Lvalue and Evalue")]
        public bool DataCheck
        {
            get { return dataCheck; }
            set
            {
                dataCheck = value;

            }
        }
        /// <summary>
        /// Back colour given to an E box whose text differs from the S box in the same row; stored
        /// only, applied the next time the difference check runs.
        /// </summary>
        [Category("dataCheck")]
        [Description("setting this control is or not check Lvalue and Evalue")]
        public Color DataCheckColor
        {
            get { return dataCheckColor; }
            set
            {
                dataCheckColor = value;

            }
        }




        #region "page separate setting"

        /// <summary>
        /// Counts only data pages; the defect-data page is added on top when IsDisfigurement is
        /// set. Assigning it runs the full rebuild, so the tab control and all boxes are recreated
        /// and both data sources reloaded.
        /// </summary>
        [Category("pageCount")]
        [Description("setting this control contains the tabpage count,but don't contain the disfegruments tabpage")]
        public int PageCount
        {
            get { return pageCount; }
            set
            {
                pageCount = value;


                //重写绘制控件
                this.DataGroupView_SizeChanged(this, new EventArgs());

            }
        }


        /// <summary>
        /// Caps how many rows are created across all pages: row number (p-1)*groups*rows+i is built
        /// only while it is at most this value. With 1 group of 20 rows and a cap of 10, page 1
        /// gets rows 1 to 10 and page 2 stays empty.
        /// </summary>
        [Description("setting this control adds  all rows count")]
        [Category("allRowsCount")]
        public int AllRowsCount
        {
            get { return allRowsCount; }
            set
            {
                allRowsCount = value;

                // The repaint recreates labels and boxes but does not reload ItemsData or
                // DataSource, so new boxes keep their default text until one of those is set again
                // or a full rebuild runs.
                this.DataGroupView_settingRePaint(this, new EventArgs());

            }
        }

        [Category("OnePageGroupCount")]
        [Description("setting one page of this control contains groups count")]
        public int OnePageGroupCount
        {
            get
            {
                // The getter also repairs an out-of-range field, so reading it can change state:
                // any value outside 0 to 11 becomes 0.
                if (!(onePageGroupCount <= 11 && onePageGroupCount >= 0))
                    onePageGroupCount = 0;

                return onePageGroupCount;
            }
            set
            {
                // Out-of-range input is stored as 0 rather than rejected; with 0 groups the layout
                // loop bound is 0*rows+1, so no rows are built at all.
                if (!(value <= 11 && value >= 0))
                    onePageGroupCount = 0;
                else
                    onePageGroupCount = value;

                this.DataGroupView_settingRePaint(this, new EventArgs());
            }
        }

        [Description("setting one group contains columns count,the first column is label,the second and others columns are textbox")]
        [Category("oneGroupColumnCount")]
        public int OneGroupColumnCount
        {
            get
            {
                // Only 2, 3 or 4 columns are supported: label plus S, label plus S and E, or label
                // plus S, E and X; anything else reads back as 2.
                if (!(oneGroupColumnCount <= 4 && oneGroupColumnCount >= 2))
                    oneGroupColumnCount = 2;



                return oneGroupColumnCount;
            }
            set
            {
                if (!(value <= 4 && value >= 2))
                    oneGroupColumnCount = 2;
                else
                    oneGroupColumnCount = value;

                // The repaint picks InitialTwoColumns, InitialThreeColumns or InitialFourColumns
                // from this value, so boxes of dropped columns stop being created and the finders
                // return null for them, which every styling pass skips.
                this.DataGroupView_settingRePaint(this, new EventArgs());
            }
        }

        [Category("oneGroupRowCount")]
        [Description("setting one group contains rows count,one row contains item of one GroupColumn controls")]
        public int OneGroupRowCount
        {
            get
            {
                // Reading resets a stored value above 40 to 20.
                if (oneGroupRowCount > 40)
                    oneGroupRowCount = 20;
                return oneGroupRowCount;

            }
            set
            {
                // Writing a value above 40 stores 1; values up to 40 are stored as given.
                if (value > 40)
                    oneGroupRowCount = 1;
                else
                    oneGroupRowCount = value;

                // The row count feeds both the layout and the data-mapping formulas, so changing
                // it shifts which ItemsData entry and which DataTable column each box receives on
                // the next load.
                this.DataGroupView_settingRePaint(this, new EventArgs());
            }
        }

        [Description("setting this control is or not contains disfigurement tabpage")]
        [Category("Disfigurement")]
        public bool IsDisfigurement
        {

            get
            {
                return isDisfigurement;

            }
            // Adds or removes the 缺陷数据 page on the existing tab control when data pages are in
            // use; with PageCount 0 it runs the repaint instead.
            set { isDisfigurement = value;

                this.DataGroupView_settingIsDsifigurementEvent(this, new EventArgs());
            
            }
        }

        #endregion

        #region "layout space setting"
        /// <summary>
        /// Distance between the left edges of neighbouring groups: every control in group g is
        /// shifted by (g-1) times this value, so with 300 an S box based at X 120 sits at X 420 in
        /// group 2.
        /// </summary>
        [Category("groupSpaceHorizontal")]
        [Description("setting horizontal space between  each groups")]
        public int GroupSpaceHorizontal
        {
            get { return groupSpaceHorizontal; }
            set
            {
                groupSpaceHorizontal = value;

                this.DataGroupView_SizeChanged(this, new EventArgs());
            }
        }



        /// <summary>
        /// Added to every row's Y, which is RowsSpaceVertical*(index+1)+GroupSpaceVertical; with 30
        /// and 10, row 1 sits at Y 70 and row 2 at Y 100.
        /// </summary>
        [Category("groupSpaceVertical")]
        [Description("setting Vertical space each groups")]
        public int GroupSpaceVertical
        {
            get { return groupSpaceVertical; }
            set
            {
                groupSpaceVertical = value;
                this.DataGroupView_SizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Both spacing setters run the full rebuild rather than only moving controls, so the data
        /// is reloaded as well.
        /// </summary>
        [Category("rowsSpaceVertical")]
        [Description("setting horizontal space between  each groups")]
        public int RowsSpaceVertical
        {
            get { return rowsSpaceVertical; }
            set
            {
                rowsSpaceVertical = value;
                this.DataGroupView_SizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Renames the data pages to this text plus a 1-based number, such as Raw1 and Raw2. When
        /// IsDisfigurement is set, the last page (where the defect-data page is appended) is left
        /// alone. Names taken from TabPageNameList are overwritten on the renamed pages.
        /// </summary>
        [Category("tabPageName")]
        public string TabPageName
        {
            get { return tabPageName; }
            set
            {
                tabPageName = value;

                this.DataGroupView_settingTabPageNameChangedEvent(this, new EventArgs());
            }
        }

 



        #endregion

        #region "Lable Items setting"

        #region "backupcode"
        /// <summary>
        /// Font changes walk every page, group and row and reassign fonts to existing labels and
        /// boxes; boxes not created for the current column count are found as null and skipped.
        /// </summary>
        [Description("setting label(this control first column controls) font style")]
        [Category("labFont")]
        public Font LabFont
        {

            get { return labFont; }

            set
            {

                labFont = value;
                this.DataGroupView_settingFontEvent(this, new EventArgs());
            }
        }



        /// <summary>
        /// Each colour setter reapplies label and box colours for all three columns. It also hooks
        /// the column's text-changed handler to each box's Enter event again, so every call adds
        /// one more Enter subscription per box.
        /// </summary>
        [Category("labBackColor")]
        [Description("setting label back color")]
        public Color LabelBackColor
        {
            get { return labBackColor; }
            set
            {
                labBackColor = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }


        [Category("labForeColor")]
        [Description("setting label fore color")]
        public Color LabelForeColor
        {
            get { return labForeColor; }
            set
            {
                labForeColor = value;

                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Reapplies the label border and colours. Like the colour setters, it resets box fore and
        /// back colours, which overwrites any alarm or difference colour currently shown.
        /// </summary>
        [Description("setting label fore color")]
        [Category("labForeColor")]
        public BorderStyle LabBorderStyle
        {
            get { return labBorderStyle; }
            set
            {
                labBorderStyle = value;

                this.DataGroupView_settingLabBorderStyleEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sizes are applied to existing controls in place; boxes created later by a rebuild take
        /// the stored size from their creator methods.
        /// </summary>
        [Category("LabelSize")]
        [Description("setting label size")]
        public Size LabelSize
        {
            get { return labSize; }
            set
            {
                labSize = value;
                this.DataGroupView_settingItemsSizeEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// Sets the base point of group 1, but only its X is used: rows are placed by the vertical
        /// spacing formula, and later groups add GroupSpaceHorizontal per group.
        /// </summary>
        [Description("setting label location")]
        [Category("labLocation")]
        public Point LabLocation
        {
            get { return labLocation; }
            set
            {
                labLocation = value;
                this.DataGroupView_settingItemsLocationEvent(this, new EventArgs());
            }
        }
        #endregion


        /// <summary>
        /// Hidden from designer serialization. It holds every label created by the layout and is
        /// emptied on each rebuild, so label references kept by callers no longer belong to the
        /// control after a repaint.
        /// </summary>
        [Description("Get lab items list")]
        [Category("labList")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(true)]
        public LabelItem LabList
        {

            get { return labList; }
            set
            {
                if (labList == null)
                    labList = new LabelItem();
                labList = value;
            }

        }






        /// <summary>
        /// Label alignment is a ContentAlignment, so it also covers vertical placement; the boxes
        /// take only a horizontal alignment per column.
        /// </summary>
        [Description("setting lab text aligment value")]
        [Category("labtextAlignment")]
        public ContentAlignment LabTextAlignment
        {
            get { return labtextAlignment; }
            set
            {
                labtextAlignment = value;
                this.DataGroupView_settingItemsAlignmentEvent(this, new EventArgs());

            }
        }



        #endregion

        #region "TextBox_S Items setting"

        #region "字体大小"

        [Category("txtBoxFont_S")]
        [Description("setting textbox( second column controls of this control) font style")]
        public Font TxtBoxFont_S
        {

            get { return txtBoxFont_S; }

            set
            {

                txtBoxFont_S = value;
                this.DataGroupView_settingFontEvent(this, new EventArgs());
            }
        }

        #endregion


        #region "颜色"
        /// <summary>
        /// Normal back colour of S boxes. The read-only pass also paints it on boxes whose own
        /// IsReadonly flag is set while the column flag is off.
        /// </summary>
        [Category("txtBoxBackColor_S")]
        [Description("setting first column txtBox back color")]
        public Color TxtBoxBackColor_S
        {
            get { return txtBoxBackColor_S; }
            set
            {
                txtBoxBackColor_S = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Used when an S box fails the range check, or, with IsColorChangetxtBox_S on, when typed
        /// numeric text contains a letter.
        /// </summary>
        [Description("setting first column txtBox back color for alarm")]
        [Category("txtBoxBackAlarmColor_S")]
        public Color TxtBoxAlarmBackColor_S
        {
            get { return txtBoxAlarmBackColor_S; }
            set
            {
                txtBoxAlarmBackColor_S = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }



        [Category("txtBoxForeColor_S")]
        [Description("setting first column txtBox fore color")]
        public Color TxtBoxForeColor_S
        {
            get { return txtBoxForeColor_S; }
            set
            {
                txtBoxForeColor_S = value;

                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }
        #endregion


        #region "大小"
        [Description("setting first column txtBox size")]
        [Category("TxtBoxSize_S")]
        public Size TxtBoxSize_S
        {
            get { return txtBoxSize_S; }
            set
            {
                txtBoxSize_S = value;
                this.DataGroupView_settingItemsSizeEvent(this, new EventArgs());
            }

        }
        #endregion

        #region "是否只可读"

        /// <summary>
        /// When true, every S box becomes read-only in TxtBoxIsReadonlyColor_S. When false, each
        /// box's own IsReadonly decides: unset gives an editable box in TxtBoxIsReadonlyColor_S,
        /// set gives a read-only box in TxtBoxBackColor_S.
        /// </summary>
        [Category("txtBoxIsReadonly_S")]
        [Description("setting first column txtBox readonly is true or false")]
        public bool TxtBoxIsReadonly_S
        {
            get { return txtBoxIsReadonly_S; }
            set
            {
                txtBoxIsReadonly_S = value;

                // Empties the changed lists of all three columns before editability is reapplied,
                // so edits recorded under the old setting are dropped.
                this.ClearChangeList();


                this.DataGroupView_settingTxtReWrEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// Stored only; boxes change to it on the next read-only, alarm or difference pass. It is
        /// also the colour an in-range box returns to when its IsChanged is not set.
        /// </summary>
        [Description("setting third column txtBox_readonly Color ")]
        [Category("txtBoxIsReadonlyColor_S")]
        public Color TxtBoxIsReadonlyColor_S
        {
            get { return txtBoxIsReadonlyColor_S; }
            set
            {
                txtBoxIsReadonlyColor_S = value;
            }
        }



        /// <summary>
        /// Sets ReadOnly on every S box directly, without touching colours and without consulting
        /// TxtBoxIsReadonly_S or the box's own IsReadonly. A later read-only pass, from a rebuild
        /// or a DataSource assignment, overrides it.
        /// </summary>
        [Description("setting first column txtBox readonly is true or false by Profile")]
        [Category("txtBoxIsReadonlyByProfig_S")]
        public bool TxtBoxIsReadonlyByProfile_S
        {
            get { return txtBoxIsReadonlyByProfile_S; }
            set
            {
                txtBoxIsReadonlyByProfile_S = value;

                this.ClearChangeList();

                this.DataGroupView_settingTxtIsReadOnlyByProfileEvent(this, new EventArgs());
            }
        }

        #endregion

        #region "位置"
        /// <summary>
        /// Only X is used; it is the S column's offset inside group 1.
        /// </summary>
        [Category("txtBoxLocation_S")]
        [Description("setting first column txtBox location")]
        public Point TxtBoxLocation_S
        {
            get { return txtBoxLocation_S; }
            set
            {
                txtBoxLocation_S = value;
                this.DataGroupView_settingItemsLocationEvent(this, new EventArgs());
            }
        }

        #endregion


        #region "对齐方式"

        [Description("setting textBox of this controls second column text aligment value")]
        [Category("txttextAlignment_S")]
        public HorizontalAlignment TxtBoxTextAlignment_S
        {
            get { return txttextAlignment_S; }
            set
            {
                txttextAlignment_S = value;
                this.DataGroupView_settingItemsAlignmentEvent(this, new EventArgs());

            }
        }

        #endregion



        #region "bacuporcode confeige 1" 
        #region "textBox_she"
        [Category("txtBoxFont_E")]
        [Description("setting textbox( third column controls of this control) font style")]

        public Font TxtBoxFont_E
        {

            get { return txtBoxFont_E; }

            set
            {
                txtBoxFont_E = value;
                this.DataGroupView_settingFontEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// E boxes are also painted by the difference check, which replaces this colour with
        /// DataCheckColor or TxtBoxIsReadonlyColor_E after data loads.
        /// </summary>
        [Description("setting second column txtBox back color")]
        [Category("txtBoxBackColor_E")]
        public Color TxtBoxBackColor_E
        {
            get { return txtBoxBackColor_E; }
            set
            {
                txtBoxBackColor_E = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }

        [Description("setting second column txtBox back color for alarm")]
        [Category("txtBoxAlarmBackColor_E")]
        public Color TxtBoxAlarmBackColor_E
        {
            get { return txtBoxAlarmBackColor_E; }
            set
            {
                txtBoxAlarmBackColor_E = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }



        [Category("txtBoxForeColor_E")]
        [Description("setting second column txtBox fore color")]
        public Color TxtBoxForeColor_E
        {
            get { return txtBoxForeColor_E; }
            set
            {
                txtBoxForeColor_E = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }


        [Category("TxtBoxSize_E")]
        [Description("setting second column txtBox size")]
        public Size TxtBoxSize_E
        {
            get { return txtBoxSize_E; }
            set
            {

                txtBoxSize_E = value;

                this.DataGroupView_settingItemsSizeEvent(this, new EventArgs());

            }

        }


        /// <summary>
        /// Same rules as the S column; the changed lists of all columns are cleared, not only the E
        /// list.
        /// </summary>
        [Description("setting second column txtBox readonly is true or false")]
        [Category("txtBoxIsReadonly_E")]
        public bool TxtBoxIsReadonly_E
        {
            get { return txtBoxIsReadonly_E; }
            set
            {
                txtBoxIsReadonly_E = value;

                this.ClearChangeList();


                this.DataGroupView_settingTxtReWrEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// Also the colour an E box receives when its text equals the S box in the difference
        /// check.
        /// </summary>
        [Description("setting third column txtBox_readonly Color ")]
        [Category("txtBoxIsReadonlyColor_E")]
        public Color TxtBoxIsReadonlyColor_E
        {
            get { return txtBoxIsReadonlyColor_E; }
            set
            {
                txtBoxIsReadonlyColor_E = value;
            }
        }




        /// <summary>
        /// Profile flag for E: it only sets ReadOnly and leaves colours untouched.
        /// </summary>
        [Category("txtBoxIsReadonlyByProfile_E")]
        [Description("setting second column txtBox readonly is true or false by profile")]
        public bool TxtBoxIsReadonlyByProfile_E
        {
            get { return txtBoxIsReadonlyByProfile_E; }
            set
            {
                txtBoxIsReadonlyByProfile_E = value;

                this.ClearChangeList();

                this.DataGroupView_settingTxtIsReadOnlyByProfileEvent(this, new EventArgs());
            }
        }


        [Category("txtBoxLocation_E")]
        [Description("setting second column txtBox location")]
        public Point TxtBoxLocation_E
        {
            get { return txtBoxLocation_E; }
            set
            {
                txtBoxLocation_E = value;
                this.DataGroupView_settingItemsLocationEvent(this, new EventArgs());
            }
        }


        [Description("setting textBox of this controls third column text aligment value")]
        [Category("txttextAlignment_E")]
        public HorizontalAlignment TxtBoxTextAlignment_E
        {
            get { return txttextAlignment_E; }
            set
            {
                txttextAlignment_E = value;
                this.DataGroupView_settingItemsAlignmentEvent(this, new EventArgs());

            }
        }



        #region "textBox_x"




        /// <summary>
        /// 控件box文本框x属性
        /// </summary>
        [Category("txtBoxFont_X")]
        [Description("setting textbox( fourth column controls of this control) font style")]
        public Font TxtBoxFont_X
        {

            get { return txtBoxFont_X; }

            set
            {
                txtBoxFont_X = value;
                this.DataGroupView_settingFontEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// X boxes take part in the range alarm but never in the difference check, which compares
        /// only S and E.
        /// </summary>
        [Description("setting third column txtBox back color")]
        [Category("txtBoxBackColor_X")]
        public Color TxtBoxBackColor_X
        {
            get { return txtBoxBackColor_X; }
            set
            {
                txtBoxBackColor_X = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }

        [Category("txtBoxAlarmBackColor_X")]
        [Description("setting third column txtBox back color for alarm")]
        public Color TxtBoxAlarmBackColor_X
        {
            get { return txtBoxAlarmBackColor_X; }
            set
            {
                txtBoxAlarmBackColor_X = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }


        [Description("setting third column txtBox fore color")]
        [Category("txtBoxForeColor_X")]
        public Color TxtBoxForeColor_X
        {
            get { return txtBoxForeColor_X; }
            set
            {
                txtBoxForeColor_X = value;
                this.DataGroupView_settingColorEvent(this, new EventArgs());
            }
        }


        [Category("TxtBoxSize_X")]
        [Description("setting third column txtBox size")]
        public Size TxtBoxSize_X
        {
            get { return txtBoxSize_X; }
            set
            {

                txtBoxSize_X = value;

                this.DataGroupView_settingItemsSizeEvent(this, new EventArgs());

            }

        }


        /// <summary>
        /// 控件包含框2属性只可读
        /// </summary>
        [Category("txtBoxIsReadonly_X")]
        [Description("setting third column txtBox readonly is true or false")]
        public bool TxtBoxIsReadonly_X
        {
            // The X column follows the same read-only rules as S, using TxtBoxIsReadonlyColor_X
            // and TxtBoxBackColor_X.
            get { return txtBoxIsReadonly_X; }
            set
            {
                txtBoxIsReadonly_X = value;

                this.ClearChangeList();


                this.DataGroupView_settingTxtReWrEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// 控件包含框2只读时的背景颜色
        /// </summary>
        [Category("txtBoxIsReadonlyColor_X")]
        [Description("setting third column txtBox_readonly Color ")]
        public Color TxtBoxIsReadonlyColor_X
        {
            get { return txtBoxIsReadonlyColor_X; }
            set
            {
                txtBoxIsReadonlyColor_X = value;
            }
        }



        /// <summary>
        /// Profile flag for X, applied as a bare ReadOnly switch like the S and E ones.
        /// </summary>
        [Description("setting third column txtBox readonly is true or false by Profile")]
        [Category("txtBoxIsReadonlyByProfile_X")]
        public bool TxtBoxIsReadonlyByProfile_X
        {
            get { return txtBoxIsReadonlyByProfile_X; }
            set
            {
                txtBoxIsReadonlyByProfile_X = value;
                this.ClearChangeList();

                this.DataGroupView_settingTxtIsReadOnlyByProfileEvent(this, new EventArgs());
            }
        }



        [Category("txtBoxLocation_X")]
        [Description("setting third column txtBox location")]
        public Point TxtBoxLocation_X
        {
            get { return txtBoxLocation_X; }
            set
            {
                txtBoxLocation_X = value;
                this.DataGroupView_settingItemsLocationEvent(this, new EventArgs());
            }
        }

        [Category("txttextAlignment_X")]
        [Description("setting textBox of this controls fourth column text aligment value")]
        public HorizontalAlignment TxtBoxTextAlignment_X
        {
            get { return txttextAlignment_X; }
            set
            {
                txttextAlignment_X = value;
                this.DataGroupView_settingItemsAlignmentEvent(this, new EventArgs());

            }
        }

        #endregion



        #endregion

        #endregion

        #region "TabConterl TabPage Name BeackColor setting"

        /// <summary>
        /// 页面控件TabControl属性
        /// </summary>
        [Category("tabControl")]
        [Description("")]
        public TabControl TabControl
        {
            get { return tabControl; }
            // The full rebuild creates a new TabControl through InitialTabPage whenever PageCount
            // is above 0 or IsDisfigurement is set, so in those cases the assigned instance is
            // replaced at once.
            set
            {
                tabControl = value;
                this.DataGroupView_SizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Applied to every page, including the defect-data page; pages created by a later rebuild
        /// take it from CreatorTabPage.
        /// </summary>
        [Category("")]
        [Description("")]
        public Color TabPageBackColor
        {
            get { return tabPageBackColor; }
            set
            {
                tabPageBackColor = value;
                this.DataGroupView_settingTabPageBackColorEvent(this, new EventArgs());
            }

        }

        /// <summary>
        /// 每页控件名字
        /// </summary>
        [Browsable(true)]
        [Category("tabpageName")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(false)]
        [Description("setting name of  this control contains tabPage,the list index is the tabcontrol contains tabPage index")]
        public TabPageName TabPageNameList
        {
            // Names are copied by index up to the shorter of the two counts: 3 pages and 2 names
            // rename pages 1 and 2 and leave the third as it is. Editing the returned list in
            // place changes nothing until the next repaint or assignment.
            get { return tabpageName; }
            set
            {
                tabpageName = value;
                this.DataGroupView_settingTabPageNameEvent(this, new EventArgs());
            }
        }

        #endregion

        #region "Text_S Get,Get Only"

        /// <summary>
        /// 此控件中所有txt的容器
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("txtslist")]
        [Description("Get all second column of group control's list")]
        [Bindable(false)]
        [Browsable(true)]
        public TxtItems TxtList_S
        {
            // Filled in creation order by CreatorTxt_S and emptied on each rebuild; the null check
            // only recreates an empty container if the field is null.
            get
            {
                if (txtslist == null)
                    txtslist = new TxtItems();
                return txtslist;
            }

        }



        /// <summary>
        /// 接收开始发生改变的控件 
        /// </summary>
        [Browsable(true)]
        [Bindable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Get textBox's text Changed all second column of group control's list")]
        [Category("txtsChangedlist")]
        public TxtItems TxtChangedList_S
        {
            // Holds each S box at most once whose text changed while it was not read-only,
            // including text written by data loading. It is emptied when an editability flag
            // changes but not on rebuild, so it can still hold boxes removed by a repaint.
            get
            {
                if (txtsChangedlist == null)
                    txtsChangedlist = new TxtItems();
                return txtsChangedlist;
            }
        }









        /// <summary>
        /// 此控件中所有txt的容器
        /// </summary>
        [Description("Get all third column of group control's list")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("txtelist")]
        [Bindable(false)]
        [Browsable(true)]
        public TxtItems TxtList_E
        {
            // Same container rules as the S list, for the E column.
            get
            {
                if (txtelist == null)
                    txtelist = new TxtItems();
                return txtelist;
            }

        }



        /// <summary>
        /// 接收开始发生改变的控件 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("txteChangedlist")]
        [Description("Get textBox's text Changed all third column of group control's list")]
        [Bindable(false)]
        [Browsable(true)]
        public TxtItems TxtChangedList_E
        {
            // Same change-tracking rules as the S changed list, for the E column.
            get
            {
                if (txteChangedlist == null)
                    txteChangedlist = new TxtItems();
                return txteChangedlist;
            }
        }




        /// <summary>
        /// 此控件中所有txt的容器
        /// </summary>
        [Description("Get all fourth column of group control's list")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("txtxlist")]
        [Bindable(false)]
        public TxtItems TxtList_X
        {
            // Same container rules as the S list, for the X column.
            get
            {
                if (txtxlist == null)
                    txtxlist = new TxtItems();
                return txtxlist;
            }

        }


        /// <summary>
        /// 接收开始发生改变的控件 
        /// </summary>
        [Description("Get textBox's text Changed all fourth column of group control's list")]
        [Bindable(false)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("txtxChangedlist")]
        public TxtItems TxtChangedList_X
        {
            // Same change-tracking rules as the S changed list, for the X column.
            get
            {
                if (txtxChangedlist == null)
                    txtxChangedlist = new TxtItems();
                return txtxChangedlist;
            }
        }





        #endregion

        #region "itemsdata dataSource setting "

        /// <summary>
        /// 集合类 用于将每组数据用于填充tag拆开后的用量
        /// </summary>
        [Bindable(true)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("Set or Get this control contains labels' and textBoxs' set value")]
        [Category("txtdatasource")]
        public List<ItemsData> ItemsData
        {
            // Entry k-1 fills the label text and the S, E and X ItemValue of the row at page p,
            // group g, row index, where k=(p-1)*groups*rows+(g-1)*rows+index. With 1 group of 20
            // rows, page 2 row 3 takes entry 22. Null parts leave that control unchanged, and
            // entries with no created row are not used.
            get { return itemsdata; }
            set
            {
                // The list is held by reference; changing its contents afterwards does not refresh
                // the boxes until this setter or a full rebuild runs.
                itemsdata = value;
                this.DataGroupView_settingItemsDataSetValueEvent(this, new EventArgs());
            }
        }


        /// <summary>
        /// 数据源
        /// </summary>
        [AttributeProvider(typeof(IListSource))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Category("datasource")]
        public object DataSource
        {
            // Only an object whose type is exactly DataTable is loaded; any other non-null value
            // leaves the boxes untouched, and null clears the text of every box.
            get { return datasource; }

            set
            {
                if (datasource == null)
                    datasource = new object();


                // Each DataTable column k fills one row of boxes, with table row 0 going to S, row
                // 1 to E and row 2 to X. With 2 groups of 20 rows, column 25 gives k+1=26, which
                // lands on page 1, group 2, row 6. Boxes with a numeric DataType and a Factor
                // other than 1 show the cell value times Factor.
                datasource = value;


                //设置文本框数据
                this.DataGroupView_settingTxtDataSourceEvent(this, new EventArgs());


                //设置只读属性是写还是读
                this.DataGroupView_settingTxtReWrEvent(this, new EventArgs());


                //是否设置差异性
                if (this.changeAlarmPriority)//校验报警颜色优先级大于校验颜色优先级当中
                {
                    // Alarm first, then the difference check: for E boxes the check runs last and
                    // sets either DataCheckColor or TxtBoxIsReadonlyColor_E, which replaces any
                    // alarm colour.
                    this.DataGroupView_settingTxtAlarmEvent(this, new EventArgs());
                    if (this.dataCheck)
                    {
                        this.DataGroupView_settingDataCheckEvent(this, new EventArgs());
                    }
                }
                else
                {
                    // Check first, then alarm: an out-of-range box ends in the alarm colour. An
                    // in-range E box that the check marked IsChanged keeps DataCheckColor, because
                    // the alarm pass restores the common colour only when IsChanged is false.
                    if (this.dataCheck)
                    {
                        this.DataGroupView_settingDataCheckEvent(this, new EventArgs());
                    }

                    this.DataGroupView_settingTxtAlarmEvent(this, new EventArgs());
                }

            }
        }

        #endregion

        /// <summary>
        /// 设置第一列textbox是否需要色彩变化(在数据发生较变的情况下)
        /// 除去异常的情况下
        /// </summary>
        [Description("setting first column txtBox if change back color when it's value out of limit ")]
        [Category("IsColorChangetxtBox_S")]
        public bool IsColorChangetxtBox_S
        {
            // Read on every text change of an S box. For DataType int, float or decimal, text
            // containing an ASCII letter is marked out of range outright, and other text goes
            // through the range check. Both apply only when the box's IsVerify is set.
            get { return isColorChangetxtBox_S; }
            set { isColorChangetxtBox_S = value; }

        }


        /// <summary>
        /// 设置第三列textbox是否需要色彩变化(在数据发生较变的情况下)
        /// 除去异常的情况下
        /// </summary>
        [Description("setting third column txtBox if change back color when it's value out of limit ")]
        [Category("IsColorChangetxtBox_X")]
        public bool IsColorChangetxtBox_X
        {
            // Same live-colouring switch for the X column; nothing is repainted when it changes.
            get { return isColorChangetxtBox_X; }
            set { isColorChangetxtBox_X = value; }

        }

        /// <summary>
        /// 设置第二列textbox是否需要色彩变化(在数据发生较变的情况下)
        /// 除去异常的情况下
        /// </summary>
        [Description("setting second column txtBox if change back color when it's value out of limit ")]
        [Category("IsColorChangetxtBox_E")]
        public bool IsColorChangetxtBox_E
        {
            // Same live-colouring switch for the E column; nothing is repainted when it changes.
            get { return isColorChangetxtBox_E; }
            set { isColorChangetxtBox_E = value; }

        }


        #endregion

        #endregion






        /// <summary>
        /// 构造此控件 初始化该控件对应的属性
        /// </summary>
        public DataGroupView()
        {
            // InitializeComponent sets Size before it attaches SizeChanged, so that assignment
            // does not trigger the rebuild handler.
            InitializeComponent();



            // With the default PageCount of 2, the tab control and its pages are built here. The
            // rows themselves are only created by the first rebuild or repaint that a size change
            // or setter runs.
            if (pageCount > 0)
            {

                handle = new FunInitial(InitialTabPage);
                handle();
            }
            else
            {

                if (isDisfigurement)
                {

                    handle = new FunInitial(InitialTabPage);
                    handle();

                }
            }



            //初始化布局控件
            removeAll();
            

            /*
             * 
             * 初始化产生修改的容器
             * 
             */
            ClearChangeList();



            //类似订阅消息
            //初始化事件执行函数 主要绑定相应的委托当中
            settingTabPageNameEvent += new SettingHandler(DataGroupView_settingTabPageNameEvent);
            // The setters call these handlers directly; these subscriptions attach the same
            // handlers to the public events as well.
            settingColorEvent += new SettingHandler(DataGroupView_settingColorEvent);
            settingTxtReadOnlyEvent += new SettingHandler(DataGroupView_settingTxtReWrEvent);
            settingRePaint += new SettingHandler(DataGroupView_settingRePaint);
            settingFontEvent += new SettingHandler(DataGroupView_settingFontEvent);
            settingItemsSizeEvent += new SettingHandler(DataGroupView_settingItemsSizeEvent);
            settingItemsLocationEvent += new SettingHandler(DataGroupView_settingItemsLocationEvent);
            settingIsDsifigurementEvent += new SettingHandler(DataGroupView_settingIsDsifigurementEvent);
            settingTxtDataSourceEvent += new SettingHandler(DataGroupView_settingTxtDataSourceEvent);
            settingTabPageBackColorEvent += new SettingHandler(DataGroupView_settingTabPageBackColorEvent);
            settingItemsDataSetValueEvent += new SettingHandler(DataGroupView_settingItemsDataSetValueEvent);
            settingItemsAlignmentEvent += new SettingHandler(DataGroupView_settingItemsAlignmentEvent);
            settingTxtAlarmEvent += new SettingHandler(DataGroupView_settingTxtAlarmEvent);
            settingTxtIsReadOnlyByProfileEvent += new SettingHandler(DataGroupView_settingTxtIsReadOnlyByProfileEvent);
            settingTabPageNameChangedEvent += new SettingHandler(DataGroupView_settingTabPageNameChangedEvent);
            settingDataCheckEvent += new SettingHandler(DataGroupView_settingDataCheckEvent);
            settingLabBorderStyleEvent += new SettingHandler(DataGroupView_settingLabBorderStyleEvent);


        }




        #region "委托方法事件"


        /// <summary>
        /// 设置差异颜色改变时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingDataCheckEvent(object sender, EventArgs e)
        {
            // Compares S and E text row by row as strings. Differing E boxes get IsChanged set and
            // DataCheckColor; equal ones get TxtBoxIsReadonlyColor_E. This pass only ever sets
            // IsChanged to true.
            SetDataCheckFlag();
        }


        /// <summary>
        /// 设置tabpage名字改变时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTabPageNameChangedEvent(object sender, EventArgs e)
        {
            // Uses TabPageName plus a number, not TabPageNameList.
            SettingTabPageName();
        }

        /// <summary>
        /// 设置文本框只读属性改变时 根据profile 判断 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTxtIsReadOnlyByProfileEvent(object sender, EventArgs e)
        {
            // Sets ReadOnly from the three profile flags without recolouring.
            SettingTxtItemsIsReadOnlyByProfile();
        }

        /// <summary>
        /// 设置文本框预警时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTxtAlarmEvent(object sender, EventArgs e)
        {
            // Boxes with IsVerify off, empty text, or MinValue above MaxValue are skipped. Text
            // that is not a number, or is out of range, sets IsOutOfValue to 1. In range sets it
            // to 0 and restores the common colour unless IsChanged is set.
            SettingTxtItemsAlarmColor();
        }

        /// <summary>
        /// 设置对齐方式改变时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingItemsAlignmentEvent(object sender, EventArgs e)
        {
            // Label alignment uses ContentAlignment, while each box column uses its own
            // HorizontalAlignment.
            SettingItemsAlignment();
        }

        /// <summary>
        /// 设置数据源集合时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingItemsDataSetValueEvent(object sender, EventArgs e)
        {
            // Runs only when the list has entries; an empty list leaves the current texts as they
            // are.
            SettingItemsDataSettingValue();
        }

        /// <summary>
        /// 设置tabpage背景颜色时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTabPageBackColorEvent(object sender, EventArgs e)
        {
            SetTabPageBackColor();
        }

        /// <summary>
        /// 设置文本框绑定一个dataTable数据源 在此数据源中选择读写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTxtDataSourceEvent(object sender, EventArgs e)
        {
            // Writing Text raises each box's TextChanged, so loading can add boxes to the changed
            // lists and can trigger live alarm colouring.
            SetTxtDataSource();
        }

        /// <summary>
        /// 设置是否显示缺陷数据页面时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingIsDsifigurementEvent(object sender, EventArgs e)
        {
            // When data pages are in use, only the defect-data page is added or removed and
            // existing rows are kept.
            IsDisplayDisfigurement();
        }

        /// <summary>
        /// 设置位置时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingItemsLocationEvent(object sender, EventArgs e)
        {
            // Moves existing controls using the stored base points and spacing; nothing is
            // recreated.
            SettingItemsLocation();
        }

        /// <summary>
        /// 设置大小时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingItemsSizeEvent(object sender, EventArgs e)
        {
            // Resizes existing labels and boxes in place.
            SettingItemsSize();
        }


        /// <summary>
        /// 设置字体大小时 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingFontEvent(object sender, EventArgs e)
        {
            SettingItemsFont();
        }




        /// <summary>
        /// 重新绘制控件 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingRePaint(object sender, EventArgs e)
        {
            // Removes all labels and boxes from the pages and empties the label and box lists,
            // leaving the tab control and its pages in place.
            removeAll();

            //去掉控件中的对应的lab属性
            labList.LabItem.Clear();

            //若此控件该控件中不包含此控件
            //此条件项避免在其中添加页面控制
            if (!this.Controls.Contains(tabControl))
            {
                // The control itself is cleared only when the tab control is not one of its
                // children, so with tabs shown the pages survive and only their contents are
                // rebuilt.
                this.Controls.Clear();
            }

            //重写绘制控件    

            InitialColumnHandle handl;
            // Any value other than 2 or 3 builds four columns; the OneGroupColumnCount setter
            // keeps the field within 2 to 4.
            if (oneGroupColumnCount == 2)
                handl = InitialTwoColumns;
            else if (oneGroupColumnCount == 3)
                handl = InitialThreeColumns;
            else
                handl = InitialFourColumns;


            //重新布局
            Initial(handl);

            //是否接收datasource过来的TabPage Name
            SetTabPageName();


        }

        /// <summary>
        /// 设置文本框只读是否可写
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTxtReWrEvent(object sender, EventArgs e)
        {
            // Applies the TxtBoxIsReadonly_* rules; both load paths run it before the alarm and
            // the difference check.
            SettingTxtItemsIsReadOnly();
        }

        /// <summary>
        /// 设置单元格之间颜色 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingColorEvent(object sender, EventArgs e)
        {
            // Resets fore and back colours of all labels and boxes, which clears any alarm or
            // difference colour shown.
            SettingItemsForeBackColor();
        }

        /// <summary>
        /// Reapplies the label border style together with all label and box colours.
        /// </summary>
        private void DataGroupView_settingLabBorderStyleEvent(object sender, EventArgs e)
        {
            SettingItemsBorderStyle();
        }

        /// <summary>
        /// 设置tabControl 相应tabPage的name 响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_settingTabPageNameEvent(object sender, EventArgs e)
        {
            // Copies TabPageNameList entries onto the pages by index.
            SetTabPageName();
        }

        /// <summary>
        /// 通过调整控件属性来重写绘制控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGroupView_SizeChanged(object sender, EventArgs e)
        {

            // Removes every child, including the old tab control, so the one InitialTabPage
            // creates is sized to the current Width and Height minus 1.
            this.Controls.Clear();
            if (pageCount > 0)
            {

                handle = new FunInitial(InitialTabPage);
                handle();
            }
            else
            {

                if (isDisfigurement)
                {

                    handle = new FunInitial(InitialTabPage);
                    handle();

                }
            }
            // Empties the new pages and the label and box lists before the rows are laid out.
            removeAll();


            //重写绘制控件    

            InitialColumnHandle handl;
            if (oneGroupColumnCount == 2)
                handl = InitialTwoColumns;
            else if (oneGroupColumnCount == 3)
                handl = InitialThreeColumns;
            else
                handl = InitialFourColumns;

           

            //重新布局
            Initial(handl);


            //发送重新配置控件属性消息
            SetTabPageName();


            //发送重新配置数据消息
            this.DataGroupView_settingItemsDataSetValueEvent(this, new EventArgs());

            //发送重新配置bind DataSource 消息
            this.DataGroupView_settingTxtDataSourceEvent(this, new EventArgs());

            //是否设置可读或可写：在预警和检测之前，以免重设其背景色
            this.DataGroupView_settingTxtReWrEvent(this, new EventArgs());

            //设置是否预警和检测
            if (this.changeAlarmPriority)//校验报警颜色优先级大于校验颜色优先级当中
            {
                // Same alarm-then-check ordering as the DataSource setter, with the same rule for
                // which colour ends up on a box.
                this.DataGroupView_settingTxtAlarmEvent(this, new EventArgs());
                if (this.dataCheck)
                {
                    this.DataGroupView_settingDataCheckEvent(this, new EventArgs());
                }
            }
            else
            {
                if (this.dataCheck)
                {
                    this.DataGroupView_settingDataCheckEvent(this, new EventArgs());
                }

                this.DataGroupView_settingTxtAlarmEvent(this, new EventArgs());
            }

        }







        #endregion



        /// <summary>
        /// Runs OnResize before the base font handling, so Resize subscribers are called before the
        /// new font reaches the child controls and FontChanged is raised.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            this.OnResize(e);
            base.OnFontChanged(e);
        }


        #region "public method"

        /// <summary>
        /// 动态生成sql语句
        /// </summary>
        /// <returns></returns>
        public string GetDynamicSQL()
        {
            // Starts from sql_temp, the select distinct prefix, and appends the ViewColumnName of
            // each ItemsData entry's E part, followed by a comma.
            string sql = sql_temp;

            if (itemsdata != null && itemsdata.Count > 0)
            {


                for (int index = 0; index < itemsdata.Count; index++)
                {

                    sql += itemsdata[index].TxtValue_E.ViewColumnName + ",";
                }

                // Drops the trailing comma: for names A and B the result is select distinct A,B.
                // With a null or empty list the prefix is returned unchanged, ending in a space.
                sql = sql.Substring(0, sql.Length - 1);
            }

            return sql;


        }

        #endregion

    }
}
