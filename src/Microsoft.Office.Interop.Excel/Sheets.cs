/*
 * Declares the Add method of Excel's Sheets collection for creating new sheets through COM.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;

    [DefaultMember("_Default"), Guid("000208D7-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// All four arguments are optional variants. LCIDConversion(4) makes the runtime pass a
        /// locale id right after Type, and the new sheet comes back as dynamic.
        /// </summary>
        [DispId(0xb5), LCIDConversion(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        dynamic Add([Optional, MarshalAs(UnmanagedType.Struct), In] object Before, [Optional, MarshalAs(UnmanagedType.Struct), In] object After, [Optional, MarshalAs(UnmanagedType.Struct), In] object Count, [Optional, MarshalAs(UnmanagedType.Struct), In] object Type);
    }
}
