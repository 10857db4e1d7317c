/*
 * Declares Excel's worksheet-function dispatch interface with only Transpose, which takes and
 * returns a VARIANT and is invoked through DispId 0x4053.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeIdentifier, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("00020845-0000-0000-C000-000000000046")]
    public interface WorksheetFunction
    {
        [DispId(0x4053), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Transpose([MarshalAs(UnmanagedType.Struct), In] object Arg1);
    }
}
