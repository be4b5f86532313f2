/*
 * Declares the Excel application interface with only Workbooks and Quit; CoClass makes new
 * Application() construct ApplicationClass.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, TypeIdentifier, Guid("000208D5-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        Workbooks Workbooks { [DispId(0x23c)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x12e)]
        void Quit();
    }
}
