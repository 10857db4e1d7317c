/*
 * Declares the window-arranging call of Excel's Windows COM interface; because the interface is
 * dispatch-only, Arrange is reached through DispId 0x27e.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), DefaultMember("_Default"), Guid("00020892-0000-0000-C000-000000000046")]
    [ComImport]
    public interface Windows
    {
        /// <summary>
        /// An omitted ArrangeStyle is sent as tiled; the other three arguments travel as optional
        /// VARIANTs, so callers can leave them out.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x27e), MethodImpl(MethodImplOptions.PreserveSig)]
        object Arrange([In, DefaultParameterValue(ArrangeStyle.xlArrangeStyleTiled), Optional] ArrangeStyle ArrangeStyle, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ActiveWorkbook, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SyncHorizontal, [In, Optional, MarshalAs(UnmanagedType.Struct)] object SyncVertical);
    }
}
