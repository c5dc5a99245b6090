using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControl
{
    public enum CellActionTypes
    {
        SimilarMergeCell,
        SimilarMergeCellSpecial,
        ComprhensiveAction,
    }
    public enum CheckType
    {
        Innerid,
        Status,
    }
    /// <summary>
    /// 方向
    /// </summary>
    public enum Direct
    {
        Vertical,//垂直
        Horizontal//水平
    }
    /// <summary>
    ///方向信号数量类型
    /// </summary>
    public enum DirectionNumType
    {
        /// <summary>
        /// Members after OneDirection count up from 1, so SedDirection is 2 and ThdDirection is 3;
        /// the value is the number of direction signals.
        /// </summary>
        OneDirection = 1,
        SedDirection,
        ThdDirection,
    }
    public enum Director
    {
        UP,
        DOWN,
        LEFT,
        RIGHT,

    }
    /// <summary>
    /// A chart style; LINEDOT and LINEBAR combine lines with nodes or bars.
    /// </summary>
    public enum DisplayStyle
    {
        LINE, //无节点折线
        DOT,//有节点折线
        BAR,//柱状图
        LINEDOT,//节点的折线
        LINEBAR,//柱状折线
    }
    /// <summary>
    /// 绘图类型
    /// </summary>
    public enum DrawStyle
    {
        Line,
        dot,
        bar,
        barbase,
    }
    /// <summary>
    /// 分剪方向
    /// </summary>
    public enum SeperateType
    {
        Vertical,
        Horizontal    //垂直,水平方向的
    }
}
