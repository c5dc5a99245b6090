using System;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// saveButton点击前控件模式
    /// </summary>
    public enum BehaviorState
    {
        Add,
        Edit,
        none
    }
    /// <summary>
    /// 绘图启动是否连接数据库
    /// </summary>
    public enum EnumConnect
    {
        /// <summary>
        /// DEFAULT is zero, so an unset field of this type means DEFAULT.
        /// </summary>
        DEFAULT, //默认连接数据库
        CONNECT, //链接数据库
        DISCONNECT  //断开数据库连接
    }

    /// <summary>
    /// Values are fixed explicitly, so they can be stored as numbers and reordering members keeps
    /// them intact.
    /// </summary>
    public enum CoilShapeTypes
    {
        RightAngle = 0, //矩形
        Zshape = 1, //Z型
        Ushape = 2, //U形
        Lineshape = 3,// 直线
        InclineShape = 4, //斜型
        Curve = 5, //弧线
    }

    /// <summary>
    /// 数据视图的显示类型（横向，纵向显示）
    /// </summary>
    public enum ShowStyle
    {
        horizontal,
        vertical
    }
    /// <summary>
    /// 显示Recordset据类型
    /// </summary>
    public enum RecordsetState
    {
        name,
        sql,
    }
    /// <summary>
    /// 水平，垂直布置
    /// </summary>
    public enum LineDirectEnum
    {
        水平线,
        垂直线,
        左上角到右下角,
        左下角到右上角
    }

    //重写设计器里面控件集合的enum
    #region ASRS Form Enum


    //点击后控件的状态
    public enum DataState
    {
        ViewData,
        TableData,
    }

   


    //轴承或油膜轴颈的类型
    public enum PosTypeEnum
    {
        开卷机,
        卷曲机,
        鞍座,
        地辊,
        钢卷对中装置,
        运输链,
        步进梁,
        等待位置,
        钢卷小车,
        穿梭小车,
        中转装置
    }

    /// <summary>
    /// 切边圆盘剪切卷类型
    /// </summary>
    public enum Cuttype
    {
        入口剪,
        出口剪
    }

    /// <summary>
    /// steel 绘图的斜线的形式
    /// </summary>
    public enum SteelSlashEnum
    {
        LeftSlash, //左斜线
        RightSlash  //右斜线
    }

    /// <summary>
    /// 轧机机组单元类型枚举
    /// </summary>
    public enum RollerMachineUnitTypes
    {
        PieRoller,
        HalfRoller,
        Triangle,
        CrimpingMachine,
        EntryScissor,
        DiskScissor,
        WeldingMachine,
        OilingMachine,
        Border
    }

    public enum CaptionOrizontalAlign
    {
        /// <summary>
        /// 居左
        /// </summary>
        Left,
        /// <summary>
        /// 居中
        /// </summary>
        Center,
        /// <summary>
        /// 居右
        /// </summary>
        Right,
    }

    public enum LineVerticalAlign
    {
        /// <summary>
        /// 顶部
        /// </summary>
        Top,
        /// <summary>
        /// 居中
        /// </summary>
        Middle,
        /// <summary>
        /// 底部
        /// </summary>
        Bottom
    }

    public enum PPORDER
    {
        ASC, DESC
    }

    /// <summary>
    /// 旋转方向
    /// </summary>
    public enum RotatDirection
    {
        Clockwise,
        Counterclockwise
    }

    /// <summary>
    /// 旋转角度
    /// </summary>
    public enum RotationAngles
    {
        Zero, Ninety, OneHundredEighty,TwoHundredSeventy
    }

    /// <summary>
    /// 环形存放的移动方向枚举类型
    /// </summary>
    public enum EloopDirection
    {
        left,right
    }

    /// <summary>
    /// 环形存放的绘制方式
    /// </summary>
    public enum ELoopMode
    {
        Horizontal, Vertical
    }

    /// <summary>
    /// 入口通道出口通道
    /// </summary>
    public enum ChannelEnum
    {
        入口上通道,
        入口下通道,
        入口步进梁1,
        入口步进梁2,
        出口上通道,
        出口下通道,
        出口步进梁1,
        出口步进梁2
    }
    /// <summary>
    /// 百分宽度填充方向
    /// </summary>
    public enum PrecntSide
    {
         Top,
         bottom, 
         left,
         right
   }

    /// <summary>
    /// 百分比填充方向
    /// </summary>
    public enum FillDirecte
    {
        UpToDown,
        DownToUp,
        LeftToRight,
        RightToLeft
    }
    #endregion
}
