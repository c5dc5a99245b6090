/*
 * Extends the WinForms DataGridView with hand-painted merged cells, split cells and two-level
 * column headers, plus a column-visibility list behind the top-left header cell, edit overlays for
 * merged and split cells, and a one-item right-click menu. Merge and split definitions live in
 * _cellActionInfo, keyed by the (row, column) of a region's first cell. The public Add and
 * Separate methods fill it, the similar-value painters add entries while painting,
 * OnDataSourceChanged empties it, and the click handlers and edit overlays read and rewrite it.
 * OnCellPainting sends body cells to DrawCell, which picks a painter from IsCellAction and
 * CellactionType, and sends column header cells through the SpanRows two-level header and then the
 * header merge. Entries must be registered after data binding, and the dictionary-storing methods
 * store only when the matching flag or action type is already set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace Pribeto.ColdRolling.TcmControl
{
    /// <summary>
    /// 封装DataGridView类
    /// </summary>
    public class DataGridViewExpand : DataGridView
    {

        #region 成员类  CellStrSetInfo, SpanInfo, MergeInfo, SeperateInfo   -----------------

        /// <summary>
        /// 记录绘制单元格的基础数据数据结构
        /// </summary>
        private struct CellStrSetInfo
        {
            /// <summary>
            /// These hold one cell's size and how many cells of the span lie above, below, left and
            /// right of the painted cell, each counting the cell itself. count and columncount hold
            /// the span's total rows and columns.
            /// </summary>
            public int cellheight;
            public int cellwidth;

            public int UpRows;
            public int DownRows;
            public int count;

            public int LeftColumns;
            public int RightColumns;
            public int columncount;

            /// <summary>
            /// Every counter is set explicitly. DrawCellNormalMerge builds the value with all
            /// counts at zero and then increments them while it scans the span around the painted
            /// cell, so each paint call starts from zero.
            /// </summary>
            public CellStrSetInfo(int cellheight, int cellwidth, int UpRows, int DownRows, int count, int LeftColumns, int RightColumns, int columncount)
            {
                this.cellheight = cellheight;
                this.cellwidth = cellwidth;
                this.UpRows = UpRows;
                this.DownRows = DownRows;
                this.count = count;
                this.LeftColumns = LeftColumns;
                this.RightColumns = RightColumns;
                this.columncount = columncount;
            }

            /// <summary>
            /// Takes only the size and the column counts. UpRows, DownRows and count start at zero,
            /// so a painter using this form has to fill the row counts itself before PaintingFont
            /// reads them.
            /// </summary>
            public CellStrSetInfo(int cellheight, int cellwidth, int LeftColumns, int RightColumns, int columncount)
            {
                this.cellheight = cellheight;
                this.cellwidth = cellwidth;
                this.UpRows = 0;
                this.DownRows = 0;
                this.count = 0;
                this.LeftColumns = LeftColumns;
                this.RightColumns = RightColumns;
                this.columncount = columncount;
            }
        }

        /// <summary>
        /// 记录DataGridView表头合并的数据结构
        /// </summary>
        private struct SpanInfo
        {
            /// <summary>
            /// Text is the shared caption drawn across the span's upper half. Left and Right are
            /// the span's first and last column indexes. Position marks this column's place in the
            /// span: 1 for the first, 2 for an inner one and 3 for the last, as
            /// AddSpan2DimentionHeader assigns them and OnCellPainting reads them to inset the
            /// outer edges.
            /// </summary>
            public string Text;
            public int Position;
            public int Left;
            public int Right;
            public SpanInfo(string Text, int Position, int Left, int Right)
            {
                this.Text = Text;
                this.Position = Position;
                this.Left = Left;
                this.Right = Right;
            }
        }

        /// <summary>
        /// 单元格-多元素合并-存储的数据单元
        /// </summary>
        public struct MergeInfo
        {
            /// <summary>
            /// Row indexes of -1 mark a header entry, which only the header painting path uses; the
            /// split painter, the click handlers and the edit write-back all skip entries whose key
            /// row is -1. Start and end are inclusive, so a 2 x 3 block from (4, 1) has EndRowIndex
            /// 5 and EndColumnIndex 3.
            /// </summary>
            public int StartRowIndex;   // 行合并起始修改
            public int StartColumnIndex;
            public int EndRowIndex;   // 行合并结束修改
            public int EndColumnIndex;
            /// <summary>
            /// ShowValue2 decides the kind of entry. Null or empty makes it a merged region, which
            /// DrawCellNormalMerge paints with ShowValue alone. A non-empty value makes it a split
            /// cell, which DrawCellSeparate paints with ShowValue and ShowValue2 in two halves.
            /// </summary>
            public string ShowValue;
            public string ShowValue2;
            /// <summary>
            /// Copied into e.CellStyle.Alignment before the text is drawn, so it overrides the
            /// column's own alignment for every cell the entry covers. Constructors that take no
            /// alignment use MiddleLeft.
            /// </summary>
            public DataGridViewContentAlignment setStyle;

            /// <summary>
            /// SeparateCell calls this with the start cell repeated as the end cell, which gives a
            /// one-cell entry whose second text marks it as a split.
            /// </summary>
            public MergeInfo(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue, string ShowValue2, DataGridViewContentAlignment setStyle)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = EndRowIndex;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.setStyle = setStyle;
                this.ShowValue2 = ShowValue2;
            }

            public MergeInfo(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue, string ShowValue2)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = EndRowIndex;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.ShowValue2 = ShowValue2;
                this.setStyle = DataGridViewContentAlignment.MiddleLeft;
            }

            /// <summary>
            /// Header form: both row indexes are -1, so the Point key built from StartRowIndex and
            /// StartColumnIndex becomes (-1, StartColumnIndex). That allows one key per starting
            /// column.
            /// </summary>
            public MergeInfo(int StartColumnIndex, int EndColumnIndex, string ShowValue, string ShowValue2)
            {
                this.StartRowIndex = -1;  // 设计用于以行索引-1 标记 表头合并单元格
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = -1;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.ShowValue2 = ShowValue2;
                this.setStyle = DataGridViewContentAlignment.MiddleLeft;
            }

            public MergeInfo(int StartColumnIndex, int EndColumnIndex, string ShowValue, string ShowValue2, DataGridViewContentAlignment setStyle)
            {
                this.StartRowIndex = -1;  // 设计用于以行索引-1 标记 表头合并单元格
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = -1;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.ShowValue2 = ShowValue2;
                this.setStyle = setStyle;
            }

            /// <summary>
            /// Row-range form with an explicit alignment and an empty second text, so the entry
            /// always counts as a merge. The similar-value painters build their entries with it,
            /// passing the painted cell's own style alignment.
            /// </summary>
            public MergeInfo(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue, DataGridViewContentAlignment setStyle)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = EndRowIndex;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.setStyle = setStyle;
                this.ShowValue2 ="";
            }

            /// <summary>
            /// Body merge with no second text and MiddleLeft alignment; the five-argument
            /// AddSpanCell overload builds its entries with this.
            /// </summary>
            public MergeInfo(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = EndRowIndex;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.setStyle = DataGridViewContentAlignment.MiddleLeft;
                this.ShowValue2 = "";
            }

            /// <summary>
            /// Header span with one text and MiddleLeft alignment; the three-argument AddSpanHeader
            /// overload uses it.
            /// </summary>
            public MergeInfo(int StartColumnIndex, int EndColumnIndex, string ShowValue)
            {
                this.StartRowIndex = -1;  // 设计用于以行索引-1 标记 表头合并单元格
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = -1;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.setStyle = DataGridViewContentAlignment.MiddleLeft;
                this.ShowValue2 = "";
            }

            /// <summary>
            /// Header span with one text and a chosen alignment; the four-argument AddSpanHeader
            /// overload uses it.
            /// </summary>
            public MergeInfo(int StartColumnIndex, int EndColumnIndex, string ShowValue, DataGridViewContentAlignment setStyle)
            {
                this.StartRowIndex = -1;  // 设计用于以行索引-1 标记 表头合并单元格
                this.StartColumnIndex = StartColumnIndex;
                this.EndRowIndex = -1;
                this.EndColumnIndex = EndColumnIndex;
                this.ShowValue = ShowValue;
                this.setStyle = setStyle;
                this.ShowValue2 = "";
            }
        }

        /// <summary>
        /// 单元格-单元格-拆分格单元格信息
        /// </summary>
        public struct SeperateInfo
        {
            public int StartRowIndex;
            public int StartColumnIndex;
            public string ShowValue1;
            public string ShowValue2;
            public DataGridViewContentAlignment setStyle;

            /// <summary>
            /// Holds one split cell's row, column, two texts and alignment. Like the MergeInfo
            /// constructors, this form defaults the alignment to MiddleLeft.
            /// </summary>
            public SeperateInfo(int StartRowIndex, int StartColumnIndex, string ShowValue1, string ShowValue2)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.ShowValue1 = ShowValue1;
                this.ShowValue2 = ShowValue2;
                this.setStyle = DataGridViewContentAlignment.MiddleLeft;
            }

            public SeperateInfo(int StartRowIndex, int StartColumnIndex, string ShowValue1, string ShowValue2, DataGridViewContentAlignment setStyle)
            {
                this.StartRowIndex = StartRowIndex;
                this.StartColumnIndex = StartColumnIndex;
                this.ShowValue1 = ShowValue1;
                this.ShowValue2 = ShowValue2;
                this.setStyle = setStyle;
            }
        }

        #endregion END


        #region 组件变量 -------------------------------

        /// <summary>
        /// 为了用户使用方便特意做的标记
        /// </summary>
        private CellActionTypes cellActionType;

        /// <summary>
        /// Win32 SendMessage from user32.dll, declared with integer wParam and lParam.
        /// DGV_Invalidated uses it to send a message to the column list on every invalidation.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// 头部浮动菜单
        /// </summary>
        private CheckedListBox CB = new CheckedListBox();

        /// <summary>
        /// 右击菜单-导出Excel
        /// </summary>
        private ContextMenuStrip ctxtMs = new ContextMenuStrip();

        /// <summary>
        /// 修改表框输入
        /// </summary>
        private TextBox txtModifBox = new TextBox();
        /// <summary>
        /// Second edit box for split cells. SetTxtBoxSeprateLoc places it to the right of
        /// txtModifBox, and SetTxtBoxTextSeperatChange finds the split entry from the location of
        /// either box.
        /// </summary>
        private TextBox txtModifSeprateBox = new TextBox();   // 分割单元格

        // 不可写入单元格标记
        private Label labModif = new Label();

        /// <summary>
        /// Two-level header definitions, keyed by column index, with one SpanInfo per column of
        /// each span. A column named in two calls keeps only the later span's entry, and
        /// OnDataSourceChanged does not clear this dictionary.
        /// </summary>
        private Dictionary<int, SpanInfo> SpanRows = new Dictionary<int, SpanInfo>();

        #endregion END

        #region 构造函数 =====================================

        /// <summary>
        /// 重写DataGridView类的构造函数，保持完整使用原始DataGridView类的功能
        /// </summary>
        public DataGridViewExpand()
        {
            // Paints through an off-screen buffer, so the several hand-drawn steps per cell
            // (background, text, grid lines) reach the screen together.
            this.DoubleBuffered = true;
            // InitialTopLeft gives CB its name and parent before it hooks Invalidated.
            // DGV_Invalidated finds the list only by that name, so this call has to come first.
            // InitialTxtBox reads DefaultCellStyle for the overlays' initial colours and fonts.
            this.InitialTopLeft();
            this.InitialMouseRightClick();
            this.InitialTxtBox();

        }

        #endregion END

        #region 公共变量 -----------------------------

        /// <summary>
        /// Fill colour for the upper half of two-level header cells in OnCellPainting. The caption
        /// drawn over it is always black, whatever this colour is.
        /// </summary>
        private Color _mergecolumnheaderbackcolor = SystemColors.Control;
        /// <summary>
        /// 设置或获取要设置自动合并的二维表表头的背景颜色
        /// </summary>
        /// <example>MergeColumnHeaderBackColor = Color.Empty; 是与系统一致的表头颜色</example>
        [Category("表头操作")]
        [Browsable(true)]
        [Description("二维表头的背景颜色")]
        public Color MergeColumnHeaderBackColor
        {
            get { return this._mergecolumnheaderbackcolor; }
            set { this._mergecolumnheaderbackcolor = value; }
        }

        /// <summary>
        /// Read in two ways. DrawCellSimilarMerge merges any column whose Name is in the list,
        /// while GetMergeSpecial reads only the first name to find row groups.
        /// SimilarMergeCellSpecial therefore needs at least one name here, because an empty list
        /// makes the indexer in GetMergeSpecial throw.
        /// </summary>
        private List<string> _mergecolumnname = new List<string>();
        /// <summary>
        /// 设置或获取要设置自动合并的单元格的列名称
        /// </summary>
        [Category("单元格操作")]
        [Description("设置或获取合并列的集合，list越多可合并的列越多，针对“列名称”已知")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public List<string> MergeColumnNames
        {
            get { return this._mergecolumnname; }
            set { this._mergecolumnname = value; }
        }

        /// <summary>
        /// 二维表形式的表头保持所有的表头信息的容器，为了保证保存固定且便于利用
        /// 保持所有合并之后的单元格的集合
        /// </summary>
        /// <example>
        /// 键值：列名
        /// 
        /// 单元格Value值为：MergeInfo结构
        /// .StartColumnIndex = StartColumnIndex
        /// .EndColumnIndex = EndColumnIndex
        /// .ShowValue = ShowValue
        /// 
        /// 表示从第一行开始合并；显示值为参数的值ShowValue
        /// 
        /// </example>
        private Dictionary<string, List<MergeInfo>> _mergecolumnsinfo = new Dictionary<string, List<MergeInfo>>();

        /// <summary>
        /// 保持所有合并之后的单元格的集合
        /// </summary>
        /// <example>
        /// 
        /// Key:合并单元格区域第一个单元格的X，Y 坐标值
        /// Value:合并后的数值信息（开始X，Y坐标，结束X，Y坐标，显示数值）
        /// </example>
        private Dictionary<Point, MergeInfo> _cellActionInfo = new Dictionary<Point, MergeInfo>();


        // 单元格处理机制逻辑：1.潜入读取本地已经设置好的数据； 2. 主动设置

        // 修改单元格的总标记，False表示不可……
        private bool isCellAction = false;

        // 拆分单元格方向
        private SeperateType sepreType = SeperateType.Vertical;

        // 是否采用二维表头  
        private bool is2DimentionTableHeader = false;

        // 是否进行表头合并
        private bool isCellHeaderMerge = false;

        #endregion END


        #region 动态单元数据逻辑CellActionInfo的属性数据 --------------

        // 表头单元合并-记录需要自动合并的单元格命
        private List<Dictionary<int, int>> cellmergeSpecial = new List<Dictionary<int, int>>();  //自动合并不同行相同值的选中的列名dictionary

        /// <summary>
        /// Filled by GetMergeSpecial. The key is the first row of a run of equal values in the
        /// first merge column and the value is the run's row count, for example {0: 2, 3: 3}. Only
        /// runs of two or more rows are stored.
        /// </summary>
        private Dictionary<int, int> cellmergedic = new Dictionary<int, int>();  //自动合并不同行相同值的选中的列名dictionary

        // 是否具有TopLeftTopCell左上角的单元格Action的Flag
        private bool isTopLeftHeaderCellAction = false;

        // 是否点击左上角单元格后，是否选择所有单元格
        private bool isTopLeftHeaderCellClickSelectAll = true;

        // 左上角TopLeftHeaderCell单元格的width记录值
        private int topLeftHeaderCellWidth = 0;

        /// <summary>
        ///  右击导出
        /// </summary>
        private bool isMouseRightClick = false;
        /// <summary>
        /// Set only by ContextMenuStrip_Click and exposed read-only through IsMouseRightClickOK.
        /// Once it is true it stays true until the next menu click sets it again.
        /// </summary>
        private bool isMouseRightClickOK = false;

        /// <summary>
        /// 是否进行单元格二维表头的合并
        /// </summary>
        /// <example>
        /// 
        /// 应用示例：
        /// 表格列头：
        /// | 唯一ID | 入口卷号 | 产品大类 | 产品小类： 顺序， 人工 | 不合格极限 |
        /// 
        /// 其中 “产品小类”将会被一次性扩展为占用两列单元格，表示为上下合并的单元格
        ///  ！！(原理类似同一列的扩展合并单元格)
        /// </example>
        [Category("表头操作")]
        [Description("是否采用二维表头，优先级高于“普通的表头合并”")]
        [Browsable(true)]
        public bool Is2DimentionTableHeader
        {
            get
            {
                return is2DimentionTableHeader;
            }
            set
            {
                // Also gates AddSpanHeader: header merge entries are stored only while this is
                // true, so it must be set before AddSpanHeader is called.
                is2DimentionTableHeader = value;
            }
        }

        // 是否是朴素合并Flag
        [Category("表头操作")]
        [Description("是否进行表头合并")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public bool IsCellHeaderMerge
        {
            get
            {
                return this.isCellHeaderMerge;
            }
            set
            {
                // OnCellPainting calls DrawCellNormalMerge for column header cells only while this
                // is true. The header entries it paints come from AddSpanHeader, so merged headers
                // appear only when both this and Is2DimentionTableHeader are set.
                this.isCellHeaderMerge = value;
            }
        }

        /// <summary>
        /// 设置或获取：单元格操作类型
        /// </summary>
        /// <example>
        /// 
        /// ！！包括相同单元格的合并，合并与合并选择框！！
        /// 
        /// </example>
        [Browsable(true)]
        [Category("单元格操作")]
        [Description("单元格操作类型：SimilarMergeCell - 合并同类项单元格；SimilarMergeCellSpecial - 按照选中行进行同类项单元格合并；ComprehensiveActionCell - 可以综合“普通合并与拆分单元格”")]
        [Localizable(true)]
        [MergableProperty(false)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public CellActionTypes CellactionType
        {
            get
            {
                return this.cellActionType;
            }
            set
            {
                // Read at paint time by DrawCell and at registration time by AddSpanCell and
                // SeparateCell, which store entries only when this is ComprhensiveAction. Set it
                // before those calls.
                this.cellActionType = value;
            }
        }

        /// <summary>
        /// 设置或获取：是否进行单元格操作（可用“CellactionType）设置何种操作”
        /// </summary>
        [Category("单元格操作")]
        [Description("是否进行单元格操作")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public bool IsCellAction
        {
            get
            {
                return isCellAction;
            }
            set
            {
                // Master switch for DrawCell's custom painting, for the click-driven edit overlays
                // and for hiding them on scroll. While it is false, body cells are painted by the
                // base grid even when entries are stored.
                isCellAction = value;
            }
        }

        /// <summary>
        /// 设置拆分单元格的方向
        /// </summary>
        [Category("单元格操作")]
        [Description("单元格的拆分方向，vertical纵向；horizontal横向")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public SeperateType SepreType
        {
            get
            {
                return sepreType;
            }
            set
            {
                // Read at paint time, so a change re-lays every split cell on the next repaint.
                // Horizontal stacks the two texts and draws a horizontal divider; Vertical puts
                // them side by side with a vertical divider. The edit boxes ignore this setting
                // and always sit side by side.
                sepreType = value;
            }
        }

        /// <summary>
        /// 单元格操作绑定的数据信息
        /// </summary>
        /// 
        /// <example>
        /// 可以作为用户的接收的Dictionary对象（只针对合并操作的行为）
        /// 
        /// Key:合并类型的单元格这个行列数为区域第一个单元格的X，Y 坐标值
        /// 这个Key值会再主动设置的时候会是（-1,-1）
        /// 
        /// Value:添加的单元格和主动设置的单元格数值信息（开始X，Y坐标，结束X，Y坐标，显示数值）
        /// 显示数值只针对单元格行列数据与现实数据不同时候有效
        /// 如果行列数据与显示数据相同，则以各个具体的单元格的值为主
        /// </example>
        /// 
        [Category("单元格操作")]
        [Description("单元格操作后的所有设置数值")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public Dictionary<Point, MergeInfo> CellActionInfo
        {
            get
            {
                // Returns the live dictionary, not a copy, so callers see the entries the painters
                // add and can change them directly. There is no setter, and rebinding the data
                // source clears it.
                return _cellActionInfo;
            }
        }

        /// <summary>
        /// 设置是否单元格选框
        /// </summary>
        /// <example>
        /// 当选中时候，单击左上角单元格会跳出弹出框进行选择列
        /// </example>
        [Category("TopLeftHeaderCell操作")]
        [Description("左上角单元格TopLeftHeaderCell是否出现选择栏")]
        [Localizable(true)]
        [MergableProperty(false)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]

        public bool IsTopLeftHeaderCellAction
        {
            get
            {
                return isTopLeftHeaderCellAction;
            }
            set
            {
                isTopLeftHeaderCellAction = value;
                // Keeps the top-left header cell's mark in step with the flag. The mark is shown
                // while a click on that cell opens the column list in OnClick, and cleared
                // otherwise.
                if (!isTopLeftHeaderCellAction)
                {
                    TopLeftHeaderCell.Value = "";
                }
                else
                {
                    TopLeftHeaderCell.Value = "▓";
                }
            }
        }

        /// <summary>
        /// 设置单击左上角单元格TopLeHeaderCell是否全部选择
        /// </summary>
        [Category("TopLeftHeaderCell操作")]
        [Description("单击左上角单元格TopLeftHeaderCell是否全部选择")]
        [Localizable(true)]
        [MergableProperty(false)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public bool IsTopLeftHeaderCellClickSelectAll
        {
            get
            {
                return isTopLeftHeaderCellClickSelectAll;
            }
            set
            {
                isTopLeftHeaderCellClickSelectAll = value;
                if (!isTopLeftHeaderCellClickSelectAll)
                {
                    if (MultiSelect)
                    {
                        SelectAll();

                    }
                }
            }
        }

        #region  ******   右击表头导出Excel  ****************

        /// <summary>
        /// 表格属性窗口，右击导出Excel
        /// </summary>
        [Category("右击导出操作")]
        [Description("右击导出excel")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public bool IsMouseRightClick
        {
            get
            {
                return isMouseRightClick;
            }
            set
            {
                isMouseRightClick = value;
                if (isMouseRightClick)
                {
                    // A ContextMenuStrip the form has already set is kept. ctxtMs and its Click
                    // handler are attached only when the property is null, so setting this option
                    // true again does not add the handler a second time while the menu stays
                    // assigned.
                    if (ContextMenuStrip == null)
                    {
                        ContextMenuStrip = ctxtMs;
                        ContextMenuStrip.Click += new EventHandler(ContextMenuStrip_Click);
                    }
                }
                else
                {
                    // Turning the option off only hides ctxtMs; it stays assigned as
                    // ContextMenuStrip with its handler attached. OnMouseDown then skips making it
                    // visible, because it checks IsMouseRightClick first.
                    ctxtMs.Visible = false;
                }
            }
        }

        /// <summary>
        /// 只有IsMouseRightClick=True，运行ContextMenuStrip_Click(.,.)后才是True
        /// 表示可以导出Excel
        /// 如果右击菜单未选择导出Excel，则始终是False
        /// </summary>
        [Category("右击导出操作")]
        [Description("确定导出excel")]
        [Browsable(true)]
        [Editor("System.Windows.Forms.Design.ListControlStringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Localizable(true)]
        [MergableProperty(false)]
        public bool IsMouseRightClickOK
        {
            // Read-only view of isMouseRightClickOK. No event is raised when it changes, so
            // callers have to read it after the menu has been clicked.
            get { return isMouseRightClickOK; }
        }

        #endregion

        #endregion END


        #region 添加表头合并内容-----------------------------

        /// <summary>
        /// 添加用于二维表设计中的合并列的自己定义信息，用于后续的表头合并设置
        /// </summary>
        /// <param name="ColIndex"></param>
        /// <param name="ColCount"></param>
        /// <param name="Text"></param>
        public void AddSpan2DimentionHeader(Int32 ColIndex, Int32 ColCount, String Text)
        {
            // A span needs at least two columns. Worked case: ColIndex 2 and ColCount 3 give
            // lastColIndex 4 and the entries 2 → Position 1, 3 → Position 2 and 4 → Position 3,
            // all with Left 2 and Right 4. Indexes are not checked against Columns, and existing
            // entries for those columns are replaced.
            if (ColCount < 2)
            {
                throw new Exception("行宽应大于等于2，合并1列无意义。");
            }
            Int32 lastColIndex = ColIndex + ColCount - 1;
            // 第一列为合并列
            this.SpanRows[ColIndex] = new SpanInfo(Text, 1, ColIndex, lastColIndex);
            // 最后一列为合并列
            this.SpanRows[lastColIndex] = new SpanInfo(Text, 3, ColIndex, lastColIndex);
            // Fills only the inner columns. For ColCount 2 this loop does not run, and the span
            // has just a first and a last entry.
            for (int i = ColIndex + 1; i < lastColIndex; i++)
            {
                this.SpanRows[i] = new SpanInfo(Text, 2, ColIndex, lastColIndex);
            }
        }

        /// <summary>
        /// 添加用于后续的表头合并设置
        /// </summary>
        /// <param name="StartColumnIndex">起始列索引</param>
        /// <param name="EndColumnIndex">结束列索引</param>
        /// <param name="ShowValue">合并列数据显示内容</param>
        public void AddSpanHeader(int StartColumnIndex, int EndColumnIndex, string ShowValue)
        {
            // 检测输入数据是否合理
            if (StartColumnIndex > Columns.Count - 1 || EndColumnIndex > Columns.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }
            if (StartColumnIndex > EndColumnIndex)
            {
                throw new Exception("请保证“起始位置”<“结束位置”！");
            }
            // 完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格
            // 所以设置为：StartRowIndex = -1,EndRowIndex = -1 表示实际上另外不存在坐落在Grid Body界面部分的单元格数据操作
            

            MergeInfo mindMergeInfoItem = new MergeInfo(StartColumnIndex, EndColumnIndex, ShowValue);

            // Header merges are stored only while Is2DimentionTableHeader is true; otherwise the
            // call validates its arguments and returns without storing anything. The checks above
            // test only the upper bounds and the order of the indexes.
            if (is2DimentionTableHeader)
            {
                // The key is (-1, StartColumnIndex), so two header spans that start at the same
                // column share one key, and the first one registered stays.
                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);

                // A key that is already present ends the call here, so a later registration for
                // the same start cell never replaces an earlier one. To change an entry, edit it
                // through CellActionInfo instead.
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }

                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }
            }
        }

        /// <summary>
        /// 添加单元格的合并设置（“表头”）
        /// </summary>
        /// <example>
        /// 适用于使用DataGridView设置的单元格合并,合并部分只针对“表头所有的列”
        /// 利用的是Point 作为标识Key 
        /// ！(-1, -1)！作为 Key
        /// 
        /// 主动设置位置单元格包括“点击TopLeftHd左上角”操作合并展示
        /// </example>
        /// <param name="StartColumnIndex"></param>
        /// <param name="EndColumnIndex"></param>
        /// <param name="ShowValue"></param>
        /// <param name="cellSetStyle"></param>
        public void AddSpanHeader(int StartColumnIndex, int EndColumnIndex, string ShowValue, DataGridViewContentAlignment cellSetStyle)
        {
            // 检测输入数据是否合理
            if (StartColumnIndex > Columns.Count - 1 || EndColumnIndex > Columns.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }
            if (StartColumnIndex > EndColumnIndex)
            {
                throw new Exception("请保证“起始位置”<“结束位置”！");
            }
            // 完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格
            // 所以设置为：StartRowIndex = -1,EndRowIndex = -1 表示实际上另外不存在坐落在Grid Body界面部分的单元格数据操作
            
            MergeInfo mindMergeInfoItem = new MergeInfo(StartColumnIndex, EndColumnIndex, ShowValue, cellSetStyle);

            // Storage follows the same rule as the three-argument overload. The given alignment is
            // kept in setStyle and copied into the header cell's style while that cell is painted.
            if (is2DimentionTableHeader)
            {
                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }

                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }

            }
        }

        // 行合并！！
        /// <summary>
        /// 添加 合并的设置，注意一旦 操作为动态设计的合并会清空掉 先前所有的合并单元格！
        /// </summary>
        /// <param name="StartRowIndex"></param>
        /// <param name="StartColumnIndex"></param>
        /// <param name="EndRowIndex"></param>
        /// <param name="EndColumnIndex"></param>
        /// <param name="ShowValue"></param>
        public void AddSpanCell(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue)
        {
            // 检测输入数据是否合理
            if (StartRowIndex > Rows.Count - 1 || StartColumnIndex > Columns.Count - 1
                || EndColumnIndex > Columns.Count - 1 || EndRowIndex > Rows.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }
            // Indexes are inclusive: (2, 1) to (4, 3) covers three rows and three columns, with
            // (2, 1) as the key cell. An equal start and end is accepted and makes a single-cell
            // entry, which DrawCellNormalMerge leaves to default painting because both of its
            // counts are below two.
            if (StartRowIndex > EndRowIndex || StartColumnIndex > EndColumnIndex)
            {
                throw new Exception("请保证“起始位置”<“结束位置”！");
            }

            // ********  完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格  ********
            MergeInfo mindMergeInfoItem = new MergeInfo(StartRowIndex, StartColumnIndex, EndRowIndex, EndColumnIndex, ShowValue);

            // 处理合并表头的数据单元中的设置
            if (CellactionType == CellActionTypes.ComprhensiveAction)
            {
                // 确保不会Key值添加冲突
                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);
                // Merged regions and split cells share this key space. A split registered at a
                // region's first cell blocks that merge, and the other way round, because
                // whichever comes first keeps the key.
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }
                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }
            }
        }

        /// <summary>
        /// 添加 合并的设置，注意一旦 操作为动态设计的合并会清空掉 先前所有的合并单元格！
        /// </summary>
        /// <param name="StartRowIndex"></param>
        /// <param name="StartColumnIndex"></param>
        /// <param name="EndRowIndex"></param>
        /// <param name="EndColumnIndex"></param>
        /// <param name="ShowValue"></param>
        public void AddSpanCell(int StartRowIndex, int StartColumnIndex, int EndRowIndex, int EndColumnIndex, string ShowValue, DataGridViewContentAlignment cellSetStyle)
        {
            // 检测输入数据是否合理
            if (StartRowIndex > EndRowIndex || StartColumnIndex > EndColumnIndex)
            {
                throw new Exception("请保证“起始位置”<“结束位置”！");
            }
            // This overload checks the order before the bounds, the reverse of the overload above,
            // so input that fails both reports the order error here.
            if (StartRowIndex > Rows.Count - 1 || StartColumnIndex > Columns.Count - 1 || EndColumnIndex > Columns.Count - 1 || EndRowIndex > Rows.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }

            // ********  完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格  ********

            MergeInfo mindMergeInfoItem = new MergeInfo(StartRowIndex, StartColumnIndex, EndRowIndex, EndColumnIndex, ShowValue, cellSetStyle);

            // 处理合并表头的数据单元中的设置
            if (CellactionType == CellActionTypes.ComprhensiveAction)
            {
                // 确保不会Key值添加冲突
                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);
                // Apart from the alignment kept in setStyle, storage matches the five-argument
                // overload. Nothing is stored unless CellactionType is ComprhensiveAction, and an
                // existing key wins.
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }
                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }
            }
        }

        /// <summary>
        /// 添加拆分格表头
        /// </summary>
        /// <example>【】
        /// !注意拆分成的两个单元格的位置顺序！
        /// 
        /// 拆分成的单元格位置
        /// 如果拆分方向设置SeperateType：“Vertical”纵向拆分，则拆分格的两个单元格，ShowValue1位于方向上，ShowValue2位于下方
        /// 如果拆分方向设置SeperateType:“Horizontal”横向拆分，则拆分格的两个单元格，ShowValue1位于左侧，ShowValue2位于右侧
        /// </example>
        /// <param name="StartRowIndex"></param>
        /// <param name="StartColumnIndex"></param>
        /// <param name="ShowValue1"></param>
        /// <param name="ShowValue2"></param>
        public void SeparateCell(int StartRowIndex, int StartColumnIndex, string ShowValue1, string ShowValue2, DataGridViewContentAlignment cellSetStyle)
        {
            // 检测输入数据是否合理
            if (StartRowIndex < 0 || StartColumnIndex < 0)
            {
                throw new Exception("输入单元格行、列索引不能 < 0！！");
            }
            // Negative indexes are rejected first. A row of -1 would produce a header-style key,
            // which DrawCellSeparate and the edit handlers skip.
            if (StartRowIndex > Rows.Count - 1 || StartColumnIndex > Columns.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }
            // 完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格

            if (this.cellActionType == CellActionTypes.ComprhensiveAction)
            {
                // The split is stored as a one-cell MergeInfo whose non-empty ShowValue2 marks it
                // as a split. An empty ShowValue2 would make DrawCellNormalMerge treat it as a
                // one-cell merge and leave it to default painting. As with merges, an entry
                // already at this cell is kept.
                MergeInfo mindMergeInfoItem = new MergeInfo(StartRowIndex, StartColumnIndex, StartRowIndex, StartColumnIndex, ShowValue1, ShowValue2, cellSetStyle);

                // 进行数据结构的安全检测
                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);

                // 重复添加数据单元格检测
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }

                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }
            }
        }

        /// <summary>
        /// 添加拆分格单元格
        /// </summary>
        /// <example>
        /// 拆分成的单元格位置
        /// 如果拆分方向设置SeperateType：“Vertical”纵向拆分，则拆分格的两个单元格，ShowValue1位于方向上，ShowValue2位于下方
        /// 如果拆分方向设置SeperateType:“Horizontal”横向拆分，则拆分格的两个单元格，ShowValue1位于左侧，ShowValue2位于右侧
        /// </example>
        /// <param name="StartRowIndex"></param>
        /// <param name="StartColumnIndex"></param>
        /// <param name="ShowValue1"></param>
        /// <param name="ShowValue2"></param>
        public void SeparateCell(int StartRowIndex, int StartColumnIndex, string ShowValue1, string ShowValue2)
        {
            // 检测输入数据是否合理
            if (StartRowIndex < 0 || StartColumnIndex < 0)
            {
                throw new Exception("输入单元格行、列索引不能 < 0！！");
            }
            if (StartRowIndex > Rows.Count - 1 || StartColumnIndex > Columns.Count - 1)
            {
                throw new Exception("输入单元格行、列索引不能超过原数据块大小！");
            }
            // ******  完全基于输入为基础构造合并后的数据结构，合并表头只针对 表格顶部数据单元格

            if (this.cellActionType == CellActionTypes.ComprhensiveAction)
            {

                // Same as the overload above, except that the stored alignment defaults to
                // MiddleLeft. Nothing is stored unless cellActionType is ComprhensiveAction.
                MergeInfo mindMergeInfoItem = new MergeInfo(StartRowIndex, StartColumnIndex, StartRowIndex, StartColumnIndex, ShowValue1, ShowValue2);

                Point pKey = new Point(mindMergeInfoItem.StartRowIndex, mindMergeInfoItem.StartColumnIndex);

                // 重复添加数据单元格检测
                if (_cellActionInfo != null && _cellActionInfo.Count != 0 && _cellActionInfo.Keys.Contains(pKey))
                {
                    return;
                }

                if (_cellActionInfo.Count == 0)
                {
                    _cellActionInfo.Add(pKey, mindMergeInfoItem);
                }
                else
                {
                    if (_cellActionInfo.Keys.Contains(pKey))
                    {
                        // 完全替代到原有单元格的位置中
                        _cellActionInfo[pKey] = mindMergeInfoItem;
                    }
                    else
                    {
                        _cellActionInfo.Add(pKey, mindMergeInfoItem);
                    }
                }
            }
        }
        #endregion END

        #region 绘制部分，主要是表头和左下角的绘制部分-----------------------------

        /// <summary>
        /// 绘制单元格，里面就是自己的绘制部分的逻辑：合并的类型、绘制的位置 & 拆分的类型 ，绘制的位置
        /// </summary>
        /// <param name="e"></param>
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            // Brushes start from the grid colour and the cell style. A selected cell switches the
            // background and text brushes to DefaultCellStyle's selection colours, and the
            // painters may recolour them again for selected rows. Only body cells reach this
            // method, so Rows[e.RowIndex] is always a real row.
            SolidBrush gridBrush = new SolidBrush(this.GridColor);
            SolidBrush backBrush = new SolidBrush(e.CellStyle.BackColor);
            SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);

            // 绘制 单元格，字体的颜色和背景色
            if (Rows[e.RowIndex].Cells[e.ColumnIndex].Selected != false)
            {
                backBrush = new SolidBrush(DefaultCellStyle.SelectionBackColor);
                fontBrush = new SolidBrush(DefaultCellStyle.SelectionForeColor);
            }

            // With IsCellAction off nothing is drawn here and e.Handled stays false, so the base
            // grid paints the cell.
            if (isCellAction)
            {
                switch (cellActionType)
                {
                    case CellActionTypes.SimilarMergeCell://合并类型
                        DrawCellSimilarMerge(e, gridBrush, backBrush, fontBrush);
                        break;
                    // Comprehensive mode runs both painters on the same cell. The merge painter
                    // takes only entries with an empty ShowValue2, and the split painter takes
                    // only the others.
                    case CellActionTypes.ComprhensiveAction:
                        DrawCellNormalMerge(e, gridBrush, backBrush, fontBrush, (e.RowIndex == -1) ? false : true);//合并单元格
                        DrawCellSeparate(e, gridBrush, backBrush, fontBrush);//拆分单元格
                        break;
                    // Special mode merges equal values in any column, but only inside the row
                    // groups taken from the first name in MergeColumnNames.
                    case CellActionTypes.SimilarMergeCellSpecial:
                        DrawCellSimilarMergeSpecial(e, gridBrush, backBrush, fontBrush);
                        break;
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// 绘制合并格单元格字体
        /// </summary>
        /// <example>
        /// 先前版本，从左上角开始 进行 绘制，并获取边界绘制坐标
        /// 现在从 左下角开始 进行 绘制，并获取坐标边界
        /// </example>
        /// <param name="e"></param>
        /// <param name="cellwidth"></param>
        /// <param name="UpRows"></param>
        /// <param name="DownRows"></param>
        /// <param name="count"></param>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int cellwidth, int UpRows, int DownRows, int count)
        {
            // Used by the two similar-value painters for a run inside one column. UpRows and
            // DownRows each count the painted row, and count is the run length. Every row of the
            // run computes the same text position, relative to the run's top (CellBounds.Y -
            // cellheight*(UpRows-1)) or its bottom (CellBounds.Y + cellheight*DownRows), taking
            // every row to be as tall as the painted one.
            SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);

            // 绘制字体
            string fontStr = "";
            if (e.Value != null)
            {
                fontStr = e.Value.ToString();
            }
            int strheight = (int)e.Graphics.MeasureString(fontStr, e.CellStyle.Font).Height;
            int strwidth = (int)e.Graphics.MeasureString(fontStr, e.CellStyle.Font).Width;
            // Worked case for the middle alignments: a 5-row run with the painted row third gives
            // UpRows 3 and count 5. With cellheight 22 and strheight 12, the text top is
            // CellBounds.Y - 44 + (110 - 12) / 2 = CellBounds.Y + 5, which is 49 pixels below the
            // run's top whichever row of the run is painted.
            int cellheight = e.CellBounds.Height;

            // 字体对齐方式！
            // XY索引需要注意，
            //   1. XY索引的位置都是指的 中间合并单元格的XY的坐标起始点。
            //   2. 先计算XY索引的坐标位置，再确定绘制字体的坐标XY
            //   3. XY 索引都是 坐标的绘制位置，基于 ：表中合并元素联合的那个坐标系原点！！！

            //  追加对齐方式的设置
            // 默认：居中对齐
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
            {
                //  下方居中
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + (cellwidth - strwidth) / 2),
                   (e.CellBounds.Y + cellheight * DownRows - strheight));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft)
            {
                //  左下方对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    e.CellBounds.X,
                   (e.CellBounds.Y + cellheight * DownRows - strheight));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)
            {
                //  右下方对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + cellwidth - strwidth),
                   (e.CellBounds.Y + cellheight * DownRows - strheight));

            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
            {
                // 中间居中对齐(已经不是InputCell)
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + (cellwidth - strwidth) / 2),
                  (e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - strheight) / 2));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
            {
                // 中部左侧对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    e.CellBounds.X,
                  (e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - strheight) / 2));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
            {
                // 中间右侧对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + cellwidth - strwidth),
                  (e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - strheight) / 2));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
            {
                // 上边居中对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + (cellwidth - strwidth) / 2),
                  (e.CellBounds.Y - cellheight * (UpRows - 1)));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
            {
                // 上边左侧对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    e.CellBounds.X,
                  (e.CellBounds.Y - cellheight * (UpRows - 1)));
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
            {
                // 上边右侧对齐
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + cellwidth - strwidth),
                  (e.CellBounds.Y - cellheight * (UpRows - 1)));
            }
            else
            {
                // 默认居中对齐开头
                e.Graphics.DrawString(fontStr, e.CellStyle.Font, fontBrush,
                    (e.CellBounds.X + (cellwidth - strwidth) / 2),
                  (e.CellBounds.Y - cellheight * (UpRows - 1) + (cellheight * count - strheight) / 2));
            }

        }

        /// <summary>
        /// 绘制普通合并的单元格，基于对齐的数据
        /// 矩阵合并 ---- alignment = xx
        /// </summary>
        /// <param name="e"></param>
        /// <param name="cellStrSet">需要确定计算的结果</param>
        /// <param name="text">数值信息</param>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, CellStrSetInfo cellStrSet, string text)
        {
            // 字体的设置默认色：默认，选中
            SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
            // Only CellSelect switches to the selection text colour here. In the row-selection
            // modes the caller has already changed the brush colour, but this method builds its
            // own brush from the cell style. A header cell (row -1) is never selected.
            switch (this.SelectionMode)
            {
                case DataGridViewSelectionMode.CellSelect:
                    // Identifies the grid's selectable unit as individual cells.
                    if (e.RowIndex >= 0 && Rows[e.RowIndex].Cells[e.ColumnIndex].Selected != false)
                    {
                        fontBrush = new SolidBrush(DefaultCellStyle.SelectionForeColor);
                    }
                    break;

                case DataGridViewSelectionMode.ColumnHeaderSelect:
                    break;
                case DataGridViewSelectionMode.FullColumnSelect:
                    // Identifies the grid's selectable unit as entire columns.
                    break;

                case DataGridViewSelectionMode.FullRowSelect:
                    // Identifies the grid's selectable unit as entire rows.
                    break;

                case DataGridViewSelectionMode.RowHeaderSelect:
                    break;

                default:
                    break;
            }
            // The text is measured once. Each alignment branch below then lets only the cell or
            // cells at the matching edge or middle of the span draw. X is taken back to the span's
            // left edge as CellBounds.X - cellwidth*(LeftColumns-1), and Y to its top as
            // CellBounds.Y - cellheight*(UpRows-1).
            int strheight = (int)e.Graphics.MeasureString(text, e.CellStyle.Font).Height;
            int strwidth = (int)e.Graphics.MeasureString(text, e.CellStyle.Font).Width;

            // 输出字体的其实位置West-Ends-Up 都是基于计算的理论数据的设置

            if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
            {
                //  下方居中
                if (e.RowIndex == -1) //表头
                {
                    // In the header the text is drawn only by the cell at the middle of the span.
                    // Integer halving picks it: for a 4-column span columncount/2 is 2, and the
                    // text is shifted left by (LeftColumns-1) cell widths so that it is centred
                    // across the whole span.
                    if (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                           (e.CellBounds.Y + cellStrSet.cellheight - strheight));
                    }
                }
                else
                {
                    if (cellStrSet.DownRows == 1 && (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2))
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                           (e.CellBounds.Y + cellStrSet.cellheight * cellStrSet.DownRows - strheight));
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft) // 下左对齐
            {
                // Left alignments draw only from the span's first column (LeftColumns 1), at that
                // cell's own X. In the body, the bottom variant also needs the last row (DownRows
                // 1), so exactly one cell draws.
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y + cellStrSet.cellheight - strheight));
                    }
                }
                else
                {
                    if ((cellStrSet.DownRows == 1 && cellStrSet.LeftColumns == 1))
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y + cellStrSet.cellheight * cellStrSet.DownRows - strheight));
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)  // 下右对齐
            {
                // Worked case: column width 80, a span of 3, and the last column painting
                // (LeftColumns 3). X = CellBounds.X - 160 + 240 - strwidth = CellBounds.X + 80 -
                // strwidth, so the text ends at that cell's right edge.
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                            + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           (e.CellBounds.Y + cellStrSet.cellheight - strheight));
                    }
                }
                else
                {
                    if (cellStrSet.DownRows == 1 && cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                            + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           (e.CellBounds.Y + cellStrSet.cellheight * cellStrSet.DownRows - strheight));
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)  // 中部居中
            {
                // A header cell is one row high, so only the column test applies, and Y centres
                // the text in the header cell itself. For odd spans both tests can match: 5
                // columns gives 5/2 = 2, matched by the second column (LeftColumns 2) and the
                // fourth (RightColumns 2), and both draw at the same point.
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                            + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                           (e.CellBounds.Y + (cellStrSet.cellheight - strheight) / 2));
                    }
                }
                else
                {
                    // In the body the middle cell is chosen both by row (count/2) and by column
                    // (columncount/2). Only the cell or cells meeting both conditions draw, and
                    // each draws at coordinates taken back to the span's top-left corner.
                    if (cellStrSet.DownRows == cellStrSet.count / 2 || cellStrSet.UpRows == cellStrSet.count / 2)
                    {
                        if (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2)
                        {
                            e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                                (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                                + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                               (e.CellBounds.Y - cellStrSet.cellheight * (cellStrSet.UpRows - 1)
                               + (cellStrSet.cellheight * cellStrSet.count - strheight) / 2));
                        }
                    }
                }
            }

            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft) // 中部左侧对齐
            {
                // In the header only the span's first column draws, vertically centred in the
                // header cell.
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y + (cellStrSet.cellheight - strheight) / 2));
                    }
                }
                else
                {
                    // Rows are chosen as in the centred case: for a 4-row run count/2 is 2,
                    // matched by the second row (UpRows 2) and the third (DownRows 2). Only the
                    // first column draws.
                    if ((cellStrSet.DownRows == cellStrSet.count / 2 || cellStrSet.UpRows == cellStrSet.count / 2) && cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y - cellStrSet.cellheight * (cellStrSet.UpRows - 1) + (cellStrSet.cellheight * cellStrSet.count - strheight) / 2));
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) // 中部右侧对齐
            {
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                            + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           (e.CellBounds.Y + (cellStrSet.cellheight - strheight) / 2));
                    }
                }
                else
                {
                    if ((cellStrSet.DownRows == cellStrSet.count / 2 || cellStrSet.UpRows == cellStrSet.count / 2) && cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           (e.CellBounds.Y - cellStrSet.cellheight * (cellStrSet.UpRows - 1)
                           + (cellStrSet.cellheight * cellStrSet.count - strheight) / 2));
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
            {
                // 上边居中对齐
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1)
                            + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                           e.CellBounds.Y);
                    }
                }
                else
                {
                    // Body top alignments need UpRows 1, the span's first row, whose CellBounds.Y
                    // is already the span's top.
                    if (cellStrSet.UpRows == 1 && (cellStrSet.LeftColumns == cellStrSet.columncount / 2 || cellStrSet.RightColumns == cellStrSet.columncount / 2))
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + (cellStrSet.cellwidth * cellStrSet.columncount - strwidth) / 2),
                           e.CellBounds.Y);
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
            {
                // 上边左侧对齐
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X, e.CellBounds.Y);
                    }
                }
                else
                {
                    if (cellStrSet.UpRows == 1 && cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           e.CellBounds.Y);
                    }
                }
            }
            else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
            {
                // 上边右侧对齐
                if (e.RowIndex == -1) //表头
                {
                    if (cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           e.CellBounds.Y);
                    }
                }
                else
                {
                    // With UpRows 1, the Y term CellBounds.Y - cellheight*(UpRows-1) reduces to
                    // CellBounds.Y.
                    if (cellStrSet.UpRows == 1 && cellStrSet.RightColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            (e.CellBounds.X - cellStrSet.cellwidth * (cellStrSet.LeftColumns - 1) + cellStrSet.cellwidth * cellStrSet.columncount - strwidth),
                           (e.CellBounds.Y - cellStrSet.cellheight * (cellStrSet.UpRows - 1)));
                    }
                }
            }
            else
            {
                // 默认居中对齐开头
                if (e.RowIndex == -1) //表头
                {
                    // Any other alignment, for example NotSet, falls here and is drawn from the
                    // span's first column.
                    if (cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y - cellStrSet.cellheight + (cellStrSet.cellheight * cellStrSet.count - strheight) / 2));
                    }
                }
                else
                {
                    if ((cellStrSet.DownRows == cellStrSet.count / 2 || cellStrSet.UpRows == cellStrSet.count / 2) && cellStrSet.LeftColumns == 1)
                    {
                        e.Graphics.DrawString(text, e.CellStyle.Font, fontBrush,
                            e.CellBounds.X,
                           (e.CellBounds.Y - cellStrSet.cellheight * (cellStrSet.UpRows - 1) + (cellStrSet.cellheight * cellStrSet.count - strheight) / 2));
                    }
                }
            }
        }

        /// <summary>
        /// 绘制单元格拆分单元格
        /// </summary>
        /// <example>
        /// 拆分横向/纵向
        /// 优先：横向不能满足，然后纵向，基于本身SeperateType选择
        /// </example>
        /// <param name="e"></param>
        /// <param name="cellwidth"></param>
        /// <param name="cellheight"></param>
        /// <param name="showvalue1"></param>
        /// <param name="showvalue2"></param>
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int cellwidth, int cellheight, string showvalue1, string showvalue2)
        {
            // Splits the painted cell into two halves and draws one text in each. Rows[e.RowIndex]
            // needs a body cell, which holds because DrawCellSeparate skips header cells.
            // cellwidth and cellheight are the cell's own size, as DrawCellSeparate passes them.
            SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
            // 绘制字体
            if (Rows[e.RowIndex].Cells[e.ColumnIndex].Selected != false)
            {
                fontBrush = new SolidBrush(DefaultCellStyle.SelectionForeColor);
            }

            // Both texts are measured separately, so each is aligned within its own half by its
            // own size.
            int strheight = (int)e.Graphics.MeasureString(showvalue1, e.CellStyle.Font).Height;
            int strwidth = (int)e.Graphics.MeasureString(showvalue1, e.CellStyle.Font).Width;

            int strheight2 = (int)e.Graphics.MeasureString(showvalue2, e.CellStyle.Font).Height;
            int strwidth2 = (int)e.Graphics.MeasureString(showvalue2, e.CellStyle.Font).Width;

            // !!!对齐原则： 横向的优先级高于纵向！！！
            if (SepreType == SeperateType.Horizontal)
            {
                //  下方居中
                if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
                {
                    //  下方居中

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth) / 2),
                       (e.CellBounds.Y + cellheight / 2 - strheight));  // --

                    // For the bottom alignments, the upper text was placed to end at the middle
                    // line (Y + cellheight/2 - strheight), and this lower one ends at the cell's
                    // bottom, so each sits at the bottom of its own half.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth2) / 2),
                       (e.CellBounds.Y + cellheight - strheight2));  // ++
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft)
                {
                    //  左下方对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                       (e.CellBounds.Y + cellheight / 2 - strheight));  // --

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                       (e.CellBounds.Y + cellheight - strheight2));  // ++
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)
                {
                    //  右下方对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth),
                       (e.CellBounds.Y + cellheight / 2 - strheight));  // --

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth2),
                       (e.CellBounds.Y + cellheight - strheight2));  // ++

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                {
                    // 中间对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth) / 2),
                       (e.CellBounds.Y + cellheight / 4 - strheight / 2));

                    // The upper text was centred on the upper half at Y + cellheight/4 -
                    // strheight/2, and this one is centred on the lower half at Y + 3*cellheight/4
                    // - strheight2/2. With cellheight 40 and a text height of 12, the tops are 4
                    // and 24 pixels below the cell top.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth2) / 2),
                      (e.CellBounds.Y - cellheight / 4 + cellheight - strheight2 / 2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
                {
                    // 中部左侧对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                        (e.CellBounds.Y - cellheight / 4 + (cellheight - strheight) / 2));

                    // Written differently from the centred case but giving the same points apart
                    // from integer rounding: (cellheight - strheight)/2 shifted up or down by a
                    // quarter of the cell centres each text on its half.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                        (e.CellBounds.Y + cellheight / 4 + (cellheight - strheight2) / 2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) // 中部右侧对齐
                {

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth - strwidth),
                       (e.CellBounds.Y - cellheight / 4 + (cellheight - strheight) / 2));

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth - strwidth2),
                       (e.CellBounds.Y + cellheight / 4 + (cellheight - strheight2) / 2));

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                {
                    // 上边居中对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth) / 2), e.CellBounds.Y);

                    // For the top alignments, the lower text starts at the middle line, Y +
                    // cellheight/2, just as the upper one starts at the cell top.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth2) / 2), (e.CellBounds.Y + cellheight / 2));

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
                {
                    // 上边左侧对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X, e.CellBounds.Y);

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X, (e.CellBounds.Y + cellheight / 2));

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
                {
                    // 上边右侧对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth), e.CellBounds.Y);

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth2), (e.CellBounds.Y + cellheight / 2));

                }
                else
                {
                    // 居中靠左对齐
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X,
                       (e.CellBounds.Y - cellheight / 4 + (cellheight - strheight) / 2));

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                       (e.CellBounds.Y + cellheight / 4 + (cellheight - strheight2) / 2));

                    
                }

            }
            else
            {
                // 横向对齐基本都是左对齐的问题

                if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomCenter)
                {
                    //  下方居中
                    //   不好对齐，因为两个是左右排布的，所以先将字体整体左移（宽度/4），然后做单对齐显示
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + (cellwidth - strwidth) / 4),
                       (e.CellBounds.Y + cellheight - strheight));

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + ((cellwidth - strwidth2) / 2) + (cellwidth / 4)),
                       (e.CellBounds.Y + cellheight - strheight2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomLeft)
                {
                    //  左下方对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        e.CellBounds.X,
                       (e.CellBounds.Y + cellheight - strheight));

                    // Side by side: the right-hand text starts at the cell's middle, X +
                    // cellwidth/2, mirroring the left-hand text at X.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth / 2),
                       (e.CellBounds.Y + cellheight - strheight2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.BottomRight)
                {
                    //  右下方对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth / 2 - strwidth),
                       (e.CellBounds.Y + cellheight - strheight));

                    // The left text ends at the middle line (X + cellwidth/2 - strwidth), and the
                    // right one ends at the cell's right edge.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth2),
                       (e.CellBounds.Y + cellheight - strheight2));

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                {
                    // 中部居中对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + (cellwidth - strwidth) / 2 - cellwidth / 4),
                       (e.CellBounds.Y + (cellheight - strheight) / 2));

                    // Each text is centred on its half by shifting the whole-cell centre by a
                    // quarter width. With cellwidth 100 and a 30-pixel text, the left one starts
                    // at (100 - 30)/2 - 25 = 10, centred on 25.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + (cellwidth - strwidth2) / 2 + cellwidth / 4),
                        (e.CellBounds.Y + (cellheight - strheight2) / 2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleLeft)
                {
                    // 中部左侧对齐

                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X,
                       (e.CellBounds.Y + (cellheight - strheight) / 2));

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth / 2),
                       (e.CellBounds.Y + (cellheight - strheight2) / 2));
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.MiddleRight) // 中部右侧对齐
                {
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth / 2 - strwidth),
                      (e.CellBounds.Y + (cellheight - strheight) / 2));

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                        (e.CellBounds.X + cellwidth - strwidth2),
                       (e.CellBounds.Y + (cellheight - strheight2) / 2));

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopCenter)
                {
                    // 上边居中对齐
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + (cellwidth - strwidth) / 2 - cellwidth / 4), e.CellBounds.Y);

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + (cellwidth - strwidth2) / 2 + cellwidth / 4), e.CellBounds.Y);

                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopLeft)
                {
                    // 上边左侧对齐
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X, e.CellBounds.Y);

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                      (e.CellBounds.X + cellwidth / 2), e.CellBounds.Y);
                }
                else if (e.CellStyle.Alignment == DataGridViewContentAlignment.TopRight)
                {
                    // 上边右侧对齐
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth / 2 - strwidth), e.CellBounds.Y);

                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth - strwidth2), e.CellBounds.Y);
                }
                else
                {
                    // 默认中部左侧对齐
                    e.Graphics.DrawString(showvalue1, e.CellStyle.Font, fontBrush,
                       e.CellBounds.X,
                       (e.CellBounds.Y + (cellheight - strheight) / 2));

                    // Any other alignment puts both texts at the left of their halves, vertically
                    // centred.
                    e.Graphics.DrawString(showvalue2, e.CellStyle.Font, fontBrush,
                       (e.CellBounds.X + cellwidth / 2),
                       (e.CellBounds.Y + (cellheight - strheight2) / 2));
                }
            }
        }

        /// <summary>
        /// 有自动合并相似数据单元格的功能，但是与选中项“颜色标记”不符合
        /// </summary>
        /// <param name="e"></param>
        /// <param name="gridBrush"></param>
        /// <param name="backBrush"></param>
        /// <param name="fontBrush"></param>
        private void DrawCellSimilarMerge(DataGridViewCellPaintingEventArgs e, Brush gridBrush, SolidBrush backBrush, SolidBrush fontBrush)
        {
            // Only columns named in MergeColumnNames and only body rows take part; other cells
            // return with e.Handled false and get default painting. The run is the block of
            // consecutive rows, above and below, whose value in this column equals the painted
            // cell's text.
            if (MergeColumnNames.Contains(Columns[e.ColumnIndex].Name) && e.RowIndex != -1)
            {
                //设置需要设置合并的单元格的背景、外框颜色
                int backCellWidth = e.CellBounds.Width;
                Pen gridLinePen = new Pen(gridBrush);
                // cellvalue is the painted value trimmed, or empty for null. The scans below
                // compare each row's untrimmed text against it.
                string cellvalue = e.Value == null ? "" : e.Value.ToString().Trim();
                string currvalue = Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                int MergeCellUpCounter = 0, MergeCellDownCounter = 0, strnumCount = 0;

                if (cellvalue != null)
                {
                    // Worked case: rows 4 to 7 hold the same value and row 5 is painted. The
                    // downward scan counts rows 5, 6 and 7 (Down 3), and the upward scan counts
                    // rows 5 and 4 (Up 2), so the run is 3 + 2 - 1 = 4 rows.
                    int i;

                    // 测算上下合并的次数与宽度
                    for (i = e.RowIndex; i < Rows.Count; i++)
                    {
                        if (Rows[i].Cells[e.ColumnIndex].Value != null && Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(cellvalue))
                        {
                            MergeCellDownCounter++;
                            if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                            {
                                // backCellWidth drops to the narrowest cell in the run, and
                                // PaintingFont centres horizontally within that width.
                                backCellWidth = (backCellWidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                    ? backCellWidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    for (i = e.RowIndex; i >= 0; i--)
                    {
                        if (Rows[i].Cells[e.ColumnIndex].Value != null && Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(cellvalue))
                        {
                            MergeCellUpCounter++;
                            if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                            {
                                backCellWidth = (backCellWidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                     ? backCellWidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    strnumCount = MergeCellUpCounter + MergeCellDownCounter - 1;
                    // A run of one row is not merged: the method returns before drawing, with
                    // e.Handled still false.
                    if (strnumCount < 2)
                    {
                        return;
                    }

                    // The entry starts at the painted row, not at the top of the run, and ends at
                    // the run's last row. This entry is what the click and edit handlers later read
                    // from _cellActionInfo.
                    MergeInfo SpanCellRow0 = new MergeInfo(e.RowIndex, e.ColumnIndex, e.RowIndex + MergeCellDownCounter - 1, e.ColumnIndex, e.Value.ToString(), Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Alignment);
                    Point pk0 = new System.Drawing.Point(SpanCellRow0.StartRowIndex, SpanCellRow0.StartColumnIndex);

                    if (_cellActionInfo == null || _cellActionInfo.Count == 0) //  初始为空
                    {
                        _cellActionInfo.Add(pk0, SpanCellRow0);
                    }
                    else   // 初始 不为 空
                    {
                        // 新增加的单元格和原有的单元格的检测机制
                        bool hasExit = false;
                        foreach (var v in _cellActionInfo)
                        {
                            // Checks every stored entry in the same column whose row range
                            // contains the painted row. Header entries, whose rows are -1, never
                            // match a body row.
                            if ((pk0.X >= v.Value.StartRowIndex && pk0.X <= v.Value.EndRowIndex) && pk0.Y == v.Value.StartColumnIndex)
                            {
                                hasExit = true;
                                break;
                            }
                        }
                        if (hasExit == false)
                        {
                            _cellActionInfo.Add(pk0, SpanCellRow0);
                        }
                        else
                        {
                            // Only the run's top row refreshes its entry. For example, after rows
                            // 4-7 have become 4-8, painting row 4 (Up 1) rewrites the (4, c) entry
                            // with EndRowIndex 8, while rows 5 to 8 leave it alone.
                            if (MergeCellUpCounter == 1)   // 说明上方不是，就是下方需要修改
                            {
                                _cellActionInfo[pk0] = SpanCellRow0;
                            }
                        }


                    }


                }

                // 道理很简单，绘制的时候从中间开始的，但是最下方那个保存最新的状态改变了的数据信息
                if (this.Rows[e.RowIndex].Selected)//是否是行选中状态
                {
                    // Row selection recolours the brushes passed in by DrawCell. PaintingFont
                    // builds its own text brush from e.CellStyle.ForeColor, so here only the
                    // background takes the selection colour.
                    backBrush.Color = e.CellStyle.SelectionBackColor;
                    fontBrush.Color = e.CellStyle.SelectionForeColor;
                }

                // The whole cell background is refilled, which covers the default grid lines.
                // Lines are then redrawn only where the run has an edge.
                e.Graphics.FillRectangle(backBrush, e.CellBounds);

                //绘制文本
                PaintingFont(e, backCellWidth, MergeCellUpCounter, MergeCellDownCounter, strnumCount);


                // 备注箭头
                if (MergeCellDownCounter == 1)  // 说明向下合并！！
                {
                    //设置为合并单元格的最后一格
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    strnumCount = 0;
                }

                //设置右边框线
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                // Tells the grid not to paint this cell itself.
                e.Handled = true;

            }
        }

        /// <summary>
        /// 常见的朴素单元格合并
        /// 字体居中绘制
        /// </summary>
        /// <param name="e"></param>
        /// <param name="gridBrush"></param>
        /// <param name="backBrush"></param>
        /// <param name="fontBrush"></param>
        private void DrawCellNormalMerge(DataGridViewCellPaintingEventArgs e, Brush gridBrush, SolidBrush backBrush, SolidBrush fontBrush, bool ifheader)
        {
            // cellset starts with the painted cell's size and zero counts. For each stored merge
            // that contains the painted cell, the four scans below count how far the entry reaches
            // up, down, left and right of it, each count including the painted cell.
            CellStrSetInfo cellset = new CellStrSetInfo(e.CellBounds.Height, e.CellBounds.Width, 0, 0, 0, 0, 0, 0);

            foreach (var kv in _cellActionInfo)
            {
                // 查找原来设置好的集合 _cellActionInfo,（某一项）判断, （InCell 和 Sepration 分离的方法)
                Point pk = kv.Key;
                // pk.Y is the key's column. Entries from AddSpanHeader have Y set to their start
                // column and X set to -1, so they pass here and are matched against header cells,
                // whose RowIndex is -1.
                if (pk.Y != -1)
                {
                    // 只绘制合并单元格（拆分格另行绘制）
                    if (string.IsNullOrEmpty(kv.Value.ShowValue2))
                    {
                        // The width is reset to the painted cell's width, then lowered to the
                        // narrowest cell the row scans meet.
                        cellset.cellwidth = e.CellBounds.Width;
                        Pen gridLinePen = new Pen(gridBrush);
                        if (e.ColumnIndex <= kv.Value.EndColumnIndex && e.ColumnIndex >= kv.Value.StartColumnIndex
                            && e.RowIndex <= kv.Value.EndRowIndex && e.RowIndex >= kv.Value.StartRowIndex)
                        {
                            // Copying the entry's alignment into the cell style is how
                            // PaintingFont learns which branch to take.
                            e.CellStyle.Alignment = kv.Value.setStyle;
                            // For a header cell the downward scan counts only row -1, and the
                            // upward scan does not run because i starts at -1. A header span
                            // therefore gets DownRows 1, UpRows 0 and count 0, and only the column
                            // counts decide whether it is drawn.
                            for (int i = e.RowIndex; i < Rows.Count; i++)
                            {
                                if (i > kv.Value.EndRowIndex || i < kv.Value.StartRowIndex)
                                {
                                    break;
                                }
                                cellset.DownRows = cellset.DownRows + 1;
                                if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                                {
                                    cellset.cellwidth = (cellset.cellwidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                        ? cellset.cellwidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                                }
                            }
                            for (int i = e.RowIndex; i >= 0; i--)
                            {
                                if (i > kv.Value.EndRowIndex || i < kv.Value.StartRowIndex)
                                {
                                    break;
                                }
                                cellset.UpRows = cellset.UpRows + 1;
                                if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                                {
                                    cellset.cellwidth = (cellset.cellwidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                        ? cellset.cellwidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                                }
                            }

                            for (int i = e.ColumnIndex; i < Columns.Count; i++)
                            {
                                if (i > kv.Value.EndColumnIndex || i < kv.Value.StartColumnIndex)
                                {
                                    break;
                                }
                                cellset.RightColumns = cellset.RightColumns + 1;
                            }

                            for (int i = e.ColumnIndex; i >= 0; i--)
                            {
                                if (i > kv.Value.EndColumnIndex || i < kv.Value.StartColumnIndex)
                                {
                                    break;
                                }
                                cellset.LeftColumns = cellset.LeftColumns + 1;
                            }

                            // As with the similar-value merge, the painted cell is counted in both
                            // directions, hence the -1. For example, column 3 inside columns 2 to
                            // 5 gives LeftColumns 2, RightColumns 3 and columncount 4.
                            cellset.count = cellset.DownRows + cellset.UpRows - 1;
                            cellset.columncount = cellset.LeftColumns + cellset.RightColumns - 1;
                            // Only an entry that spans neither two rows nor two columns is
                            // skipped. The return leaves the cell, and any later entries, to
                            // default painting.
                            if (cellset.count < 2 && cellset.columncount < 2)
                            {
                                return;
                            }

                            if (e.RowIndex != -1 && this.Rows[e.RowIndex].Selected)//是否是行选中状态
                            {
                                backBrush.Color = e.CellStyle.SelectionBackColor;
                                fontBrush.Color = e.CellStyle.SelectionForeColor;
                            }
                            e.Graphics.FillRectangle(backBrush, e.CellBounds);

                            // Borders are drawn only on the span's outer edges: a bottom line on
                            // its last row, a right line on its last column, and a top line for
                            // header cells.
                            if (cellset.DownRows == 1)
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            }

                            if (cellset.RightColumns == 1)
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                            }

                            if (e.RowIndex == -1)
                            {
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Top);
                            }

                            //绘制文本
                            PaintingFont(e, cellset, kv.Value.ShowValue); // 文本的方向已经包括在里面了

                            e.Handled = true;
                        }
                    }
                }
            }
        }
        // 绘制单元格拆分
        /// <summary>
        /// 常见的朴素单元格拆分   ，分离逻辑为上下合并操作.
        /// 字体对齐！！
        /// 表头和数据表的合并是一致的！！
        /// </summary>
        /// <param name="e"></param>
        /// <param name="gridBrush"></param>
        /// <param name="backBrush"></param>
        /// <param name="fontBrush"></param>
        private void DrawCellSeparate(DataGridViewCellPaintingEventArgs e, Brush gridBrush, SolidBrush backBrush, SolidBrush fontBrush)
        {
            // Uses the painted cell's own size, since a split covers only the one cell at its key.
            // Only the entry whose start cell is the painted cell and whose ShowValue2 is not
            // empty draws here.
            int cellheight = e.CellBounds.Height;
            int cellwidth = e.CellBounds.Width;
            // 查找原来设置好的集合 _cellActionInfo
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                foreach (var kv in _cellActionInfo)
                {
                    // 行列位置正常   优先级：高
                    if ((kv.Key.X != -1) && (kv.Key.Y != -1))
                    {
                        Pen gridLinePen = new Pen(gridBrush);
                        // 只是某些特定的情况下进行绘制的操作的！！
                        if (e.ColumnIndex == kv.Value.StartColumnIndex && e.RowIndex == kv.Value.StartRowIndex
                            && !string.IsNullOrEmpty(kv.Value.ShowValue2))
                        {
                            e.CellStyle.Alignment = kv.Value.setStyle;
                            if (this.Rows[e.RowIndex].Selected)//是否是行选中状态
                            {
                                backBrush.Color = e.CellStyle.SelectionBackColor;
                                fontBrush.Color = e.CellStyle.SelectionForeColor;
                            }
                            e.Graphics.FillRectangle(backBrush, e.CellBounds);

                            //绘制文本
                            PaintingFont(e, cellwidth, cellheight, kv.Value.ShowValue, kv.Value.ShowValue2);

                            //设置单元格框线
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                            // After this right edge comes the divider. Worked case: a cell 100
                            // wide with Right 300 gets its vertical divider at x = 300 - 1 - 50 =
                            // 249; Horizontal instead draws the divider across the cell at Bottom
                            // - 1 - cellheight/2.
                            e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);

                            // 横线和纵线都需要绘制
                            if (SepreType == SeperateType.Vertical)  // 垂直切分
                            {
                                // 切分线出现在左右两个单元格之间
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1 - cellwidth / 2, e.CellBounds.Top,
                                    e.CellBounds.Right - 1 - cellwidth / 2, e.CellBounds.Bottom);
                            }
                            else
                            {
                                // 切分线只会出现上下两个单元格之间
                                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1 - cellheight / 2,
                                    e.CellBounds.Right - 1, e.CellBounds.Bottom - 1 - cellheight / 2);
                            }

                            e.Handled = true;
                        }

                    }
                }
            }
        }
        #endregion END

        #region 绘制表头拆分表头合并部分----- by DataGridView---------------------

        /// <summary>
        /// 在DataGridView控件中基于矩阵的合并行为 - Span操作
        /// </summary>
        private void GetMergeSpecial()
        {
            // Worked case for values A, A, B, C, C, C in rows 0 to 5. Row 0 finds one match and
            // breaks at row 2, storing {0: 2}. Row 2 breaks at once and stores nothing. Row 3 runs
            // to the end with two matches, storing {3: 3}, and counter 6 then ends the loop.
            int mergeCounter = 0;//合并计数器
            string columnName = MergeColumnNames[0];
            string cellvalue = "";//临时存储单元格的字符
            int counter = 0;
            // The groups are found again from the current rows on every call.
            cellmergedic.Clear();
            // The outer loop jumps to counter, the first row after the current run, so each row is
            // compared once and runs never overlap. It stops at Rows.Count - 1 because a run needs
            // at least one row after its start.
            for (int i = 0; i < Rows.Count - 1; i = counter)
            {
                mergeCounter = 0;
                // counter is reset to Rows.Count, so a run that reaches the last row, where the
                // inner loop ends without a break, also ends the outer loop.
                counter = Rows.Count;
                cellvalue = Rows[i].Cells[columnName].Value == null ? "" : Rows[i].Cells[columnName].Value.ToString().Trim();

                for (int j = i + 1; j < Rows.Count; j++)
                {
                    if (Rows[j].Cells[columnName].Value != null && Rows[j].Cells[columnName].Value.ToString() == cellvalue)
                    {
                        mergeCounter = mergeCounter + 1;
                    }
                    else
                    {
                        // ContainsKey stops the same start row from being added twice.
                        if (!cellmergedic.ContainsKey(i) && mergeCounter > 0)
                        {
                            cellmergedic.Add(i, mergeCounter + 1);
                        }
                        counter = j;
                        break;
                    }
                }
                // A run that reaches the last row never hits the else branch above, so it is
                // stored here.
                if (counter == Rows.Count && !cellmergedic.ContainsKey(i) && mergeCounter > 0)
                {
                    cellmergedic.Add(i, mergeCounter + 1);
                }
            }
        }

        /// <summary>
        /// 绘制相同的合并类型的单元格，朴素行合并算法。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="gridBrush"></param>
        /// <param name="backBrush"></param>
        /// <param name="fontBrush"></param>
        private void DrawCellSimilarMergeSpecial(DataGridViewCellPaintingEventArgs e, Brush gridBrush, SolidBrush backBrush, SolidBrush fontBrush)
        {
            // The row groups are rebuilt for every painted cell, straight from the current rows.
            // Each group then bounds the run scan for whichever column is being painted, not only
            // the merge column.
            GetMergeSpecial();
            foreach (var item in cellmergedic)
            {
                // 读取所有保留下来的行合并
                if (e.RowIndex >= item.Key && e.RowIndex <= item.Key + item.Value - 1)
                {
                    //设置需要设置合并的单元格的背景、外框颜色
                    int backCellWidth = e.CellBounds.Width;
                    Pen gridLinePen = new Pen(gridBrush);
                    string cellvalue = e.Value == null ? "" : e.Value.ToString().Trim();
                    string currvalue = Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null ? "" : Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
                    int MergeCellUpCounter = 0, MergeCellDownCounter = 0, strnumCount = 0;

                    if (cellvalue != null)
                    {
                        int i;

                        // 测算上下合并的次数与宽度
                        for (i = e.RowIndex; i < Rows.Count; i++)
                        {
                            if (Rows[i].Cells[e.ColumnIndex].Value != null && Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(cellvalue))
                            {
                                // The downward scan stops at the group's last row, item.Key +
                                // item.Value - 1, as well as at the first different value. Worked
                                // case: group {0: 2} and values 5, 5, 5 in another column. Rows 0
                                // and 1 merge, and row 2 stays alone because it lies outside the
                                // group.
                                if (i <= item.Key + item.Value - 1)
                                {
                                    MergeCellDownCounter++;
                                    if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                                    {
                                        backCellWidth = (backCellWidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                            ? backCellWidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        for (i = e.RowIndex; i >= 0; i--)
                        {
                            if (Rows[i].Cells[e.ColumnIndex].Value != null && Rows[i].Cells[e.ColumnIndex].Value.ToString().Equals(cellvalue))
                            {
                                // The upward scan likewise stops at the group's first row,
                                // item.Key.
                                if (i >= item.Key)
                                {
                                    MergeCellUpCounter++;
                                    if (e.RowIndex != i)  // 其余需要调整表格宽度的单元格
                                    {
                                        backCellWidth = (backCellWidth < Rows[i].Cells[e.ColumnIndex].Size.Width)
                                             ? backCellWidth : Rows[i].Cells[e.ColumnIndex].Size.Width;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        strnumCount = MergeCellUpCounter + MergeCellDownCounter - 1;
                        // return leaves the whole method, not just this group. A row lies in at
                        // most one group, since GetMergeSpecial's runs do not overlap.
                        if (strnumCount < 2)
                        {
                            return;
                        }

                        // Recorded in _cellActionInfo by the same rules as in
                        // DrawCellSimilarMerge: added when no entry in this column covers the row,
                        // and refreshed when the painted row starts the run.
                        MergeInfo SpanCellRow0 = new MergeInfo(e.RowIndex, e.ColumnIndex, e.RowIndex + MergeCellDownCounter - 1, e.ColumnIndex, e.Value.ToString(), Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Alignment);
                        Point pk0 = new System.Drawing.Point(SpanCellRow0.StartRowIndex, SpanCellRow0.StartColumnIndex);

                        if (_cellActionInfo == null || _cellActionInfo.Count == 0) //  初始为空
                        {
                            _cellActionInfo.Add(pk0, SpanCellRow0);
                        }
                        else   // 初始 不为 空
                        {
                            // 新增加的单元格和原有的单元格的检测机制
                            bool hasExit = false;
                            foreach (var v in _cellActionInfo)
                            {
                                if ((pk0.X >= v.Value.StartRowIndex && pk0.X <= v.Value.EndRowIndex) && pk0.Y == v.Value.StartColumnIndex)
                                {
                                    hasExit = true;
                                    break;
                                }
                            }
                            if (hasExit == false)
                            {
                                _cellActionInfo.Add(pk0, SpanCellRow0);
                            }
                            else
                            {
                                if (MergeCellUpCounter == 1)   // 说明上方不是，就是下方需要修改
                                {
                                    _cellActionInfo[pk0] = SpanCellRow0;
                                }
                            }
                        }

                    }

                    // 道理很简单，绘制的时候从中间开始的，但是最下方那个保存最新的状态改变了的数据信息
                    if (this.Rows[e.RowIndex].Selected)//是否是行选中状态
                    {
                        backBrush.Color = e.CellStyle.SelectionBackColor;
                        fontBrush.Color = e.CellStyle.SelectionForeColor;
                    }

                    e.Graphics.FillRectangle(backBrush, e.CellBounds);

                    //绘制文本
                    PaintingFont(e, backCellWidth, MergeCellUpCounter, MergeCellDownCounter, strnumCount);

                    if (MergeCellDownCounter == 1)  // 说明向下合并！！
                    {
                        //设置为合并单元格的最后一格
                        e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    }

                    //设置右边框线
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 表头绘制  ==表头自动效果==
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGV_Invalidated(object sender, InvalidateEventArgs e)
        {
            // 这个就是ChekBoxList 的点击时候筛选的列是可以隐藏的，而且 ChekBoxList<List>中的主键（备注项）就是DataGridView的中的列名

            CheckedListBox haha;
            // The list is found by the name InitialTopLeft gave it, searching child controls, and
            // [0] expects it to be there.
            haha = (CheckedListBox)this.Controls.Find("CB", true)[0];

            // Sends the message named CB_SETITEMHEIGHT to the list, with wParam -1 and the column
            // header height as lParam, on every invalidation.
            const int CB_SETITEMHEIGHT = 339;
            SendMessage(haha.Handle, CB_SETITEMHEIGHT,
                                 -1, ColumnHeadersHeight);

            #region 表头滑动

            // The width is the row header width plus the widest column name measured by the last
            // top-left click, which is 0 before any click.
            haha.Width = RowHeadersWidth + topLeftHeaderCellWidth;
            // With no items, as before the first top-left click, the height is left unchanged.
            if (haha.Items.Count > 0)
            {
                // The height follows the list's preferred height, capped at the grid's height
                // minus one.
                int height = haha.PreferredHeight;
                if (height > (this.Height))
                    haha.Height = this.Height - 1;
                else
                {
                    haha.Height = height;
                }
            }

            #endregion END

        }

        /// <summary>
        /// 表头绘制 ==浮动表体列序==
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CB_ItemCheck(object sender, ItemCheckEventArgs e)  // 点击之前的表头的所有的状态
        {

            // ItemCheck is raised before the check state changes, so GetItemChecked returns the
            // old state. An item about to be checked (old false) makes its column visible, and one
            // about to be unchecked hides it. Items hold column names, which Columns[...] looks up
            // by Name.
            if (CB.GetItemChecked(e.Index) == false)
            {
                Columns[CB.Items[e.Index].ToString()].Visible = true;  // 表示这是可见列
            }
            else
            {
                Columns[CB.Items[e.Index].ToString()].Visible = false;
            }
        }

        #endregion END


        #region 数据源绑定改变操作部分--------------------------

        /// <summary>
        /// 数据源改变时发生。
        /// </summary>
        /// <remarks>
        /// 覆盖数据源绑定更新（清空数据）
        /// </remarks>
        /// <param name="e"></param>
        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // Stored merges and splits, including header entries and those the painters recorded,
            // refer to row and column indexes of the old data, so rebinding drops them all and
            // entries must be registered after binding. SpanRows and cellmergedic are not cleared
            // here.
            if (_cellActionInfo != null && _cellActionInfo.Count > 0)
            {
                _cellActionInfo.Clear();
            }
        }

        #region 重写控件本身的方法，实现自己的方法-----------------------------------

        /// <summary>
        ///  1) 绘制表头
        ///  2) 绘制单元格
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {

            // Body cells go to DrawCell. Column header cells go through the two-level header and
            // then the header merge. Row headers and the top-left cell are left to the base grid.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DrawCell(e);
            }
            else
            {
                if (e.RowIndex == -1)  // 表头
                {
                    if (e.ColumnIndex != -1)  //  二维表头
                    {
                        // 绘制特殊的相切的 表格 的Header
                        if (SpanRows.ContainsKey(e.ColumnIndex))
                        {
                            Graphics g = e.Graphics;
                            // Paints the standard background and border first, then insets the
                            // text area by 2 pixels at the top.
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border);
                            int left = e.CellBounds.Left;
                            int top = e.CellBounds.Top + 2;
                            int right = e.CellBounds.Right;
                            int bottom = e.CellBounds.Bottom;

                            // Position 1 (first column) moves the left edge in by 2 and Position 3
                            // (last column) moves the right edge in, so only the span's outer
                            // edges are inset and inner columns keep their full width.
                            switch (SpanRows[e.ColumnIndex].Position)
                            {
                                case 1:
                                    left += 2;
                                    break;
                                case 2:
                                    break;
                                case 3:
                                    right -= 2;
                                    break;
                                default:
                                    break;
                            }
                            if (Is2DimentionTableHeader)
                            {
                                // The upper half gets the merge colour, and the lower half keeps
                                // the column's own caption, centred below a line drawn at the
                                // middle.
                                g.FillRectangle(new SolidBrush(_mergecolumnheaderbackcolor), left, top, right - left, (bottom - top) / 2);
                                g.DrawLine(new Pen(GridColor), left, (top + bottom) / 2, right, (top + bottom) / 2);


                                StringFormat sf = new StringFormat();
                                sf.Alignment = StringAlignment.Center;
                                sf.LineAlignment = StringAlignment.Center;

                                // Concatenating with an empty string turns a null header value
                                // into an empty string.
                                g.DrawString(e.Value + "", e.CellStyle.Font, Brushes.Black, new Rectangle(left, (top + bottom) / 2, right - left, (bottom - top) / 2), sf);
                                // The span caption is laid out across the whole span, with left
                                // and right taken from the first and last columns' display
                                // rectangles. A column that is not displayed gives an empty
                                // rectangle, so the -2 makes the value negative, and it falls back
                                // to the top-left cell's width on the left or the control's width
                                // on the right. Every column of the span draws into the same
                                // rectangle.
                                left = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Left, true).Left - 2;
                                if (left < 0)
                                    left = GetCellDisplayRectangle(-1, -1, true).Width;
                                right = GetColumnDisplayRectangle(SpanRows[e.ColumnIndex].Right, true).Right - 2;
                                if (right < 0)
                                    right = Width;
                                g.DrawString(SpanRows[e.ColumnIndex].Text, e.CellStyle.Font, Brushes.Black, new Rectangle(left, top, right - left, (bottom - top) / 2), sf);
                                e.Handled = true;
                            }
                        }

                        // Runs after the two-level header and can paint the same cell again. It
                        // acts only on entries stored by AddSpanHeader, which also needs
                        // Is2DimentionTableHeader.
                        if (IsCellHeaderMerge)  // 是否是相同的表格表头合并Flag
                        {
                            SolidBrush gridBrush = new SolidBrush(this.GridColor);
                            SolidBrush backBrush = new SolidBrush(e.CellStyle.BackColor);
                            SolidBrush fontBrush = new SolidBrush(e.CellStyle.ForeColor);
                            DrawCellNormalMerge(e, gridBrush, backBrush, fontBrush, (e.RowIndex == -1) ? true : false);

                        }
                    }
                }

            }
            // base.OnCellPainting raises the CellPainting event after the custom drawing, so
            // handlers see e.Handled already set for cells painted here.
            base.OnCellPainting(e);
        }
        #endregion END


        /// <summary>
        /// 触发 鼠标单击事件的“处理”与“页面响应”
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);

            if (isCellAction)   // 是否是单元格操作的Flag
            {
                // readOnlyFlag starts from the grid's ReadOnly and is replaced by the clicked
                // cell's own ReadOnly for body cells. It decides between the edit box and the
                // read-only label.
                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                bool readOnlyFlag = ReadOnly;
                if ((rowIndex != -1) && (columnIndex != -1))
                {
                    readOnlyFlag = Rows[rowIndex].Cells[columnIndex].ReadOnly;
                }
                // Only CellSelect and FullRowSelect open overlays; the other selection modes do
                // nothing here.
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        SetCellSelectClick(rowIndex, columnIndex, readOnlyFlag); //  初始选择
                        break;
                    case DataGridViewSelectionMode.FullRowSelect:
                        SetFullRowSelectClick(rowIndex, columnIndex, readOnlyFlag);
                        break;
                    case DataGridViewSelectionMode.FullColumnSelect:
                        break;
                    case DataGridViewSelectionMode.RowHeaderSelect:
                        break;
                    case DataGridViewSelectionMode.ColumnHeaderSelect:
                        break;
                    default:
                        break;
                }
            }
            // A click on the top-left header cell selects everything, but only with MultiSelect
            // on.
            if (isTopLeftHeaderCellClickSelectAll && e.RowIndex == -1 && e.ColumnIndex == -1)  // 判断是否全选表格
            {
                if (MultiSelect)
                {
                    SelectAll();
                }

            }
        }

        /// <summary>
        /// 触发双击时候的事件的操作
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDoubleClick(e);

            // Same dispatch as a single click. Each overlay setter starts by hiding every overlay,
            // so running it again for the same cell just shows the same overlay again.
            if (isCellAction)
            {
                int rowIndex = e.RowIndex;
                int columnIndex = e.ColumnIndex;
                bool readOnlyFlag = ReadOnly;
                if ((rowIndex != -1) && (columnIndex != -1))
                {
                    readOnlyFlag = Rows[rowIndex].Cells[columnIndex].ReadOnly;
                }
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect://CellSelect,
                        SetCellSelectClick(rowIndex, columnIndex, readOnlyFlag);
                        break;
                    case DataGridViewSelectionMode.FullRowSelect://FullRowSelect,
                        SetFullRowSelectClick(rowIndex, columnIndex, readOnlyFlag);
                        break;
                    case DataGridViewSelectionMode.FullColumnSelect://FullColumnSelect,
                        break;
                    case DataGridViewSelectionMode.RowHeaderSelect://RowHeaderSelect,
                        break;
                    case DataGridViewSelectionMode.ColumnHeaderSelect://ColumnHeaderSelect,
                        break;
                    default:
                        break;
                }
            }
            if (isTopLeftHeaderCellClickSelectAll && e.RowIndex == -1 && e.ColumnIndex == -1)
            {
                if (MultiSelect)
                {
                    SelectAll();
                }
            }
        }

        /// <summary>
        /// 触发 鼠标按下事件的“处理”与“页面响应”
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (isCellAction)
            {
                // Uses HitTest because MouseEventArgs carries no cell. A press outside the cells
                // gives -1 indexes, which the overlay setters ignore. A single click reaches the
                // overlay setters both here and in OnCellMouseClick.
                DataGridView.HitTestInfo hitTestInfo = this.HitTest(e.X, e.Y);
                int rowIndex = hitTestInfo.RowIndex;
                int columnIndex = hitTestInfo.ColumnIndex;
                bool readOnlyFlag = ReadOnly;
                if ((rowIndex != -1) && (columnIndex != -1))
                {
                    readOnlyFlag = Rows[rowIndex].Cells[columnIndex].ReadOnly;
                }
                switch (this.SelectionMode)
                {
                    case DataGridViewSelectionMode.CellSelect:
                        SetCellSelectClick(rowIndex, columnIndex, readOnlyFlag);

                        break;
                    case DataGridViewSelectionMode.FullRowSelect:
                        SetFullRowSelectClick(rowIndex, columnIndex, readOnlyFlag);
                        break;
                    case DataGridViewSelectionMode.FullColumnSelect:
                        break;
                    case DataGridViewSelectionMode.RowHeaderSelect:
                        break;
                    case DataGridViewSelectionMode.ColumnHeaderSelect:
                        break;
                    default:
                        break;
                }
            }

            // A right press shows ctxtMs only while IsMouseRightClick is true.
            if (e.Button == MouseButtons.Right)  // 右击表头导出Excel
            {
                if (IsMouseRightClick)
                {
                    ctxtMs.Visible = true;
                }
                
            }
        }

        /// <summary>
        /// 触发 单元格单击事件判断
        /// 
        /// 重载方法同时，也包括控件本身的方法：OnMouseDown，OnCellMouseDoubleClick，OnClick，OnScroll
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Clicking the top-left header cell opens CB just below the column headers and
            // rebuilds it from the current columns; a click anywhere else hides it. Nothing here
            // happens unless IsTopLeftHeaderCellAction is true.
            if (isTopLeftHeaderCellAction)
            {
                MouseEventArgs currevent = (MouseEventArgs)e;
                DataGridView.HitTestInfo hitTest = HitTest(currevent.X, currevent.Y);
                if (hitTest.Type == DataGridViewHitTestType.TopLeftHeader)  // 判断弹出表头左和上方的单元格
                {
                    CB.Visible = true;
                    CB.Location = new Point(this.ClientRectangle.Location.X, this.ClientRectangle.Location.Y + this.ColumnHeadersHeight);
                    if (CB != null && CB.Items.Count > 0)
                    {
                        // CB is cleared and refilled each time it opens, so it matches the current
                        // columns and their visibility. topLeftHeaderCellWidth is reset and grows
                        // to the widest name, which DGV_Invalidated uses to size the list.
                        CB.Items.Clear();
                    }
                    topLeftHeaderCellWidth = 0;
                    for (int i = 0; i < Columns.Count; i++)
                    {
                        CB.Items.Add(Columns[i].Name.ToString());
                        Graphics g = this.CreateGraphics();
                        if (topLeftHeaderCellWidth < (int)g.MeasureString(CB.Items[i].ToString(), DefaultCellStyle.Font).Width)
                        {
                            topLeftHeaderCellWidth = (int)g.MeasureString(CB.Items[i].ToString(), DefaultCellStyle.Font).Width;
                        }
                        if (Columns[i].Visible == true)  // 说明该列可见
                        {
                            CB.SetItemChecked(i, true);

                        }
                        else
                        {
                            CB.SetItemChecked(i, false);

                        }
                    }
                }
                else
                {
                    CB.Visible = false;
                }
            }
            // Only a click on the top-left header cell selects everything, and only when the
            // property is true. The cell click handlers check the same.
            MouseEventArgs click = e as MouseEventArgs;
            if (isTopLeftHeaderCellClickSelectAll && click != null && HitTest(click.X, click.Y).Type == DataGridViewHitTestType.TopLeftHeader)
            {
                if (MultiSelect)
                {
                    SelectAll();
                }
            }
        }

        /// <summary>
        /// 触发 鼠标键盘控制事件的“页面响应”
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            // The overlays sit at fixed client coordinates over their cells, so on scroll they are
            // hidden rather than moved.
            if (isCellAction)
            {
                txtModifBox.Visible = false;
                txtModifSeprateBox.Visible = false;
                labModif.Visible = false;
            }
        }

        /// <summary>
        /// 处理输入编辑单元格的部分特殊键
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && this.CurrentCell != null)  // 判断回车
            {
                int currCol = this.CurrentCell.ColumnIndex; //待编辑单元格的列索引
                int currRow = this.CurrentCell.RowIndex;//待编辑单元格的行索引

            }
            // Every key, Enter included, goes on to the base handling unchanged.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion END

        #region  交互（表内）修改合并或者拆分单元格的表格绘制部分--------------------------

        /// <summary>
        /// 交互修改单元格操作
        /// 行选中操作:行标导致行全选
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="readOnlyFlag"></param>
        private void SetFullRowSelectClick(int rowIndex, int columnIndex, bool readOnlyFlag)
        {
            // Handles body cells only. All overlays are hidden first, then each stored body entry
            // is checked. A merge containing the clicked cell opens the merged edit box, and a
            // split whose key is the clicked cell opens the two split boxes, in both cases only
            // when the cell is not read-only. The clicked row ends up selected.
            if ((rowIndex != -1) && (columnIndex != -1))
            {
                SetTxtBoxVisFalse();
                foreach (var gi in _cellActionInfo)
                {
                    if ((gi.Key.X != -1) && (gi.Key.Y != -1))
                    {
                        if (string.IsNullOrEmpty(gi.Value.ShowValue2))
                        {
                            // 合并单元格动态设计操作
                            if (cellActionType == CellActionTypes.ComprhensiveAction)
                            {
                                if (!MultiSelect)
                                {
                                    for (int i = gi.Value.StartRowIndex; i <= gi.Value.EndRowIndex; i++)
                                    {
                                        this.Rows[i].Selected = true;
                                    }
                                }
                            }
                            // 非同时出现的情况下
                            if ((columnIndex >= gi.Value.StartColumnIndex && columnIndex <= gi.Value.EndColumnIndex) && (rowIndex <= gi.Value.EndRowIndex) && (rowIndex >= gi.Value.StartRowIndex))
                            {
                                if (!readOnlyFlag)
                                {
                                    SetTxtBoxLoc(gi.Value.StartRowIndex, gi.Value.EndRowIndex, gi.Value.StartColumnIndex, gi.Value.EndColumnIndex, gi.Value.ShowValue,
                                        rowIndex, columnIndex);
                                }
                            }
                        }
                        else//拆分
                        {
                            if (!readOnlyFlag)
                            {
                                if (columnIndex == gi.Value.StartColumnIndex && rowIndex == gi.Value.StartRowIndex)
                                {
                                    SetTxtBoxSeprateLoc(gi.Value.StartRowIndex, gi.Value.StartColumnIndex, gi.Value.ShowValue, gi.Value.ShowValue2);
                                }
                            }
                        }
                    }//if
                }//foreach
                this.Rows[rowIndex].Selected = true;
            }
        }

        /// <summary>
        /// 交互修改单元格操作
        /// 单元格选中操作
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="readOnlyFlag"></param>
        private void SetCellSelectClick(int rowIndex, int columnIndex, bool readOnlyFlag)
        {
            // Uses the same matching as the full-row handler but selects no rows. Here a read-only
            // merged cell shows SetLabLoc's label instead of the edit box, and a read-only split
            // cell shows nothing.
            if ((rowIndex != -1) && (columnIndex != -1))
            {
                SetTxtBoxVisFalse();
                foreach (var gi in _cellActionInfo) 
                {
                    if ((gi.Key.X != -1) && (gi.Key.Y != -1))
                    {
                        if (string.IsNullOrEmpty(gi.Value.ShowValue2))   // 合并单元区域
                        {
                            if ((columnIndex >= gi.Value.StartColumnIndex && columnIndex <= gi.Value.EndColumnIndex) &&
                                (rowIndex <= gi.Value.EndRowIndex) && (rowIndex >= gi.Value.StartRowIndex))
                            {
                                //  非只读设置情况下，是单击后文本框数据结果改变了,准备写入数据 标志
                                if (!readOnlyFlag)
                                {
                                    SetTxtBoxLoc(gi.Value.StartRowIndex, gi.Value.EndRowIndex, gi.Value.StartColumnIndex, gi.Value.EndColumnIndex, gi.Value.ShowValue,
                                        rowIndex, columnIndex);

                                }
                                    // 如果是只读，文本框只提供读取操作，此时可以设置Label 与 文本框不同，字体颜色一致
                                else
                                {
                                    SetLabLoc(gi.Value.StartRowIndex, gi.Value.EndRowIndex, gi.Value.StartColumnIndex, gi.Value.EndColumnIndex, gi.Value.ShowValue,
                                        rowIndex, columnIndex);

                                }
                            }
                        }
                        else//拆分格
                        {
                            // 非同时出现的情况下
                            if (columnIndex == gi.Value.StartColumnIndex && rowIndex == gi.Value.StartRowIndex)
                            {
                                if (!readOnlyFlag)
                                {
                                    SetTxtBoxSeprateLoc(gi.Value.StartRowIndex, gi.Value.StartColumnIndex, gi.Value.ShowValue, gi.Value.ShowValue2);
                                }
                            }
                        }
                    }//if
                }//foreach
            }
        }

        /// <summary>
        /// 修改表格设为不可见
        /// </summary>
        /// 
        /// <overview>
        /// 单元格表格修改，Visible的设置多次，是多个涉及到需要设置的与隐藏显示
        /// </overview>
        /// <example>
        /// 具体包括： readOnlyFlag为真时候，也能隐蔽 （SetLabLoc(.,.)逻辑）
        /// </example>
        private void SetTxtBoxVisFalse()
        {
            // Called before any overlay is shown, so only one edit (merged box, split pair or
            // label) is visible at a time.
            txtModifBox.Visible = false;
            txtModifSeprateBox.Visible = false;
            labModif.Visible = false;
        }

        /// <summary>
        /// 设置合并单元格，分离合并单元格的数据表
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="endRowIndex"></param>
        /// <param name="startColumnIndex"></param>
        /// <param name="endColumnIndex"></param>
        /// <param name="showValue"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void SetTxtBoxLoc(int startRowIndex, int endRowIndex, int startColumnIndex, int endColumnIndex, string showValue,
            int rowIndex, int columnIndex)
        {
            // The size is the start cell's size times the span's columns and rows, plus one pixel:
            // three columns of 80 give 241. Every cell of the span is taken to be the size of the
            // start cell.
            txtModifBox.Width = Rows[startRowIndex].Cells[startColumnIndex].Size.Width * (endColumnIndex - startColumnIndex + 1) + 1;
            txtModifBox.Height = Rows[startRowIndex].Cells[startColumnIndex].Size.Height * (endRowIndex - startRowIndex + 1) + 1;
            // The -1 offset puts the box's border over the grid lines. It is also what
            // SetTxtBoxTextMergeChange matches to find the entry again: the entry whose start cell
            // rectangle minus one equals the box location gets the edited text.
            int left = GetCellDisplayRectangle(startColumnIndex, startRowIndex, false).X - 1;
            int top = GetCellDisplayRectangle(startColumnIndex, startRowIndex, false).Y - 1;
            txtModifBox.Location = new Point(left, top);

            // 条件设置下的字体设定单元格的字体设定
            if (Rows[rowIndex].Cells[columnIndex].Style.Font != null)
            {
                txtModifBox.Font = Rows[rowIndex].Cells[columnIndex].Style.Font;
            }
            if (this.RowsDefaultCellStyle.Font != null)
            {
                txtModifBox.Font = this.RowsDefaultCellStyle.Font;
            }

            txtModifBox.TextAlign = HorizontalAlignment.Center; //居中显示
            txtModifBox.Text = showValue;
            txtModifBox.Visible = true;
        }

        /// <summary>
        /// 设置Lab单元格为合并状态
        /// </summary>
        /// <param name="startRowIndex"></param>
        /// <param name="endRowIndex"></param>
        /// <param name="startColumnIndex"></param>
        /// <param name="endColumnIndex"></param>
        /// <param name="showValue"></param>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        private void SetLabLoc(int startRowIndex, int endRowIndex, int startColumnIndex, int endColumnIndex, string showValue,
            int rowIndex, int columnIndex)
        {
            // Same size and position as the merged edit box. The label shows ShowValue in the
            // default selection colours, so a read-only merged region looks selected as one block.
            labModif.Width = Rows[startRowIndex].Cells[startColumnIndex].Size.Width * (endColumnIndex - startColumnIndex + 1) + 1;
            labModif.Height = Rows[startRowIndex].Cells[startColumnIndex].Size.Height * (endRowIndex - startRowIndex + 1) + 1;
            int left = GetCellDisplayRectangle(startColumnIndex, startRowIndex, false).X - 1;
            int top = GetCellDisplayRectangle(startColumnIndex, startRowIndex, false).Y - 1;
            labModif.Location = new Point(left, top);

            labModif.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            if (Rows[rowIndex].Cells[columnIndex].Style.Font != null)
            {
                labModif.Font = Rows[rowIndex].Cells[columnIndex].Style.Font;
            }
            if (this.RowsDefaultCellStyle.Font != null)
            {
                labModif.Font = this.RowsDefaultCellStyle.Font;
            }

            labModif.Text = showValue;
            labModif.Visible = true;

            labModif.ForeColor = DefaultCellStyle.SelectionForeColor;  // 字体色
            labModif.BackColor = DefaultCellStyle.SelectionBackColor;  // 背景色
        }

        /// <summary>
        /// 设置拆分格单元格的值
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="showValue1"></param>
        /// <param name="showValue2"></param>
        private void SetTxtBoxSeprateLoc(int rowIndex, int columnIndex, string showValue1, string showValue2)
        {
            // The split edit puts ShowValue in txtModifBox on the left half and ShowValue2 in
            // txtModifSeprateBox on the right half, whatever SepreType is. There is no -1 offset
            // here: SetTxtBoxTextSeperatChange matches the cell's plain rectangle, or that plus
            // txtModifBox.Width for the right box.
            txtModifBox.Width = Rows[rowIndex].Cells[columnIndex].Size.Width / 2;
            txtModifBox.Height = Rows[rowIndex].Cells[columnIndex].Size.Height;
            txtModifSeprateBox.Width = txtModifBox.Width;
            txtModifSeprateBox.Height = txtModifBox.Height;
            int left = GetCellDisplayRectangle(columnIndex, rowIndex, false).X;
            int top = GetCellDisplayRectangle(columnIndex, rowIndex, false).Y;
            txtModifBox.Location = new Point(left, top);
            txtModifBox.TextAlign = HorizontalAlignment.Center; //居中显示
            txtModifBox.Text = showValue1;
            txtModifSeprateBox.Location = new Point((left + txtModifBox.Width), top);
            txtModifSeprateBox.TextAlign = HorizontalAlignment.Center; //居中显示
            txtModifSeprateBox.Text = showValue2;
            txtModifBox.Visible = true;
            txtModifSeprateBox.Visible = true;

            // Same font rule as the merged box: the cell's style font first, then
            // RowsDefaultCellStyle's font overriding it when set.
            if (Rows[rowIndex].Cells[columnIndex].Style.Font != null)
            {
                txtModifBox.Font = Rows[rowIndex].Cells[columnIndex].Style.Font;
                txtModifSeprateBox.Font = Rows[rowIndex].Cells[columnIndex].Style.Font;
            }
            if (this.RowsDefaultCellStyle.Font != null)
            {
                txtModifBox.Font = this.RowsDefaultCellStyle.Font;
                txtModifSeprateBox.Font = this.RowsDefaultCellStyle.Font;
            }
        }

        #endregion END

        #region 可以编辑的文本框  （以后可能会特别的输入需求，交互修改内容功能，现在还是通过编辑行修改内容）

        /// <summary>
        /// 初始化编辑框的初始化函数，默认隐藏并且不可操作
        /// </summary>
        private void InitialTxtBox()
        {
            // The three overlays are created hidden and added as child controls, so their
            // locations are in the grid's client coordinates, the same ones
            // GetCellDisplayRectangle returns.
            txtModifBox.Visible = false;
            txtModifBox.BorderStyle = BorderStyle.FixedSingle;  // 设置是单线框
            txtModifBox.BackColor = this.DefaultCellStyle.BackColor;  // 设置默认背景色，反正是不可见的 
            // Turning AutoSize off lets SetTxtBoxLoc give a text box any height, including several
            // rows.
            txtModifBox.AutoSize = false;
            txtModifBox.Font = this.DefaultCellStyle.Font;
            this.Controls.Add(txtModifBox);                    //显示单元格编辑框

            //拆分格
            txtModifSeprateBox.Visible = false;
            txtModifSeprateBox.BorderStyle = BorderStyle.FixedSingle;
            txtModifSeprateBox.BackColor = this.DefaultCellStyle.BackColor;  // 设置默认背景色，反正是不可见的
            txtModifSeprateBox.AutoSize = false;
            txtModifSeprateBox.Font = this.DefaultCellStyle.Font;
            this.Controls.Add(txtModifSeprateBox);                    //显示单元格编辑框

            // 不可写入单元格标记
            labModif.Visible = false;
            labModif.BackColor = this.DefaultCellStyle.BackColor;  // 设置默认背景色  - 标签
            labModif.AutoSize = false;
            labModif.Font = this.DefaultCellStyle.Font;
            this.Controls.Add(labModif);                    //显示单元格编辑框

            // 绑定 动态变化Font事件
            DefaultCellStyleChanged += new EventHandler(DataGridViewExpand_DefaultCellStyleChanged);

            // 事件绑定，注意DataGridView进行操作后会关闭txtModifBox编辑框控件，防止出现编辑框和单元格大小不一致的情况
            // 1.鼠标悬浮
            txtModifBox.MouseLeave += new EventHandler(txtModifBox_MouseLeave);
            // Edits are written back when the mouse leaves a box as well as when it loses focus.
            // Each write rebuilds the dictionary from the box's current location and text.
            txtModifSeprateBox.MouseLeave += new EventHandler(txtModifSeprateBox_MouseLeave);

            // 2.内部焦点
            txtModifBox.Leave += new EventHandler(txtModifBox_Leave);
            txtModifSeprateBox.Leave += new EventHandler(txtModifSeprateBox_Leave);
        }

        /// <summary>
        /// 自动修改FONT值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewExpand_DefaultCellStyleChanged(object sender, EventArgs e)
        {
            // Keeps the overlay fonts equal to DefaultCellStyle.Font whenever the default style
            // changes; the per-click setters can still override them.
            txtModifBox.Font = DefaultCellStyle.Font;
            txtModifSeprateBox.Font = DefaultCellStyle.Font;
            labModif.Font = DefaultCellStyle.Font;
        }

        // 焦点离开事件
        void txtModifSeprateBox_Leave(object sender, EventArgs e)
        {
            SetTxtBoxTextSeperatChange(txtModifSeprateBox.Location);
        }

        void txtModifBox_Leave(object sender, EventArgs e)
        {
            // txtModifBox serves both merged regions and the left half of split cells, so both
            // write-back methods run. Each checks the kind of entry and the location, so only the
            // matching one changes anything.
            SetTxtBoxTextMergeChange(txtModifBox.Location);
            SetTxtBoxTextSeperatChange(txtModifBox.Location);
        }

        void txtModifSeprateBox_MouseLeave(object sender, EventArgs e)
        {
            SetTxtBoxTextSeperatChange(txtModifSeprateBox.Location);
        }

        void txtModifBox_MouseLeave(object sender, EventArgs e)
        {
            SetTxtBoxTextMergeChange(txtModifBox.Location);
            SetTxtBoxTextSeperatChange(txtModifBox.Location);
        }

        /// <summary>
        /// 合并单元格手动输入调整函数
        /// </summary>
        /// <param name="location"></param>
        private void SetTxtBoxTextMergeChange(Point location)
        {
            // MergeInfo is a struct stored by value, so the method copies every entry, clears the
            // dictionary and adds the entries back in the copy's order, changing ShowValue on a
            // local copy for the one matching entry. Keys stay the same.
            Dictionary<Point, MergeInfo> tmpCellActionInfo = new Dictionary<Point, MergeInfo>();

            foreach (var gi in _cellActionInfo)
            {
                tmpCellActionInfo.Add(gi.Key, gi.Value);
            }

            if (_cellActionInfo != null && _cellActionInfo.Count > 0)
            {
                _cellActionInfo.Clear();
            }

            foreach (var gi in tmpCellActionInfo)
            {
                Point pk = gi.Key;
                MergeInfo currcell = gi.Value;
                // Only body merge entries are candidates; header entries and splits pass through
                // unchanged.
                if ((gi.Key.X != -1) && (gi.Key.Y != -1) && (string.IsNullOrEmpty(gi.Value.ShowValue2)))
                {
                    int left = GetCellDisplayRectangle(gi.Value.StartColumnIndex, gi.Value.StartRowIndex, false).X - 1;
                    int top = GetCellDisplayRectangle(gi.Value.StartColumnIndex, gi.Value.StartRowIndex, false).Y - 1;
                    // Matches the location SetTxtBoxLoc gave the box: the start cell rectangle
                    // minus one pixel on each axis.
                    if (location.X == left && location.Y == top)
                    {
                        // Only the dictionary changes; the grid's cell values stay as they were.
                        // DrawCellNormalMerge draws the new ShowValue, while the similar-value
                        // modes paint the cell value instead.
                        currcell.ShowValue = txtModifBox.Text.ToString();
                    }
                }

                // 检查对象参数已经修改，需要修改的数据已经由中间变量存储了，已经使用local参数传递过去了，轮询再修改，进行存储。
                _cellActionInfo.Add(pk, currcell);
            }
        }

        /// <summary>
        /// 拆分单元格手动输入调整函数
        /// </summary>
        /// <param name="location"></param>
        private void SetTxtBoxTextSeperatChange(Point location)
        {
            Dictionary<Point, MergeInfo> tmpCellActionInfo = new Dictionary<Point, MergeInfo>();

            foreach (var gi in _cellActionInfo)
            {
                tmpCellActionInfo.Add(gi.Key, gi.Value);
            }

            if (_cellActionInfo != null && _cellActionInfo.Count > 0)
            {
                _cellActionInfo.Clear();
            }

            foreach (var gi in tmpCellActionInfo)
            {
                Point pk = gi.Key;
                MergeInfo currcell = gi.Value;
                // Split entries only. The key is (row, column), so GetCellDisplayRectangle takes
                // Key.Y as the column and Key.X as the row.
                if ((gi.Key.X != -1) && (gi.Key.Y != -1) && (!string.IsNullOrEmpty(gi.Value.ShowValue2)))
                {
                    int left = GetCellDisplayRectangle(gi.Key.Y, gi.Key.X, false).X;
                    int top = GetCellDisplayRectangle(gi.Key.Y, gi.Key.X, false).Y;
                    // Either box's location identifies the split: the left box sits at the cell's
                    // corner and the right one txtModifBox.Width further right, as
                    // SetTxtBoxSeprateLoc placed them. Both texts are taken from the two boxes
                    // together.
                    if ((location.X == left && location.Y == top) || (location.X == (left + txtModifBox.Width) && location.Y == top))
                    {
                        currcell.ShowValue = txtModifBox.Text.ToString();
                        currcell.ShowValue2 = txtModifSeprateBox.Text.ToString();
                    }
                }
                _cellActionInfo.Add(pk, currcell);
            }
        }

        #endregion END

        #region 右击导出EXCEL的部分--------------------------

        /// <summary>
        /// 初始化右击菜单
        /// </summary>
        private void InitialMouseRightClick()
        {
            // The menu gets a single item, which ContextMenuStrip_Click identifies by index 0 and
            // this text.
            ctxtMs.Items.Add("导出Excel");
            // At construction isMouseRightClick still holds its initial false, so the menu is
            // attached later by the IsMouseRightClick setter.
            if(isMouseRightClick)
            {
                 if (ContextMenuStrip == null)
            {
                ContextMenuStrip = ctxtMs;
                ContextMenuStrip.Click += new EventHandler(ContextMenuStrip_Click);
            }
            }
           
        }

        private void ContextMenuStrip_Click(object sender, EventArgs e)
        {
            // The handler is attached to the strip's Click, not the item's, so it tests whether
            // the first item is the selected one when the click happens. Anything else, or the
            // option being off, resets the flag to false.
            if (isMouseRightClick)
            {
                if ((ctxtMs.Items[0].Text == "导出Excel") && ctxtMs.Items[0].Selected == true)
                {
                    isMouseRightClickOK = true;
                }
                else
                {
                    isMouseRightClickOK = false;
                }
            }
            else
            {
                isMouseRightClickOK = false;
            }
        }

        #endregion END

        #region 初始化顶层单元格部分--------------------

        /// <summary>
        /// 初始化最最顶部的左上角的单元格位置（浮动单元格列选择框）
        /// </summary>
        private void InitialTopLeft()
        {
            // Sets the mark and centres it. The flag that makes clicks open the list starts false
            // and changes only through IsTopLeftHeaderCellAction, whose setter also sets or clears
            // this mark.
            TopLeftHeaderCell.Value = "▓";
            TopLeftHeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            CB.Visible = false;
            // DGV_Invalidated finds the list by this name.
            CB.Name = "CB";
            // Setting Parent adds CB to the grid's Controls, where Controls.Find looks for it, and
            // makes its Location relative to the grid's client area.
            CB.Parent = this;
            // 绑定控制 DataGridView的表格部分,注意DataGridView保持动态拉伸缩放的状态
            this.Invalidated += new System.Windows.Forms.InvalidateEventHandler(DGV_Invalidated);

            // 表头点击上是否操作
            CB.ItemCheck += new ItemCheckEventHandler(CB_ItemCheck);
        }

        #endregion END
    }
}
