/*
 * Uses NPOI to read the first worksheet of an .xls file into a map from each header cell's text to
 * the numeric values found below it in that column.
 */
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Pribeto.ColdRolling.TcmControl
{
    /// <summary>
    /// 从Excel文件读取钢卷的厚度数据
    /// </summary>
    public class GetDatas
    {
        /// <summary>
        /// 读取.xls第一个工作表：首行每列的标题为键，其下的数值依次为该键的数据；
        /// 空单元格和非数值单元格跳过，文件不存在时返回空字典
        /// </summary>
        public Dictionary<string, List<float>> GetFileDataByExcel(string path)
        {
            Dictionary<string, List<float>> datas = new Dictionary<string, List<float>>();
            if (!File.Exists(path))
                return datas;

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                if (header == null)
                    return datas;
                foreach (ICell title in header.Cells)
                {
                    List<float> values = new List<float>();
                    // A repeated header title replaces the earlier list, so the last column with
                    // that title wins.
                    datas[title.ToString()] = values;
                    // Missing rows, missing cells and non-numeric cells are skipped without
                    // placeholders, so lists can differ in length and an index need not match a
                    // sheet row.
                    for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                    {
                        IRow row = sheet.GetRow(r);
                        ICell cell = row == null ? null : row.GetCell(title.ColumnIndex);
                        if (cell != null && cell.CellType == CellType.Numeric)
                            values.Add((float)cell.NumericCellValue);
                    }
                }
            }
            return datas;
        }
    }
}
