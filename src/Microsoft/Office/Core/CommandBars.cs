namespace Microsoft.Office.Core
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type for the application's command bars, under the id of its default
    /// interface _CommandBars; only Add is declared, reached through IDispatch by DispId.
    /// </summary>
    [Guid("000C0302-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    [ComImport]
    public interface CommandBars
    {
        /// <summary>
        /// Adds a new command bar; a temporary bar is gone when the application closes.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CommandBar Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Name, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Position, [In, Optional, MarshalAs(UnmanagedType.Struct)] object MenuBar, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Temporary);
    }
}
