using System.Collections.Concurrent;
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
            DeviceService service = new DeviceService(new[] { "device1=1", "device3=0" });
            service.Start();
            try
            {
                BlockingCollection<uint> events = new BlockingCollection<uint>();
                using (DevicesStatus status = new DevicesStatus(events.Add))
                {
                    service.SendEvent(MainForm.BrightnessDown);
                    uint code;
                    Assert.True(events.TryTake(out code, 5000));
                    Assert.Equal(MainForm.BrightnessDown, code);
                    Assert.Equal(0xAu, status.GetDevicesAttached());
                    Assert.True(status.GetDeviceState(DevicesStatus.Devices.Wireless));
                    Assert.False(status.GetDeviceState(DevicesStatus.Devices.GPS));
                    status.SetDeviceState(DevicesStatus.Devices.GPS, true);
                    Assert.True(status.GetDeviceState(DevicesStatus.Devices.GPS));
                }
            }
            finally
            {
                service.Stop();
            }
        }

        [Fact]
        public void BatteryCalibrationReadsEachBatterysFullChargeCapacity()
        {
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
        public void WithNoServiceEveryAnswerIsZero()
        {
            DevicesStatus status = new DevicesStatus(null);
            Assert.False(status.GetDeviceState(DevicesStatus.Devices.Wireless));
            Assert.Equal(0u, status.GetDevicesAttached());
            Assert.Equal(0u, new BatteryCalibration.DevicesStatus(null).SendPipeCommand(BatteryCalibration.DevicesStatus.PipeCmd.GetBatteryFCC, 1, 9));
        }
    }
}
