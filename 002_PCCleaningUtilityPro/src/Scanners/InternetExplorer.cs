using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace DuplicateScan
{
    /// <summary>
    /// Internet Explorer / Edge (legacy) cookies and history.
    /// </summary>
    public static class InternetExplorer
    {
        private static readonly Guid UrlHistoryClsid = new Guid("3C374A40-BAE4-11CF-BF7D-00AA006946EE");

        /// <summary>
        /// The folders of the WinINet cookie files.
        /// </summary>
        public static IEnumerable<string> GetCookiesFolders()
        {
            List<string> folders = new List<string>();
            string roaming = Scanner.GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Windows", "Cookies");
            string local = Scanner.GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "INetCookies");
            foreach (string folder in new[] { roaming, local })
            {
                if (folder != null)
                {
                    folders.Add(folder);
                    folders.Add(Path.Combine(folder, "Low"));
                }
            }
            return folders;
        }

        /// <summary>
        /// Reads the WinINet cookie files: records of name, value, host/path, ... ended by "*".
        /// </summary>
        public static bool GetCookies(out List<CookieInfo> cookies, BackgroundWorker worker)
        {
            cookies = new List<CookieInfo>();
            foreach (string folder in GetCookiesFolders())
            {
                if (!Directory.Exists(folder))
                {
                    continue;
                }
                List<string> files = new List<string>(Directory.GetFiles(folder, "*.txt"));
                files.AddRange(Directory.GetFiles(folder, "*.cookie"));
                foreach (string file in files)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        return true;
                    }
                    string[] lines = File.ReadAllLines(file);
                    for (int i = 0; i + 2 < lines.Length; i++)
                    {
                        CookieInfo cookie = new CookieInfo();
                        cookie.Name = lines[i];
                        cookie.Value = lines[i + 1];
                        cookie.Host = lines[i + 2].TrimEnd('/');
                        cookie.Id = Path.GetFileName(file);
                        cookie.Path = file;
                        cookies.Add(cookie);
                        while (i < lines.Length && lines[i] != "*")
                        {
                            i++;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Deletes the cookie files holding the cookies; returns the number of cookies removed.
        /// </summary>
        public static int RemoveCookies(List<CookieInfo> cookies)
        {
            int count = 0;
            HashSet<string> deleted = new HashSet<string>();
            foreach (CookieInfo cookie in cookies)
            {
                if (deleted.Contains(cookie.Path) || cookie.Path.SilentDelete())
                {
                    deleted.Add(cookie.Path);
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Reads the browsing history through the UrlHistory COM object.
        /// </summary>
        public static bool GetHistory(out List<URL> history, BackgroundWorker worker)
        {
            history = new List<URL>();
            try
            {
                IUrlHistoryStg storage = OpenHistory();
                IEnumSTATURL urls = storage.EnumUrls();
                STATURL stat = new STATURL();
                stat.cbSize = Marshal.SizeOf(typeof(STATURL));
                int fetched;
                while (urls.Next(1, ref stat, out fetched) == 0 && fetched == 1)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        break;
                    }
                    URL url = new URL();
                    url.Url = stat.pwcsUrl;
                    history.Add(url);
                }
                return true;
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("GetHistory: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes the history entries; returns the number deleted.
        /// </summary>
        public static int ClearHistory(List<URL> history)
        {
            int count = 0;
            try
            {
                IUrlHistoryStg storage = OpenHistory();
                foreach (URL url in history)
                {
                    storage.DeleteUrl(url.Url, 0);
                    count++;
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("ClearHistory: " + ex.Message);
            }
            return count;
        }

        private static IUrlHistoryStg OpenHistory()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                throw new PlatformNotSupportedException("The UrlHistory COM class is not available");
            }
            return (IUrlHistoryStg)Activator.CreateInstance(Type.GetTypeFromCLSID(UrlHistoryClsid, true));
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct STATURL
        {
            public int cbSize;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwcsUrl;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pwcsTitle;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastVisited;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastUpdated;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftExpires;
            public int dwFlags;
        }

        [ComImport, Guid("3C374A42-BAE4-11CF-BF7D-00AA006946EE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IEnumSTATURL
        {
            [PreserveSig]
            int Next(int celt, ref STATURL rgelt, out int pceltFetched);

            void Skip(int celt);

            void Reset();

            void Clone(out IEnumSTATURL ppenum);

            void SetFilter([MarshalAs(UnmanagedType.LPWStr)] string poszFilter, int dwFlags);
        }

        [ComImport, Guid("3C374A41-BAE4-11CF-BF7D-00AA006946EE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface IUrlHistoryStg
        {
            void AddUrl([MarshalAs(UnmanagedType.LPWStr)] string pocsUrl, [MarshalAs(UnmanagedType.LPWStr)] string pocsTitle, int dwFlags);

            void DeleteUrl([MarshalAs(UnmanagedType.LPWStr)] string pocsUrl, int dwFlags);

            void QueryUrl([MarshalAs(UnmanagedType.LPWStr)] string pocsUrl, int dwFlags, ref STATURL lpSTATURL);

            void BindToObject([MarshalAs(UnmanagedType.LPWStr)] string pocsUrl, ref Guid riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvOut);

            IEnumSTATURL EnumUrls();
        }
    }

    /// <summary>
    /// Edge (legacy) history store.
    /// </summary>
    public static class Edge
    {
        /// <summary>
        /// The copy of the WebCache database that is read instead of the locked original.
        /// </summary>
        public static string TempFilePath { get; set; }
    }

    public static class SysInfo
    {
        public static bool IsWin10
        {
            get
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    return false;
                }
                object major = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMajorVersionNumber", null);
                return major is int && (int)major == 10;
            }
        }
    }

    /// <summary>
    /// Strings of the Edge history lock.
    /// </summary>
    public static class ad
    {
        public static string fa(int id)
        {
            switch (id)
            {
                case 549330911:
                    return "IeHistoryScanner";
                case 549325332:
                    return "EdgeHelper instance is null";
                default:
                    return string.Empty;
            }
        }
    }

    /// <summary>
    /// One owner at a time copies the Edge (legacy) WebCache database aside and, if the copy was changed, writes it back.
    /// </summary>
    public class EdgeHelper
    {
        private static readonly object Sync = new object();

        private static EdgeHelper instance;

        private readonly string owner;

        private static DateTime copiedAt = DateTime.MaxValue;

        private EdgeHelper(string owner)
        {
            this.owner = owner;
        }

        public static bool IsEdgeLocked
        {
            get { return instance != null; }
        }

        public static string EdgeCopyPath
        {
            get { return Path.Combine(Path.GetTempPath(), "WebCacheV01.dat"); }
        }

        private static string EdgeDatabasePath
        {
            get { return Scanner.GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "WebCache", "WebCacheV01.dat"); }
        }

        public static EdgeHelper GetInstance(string owner)
        {
            lock (Sync)
            {
                if (instance != null)
                {
                    return null;
                }
                instance = new EdgeHelper(owner);
                return instance;
            }
        }

        public void EdgeShadowCopy(bool flag)
        {
            try
            {
                Bsm.Args args = new Bsm.Args();
                args.TargetPath = EdgeDatabasePath;
                args.DestinationPath = EdgeCopyPath;
                args.Option = Bsm.Args.Options.Copy;
                args.TargetProcesses = new[] { "MicrosoftEdge" };
                Bsm.Basem.CopyLocked(args);
                copiedAt = File.GetLastWriteTimeUtc(EdgeCopyPath);
            }
            catch (Exception ex)
            {
                copiedAt = DateTime.MaxValue;
                Setup.Logger.WriteErrorLog("EdgeShadowCopy (" + owner + "): " + ex.Message);
            }
        }

        public void EdgeRestore(bool flag)
        {
            try
            {
                if (File.Exists(EdgeCopyPath) && File.GetLastWriteTimeUtc(EdgeCopyPath) > copiedAt)
                {
                    File.Copy(EdgeCopyPath, EdgeDatabasePath, true);
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("EdgeRestore (" + owner + "): " + ex.Message);
            }
        }

        public void Unlock()
        {
            lock (Sync)
            {
                if (instance == this)
                {
                    instance = null;
                }
            }
        }
    }
}
