/*
 * Checks that GetDatas reads an .xls sheet into one float list per column, keyed by the header
 * row, and that Form1 has loaded such data once shown. WriteThickness builds the sheet with NPOI:
 * a header row, numeric cells, one missing cell and one text cell. Each test deletes the file it
 * wrote.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pribeto.ColdRolling.TcmControls;
using Xunit;

namespace Pribeto.ColdRolling.TcmControl.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// The third row has no cell in the second column and text in the third column. The reader
        /// skips both, so those columns hold two values while the first holds three.
        /// </summary>
        private static void WriteThickness(string path)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Thick");
            object[][] rows =
            {
                new object[] { "入口厚度", "出口厚度", "偏差" },
                new object[] { 3.5, 1.25, 0.01 },
                new object[] { 3.4, null, "n/a" },
                new object[] { 3.6, 1.2, -0.02 },
            };
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Strings become text cells and numbers become numeric cells. A null creates
                    // no cell at all, which is different from a blank cell.
                    if (rows[r][c] is string) row.CreateCell(c).SetCellValue((string)rows[r][c]);
                    else if (rows[r][c] != null) row.CreateCell(c).SetCellValue((double)rows[r][c]);
                }
            }
            using (FileStream file = File.Create(path)) book.Write(file);
        }

        [Fact]
        public void ThicknessSeriesAreReadByColumnHeader()
        {
            // A random temporary name keeps parallel or repeated runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xls");
            WriteThickness(path);
            Dictionary<string, List<float>> data = new GetDatas().GetFileDataByExcel(path);
            // Deleted before the asserts, so a failing assert still leaves no file behind.
            File.Delete(path);

            // Keys come out in the header's column order.
            Assert.Equal(new[] { "入口厚度", "出口厚度", "偏差" }, data.Keys.ToArray());
            Assert.Equal(new[] { 3.5f, 3.4f, 3.6f }, data["入口厚度"]);
            // The row read as 3.4 has no cell in this column, so the list skips that row instead
            // of holding a zero.
            Assert.Equal(new[] { 1.25f, 1.2f }, data["出口厚度"]);
            Assert.Equal(new[] { 0.01f, -0.02f }, data["偏差"]);
        }

        [Fact]
        public void MissingFileGivesNoSeries()
        {
            // A path that does not exist yields an empty dictionary rather than an exception.
            Assert.Empty(new GetDatas().GetFileDataByExcel(Path.Combine(Path.GetTempPath(), "no-such-file.xls")));
        }

        [Fact]
        public void Form1OpensWithTheStripAndTheConfiguredFile()
        {
            // The tests' App.config names this file as ThickFile.
            WriteThickness("Form1Thick.xls");
            // The finally block deletes the file from the working directory even if the
            // constructor, Show or an assert throws.
            try
            {
                using (Form1 form = new Form1())
                {
                    // Show raises Load, and Load reads the file named in the configuration.
                    form.Show();
                    Assert.Single(form.Controls.OfType<BandSteel>());
                    // Load has run: the series read from the configured file.
                    object series = typeof(Form1).GetField("dlist", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // dlist is private, so it is read by reflection; the first column's values
                    // must match what WriteThickness wrote.
                    Assert.Equal(new[] { 3.5f, 3.4f, 3.6f }, ((Dictionary<string, List<float>>)series)["入口厚度"]);
                }
            }
            finally
            {
                File.Delete("Form1Thick.xls");
            }
        }
    }
}
