/*
 * Writes the contents of a DataGridView into a new single-sheet Excel workbook through Excel
 * automation and saves it to a file. Export starts an Excel instance, fills row 1 with bold header
 * text and the following rows with cell text, autofits the columns and saves a copy. Once the
 * workbook collection is obtained, the finally block closes the workbooks and quits Excel whether
 * or not the export succeeds.
 */
using System;
using System.Windows.Forms;
using DataSyncErrorInfo;
using Excel = Microsoft.Office.Interop.Excel;

namespace DataSyncCommon
{
    /// <summary>
    /// 导出Excel
    /// </summary>
    public class ExportExcel
    {
        /// <summary>
        /// 导出成Excel文件
        /// </summary>
        /// <param name="dgvList">表格</param>
        /// <param name="fileName">路径</param>
        public static void Export(DataGridView dgvList, string fileName)
        {
            //引用Excel类库
            Excel.Application excelApp = new Excel.Application();
            if (excelApp == null)
            {
                throw new Exception(MessageInfo.Excel_None);
            }

            Excel.Workbooks workbooks = excelApp.Workbooks;
            try
            {
                // xlWBATWorksheet creates a workbook with a single worksheet, which index 1
                // selects because Excel collections are 1-based.
                Excel.Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
                Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets[1];

                for (int i = 0; i < dgvList.Columns.Count; i++)
                {               
                    //获取列报表头的值
                    worksheet.Cells[1, (i + 1)] = dgvList.Columns[i].HeaderText;

                    //设置EXCEL每列报表头的格式
                    Excel.Range r = (Excel.Range)worksheet.Cells[1, (i + 1)];
                    r.Font.Name = "华文楷体";
                    r.Font.Bold = true;
                    r.Font.Italic = false;
                    r.Font.Size = 15;
                }

                // Data rows start at sheet row 2, below the header, so grid row i and column j
                // land in Excel cell (i+2, j+1); the first grid cell goes to A2.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    for (int j = 0; j < dgvList.Columns.Count; j++)
                    {
                        // A null cell value makes ToString throw, and the empty catch leaves that
                        // Excel cell blank and moves on to the next cell.
                        try
                        {
                            //担心空数据，采样转换字符串
                            worksheet.Cells[(i + 2), j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        }
                        catch
                        { }
                    }
                }

                //设置EXCEL的格式，主要是每列的宽度
                worksheet.Columns.EntireColumn.AutoFit();

                // Marking the workbook as saved and writing with SaveCopyAs leaves the open
                // workbook as it is, so closing it later raises no save prompt; any save failure
                // is rethrown as the export error message.
                try
                {
                    //使保存有效
                    workbook.Saved = true;

                    //保存至指定文件
                    workbook.SaveCopyAs(fileName);
                }
                catch
                {
                    throw new Exception(MessageInfo.Excel_ExportError);
                }
            }
            finally
            {
                //关闭Excel对象
                workbooks.Close();
                excelApp.Quit();
                //释放Excel资源
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
