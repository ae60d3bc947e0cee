using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace DuplicateScan
{
    /// <summary>
    /// One entry found outside the file system: a database row, a registry value or key, a setting.
    /// Source is where it is kept, Key what identifies it there.
    /// </summary>
    public class EntryItem : NoCookie, IItem
    {
        public EntryItem(string source, string key, string description)
            : this(source, key, description, 0)
        {
        }

        public EntryItem(string source, string key, string description, long size)
        {
            Source = source;
            Key = key;
            Description = description;
            Size = new Size(size);
        }

        public string Source { get; private set; }

        public string Key { get; private set; }

        public string Description { get; private set; }

        public Size Size { get; private set; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// A program whose data is cleaned: its name, its process and the folders (profiles) holding its data.
    /// </summary>
    public class ProgramInfo
    {
        public static readonly ProgramInfo Edge = new ProgramInfo("Microsoft Edge", "msedge", EdgiumPaths.GetProfileFolders);

        public static readonly ProgramInfo Chrome = new ProgramInfo("Google Chrome", "chrome",
            () => EdgiumPaths.GetProfileFolders(Scanner.GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Google", "Chrome", "User Data")));

        public static readonly ProgramInfo Firefox = new ProgramInfo("Mozilla Firefox", "firefox",
            () => SubFolders(Scanner.GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Mozilla", "Firefox", "Profiles")));

        public static readonly ProgramInfo FirefoxLocal = new ProgramInfo("Mozilla Firefox", "firefox",
            () => SubFolders(Scanner.GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Mozilla", "Firefox", "Profiles")));

        private readonly Func<IEnumerable<string>> folders;

        public ProgramInfo(string name, string process, Func<IEnumerable<string>> folders)
        {
            Name = name;
            Process = process;
            this.folders = folders;
        }

        public string Name { get; private set; }

        public string Process { get; private set; }

        public IEnumerable<string> GetFolders()
        {
            return folders == null ? new string[0] : folders().Where(folder => !string.IsNullOrEmpty(folder));
        }

        public static string[] SubFolders(string folder)
        {
            return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? new string[0] : Directory.GetDirectories(folder);
        }
    }

    /// <summary>
    /// A scanner of data a program keeps; the program must be closed before the data is deleted.
    /// </summary>
    public class ProgramScanner : Scanner
    {
        protected ProgramScanner(ProgramInfo app)
        {
            App = app;
        }

        protected ProgramInfo App { get; private set; }

        public override bool RequireClosing
        {
            get { return App != null; }
        }

        public override string AppName
        {
            get { return App == null ? base.AppName : App.Name; }
        }

        public override string ProcessToClose
        {
            get { return App == null ? base.ProcessToClose : App.Process; }
        }
    }

    /// <summary>
    /// Files and folders (taken whole) of the given names in each of a program's data folders.
    /// </summary>
    public class ProfileFilesScanner : ProgramScanner
    {
        private readonly string[] names;

        protected ProfileFilesScanner(ProgramInfo app, params string[] names)
            : base(app)
        {
            this.names = names;
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string folder in App.GetFolders())
            {
                foreach (string name in names)
                {
                    string path = Path.Combine(folder, name);
                    if (Directory.Exists(path))
                    {
                        ScanFolder(path, "*", true, worker);
                    }
                    else
                    {
                        ScanFile(path);
                    }
                }
            }
        }
    }
}
