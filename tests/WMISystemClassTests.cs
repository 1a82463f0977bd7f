using System;
using System.IO;
using WMISystem;
using Xunit;

namespace Tests
{
    public class WMISystemClassTests
    {
        /// <summary>
        /// Points the WMI stand-in at a new file holding the given instances, or a copy of the shipped file.
        /// </summary>
        internal static void UseWmiData(string text = null)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text ?? File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.txt")));
            Environment.SetEnvironmentVariable("WMI_DATA", file);
        }

        [Fact]
        public void BrightnessAndULongsAreWrittenAndReadBack()
        {
            UseWmiData();
            WMISystemClass.SetBrightness(0, 70);
            Assert.Equal(70, WMISystemClass.GetBrightness());
            WMISystemClass.SetUlong1(0x1234);
            Assert.Equal(0x1234u, WMISystemClass.GetUlong(1));
            // Only the first ULong was written, so the second is expected to read 0.
            Assert.Equal(0u, WMISystemClass.GetUlong(2));
        }

        [Fact]
        public void GetBrightnessGives255WhenTheQueryFails()
        {
            UseWmiData("[Win32_BIOS]\nReleaseDate=20190315000000.000000+000\n");
            Assert.Equal(Byte.MaxValue, WMISystemClass.GetBrightness());
        }

        [Fact]
        public void BoardBiosAndBatteryValuesAreRead()
        {
            UseWmiData("[Win32_BaseBoard]\nVersion=MB 2\n[Win32_BIOS]\nReleaseDate=20200102030405.000000+000\n"
                + "[Win32_SystemEnclosure]\nVersion=BIOS 1.2\n[Win32_Battery]\nDeviceID=BAT7\nName=\n");
            Assert.Equal("MB 2", WMISystemClass.WMIGetBaseBoard());
            // Only the first eight characters of ReleaseDate, its date part, are expected.
            Assert.Equal("20200102", WMISystemClass.BIOSReleaseDate());
            Assert.Equal("BIOS 1.2", WMISystemClass.BIOSVersion());
            Assert.Equal("BAT7", WMISystemClass.BatterySN());
            // An empty Name is expected to read as N/A.
            Assert.Equal("N/A", WMISystemClass.BatteryModel());
        }
    }
}
