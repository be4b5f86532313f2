/*
 * Declares Excel's Workbooks collection with only Add and Close, plus enumeration.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, DefaultMember("_Default"), Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// The locale ID is appended after Template. Close, with LCIDConversion(0), sends it as its
        /// only argument.
        /// </summary>
        [LCIDConversion(1), DispId(0xb5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);

        [LCIDConversion(0), DispId(0x115)]
        void Close();
    }
 
}
