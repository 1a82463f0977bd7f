/*
 * Implements a window that waits for the machine to run on AC power. A one-second timer counts
 * ticks from construction and ends the whole process on the 120th tick, about two minutes later.
 * The button checks the power line status and stops the timer and closes the window only when the
 * status is Online. Closing the window by other means stops the timer only if power is online at
 * that moment; otherwise the count goes on and the process still exits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Timers;
using System.Windows.Forms;

namespace BatteryCalibration
{
    /// <summary>
    /// Interaction logic for ACDCMessageBox.xaml
    /// </summary>
    public partial class ACDCMessageBox : Window
    {
        private System.Timers.Timer timer = null; //timeout timer

        /// <summary>
        /// Number of timer ticks since construction, reset to 0 when AC power is confirmed.
        /// </summary>
        private int ms_second = 0;

        public ACDCMessageBox()
        {
            InitializeComponent();

            //set timeout timer
            if (timer == null)
            {
                // The interval is 1000 ms, and AutoReset makes it fire repeatedly rather than
                // once.
                timer = new System.Timers.Timer(1000);
                timer.Elapsed += new ElapsedEventHandler(ms_timeout);
                timer.AutoReset = true;
                timer.Enabled = true;
            }
        }

        /// <summary>
        /// Elapsed runs on a thread-pool thread, so the exit is marshalled onto the window's
        /// dispatcher.
        /// </summary>
        private void ms_timeout(object source, ElapsedEventArgs e)
        {
            ms_second++;
            // The equality test fires once, at tick 120; later ticks do nothing.
            if (ms_second == 120)
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    Environment.Exit(0);
                }));
            }
        }

        private void b_PowerOK_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.PowerLineStatus powerStatus = SystemInformation.PowerStatus.PowerLineStatus;

            // Unknown and Offline both leave the window open and the timer counting.
            if (powerStatus == System.Windows.Forms.PowerLineStatus.Unknown)
            {
                return;
            }
            else if (powerStatus == System.Windows.Forms.PowerLineStatus.Online)
            {
                timer.Enabled = false;
                ms_second = 0;

                this.Close();
            }
            else if (powerStatus == System.Windows.Forms.PowerLineStatus.Offline)
            {
                return;
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            System.Windows.Forms.PowerLineStatus powerStatus = SystemInformation.PowerStatus.PowerLineStatus;
            if (powerStatus == System.Windows.Forms.PowerLineStatus.Online)
            {
                timer.Enabled = false;
                ms_second = 0;
            }
        }

    }
}
