/*
 * Builds SQL text for a grid editor from DataTables. It reads a table name out of a SQL statement,
 * and it can lay a table out transposed, with fields as rows and records as columns. It turns one
 * record into insert, update or delete statements. GetColNameColValue is the shared first step: it
 * writes the record as a comma-joined name list and a list of quoted values. InsertStr and
 * UpdateStr split these back apart and look each name up in a column-info table (name in column 0,
 * type in column 1) to wrap date values in to_date. In horizontal style the record index is a
 * column of the transposed table; otherwise it is a row, so every call must use the style the view
 * was built with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Windows.Forms;

namespace Pribeto.ColdRolling.TcmControls
{
    /// <summary>
    /// Model has no instance fields, so every method depends only on its arguments; the instance
    /// methods are reached through Instance.
    /// </summary>
    public  class Model
    {
        /// <summary>
        /// Public, so it can be set from outside; Instance only creates a Model while this is null.
        /// </summary>
        public static Model instance;
        public static Model Instance
        {
            // Creates the shared Model on the first read and returns that same object on every
            // later read.
            get { if (instance == null) { instance = new Model(); } return instance; }
        }
        /// <summary>
        /// Only text holding the lower-case letters "from" is parsed by SplitSQL. Any other text
        /// comes back unchanged as the name, including an upper-case statement or an update without
        /// "from".
        /// </summary>
        public static string SplitRecordset(string recordset)
        {
            string sec_name = "";
            if (recordset.Contains("from"))
            {
                sec_name = SplitSQL(recordset);
            }
            else
            {
                sec_name = recordset;
            }
            return sec_name;
        }
        public static string SplitSQL(string aSQL)
        {
            // All matching runs on this lower-cased copy, so the returned name is lower case
            // whatever case the statement used.
            string reSQL = aSQL.ToLower();
            string reTablename = "";
            try
            {
                // The statement kind is chosen by checking for insert, update and delete anywhere
                // in the text, in that order; anything else is parsed as a select.
                if (reSQL.Contains("insert"))
                {
                    // The name starts 4 characters after "into", just past the keyword.
                    int fromindex = reSQL.IndexOf("into");
                    if (reSQL.Contains('('))
                    {
                        int leftBracketIndex = reSQL.IndexOf('(');
                        // Without a column list the bracket follows "values", so only the first
                        // word after "into" is the name.
                        reTablename = reSQL.Substring(fromindex + 4, leftBracketIndex - fromindex - 4).Trim().Split()[0];
                    }
                    else
                    {
                        // Covers the form insert into t select ...; with neither a bracket nor
                        // "select", IndexOf gives -1, Substring throws, and the catch below
                        // reports it.
                        int selectIndex = reSQL.IndexOf("select");
                        reTablename = reSQL.Substring(fromindex + 4, selectIndex - fromindex - 4).Trim();
                    }
                }
                else if (reSQL.Contains("update"))
                {
                    int updateIndex = reSQL.IndexOf("update");
                    // "set" is matched as a whole word, so a name that holds the letters is kept.
                    int setIndex = Regex.Match(reSQL, @"\bset\b").Index;
                    // Example: "update coil set w=1" gives updateIndex 0 and setIndex 12, so
                    // Substring(6, 6) is " coil " and the name is "coil". With no whole-word set,
                    // Match.Index is 0, the length goes negative and the catch handles it.
                    reTablename = reSQL.Substring(updateIndex + 6, setIndex - updateIndex - 6).Trim();
                }
                else if (reSQL.Contains("delete"))
                {
                    // The name runs from 4 characters after "from" up to "where", or to the end
                    // when there is no where clause.
                    int fromindex = reSQL.IndexOf("from");
                    if (reSQL.Contains("where"))
                    {
                        int whereIndex = reSQL.IndexOf("where");
                        reTablename = reSQL.Substring(fromindex + 4, whereIndex - fromindex - 4).Trim();
                    }
                    else
                    {
                        reTablename = reSQL.Substring(fromindex + 4, reSQL.Length - fromindex - 4).Trim();
                    }
                }
                else
                {
                    int fromindex = reSQL.IndexOf("from");
                    // Only the "order by" clause ends the name; "order" inside a name does not.
                    Match orderBy = Regex.Match(reSQL, @"\border\s+by\b");
                    // "where" is found as plain text, unlike order by, and it is checked first, so
                    // a where clause takes precedence over order by.
                    if (reSQL.Contains("where"))
                    {
                        int whereIndex = reSQL.IndexOf("where");
                        // Example: "select * from coil where id=1" gives fromindex 9 and
                        // whereIndex 19, so Substring(13, 6) is " coil " and the name is "coil".
                        reTablename = reSQL.Substring(fromindex + 4, whereIndex - fromindex - 4).Trim();
                    }
                    else if(orderBy.Success && !reSQL.Contains("where"))
                    {
                        int orderIndex = orderBy.Index;
                        reTablename = reSQL.Substring(fromindex + 4, orderIndex - fromindex - 4).Trim();
                    }
                    else
                    {
                        // With neither clause, everything after "from" is the name; "select * from
                        // coil" gives "coil".
                        reTablename = reSQL.Substring(fromindex + 4, reSQL.Length - fromindex - 4).Trim();
                    }
                }
            }
            catch(Exception ee)
            {
                // Any failure in the index arithmetic is shown in a message box, and the method
                // returns an empty string instead of throwing.
                MessageBox.Show(ee.Message);
            }
            return reTablename;
        }
        /// <summary>
        /// 转置数据Table
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static DataTable TransFormDataTable(DataTable dt, ShowStyle style)
        {
            // In horizontal style each source column becomes one row and each source record one
            // column. This is the layout the other methods expect: column 0 holds field names, and
            // column N holds record N.
            DataTable dt2 = new DataTable();
            if (style == ShowStyle.horizontal)
            {
                dt2.Columns.Add("Head");
                for (int j = 1; j <= dt.Rows.Count; j++)
                {
                    // Example: a source with columns ID and NAME and three rows gives columns
                    // Head, Data1, Data2 and Data3, and two rows.
                    dt2.Columns.Add("Data" + j.ToString());
                }

                for (int i = 0; i <= dt.Columns.Count - 1; i++)
                {
                    DataRow dr = dt2.NewRow();
                    dr["Head"] = dt.Columns[i].ColumnName;
                    for (int j = 1; j <= dt.Rows.Count; j++)
                    {
                        // Values are copied as text, so every column of the result holds strings
                        // and a DBNull cell becomes an empty string.
                        dr["Data" + j.ToString()] = Convert.ToString(dt.Rows[j - 1][i]);
                    }
                    dt2.Rows.Add(dr);
                }                             
            }
            else
            {
                // Any other style returns the same DataTable object, not a copy, so changes to the
                // result also show in dt.
                dt2 = dt;
            }
            return dt2;
        }
        /// <summary>
        /// 生成添加或修改发送的字符串
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="index"></param>
        /// <param name="Bstate"></param>
        /// <param name="viewdt"></param>
        /// <param name="colInfoDt"></param>
        /// <param name="EditPriColname_Colvalue"></param>
        /// <returns></returns>
        public string UpdateInsertSQL(string tablename, int index,BehaviorState Bstate, DataTable viewdt, DataTable colInfoDt, string[] EditPriColname_Colvalue, ShowStyle style, DataBaseType dbtype)
        {
            // The update path needs EditPriColname_Colvalue in the form GetColNameColValue gives,
            // holding the record's values from before the edit, in the same field order.
            string returnStr = "";
            string[] colname_colvalue = new string[2];
           
                colname_colvalue = GetColNameColValue(viewdt, index, style);//获取这一行的列名colnames和这一行的列的值colvalues
                if (Bstate == BehaviorState.Add)
                {
                    // If another record in viewdt has the same key values, returnStr stays empty,
                    // so the caller gets no insert statement.
                    if (!UpdateInsertKeyValueCheckRepeat(viewdt, index, colInfoDt, style))
                    {
                        
                        returnStr = InsertStr(colname_colvalue, tablename, colInfoDt, dbtype);
                    }

                }
                else
                {
                    // Every state other than Add is handled as an edit of an existing row.
                    returnStr = UpdateStr(colname_colvalue, EditPriColname_Colvalue, tablename, colInfoDt, dbtype);
                }
            return returnStr;
        }
        private string InsertStr(string[] name_value, string tablename, DataTable colInfo, DataBaseType dbtype)
        {
            string msg = "";
            // A null name list means GetColNameColValue read no fields, and the result is an empty
            // string.
            if (name_value[0] != null)
            {
                // One field means no comma in the names, so the pair is inserted as given in the
                // else branch, and a comma inside that single value does no harm.
                if (name_value[0].Contains(',') && name_value[1].Contains(','))
                {
                    string Colvalues = "";
                    string ColName = "";
                    string[] name = name_value[0].Split(',');//列名
                    // SplitValues keeps a comma inside a quoted value; for example, '7','a,b'
                    // splits into '7' and 'a,b'.
                    string[] value = SplitValues(name_value[1]);//值
                    if (name.Length == value.Length)
                    {
                        for (int j = 0; j < value.Length; j++)
                        {
                            // GetColNameColValue writes both empty text and DBNull as '', so those
                            // fields are left out of the column list.
                            if (value[j] != "''")//如果值不为空
                            {                          
                                // For Oracle, each name is looked up in colInfo with a
                                // case-sensitive match, and a DATE value is wrapped in to_date
                                // with the 'yyyy-mm-dd hh24:mi:ss' mask.
                                if (dbtype == DataBaseType.Oracle)
                                {
                                    ColName = ColName + name[j] + ",";
                                    for (int k = 0; k < colInfo.Rows.Count; k++)
                                    {
                                        if (name[j] == colInfo.Rows[k][0].ToString())
                                        {
                                            if (colInfo.Rows[k][1].ToString() == "DATE")
                                            {
                                                Colvalues = Colvalues + "to_date(" + value[j] + ",'yyyy-mm-dd hh24:mi:ss')" + ",";
                                            }
                                            else
                                            {
                                                Colvalues = Colvalues + value[j] + ",";
                                            }
                                            break;
                                        }
                                       
                                    }
                                }
                                else
                                {
                                    // Other database types get the quoted value as it is, with no
                                    // type lookup.
                                    Colvalues = Colvalues + value[j] + ",";
                                    ColName = ColName + name[j] + ",";
                                }
                              
                            }
                        }
                        // A row with every cell empty has nothing to insert.
                        if (ColName == "")
                            return msg;
                        // Drops the trailing comma from both lists. Example: names ID,NOTE with
                        // values '7','' give insert into t(ID) values ('7').
                        ColName = ColName.Substring(0, ColName.Length - 1);
                        Colvalues = Colvalues.Substring(0, Colvalues.Length - 1);
                    }
                    msg = "insert into " + tablename + "(" + ColName + ") values (" + Colvalues + ")";
                }
                else
                {
                    // The single-field pair goes in exactly as GetColNameColValue produced it.
                    msg = "insert into " + tablename + "(" + name_value[0] + ") values (" + name_value[1] + ")";
                }
            }
            return msg;
        }
        /// <summary>
        /// 按逗号拆分带引号的值：引号内的逗号属于值本身
        /// </summary>
        private static string[] SplitValues(string values)
        {
            // Each value is quoted with its own quotes doubled, so a comma followed by an even
            // number of quotes lies between two values.
            return Regex.Split(values, ",(?=(?:[^']*'[^']*')*[^']*$)");
        }
        private string UpdateStr(string[] name_value, string[] EditPriColname_Colvalue,string tablename, DataTable colInfo, DataBaseType dbtype)
        {
            string msg = "";
            // The where clause pairs the old values with the names from name_value, not with
            // EditPriColname_Colvalue[0], so both lists must follow the same field order.
            if (name_value[0] != null && EditPriColname_Colvalue[0] != null)//如果改动过 && 如果改动了主键
            {
                // Both value lists need a comma, meaning more than one field, for the per-field
                // build; otherwise the else branch updates one field directly.
                if (name_value[1].Contains(',') && EditPriColname_Colvalue[1].Contains(','))
                {
                    string[] value = SplitValues(name_value[1]);
                    string[] pri_value = SplitValues(EditPriColname_Colvalue[1]);
                    string[] col_name = name_value[0].Split(',');
                    // If the new and old value counts differ, msg stays empty.
                    if (value.Length == pri_value.Length)
                    {
                        string setClause = "";
                        string oldKey = "";
                        for (int j = 0; j < pri_value.Length; j++)
                        {
                            if (dbtype == DataBaseType.Oracle)
                            {
                                if (!value[j].Equals(pri_value[j]))//如果当前value[j]值（onShowChanged里赋的新值）不等于修改之前的那个单元格的原值
                                {
                                    // A changed field joins the set clause only when its name is
                                    // found in colInfo.
                                    for (int dbcolIndex = 0; dbcolIndex < colInfo.Rows.Count; dbcolIndex++)
                                    {
                                        if (colInfo.Rows[dbcolIndex][0].ToString() == col_name[j])
                                        {
                                            if (colInfo.Rows[dbcolIndex][1].ToString() == "DATE")
                                            {
                                                setClause = setClause + col_name[j] + "=to_date(" + value[j] + ",'yyyy-mm-dd hh24:mi:ss')" + ",";
                                            }
                                            else
                                            {
                                                setClause = setClause + col_name[j] + "=" + value[j] + ",";
                                            }
                                            break;
                                        }
                                    }

                                }
                                // Every old value that was not empty, changed or not, joins the
                                // where clause, so the row is matched on all its previous
                                // non-empty fields, not on a key alone.
                                if (pri_value[j] != "''")
                                {
                                    for (int dbcolIndex = 0; dbcolIndex < colInfo.Rows.Count; dbcolIndex++)
                                    {
                                        if (colInfo.Rows[dbcolIndex][0].ToString() == col_name[j])
                                        {
                                            if (colInfo.Rows[dbcolIndex][1].ToString() == "DATE")
                                            {
                                                oldKey = oldKey + col_name[j] + "=to_date(" + pri_value[j] + ",'yyyy-mm-dd hh24:mi:ss') and ";
                                            }
                                            else
                                            {
                                                oldKey = oldKey + col_name[j] + "=" + pri_value[j] + " and ";
                                            }

                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Other databases follow the same steps, but a TIMESTAMP column
                                // gets to_date with the 'yyyy-mm-dd-hh24.mi.ss' mask.
                                if (!value[j].Equals(pri_value[j]))
                                {
                                    for (int dbcolIndex = 0; dbcolIndex < colInfo.Rows.Count; dbcolIndex++)
                                    {
                                        if (colInfo.Rows[dbcolIndex][0].ToString() == col_name[j])
                                        {
                                            if (colInfo.Rows[dbcolIndex][1].ToString() == "TIMESTAMP")
                                            {
                                                setClause = setClause + col_name[j] + "=to_date(" + value[j] + ",'yyyy-mm-dd-hh24.mi.ss')" + ",";
                                            }
                                            else
                                            {
                                                setClause = setClause + col_name[j] + "=" + value[j] + ",";
                                            }
                                            break;
                                        }                                            
                                    }
                                }
                                if (pri_value[j] != "''")
                                {
                                    for (int dbcolIndex = 0; dbcolIndex < colInfo.Rows.Count; dbcolIndex++)
                                    {
                                        if (colInfo.Rows[dbcolIndex][0].ToString() == col_name[j])
                                        {
                                            if (colInfo.Rows[dbcolIndex][1].ToString() == "TIMESTAMP")
                                            {
                                                oldKey = oldKey + col_name[j] + "=to_date(" + pri_value[j] + ",'yyyy-mm-dd-hh24.mi.ss') and ";
                                            }
                                            else
                                            {
                                                oldKey = oldKey + col_name[j] + "=" + pri_value[j] + " and ";
                                            }

                                        }
                                    }

                                }
                            }
                          
                        }
                        // With no changed field, or no non-empty old value to match, the result is
                        // the text "Not Edit" rather than a statement.
                        if (setClause.Length > 0 && oldKey.Length > 0)
                        {
                            setClause = setClause.Substring(0, setClause.Length - 1);
                            // Length - 4 cuts "and " off the trailing " and ", and Trim drops the
                            // space left behind. Example: names ID,NOTE, new '7','b' and old
                            // '7','a' on a non-Oracle database give update t set NOTE='b' where
                            // ID='7' and NOTE='a'.
                            oldKey = oldKey.Substring(0, oldKey.Length - 4).Trim();
                            msg = "update " + tablename + " set " + setClause + " where " + oldKey;
                        }
                        else
                        {
                            msg = "Not Edit";
                        }
                    }

                }
                else
                {
                    // One field: set it to its new value, matching on its old value.
                    msg = "update " + tablename + " set " + name_value[0] + "=" + name_value[1] + " where " + EditPriColname_Colvalue[0] + "=" + EditPriColname_Colvalue[1];
                }
            }
            return msg;
        }
        /// <summary>
        /// 获取选中行记录的列名与对应的列值
        /// </summary>
        public string[] GetColNameColValue(DataTable ViewDt, int rcex, ShowStyle style)
        {
            // Returns {names, values}: names joined by commas, and each value in single quotes
            // with its own quotes doubled, in the view's field order.
            string colnames = "";
            string colvalues = "";
            string[] returnValue = new string[2];
            if (style == ShowStyle.horizontal)
            {
                // Column 0 of the transposed table holds the names, so rcex must be at least 1;
                // with 0, both entries stay null.
                if (rcex > 0)
                {
                    for (int i = 0; i < ViewDt.Rows.Count; i++)
                    {
                        colnames = colnames + ViewDt.Rows[i][0].ToString() + ",";
                        // ToString turns DBNull into empty text, so a null cell and an empty cell
                        // both become ''. Example: the value it's becomes 'it''s'.
                        colvalues = colvalues + "'" + ViewDt.Rows[i][rcex].ToString().Replace("'", "''") + "'" + ","; //以列为单位
                    }
                }
            }
            else 
            {
                // In the normal layout rcex must be a valid row index, and every column of the
                // view is read.
                for (int i = 0; i < ViewDt.Columns.Count; i++)
                {
                    colnames = colnames + ViewDt.Columns[i].ColumnName + ",";
                    colvalues = colvalues + "'" + ViewDt.Rows[rcex][i].ToString().Replace("'", "''")  + "'" + ","; //以列为单位
                }
            }
            // When nothing was read, both entries stay null; InsertStr and UpdateStr check for
            // this.
            if (colnames != "" && colvalues != "")
            {
                returnValue[0] = colnames.Substring(0, colnames.Length - 1);
                returnValue[1] = colvalues.Substring(0, colvalues.Length - 1);
            }
            return returnValue;
        }
        /// <summary>
        /// 生成删除发送的字符串
        /// </summary>
        public string DeleteSQL(string table_name, int rcex, DataTable Ddata, ShowStyle style)
        {
            // rcex picks the record the same way as in GetColNameColValue, and the view needs at
            // least one field for the trimming below.
            string rowname = "";
            string rowvalue = "";
            string cmdStr = "";
            int index = -1;
            StringBuilder sb = new StringBuilder();
            if (style == ShowStyle.horizontal)
            {
                for (int i = 0; i < Ddata.Rows.Count; i++)
                {
                    // The first field, in display order, whose text is not empty starts the where
                    // clause, compared as quoted text.
                    if (Ddata.Rows[i][rcex].ToString().Length > 0)
                    {
                        index = i;
                        break;
                    }
                }
                if (index > -1)
                {
                    // Every field that is not empty is matched, as UpdateStr matches the old
                    // values, so only this record is deleted.
                    for (int i = index; i < Ddata.Rows.Count; i++)
                    {
                        rowname = Convert.ToString(Ddata.Rows[i][0]);
                        rowvalue = Convert.ToString(Ddata.Rows[i][rcex]);
                        if (rowvalue.Length > 0)
                            sb.Append(rowname + "='" + rowvalue.Replace("'", "''") + "' and ");
                    }
                    // Removing 5 characters drops the final " and ". Example: fields ID and NOTE
                    // with values 7 and empty give delete from t where ID='7'.
                    cmdStr = "delete from " + table_name + " where " + sb.Remove(sb.Length - 5, 5);
                }
                else
                {
                    // When every field of the record is empty, the statement matches rows in which
                    // every field is null.
                    for (int j = 0; j < Ddata.Rows.Count; j++)
                    {
                        sb.Append(Convert.ToString(Ddata.Rows[j][0]) + " is null and ");
                    }
                    // Removing only 4 characters drops "and " and leaves a trailing space after
                    // the last "is null".
                    cmdStr = "delete from " + table_name + " where " + sb.Remove(sb.Length - 4, 4);
                }
            }
            else
            {
                // The normal layout repeats the same steps, with columns as the fields and row
                // rcex as the record.
                for (int kk = 0; kk < Ddata.Columns.Count; kk++)
                {
                    if (Convert.ToString(Ddata.Rows[rcex][kk]).Length > 0)
                    {
                        index = kk;
                        break;
                    }
                }
                if (index > -1)
                {
                    for (int kk = index; kk < Ddata.Columns.Count; kk++)
                    {
                        rowname = Ddata.Columns[kk].ColumnName;
                        rowvalue = Convert.ToString(Ddata.Rows[rcex][kk]);
                        if (rowvalue.Length > 0)
                            sb.Append(rowname + "='" + rowvalue.Replace("'", "''") + "' and ");
                    }
                    cmdStr = "delete from " + table_name + " where " + sb.Remove(sb.Length - 5, 5);
                }
                else
                {
                    for (int j = 0; j < Ddata.Columns.Count; j++)
                    {
                        sb.Append(Ddata.Columns[j].ColumnName + " is null and ");
                    }
                    cmdStr = "delete from " + table_name + " where " + sb.Remove(sb.Length - 4, 4);
                }
            }
            return cmdStr;
        }
        /// <summary>
        /// 预判是否有重复的主键（Insert，即做添加时）
        /// </summary>
        private bool UpdateInsertKeyValueCheckRepeat(DataTable ViewDt, int rcex, DataTable ColInfoDt, ShowStyle style)
        {
            // Key fields are those whose slot 2 in GetColInfoArray, taken from column 3 of
            // ColInfoDt, is not empty; rows with "Y" in column 2 are never considered.
            string[,] colInfoArray = GetColInfoArray(ColInfoDt);
            string keyName = "";
            ArrayList repeatList = new ArrayList();
            string keynames = "";
            for (int i = 0; i < colInfoArray.GetLength(0); i++)
            {
                if (colInfoArray[i, 2].Length > 0)
                {
                    // keyName ends with a comma, so Split gives an empty last element; the loops
                    // below stop at Length - 1 to skip it.
                    keyName = keyName + colInfoArray[i, 0] + ",";
                }
            }
            if (keyName != "")
            {
                if (keyName.Contains(','))
                {
                    string[] keyColNames = keyName.Split(',');
                    if (keyColNames.Length > 0)
                    {
                        if (style == ShowStyle.horizontal)
                        {
                            List<int> keyColIndex = new List<int>();
                            // Collects the view rows whose name cell equals each key name. The key
                            // fields must appear in the view, since an empty key list makes the
                            // Substring below throw.
                            for (int i = 0; i < keyColNames.Length - 1; i++)
                            {
                                for (int b = 0; b < ViewDt.Rows.Count; b++)
                                {
                                    if (keyColNames[i].Equals(ViewDt.Rows[b][0]))
                                    {
                                        keyColIndex.Add(b);
                                    }
                                }
                            }
                            // Each Data column from 1 on is one record, and its key values are
                            // joined with ';'. For example, ID 7 and LINE A give "7;A".
                            for (int index = 1; index < ViewDt.Columns.Count; index++)
                            {
                                string newKeys = "";
                                for (int a = 0; a < keyColIndex.Count; a++)
                                {
                                    newKeys = newKeys + ViewDt.Rows[keyColIndex[a]][index].ToString() + ";";
                                }
                                // The record being added becomes keynames, and every other record
                                // goes into repeatList.
                                if (index != rcex)
                                {
                                    repeatList.Add(newKeys.Substring(0, newKeys.Length - 1));
                                }
                                else
                                {
                                    keynames = newKeys.Substring(0, newKeys.Length - 1);
                                }

                            }
                            if (repeatList.Count > 0)
                            {
                                for (int i = 0; i < repeatList.Count; i++)
                                {
                                    // Any other record with the same joined text is a duplicate;
                                    // the comparison uses raw cell text, not the quoted values.
                                    if (repeatList[i].Equals(keynames))
                                    {

                                        return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the normal layout, key fields are located among the view's column
                            // names instead.
                            List<int> keyColIndex = new List<int>();
                            for (int i = 0; i < keyColNames.Length - 1; i++)
                            {
                                for (int a = 0; a < ViewDt.Columns.Count; a++)
                                {
                                    if (keyColNames[i].Equals(ViewDt.Columns[a].ColumnName))
                                    {
                                        keyColIndex.Add(a);
                                    }
                                }
                            }

                            // Every row is a record here, starting at 0, and rcex is the row being
                            // added.
                            for (int index = 0; index < ViewDt.Rows.Count; index++)
                            {
                                string newKeys = "";
                                for (int a = 0; a < keyColIndex.Count; a++)
                                {
                                    newKeys = newKeys + ViewDt.Rows[index][keyColIndex[a]].ToString() + ";";
                                }
                                if (index != rcex)
                                {
                                    repeatList.Add(newKeys.Substring(0, newKeys.Length - 1));
                                }
                                else
                                {
                                    keynames = newKeys.Substring(0, newKeys.Length - 1);
                                }

                            }
                            if (repeatList.Count > 0)
                            {
                                for (int i = 0; i < repeatList.Count; i++)
                                {
                                    if (repeatList[i].Equals(keynames))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }

                    }
                }
            }
            // No key fields, or no matching record, means no duplicate.
            return false;
        }
        /// <summary>
        /// 获取列信息（列名，是否主键，如果是主键格式化时的一些信息）
        /// </summary>
        public string[,] GetColInfoArray(DataTable colInfodt)
        {

            ArrayList myalist = new ArrayList();
            // A null table gives null rather than an empty array.
            if (colInfodt == null)
            {
                return null;
            }
            for (int i = 0; i < colInfodt.Rows.Count; i++)
            {
                // Rows whose column 2 is exactly "Y" are left out; the comparison is
                // case-sensitive.
                if (colInfodt.Rows[i][2].ToString() != "Y")/*“KeyValue” */
                {
                    // Packs columns 0, 1 and 3 into one ';'-joined string, which the split below
                    // unpacks into slots 0, 1 and 2.
                    myalist.Add(Convert.ToString(colInfodt.Rows[i][0]) + ";" + Convert.ToString(colInfodt.Rows[i][1]) + ";" + Convert.ToString(colInfodt.Rows[i][3]));
                }
            }
            // The array has one row for each kept column-info row, in table order.
            string[,] returnvalues = new string[myalist.Count, 3];
            if (myalist.Count > 0)
            {
                for (int i = 0; i < myalist.Count; i++)
                {
                    string listmyalist = myalist[i].ToString();
                    if (listmyalist.Contains(';'))
                    {
                        string[] colnames_keyvalue = listmyalist.Split(';');
                        if (colnames_keyvalue.Length >= 3)
                        {
                            returnvalues[i, 0] = colnames_keyvalue[0];
                            returnvalues[i, 1] = colnames_keyvalue[1];
                            returnvalues[i, 2] = colnames_keyvalue[2];
                        }
                    }
                }
            }
            return returnvalues;
        }
    }
}
