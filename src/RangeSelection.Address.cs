using Microsoft.Office.Interop.Excel;

internal sealed partial class RangeSelection
{
	/// <summary>
	/// The range's A1 address with its workbook and sheet, such as [Book1.xlsx]Sheet1!$A$1:$B$2.
	/// </summary>
	private static string GetRangeAddress(Range range)
	{
		return range[External: true];
	}
}
