namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop type for the worksheet coclass, under the id of its default interface
    /// _Worksheet; no member is called.
    /// </summary>
    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Worksheet
    {
    }
}
