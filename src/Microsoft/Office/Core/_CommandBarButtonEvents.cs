namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop source interface of a command bar button's events; its id and the DispId
    /// of Click are what a hooked handler is advised under.
    /// </summary>
    [Guid("000C0351-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComImport]
    public interface _CommandBarButtonEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig)]
        void Click([In, MarshalAs(UnmanagedType.Interface)] CommandBarButton Ctrl, [In, Out] ref bool CancelDefault);
    }
}
