using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CashLibrary.util
{
    public class MachineUtil
    {
        public enum ExitWindows { LogOff, ShutDown, Reboot }

        private static NetworkInterface firstInterface()
        {
            return NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
        }

        /// <summary>
        /// 第一块在用的非回环网卡的 MAC，形如 XX-XX-XX-XX-XX-XX
        /// </summary>
        public string getMac()
        {
            NetworkInterface n = firstInterface();
            return n == null ? "" : string.Join("-", n.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }

        public string getIP()
        {
            NetworkInterface n = firstInterface();
            if (n == null) return "";
            var ip = n.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
            return ip == null ? "" : ip.Address.ToString();
        }

        public string getSpeed()
        {
            NetworkInterface n = firstInterface();
            return n == null ? "" : n.Speed.ToString();
        }

        public string getMachineName()
        {
            return Environment.MachineName;
        }

        public string getBoard()
        {
            return wmi("Win32_BaseBoard", "SerialNumber");
        }

        public string getCpu()
        {
            return wmi("Win32_Processor", "Name");
        }

        public string getMemory()
        {
            return wmi("Win32_PhysicalMemory", "Capacity");
        }

        public string getVideo()
        {
            return wmi("Win32_VideoController", "Name");
        }

        public string GetDisk()
        {
            return wmi("Win32_DiskDrive", "Model");
        }

        private static string wmi(string table, string field)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * from " + table);
            string value = "";
            foreach (ManagementObject mo in searcher.Get())
            {
                value += (value == "" ? "" : ",") + mo[field];
            }
            return value;
        }

        public void shutDown()
        {
            DoExitWindows(ExitWindows.ShutDown);
        }

        /// <summary>
        /// 调用 Windows 的 shutdown.exe 注销、关机或重启
        /// </summary>
        public void DoExitWindows(ExitWindows how)
        {
            string arg = how == ExitWindows.ShutDown ? "-s" : how == ExitWindows.Reboot ? "-r" : "-l";
            Process.Start("shutdown.exe", arg + " -t 0");
        }
    }
}
