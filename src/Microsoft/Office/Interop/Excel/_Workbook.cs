/*
 * Declares the close, saved-flag and save-as members of Excel's _Workbook COM interface. It has no
 * InterfaceType attribute, so it is dual and members bind by vtable position. The ReservedSlot
 * methods keep Close, Saved and SaveAs at their positions, so none of them may be removed or
 * reordered.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), TypeIdentifier]
    public interface _Workbook
    {
        void ReservedSlot1();
        /// <summary>
        /// LCIDConversion(3) adds the locale ID after the three optional VARIANT arguments.
        /// </summary>
        [LCIDConversion(3), DispId(0x115)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        void ReservedSlot2();
        /// <summary>
        /// LCIDConversion(0) makes both accessors take the locale ID as their first unmanaged
        /// argument.
        /// </summary>
        bool Saved { [DispId(0x12a), LCIDConversion(0)]
get; [LCIDConversion(0), DispId(0x12a)]
[param: In]
set; }
        void ReservedSlot3();
        /// <summary>
        /// The locale ID follows all twelve parameters, per LCIDConversion(12); an omitted
        /// AccessMode is sent as xlNoChange.
        /// </summary>
        [DispId(0x785), LCIDConversion(12)]
        void SaveAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename, [In, MarshalAs(UnmanagedType.Struct), Optional] object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In, MarshalAs(UnmanagedType.Struct), Optional] object CreateBackup, [Optional, In, DefaultParameterValue(SaveAccessMode.xlNoChange)] SaveAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In, Optional, MarshalAs(UnmanagedType.Struct)] object AddToMru, [In, Optional, MarshalAs(UnmanagedType.Struct)] object TextCodepage, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextVisualLayout, [MarshalAs(UnmanagedType.Struct), In, Optional] object Local);
    }
}
