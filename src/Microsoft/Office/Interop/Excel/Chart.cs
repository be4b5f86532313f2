/*
 * Declares the Excel chart interface, which adds nothing beyond _Chart.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D6-0000-0000-C000-000000000046")]
    public interface Chart : _Chart
    {
    }
}
