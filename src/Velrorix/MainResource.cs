/*
 * Holds fixed English captions as read-only properties: three error texts for checking file names,
 * and the question asked before unsaved mappings would be dropped.
 */
namespace Velrorix
{
    /// <summary>
    /// Captions of the validation rules and the map window.
    /// </summary>
    internal static class MainResource
    {
        public static string CaptionForNotXL
        {
            get { return "The file is not an Excel workbook."; }
        }

        public static string CaptionForFileNotExist
        {
            get { return "The file does not exist."; }
        }

        public static string CaptionForFolderNotExist
        {
            get { return "The folder does not exist."; }
        }

        /// <summary>
        /// Worded as a yes/no question, so it fits a prompt with those two answers.
        /// </summary>
        public static string SaveMap
        {
            get { return "There are mappings that have not been saved. Do you want to save them?"; }
        }
    }
}
