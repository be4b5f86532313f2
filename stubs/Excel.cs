// Excel 的替身（stand-in）：本机没有 Excel，这里只实现 ExportExcel 用到的成员。
// 单元格的值按 Cells[行, 列]（与 Excel 一样从 1 开始）保存；SaveCopyAs 把用到的单元格写成
// 以制表符分隔的文本，每行一行。列宽自适应和字体不影响写出的文件。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Excel 程序
    /// </summary>
    internal class ApplicationClass : Application
    {
        private Workbooks workbooks = new WorkbooksClass();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        /// <summary>
        /// Does nothing here, whereas Excel's Quit closes the application.
        /// </summary>
        public void Quit()
        {
        }
    }

    /// <summary>
    /// 工作簿集合
    /// </summary>
    internal class WorkbooksClass : Workbooks
    {
        private List<Workbook> list = new List<Workbook>();

        /// <summary>
        /// Template is ignored here, whereas Excel builds the new workbook from it.
        /// </summary>
        public Workbook Add(object Template)
        {
            Workbook workbook = new WorkbookClass();
            list.Add(workbook);
            return workbook;
        }

        public void Close()
        {
            list.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// 工作簿，新建时含一个工作表
    /// </summary>
    internal class WorkbookClass : Workbook
    {
        private SheetsClass sheets = new SheetsClass();

        public WorkbookClass()
        {
            sheets.Add(null, null, null, null);
        }

        public Sheets Worksheets
        {
            get { return sheets; }
        }

        public bool Saved { get; set; }

        /// <summary>
        /// 各工作表依次写成制表符分隔的文本
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            StringBuilder text = new StringBuilder();
            foreach (WorksheetClass sheet in sheets)
            {
                sheet.AppendText(text);
            }
            // Writes tab-separated text, not the Excel workbook file that Excel's SaveCopyAs
            // saves.
            File.WriteAllText(Filename.ToString(), text.ToString());
        }
    }

    /// <summary>
    /// 工作表集合，序号从 1 开始
    /// </summary>
    internal class SheetsClass : Sheets
    {
        private List<Worksheet> list = new List<Worksheet>();

        public object Add(object Before, object After, object Count, object Type)
        {
            Worksheet sheet = new WorksheetClass();
            list.Add(sheet);
            return sheet;
        }

        public object this[object Index]
        {
            get { return list[Convert.ToInt32(Index) - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// 工作表，保存各单元格的值
    /// </summary>
    internal class WorksheetClass : Worksheet
    {
        internal Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();

        public Range Cells
        {
            get { return new RangeClass(this); }
        }

        public Range Columns
        {
            get { return new RangeClass(this); }
        }

        /// <summary>
        /// 从第 1 行第 1 列到用到的最后一行、最后一列，每行一行，列间以制表符分隔
        /// </summary>
        internal void AppendText(StringBuilder text)
        {
            int rows = Values.Keys.Select(k => k.Item1).DefaultIfEmpty(0).Max();
            int columns = Values.Keys.Select(k => k.Item2).DefaultIfEmpty(0).Max();
            for (int row = 1; row <= rows; row++)
            {
                for (int column = 1; column <= columns; column++)
                {
                    object value;
                    Values.TryGetValue(Tuple.Create(row, column), out value);
                    text.Append(column > 1 ? "\t" : "").Append(value);
                }
                text.AppendLine();
            }
        }
    }

    /// <summary>
    /// 单元格区域：按 [行, 列] 赋值到所在工作表
    /// </summary>
    internal class RangeClass : Range
    {
        private WorksheetClass sheet;
        private Font font = new FontClass();

        public RangeClass(WorksheetClass sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Changes no column widths here, unlike Excel, which resizes them to fit.
        /// </summary>
        public object AutoFit()
        {
            return true;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            // Gives a range over the whole sheet, not the single cell that Excel returns.
            get { return new RangeClass(sheet); }
            set { sheet.Values[Tuple.Create(Convert.ToInt32(RowIndex), Convert.ToInt32(ColumnIndex))] = value; }
        }

        public Range EntireColumn
        {
            // Returns the same range here instead of the whole columns that Excel gives.
            get { return this; }
        }

        public Font Font
        {
            get { return font; }
        }

        public IEnumerator GetEnumerator()
        {
            return sheet.Values.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// 字体，只保存设置的值
    /// </summary>
    internal class FontClass : Font
    {
        public object Bold { get; set; }

        public object Italic { get; set; }

        public object Name { get; set; }

        public object Size { get; set; }
    }
}
