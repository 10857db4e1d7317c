using System.Diagnostics;
using System.Windows;
using log4net;

[assembly: log4net.Config.XmlConfigurator]

namespace Velrorix
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The program's one logger; log4net takes its settings from the log4net section of
        /// App.config.
        /// </summary>
        public static readonly ILog Log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// The same logger as Log.
        /// </summary>
        public static ILog logger
        {
            get { return Log; }
        }

        /// <summary>
        /// Opens the user manual, the page that the menu's User Manual item also opens.
        /// </summary>
        public static void ShowHelpFile()
        {
            Process.Start("http://www.usermanual.example");
        }
    }
}
