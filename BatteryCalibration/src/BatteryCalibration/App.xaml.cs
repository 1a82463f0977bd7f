using System.IO;
using System.Windows;

namespace BatteryCalibration
{
    /// <summary>
    /// Asks for mains power, then shows the full-charge capacity of the battery given as the first
    /// argument (9, the primary battery, when none is given).
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DevicesStatus devicesStatus = new DevicesStatus(null);
            new ACDCMessageBox().ShowDialog();
            byte battery = (e.Args.Length > 0) ? byte.Parse(e.Args[0]) : (byte)9;
            try
            {
                new Result(battery, devicesStatus).ShowDialog();
            }
            catch (IOException ex)
            {
                // The device service did not answer, so no capacity is shown or stored.
                MessageBox.Show(ex.Message, "BatteryCalibration");
            }
            // Result's OK exits the process; closing its window ends the program too.
            Shutdown();
        }
    }
}
