/*
 * Where _Chart.Location places a chart. The integers go to Excel unchanged.
 */
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Excel
{
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlChartLocation")]
    public enum XlChartLocation
    {
        xlLocationAsNewSheet = 1,
        xlLocationAsObject = 2,
        xlLocationAutomatic = 3,
    }
}
