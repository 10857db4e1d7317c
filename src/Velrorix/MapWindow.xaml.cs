/*
 * Code-behind for the mapping window. It binds the window to the MapWindowViewModel it is given
 * and handles file browsing, clearing, listing links and closing. It also holds an ExcelSession,
 * which only the open-file command creates. The cancel and quit paths check that session's
 * selection to decide whether to close at once or ask about saving first. All link data is read
 * from the view model through DataContext, so that property must hold a MapWindowViewModel before
 * the casting members run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Input;

using Velrorix.Mapping.ViewModel;
using Velrorix.Mapping.Model;
using System.Diagnostics;
using Microsoft.Win32;
using System.Text;

using System.Windows.Threading;

namespace Velrorix
{
    /// <summary>
    /// Interaction logic for MapWindow.xaml
    /// </summary>
    /// 
    public partial class MapWindow : Window, IEventListener
    {
        /// <summary>
        /// Stays null until OpenFile_Handler runs, and the clear and cancel handlers check for that
        /// before using it.
        /// </summary>
        private ExcelSession mapper;

        /// <summary>
        /// Window responsible for GUI for defining mappings between
        /// a source Excel file and a target Excel file.
        /// </summary>
        private MapWindowViewModel viewModel;

        public MapWindow(MapWindowViewModel viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            // Setting DataContext lets the XAML bindings reach the view model, and the DataContext
            // casts in Button_Click, SelectedLinks and GetSelectedLinks depend on it being this
            // object.
            this.DataContext = viewModel;


            App.logger.Info("Starting Map User Session ...");

        }
        #region Event Handlers
        #region ShowManualCommand_Handler
        private void ShowManualCommand_Handler(object sender, ExecutedRoutedEventArgs e)
        {
            App.ShowHelpFile();
        }
        #endregion
        #region QuitButton

        #region btn_BrowseForTargetFile_Click

        private void btn_BrowseForTargetFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.FileName = "Document"; // Default file name
            dlg.DefaultExt = ".xls";// Default file extension
            dlg.Filter = "Excel workbooks (.xls, .xlsx)|*.xls;*.xlsx"; // Filter files by extension

            // Show open file dialog box
            Nullable<bool> result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result == true)
            {
                // Open document
                string fileName = dlg.FileName;
                // Reached only when ShowDialog returned true, so a cancelled or dismissed dialog
                // keeps the previous text box contents.
                tbTargetFileName.Text = fileName;
            }

        }
        #endregion

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing until OpenFile_Handler has created mapper.
            mapper?.ClearSelection();
            
        }
        #region CancelButton_Click
        /// <summary>
        /// Handle click on the Cancel button by shutting the Mapping window (which causes
        /// the program to shut down)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // With no session, or a session with an empty selection, there is nothing to lose, so
            // the window closes without prompting.
            if (mapper == null)
            {
                Close();
                return;
            }
            if (mapper.GetSelection().Count == 0)
            {
                Close();
                return;
            }

            // Three outcomes: Yes calls HasPendingChanges and keeps the window open, No closes it,
            // and Cancel or dismissing the box falls through with the window still open.
            MessageBoxResult result = MessageBox.Show(MainResource.SaveMap, MessageTexts.msg_UnsavedMappingsWarning, MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation );

            if (result == MessageBoxResult.Yes)
            {
                mapper.HasPendingChanges();

                return;
            }
            else if (result == MessageBoxResult.No)
            {
                Close();
                return;
            }
            
        }
        #endregion
        #endregion
        #region OpenFileButton
        private void OpenFile_Handler(object sender, ExecutedRoutedEventArgs e)
        {
            if (mapper == null)
            {
                // Created once; later invocations keep the existing ExcelSession and its
                // selection.
                mapper = new ExcelSession();
            }
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Builds one bracketed line per link from Link.ToString under a heading; with no
            // links, only the heading is shown.
            StringBuilder msg = new StringBuilder();
            
            msg.Append("Mapping:\n");
            MapWindowViewModel model = (MapWindowViewModel)DataContext;

            foreach (Link link in model.LinkList)
            {
                msg.AppendFormat("[ {0} ]\n", link.ToString());
            }
            MessageBox.Show(msg.ToString());
        }
        #endregion
        #region NewFileButton

        private void NewFile_Handler(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("The New button is disabled in this menu.  To create a new Mapping navigate to the Tools menu and select Start Mapping");
        }

        #endregion

        #endregion
        private void QuitButton_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the cancel logic, so quitting may prompt about unsaved mappings and may leave
            // the window open; the end of the session is logged in either case.
            CancelButton_Click(null, null);


            App.logger.Info("Ending Mapping User Session");
        }
        #region IEventListener Members

        void IEventListener.Notify(object update)
        {
        }

        #endregion

        /// <summary>
        /// Overridden with an empty body, so base.OnKeyDown is not invoked for this window.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs keyEvent)
        {
        }

        private void CellRefListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {

        }

        private void BrowseSource_Handler(object sender, ExecutedRoutedEventArgs e)
        {

        }

        /// <summary>
        /// Each read goes through LinkList, so every call returns a different BindingList instance
        /// over the same repository list.
        /// </summary>
        public object SelectedLinks
        {
            get { return ((MapWindowViewModel)DataContext).LinkList; }
        }
        public BindingList<Link> GetSelectedLinks()
        {
            return (((MapWindowViewModel)DataContext).LinkList);
        }
    }
}
