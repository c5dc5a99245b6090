using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DataBaseType
    {
        DB2,   //data base表
        Oracle, //  oracle数据库
        other,  //  其他数据库
    }
}
