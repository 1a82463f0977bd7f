using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using R13IScreenBox;
using R13IService;
using WMISystem;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs a form in a message loop of its own STA thread, as Program.Main does.
    /// </summary>
    internal sealed class UiThread : IDisposable
    {
        private readonly Thread thread;
        public readonly Form Form;

        public UiThread(Func<Form> create)
        {
            // Set from the form's Shown event, so the constructor returns only once the form is on
            // screen; the 10 s wait fails the test if it never shows.
            ManualResetEventSlim shown = new ManualResetEventSlim();
            Form form = null;
            thread = new Thread(() =>
            {
                // Created on the STA thread so the form belongs to the thread running its message
                // loop; the constructor reads form only after shown is set, which follows this
                // assignment.
                form = create();
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(shown.Wait(10000));
            Form = form;
        }

        public T Call<T>(Func<T> func)
        {
            // Invoke runs func on the form's thread and blocks until it returns, so test code can
            // read controls and UI state without crossing threads.
            return (T)Form.Invoke(func);
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run, which lets the thread finish and the
            // join return.
            Form.Invoke(new Action(Form.Close));
            thread.Join();
        }
    }

    public class MainFormTests
    {
        private class ClickablePanel : ScreenBoxPanel
        {
            public void PerformClick()
            {
                OnClick(EventArgs.Empty);
            }
        }

        private static ScreenBoxPanel VisiblePanel(UiThread ui)
        {
            // Runs on the UI thread; null when no ScreenBoxPanel is showing, which the tests use
            // to tell shown from hidden.
            return ui.Call(() => Application.OpenForms.OfType<ScreenBoxPanel>().FirstOrDefault(panel => panel.Visible));
        }

        private static bool WaitFor(Func<bool> condition)
        {
            // Polls up to 100 times at 100 ms, about 10 s, then checks once more so a condition
            // that turned true during the last sleep still counts.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            return condition();
        }

        [Fact]
        public void HotkeyEventsStepTheBrightnessAndShowTheLevelBar()
        {
            // A data file with no WmiMonitorBrightness instance makes the brightness query fail;
            // the flag is cleared first so the wait sees a failure from this event only.
            WMISystemClassTests.UseWmiData("[Win32_BIOS]\nReleaseDate=20190315000000.000000+000\n");
            WMISystemClass.bErrorLogged = false;
            DeviceService service = new DeviceService(new string[0]);
            service.Start();
            try
            {
                using (UiThread ui = new UiThread(() => new MainForm()))
                {
                    service.SendEvent(MainForm.BrightnessUp);
                    Assert.True(WaitFor(() => WMISystemClass.bErrorLogged));
                    // With the query failed, ChangeBrightness returns before SetBrightness, so no
                    // panel appears.
                    Assert.Null(VisiblePanel(ui));

                    // Starting at 50, one BrightnessUp gives 50 + 10 = 60.
                    WMISystemClassTests.UseWmiData("[WmiMonitorBrightness]\nCurrentBrightness:uint8=50\n"
                        + "[WmiMonitorBrightnessMethods.InstanceName='ACPI\\PNP0C14\\0_0']\n");
                    service.SendEvent(MainForm.BrightnessUp);
                    Assert.True(WaitFor(() => VisiblePanel(ui) != null));
                    Assert.Equal(60, WMISystemClass.GetBrightness());
                    Rectangle screen = Screen.PrimaryScreen.Bounds;
                    // A 435 by 26 bar centred horizontally (half of 435 rounded up is 218), 80
                    // pixels above the bottom of the primary screen; iPos is 60 * 435 / 100 = 261.
                    Assert.Equal(new Rectangle(screen.Width / 2 - 218, screen.Height - 80, 435, 26), ui.Call(() => VisiblePanel(ui).Bounds));
                    Assert.Equal(60 * 435 / 100, ScreenBoxPanel.iPos);

                    service.SendEvent(MainForm.BrightnessDown);
                    // BrightnessDown takes 60 back to 50; the panel is expected still shown at
                    // first and then to hide by itself within the WaitFor time.
                    Assert.True(WaitFor(() => WMISystemClass.GetBrightness() == 50));
                    Assert.NotNull(VisiblePanel(ui));
                    Assert.True(WaitFor(() => VisiblePanel(ui) == null));
                }
            }
            finally
            {
                service.Stop();
            }
        }

        [Fact]
        public void PanelStaysWhileAKeyIsPressedAndAClickHidesIt()
        {
            using (UiThread ui = new UiThread(() => new ClickablePanel()))
            {
                // Held true through a 3.5 s wait, the panel is expected still to be visible.
                ui.Call(() => MainForm.PressKey = true);
                Thread.Sleep(3500);
                Assert.True(ui.Call(() => ui.Form.Visible));

                // The lambda returns 0 only because Call needs a Func<T>.
                ui.Call(() => { ((ClickablePanel)ui.Form).PerformClick(); return 0; });
                Assert.False(ui.Call(() => ui.Form.Visible));
                // A click is expected to leave these static positions set, which later tests in
                // the process also see.
                Assert.Equal(435, ScreenBoxPanel.iPos);
                Assert.Equal(260, ScreenBoxPanel.YOffset);
                Assert.Equal(260, ScreenBoxPanel.YOffsetFill);
                // Reset because PressKey is static and shared by every form and test in the
                // process.
                MainForm.PressKey = false;
            }
        }
    }
}
