/*
 * Backs the mapping window. It keeps the chosen source and target workbook paths and reports a
 * validation error for either path when it lacks an .xls or .xlsx ending. It also owns the
 * LinkRepository of mappings that the window lists. Seven nested ICommand classes each hold the
 * view model and forward Execute to one public method, so the XAML drives the work through the Cmd
 * properties. A shared unsaved-changes flag is set by the repository's PropertyChanged and by
 * deletions and cleared by saving or opening a file; creating or opening a mapping first asks
 * before discarding unsaved work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.ComponentModel;
using Velrorix.Mapping.Model;
using System.Diagnostics;
using System.Windows;

namespace Velrorix.Mapping.ViewModel
{
    /// <summary>
    /// OnPropertyChanged comes from the base class, and IDataErrorInfo lets WPF bindings query the
    /// indexer below by property name.
    /// </summary>
    public class MapWindowViewModel : ViewModelBase, IDataErrorInfo
    {
        #region Data Members
        /// <summary>
        /// These strings are both the names raised through OnPropertyChanged and the keys the
        /// indexer compares against, so renaming either property means updating them as well.
        /// </summary>
        private const string SourceFileNameProperty = "SourceFileName";
        private const string TargetFileNameProperty = "TargetFileName";
        private const string Excel2003WorkbookExtension = ".xls";
        private const string Excel2007WorkbookExtension = ".xlsx";

        /// <summary>
        /// The parameterless constructor subscribes to this initial repository; the other
        /// constructor replaces it without ever subscribing to it.
        /// </summary>
        private LinkRepository linkRepository = new LinkRepository();
        Link currentSelectedLink = null;
        private string sourceFileName = null;
        private string targetFileName = null;
        /// <summary>
        /// Set by link additions and deletions and cleared by a completed save or a successful
        /// open; New and Open consult it through LoseAnyUnsavedChanges.
        /// </summary>
        private bool areUnsavedChanges = false;
        #endregion

        #region Constructors
        public MapWindowViewModel()
        {
            // Both constructors run the same two steps, so the Cmd properties exist and the
            // repository handler is attached before any window binds to this object.
            SetupCommands();
            SetLinkRepository(linkRepository);
        }

        public MapWindowViewModel(LinkRepository linkRepository)
        {
            SetupCommands();
            // The parameter shadows the field, so the repository is stored only when
            // SetLinkRepository assigns it.
            SetLinkRepository(linkRepository);
        }
        #endregion

        #region Public Properties
        public ICommand CmdStartMapping
        {
            get;
            set;
        }

        public ICommand CmdCreateNewMapping
        {
            get;
            set;
        }

        public ICommand CmdSaveMapping
        {
            get;
            set;
        }

        public ICommand CmdOpenMapping
        {
            get;
            set;
        }

        public ICommand CmdBrowseSource
        {
            get;
            set;
        }

        public ICommand CmdBrowseTarget
        {
            get;
            set;
        }

        public ICommand CmdDeleteLinks { get; set; }

        public LinkRepository Repository
        {
            get
            {
                return linkRepository;
            }
        }

        /// <summary>
        /// Every get builds a new BindingList around the repository's list. Removing through it
        /// changes the repository itself, but the ListBox only sees changes when "LinkList" is
        /// raised.
        /// </summary>
        public System.ComponentModel.BindingList <Link> LinkList
        {
            get { return new BindingList<Link>(linkRepository.Links); }
        }

        public Link CurrentSelectedLink
        {
            get
            {
                return currentSelectedLink;
            }
            set
            {
                currentSelectedLink = value;
            }
        }

        public string SourceFileName
        {
            get
            {
                return sourceFileName;
            }
            set
            {
                sourceFileName = value;
                // Notifying under the same constant name that the indexer checks keeps the
                // bindings and the validation key in step.
                OnPropertyChanged(SourceFileNameProperty);
            }
        }

        public string TargetFileName
        {
            get
            {
                return targetFileName;
            }
            set
            {
                targetFileName = value;
                OnPropertyChanged(TargetFileNameProperty);
            }
        }
        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// Always null, so errors are only reported per property through the indexer.
        /// </summary>
        public string Error
        {
            get { return null; }
        }

        /// <summary>
        /// Returns an error message indicating what is wrong with the specified property.
        /// </summary>
        /// <param name="propertyName">The name of the property to check for errors.</param>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == SourceFileNameProperty)
                {
                    // A null path gives no error, so an empty field is not flagged; only a path
                    // with the wrong ending is. For example, "data.csv" returns the message, while
                    // "Book.XLSX" passes because the check ignores case.
                    if (SourceFileName != null && !PathIsValidExcelWorkbookName(SourceFileName))
                    {
                        return "The a source file must be an Excel workbook (have a .xls or .xlsx extension).";
                    }
                }
                else if (propertyName == TargetFileNameProperty)
                {
                    if ((TargetFileName != null) && !PathIsValidExcelWorkbookName(TargetFileName))
                    {
                        return "The a target file must be an Excel workbook (have a .xls or .xlsx extension).";
                    }
                }
                // Any other property name, or a valid path, means no error.
                return null;
            }
        }
        #endregion

        #region Public Methods

        public void DeleteLinks(ObservableCollection<object> selectedLinks)
        {
            // Each LinkList read wraps the repository's list afresh, so Contains and Remove act
            // directly on the repository's links. For example, with two selected links that are
            // both present, both are removed, the flag is set, and LinkList is raised once at the
            // end.
            foreach (object obj in selectedLinks)
            {
                Link link = obj as Link;

                if (LinkList.Contains(link))
                {
                    LinkList.Remove(link);
                }
            }
            // The flag depends only on the selection being non-empty, not on whether any link was
            // actually removed.
            if (selectedLinks.Count > 0)
            {
                areUnsavedChanges = true;
            }            
            OnPropertyChanged("LinkList");
        }

        /// <summary>
        /// Clear all of the mappings/links and generate a new mappings/link repository
        /// </summary>
        public void GenerateNewMapping()
        {
            // Returns early when the user declines to lose unsaved work, leaving the current
            // repository in place.
            if (!LoseAnyUnsavedChanges())
            {
                return;
            }
            // The fresh repository is subscribed through SetLinkRepository; areUnsavedChanges
            // keeps the value it had before.
            SetLinkRepository(new LinkRepository());
            OnPropertyChanged("LinkList");
        }

        /// <summary>
        /// Save the mappings (links) to an XML file
        /// </summary>
        public void SaveMapping()
        {
            // An empty repository stops here with a message, before any dialog is shown.
            if (linkRepository.Links.Count == 0)
            {
                MessageBox.Show(MessageTexts.msg_MustHaveAtLeastOneMappingToSave(), MessageTexts.msg_NothingToSave());
                return;
            }

            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.FileName = "Mapping";
            dlg.DefaultExt = ".xml";
            dlg.Filter = MessageTexts.msg_PromptForMapFileToSaveAs;

            // Show save file dialog box
            bool? result = dlg.ShowDialog();

            // Process save file dialog box results 
            if (result == true)
            {
                // Save document 
                string path = dlg.FileName;
                MappingFileWriter generationController = new MappingFileWriter();

                generationController.Save(path, linkRepository);


                // Cleared only after Save returns, so the flag stays set if the writer throws; a
                // cancelled dialog also leaves it unchanged.
                areUnsavedChanges = false;
                
            }
        }

        /// <summary>
        /// Open a saved mappings file, display the mappings in the window and use 
        /// them for mapping the chosen source file to the chosen target file.
        /// </summary>
        public void OpenMapping()
        {
            // The discard prompt comes before the file dialog, so cancelling the dialog afterwards
            // still keeps the current mapping.
            if (!LoseAnyUnsavedChanges())
            {
                return;
            }
            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.FileName = "Mapping"; // Default file name
            dlg.DefaultExt = ".xml";// Default file extension
            dlg.Filter = MessageTexts.msg_PromptForMapFileToSaveAs;

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results 
            if (result == true)
            {
                // Open document 
                string path = dlg.FileName;
                // A ref argument must match the parameter type exactly, so this is typed object
                // for Read. If Read leaves it as it is, this empty repository passes the checks
                // below and replaces the current one.
                object gottenLinkRepository = new LinkRepository();
                MappingFileReader readController = new MappingFileReader();

                readController.Read(path, ref gottenLinkRepository);


                // A null result, or any type other than exactly LinkRepository (a subclass also
                // fails the GetType comparison), returns silently and keeps the current repository
                // and flag.
                if (gottenLinkRepository == null)
                {
                    return;
                }
                if (gottenLinkRepository.GetType() != typeof(LinkRepository))
                {
                    return;
                }

                SetLinkRepository(gottenLinkRepository as LinkRepository);

                areUnsavedChanges = false;
                OnPropertyChanged("LinkList");
            }
        }
        public void OpenExcelWorkbooksForMapping()
        {
            // Only null counts as missing, so an empty string or a path that fails the indexer's
            // extension check still goes on to RangeSelection.
            if ((SourceFileName != null) && (TargetFileName != null))
            {
                RangeSelection rangeSelection = new RangeSelection(this, SourceFileName, TargetFileName);
                // The host object is not kept in any field of this class.
                new ExcelWorkbookHost(rangeSelection);
                // A new repository is made only when none exists. An existing repository keeps its
                // links, and either way its TargetWorkbook is set to the chosen target.
                if (this.linkRepository == null)
                {
                    LinkRepository linkRepository = new LinkRepository();
                    SetLinkRepository(linkRepository );
                }
                this.linkRepository.TargetWorkbook = TargetFileName;
            }
            else
            {
                MessageBox.Show(MessageTexts.msg_PleaseEnterBothWorkBooks,
                    MessageTexts.msg_NoWorkbookSelected);
            }
        }

        /// <summary>
        /// Every repository assigned here gets the handler attached, which is how its changes reach
        /// the unsaved flag and the LinkList notification; a null argument throws at the
        /// subscription.
        /// </summary>
        public void SetLinkRepository(LinkRepository linkRepository)
        {
            // Assign the repository
            this.linkRepository = linkRepository;

            // Handle change notifications of new mapping (link) additions to the repository
            this.linkRepository.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnLinkAddedToRepository);
        }

        public void BrowseForTargetFile()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.FileName = "Document"; // Default file name
            dlg.DefaultExt = Excel2003WorkbookExtension; // Default file extension
            // A name typed into the TextBox still goes through the indexer validation.
            dlg.Filter = "Excel workbooks (.xls, .xlsx)|*.xls;*.xlsx"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Going through the setter raises the change notification; a cancelled dialog
                // keeps the current target.
                TargetFileName = dlg.FileName;
            }
        }

        public void BrowseForSourceFile()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.FileName = "Document"; // Default file name
            dlg.DefaultExt = Excel2003WorkbookExtension; // Default file extension
            dlg.Filter = "Excel workbooks (.xls, .xlsx)|*.xls;*.xlsx"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Going through the setter raises the change notification; a cancelled dialog
                // keeps the current source.
                SourceFileName = dlg.FileName;
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns true with no prompt when nothing is unsaved; otherwise only a Yes answer returns
        /// true, and both callers abort on false.
        /// </summary>
        private bool LoseAnyUnsavedChanges()
        {
            if (areUnsavedChanges)
            {
                MessageBoxResult mapAgainResult = MessageBox.Show(MessageTexts.msg_AreYouSureYouWantToLoseCurrentMapping, MessageTexts.msg_AreYouSure, MessageBoxButton.YesNo, MessageBoxImage.Question);
                return (mapAgainResult == MessageBoxResult.Yes);
            }
            return true;
        }
        private void SetupCommands()
        {
            // The Cmd properties are plain auto-properties with no change notification, so they
            // must be assigned here, during construction, for bindings to see them.
            CmdStartMapping = new StartMappingCommand(this);
            CmdCreateNewMapping = new CreateNewMappingCommand(this);
            CmdSaveMapping = new SaveMappingCommand(this);
            CmdOpenMapping = new OpenMappingCommand(this);
            CmdBrowseSource = new BrowseSourceCommand(this);
            CmdBrowseTarget = new BrowseTargetCommand(this);
            CmdDeleteLinks = new DeleteLinksCommand(this);
        }

        private bool PathIsValidExcelWorkbookName(string path)
        {
            // EndsWith with ignoreCase true and a null culture compares without case under the
            // current culture, so "report.Xls" matches, while "report.xlsm" fails both tests.
            if (path.EndsWith(Excel2003WorkbookExtension, true, null))
            {
                return true;
            }
            if (path.EndsWith(Excel2007WorkbookExtension, true, null))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Capture the event of the link repository adding a new link and signaling the change in properties.
        /// This is used to set a flag indicating there are unsaved changes to the mapping (link) repository.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLinkAddedToRepository(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any PropertyChanged from the repository, whatever property name e carries, sets the
            // flag and refreshes the list.
            areUnsavedChanges = true;
            OnPropertyChanged("LinkList");
        }

        /// <summary>
        /// Conditional("DEBUG") makes the compiler drop calls to this method unless DEBUG is
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        private void PrintLinksToDebugWindow()
        {
            foreach (Link link in this.linkRepository.Links)
            {
            }

        }
        #endregion

        #region Commands
        #region StartMapping
        /// <summary>
        /// Support one component of the MVVM base for creating mapping of from source 
        /// to target and finally building the target Excel compute engine spreadsheet.
        /// </summary>
        private sealed class StartMappingCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public StartMappingCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                // CanExecute always returns true, so the command stays enabled; RequerySuggested
                // is WPF's global event through which bound controls ask CanExecute again.
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            /// <summary>
            /// Launch the spreadsheet matching controller/logic to do the process of defining and 
            /// optimizing the cell mappings between the source and target spreadsheets
            /// </summary>
            /// <param name="parameter"></param>
            public void Execute(object parameter)
            {
                viewModel.OpenExcelWorkbooksForMapping();
            }
        }
        #endregion

        #region Save Mapping
        /// <summary>
        /// Forwards to SaveMapping, which handles the empty-repository case and the file dialog
        /// itself.
        /// </summary>
        private sealed class SaveMappingCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public SaveMappingCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                viewModel.SaveMapping();
            }
        }
        #endregion

        #region Open Mapping
        /// <summary>
        /// Forwards to OpenMapping, including its prompt about discarding unsaved links.
        /// </summary>
        private sealed class OpenMappingCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public OpenMappingCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                viewModel.OpenMapping();
            }
        }
        #endregion

        #region Create New Mapping
        /// <summary>
        /// Forwards to GenerateNewMapping, which may stop at the discard prompt.
        /// </summary>
        private sealed class CreateNewMappingCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public CreateNewMappingCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                viewModel.GenerateNewMapping();
            }
        }
        #endregion

        #region BrowseForSourceFile
        /// <summary>
        /// Forwards to BrowseForSourceFile; the parameter is ignored.
        /// </summary>
        private sealed class BrowseSourceCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public BrowseSourceCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                viewModel.BrowseForSourceFile();
            }
        }
        #endregion

        #region BrowseForTargetFile
        /// <summary>
        /// Forwards to BrowseForTargetFile; the parameter is ignored.
        /// </summary>
        private sealed class BrowseTargetCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public BrowseTargetCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                viewModel.BrowseForTargetFile();
            }
        }
        #endregion

        #region DeleteLinksCommand
        private sealed class DeleteLinksCommand : ICommand
        {
            MapWindowViewModel viewModel;

            public DeleteLinksCommand(MapWindowViewModel viewModel)
            {
                this.viewModel = viewModel;
            }

            public bool CanExecute(object parameter)
            {
                return true;
            }

            public event EventHandler CanExecuteChanged
            {
                add { CommandManager.RequerySuggested += value; }
                remove { CommandManager.RequerySuggested -= value; }
            }

            public void Execute(object parameter)
            {
                // The parameter is expected to be a collection containing the Links
                // that the user has selected from the ListBox
                ObservableCollection<object> selectedLinks = parameter as ObservableCollection<object>;
                // The as cast yields null for any other parameter type, including other collection
                // classes, and then nothing is deleted.
                if (selectedLinks != null)
                {
                    viewModel.DeleteLinks(selectedLinks);
                }
            }
        }
        #endregion
        #endregion
    }
}
