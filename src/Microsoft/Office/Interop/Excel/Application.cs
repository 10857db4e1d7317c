namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type for the Excel application, under the id of its default interface
    /// _Application; only the members that the program calls are declared, reached through
    /// IDispatch by DispId.
    /// </summary>
    [Guid("000208D5-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComImport]
    public interface Application
    {
        Workbooks Workbooks { [DispId(0x23c), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        Windows Windows { [DispId(0x1ae), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        Microsoft.Office.Core.CommandBars CommandBars { [DispId(0x59f), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get; }
        /// <summary>
        /// The selected object of the active window; a Range when cells are selected.
        /// </summary>
        object Selection { [DispId(0x93), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get; }
        bool Visible { [DispId(0x22e), MethodImpl(MethodImplOptions.PreserveSig)]
        get; [DispId(0x22e), MethodImpl(MethodImplOptions.PreserveSig)]
        [param: In]
        set; }
        [DispId(0x12e), MethodImpl(MethodImplOptions.PreserveSig)]
        void Quit();
    }
}
