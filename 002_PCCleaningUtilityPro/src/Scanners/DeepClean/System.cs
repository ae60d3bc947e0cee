using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DuplicateScan
{
    /// <summary>
    /// The files in the recycle bin.
    /// </summary>
    public class SysRecycleScanner : RecycleQuick
    {
    }

    /// <summary>
    /// The content of the clipboard, as one entry naming its formats; nothing where there is no clipboard (no display).
    /// </summary>
    public class SysClipboardScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            string[] formats = null;
            RunOnStaThread(delegate
            {
                IDataObject data = Clipboard.GetDataObject();
                formats = data == null ? null : data.GetFormats();
            });
            if (formats != null && formats.Length > 0)
            {
                Report(new EntryItem(null, null, string.Join(", ", formats)));
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            return RunOnStaThread(Clipboard.Clear);
        }

        /// <summary>
        /// Runs the clipboard call on a thread of its own, as the clipboard needs a single-threaded apartment.
        /// </summary>
        private bool RunOnStaThread(ThreadStart call)
        {
            bool done = false;
            Thread thread = new Thread(delegate()
            {
                try
                {
                    call();
                    done = true;
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread.Join(5000) && done;
        }
    }

    /// <summary>
    /// File fragments chkdsk recovered (FOUND.nnn\*.chk) at the root of each fixed drive.
    /// </summary>
    public class SysChkScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            try
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.DriveType == DriveType.Fixed && drive.IsReady)
                    {
                        foreach (string found in Directory.GetDirectories(drive.RootDirectory.FullName, "FOUND.*"))
                        {
                            ScanFolder(found, "*.chk", false, worker);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Windows error reports, queued and archived.
    /// </summary>
    public class SysWinErrorScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string reports in new[] { "ReportArchive", "ReportQueue" })
            {
                ScanFolder(GetFolder("ProgramData", Environment.SpecialFolder.CommonApplicationData, "Microsoft", "Windows", "WER", reports), "*", true, worker);
                ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "WER", reports), "*", true, worker);
            }
        }
    }

    /// <summary>
    /// The names in the DNS resolver cache; nothing where the resolver API is absent.
    /// </summary>
    public class SysDNSScanner : Scanner
    {
        [DllImport("dnsapi.dll")]
        private static extern bool DnsGetCacheDataTable(out IntPtr table);

        [DllImport("dnsapi.dll", EntryPoint = "DnsFlushResolverCacheEntry_W", CharSet = CharSet.Unicode)]
        private static extern bool DnsFlushResolverCacheEntry(string name);

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            try
            {
                IntPtr entry;
                if (!DnsGetCacheDataTable(out entry))
                {
                    return;
                }
                HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                for (; entry != IntPtr.Zero; entry = Marshal.ReadIntPtr(entry))
                {
                    string name = Marshal.PtrToStringUni(Marshal.ReadIntPtr(entry, IntPtr.Size));
                    if (!string.IsNullOrEmpty(name) && names.Add(name))
                    {
                        Report(new EntryItem(null, name, name));
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            try
            {
                return DnsFlushResolverCacheEntry(((EntryItem)item).Key);
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// The font cache files Windows rebuilds.
    /// </summary>
    public class SysFontCacheScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "ServiceProfiles", "LocalService", "AppData", "Local", "FontCache"), "*FontCache*.dat", false, worker);
            ScanFile(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "System32", "FNTCACHE.DAT"));
        }
    }

    /// <summary>
    /// Broken shortcuts in the user's and the common Start menu.
    /// </summary>
    public class SysStartMenuShortcutsScanner : BrokenShortcutScanner
    {
        protected override IEnumerable<string> Folders
        {
            get
            {
                yield return GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Windows", "Start Menu");
                yield return GetFolder("ProgramData", Environment.SpecialFolder.CommonApplicationData, "Microsoft", "Windows", "Start Menu");
            }
        }
    }

    /// <summary>
    /// Broken shortcuts on the user's and the common desktop.
    /// </summary>
    public class SysDesktopShortcutsScanner : BrokenShortcutScanner
    {
        protected override IEnumerable<string> Folders
        {
            get
            {
                yield return GetFolder("USERPROFILE", Environment.SpecialFolder.UserProfile, "Desktop");
                yield return Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            }
        }
    }
}
