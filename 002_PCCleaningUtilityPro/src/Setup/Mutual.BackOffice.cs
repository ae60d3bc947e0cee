using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Setup
{
    public static partial class Mutual
    {
        public static string RegisteredKey
        {
            get
            {
                try
                {
                    return Registry.GetValue(ProductKey, "Key", null) as string;
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(ex.Message);
                    return null;
                }
            }
        }

        public static bool CheckKey(string key)
        {
            return key != null && Regex.IsMatch(key, "^[A-Za-z0-9]{5}(-[A-Za-z0-9]{5}){3}$");
        }

        public static bool SaveRegistrationLocalAndRemote(string key)
        {
            try
            {
                if (new BackOffice(key).Register() != StringTable.Get(1015235397))
                {
                    return false;
                }
                Registry.SetValue(ProductKey, "Key", key);
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return false;
            }
        }

        public static void GetReviverConfig()
        {
            new BackOffice(RegisteredKey).RemoteConfig();
        }

        public static bool UpdateAvailable()
        {
            try
            {
                return new Version(BackOffice.Query(UpdateQuery, null)["version"]) > new Version(VersionString);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return false;
            }
        }

        public static void Update(string arguments, bool start)
        {
            try
            {
                Uri url = new Uri(BackOffice.Query(UpdateQuery, null)["installer"]);
                string installer = Path.Combine(Path.GetTempPath(), Path.GetFileName(url.LocalPath));
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, installer);
                }
                if (start)
                {
                    Process.Start(installer, arguments);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        private static string UpdateQuery => "update?label=" + LabelSetup.LabelId + "&version=" + VersionString;

        public static string ReportString(string email, bool registered, string kind)
        {
            object[] fields = { kind, LabelSetup.LabelId, VersionString, registered, MyCultureInfo(), GetMacAddress(), Global.Cpu, Global.Bios, Global.Board, Global.Disk, email };
            return string.Format("kind={0}&label={1}&version={2}&registered={3}&lang={4}&mac={5}&cpu={6}&bios={7}&board={8}&disk={9}&email={10}",
                Array.ConvertAll(fields, field => (object)Uri.EscapeDataString(Convert.ToString(field))));
        }

        public static string MySqlEscape(string value)
        {
            StringBuilder builder = new StringBuilder();
            foreach (char c in value ?? string.Empty)
            {
                switch (c)
                {
                    case '\0':
                        builder.Append("\\0");
                        break;
                    case '\n':
                        builder.Append("\\n");
                        break;
                    case '\r':
                        builder.Append("\\r");
                        break;
                    case '\x1a':
                        builder.Append("\\Z");
                        break;
                    case '\\':
                    case '\'':
                    case '"':
                        builder.Append('\\').Append(c);
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }

        public static void GotoWebConditional(string url, bool addSource, bool wait)
        {
            Reviver.OpenReviverUrl(ReviverType.DefaultBrowser, url, addSource, wait);
        }
    }
}
