/*
 * Tests the editor model's SQL builders, table-name parsing, table pivot, database factory and XML
 * settings round-trip. The View and ColumnInfo helpers build a record table and its schema rows,
 * which are passed to Model.Instance together with a row or display-column index and a ShowStyle.
 * In the horizontal layout a record sits one display column to the right of its row number,
 * because column 0 holds the field names. Edit cases capture the old values with
 * GetColNameColValue before changing cells, and that array becomes the update's where clause.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// A coil table as the editor shows it vertically: one record a row.
        /// </summary>
        private static DataTable View(string dateColumn, params string[][] rows)
        {
            // Every column is added untyped, so cells hold strings. The date column's name is a
            // parameter so the Oracle DATE case (DT) and the DB2 TIMESTAMP case (TS) can share
            // this helper.
            DataTable view = new DataTable();
            view.Columns.Add("ID");
            view.Columns.Add("NAME");
            view.Columns.Add(dateColumn);
            // Each string[] is passed to Rows.Add as its object[] values, so every inner array
            // must give ID, NAME and the date value in that order.
            foreach (string[] row in rows) view.Rows.Add(row);
            return view;
        }

        /// <summary>
        /// Column name, type name, nullable, key position: as GetColumnInfo reads them.
        /// </summary>
        private static DataTable ColumnInfo(string dateColumn, string dateType)
        {
            // Mirrors the schema rows the model reads: one row per record column, giving its type
            // name, whether it may be null and its key position.
            DataTable info = new DataTable();
            info.Columns.Add("colname");
            info.Columns.Add("typename");
            info.Columns.Add("nulls");
            info.Columns.Add("keyseq");
            // ID is the only key column (position 1) and is not nullable; the other two rows leave
            // keyseq empty.
            info.Rows.Add("ID", "INTEGER", "N", "1");
            info.Rows.Add("NAME", "VARCHAR", "Y", "");
            // The type given here decides the date conversion in the expected statements: DATE
            // yields 'yyyy-mm-dd hh24:mi:ss', while TIMESTAMP on DB2 yields
            // 'yyyy-mm-dd-hh24.mi.ss'.
            info.Rows.Add(dateColumn, dateType, "Y", "");
            return info;
        }

        [Fact]
        public void EditorStatementsAreBuiltFromTheViewTable()
        {
            Model model = Model.Instance;
            // The second record's name contains an apostrophe, and the expected SQL doubles it as
            // 'O''B'.
            DataTable view = View("DT", new[] { "1", "A", "2013-03-01 10:00:00" }, new[] { "2", "O'B", "2013-03-02 11:00:00" });
            DataTable info = ColumnInfo("DT", "DATE");

            // Index 1 selects the second row. The ID is quoted although its type is INTEGER, and
            // only the date column is wrapped in to_date.
            Assert.Equal("insert into T_COIL(ID,NAME,DT) values ('2','O''B',to_date('2013-03-02 11:00:00','yyyy-mm-dd hh24:mi:ss'))",
                model.UpdateInsertSQL("T_COIL", 1, BehaviorState.Add, view, info, null, ShowStyle.vertical, DataBaseType.Oracle));

            // The same record in the horizontal view is display column 2.
            DataTable horizontal = Model.TransFormDataTable(view, ShowStyle.horizontal);
            Assert.Equal("insert into T_COIL(ID,NAME,DT) values ('2','O''B',to_date('2013-03-02 11:00:00','yyyy-mm-dd hh24:mi:ss'))",
                model.UpdateInsertSQL("T_COIL", 2, BehaviorState.Add, horizontal, info, null, ShowStyle.horizontal, DataBaseType.Oracle));

            // An edit sends only the changed column, matched on the old values (DB2 TIMESTAMP).
            DataTable db2View = View("TS", new[] { "2", "B", "2013-03-02-11.00.00" });
            // The old values must be read before the cells change; read afterwards, they would
            // equal the new ones and the edit would come back as "Not Edit".
            string[] before = model.GetColNameColValue(db2View, 0, ShowStyle.vertical);
            db2View.Rows[0]["NAME"] = "C";
            db2View.Rows[0]["TS"] = "2013-03-03-12.00.00";
            // The set list holds only NAME and TS because ID is unchanged, while the where clause
            // matches all three old values, including the old timestamp through to_date.
            Assert.Equal("update T_COIL set NAME='C',TS=to_date('2013-03-03-12.00.00','yyyy-mm-dd-hh24.mi.ss') where ID='2' and NAME='B' and TS=to_date('2013-03-02-11.00.00','yyyy-mm-dd-hh24.mi.ss')",
                model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Edit, db2View, ColumnInfo("TS", "TIMESTAMP"), before, ShowStyle.vertical, DataBaseType.DB2));

            // A delete matches every filled field of the record, not only its first one.
            Assert.Equal("delete from T_COIL where ID='2' and NAME='O''B' and DT='2013-03-02 11:00:00'", model.DeleteSQL("T_COIL", 1, view, ShowStyle.vertical));
            // Unlike insert and update, the delete compares the date column as a plain quoted
            // string without to_date. Horizontal display column 2 is again the second record.
            Assert.Equal("delete from T_COIL where ID='2' and NAME='O''B' and DT='2013-03-02 11:00:00'", model.DeleteSQL("T_COIL", 2, horizontal, ShowStyle.horizontal));
        }

        [Fact]
        public void EditorRulesForRepeatedKeysUnchangedRowsAndEmptyRows()
        {
            Model model = Model.Instance;
            DataTable info = ColumnInfo("DT", "DATE");

            // A new record repeating another record's key gives no insert.
            DataTable repeated = View("DT", new[] { "1", "A", "" }, new[] { "1", "B", "" });
            // Row 1 repeats row 0's ID "1" (the only key column), so an empty string comes back
            // instead of an insert.
            Assert.Equal("", model.UpdateInsertSQL("T_COIL", 1, BehaviorState.Add, repeated, info, null, ShowStyle.vertical, DataBaseType.Oracle));
            Assert.Equal("", model.UpdateInsertSQL("T_COIL", 2, BehaviorState.Add, Model.TransFormDataTable(repeated, ShowStyle.horizontal), info, null, ShowStyle.horizontal, DataBaseType.Oracle));
            // Empty cells are left out of an insert.
            DataTable partial = View("DT", new[] { "3", "", "" });
            // NAME and DT are empty, so both the column list and the values list contain ID alone.
            Assert.Equal("insert into T_COIL(ID) values ('3')", model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Add, partial, info, null, ShowStyle.vertical, DataBaseType.DB2));
            // A comma inside a value stays in that value; a row left empty gives no insert.
            DataTable comma = View("DT", new[] { "4", "A,B", "" });
            Assert.Equal("insert into T_COIL(ID,NAME) values ('4','A,B')", model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Add, comma, info, null, ShowStyle.vertical, DataBaseType.DB2));
            // Old values are taken after the insert check; the comma in "A,B" must survive in both
            // the set value and the where clause.
            string[] old = model.GetColNameColValue(comma, 0, ShowStyle.vertical);
            comma.Rows[0]["NAME"] = "C,D";
            Assert.Equal("update T_COIL set NAME='C,D' where ID='4' and NAME='A,B'", model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Edit, comma, info, old, ShowStyle.vertical, DataBaseType.DB2));
            // A record whose cells are all empty gives an empty string, the same result as a
            // repeated key.
            Assert.Equal("", model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Add, View("DT", new[] { "", "", "" }), info, null, ShowStyle.vertical, DataBaseType.DB2));

            // An edit that changes nothing is not sent.
            DataTable same = View("DT", new[] { "1", "A", "" });
            string[] before = model.GetColNameColValue(same, 0, ShowStyle.vertical);
            // "Not Edit" is a distinct result from the empty string, so callers can tell an
            // unchanged edit apart from a refused insert.
            Assert.Equal("Not Edit", model.UpdateInsertSQL("T_COIL", 0, BehaviorState.Edit, same, info, before, ShowStyle.vertical, DataBaseType.Oracle));

            // An empty record is deleted by requiring every field to be null.
            DataTable empty = View("DT", new[] { "", "", "" });
            // Empty cells become "is null" tests rather than ='' comparisons. The expected string
            // ends with a space, and the equality check is exact.
            Assert.Equal("delete from T_COIL where ID is null and NAME is null and DT is null ", model.DeleteSQL("T_COIL", 0, empty, ShowStyle.vertical));
            // In the horizontal table the single record is display column 1.
            Assert.Equal("delete from T_COIL where ID is null and NAME is null and DT is null ",
                model.DeleteSQL("T_COIL", 1, Model.TransFormDataTable(empty, ShowStyle.horizontal), ShowStyle.horizontal));
        }

        [Fact]
        public void TableNameIsTakenFromEachStatementKind()
        {
            // The table name comes back in lower case for each statement kind: insert with a
            // column list, insert-select, update, delete with and without where, and select with
            // where, with order by or bare.
            Assert.Equal("t_a", Model.SplitSQL("insert into T_A(ID) values ('1')"));
            Assert.Equal("t_b", Model.SplitSQL("insert into T_B select * from T_C"));
            Assert.Equal("t_c", Model.SplitSQL("update T_C set ID='1' where ID='2'"));
            Assert.Equal("t_d", Model.SplitSQL("delete from T_D where ID='1'"));
            Assert.Equal("t_e", Model.SplitSQL("delete from T_E"));
            Assert.Equal("t_f", Model.SplitSQL("select * from T_F where ID='1'"));
            Assert.Equal("t_g", Model.SplitSQL("select * from T_G order by ID"));
            Assert.Equal("t_h", Model.SplitSQL("select * from T_H"));
            // Keywords inside names, and an insert without a column list.
            Assert.Equal("t_order", Model.SplitSQL("select order_no from T_ORDER"));
            Assert.Equal("t_order", Model.SplitSQL("select * from T_ORDER order by ID"));
            Assert.Equal("t_asset", Model.SplitSQL("update T_ASSET set ID='1'"));
            Assert.Equal("t_a", Model.SplitSQL("insert into T_A values ('1')"));
            // A bare table name is returned unchanged, keeping its case, while a select statement
            // is parsed and lower-cased like SplitSQL.
            Assert.Equal("T_COIL", Model.SplitRecordset("T_COIL"));
            Assert.Equal("t_coil", Model.SplitRecordset("select * from T_COIL"));
        }

        [Fact]
        public void HorizontalViewTurnsColumnsIntoRows()
        {
            // Row 0 has a null date cell, used to check how missing values come out of the pivot.
            DataTable table = View("DT", new[] { "1", "A", null }, new[] { "2", "B", "x" });
            DataTable turned = Model.TransFormDataTable(table, ShowStyle.horizontal);
            // The pivoted table gets a "Head" column, then one DataN column per source record,
            // numbered from 1.
            Assert.Equal(new[] { "Head", "Data1", "Data2" }, new[] { turned.Columns[0].ColumnName, turned.Columns[1].ColumnName, turned.Columns[2].ColumnName });
            // Each source column becomes a row: its name first, then that column's value from
            // every record in order.
            Assert.Equal(new object[] { "NAME", "A", "B" }, turned.Rows[1].ItemArray);
            // The null cell comes out as an empty string, not DBNull.
            Assert.Equal(new object[] { "DT", "", "x" }, turned.Rows[2].ItemArray);
            // The vertical style returns the same instance, not a copy, so edits to the result
            // reach the source table.
            Assert.Same(table, Model.TransFormDataTable(table, ShowStyle.vertical));
        }

        [Fact]
        public void FactoryHandsOutTheAccessForEachDatabase()
        {
            // The factory keys on the strings "DB2" and "Oracle"; any other name, such as
            // "SQLite", yields OtherAccess.
            Assert.IsType<DB2Access>(DBFactory.CreateAccess("DB2"));
            Assert.IsType<OracleAccess>(DBFactory.CreateAccess("Oracle"));
            IDBAccess other = DBFactory.CreateAccess("SQLite");
            Assert.IsType<OtherAccess>(other);
            // OtherAccess returns an empty table rather than null, so callers can read Rows.Count
            // without a null check.
            Assert.Equal(0, other.GetTableData("T_COIL", "", ShowStyle.vertical).Rows.Count);

            EDBItem db2 = new EDBItem { DataType = "DB2", Database = "TCM", Userid = "u", Password = "p", Ipaddress = "localhost:50000" };
            // For DB2 the IBMDADB2 provider is used, and Ipaddress goes into Location.
            Assert.Equal("Provider=IBMDADB2;Data Source=TCM;User ID=u;Location=localhost:50000;pwd=p", StringConnectItem.InitialStrConn(db2));
            // The same item is reused with only DataType changed. The Oracle string has no place
            // for Ipaddress.
            db2.DataType = "Oracle";
            Assert.Equal("Data Source=TCM;Persist Security Info=True;User ID=u;Password=p;Unicode=True", StringConnectItem.InitialStrConn(db2));

            // A property grid edits a connection through its converter's sub-properties.
            ConnString conn = new ConnString { LocationID = "localhost:50000" };
            // The converter found for ConnString exposes sub-properties, which lets a property
            // grid expand the connection into fields.
            TypeConverter converter = TypeDescriptor.GetConverter(conn);
            Assert.True(converter.GetPropertiesSupported());
            // Setting through the property descriptor writes straight into the object's UserID.
            converter.GetProperties(conn)["UserID"].SetValue(conn, "u");
            Assert.Equal("u", conn.UserID);
            Assert.Equal("localhost:50000", converter.GetProperties(conn)["LocationID"].GetValue(conn));
        }

        [Fact]
        public void ViewSettingsAreLoadedChangedSavedAndLoadedAgain()
        {
            // A random folder under the temp path keeps parallel or repeated runs from sharing
            // files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The PriElement section holds key/value items for the view; SsetInfo holds one
            // attribute-rich item per displayed column. The font name comes from
            // SystemFonts.DefaultFont so it names a font present on the machine running the test.
            File.WriteAllText(Path.Combine(dir, "view.xml"),
@"<?xml version=""1.0"" encoding=""utf-8"" ?>
<Schm BPLATURE=""ModelDataView"">
  <Modeldata name=""PriElement"">
    <item key=""TableName"" value=""T_COIL"" />
    <item key=""ShowStyle"" value=""horizontal"" />
    <item key=""TableNameType"" value=""name"" />
    <item key=""IPAdress"" value=""localhost:50000"" />
    <item key=""DataSource"" value=""TCM"" />
    <item key=""DataType"" value=""DB2"" />
    <item key=""Userid"" value=""u"" />
    <item key=""Password"" value=""p"" />
    <item key=""FontName"" value=""" + SystemFonts.DefaultFont.Name + @""" />
    <item key=""FontSize"" value=""10.5"" />
    <item key=""FontStyle"" value=""Bold, Italic"" />
    <item key=""AlarmColor"" value=""255,255,0,0"" />
  </Modeldata>
  <Modeldata name=""SsetInfo"">
    <item StringName=""ID"" ShowName=""卷号"" ShowValue=""1"" ColumnSize=""80"" Location=""1"" StringType=""INTEGER"" UpLimt=""9"" DLimt=""0"" KeyValue=""Y"" NullValue=""N"" />
  </Modeldata>
</Schm>");

            ModelClass settings = ModelClass.Instance(dir, "view.xml");
            EDTItem item = settings.EDTItems;
            Assert.Equal("T_COIL", item.TableName);
            // ShowStyle is kept as text on the item, and FileStringToEnum turns "horizontal" into
            // the enum value.
            Assert.Equal(ShowStyle.horizontal, ModelClass.FileStringToEnum(item.ShowStyle));
            Assert.Equal("TCM", item.DbItem.Database);
            // The file text "Bold, Italic" is parsed into the combined flags.
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, item.FontStyle.Style);
            // "255,255,0,0" is read as alpha, red, green, blue, giving opaque red.
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), item.AlarmColor);
            Assert.Equal("卷号", item.ListESItem[0].ShowName);

            item.TableName = "T_COIL_NEW";
            item.ListESItem[0].ULimt = "99";
            // Quotes, ampersands and angle brackets are kept through the file.
            item.DbItem.Password = "p&\"<'>";
            // The changed item goes through UpdateConfigData first; SaveConfigData then writes it
            // to a new file name in the same folder.
            Assert.True(settings.UpdateConfigData(item));
            Assert.True(settings.SaveConfigData("saved.xml"));

            // The non-public (string, string) constructor is invoked by reflection so a separate
            // ModelClass reads saved.xml, apart from the object Instance returned.
            ConstructorInfo load = typeof(ModelClass).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(string) }, null);
            EDTItem reloaded = ((ModelClass)load.Invoke(new object[] { dir, "saved.xml" })).EDTItems;
            // The folder is removed before the assertions, so cleanup happens even if one of them
            // fails.
            Directory.Delete(dir, true);
            Assert.Equal("T_COIL_NEW", reloaded.TableName);
            Assert.Equal("horizontal", reloaded.ShowStyle);
            Assert.Equal("localhost:50000", reloaded.DbItem.Ipaddress);
            // The font size written back must parse to exactly 10.5f.
            Assert.Equal(10.5f, reloaded.FontStyle.Size);
            // The password's quote, ampersand and angle brackets must be escaped on write and
            // restored on read.
            Assert.Equal("p&\"<'>", reloaded.DbItem.Password);
            Assert.Equal(FontStyle.Bold | FontStyle.Italic, reloaded.FontStyle.Style);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), reloaded.AlarmColor);
            Assert.Equal("99", reloaded.ListESItem[0].ULimt);
            Assert.Equal("卷号", reloaded.ListESItem[0].ShowName);
        }
    }
}
