/*
 * Declares the chart-type enum as an embedded type with no members.
 */
namespace Microsoft.Office.Interop.Excel
{
    [System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlChartType")]
    public enum XlChartType
    {
    }
}
