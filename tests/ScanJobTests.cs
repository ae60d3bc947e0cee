using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Microsoft.Win32;
using Setup;
using Xunit;

/// <summary>
/// Jobs J2 (Home), J3 (Scan) and J4 (Clean) as MainForm joins them, on a profile with Chrome, Firefox and Edge cookie
/// databases; and the rules they rest on: the trial keep rule, the saved count as the delete limit, the registry backup.
/// </summary>
[Collection("Environment")]
public class ScanJobTests : FixtureFolders
{
    private readonly string chrome, firefox, edge;

    private const string ChromeTable = "CREATE TABLE cookies(creation_utc INTEGER NOT NULL, host_key TEXT NOT NULL, top_frame_site_key TEXT NOT NULL, name TEXT NOT NULL, value TEXT NOT NULL, encrypted_value BLOB NOT NULL, path TEXT NOT NULL, expires_utc INTEGER NOT NULL, is_secure INTEGER NOT NULL, is_httponly INTEGER NOT NULL, last_access_utc INTEGER NOT NULL, has_expires INTEGER NOT NULL, is_persistent INTEGER NOT NULL, priority INTEGER NOT NULL, samesite INTEGER NOT NULL, source_scheme INTEGER NOT NULL, source_port INTEGER NOT NULL, last_update_utc INTEGER NOT NULL, UNIQUE (host_key, top_frame_site_key, name, path, source_scheme, source_port))";

    private const string ChromeRow = "INSERT INTO cookies VALUES({0}, '.site{0}.com', '', 'id', 'v', x'00', '/', 0, 0, 0, 0, 0, 0, 1, 0, 2, 443, 0)";

    private const string FirefoxTable = "CREATE TABLE moz_cookies(id INTEGER PRIMARY KEY, originAttributes TEXT NOT NULL DEFAULT '', name TEXT, value TEXT, host TEXT, path TEXT, expiry INTEGER, lastAccessed INTEGER, creationTime INTEGER, isSecure INTEGER, isHttpOnly INTEGER, inBrowserElement INTEGER DEFAULT 0, sameSite INTEGER DEFAULT 0, rawSameSite INTEGER DEFAULT 0, schemeMap INTEGER DEFAULT 0, CONSTRAINT moz_uniqueid UNIQUE (name, host, path, originAttributes))";

    private const string FirefoxRow = "INSERT INTO moz_cookies(id, name, value, host, path, expiry) VALUES({0}, 'id', 'v', '.site{0}.com', '/', 0)";

    public ScanJobTests()
        : base(new[] { "LOCALAPPDATA", "APPDATA" }, new[] { "local", "roaming" })
    {
        chrome = Database(@"local/Google/Chrome/User Data/Default/Network/Cookies", ChromeTable, ChromeRow, 12);
        firefox = Database(@"roaming/Mozilla/Firefox/Profiles/ab12.default-release/cookies.sqlite", FirefoxTable, FirefoxRow, 9);
        edge = Database(@"local/Microsoft/Edge/User Data/Default/Cookies", ChromeTable, ChromeRow, 8);
        DeleteResultFiles();
    }

    public override void Dispose()
    {
        DeleteResultFiles();
        base.Dispose();
    }

    private static void DeleteResultFiles()
    {
        foreach (string path in new[] { Mutual.XmlRegistryErrorsPath, Mutual.XmlRegistryErrorsDataPath, Mutual.XmlFileErrorsPath, Mutual.XmlFileErrorsDataPath, Mutual.XmlCookiesErrorsDataPath })
        {
            File.Delete(path);
        }
    }

    private string Database(string relative, string table, string row, int rows)
    {
        string path = Path.Combine(root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        Sql(path, table);
        for (int i = 1; i <= rows; i++)
        {
            Sql(path, string.Format(row, i));
        }
        return path;
    }

    private static long Sql(string database, string text)
    {
        using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + database))
        {
            connection.Open();
            using (SQLiteCommand command = connection.CreateCommand())
            {
                command.CommandText = text;
                return Convert.ToInt64(command.ExecuteScalar() ?? 0L);
            }
        }
    }

    private static Control FrontPage(Form form)
    {
        return form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible);
    }

    private static string Text(Control page, string name)
    {
        return page.Controls.Find(name, true).Single().Text;
    }

    private static void Press(Form dialog, string name)
    {
        ((Button)dialog.Controls.Find(name, true).Single()).PerformClick();
    }

    /// <summary>Opens the Scan page and waits until the trial scan has saved its results.</summary>
    private static void Scan(MainForm form)
    {
        form.OnScanClick(form, EventArgs.Empty);
        Assert.True(Ui.PumpUntil(() => Mutual.LoadCookiesIssuesFromFile() == 29 && File.Exists(Mutual.XmlCookiesErrorsDataPath)));
        Ui.Pump(300);
    }

    [Fact]
    public void TrialScanShowsAndSavesTheCookieCountAndTheNextVisitShowsItAgain()
    {
        Ui.Run(() =>
        {
            MainForm form = Ui.ShowMainForm();
            Scan(form);

            Assert.Same(form.ScanPage, FrontPage(form));
            Assert.Equal("29", Text(form.ScanPage, "ActionLabelA"));
            Assert.DoesNotContain(StringTable.Get(1015256014), File.ReadAllText(Mutual.XmlFileErrorsPath));
            DataRow summary = MainForm.ReadFileErrors().Rows[0];
            Assert.Equal(new[] { 12, 9, 8 }, new[] { 1015256014, 1015256033, 1015255963 }.Select(id => Convert.ToInt32(summary[StringTable.Get(id)])));
            Assert.Equal(29, MainForm.ReadCookieErrors().Rows.Count);
            form.Dispose();

            form = Ui.ShowMainForm();
            Sql(chrome, string.Format(ChromeRow, 13));
            form.OnScanClick(form, EventArgs.Empty);
            Assert.Equal("29", Text(form.ScanPage, "ActionLabelA"));
            Assert.Equal(29, Mutual.LoadCookiesIssuesFromFile());

            // Free Scan on Home scans again and finds the cookie added since.
            form.OnHomeClick(form, EventArgs.Empty);
            ((Button)FrontPage(form).Controls.Find("clc_2t2ledbt", true).Single()).PerformClick();
            Assert.True(Ui.PumpUntil(() => Mutual.LoadCookiesIssuesFromFile() == 30));
            Ui.Pump(300);
            Assert.Equal("30", Text(form.ScanPage, "ActionLabelA"));
            form.Dispose();
        });
    }

    [Fact]
    public void HomeShowsTheSavedCountAndTheLastScanDate()
    {
        DataTable table = new DataTable(StringTable.Get(1015255895));
        table.Columns.Add(StringTable.Get(1015255878), typeof(DateTime));
        int[] counts = { 1015255922, 1015255907, 1015255826, 1015255814, 1015255867, 1015255848, 1015256031, 1015256014, 1015256033, 1015255963 };
        foreach (int id in counts)
        {
            table.Columns.Add(StringTable.Get(id), typeof(int));
        }
        table.Rows.Add(DateTime.Now, 4, 4, 4, 4, 4, 4, 4, 3, 2, 1);
        Mutual.EncryptFile(table, Mutual.XmlFileErrorsPath);
        SettingsStore.SetLastScan(DateTime.Now);

        Ui.Run(() =>
        {
            MainForm form = Ui.ShowMainForm();
            Control home = FrontPage(form);

            Assert.IsType<StatusPanel>(home);
            Assert.Equal("6", Text(home, "clc_2t90eefl"));
            Assert.Equal(DateTime.Now.ToShortDateString(), Text(home, "clc_2t1eefl2"));
            form.Dispose();
        });
    }

    [Fact]
    public void TrialCleanAsksToCloseTheBrowserDeletesTheSavedCookiesAndShowsTheResultPage()
    {
        string browser = Path.Combine(root, "chrome");
        File.Copy("/bin/sleep", browser);
        Process.Start("chmod", "+x " + browser).WaitForExit();
        Process running = Process.Start(browser, "60");
        try
        {
            Assert.False(ProcessHelper.HasProcessWindow("chrome"));
            Ui.Run(() =>
            {
                MainForm form = Ui.ShowMainForm();
                Scan(form);
                DataTable summary = MainForm.ReadFileErrors();
                summary.Rows[0][StringTable.Get(1015256014)] = 5;
                Mutual.EncryptFile(summary, Mutual.XmlFileErrorsPath);
                bool asked = false;

                Ui.Answer<SystemInfoDialog>(dialog => Press(dialog, StringTable.ul(1015260096)));
                Ui.Answer<ChoiceDialog>(dialog =>
                {
                    asked = true;
                    Press(dialog, StringTable.ul(1015204018));
                });
                ((Button)form.ScanPage.Controls.Find("FontLabel", true).Single()).PerformClick();

                Assert.True(Ui.PumpUntil(() => FrontPage(form) is FixPanel));
                Assert.True(asked);
                Assert.True(running.HasExited);
                Assert.Equal(7, Sql(chrome, "SELECT COUNT(*) FROM cookies"));
                Assert.Equal(0, Sql(firefox, "SELECT COUNT(*) FROM moz_cookies"));
                Assert.Equal(0, Sql(edge, "SELECT COUNT(*) FROM cookies"));
                Assert.Equal(0, Mutual.LoadErrors);
                Assert.False(File.Exists(Mutual.XmlCookiesErrorsDataPath));
                form.Dispose();
            });
        }
        finally
        {
            if (!running.HasExited)
            {
                running.Kill();
            }
        }
    }

    [Fact]
    public void CleanBacksUpTheRegistryProblemsInBackupDirThenDeletesNoMoreThanTheSavedCount()
    {
        string key = @"Software\PCCleaningUtilityProScanJobTests\" + Guid.NewGuid().ToString("N");
        string backups = Path.Combine(Mutual.BackupDir, "XML");
        string[] before = Directory.Exists(backups) ? Directory.GetFiles(backups) : new string[0];
        try
        {
            using (RegistryKey problem = Registry.CurrentUser.CreateSubKey(key))
            {
                problem.SetValue("a", "C:\\missing-a.exe");
                problem.SetValue("b", "C:\\missing-b.exe");
                problem.SetValue("c", "C:\\missing-c.exe");
            }
            DataTable summary = new DataTable(StringTable.Get(1015255109));
            summary.Columns.Add(StringTable.Get(1015255878), typeof(DateTime));
            summary.Columns.Add(StringTable.Get(1015255157), typeof(int));
            summary.Rows.Add(DateTime.Now, 2);
            Mutual.EncryptFile(summary, Mutual.XmlRegistryErrorsPath);
            DataTable rows = new DataTable(StringTable.Get(1015255143));
            foreach (int id in new[] { 1015279828, 1015279814, 1015279856, 1015279842, 1015279853 })
            {
                rows.Columns.Add(StringTable.Get(id));
            }
            foreach (string value in new[] { "a", "b", "c" })
            {
                rows.Rows.Add(new CacheSection().Description(), "missing file", "HKEY_CURRENT_USER", key, value);
            }
            Mutual.EncryptFile(rows, Mutual.XmlRegistryErrorsDataPath);

            Ui.Run(() =>
            {
                MainForm form = Ui.ShowMainForm();
                form.RefreshScanResults(MainForm.BuildRegistryTree(), form.RecycleBinScanner, form.SystemTempScanner, form.InternetTempScanner,
                    form.SystemLogScanner, form.MemoryDumpScanner, form.ThumbCacheScanner, form.WinSearchScanner,
                    form.ChromeCookieScanner, form.FirefoxCookieScanner, form.EdgeCookieScanner, false);
                // The registry part is done whatever the cancel; it leaves the file deleting.
                ((ScanPanel)typeof(MainForm).GetField("_scanPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).CancelScan();

                Assert.True(Ui.PumpUntil(() => FrontPage(form) is FixPanel));
                form.Dispose();
            });

            string backup = Directory.GetFiles(backups).Except(before).Single();
            string xml = File.ReadAllText(backup);
            Assert.Contains("missing-a.exe", xml);
            Assert.Contains("missing-b.exe", xml);
            Assert.DoesNotContain("missing-c.exe", xml);
            using (RegistryKey problem = Registry.CurrentUser.OpenSubKey(key))
            {
                Assert.Equal(new[] { "c" }, problem.GetValueNames());
            }
            Assert.Equal(0, Mutual.LoadRegErrorsFromFile());
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
            foreach (string file in Directory.GetFiles(backups).Except(before))
            {
                File.Delete(file);
            }
        }
    }

    private static readonly MethodInfo KeepBounded = typeof(CleanupPanel).GetMethod("ApplyKeepRuleBounded", BindingFlags.NonPublic | BindingFlags.Static);

    private static readonly MethodInfo KeepShown = typeof(CleanupPanel).GetMethod("ApplyKeepRule", BindingFlags.NonPublic | BindingFlags.Instance);

    private static int Bounded(int found, ScanCategory category, out int floor, out int ceiling)
    {
        object[] args = { found, 0, 0, category };
        int kept = (int)KeepBounded.Invoke(null, args);
        floor = (int)args[1];
        ceiling = (int)args[2];
        return kept;
    }

    [Fact]
    public void TrialKeepRuleSavesATenthThenTheGrowthOverTheFloorAndShowsWhatItSaves()
    {
        MethodInfo[] setters = typeof(MainForm).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(m => m.Name.StartsWith("Set") && m.Name.EndsWith("Count") || m.Name == "SetElapsedSeconds").ToArray();
        try
        {
            int floor, ceiling;
            Assert.Equal(5, Bounded(50, ScanCategory.Registry, out floor, out ceiling));
            Assert.Equal(new[] { 45, 50 }, new[] { floor, ceiling });
            MainForm.SetCompletedCount(floor);
            MainForm.SetAbortedCount(ceiling);
            Assert.Equal(5, Bounded(50, ScanCategory.Registry, out floor, out ceiling));
            Assert.Equal(3, Bounded(48, ScanCategory.Registry, out floor, out ceiling));
            Assert.Equal(0, Bounded(45, ScanCategory.Registry, out floor, out ceiling));
            Assert.Equal(7, Bounded(70, ScanCategory.Registry, out floor, out ceiling));
            Assert.Equal(new[] { 63, 70 }, new[] { floor, ceiling });

            CleanupPanel panel = (CleanupPanel)FormatterServices.GetUninitializedObject(typeof(CleanupPanel));
            for (int i = 0; i < setters.Length; i++)
            {
                setters[i].Invoke(null, new object[] { 100 + 10 * i });
            }
            foreach (ScanCategory category in Enum.GetValues(typeof(ScanCategory)))
            {
                DisplayMode mode = (DisplayMode)Enum.Parse(typeof(DisplayMode), category.ToString());
                Bounded(1, category, out floor, out ceiling);
                foreach (int found in new[] { floor, floor + 1, ceiling - 1, ceiling, ceiling + 1 })
                {
                    Assert.Equal(Bounded(found, category, out floor, out ceiling), (int)KeepShown.Invoke(panel, new object[] { found, mode }));
                }
            }
        }
        finally
        {
            foreach (MethodInfo setter in setters)
            {
                setter.Invoke(null, new object[] { 0 });
            }
        }
    }
}
