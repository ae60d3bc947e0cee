using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using DuplicateScan;
using Microsoft.Win32;
using Papirkurv;
using Xunit;

[CollectionDefinition("Environment", DisableParallelization = true)]
public class EnvironmentCollection
{
}

/// <summary>
/// Scanners on fixture folders the environment points at, cookie databases in the browsers' layout, and the registry backup.
/// </summary>
[Collection("Environment")]
public class ScannerTests : IDisposable
{
    private static readonly string[] Variables = { "TEMP", "WINDIR", "LOCALAPPDATA", "APPDATA", "USERPROFILE", "ProgramData", "RECYCLEBIN" };

    private static readonly string[] Folders = { "temp", "win", "local", "roaming", "home", "data", "bin" };

    private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

    private readonly string root = Path.Combine(Path.GetTempPath(), "scantest-" + Guid.NewGuid().ToString("N"));

    public ScannerTests()
    {
        for (int i = 0; i < Variables.Length; i++)
        {
            saved[Variables[i]] = Environment.GetEnvironmentVariable(Variables[i]);
            Environment.SetEnvironmentVariable(Variables[i], Path.Combine(root, Folders[i]));
        }
    }

    public void Dispose()
    {
        foreach (KeyValuePair<string, string> pair in saved)
        {
            Environment.SetEnvironmentVariable(pair.Key, pair.Value);
        }
        if (Directory.Exists(root))
        {
            Directory.Delete(root, true);
        }
    }

    private string[] Make(params string[] files)
    {
        return files.Select(f =>
        {
            string path = Path.GetFullPath(Path.Combine(root, f));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, f);
            return path;
        }).ToArray();
    }

    public static IEnumerable<object[]> FileFixtures()
    {
        yield return new object[] { typeof(SysTempScanner), new[] { "temp/a.tmp", "temp/sub/b.dat", "win/Temp/c.tmp" }, new[] { "win/d.tmp" } };
        yield return new object[] { typeof(IeTmpInternetFileScanner), new[] { "local/Microsoft/Windows/INetCache/IE/x.js", "local/Microsoft/Windows/Temporary Internet Files/y.htm" }, new[] { "local/Microsoft/Windows/Other/z.js" } };
        yield return new object[] { typeof(SysLogScanner), new[] { "win/setupact.log", "win/Logs/CBS/cbs.log", "win/Debug/netsetup.log" }, new[] { "win/notes.txt", "win/System32/x.log" } };
        yield return new object[] { typeof(SysMemoryDumpScanner), new[] { "win/MEMORY.DMP", "win/Minidump/010124-01.dmp" }, new[] { "win/Minidump/readme.txt", "win/other.dmp" } };
        yield return new object[] { typeof(ExplorerThumbCacheScanner), new[] { "local/Microsoft/Windows/Explorer/thumbcache_256.db", "home/Pictures/trip/Thumbs.db" }, new[] { "local/Microsoft/Windows/Explorer/iconcache_16.db", "home/Pictures/trip/photo.jpg" } };
        yield return new object[] { typeof(WinSearchScanner), new[] { "data/Microsoft/Search/Data/Applications/Windows/MSS00001.log" }, new[] { "data/Microsoft/Search/Data/Applications/Windows/Windows.edb" } };
        yield return new object[] { typeof(RecycleQuick), new[] { "bin/S-1-5-21/$RABC.txt", "bin/S-1-5-21/$IABC.txt" }, new[] { "home/x.txt" } };
    }

    [Theory]
    [MemberData(nameof(FileFixtures))]
    public void FileScannerFindsExactlyTheFixtureFiles(Type type, string[] matching, string[] others)
    {
        string[] expected = Make(matching);
        Make(others);
        Scanner scanner = (Scanner)Activator.CreateInstance(type);
        int found = 0;
        scanner.Found += (sender, e) => found++;

        scanner.Analyse(new BackgroundWorker(), null);

        Assert.Equal(expected.OrderBy(p => p), scanner.Items.Select(i => i.Description).OrderBy(p => p));
        Assert.Equal(expected.Length, found);
        Assert.Equal(expected.Sum(p => new FileInfo(p).Length), (long)scanner.Size);
    }

    [Theory]
    [InlineData(typeof(SysTempScanner))]
    [InlineData(typeof(IeTmpInternetFileScanner))]
    [InlineData(typeof(SysLogScanner))]
    [InlineData(typeof(SysMemoryDumpScanner))]
    [InlineData(typeof(ExplorerThumbCacheScanner))]
    [InlineData(typeof(WinSearchScanner))]
    [InlineData(typeof(RecycleQuick))]
    [InlineData(typeof(KolaciciCh))]
    [InlineData(typeof(KolaciciFf))]
    [InlineData(typeof(KolaciciEdgium))]
    public void MissingFoldersAndDatabasesGiveNoItems(Type type)
    {
        Scanner scanner = (Scanner)Activator.CreateInstance(type);

        scanner.Analyse(new BackgroundWorker(), null);

        Assert.Equal(0, scanner.Count);
    }

    [Fact]
    public void DeletingStopsAtHowManyAndTheTrialEmptiesNItemsOfTheBin()
    {
        string[] temp = Make("temp/1.tmp", "temp/2.tmp", "temp/3.tmp", "temp/4.tmp", "temp/5.tmp");
        SysTempScanner scanner = new SysTempScanner();
        scanner.Analyse(new BackgroundWorker(), null);
        int progress = 0;
        scanner.Delete += (sender, percent) => progress++;

        Assert.Equal(2, scanner.DeleteTargets(2, false, new BackgroundWorker(), null, false));
        Assert.Equal(3, temp.Count(File.Exists));
        Assert.True(progress > 0);

        string[] bin = Make("bin/S-1/$R1.txt", "bin/S-1/$R2.txt", "bin/S-1/$R3.txt");
        RecycleQuick recycle = new RecycleQuick();
        recycle.Analyse(new BackgroundWorker(), null);
        recycle.FixSome(1);
        Assert.Equal(2, bin.Count(File.Exists));
    }

    private const string ChromeTable = "CREATE TABLE cookies(creation_utc INTEGER NOT NULL, host_key TEXT NOT NULL, top_frame_site_key TEXT NOT NULL, name TEXT NOT NULL, value TEXT NOT NULL, encrypted_value BLOB NOT NULL, path TEXT NOT NULL, expires_utc INTEGER NOT NULL, is_secure INTEGER NOT NULL, is_httponly INTEGER NOT NULL, last_access_utc INTEGER NOT NULL, has_expires INTEGER NOT NULL, is_persistent INTEGER NOT NULL, priority INTEGER NOT NULL, samesite INTEGER NOT NULL, source_scheme INTEGER NOT NULL, source_port INTEGER NOT NULL, last_update_utc INTEGER NOT NULL, UNIQUE (host_key, top_frame_site_key, name, path, source_scheme, source_port))";

    private const string ChromeRow = "INSERT INTO cookies VALUES({0}, '.site{0}.com', '', 'id', 'v', x'00', '/', 0, 0, 0, 0, 0, 0, 1, 0, 2, 443, 0)";

    private const string FirefoxTable = "CREATE TABLE moz_cookies(id INTEGER PRIMARY KEY, originAttributes TEXT NOT NULL DEFAULT '', name TEXT, value TEXT, host TEXT, path TEXT, expiry INTEGER, lastAccessed INTEGER, creationTime INTEGER, isSecure INTEGER, isHttpOnly INTEGER, inBrowserElement INTEGER DEFAULT 0, sameSite INTEGER DEFAULT 0, rawSameSite INTEGER DEFAULT 0, schemeMap INTEGER DEFAULT 0, CONSTRAINT moz_uniqueid UNIQUE (name, host, path, originAttributes))";

    private const string FirefoxRow = "INSERT INTO moz_cookies(id, name, value, host, path, expiry) VALUES({0}, 'id', 'v', '.site{0}.com', '/', 0)";

    [Theory]
    [InlineData(typeof(KolaciciCh), "local/Google/Chrome/User Data/Default/Network/Cookies", ChromeTable, ChromeRow, "cookies")]
    [InlineData(typeof(KolaciciEdgium), "local/Microsoft/Edge/User Data/Profile 1/Cookies", ChromeTable, ChromeRow, "cookies")]
    [InlineData(typeof(KolaciciFf), "roaming/Mozilla/Firefox/Profiles/ab12.default-release/cookies.sqlite", FirefoxTable, FirefoxRow, "moz_cookies")]
    public void CookieScannerFindsTheRowsAndDeletesAtMostHowMany(Type type, string database, string table, string row, string tableName)
    {
        string path = Path.Combine(root, database);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        Sql(path, table);
        for (int i = 1; i <= 7; i++)
        {
            Sql(path, string.Format(row, i));
        }
        Scanner scanner = (Scanner)Activator.CreateInstance(type);
        int found = 0;
        scanner.Found += (sender, e) => found++;

        scanner.Analyse(new BackgroundWorker(), null);
        Assert.Equal(7, scanner.Count);
        Assert.True(found > 0);

        scanner.DeleteTargets(2, false, new BackgroundWorker(), null, false);
        Assert.Equal(5L, Convert.ToInt64(Sql(path, "SELECT COUNT(*) FROM " + tableName)));
    }

    private static object Sql(string database, string text)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
        {
            connection.Open();
            using (SQLiteCommand command = connection.CreateCommand())
            {
                command.CommandText = text;
                return command.ExecuteScalar();
            }
        }
    }

    [Fact]
    public void DeleteAsXmlBacksUpThenDeletesTheProblems()
    {
        string key = @"Software\PCCleaningUtilityProTest" + Guid.NewGuid().ToString("N");
        try
        {
            using (RegistryKey problem = Registry.CurrentUser.CreateSubKey(key + @"\Problem"))
            {
                problem.SetValue("broken", "C:\\missing.exe");
                problem.SetValue("kept", "kept-value");
            }
            using (RegistryKey empty = Registry.CurrentUser.CreateSubKey(key + @"\Empty\Inner"))
            {
                empty.SetValue("inner", "data");
            }
            Brka section = new Brka { SectionName = "Section" };
            section.Nodes.Add(new Brka("value", "HKEY_CURRENT_USER", key + @"\Problem", "broken"));
            section.Nodes.Add(new Brka("key", "HKEY_CURRENT_USER", key + @"\Empty", ""));
            BadRegKeyArray problems = new BadRegKeyArray();
            problems.Add(section);
            xmlRegistry registry = new xmlRegistry();
            int deleted = 0;
            registry.OnKeyDeleted += (sender, e) => deleted++;
            string backup = Path.Combine(root, "XML", "backup.xml");

            Assert.Equal(2, problems.Count);
            Assert.True(registry.deleteAsXml(problems, backup, false, false));

            string xml = File.ReadAllText(backup);
            Assert.Contains("C:\\missing.exe", xml);
            Assert.Contains("data", xml);
            Assert.DoesNotContain("kept-value", xml);
            Assert.Equal(2, deleted);
            using (RegistryKey problem = Registry.CurrentUser.OpenSubKey(key + @"\Problem"))
            {
                Assert.Null(problem.GetValue("broken"));
                Assert.Equal("kept-value", problem.GetValue("kept"));
            }
            Assert.Null(Registry.CurrentUser.OpenSubKey(key + @"\Empty"));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }
}
