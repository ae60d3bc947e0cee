using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace DuplicateScan
{
    /// <summary>
    /// The event logs that hold entries; nothing where there are none.
    /// </summary>
    public class AdvancedEventLogScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            try
            {
                foreach (EventLog log in EventLog.GetEventLogs())
                {
                    using (log)
                    {
                        try
                        {
                            if (log.Entries.Count > 0)
                            {
                                Report(new EntryItem(null, log.Log, log.LogDisplayName));
                            }
                        }
                        catch (Exception ex)
                        {
                            Setup.Logger.WriteErrorLog(GetType().Name + ": " + log.Log + " " + ex.Message);
                        }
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
                using (EventLog log = new EventLog(((EntryItem)item).Key))
                {
                    log.Clear();
                    return true;
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Folders of the user's and the machine's PATH that do not exist.
    /// </summary>
    public class AdvancedEnvironmentPathScanner : Scanner
    {
        private static readonly string[] Keys = { @"HKEY_CURRENT_USER\Environment", @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Control\Session Manager\Environment" };

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string name in Keys)
            {
                try
                {
                    using (RegistryKey key = Open(name, false))
                    {
                        string path = key == null ? null : key.GetValue("Path", null, RegistryValueOptions.DoNotExpandEnvironmentNames) as string;
                        foreach (string folder in (path ?? string.Empty).Split(';').Distinct())
                        {
                            if (folder.Trim().Length > 0 && !Directory.Exists(Environment.ExpandEnvironmentVariables(folder.Trim().Trim('"'))))
                            {
                                Report(new EntryItem(name, folder, folder));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(GetType().Name + ": " + name + " " + ex.Message);
                }
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            EntryItem entry = (EntryItem)item;
            try
            {
                using (RegistryKey key = Open(entry.Source, true))
                {
                    List<string> folders = ((string)key.GetValue("Path", null, RegistryValueOptions.DoNotExpandEnvironmentNames)).Split(';').ToList();
                    if (folders.RemoveAll(folder => folder == entry.Key) == 0)
                    {
                        return false;
                    }
                    key.SetValue("Path", string.Join(";", folders), key.GetValueKind("Path"));
                    return true;
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + entry.Source + " " + ex.Message);
                return false;
            }
        }

        private static RegistryKey Open(string name, bool writable)
        {
            RegistryKey hive = name.StartsWith("HKEY_LOCAL_MACHINE", StringComparison.Ordinal) ? Registry.LocalMachine : Registry.CurrentUser;
            return hive.OpenSubKey(name.Substring(name.IndexOf('\\') + 1), writable);
        }
    }

    /// <summary>
    /// IIS web server log files; nothing where IIS is not installed.
    /// </summary>
    public class AdvancedIISLogScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            string drive = Environment.GetEnvironmentVariable("SystemDrive");
            if (!string.IsNullOrEmpty(drive))
            {
                ScanFolder(Path.Combine(drive + Path.DirectorySeparatorChar, "inetpub", "logs", "LogFiles"), "*.log", true, worker);
            }
        }
    }

    /// <summary>
    /// The free space of the drive holding the temporary folder (the system drive), as one item to wipe.
    /// </summary>
    public class AdvancedWipeFreeSpace : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            try
            {
                string folder = Path.Combine(Path.GetTempPath(), "WipeFreeSpace");
                Report(new WipeItem(folder, new DriveInfo(Path.GetPathRoot(folder)).AvailableFreeSpace));
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + ex.Message);
            }
        }
    }

    /// <summary>
    /// Free space to overwrite: WipeFreeSpace fills it with zeroed files in a folder, one per step, until the bytes are
    /// written or the drive is full, then deletes them.
    /// </summary>
    public class WipeItem : NoCookie, IItem
    {
        private readonly string folder;
        private readonly long bytes;

        public delegate void StepDoneDelegate();

        public event StepDoneDelegate OnStepDone;

        public WipeItem(string folder, long bytes)
        {
            this.folder = folder;
            this.bytes = bytes;
            StepsToDo = 100;
        }

        public int StepsToDo { get; private set; }

        public string Description
        {
            get { return Path.GetPathRoot(folder); }
        }

        public Size Size
        {
            get { return new Size(0); }
        }

        public void WipeFreeSpace(BackgroundWorker worker)
        {
            byte[] zeros = new byte[1 << 20];
            bool full = false;
            try
            {
                Directory.CreateDirectory(folder);
                for (int step = 0; step < StepsToDo && (worker == null || !worker.CancellationPending); step++)
                {
                    full = full || !Fill(Path.Combine(folder, step + ".tmp"), bytes / StepsToDo + 1, zeros);
                    if (OnStepDone != null)
                    {
                        OnStepDone();
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog("WipeFreeSpace: " + folder + " " + ex.Message);
            }
            finally
            {
                try
                {
                    Directory.Delete(folder, true);
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog("WipeFreeSpace: " + folder + " " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Writes a file of zeros; false when the drive is full.
        /// </summary>
        private static bool Fill(string path, long length, byte[] zeros)
        {
            try
            {
                using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, zeros.Length, FileOptions.WriteThrough))
                {
                    for (long done = 0; done < length; done += zeros.Length)
                    {
                        stream.Write(zeros, 0, (int)Math.Min(zeros.Length, length - done));
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
