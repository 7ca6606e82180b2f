/*
 * Declares the workbook members used here: reading the active sheet, reaching the sheet
 * collection, and saving to a file.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("000208DA-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Workbook
    {
        /// <summary>
        /// Returned as IDispatch and typed dynamic, so its members resolve at run time, unlike the
        /// typed Sheets property.
        /// </summary>
        dynamic ActiveSheet { [DispId(0x133)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        Microsoft.Office.Interop.Excel.Sheets Sheets { [DispId(0x1e5)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Takes twelve optional arguments. AccessMode is the only one not passed as a variant and
        /// defaults to xlNoChange. LCIDConversion(12) appends the locale id after all twelve, so
        /// callers fill only the positions they need.
        /// </summary>
        [LCIDConversion(12), DispId(0x785)]
        void SaveAs([Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [Optional, In, MarshalAs(UnmanagedType.Struct)] object FileFormat, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [Optional, In, MarshalAs(UnmanagedType.Struct)] object CreateBackup, [Optional, DefaultParameterValue(Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange), In] Microsoft.Office.Interop.Excel.XlSaveAsAccessMode AccessMode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [Optional, In, MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local);
    }
}
