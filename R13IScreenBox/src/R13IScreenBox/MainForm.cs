using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using R13IScreenBox.Properties;
using WMISystem;

namespace R13IScreenBox
{
    /// <summary>
    /// Main window: turns the hotkey events of the device service into brightness steps and shows
    /// the new level on the ScreenBoxPanel.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        public const uint BrightnessUp = 1;
        public const uint BrightnessDown = 2;
        public static bool PressKey = false;
        public static Image backgroundImage = Resources.Background, levelImage = Resources.R13H_OSD;
        private ScreenBoxPanel screenBoxPanel = new ScreenBoxPanel();
        private DevicesStatus devicesStatus;

        public MainForm()
        {
            this.Text = "R13IScreenBox";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Created once the window has a handle, so events can be handed to the UI thread.
            try
            {
                devicesStatus = new DevicesStatus(DeviceEvent);
            }
            catch (IOException ex)
            {
                // Without the device service no hotkey event can arrive.
                MessageBox.Show(ex.Message, Text);
                Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (devicesStatus != null)
                devicesStatus.Dispose();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Events arrive on a pool thread.
        /// </summary>
        private void DeviceEvent(uint Event)
        {
            this.BeginInvoke(new Action(() => ChangeBrightness(Event)));
        }

        private void ChangeBrightness(uint Event)
        {
            if (Event != BrightnessUp && Event != BrightnessDown)
                return;
            byte level = WMISystemClass.GetBrightness();
            if (level == Byte.MaxValue)
                return;
            level = (byte)Math.Max(0, Math.Min(100, level + (Event == BrightnessUp ? 10 : -10)));
            WMISystemClass.SetBrightness(0, level);
            ScreenBoxPanel.iPos = level * 435 / 100;
            ScreenBoxPanel.YOffset = 0;
            ScreenBoxPanel.YOffsetFill = 26;
            PressKey = true;
            screenBoxPanel.Show();
            screenBoxPanel.Refresh();
            PressKey = false;
        }
    }
}
