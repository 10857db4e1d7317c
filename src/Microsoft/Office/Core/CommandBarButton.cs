namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type for a command bar button, under the id of its default interface
    /// _CommandBarButton. Click comes from the _CommandBarButtonEvents source interface, so a
    /// handler is hooked through ComAwareEventInfo, not through the event's own accessors.
    /// </summary>
    [Guid("000C030E-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComEventInterface(typeof(_CommandBarButtonEvents), typeof(_CommandBarButtonEvents))]
    [ComImport]
    public interface CommandBarButton
    {
        string Caption { [DispId(0x60050003), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get; [DispId(0x60050003), MethodImpl(MethodImplOptions.PreserveSig)]
        [param: In, MarshalAs(UnmanagedType.BStr)]
        set; }
        bool Enabled { [DispId(0x6005000a), MethodImpl(MethodImplOptions.PreserveSig)]
        get; [DispId(0x6005000a), MethodImpl(MethodImplOptions.PreserveSig)]
        [param: In]
        set; }
        event CommandBarButtonClickHandler Click;
    }
}
