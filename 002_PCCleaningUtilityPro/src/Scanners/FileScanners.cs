using System;
using System.ComponentModel;
using System.IO;

namespace DuplicateScan
{
    /// <summary>
    /// Windows and user temporary files.
    /// </summary>
    public class SysTempScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            string userTemp = Environment.GetEnvironmentVariable("TEMP");
            ScanFolder(string.IsNullOrEmpty(userTemp) ? Path.GetTempPath() : userTemp, "*", true, worker);
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "Temp"), "*", true, worker);
        }
    }

    /// <summary>
    /// Internet Explorer and Edge temporary internet files.
    /// </summary>
    public class IeTmpInternetFileScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "INetCache"), "*", true, worker);
            ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "Temporary Internet Files"), "*", true, worker);
        }
    }

    /// <summary>
    /// Windows log files.
    /// </summary>
    public class SysLogScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows), "*.log", false, worker);
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "Logs"), "*.log", true, worker);
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "Debug"), "*.log", true, worker);
        }
    }

    /// <summary>
    /// Memory dumps: MEMORY.DMP and the minidumps.
    /// </summary>
    public class SysMemoryDumpScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFile(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "MEMORY.DMP"));
            ScanFolder(GetFolder("WINDIR", Environment.SpecialFolder.Windows, "Minidump"), "*.dmp", false, worker);
        }
    }

    /// <summary>
    /// Explorer thumbnail caches: thumbcache_*.db and Thumbs.db in the pictures.
    /// </summary>
    public class ExplorerThumbCacheScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "Explorer"), "thumbcache_*.db", false, worker);
            ScanFolder(GetFolder("USERPROFILE", Environment.SpecialFolder.UserProfile, "Pictures"), "Thumbs.db", true, worker);
        }
    }

    /// <summary>
    /// Windows Search log files.
    /// </summary>
    public class WinSearchScanner : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("ProgramData", Environment.SpecialFolder.CommonApplicationData, "Microsoft", "Search", "Data", "Applications", "Windows"), "*.log", true, worker);
        }
    }

    /// <summary>
    /// The files in the recycle bin of each fixed drive, or in the folder RECYCLEBIN names.
    /// </summary>
    public class RecycleQuick : FileScanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            string bin = Environment.GetEnvironmentVariable("RECYCLEBIN");
            if (!string.IsNullOrEmpty(bin))
            {
                ScanFolder(bin, "*", true, worker);
                return;
            }
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed)
                {
                    ScanFolder(Path.Combine(drive.RootDirectory.FullName, "$Recycle.Bin"), "*", true, worker);
                }
            }
        }

        public long SumSize()
        {
            return (long)Size;
        }

        public int FixSome(int n)
        {
            return DeleteTargets(n, false, null, null, false);
        }
    }
}
