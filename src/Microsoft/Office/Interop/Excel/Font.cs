/*
 * Declares a local, type-equivalent copy of Excel's Font dispatch interface with four read/write
 * properties. ComImport, Guid and TypeIdentifier let the runtime treat it as the same type as
 * Excel's Font. Each property carries a VARIANT as object, so values such as bool, string or
 * double are boxed when assigned.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// InterfaceIsIDispatch makes every call late-bound through IDispatch by DispId, so the DispId
    /// values, not the member order, must match Excel's.
    /// </summary>
    [ComImport, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Font
    {
        object Bold { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x60)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Italic { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x65)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x65)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Name uses a decimal DispId while the others use hex. Only the number matters.
        /// </summary>
        object Name { [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(110)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        object Size { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x68)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }
}
