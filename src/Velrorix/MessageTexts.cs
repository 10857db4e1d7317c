namespace Velrorix
{
    /// <summary>
    /// Message box texts and captions of the map window and its view model.
    /// </summary>
    internal static class MessageTexts
    {
        public static string msg_MustHaveAtLeastOneMappingToSave()
        {
            return "There must be at least one mapping to save.";
        }

        public static string msg_NothingToSave()
        {
            return "Nothing to save";
        }

        /// <summary>
        /// File dialog filter of the mapping files, for both Save and Open.
        /// </summary>
        public static string msg_PromptForMapFileToSaveAs
        {
            get { return "Mapping files (.xml)|*.xml"; }
        }

        public static string msg_PleaseEnterBothWorkBooks
        {
            get { return "Please enter both a source and a target workbook."; }
        }

        public static string msg_NoWorkbookSelected
        {
            get { return "No workbook selected"; }
        }

        public static string msg_AreYouSureYouWantToLoseCurrentMapping
        {
            get { return "The current mapping has unsaved changes. Are you sure you want to lose them?"; }
        }

        public static string msg_AreYouSure
        {
            get { return "Are you sure?"; }
        }

        public static string msg_UnsavedMappingsWarning
        {
            get { return "Unsaved mappings"; }
        }
    }
}
