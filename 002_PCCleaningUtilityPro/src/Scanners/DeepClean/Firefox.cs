using System.Collections.Generic;
using System.Xml.Linq;

namespace DuplicateScan
{
    /// <summary>
    /// Firefox cache (cache2 of each local profile).
    /// </summary>
    public class FfInternetCacheScanner : ProfileFilesScanner
    {
        public FfInternetCacheScanner()
            : base(ProgramInfo.FirefoxLocal, "cache2")
        {
        }
    }

    /// <summary>
    /// Firefox history: the visited places (places.sqlite) with their visits; bookmarked places keep their entry.
    /// </summary>
    public class FfInternetHistoryScanner : SqliteTableScanner
    {
        public FfInternetHistoryScanner()
            : base(ProgramInfo.Firefox, "places.sqlite",
                "SELECT id, url FROM moz_places WHERE id IN (SELECT place_id FROM moz_historyvisits)",
                "DELETE FROM moz_historyvisits WHERE place_id = @id; DELETE FROM moz_places WHERE id = @id AND id NOT IN (SELECT fk FROM moz_bookmarks WHERE fk IS NOT NULL)")
        {
        }
    }

    /// <summary>
    /// Firefox cookies (cookies.sqlite).
    /// </summary>
    public class FfCookieScanner : KolaciciFf
    {
    }

    /// <summary>
    /// Firefox download history: the download visits and the download annotations of their places (places.sqlite).
    /// </summary>
    public class FfDownloadHistoryScanner : SqliteTableScanner
    {
        public FfDownloadHistoryScanner()
            : base(ProgramInfo.Firefox, "places.sqlite",
                "SELECT v.id, p.url FROM moz_historyvisits v JOIN moz_places p ON p.id = v.place_id WHERE v.visit_type = 7",
                "DELETE FROM moz_annos WHERE place_id = (SELECT place_id FROM moz_historyvisits WHERE id = @id) AND anno_attribute_id IN (SELECT id FROM moz_anno_attributes WHERE name LIKE 'downloads/%'); DELETE FROM moz_historyvisits WHERE id = @id")
        {
        }
    }

    /// <summary>
    /// Firefox session: the saved windows and tabs of each profile.
    /// </summary>
    public class FfSessionScanner : ProfileFilesScanner
    {
        public FfSessionScanner()
            : base(ProgramInfo.Firefox, "sessionstore.jsonlz4", "sessionstore.js", "sessionstore-backups")
        {
        }
    }

    /// <summary>
    /// Firefox site preferences (content-prefs.sqlite), such as a site's zoom level.
    /// </summary>
    public class FfSitePreferenciesScanner : SqliteTableScanner
    {
        public FfSitePreferenciesScanner()
            : base(ProgramInfo.Firefox, "content-prefs.sqlite",
                "SELECT p.id, COALESCE(g.name, '') || ' ' || COALESCE(s.name, '') FROM prefs p LEFT JOIN groups g ON g.id = p.groupID LEFT JOIN settings s ON s.id = p.settingID",
                "DELETE FROM prefs WHERE id = @id")
        {
        }
    }

    /// <summary>
    /// Firefox saved form entries (formhistory.sqlite).
    /// </summary>
    public class FfSavedFormInfoScanner : SqliteTableScanner
    {
        public FfSavedFormInfoScanner()
            : base(ProgramInfo.Firefox, "formhistory.sqlite", "SELECT id, fieldname || ': ' || value FROM moz_formhistory", "DELETE FROM moz_formhistory WHERE id = @id")
        {
        }
    }

    /// <summary>
    /// Firefox saved logins (logins.json), one entry per site login.
    /// </summary>
    public class FfSavedPasswordScanner : JsonEntryScanner
    {
        public FfSavedPasswordScanner()
            : base(ProgramInfo.Firefox, "logins.json")
        {
        }

        protected override IEnumerable<XElement> Entries(XElement root)
        {
            return root.Elements("logins").Elements();
        }

        protected override string KeyOf(XElement entry)
        {
            return (string)entry.Element("id");
        }

        protected override string Describe(XElement entry)
        {
            return (string)entry.Element("hostname");
        }
    }

    /// <summary>
    /// Firefox databases with free space to compact.
    /// </summary>
    public class FfCompactDatabaseScanner : CompactDatabaseScanner
    {
        public FfCompactDatabaseScanner()
            : base(ProgramInfo.Firefox)
        {
        }
    }
}
