using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using Microsoft.Win32;

namespace Setup
{
    public static partial class Mutual
    {
        private static readonly string[] Languages =
        {
            "en-US", "es-ES", "de-DE", "fr-FR", "hu-HU", "ja-JP", "lt-LT", "nl-NL", "pl-PL", "pt-PT", "ro-RO",
            "ru-RU", "sk-SK", "sl-SI", "sv-SE", "zh-CN", "ko-KR", "cs-CZ", "zh-TW", "it-IT", "el-GR", "tr-TR"
        };

        internal static string ProductKey => string.Format(StringTable.ul(1015264187), LabelSetup.LabelNameNoSpace);

        public static string VersionString => Assembly.GetExecutingAssembly().GetName().Version.ToString();

        private static bool IsWindowsNt => Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool Is64BitOS => Environment.Is64BitOperatingSystem;

        public static bool IsXp => IsWindowsNt && Environment.OSVersion.Version.Major == 5;

        public static bool VistaAndAbove => IsWindowsNt && Environment.OSVersion.Version.Major >= 6;

        public static bool SevenAndAbove => IsWindowsNt && Environment.OSVersion.Version >= new Version(6, 1);

        public static bool IsWin8 => IsWindowsNt && Environment.OSVersion.Version >= new Version(6, 2);

        public static string MyCultureInfo()
        {
            try
            {
                string saved = Registry.GetValue(ProductKey, "Language", null) as string;
                if (!string.IsNullOrEmpty(saved))
                {
                    return saved;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
            string name = CultureInfo.CurrentUICulture.Name;
            return Languages.Contains(name) ? name : "en-US";
        }

        public static void SaveLang(string language)
        {
            try
            {
                Registry.SetValue(ProductKey, "Language", language);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        public static string StrFormatByteSize(long size)
        {
            string[] units = { "KB", "MB", "GB", "TB", "PB" };
            if (size < 1024)
            {
                return size + " bytes";
            }
            double value = size;
            int unit = -1;
            while (value >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString(value < 10 ? "0.##" : value < 100 ? "0.#" : "0") + " " + units[unit];
        }

        public static string SizeOfFileStringByLenghtParam(long size)
        {
            return StrFormatByteSize(size);
        }

        public static long DriveSize()
        {
            string root = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            return new DriveInfo(root).TotalSize;
        }

        public static string ConvertToFormat(DateTime date)
        {
            return date.ToString("d", new CultureInfo(MyCultureInfo()));
        }

        public static DateTime UnixTimeStampToDateTime(double timestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timestamp).ToLocalTime();
        }

        public static bool TimeoutNotExpired(DateTime start, int milliseconds)
        {
            return (DateTime.Now - start).TotalMilliseconds < milliseconds;
        }

        public static string GetMacAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up)
                .Select(n => n.GetPhysicalAddress().ToString())
                .FirstOrDefault(address => address.Length > 0) ?? string.Empty;
        }

        internal static RegistryKey RootOf(string hive)
        {
            switch ((hive ?? string.Empty).ToUpperInvariant())
            {
                case "HKEY_CLASSES_ROOT":
                case "HKCR":
                    return Registry.ClassesRoot;
                case "HKEY_CURRENT_USER":
                case "HKCU":
                    return Registry.CurrentUser;
                case "HKEY_LOCAL_MACHINE":
                case "HKLM":
                    return Registry.LocalMachine;
                case "HKEY_USERS":
                case "HKU":
                    return Registry.Users;
                case "HKEY_CURRENT_CONFIG":
                case "HKCC":
                    return Registry.CurrentConfig;
                default:
                    return null;
            }
        }

        public static bool ParseRegKeyPath(string path, ref string hive, ref string subKey)
        {
            int index = string.IsNullOrEmpty(path) ? -1 : path.IndexOf('\\');
            if (index <= 0 || index == path.Length - 1 || RootOf(path.Substring(0, index)) == null)
            {
                return false;
            }
            hive = path.Substring(0, index).ToUpperInvariant();
            subKey = path.Substring(index + 1);
            return true;
        }

        public static bool RegKeyExists(string path)
        {
            string hive = null;
            string subKey = null;
            if (!ParseRegKeyPath(path, ref hive, ref subKey))
            {
                return false;
            }
            using (RegistryKey key = RootOf(hive).OpenSubKey(subKey))
            {
                return key != null;
            }
        }

        public static bool ValueNameExists(string path, string valueName)
        {
            string hive = null;
            string subKey = null;
            return ParseRegKeyPath(path, ref hive, ref subKey) && ValueNameExists(hive, subKey, valueName);
        }

        public static bool ValueNameExists(string hive, string subKey, string valueName)
        {
            RegistryKey root = RootOf(hive);
            if (root == null)
            {
                return false;
            }
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                return key != null && key.GetValue(valueName == StringTable.ul(1015278648) ? string.Empty : valueName) != null;
            }
        }

        public static bool IsOnIgnoreList(string path, string exclusionList)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(exclusionList))
            {
                return false;
            }
            return exclusionList.Split(new[] { SettingsStore.ExclusionSeparator() }, StringSplitOptions.RemoveEmptyEntries)
                .Any(entry => path.StartsWith(entry, StringComparison.OrdinalIgnoreCase));
        }

        public static bool FileExists(string path, string exclusionList, bool scanRemovable)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            string fullPath = Environment.ExpandEnvironmentVariables(path.Trim().Trim('"'));
            if (IsOnIgnoreList(fullPath, exclusionList))
            {
                return true;
            }
            try
            {
                string root = Path.GetPathRoot(fullPath);
                if (!scanRemovable && !string.IsNullOrEmpty(root) && new DriveInfo(root).DriveType == DriveType.Removable)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
            return File.Exists(fullPath) || Directory.Exists(fullPath);
        }

        public static bool ResolveShortcut(string shortcut, ref string target, ref string arguments, string exclusionList, bool scanRemovable)
        {
            try
            {
                byte[] data = File.ReadAllBytes(shortcut);
                int flags = BitConverter.ToInt32(data, 0x14);
                int offset = 0x4C;
                if ((flags & 0x01) != 0)
                {
                    offset += 2 + BitConverter.ToUInt16(data, offset);
                }
                if ((flags & 0x02) != 0)
                {
                    int localBasePath = offset + BitConverter.ToInt32(data, offset + 0x10);
                    target = Encoding.Default.GetString(data, localBasePath, Array.IndexOf(data, (byte)0, localBasePath) - localBasePath);
                    offset += BitConverter.ToInt32(data, offset);
                }
                bool unicode = (flags & 0x80) != 0;
                foreach (int part in new[] { 0x04, 0x08, 0x10, 0x20 })
                {
                    if ((flags & part) == 0)
                    {
                        continue;
                    }
                    int length = BitConverter.ToUInt16(data, offset) * (unicode ? 2 : 1);
                    string text = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, offset + 2, length);
                    offset += 2 + length;
                    if (part == 0x20)
                    {
                        arguments = text;
                    }
                }
                return FileExists(target, exclusionList, scanRemovable);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return false;
            }
        }
    }
}
