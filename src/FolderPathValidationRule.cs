/*
 * WPF validation rule that passes a value only when it names an existing directory. The two stored
 * paths are plain get/set fields that Validate never reads.
 */
using System.Globalization;
using System.IO;
using System.Windows.Controls;

public sealed class FolderPathValidationRule : ValidationRule
{
	private string folderPath;
	private string secondaryPath;

	public override ValidationResult Validate(object value, CultureInfo cultureInfo)
    {
        // A null value casts to null, and Directory.Exists returns false for it, so it gets the
        // folder-not-exist result.
        if (!Directory.Exists((string)value))
        {
            return new ValidationResult(false, Velrorix.MainResource.CaptionForFolderNotExist);
        }
        return ValidationResult.ValidResult;
    }

    public string GetFolderPath()
    {
		return folderPath;
    }

    public void SetFolderPath(string value)
    {
		folderPath = value;
    }

	public string GetSecondaryPath()
    {
		return secondaryPath;
    }

	public void SetSecondaryPath(string value)
    {
		secondaryPath = value;
    }
}
