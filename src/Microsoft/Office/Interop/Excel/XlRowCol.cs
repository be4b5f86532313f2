/*
 * Row-or-column choice sent to Excel by number, so the values matter, not their order.
 */
namespace Microsoft.Office.Interop.Excel
{
    [global::System.Runtime.InteropServices.TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlRowCol")]
    public enum XlRowCol
    {
        xlColumns = 2,
        xlRows = 1,
    }
}
