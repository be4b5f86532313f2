/*
 * Declares a trimmed IDispatch view of Excel's Range with AutoFit, the default indexer,
 * EntireColumn and Font. Members are called by DispId, and IEnumerable lets a range be walked with
 * foreach.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, Guid("00020846-0000-0000-C000-000000000046")]
    public interface Range : IEnumerable
    {
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xed)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object AutoFit();
        
        /// <summary>
        /// The name "_Default" with DispId 0 maps this indexer to the dispatch default member, so
        /// range[row, col] reaches a cell. Both indices are optional.
        /// </summary>
        [IndexerName("_Default")]
        object this[
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)] [param: In, Optional, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// This returns another Range, so calls can chain, as in EntireColumn.AutoFit().
        /// </summary>
        Range EntireColumn { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xf6)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        
        Font Font { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x92)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    }
}
