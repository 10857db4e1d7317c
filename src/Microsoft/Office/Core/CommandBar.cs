/*
 * Declares the part of an Office command bar that the workbook host calls through IDispatch:
 * Controls to add its buttons, Visible to show the bar and Delete to take it away again.
 */
namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type for one command bar, reached through IDispatch by DispId.
    /// </summary>
    [Guid("000C0304-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComImport]
    public interface CommandBar
    {
        CommandBarControls Controls { [DispId(0x60050003), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        [DispId(0x60050004), MethodImpl(MethodImplOptions.PreserveSig)]
        void Delete();
        /// <summary>
        /// Get and set share one DispId; IDispatch tells a read from a write by the kind of invoke.
        /// </summary>
        bool Visible { [DispId(0x6005001e), MethodImpl(MethodImplOptions.PreserveSig)]
        get; [DispId(0x6005001e), MethodImpl(MethodImplOptions.PreserveSig)]
        [param: In]
        set; }
    }
}
