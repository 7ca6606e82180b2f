/*
 * Declares the part of the Excel Range COM interface used here: a two-index default indexer and
 * Value2. Both are marshalled as variants and late-bound through IDispatch.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// Both indices are optional variants, so a caller can pass a row and a column or only one
        /// index. Get and set share one dispatch id, so reading and writing reach the same member.
        /// </summary>
        [IndexerName("_Default")]
        dynamic this[[param: In, MarshalAs(UnmanagedType.Struct), Optional] object RowIndex, [param: In, MarshalAs(UnmanagedType.Struct), Optional] object ColumnIndex] { 
            [return: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
            get;
            [param: In]
            [param: Optional]
            [param: MarshalAs(UnmanagedType.Struct)]
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
            set; }
    
        object Value2 { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x56c)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x56c)] set; }
    }
}
