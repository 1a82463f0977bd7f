using System;
using System.Collections.Concurrent;
using System.IO;
using R13IScreenBox;
using R13IService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DeviceServiceTests
    {
        [Fact]
        public void ScreenBoxDevicesStatusReceivesEventsAndKeepsDeviceStates()
        {
            // device1 enabled and device3 disabled set bits 1 and 3 of the attached mask: 2 + 8 =
            // 0xA.
            DeviceService service = new DeviceService(new[] { "device1=1", "device3=0" });
            service.Start();
            try
            {
                BlockingCollection<uint> events = new BlockingCollection<uint>();
                // A handler that throws must not use up the twelve event listeners.
                using (DevicesStatus status = new DevicesStatus(code => { events.Add(code); throw new InvalidOperationException(); }))
                {
                    // Thirteen rounds, one more than that listener count, each sending one event
                    // and waiting up to 5 s for it, so losing a listener to each throwing handler
                    // would leave the last round waiting in vain.
                    for (int i = 0; i < 13; i++)
                    {
                        service.SendEvent(MainForm.BrightnessDown);
                        uint code;
                        Assert.True(events.TryTake(out code, 5000));
                        Assert.Equal(MainForm.BrightnessDown, code);
                    }
                    Assert.Equal(0xAu, status.GetDevicesAttached());
                    Assert.True(status.GetDeviceState(DevicesStatus.Devices.Wireless));
                    Assert.False(status.GetDeviceState(DevicesStatus.Devices.GPS));
                    // The read after the set expects the service to report the new state, not the
                    // device3=0 it started with.
                    status.SetDeviceState(DevicesStatus.Devices.GPS, true);
                    Assert.True(status.GetDeviceState(DevicesStatus.Devices.GPS));
                }
            }
            finally
            {
                // Stop wakes the serving thread with one connection and joins it, so the next test
                // can create R13ICommand again.
                service.Stop();
            }
        }

        [Fact]
        public void BatteryCalibrationReadsEachBatterysFullChargeCapacity()
        {
            // Two batteries with different capacities, so a reply for the wrong battery would not
            // match.
            DeviceService service = new DeviceService(new[] { "battery9=6240", "battery2=3100" });
            service.Start();
            try
            {
                BatteryCalibration.DevicesStatus status = new BatteryCalibration.DevicesStatus(null);
                Assert.Equal(6240u, status.SendPipeCommand(BatteryCalibration.DevicesStatus.PipeCmd.GetBatteryFCC, 1, 9));
                Assert.Equal(3100u, status.SendPipeCommand(BatteryCalibration.DevicesStatus.PipeCmd.GetBatteryFCC, 2, 2));
            }
            finally
            {
                service.Stop();
            }
        }

        [Fact]
        public void WithNoServiceEveryCommandFails()
        {
            // No DeviceService is started, so the R13ICommand pipe does not exist and registering
            // a handler is expected to fail at once.
            Assert.Throws<IOException>(() => new DevicesStatus(code => { }));
            Assert.Throws<IOException>(() => new DevicesStatus(null).GetDeviceState(DevicesStatus.Devices.Wireless));
            // Made outside Assert.Throws: creating the calibration client without a service is
            // expected to succeed; only its command fails.
            BatteryCalibration.DevicesStatus battery = new BatteryCalibration.DevicesStatus(null);
            Assert.Throws<IOException>(() => battery.SendPipeCommand(BatteryCalibration.DevicesStatus.PipeCmd.GetBatteryFCC, 1, 9));
            battery.Dispose();
        }
    }
}
