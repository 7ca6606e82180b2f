/*
 * Declares the worksheet members used here: the sheet name and access to cells and ranges, all
 * typed through COM.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000208D8-0000-0000-C000-000000000046")]
    [ComImport]
    public interface _Worksheet
    {
        string Name { [DispId(110)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(110)] set; }
        Microsoft.Office.Interop.Excel.Range Cells { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xee)] get; }

        /// <summary>
        /// The property and get_Range share one dispatch id, so get_Range is the parameterised form
        /// of the same member. Cell2 is optional, so a call may pass only Cell1.
        /// </summary>
        Microsoft.Office.Interop.Excel.Range Range { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xc5)] get; }
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0xc5)]
        Microsoft.Office.Interop.Excel.Range get_Range([In, MarshalAs(UnmanagedType.Struct)] object Cell1, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Cell2);
    }
}
