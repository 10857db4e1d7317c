namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Embedded interop enum: how Windows.Arrange lays out the workbook windows.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlArrangeStyle")]
    public enum ArrangeStyle
    {
        xlArrangeStyleTiled = 1,
        xlArrangeStyleVertical = -4166
    }
}
