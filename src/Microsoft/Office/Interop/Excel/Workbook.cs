/*
 * Declares the Excel workbook interface with only its worksheet collection, the Saved flag and
 * SaveCopyAs, which takes the target file name as an object marshalled as a VARIANT.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208DA-0000-0000-C000-000000000046")]
    public interface Workbook
    {
        Sheets Worksheets { [DispId(0x1ee)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        bool Saved { [LCIDConversion(0), DispId(0x12a)] get; [param: In] [LCIDConversion(0), DispId(0x12a)] set; }

        [LCIDConversion(1), DispId(0xaf)]
        void SaveCopyAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename);
    }
}
