/*
 * Declares a minimal view of Excel's Sheets collection: Add creates sheets, the indexer fetches
 * one, and IEnumerable allows foreach.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D7-0000-0000-C000-000000000046")]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(4) passes the locale ID as the fifth unmanaged argument, after the four
        /// optional parameters. The new sheet comes back as IDispatch.
        /// </summary>
        [LCIDConversion(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0xb5)]
        object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);

        /// <summary>
        /// The default member is read-only and returns an IDispatch object, which callers must
        /// cast.
        /// </summary>
        [IndexerName("_Default")]
        object this[
            [In, MarshalAs(UnmanagedType.Struct)] object Index] 
        { [DispId(0)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
