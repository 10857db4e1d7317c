/*
 * Main menu window. Its handlers open the gather window, the mapping window, the version and
 * licence dialogs, the help file and two web pages, and they run the startup checks once the
 * window has loaded. The gather command is enabled only while LicenseGate.CheckLicense(false)
 * returns true. Each mapping start builds a new MapWindowViewModel and MapWindow, and the field
 * holds only the most recent window.
 */
using System;
using System.Windows;
using System.Windows.Input;

using Velrorix.Licencing;
using Velrorix.Mapping.ViewModel;
using System.Diagnostics;
using System.Reflection;

namespace Velrorix
{
    /// <summary>
    /// Interaction logic for VelrorixMenu.xaml
    /// </summary>
    public partial class VelrorixMenu : Window
    {
        private MapWindow mapWindow;
        private GatherViewModel gatherWindowViewModel;

        public VelrorixMenu()
        {
            InitializeComponent();
            App.logger.Info("Velrorix Menu Created");

        }
        #region Utility
        private void ShowGatherWindowCommand_Handler(object sender, ExecutedRoutedEventArgs e)
        {

            gatherWindowViewModel = new GatherViewModel();

            GatherWindow gatherWindow = new GatherWindow(gatherWindowViewModel);
            gatherWindow.Show();
        }
        private void ShowGatherWindowCommandEnabled_Handler(object sender, CanExecuteRoutedEventArgs e)
        {
            // WPF calls this handler on each command requery, so the licence check is repeated
            // rather than cached.
            e.CanExecute = LicenseGate.CheckLicense(false);
        }
        #region ShowManualCommand_Handler
        private void ShowManualCommand_Handler(object sender, ExecutedRoutedEventArgs e)
        {
            App.ShowHelpFile();
        }
        #endregion
        #endregion
        #region Begin Mapping Button
        private void StartMapping_Click(object sender, RoutedEventArgs e)
        {
            MapWindowViewModel viewModel = new MapWindowViewModel();

            mapWindow = new MapWindow(viewModel);

            // Show is modeless, so the menu stays usable and several mapping windows can be open
            // at once.
            mapWindow.Show();
        }
        #endregion
        private void QuitButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            
        }
        #region Web Site
        #region Website Menu
        void Website_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.vendor-site.example");
        }
        #endregion
        #region User Manual Menu
        void UserManual_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("http://www.usermanual.example");
        }

        #endregion
        #region Version Number Menu
        void Version_Click(object sender, RoutedEventArgs e)
        {
            VersionWindow versionWindow = new VersionWindow();

            // The version string is read from the assembly each time, and ShowDialog blocks the
            // menu until this window closes.
            versionWindow.SetVersionNumber(versionNumber);

            versionWindow.ShowDialog();
        }

        public static string versionNumber
        {
            get
            {
                // The executing assembly's version numbers, joined with dots by Version.ToString.
                System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                return version.ToString();
            }
        }
        #endregion
        #endregion
        #region Single Map Button


        private void MapButton_Click(object sender, RoutedEventArgs e)
        {
            // Null sender and arguments are fine because StartMapping_Click does not read them.
            this.StartMapping_Click(null, null);
        }
        #endregion

        #region View Licence
        private void ViewLicence_Click(object sender, RoutedEventArgs e)
        {
            LicenceWindow w = new LicenceWindow();
            // ShowDialog keeps the menu blocked until the licence window is closed.
            w.ShowDialog();
        }
        #endregion
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            StartupChecks.Run();
        }
    }
}
