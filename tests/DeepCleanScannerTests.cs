using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using DuplicateScan;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The Deep Clean scanners on fixtures: browser profiles, registry lists under a test key, folders the environment points at.
/// </summary>
[Collection("Environment")]
public class DeepCleanScannerTests : FixtureFolders
{
    private const string Chrome = "local/Google/Chrome/User Data/Default/";

    private const string Firefox = "roaming/Mozilla/Firefox/Profiles/ab12.default-release/";

    public DeepCleanScannerTests()
        : base(new[] { "LOCALAPPDATA", "APPDATA", "USERPROFILE", "ProgramData", "WINDIR", "SystemDrive", "ProgramFiles", "ProgramFiles(x86)" },
            new[] { "local", "roaming", "home", "data", "win", "drive", "progs", "progs" })
    {
    }

    private void Sql(string database, string text)
    {
        string path = Path.Combine(root, database);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
        {
            connection.Open();
            using (SQLiteCommand command = connection.CreateCommand())
            {
                command.CommandText = text;
                command.ExecuteNonQuery();
            }
        }
    }

    private void MakeProfiles()
    {
        Sql(Chrome + "History", "CREATE TABLE urls(id INTEGER PRIMARY KEY, url LONGVARCHAR); CREATE TABLE visits(id INTEGER PRIMARY KEY, url INTEGER NOT NULL);"
            + "CREATE TABLE downloads(id INTEGER PRIMARY KEY, target_path LONGVARCHAR NOT NULL); CREATE TABLE downloads_url_chains(id INTEGER NOT NULL, chain_index INTEGER NOT NULL, url LONGVARCHAR, PRIMARY KEY (id, chain_index));"
            + "INSERT INTO urls VALUES(1, 'https://a.com/'), (2, 'https://b.com/'), (3, 'https://c.com/'); INSERT INTO visits VALUES(1, 1), (2, 1), (3, 2), (4, 3);"
            + "INSERT INTO downloads VALUES(1, 'C:\\d\\a.zip'), (2, 'C:\\d\\b.zip'); INSERT INTO downloads_url_chains VALUES(1, 0, 'https://a.com/a.zip'), (2, 0, 'https://b.com/b.zip')");
        Sql(Chrome + "Web Data", "CREATE TABLE autofill(name VARCHAR, value VARCHAR, count INTEGER DEFAULT 1, PRIMARY KEY (name, value)); INSERT INTO autofill(name, value) VALUES('email', 'a@b.c'), ('name', 'Ann')");
        Sql(Chrome + "Login Data", "CREATE TABLE logins(origin_url VARCHAR NOT NULL, password_value BLOB, id INTEGER PRIMARY KEY AUTOINCREMENT); INSERT INTO logins(origin_url) VALUES('https://a.com/'), ('https://b.com/')");
        Sql(Chrome + "Favicons", "CREATE TABLE icons(data BLOB); INSERT INTO icons VALUES(randomblob(100000)); DELETE FROM icons");
        File.WriteAllText(Path.Combine(root, Chrome + "Preferences"), "{\"savefile\":{\"default_directory\":\"C:\\\\Users\\\\u\\\\Documents\"},\"profile\":{\"name\":\"Person 1\"}}");
        Make(Chrome + "Cache/Cache_Data/data_0", Chrome + "Code Cache/js/index", Chrome + "Current Session", Chrome + "Sessions/Session_1");

        Sql(Firefox + "places.sqlite", "CREATE TABLE moz_places(id INTEGER PRIMARY KEY, url LONGVARCHAR); CREATE TABLE moz_historyvisits(id INTEGER PRIMARY KEY, place_id INTEGER, visit_type INTEGER);"
            + "CREATE TABLE moz_bookmarks(id INTEGER PRIMARY KEY, fk INTEGER DEFAULT NULL); CREATE TABLE moz_anno_attributes(id INTEGER PRIMARY KEY, name VARCHAR(32) UNIQUE NOT NULL);"
            + "CREATE TABLE moz_annos(id INTEGER PRIMARY KEY, place_id INTEGER NOT NULL, anno_attribute_id INTEGER, content LONGVARCHAR);"
            + "INSERT INTO moz_places VALUES(1, 'https://a.org/'), (2, 'https://b.org/'), (3, 'https://c.org/f.zip'), (4, 'https://d.org/');"
            + "INSERT INTO moz_historyvisits VALUES(1, 1, 1), (2, 2, 1), (3, 3, 7); INSERT INTO moz_bookmarks VALUES(1, 2), (2, NULL), (3, 4);"
            + "INSERT INTO moz_anno_attributes VALUES(1, 'downloads/destinationFileURI'), (2, 'other/note'); INSERT INTO moz_annos VALUES(1, 3, 1, 'file:///C:/d/f.zip'), (2, 1, 2, 'x')");
        Sql(Firefox + "formhistory.sqlite", "CREATE TABLE moz_formhistory(id INTEGER PRIMARY KEY, fieldname TEXT NOT NULL, value TEXT NOT NULL); INSERT INTO moz_formhistory VALUES(1, 'email', 'a@b.c'), (2, 'q', 'news')");
        Sql(Firefox + "content-prefs.sqlite", "CREATE TABLE groups(id INTEGER PRIMARY KEY, name TEXT NOT NULL); CREATE TABLE settings(id INTEGER PRIMARY KEY, name TEXT NOT NULL);"
            + "CREATE TABLE prefs(id INTEGER PRIMARY KEY, groupID INTEGER, settingID INTEGER NOT NULL, value BLOB);"
            + "INSERT INTO groups VALUES(1, 'example.com'); INSERT INTO settings VALUES(1, 'browser.content.full-zoom'); INSERT INTO prefs VALUES(1, 1, 1, 1.1), (2, NULL, 1, 1.0)");
        Sql(Firefox + "favicons.sqlite", "CREATE TABLE moz_icons(data BLOB); INSERT INTO moz_icons VALUES(randomblob(100000)); DELETE FROM moz_icons");
        File.WriteAllText(Path.Combine(root, Firefox + "logins.json"), "{\"nextId\":3,\"logins\":[{\"id\":1,\"hostname\":\"https://a.org\"},{\"id\":2,\"hostname\":\"https://b.org\"}],\"version\":3}");
        Make(Firefox + "sessionstore.jsonlz4", Firefox + "sessionstore-backups/recovery.jsonlz4", "local/Mozilla/Firefox/Profiles/ab12.default-release/cache2/entries/ABCDEF");
    }

    private static readonly Type[] BrowserScanners =
    {
        typeof(ChInternetHistoryScanner), typeof(ChDownloadHistoryScanner), typeof(ChSavedFormDataScanner), typeof(ChSavedPasswordsScanner),
        typeof(ChDownloadScanner), typeof(ChInternetCacheScanner), typeof(ChSessionScanner), typeof(ChCompactDatabaseScanner),
        typeof(FfInternetHistoryScanner), typeof(FfDownloadHistoryScanner), typeof(FfSavedFormInfoScanner), typeof(FfSitePreferenciesScanner),
        typeof(FfSavedPasswordScanner), typeof(FfSessionScanner), typeof(FfInternetCacheScanner), typeof(FfCompactDatabaseScanner)
    };

    private static readonly int[] Found = { 3, 2, 2, 2, 1, 2, 2, 1, 3, 1, 2, 2, 2, 2, 1, 1 };

    /// <summary>
    /// Both clean Firefox visits: a download is a visit too.
    /// </summary>
    private static readonly Type[] Visits = { typeof(FfInternetHistoryScanner), typeof(FfDownloadHistoryScanner) };

    public static IEnumerable<object[]> BrowserCases()
    {
        return BrowserScanners.Select((type, i) => new object[] { type, Found[i] });
    }

    private static Scanner Analysed(Type type)
    {
        Scanner scanner = (Scanner)Activator.CreateInstance(type);
        scanner.Analyse(new BackgroundWorker(), null);
        return scanner;
    }

    [Theory]
    [MemberData(nameof(BrowserCases))]
    public void BrowserScannerFindsAndCleansExactlyItsPartOfTheProfiles(Type type, int found)
    {
        MakeProfiles();
        Type[] others = BrowserScanners.Where(t => t != type && !(Visits.Contains(t) && Visits.Contains(type))).ToArray();
        int[] before = others.Select(t => Analysed(t).Count).ToArray();
        Scanner scanner = Analysed(type);

        Assert.Equal(found, scanner.Count);
        Assert.True(scanner.RequireClosing);
        Assert.Contains(scanner.ProcessToClose, new[] { "chrome", "firefox" });
        Assert.Equal(found, scanner.DeleteTargets(false, new BackgroundWorker(), null, true));
        Assert.Equal(0, Analysed(type).Count);
        Assert.Equal(before, others.Select(t => Analysed(t).Count).ToArray());
    }

    private class PlantedRecent : ExplorerRecentScanner
    {
        protected override RegistryKey Hive
        {
            get { return TestHive; }
        }
    }

    private class Planted7zip : App7zipScanner
    {
        protected override RegistryKey Hive
        {
            get { return TestHive; }
        }
    }

    private class PlantedReader : AppAdobeReaderScanner
    {
        protected override RegistryKey Hive
        {
            get { return TestHive; }
        }
    }

    private static RegistryKey TestHive;

    [Fact]
    public void MruListsPlantedInTheRegistryAreFoundAndCleared()
    {
        string test = @"Software\PCCleaningUtilityProTest" + Guid.NewGuid().ToString("N");
        const string docs = @"Software\Microsoft\Windows\CurrentVersion\Explorer\RecentDocs";
        try
        {
            using (TestHive = Registry.CurrentUser.CreateSubKey(test))
            {
                using (RegistryKey key = TestHive.CreateSubKey(docs))
                {
                    key.SetValue("0", Encoding.Unicode.GetBytes("report.docx\0\u0014rest"));
                    key.SetValue("MRUListEx", new byte[] { 0, 0, 0, 0, 255, 255, 255, 255 });
                    key.CreateSubKey(".docx").SetValue("0", new byte[] { 1, 2 });
                }
                using (RegistryKey key = TestHive.CreateSubKey(@"Software\7-Zip\FM"))
                {
                    key.SetValue("FolderHistory", Encoding.Unicode.GetBytes("C:\\work\\\0\0"));
                    key.SetValue("ListMode", 3);
                }
                TestHive.CreateSubKey(@"Software\Adobe\Acrobat Reader\DC\AVGeneral\cRecentFiles\c1").SetValue("tDIText", "/C/a.pdf");
                string[] recent = Make("roaming/Microsoft/Windows/Recent/report.docx.lnk");
                Scanner[] scanners = { new PlantedRecent(), new Planted7zip(), new PlantedReader() };
                foreach (Scanner scanner in scanners)
                {
                    scanner.Analyse(new BackgroundWorker(), null);
                }

                Assert.Equal(new[] { "report.docx", docs + @"\MRUListEx", docs + @"\.docx", recent[0] }.OrderBy(d => d), scanners[0].Items.Select(i => i.Description).OrderBy(d => d));
                Assert.Equal(new[] { @"C:\work\" }, scanners[1].Items.Select(i => i.Description));
                Assert.Equal(new[] { @"Software\Adobe\Acrobat Reader\DC\AVGeneral\cRecentFiles\c1" }, scanners[2].Items.Select(i => i.Description), StringComparer.OrdinalIgnoreCase);
                Assert.Equal(new[] { 4, 1, 1 }, scanners.Select(s => s.DeleteTargets(false, new BackgroundWorker(), null, true)));

                using (RegistryKey key = TestHive.OpenSubKey(docs))
                {
                    Assert.Empty(key.GetValueNames());
                    Assert.Empty(key.GetSubKeyNames());
                }
                Assert.False(File.Exists(recent[0]));
                Assert.Equal(new[] { "ListMode" }, TestHive.OpenSubKey(@"Software\7-Zip\FM").GetValueNames());
                Assert.Empty(TestHive.OpenSubKey(@"Software\Adobe\Acrobat Reader\DC\AVGeneral\cRecentFiles").GetSubKeyNames());
            }
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(test, false);
        }
    }

    public static IEnumerable<object[]> FolderFixtures()
    {
        yield return new object[] { typeof(IeIndexFilesScanner), new[] { "local/Microsoft/Windows/History/History.IE5/index.dat", "roaming/Microsoft/Windows/Cookies/index.dat" }, new[] { "local/Microsoft/Windows/History/History.IE5/other.dat" } };
        yield return new object[] { typeof(SysWinErrorScanner), new[] { "data/Microsoft/Windows/WER/ReportQueue/AppCrash_1/Report.wer", "local/Microsoft/Windows/WER/ReportArchive/AppHang_2/Report.wer" }, new[] { "data/Microsoft/Windows/WER/Temp/x.wer" } };
        yield return new object[] { typeof(SysFontCacheScanner), new[] { "win/ServiceProfiles/LocalService/AppData/Local/FontCache/~FontCache-System.dat", "win/System32/FNTCACHE.DAT" }, new[] { "win/ServiceProfiles/LocalService/AppData/Local/FontCache/Fonts/x.dat" } };
        yield return new object[] { typeof(SysStartMenuShortcutsScanner), new[] { "roaming/Microsoft/Windows/Start Menu/Programs/Gone.lnk" }, new[] { "data/Microsoft/Windows/Start Menu/Programs/Kept.lnk.target", "data/Microsoft/Windows/Start Menu/Programs/Kept.lnk" } };
        yield return new object[] { typeof(SysDesktopShortcutsScanner), new[] { "home/Desktop/Gone.lnk" }, new[] { "home/Desktop/Kept.lnk.target", "home/Desktop/Kept.lnk", "home/Desktop/notes.txt" } };
        yield return new object[] { typeof(AdvancedIISLogScanner), new[] { "drive/inetpub/logs/LogFiles/W3SVC1/u_ex240101.log" }, new[] { "drive/inetpub/wwwroot/index.log.html" } };
        yield return new object[] { typeof(InternetSkypeScanner), new[] { "roaming/Microsoft/Skype for Desktop/Cache/data_1", "roaming/Microsoft/Skype for Desktop/logs/skype.log" }, new[] { "roaming/Microsoft/Skype for Desktop/settings.json" } };
        yield return new object[] { typeof(AppTeamViewerScanner), new[] { "roaming/TeamViewer/TeamViewer15_Logfile.log", "progs/TeamViewer/TeamViewer15_Logfile.log" }, new[] { "roaming/TeamViewer/Connections.txt" } };
        yield return new object[] { typeof(AppWindowsDefenderScanner), new[] { "data/Microsoft/Windows Defender/Support/MPLog-1.log", "data/Microsoft/Windows Defender/Scans/History/Service/DetectionHistory/02/A1" }, new[] { "data/Microsoft/Windows Defender/Definition Updates/x.vdm" } };
    }

    [Theory]
    [MemberData(nameof(FolderFixtures))]
    public void FolderScannerFindsAndDeletesExactlyItsFixtureFiles(Type type, string[] matching, string[] others)
    {
        string[] expected = Make(matching);
        string[] kept = Make(others);
        Scanner scanner = (Scanner)Activator.CreateInstance(type);

        scanner.Analyse(new BackgroundWorker(), null);
        Assert.Equal(expected.OrderBy(p => p), scanner.Items.Select(i => i.Description).OrderBy(p => p));

        Assert.Equal(expected.Length, scanner.DeleteTargets(false, new BackgroundWorker(), null, true));
        Assert.DoesNotContain(expected, File.Exists);
        Assert.All(kept, path => Assert.True(File.Exists(path)));
    }

    [Fact]
    public void WipeItemFillsItsFolderInStepsAndRemovesTheFiller()
    {
        string folder = Path.Combine(root, "wipe");
        WipeItem item = new WipeItem(folder, 5000);
        int steps = 0;
        long written = 0;
        item.OnStepDone += () =>
        {
            steps++;
            written = new DirectoryInfo(folder).GetFiles().Sum(f => f.Length);
        };

        item.WipeFreeSpace(new BackgroundWorker());

        Assert.Equal(item.StepsToDo, steps);
        Assert.True(written >= 5000);
        Assert.False(Directory.Exists(folder));
        AdvancedWipeFreeSpace wiper = new AdvancedWipeFreeSpace();
        wiper.Analyse(new BackgroundWorker(), null);
        Assert.IsType<WipeItem>(Assert.Single(wiper.Items));
    }

    [Theory]
    [InlineData(typeof(AdvancedEventLogScanner))]
    [InlineData(typeof(SysDNSScanner))]
    [InlineData(typeof(ExplorerNetworkCredentialScanner))]
    [InlineData(typeof(IeHistoryScanner))]
    public void ScannerOfAnAbsentWindowsServiceFindsNothing(Type type)
    {
        Assert.Equal(0, Analysed(type).Count);
    }
}
