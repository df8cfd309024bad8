using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;

namespace GstBilling.AppClass
{
    /// <summary>
    /// Facts about this machine that the program records in SYSINFO_LOCAL: processor id, disk
    /// serial number, MAC address, computer name and operating system. A value the machine does
    /// not give is an empty string.
    /// </summary>
    class clsHardwareInfo
    {
        private static string getWmiValue(string wmiClass, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
                {
                    foreach (ManagementObject obj in searcher.Get())
                    {
                        if (obj[property] != null)
                            return obj[property].ToString().Trim();
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        internal static string GetProcessorId()
        {
            return getWmiValue("Win32_Processor", "ProcessorId");
        }

        internal static string GetHDDSerialNo()
        {
            return getWmiValue("Win32_PhysicalMedia", "SerialNumber");
        }

        internal static string GetMACAddress()
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0);
            return nic == null ? "" : nic.GetPhysicalAddress().ToString();
        }

        internal static string GetComputerName()
        {
            return Environment.MachineName;
        }

        internal static string GetOSInformation()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
