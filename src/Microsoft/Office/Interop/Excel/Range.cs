/*
 * Declares part of Excel's Range COM interface: offsetting, reading the address, getting and
 * setting values, and reaching rows, columns, the row number, the count and the owning worksheet.
 * The interface is dispatch-only, so each call is routed by its DispId, not by where it sits in
 * the declaration.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeIdentifier with this GUID makes the type equivalent to other declarations of the same
    /// COM interface, so Range objects from Excel can be cast to it.
    /// </summary>
    [Guid("00020846-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComImport]
    public interface Range
    {
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xfe)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get_Offset([In, Optional, MarshalAs(UnmanagedType.Struct)] object RowOffset, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnOffset);
        /// <summary>
        /// IndexerName exposes the Address getter as a C# indexer; every argument is optional, and
        /// ReferenceStyle defaults to xlA1.
        /// </summary>
        [IndexerName("Address")]
        string this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowAbsolute, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnAbsolute, [In, Optional, DefaultParameterValue(ReferenceStyle.xlA1)] ReferenceStyle ReferenceStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object External, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RelativeTo] { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xec)]
[return: MarshalAs(UnmanagedType.BStr)]
 get; }
        /// <summary>
        /// Getter and setter share DispId 0x56c, and the value crosses as a VARIANT in both
        /// directions.
        /// </summary>
        object Value2 { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x56c)]
[return: MarshalAs(UnmanagedType.Struct)]
 get; [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x56c)]
[param: In, MarshalAs(UnmanagedType.Struct)]
 set; }
        Range Rows { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        Range Columns { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0xf1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        Worksheet Worksheet { [DispId(0x15c), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        int Row { [DispId(0x101), MethodImpl(MethodImplOptions.PreserveSig)]
        get; }
        int Count { [MethodImpl(MethodImplOptions.PreserveSig), DispId(0x76)]
        get; }
    }
}
