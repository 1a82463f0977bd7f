/*
 * Creates the main window at startup and shows it non-modally.
 */
using System.Windows;

namespace Power_PowerGrid {
    public partial class App : Application {
        private void Application_Startup(object sender, StartupEventArgs e) {
            new MainWindow().Show();
        }
    }
}
