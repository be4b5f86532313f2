/*
 * Exports a two-row grid with ExportExcel and checks the written file line by line, then checks
 * that a path inside a missing directory makes Export throw an Exception carrying
 * MessageInfo.Excel_ExportError.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataSyncCommon;
using DataSyncErrorInfo;
using Xunit;

namespace DataSyncCommon.Tests
{
    public class ExportExcelTests
    {
        private static DataGridView MakeGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("ip", "IP");
            grid.Columns.Add("valid", "Valid");
            grid.Rows.Add("10.0.0.1", "True");
            grid.Rows.Add("abc", "False");
            return grid;
        }

        [Fact]
        public void ExportWritesHeaderAndRows()
        {
            string file = Path.GetTempFileName();
            ExportExcel.Export(MakeGrid(), file);
            // The header texts come first, then each row, with cells separated by tabs.
            Assert.Equal(new[] { "IP\tValid", "10.0.0.1\tTrue", "abc\tFalse" }, File.ReadAllLines(file));
        }

        [Fact]
        public void UnwritablePathGivesExportError()
        {
            // The GUID-named folder is never created, so the file cannot be written.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "out.xls");
            Exception ex = Assert.Throws<Exception>(() => ExportExcel.Export(MakeGrid(), file));
            Assert.Equal(MessageInfo.Excel_ExportError, ex.Message);
        }
    }
}
