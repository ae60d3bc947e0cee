using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DuplicateScan
{
    public class Scanner
    {
        private readonly List<IItem> items = new List<IItem>();
        private long size;

        public delegate void FoundEventHandler(object sender, FoundEventArgs e);

        public delegate void ScanStartedEventHandler(object sender);

        public delegate void DeleteEventHandler(object sender, float percent);

        public event FoundEventHandler Found;

        public event ScanStartedEventHandler ScanStarted;

        public event DeleteEventHandler Delete;

        public string Description { get; set; }

        public int ImageIndex { get; set; }

        public object Tag { get; set; }

        public bool Content { get; set; }

        public List<IItem> Items
        {
            get { return items; }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Size Size
        {
            get { return new Size(size); }
        }

        public int DeletedCount { get; protected set; }

        public virtual bool RequireClosing
        {
            get { return false; }
        }

        public virtual string AppName
        {
            get { return string.Empty; }
        }

        public virtual string ProcessToClose
        {
            get { return string.Empty; }
        }

        public virtual void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
        }

        public virtual int DeleteTargets(bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
        {
            return DeleteTargets(int.MaxValue, wipeFreeSpace, worker, ea, fromDeepClean);
        }

        public virtual int DeleteTargets(int howMany, bool wipeFreeSpace, BackgroundWorker worker, DoWorkEventArgs ea, bool fromDeepClean)
        {
            DeletedCount = 0;
            int total = Math.Min(howMany, items.Count);
            for (int i = 0; i < items.Count && DeletedCount < howMany; i++)
            {
                if (IsCancelled(worker))
                {
                    break;
                }
                if (DeleteItem(items[i]))
                {
                    DeletedCount++;
                }
                OnDelete(this, Math.Min(100f, 100f * (i + 1) / Math.Max(total, 1)));
            }
            return DeletedCount;
        }

        public virtual void Reset()
        {
            items.Clear();
            size = 0;
            DeletedCount = 0;
        }

        public void AddItem(IItem item)
        {
            items.Add(item);
            size += item.Size.SizeInBytes;
        }

        public virtual void OnFound(object sender, FoundEventArgs ea)
        {
            Found?.Invoke(sender, ea);
        }

        protected void OnScanStarted(object sender)
        {
            ScanStarted?.Invoke(sender);
        }

        protected void OnDelete(object sender, float percent)
        {
            Delete?.Invoke(sender, percent);
        }

        /// <summary>
        /// Deletes one found item; file items are deleted from disk.
        /// </summary>
        protected virtual bool DeleteItem(IItem item)
        {
            FileItem file = item as FileItem;
            return file != null && file.FullFileName.SilentDelete();
        }

        /// <summary>
        /// Adds one item to the results and raises Found.
        /// </summary>
        protected void Report(IItem item)
        {
            AddItem(item);
            OnFound(this, new FoundEventArgs(item));
        }

        /// <summary>
        /// Adds the file if it exists.
        /// </summary>
        protected void ScanFile(string path)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                Report(new FileItem(path));
            }
        }

        /// <summary>
        /// Adds the files of a folder that match the pattern; a missing or unreadable folder adds nothing.
        /// </summary>
        protected void ScanFolder(string folder, string searchPattern, bool recursive, BackgroundWorker worker)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder) || IsCancelled(worker))
            {
                return;
            }
            try
            {
                foreach (string file in Directory.GetFiles(folder, searchPattern))
                {
                    if (IsCancelled(worker))
                    {
                        return;
                    }
                    Report(new FileItem(file));
                }
                if (recursive)
                {
                    foreach (string sub in Directory.GetDirectories(folder))
                    {
                        ScanFolder(sub, searchPattern, true, worker);
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(folder + ": " + ex.Message);
            }
        }

        protected static bool IsCancelled(BackgroundWorker worker)
        {
            return worker != null && worker.CancellationPending;
        }

        /// <summary>
        /// A folder taken from the environment variable, else from the known folder, with the parts appended;
        /// null when neither gives one.
        /// </summary>
        public static string GetFolder(string variable, Environment.SpecialFolder folder, params string[] parts)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            if (string.IsNullOrEmpty(path))
            {
                path = Environment.GetFolderPath(folder);
            }
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            foreach (string part in parts)
            {
                path = Path.Combine(path, part);
            }
            return path;
        }
    }
}
