using System;
using System.Management;

namespace Setup
{
    public static class Global
    {
        public static string Cpu;
        public static string Bios;
        public static string Board;
        public static string Disk;
    }

    public static class FingerPrint
    {
        public static string CpuId()
        {
            return Identifier("Win32_Processor", "ProcessorId");
        }

        public static string BiosId()
        {
            return Identifier("Win32_BIOS", "SerialNumber");
        }

        public static string BaseId()
        {
            return Identifier("Win32_BaseBoard", "SerialNumber");
        }

        public static string DiskId()
        {
            return Identifier("Win32_DiskDrive", "SerialNumber");
        }

        private static string Identifier(string wmiClass, string property)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT " + property + " FROM " + wmiClass))
            {
                foreach (ManagementBaseObject item in searcher.Get())
                {
                    if (item[property] != null)
                    {
                        return item[property].ToString().Trim();
                    }
                }
            }
            return string.Empty;
        }
    }
}

public static class SystemInfo
{
    public static string OsDescription()
    {
        return Environment.OSVersion.VersionString + (Environment.Is64BitOperatingSystem ? " 64-bit" : " 32-bit");
    }
}
