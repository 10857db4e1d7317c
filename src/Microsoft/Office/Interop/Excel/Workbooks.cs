/*
 * Declares Excel's Workbooks collection for creating and opening workbooks, and makes it
 * enumerable. With no InterfaceType attribute it is dual, so declaration order fixes vtable slots.
 * Without PreserveSig, a failing HRESULT from Add or Open is raised as an exception.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000208DB-0000-0000-C000-000000000046"), TypeIdentifier, DefaultMember("_Default")]
    [ComImport]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// Occupies a vtable slot so Add keeps its position; removing or reordering it shifts every
        /// later member.
        /// </summary>
        void ReservedSlot1();
        /// <summary>
        /// LCIDConversion(1) inserts the locale ID as unmanaged argument 1, right after Template.
        /// </summary>
        [LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0xb5)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
        /// <summary>
        /// Keeps Open at its vtable position, as ReservedSlot1 does for Add.
        /// </summary>
        void ReservedSlot2();
        /// <summary>
        /// LCIDConversion(15) puts the locale ID after all fifteen declared parameters; only
        /// Filename is required, and it is marshaled as a BSTR.
        /// </summary>
        [DispId(0x783), LCIDConversion(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open([In, MarshalAs(UnmanagedType.BStr)] string Filename, [In, Optional, MarshalAs(UnmanagedType.Struct)] object UpdateLinks, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ReadOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Format, [In, MarshalAs(UnmanagedType.Struct), Optional] object Password, [Optional, In, MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] object IgnoreReadOnlyRecommended, [MarshalAs(UnmanagedType.Struct), In, Optional] object Origin, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Delimiter, [MarshalAs(UnmanagedType.Struct), Optional, In] object Editable, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Notify, [In, MarshalAs(UnmanagedType.Struct), Optional] object Converter, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [MarshalAs(UnmanagedType.Struct), In, Optional] object Local, [MarshalAs(UnmanagedType.Struct), Optional, In] object CorruptLoad);
    }
}
