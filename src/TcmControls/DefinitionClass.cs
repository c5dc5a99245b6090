/*
 * Loads and saves a table-display configuration as GB2312 XML, and supplies helpers around it.
 * ModelClass is created once and reads the file at construction into a static EDTItem. It reads
 * each setting by its child position in the first Modeldata node, and the optional item list from
 * the second node. UpdateConfigData swaps that EDTItem, and SaveConfigData hands it to
 * DynamicModelClass, which writes the same positions back, so load and save must keep one order.
 * StringConnectItem builds a connection string from the stored database fields, SettingManage
 * parses the saved font style text, and the two converters let ConnString show and edit in a
 * property grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;

using Pribeto.ColdRolling.TcmControls;

namespace Pribeto.ColdRolling.TcmControls
{
      #region nested class

    /*************#nested class**************/
    [TypeConverter(typeof(ConnStringConverter))] //must add this typeconvert,else it should not be 
    //display in propertygrid;using class type is AttributeTable Value class.
    public class ConnString
       {
        /// <summary>
        /// A fresh ConnString starts with empty text fields and the DB2 type; the four text fields
        /// LocationID, DataSource, UserID and Password are the ones CanConnStringConverter splits
        /// and joins.
        /// </summary>
        private string provider = "IBMDADB2";
        private string dataSource = "";
        private string locationID = "";
        private string userID = "";
        private string password = "";
        private DataBaseType dBType = DataBaseType.DB2;

        #region Property
        [DefaultValue("")]
        [Category("Apppreance")]
        [Description("密码")]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        [Category("Apppreance")]
        [DefaultValue("")]
        [Description("数据类型")]
        public string DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
        [DefaultValue("")]
        [Category("Apppreance")]
        [Description("IP地址，需加端口号")]
        public string LocationID
        {
            get { return locationID; }
            set
            {
                locationID = value;

            }
        }
        [Description("用户名")]
        [Category("Apppreance")]
        [DefaultValue("")]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }

        }
        [Description("数据库类型")]
        [Category("Apppreance")]
        [DefaultValue("")]
        public DataBaseType DBType
        {
            get { return dBType; }
            set
            {
                dBType = value;
            }
        } 
       #endregion
    }
     /*************#nested class**************/
    #endregion nested class 

 #region define class
    /// <summary>
    /// 配置属性数据类
    /// </summary>
  public   class ModelClass
    {
        /// <summary>
        /// Folder passed to the first Instance call; SaveConfigData writes into it under whatever
        /// file name it is given.
        /// </summary>
        private string path;//路径信息
        private string fileName;
        /// <summary>
        /// Single shared instance, built by the first Instance call.
        /// </summary>
        private static ModelClass _instance = null;
        /// <summary>
        /// Static, so every holder of the ModelClass sees the same item; Initial replaces it with
        /// an empty EDTItem before loading, and UpdateConfigData replaces it outright.
        /// </summary>
        private static EDTItem eDtItem = null;
        public EDTItem EDTItems
        {
            get { return eDtItem; }
        }

        private XmlDocument xmldoc = null;

        /// <summary>
        /// 构造函数
        /// </summary>
       
        private ModelClass(string path, string fileName)
        {
            // Initial must run first, because LoadConfigData fills the xmldoc and eDtItem it
            // creates; if the file is missing they stay empty.
            Initial();
            this.path = path;
            this.fileName = fileName;
            LoadConfigData(path, fileName);
        }
        /// <summary>
        /// 类实例初始化
        /// </summary>
        /// <returns></returns>
        public static ModelClass Instance(string pathApp, string fileName)
        {
            // Only the first call builds and loads; later calls return that same instance and
            // ignore their arguments, so a different path or file name has no effect.
            if (_instance == null)
                _instance = new ModelClass(pathApp, fileName);
            return _instance;
        }
        /// <summary>
        /// initial data class
        /// </summary>
        private void Initial()
        {
            xmldoc = new XmlDocument();
            eDtItem = new EDTItem();
        }
        //加载type数据
       
        private void LoadConfigData(string path, string fileName)
        {
            // Only XmlException from malformed XML is caught here, keeping whatever was filled
            // before it; index, format and argument exceptions from the positional reads below
            // reach the caller of Instance.
            try
            {
                // The folder and name are joined with a backslash; when no file exists there,
                // nothing is read and eDtItem keeps the empty values from Initial.
                string modelFilePath = path + "\\" + fileName; //类信息文件保存路径
                if (File.Exists(modelFilePath))//判断类信息文件是否存在
                {
                    xmldoc.Load(modelFilePath);
                    XmlNodeList nodelist;
                    // Selects every Modeldata child of the Schm root: the first holds the single
                    // settings and the optional second holds the item list.
                    nodelist = xmldoc.SelectNodes("Schm/Modeldata");

                    EDBItem dbItem = new EDBItem();
                 
                    // Each setting is read by child position, with Attributes[1] being the value
                    // attribute after key, in the order SaveAllConfigData writes: 0 TableName, 1
                    // ShowStyle, 2 TableNameType, 3 to 7 the database fields, 8 font name, 9 size,
                    // 10 style, 11 alarm color. A missing child or attribute throws rather than
                    // falling back.
                    eDtItem.TableName = nodelist[0].ChildNodes[0].Attributes[1].Value.ToString();
                    eDtItem.ShowStyle = nodelist[0].ChildNodes[1].Attributes[1].Value.ToString();
                    eDtItem.TableType = nodelist[0].ChildNodes[2].Attributes[1].Value.ToString();

                    
                    dbItem.Ipaddress = nodelist[0].ChildNodes[3].Attributes[1].Value.ToString();
                    dbItem.Database = nodelist[0].ChildNodes[4].Attributes[1].Value.ToString();
                    dbItem.DataType = nodelist[0].ChildNodes[5].Attributes[1].Value.ToString();
                    dbItem.Userid = nodelist[0].ChildNodes[6].Attributes[1].Value.ToString();
                    dbItem.Password = nodelist[0].ChildNodes[7].Attributes[1].Value.ToString();
    
                    eDtItem.DbItem = dbItem;

                    // Style text such as "Bold, Italic", as written by FontStyle.ToString, is
                    // turned back into flags before the font is built.
                    FontStyle fs = SettingManage.SetFontStyle(nodelist[0].ChildNodes[10].Attributes[1].Value.ToString());
                    // FontSize is read as a float, as saving writes Font.Size, which may include a
                    // decimal part such as 10.5.
                    Font font = new Font(nodelist[0].ChildNodes[8].Attributes[1].Value.ToString(), Convert.ToSingle(nodelist[0].ChildNodes[9].Attributes[1].Value.ToString()), fs);//当前文本字体型、大小
                    
                    eDtItem.FontStyle = font;

                    string alarmColor = nodelist[0].ChildNodes[11].Attributes[1].Value.ToString();
                    // AlarmColor holds A,R,G,B in that order, so "255,255,0,0" gives opaque red;
                    // fewer than four parts, or a part outside 0 to 255, throws.
                    string[] alarmColors = alarmColor.Split(new char[] { ',' });
                    eDtItem.AlarmColor = Color.FromArgb(Convert.ToInt32(alarmColors[0]), Convert.ToInt32(alarmColors[1]), Convert.ToInt32(alarmColors[2]), Convert.ToInt32(alarmColors[3]));

                    // The item list exists only when the save had a non-null ListESItem; without
                    // it, ListESItem is left untouched.
                    if (nodelist.Count > 1)
                    {
                        InitialDocNodeData(nodelist[1], eDtItem);
                    }

                }
            }
            catch (XmlException)
            {
                
             }
        }

        /// <summary>
        /// 加载XML文件节点数据列表
        /// </summary>
        /// <param name="node">XML文件信息节点</param>
        /// <param name="eDtItems">EDT属性信息</param>
        private void InitialDocNodeData(XmlNode node, EDTItem eDtItems)
        {
            // A new list is built from every child item, reading ten attributes by index in the
            // order SaveAllConfigData writes them (StringName, ShowName, ShowValue, ColumnSize,
            // Location, StringType, UpLimt, DLimt, KeyValue, NullValue), so attribute order in the
            // file matters, not names.
            List<ESItem> ListESItem = new List<ESItem>();
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                ESItem pSItem = new ESItem();
                pSItem.TableStringName = node.ChildNodes[i].Attributes[0].Value.ToString();
                pSItem.ShowName = node.ChildNodes[i].Attributes[1].Value.ToString();
                pSItem.ShowValue = node.ChildNodes[i].Attributes[2].Value.ToString();
                pSItem.ColumnSize = node.ChildNodes[i].Attributes[3].Value.ToString();
                pSItem.Location = node.ChildNodes[i].Attributes[4].Value.ToString();
                pSItem.StringType = node.ChildNodes[i].Attributes[5].Value.ToString();
                pSItem.ULimt = node.ChildNodes[i].Attributes[6].Value.ToString();
                pSItem.DLimt = node.ChildNodes[i].Attributes[7].Value.ToString();
                pSItem.KeyValue = node.ChildNodes[i].Attributes[8].Value.ToString();
                pSItem.NullValue = node.ChildNodes[i].Attributes[9].Value.ToString();
                ListESItem.Add(pSItem);
            }
            // The new list replaces any earlier one on the item.
            eDtItems.ListESItem = ListESItem;
        }

        public bool SaveConfigData(string fileName)
        {
            // Writes the current shared eDtItem into the folder given at creation; the file name
            // may differ from the one that was loaded.
            return DynamicModelClass.SaveAllConfigData(path, fileName, eDtItem);
        }

        /// <summary>
        /// 更新配置属性信息到ModelClass中
        /// </summary>
        /// <param name="eDtItems"></param>
        /// <returns></returns>
        public bool UpdateConfigData(EDTItem eDtItems)
        {
            // Stores the caller's object itself, so later changes the caller makes to it also show
            // in EDTItems and in the next save; it always returns true.
            eDtItem = eDtItems;
            return true;
        }
        /// <summary>
        /// 字符串转换为显示样式
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ShowStyle FileStringToEnum(string str)
        {
            // Only an exact, case-sensitive match with the name horizontal gives horizontal; any
            // other text, including empty, gives vertical, and null throws.
            if (str.Equals(ShowStyle.horizontal.ToString()))
            { return ShowStyle.horizontal; }
            else
                return ShowStyle.vertical;
        }
    }
    /// <summary>
    /// 动态属性Model类
    /// </summary>
   public class DynamicModelClass
    {
        public static bool SaveAllConfigData(string path, string fileName, EDTItem edtItem)
        {

            // Overwrites any existing file (append is false) in GB2312, matching the encoding
            // declared in the XML header below.
            StreamWriter sw = new StreamWriter(path + "\\" + fileName, false, Encoding.GetEncoding("gb2312"));
            StringBuilder xmlString = new StringBuilder(); //XML字符串
            xmlString = xmlString.AppendLine("<?xml version=\"1.0\" encoding=\"GB2312\" ?> ");
            xmlString = xmlString.AppendLine("<Schm BPLATURE=\"ModelDataView\">");
            xmlString = xmlString.AppendLine("  <Modeldata name = \"PriElement\">");

            
            // Text values are XML-escaped, and every string member must be non-null because
            // ToString is called on it.
            xmlString = xmlString.AppendLine("      <item key=\"TableName\" value=\"" + SecurityElement.Escape(edtItem.TableName.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"ShowStyle\" value=\"" + SecurityElement.Escape(edtItem.ShowStyle.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"TableNameType\" value=\"" + SecurityElement.Escape(edtItem.TableType.ToString()) + "\" />");

            // The keys are written for readability, but LoadConfigData reads by child position, so
            // these lines must stay in this order.
            xmlString = xmlString.AppendLine("      <item key=\"IPAdress\" value=\"" + SecurityElement.Escape(edtItem.DbItem.Ipaddress.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"DataSource\" value=\"" + SecurityElement.Escape(edtItem.DbItem.Database.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"DataType\" value=\"" + SecurityElement.Escape(edtItem.DbItem.DataType.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"Userid\" value=\"" + SecurityElement.Escape(edtItem.DbItem.Userid.ToString()) + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"Password\" value=\"" + SecurityElement.Escape(edtItem.DbItem.Password.ToString()) + "\" />");

            xmlString = xmlString.AppendLine("      <item key=\"FontName\" value=\"" + SecurityElement.Escape(edtItem.FontStyle.Name.ToString()) + "\" />");
            // Size and Style are written unescaped; Style text such as "Bold, Italic" is what
            // SettingManage.SetFontStyle parses back.
            xmlString = xmlString.AppendLine("      <item key=\"FontSize\" value=\"" + edtItem.FontStyle.Size.ToString() + "\" />");
            xmlString = xmlString.AppendLine("      <item key=\"FontStyle\" value=\"" + edtItem.FontStyle.Style.ToString() + "\" />");
            // Written as A,R,G,B, the order LoadConfigData passes to Color.FromArgb.
            xmlString = xmlString.AppendLine("      <item key=\"AlarmColor\" value=\"" + edtItem.AlarmColor.A.ToString() + "," + edtItem.AlarmColor.R.ToString() + "," + edtItem.AlarmColor.G.ToString() +"," + edtItem.AlarmColor.B.ToString() + "\" />");
           
            xmlString = xmlString.AppendLine("  </Modeldata>");

            //设置信息里的全部类型写入文件
            if (edtItem.ListESItem != null)
            {
                // This second block is written only for a non-null list; an empty list still
                // writes an empty block, which loads back as an empty list.
                xmlString = xmlString.AppendLine("  <Modeldata name = \"SsetInfo\">");
                for (int i = 0; i < edtItem.ListESItem.Count; i++)
                {
                    // Attributes go in the order InitialDocNodeData reads them by index; UpLimt
                    // here fills ULimt on load purely by its position.
                    xmlString = xmlString.AppendLine("      <item StringName=\"" + SecurityElement.Escape(edtItem.ListESItem[i].TableStringName.ToString()) + "\"" +
                        " ShowName=\"" + SecurityElement.Escape(edtItem.ListESItem[i].ShowName.ToString()) + "\"" +
                        " ShowValue=\"" + SecurityElement.Escape(edtItem.ListESItem[i].ShowValue.ToString()) + "\"" +
                        " ColumnSize=\"" + SecurityElement.Escape(edtItem.ListESItem[i].ColumnSize.ToString()) + "\"" +
                         " Location=\"" + SecurityElement.Escape(edtItem.ListESItem[i].Location.ToString()) + "\"" +
                         " StringType=\"" + SecurityElement.Escape(edtItem.ListESItem[i].StringType.ToString()) + "\"" +
                         " UpLimt=\"" + SecurityElement.Escape(edtItem.ListESItem[i].ULimt.ToString()) + "\"" +
                         " DLimt=\"" + SecurityElement.Escape(edtItem.ListESItem[i].DLimt.ToString()) + "\"" +
                         " KeyValue=\"" + SecurityElement.Escape(edtItem.ListESItem[i].KeyValue.ToString()) + "\"" +
                         " NullValue=\"" + SecurityElement.Escape(edtItem.ListESItem[i].NullValue.ToString()) + "\" />");
                }
                xmlString = xmlString.AppendLine("  </Modeldata>");
            }

            xmlString = xmlString.AppendLine("</Schm>");
            // The whole text is written in one call after it is built, and then the writer is
            // closed; true is returned whenever no exception occurred.
            sw.WriteLine(xmlString.ToString());
            sw.Close();

            return true;
        }
    }
        public   class StringConnectItem
        {
            /// <summary>
            /// 根据数据库信息生成连接字符串
            /// </summary>
            /// <param name="dbItem">数据库信息</param>
            /// <returns></returns>
            public  static string InitialStrConn(EDBItem dbItem)
            {
                // A null item gives an empty string rather than throwing.
                if (dbItem != null)
                {
                    // DataType is lowered before comparing, so DB2 or Db2 also take this branch,
                    // and only this branch uses Ipaddress, as Location; any other type builds a
                    // string without the address.
                    if (dbItem.DataType.ToLower() == "db2")
                        return string.Format("Provider=IBMDADB2;Data Source={0};User ID={1};Location={2};pwd={3}", dbItem.Database, dbItem.Userid, dbItem.Ipaddress, dbItem.Password);
                    else
                        return string.Format("Data Source={0};Persist Security Info=True;User ID={1};Password={2};Unicode=True", dbItem.Database, dbItem.Userid,  dbItem.Password);
                }
                else
                    return "";
            }
        }
        public  class SettingManage
        {
                   /// <summary>
        /// 根据读取的XML文档数据设置当前字体格式
        /// </summary>
        /// <param name="fontstring"></param>
        /// <returns></returns>
          public static FontStyle SetFontStyle(string fontstring)
          {
              // Starts from Regular, which is zero, and ORs in each style whose name appears as a
              // substring: "Bold, Underline" gives Bold|Underline, and text with none of the names
              // stays Regular.
              FontStyle fontstyle = FontStyle.Regular;
              if (fontstring.Contains("Italic")) { fontstyle |= FontStyle.Italic; };
              if (fontstring.Contains("Bold")) { fontstyle |= FontStyle.Bold; };
              if (fontstring.Contains("Strikeout")) { fontstyle |= FontStyle.Strikeout; };
              if (fontstring.Contains("Underline")) { fontstyle |= FontStyle.Underline; };
              return fontstyle;
          }
        }
       internal  class ConnStringConverter : TypeConverter
        {
            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] filter)
            {
                 // Returning the value's own properties, with GetPropertiesSupported true, lets
                 // the property grid expand a ConnString into its individual property rows.
                 return TypeDescriptor.GetProperties(value,filter);
             }
            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                  return true;
             }
        }
    internal class CanConnStringConverter : ExpandableObjectConverter
   {
     public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
    {
        if (t == typeof(string))
        {
     return true;//可将string类型转换至目标类型
        }
        return base.CanConvertFrom(context, t);
    }
         public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo info, object value)//执行转换
         {
     if (value is string)
     {
         try
         {
             string aValue = (string)value;
             // Expects LocationID,DataSource,UserID,Password; fewer than four parts throws inside
             // the try and ends in the ArgumentException below, and parts after the fourth are
             // ignored. DBType is not carried, so a converted ConnString keeps DB2.
             string[] v = aValue.Split(new char[] { ',' });
             ConnString cs = new ConnString();
             cs.LocationID = v[0];
             cs.DataSource = v[1];
             cs.UserID = v[2];
             cs.Password = v[3];

             return cs;
         }
         catch
         {
         }
         throw new ArgumentException("Can not convert '" + (string)value + "' to type ConnString");
     }
     return base.ConvertFrom(context, info, value);
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destType)
    {
                  if (destType == typeof(string) && value is ConnString)
                    {
            ConnString cs = (ConnString)value;
            // Joined in the same order ConvertFrom splits; a comma inside any field would shift
            // the fields when read back.
            return cs.LocationID + "," + cs.DataSource  + "," + cs.UserID + "," + cs.Password;
             }
               return base.ConvertTo(context, culture, value, destType);
    }
 }
        #endregion
}
