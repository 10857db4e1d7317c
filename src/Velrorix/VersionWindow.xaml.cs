/*
 * Shows the version window; SetVersionNumber writes the given number after a fixed prefix into
 * VersionText, which exists only once the constructor's InitializeComponent has run.
 */
using System.Windows;

namespace Velrorix
{
    /// <summary>
    /// Interaction logic for VersionWindow.xaml
    /// </summary>
    public partial class VersionWindow : Window
    {
        public VersionWindow()
        {
            InitializeComponent();
        }

        public void SetVersionNumber(string versionNumber)
        {
            VersionText.Text = "Velrorix " + versionNumber;
        }
    }
}
