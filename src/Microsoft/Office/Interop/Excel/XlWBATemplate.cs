/*
 * Workbook template kinds, passed to Excel as integers. Each value must stay exactly as declared.
 */
namespace Microsoft.Office.Interop.Excel
{
    [System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlWBATemplate")]
    public enum XlWBATemplate
    {
        xlWBATChart = -4109,
        xlWBATExcel4IntlMacroSheet = 4,
        xlWBATExcel4MacroSheet = 3,
        xlWBATWorksheet = -4167,
    }
}
