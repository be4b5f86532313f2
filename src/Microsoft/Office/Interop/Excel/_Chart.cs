/*
 * Declares part of Excel's chart interface. Location moves a chart to a new sheet or into an
 * object, ChartType reads or sets its type, and SetSourceData binds a Range as the plotted data.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D6-0000-0000-C000-000000000046")]
    public interface _Chart
    {
        [DispId(0x575)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Chart Location([In] XlChartLocation Where, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Name);
        XlChartType ChartType { [DispId(0x578)] get; [param: In] [DispId(0x578)] set; }
        /// <summary>
        /// PlotBy is an optional VARIANT, so an XlRowCol value or nothing at all can be passed.
        /// </summary>
        [DispId(0x585)]
        void SetSourceData([In, MarshalAs(UnmanagedType.Interface)] Range Source, [In, Optional, MarshalAs(UnmanagedType.Struct)] object PlotBy);
    }
}
