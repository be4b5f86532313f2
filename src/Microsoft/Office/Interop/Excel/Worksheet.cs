/*
 * Declares the Excel worksheet interface, which exposes only its Cells and Columns ranges, each
 * read through a fixed dispatch ID.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface Worksheet
    {
        Range Cells { [DispId(0xee)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        Range Columns { [DispId(0xf1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
