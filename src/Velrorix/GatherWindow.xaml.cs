/*
 * Builds the gather window and binds it to the view model it is handed.
 */
using System.Windows;

namespace Velrorix
{
    /// <summary>
    /// Interaction logic for GatherWindow.xaml
    /// </summary>
    public partial class GatherWindow : Window
    {
        public GatherWindow(GatherViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
