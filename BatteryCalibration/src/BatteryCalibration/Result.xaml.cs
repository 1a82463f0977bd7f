/*
 * Shows one battery's measured full-charge capacity next to a fixed factory figure, queried
 * through the given DevicesStatus. It then stores the capacity and the current time in user
 * settings, in the primary or secondary slot.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace BatteryCalibration
{
    /// <summary>
    /// Interaction logic for Result.xaml
    /// </summary>
    public partial class Result : Window
    {
        public Result(byte battery, DevicesStatus d)
        {
            InitializeComponent();
            // Battery 9 selects index 1, a 7800 mAh factory figure and the primary slot; any other
            // value selects index 2, 3800 mAh and the secondary slot. For example, 9 sends
            // GetBatteryFCC with Argument 1 and Data 9.
            byte index = (byte)(battery == 9 ? 1 : 2);
            uint FCC = d.SendPipeCommand(DevicesStatus.PipeCmd.GetBatteryFCC, index, battery);
            l_NewCapacity.Content = FCC + "mAh";
            l_FactoryCapacity.Content = (battery == 9) ? "7800 mAh" : "3800 mAh";
            pb_CapacityPercent.Maximum = (battery == 9) ? 7800 : 3800;
            // A WPF ProgressBar coerces Value into its range, so a reading above the factory
            // figure shows as a full bar while the label keeps the real number.
            pb_CapacityPercent.Value = FCC;
            if (battery == 9)
            {
                // A failed query throws above, so nothing is stored then.
                Properties.Settings.Default.PrimaryCapacity = (int)FCC;
                Properties.Settings.Default.PrimaryDate = DateTime.Now;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.SecondaryCapacity = (int)FCC;
                Properties.Settings.Default.SecodaryDate = DateTime.Now;
                Properties.Settings.Default.Save();
            }
        }

        private void b_OK_Click(object sender, RoutedEventArgs e)
        {
            // Ends the whole process, not just this window.
            Environment.Exit(0);
        }
    }
}
