using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace DuplicateScan
{
    /// <summary>
    /// Adobe Acrobat's recent files list.
    /// </summary>
    public class AppAdobeAcrobatScanner : RegistryListScanner
    {
        public AppAdobeAcrobatScanner()
            : base(new ProgramInfo("Adobe Acrobat", "Acrobat", null), null, @"Software\Adobe\Adobe Acrobat\*\AVGeneral\cRecentFiles")
        {
        }
    }

    /// <summary>
    /// Adobe Acrobat Reader's recent files list.
    /// </summary>
    public class AppAdobeReaderScanner : RegistryListScanner
    {
        public AppAdobeReaderScanner()
            : base(new ProgramInfo("Adobe Acrobat Reader", "AcroRd32", null), null, @"Software\Adobe\Acrobat Reader\*\AVGeneral\cRecentFiles")
        {
        }
    }

    /// <summary>
    /// Notepad++'s recent files list (History of config.xml).
    /// </summary>
    public class AppNotepadPlusScanner : SettingsEntryScanner
    {
        public AppNotepadPlusScanner()
            : base(new ProgramInfo("Notepad++", "notepad++", () => new[] { GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Notepad++") }), "config.xml")
        {
        }

        protected override IEnumerable<XElement> Entries(XElement root)
        {
            return root.Elements("History").Elements("File");
        }

        protected override string KeyOf(XElement entry)
        {
            return (string)entry.Attribute("filename");
        }
    }

    /// <summary>
    /// Skype's caches and logs.
    /// </summary>
    public class InternetSkypeScanner : ProfileFilesScanner
    {
        public InternetSkypeScanner()
            : base(new ProgramInfo("Skype", "Skype", () => new[] { GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Skype for Desktop") }),
                "Cache", "Code Cache", "GPUCache", "logs")
        {
        }
    }

    /// <summary>
    /// Windows Media Player's recent files and addresses.
    /// </summary>
    public class AppWinMediaPlayerScanner : RegistryListScanner
    {
        public AppWinMediaPlayerScanner()
            : base(new ProgramInfo("Windows Media Player", "wmplayer", null), null,
                @"Software\Microsoft\MediaPlayer\Player\RecentFileList", @"Software\Microsoft\MediaPlayer\Player\RecentURLList")
        {
        }
    }

    /// <summary>
    /// 7-Zip's folder, copy, archive and extraction history.
    /// </summary>
    public class App7zipScanner : RegistryListScanner
    {
        public App7zipScanner()
            : base(new ProgramInfo("7-Zip", "7zFM", null), new[] { "FolderHistory", "CopyHistory", "PanelPath0", "PanelPath1", "ArcHistory", "PathHistory" },
                @"Software\7-Zip\FM", @"Software\7-Zip\Compression", @"Software\7-Zip\Extraction")
        {
        }
    }

    /// <summary>
    /// TeamViewer's log files.
    /// </summary>
    public class AppTeamViewerScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "TeamViewer"), "*.log", false, worker);
            string[] programs = { GetFolder("ProgramFiles", Environment.SpecialFolder.ProgramFiles, "TeamViewer"), GetFolder("ProgramFiles(x86)", Environment.SpecialFolder.ProgramFilesX86, "TeamViewer") };
            foreach (string folder in programs.Distinct())
            {
                ScanFolder(folder, "*.log", false, worker);
            }
        }
    }

    /// <summary>
    /// Windows Defender's support logs and scan history.
    /// </summary>
    public class AppWindowsDefenderScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("ProgramData", Environment.SpecialFolder.CommonApplicationData, "Microsoft", "Windows Defender", "Support"), "*.log", false, worker);
            ScanFolder(GetFolder("ProgramData", Environment.SpecialFolder.CommonApplicationData, "Microsoft", "Windows Defender", "Scans", "History", "Service"), "*", true, worker);
        }
    }
}
