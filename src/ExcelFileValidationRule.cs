/*
 * WPF validation rule that accepts a value only when its extension equals one of five resource
 * strings and the file exists. The extension test runs first, so a missing file with a wrong
 * extension reports the not-Excel caption.
 */
using System.Globalization;
using System.IO;
using System.Windows.Controls;
using Velrorix;

/// <summary>
/// Microsoft Excel 파일인지 검사하는 클래스.
/// </summary>
internal sealed class ExcelFileValidationRule : ValidationRule
{
    /// <summary>
    /// 경로.
    /// </summary>
    private string path;

    public ExcelFileValidationRule() { }

	/// <summary>
	/// 값을 검증한다.
	/// </summary>
	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
	{
        // Path.GetExtension returns the extension with its leading dot, and != is an ordinal,
        // case-sensitive comparison, so each resource string must match text such as ".ext"
        // exactly.
        if (Path.GetExtension((string)value) != ResourceStrings.GetString(1610981730) &&
            Path.GetExtension((string)value) != ResourceStrings.GetString(1610981524) &&
            Path.GetExtension((string)value) != ResourceStrings.GetString(1610981750) &&
            Path.GetExtension((string)value) != ResourceStrings.GetString(1610986186) &&
            Path.GetExtension((string)value) != ResourceStrings.GetString(1610986206))
        {
            return new ValidationResult( false, MainResource.CaptionForNotXL );
        }

        if (!File.Exists((string)value))
        {
            return new ValidationResult( false , MainResource.CaptionForFileNotExist );
        }

        return ValidationResult.ValidResult;
    }

    public string GetPath()
    {
        return path;
    }

    public void SetPath(string value)
    {
        path = value;
    }
}
