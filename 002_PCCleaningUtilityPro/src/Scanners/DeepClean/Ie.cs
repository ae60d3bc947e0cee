using System;
using System.ComponentModel;

namespace DuplicateScan
{
    /// <summary>
    /// Addresses typed into the Internet Explorer address bar.
    /// </summary>
    public class IeRecentlyTypedUrlScanner : RegistryListScanner
    {
        public IeRecentlyTypedUrlScanner()
            : base(null, null, @"Software\Microsoft\Internet Explorer\TypedURLs", @"Software\Microsoft\Internet Explorer\TypedURLsTime")
        {
        }
    }

    /// <summary>
    /// The index.dat files of the Internet Explorer cache, history and cookies.
    /// </summary>
    public class IeIndexFilesScanner : Scanner
    {
        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "History"), "index.dat", true, worker);
            ScanFolder(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Microsoft", "Windows", "Temporary Internet Files"), "index.dat", true, worker);
            ScanFolder(GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Windows", "Cookies"), "index.dat", true, worker);
            ScanFolder(GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Microsoft", "Windows", "IEDownloadHistory"), "index.dat", true, worker);
        }
    }

    /// <summary>
    /// The folder Internet Explorer last downloaded or saved to.
    /// </summary>
    public class IeDownloadScanner : RegistryListScanner
    {
        public IeDownloadScanner()
            : base(null, new[] { "Download Directory", "Save Directory" }, @"Software\Microsoft\Internet Explorer", @"Software\Microsoft\Internet Explorer\Main")
        {
        }
    }

    /// <summary>
    /// Internet Explorer form entries (IntelliForms).
    /// </summary>
    public class IeAutocompleteHistoryScanner : RegistryListScanner
    {
        public IeAutocompleteHistoryScanner()
            : base(null, null, @"Software\Microsoft\Internet Explorer\IntelliForms\Storage1")
        {
        }
    }

    /// <summary>
    /// Internet Explorer saved logins (IntelliForms).
    /// </summary>
    public class IeSavedPasswordScanner : RegistryListScanner
    {
        public IeSavedPasswordScanner()
            : base(null, null, @"Software\Microsoft\Internet Explorer\IntelliForms\Storage2")
        {
        }
    }
}
