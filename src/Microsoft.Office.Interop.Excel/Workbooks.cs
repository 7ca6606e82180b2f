/*
 * Declares only Add on Excel's Workbooks collection.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("_Default"), Guid("000208DB-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Template is optional. LCIDConversion(1) inserts the locale id after it, and the result
        /// is a typed Workbook.
        /// </summary>
        [LCIDConversion(1), DispId(0xb5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([Optional, In, MarshalAs(UnmanagedType.Struct)] object Template);
    }
}
