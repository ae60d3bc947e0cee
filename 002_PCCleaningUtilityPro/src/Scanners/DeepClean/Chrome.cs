using System.Collections.Generic;
using System.Xml.Linq;

namespace DuplicateScan
{
    /// <summary>
    /// Chrome cache of each profile.
    /// </summary>
    public class ChInternetCacheScanner : ProfileFilesScanner
    {
        public ChInternetCacheScanner()
            : base(ProgramInfo.Chrome, "Cache", "Code Cache", "GPUCache")
        {
        }
    }

    /// <summary>
    /// Chrome history: the visited addresses (History) with their visits.
    /// </summary>
    public class ChInternetHistoryScanner : SqliteTableScanner
    {
        public ChInternetHistoryScanner()
            : base(ProgramInfo.Chrome, "History", "SELECT id, url FROM urls", "DELETE FROM visits WHERE url = @id; DELETE FROM urls WHERE id = @id")
        {
        }
    }

    /// <summary>
    /// Chrome cookies.
    /// </summary>
    public class ChCookieScanner : KolaciciCh
    {
    }

    /// <summary>
    /// Chrome download history (History).
    /// </summary>
    public class ChDownloadHistoryScanner : SqliteTableScanner
    {
        public ChDownloadHistoryScanner()
            : base(ProgramInfo.Chrome, "History", "SELECT id, target_path FROM downloads", "DELETE FROM downloads_url_chains WHERE id = @id; DELETE FROM downloads WHERE id = @id")
        {
        }
    }

    /// <summary>
    /// Chrome session: the saved windows and tabs of each profile.
    /// </summary>
    public class ChSessionScanner : ProfileFilesScanner
    {
        public ChSessionScanner()
            : base(ProgramInfo.Chrome, "Current Session", "Current Tabs", "Last Session", "Last Tabs", "Sessions")
        {
        }
    }

    /// <summary>
    /// Chrome's last download location (the "Save as" folder kept in Preferences).
    /// </summary>
    public class ChDownloadScanner : JsonEntryScanner
    {
        public ChDownloadScanner()
            : base(ProgramInfo.Chrome, "Preferences")
        {
        }

        protected override IEnumerable<XElement> Entries(XElement root)
        {
            return root.Elements("savefile").Elements("default_directory");
        }

        protected override string KeyOf(XElement entry)
        {
            return entry.Name.LocalName;
        }

        protected override string Describe(XElement entry)
        {
            return entry.Value;
        }
    }

    /// <summary>
    /// Chrome saved form entries (Web Data).
    /// </summary>
    public class ChSavedFormDataScanner : SqliteTableScanner
    {
        public ChSavedFormDataScanner()
            : base(ProgramInfo.Chrome, "Web Data", "SELECT rowid, name || ': ' || value FROM autofill", "DELETE FROM autofill WHERE rowid = @id")
        {
        }
    }

    /// <summary>
    /// Chrome saved logins (Login Data).
    /// </summary>
    public class ChSavedPasswordsScanner : SqliteTableScanner
    {
        public ChSavedPasswordsScanner()
            : base(ProgramInfo.Chrome, "Login Data", "SELECT rowid, origin_url FROM logins", "DELETE FROM logins WHERE rowid = @id")
        {
        }
    }

    /// <summary>
    /// Chrome databases with free space to compact.
    /// </summary>
    public class ChCompactDatabaseScanner : CompactDatabaseScanner
    {
        public ChCompactDatabaseScanner()
            : base(ProgramInfo.Chrome, "Network")
        {
        }
    }
}
