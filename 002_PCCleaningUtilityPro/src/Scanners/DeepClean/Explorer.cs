using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DuplicateScan
{
    /// <summary>
    /// Recent documents: Explorer's RecentDocs list and the shortcuts of the Recent folder.
    /// </summary>
    public class ExplorerRecentScanner : RegistryListScanner
    {
        public ExplorerRecentScanner()
            : base(null, null, @"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs")
        {
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            base.Analyse(worker, ea);
            ScanFolder(GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Windows", "Recent"), "*.lnk", false, worker);
        }
    }

    /// <summary>
    /// Commands typed into the Run box.
    /// </summary>
    public class ExplorerRunScanner : RegistryListScanner
    {
        public ExplorerRunScanner()
            : base(null, null, @"Software\Microsoft\Windows\CurrentVersion\Explorer\RunMRU")
        {
        }
    }

    /// <summary>
    /// Explorer's other history lists: open/save dialogs, typed paths, searches, mapped drives.
    /// </summary>
    public class ExplorerMRUScanner : RegistryListScanner
    {
        public ExplorerMRUScanner()
            : base(null, null,
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\OpenSavePidlMRU",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\LastVisitedPidlMRU",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\OpenSaveMRU",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\ComDlg32\LastVisitedMRU",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\TypedPaths",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\WordWheelQuery",
                @"Software\Microsoft\Windows\CurrentVersion\Explorer\Map Network Drive MRU")
        {
        }
    }

    /// <summary>
    /// Network passwords kept by the Windows credential manager; nothing where it is absent.
    /// </summary>
    public class ExplorerNetworkCredentialScanner : Scanner
    {
        private const int DomainPassword = 2;

        [DllImport("advapi32.dll", EntryPoint = "CredEnumerateW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredEnumerate(string filter, int flags, out int count, out IntPtr credentials);

        [DllImport("advapi32.dll", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CredDelete(string target, int type, int flags);

        [DllImport("advapi32.dll")]
        private static extern void CredFree(IntPtr buffer);

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            try
            {
                int count;
                IntPtr credentials;
                if (!CredEnumerate(null, 0, out count, out credentials))
                {
                    return;
                }
                for (int i = 0; i < count; i++)
                {
                    IntPtr credential = Marshal.ReadIntPtr(credentials, i * IntPtr.Size);
                    if (Marshal.ReadInt32(credential, 4) == DomainPassword)
                    {
                        string target = Marshal.PtrToStringUni(Marshal.ReadIntPtr(credential, 8));
                        Report(new EntryItem(null, target, target));
                    }
                }
                CredFree(credentials);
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
                return CredDelete(((EntryItem)item).Key, DomainPassword, 0);
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
                return false;
            }
        }
    }
}
