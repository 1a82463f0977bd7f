/*
 * Wraps WMI calls: it reads baseboard, battery, BIOS and enclosure data from root\CIMV2, reads and
 * sets monitor brightness, and reads or writes a 32-bit value on three AcpiTest_MULong instances
 * in root\WMI. Each method opens its own searcher or object and catches only ManagementException,
 * so other exceptions reach the caller. On failure it returns a fallback ("N/A", Byte.MaxValue,
 * 0xFFFF0000 or the previous Version) and shows a message box. The brightness pair instead writes
 * one console line per run of failures.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace WMISystem
{
    class WMISystemClass
    {
         
        /// <summary>
        /// Holds the last baseboard version read; WMIGetBaseBoard returns it unchanged ("" at
        /// start) when no board is found or the query fails.
        /// </summary>
        public static string Version="";
        /// <summary>
        /// Shared by GetBrightness and SetBrightness: after one failure logs a line, later failures
        /// of either stay silent until a call of either succeeds and clears it.
        /// </summary>
        public static bool bErrorLogged = false;

        //*****WMI 主板版本
       public static string WMIGetBaseBoard()
        {
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BaseBoard");

                // Each returned board overwrites Version, so with several the last one wins.
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    Version = (string)queryObj["Version"];

                }
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred while querying for WMI data: " + e.Message);
            }
            return Version;
        }

        public static byte GetBrightness()
        {
           
                   // Stays 0 when no monitor instance is returned; with several monitors the last
                   // one's value wins. A ManagementException instead yields Byte.MaxValue (255).
                   byte Value = 0x00;
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\WMI", "SELECT * FROM WmiMonitorBrightness");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    Value = (byte)queryObj["CurrentBrightness"];
                }
                bErrorLogged = false;
                return Value;
            }
            catch (ManagementException ex)
            {
                if (!bErrorLogged)
                {

                    Console.WriteLine("GetBrightness(error code): {0:X}", ex.ErrorCode);
                    bErrorLogged = true;
                    GC.Collect();
                }
            }
            return Byte.MaxValue;
        }

        public static void SetBrightness(uint timeout, Byte Brightness)
        {
            try
            {
                // Binds straight to one named WmiMonitorBrightnessMethods instance.
                // GetMethodParameters supplies the input template for WmiSetBrightness, which must
                // be filled before InvokeMethod.
                ManagementObject returnObj = new ManagementObject("root\\WMI", "WmiMonitorBrightnessMethods.InstanceName='ACPI\\PNP0C14\\0_0'", null);
                ManagementBaseObject inputParameters = returnObj.GetMethodParameters("WmiSetBrightness");
                inputParameters["Timeout"] = timeout;
                inputParameters["Brightness"] = Brightness;
                returnObj.InvokeMethod("WmiSetBrightness", inputParameters, null);
                bErrorLogged = false;
            }
            catch (ManagementException e)
            {
                if (!bErrorLogged)
                {

                    Console.WriteLine("SetBrightness(error code): {0:X}", e.ErrorCode);
                    bErrorLogged = true;
                    GC.Collect();
                }
            }
        }

        /// <summary>
        /// SetUlong0, SetUlong1 and SetUlong2 differ only in the instance suffix 0_0, 0_1 and 0_2,
        /// each passing the value as SetULong's Data. On failure the message box title shows the
        /// value, in decimal here and in hex in the other two.
        /// </summary>
        public static void SetUlong0(uint inULongData)
        {
            try
            {
                ManagementObject returnObj = new ManagementObject("root\\WMI", "AcpiTest_MULong.InstanceName='ACPI\\PNP0C14\\0_0'", null);
                ManagementBaseObject inputParameters = returnObj.GetMethodParameters("SetULong");
                inputParameters["Data"] = inULongData;
                returnObj.InvokeMethod("SetULong", inputParameters, null);

            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[SetUlong0()]An error occurred while trying to execute the WMI method: " + e.Message, inULongData.ToString());
            }
        }
        public static void SetUlong1(uint inULongData)
        {
            try
            {
                ManagementObject returnObj = new ManagementObject("root\\WMI", "AcpiTest_MULong.InstanceName='ACPI\\PNP0C14\\0_1'", null);
                ManagementBaseObject inputParameters = returnObj.GetMethodParameters("SetULong");
                inputParameters["Data"] = inULongData;
                returnObj.InvokeMethod("SetULong", inputParameters, null);
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[SetUlong1()]An error occurred while trying to execute the WMI method: " + e.Message,inULongData.ToString("X"));
            }

        }

        public static void SetUlong2(uint inULongData)
        {
            try
            {
                ManagementObject returnObj = new ManagementObject("root\\WMI", "AcpiTest_MULong.InstanceName='ACPI\\PNP0C14\\0_2'", null);
                ManagementBaseObject inputParameters = returnObj.GetMethodParameters("SetULong");
                inputParameters["Data"] = inULongData;
                returnObj.InvokeMethod("SetULong", inputParameters, null);
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[SetUlong2()]An error occurred while trying to execute the WMI method: " + e.Message, inULongData.ToString("X"));
            }

        }

        /// <summary>
        /// The instance name is built from the argument, so instance 1 gives suffix 0_1, the one
        /// SetUlong1 writes. GetULong takes no input; a null Data converts to 0.
        /// </summary>
        public static uint GetUlong(int instance)
        {
            try
            {
                ManagementObject returnObj = new ManagementObject("root\\WMI", "AcpiTest_MULong.InstanceName='ACPI\\PNP0C14\\0_" + instance + "'", null);
                ManagementBaseObject outParams = returnObj.InvokeMethod("GetULong", null, null);
                return Convert.ToUInt32(outParams["Data"]);
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[GetUlong]An error occurred while trying to execute the WMI method: " + e.Message);
            }
            // Returned only after a ManagementException and its message box.
            return 0xFFFF0000;
        }
        public static string BatterySN()
        {
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Battery");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                     // Returns the first battery's DeviceID at once; with no battery the loop
                     // never runs and "N/A" follows.
                     return queryObj["DeviceID"].ToString(); 
                     
                }
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[BatterySN]An error occurred while querying for WMI data: " + e.Message);

                
            }
            return "N/A";

        }

        public static string BatteryModel()
        {
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Battery");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // Only the first battery is examined: an empty Name gives "N/A", and any other
                    // Name is returned.
                    if (queryObj["Name"].ToString().CompareTo("") != 0)
                        return Convert.ToString(queryObj["Name"]);
                    else
                        return "N/A";
                }
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[BatteryModel]An error occurred while querying for WMI data: " + e.Message);
            }
            return "N/A";

        }
        public static string BIOSReleaseDate()
        {
            try
            {
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    // ReleaseDate is a CIM datetime string (yyyymmddHHMMSS.mmmmmmsUUU); Remove(8)
                    // keeps its first eight characters, the yyyymmdd part.
                    return Convert.ToString(queryObj["ReleaseDate"]).Remove(8);

                }
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[BIOSReleaseDate]An error occurred while querying for WMI data: " + e.Message);
            }
            return "N/A";

        }
        public static string BIOSVersion()
        {
            try
            {
                // The version comes from the first Win32_SystemEnclosure instance; "N/A" is
                // returned if there is none or the query fails.
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_SystemEnclosure");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    return Convert.ToString(queryObj["Version"]);

                }
            }
            catch (ManagementException e)
            {
                System.Windows.Forms.MessageBox.Show("[BIOSVersion]An error occurred while querying for WMI data: " + e.Message);
            }
            return "N/A";

        }
    }
}
