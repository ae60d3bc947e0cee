using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using DuplicateScan;
using Microsoft.Win32;
using Papirkurv;
using Xunit;

[CollectionDefinition("Environment", DisableParallelization = true)]
public class EnvironmentCollection
{
}

/// <summary>
/// Points environment variables at folders under a fresh root and writes fixture files there; all is undone afterwards.
/// </summary>
public abstract class FixtureFolders : IDisposable
{
    private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

    protected readonly string root = Path.Combine(Path.GetTempPath(), "fixtures-" + Guid.NewGuid().ToString("N"));

    protected FixtureFolders(string[] variables, string[] folders)
    {
        for (int i = 0; i < variables.Length; i++)
        {
            saved[variables[i]] = Environment.GetEnvironmentVariable(variables[i]);
            Environment.SetEnvironmentVariable(variables[i], Path.Combine(root, folders[i]));
        }
    }

    public virtual void Dispose()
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

    /// <summary>
    /// Writes the files; a ".lnk" becomes a shortcut to the same path + ".target".
    /// </summary>
    protected string[] Make(params string[] files)
    {
        return files.Select(f =>
        {
            string path = Path.GetFullPath(Path.Combine(root, f));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, path.EndsWith(".lnk") ? Link(path + ".target") : Encoding.UTF8.GetBytes(f));
            return path;
        }).ToArray();
    }

    private static byte[] Link(string target)
    {
        byte[] path = Encoding.Default.GetBytes(target + "\0");
        byte[] data = new byte[76 + 28 + path.Length + 1];
        BitConverter.GetBytes(76).CopyTo(data, 0);
        BitConverter.GetBytes(2).CopyTo(data, 20);
        BitConverter.GetBytes(28 + path.Length + 1).CopyTo(data, 76);
        BitConverter.GetBytes(28).CopyTo(data, 80);
        BitConverter.GetBytes(1).CopyTo(data, 84);
        BitConverter.GetBytes(28).CopyTo(data, 92);
        BitConverter.GetBytes(28 + path.Length).CopyTo(data, 100);
        path.CopyTo(data, 104);
        return data;
    }
}

/// <summary>
/// Scanners on fixture folders the environment points at, and the registry backup.
/// </summary>
[Collection("Environment")]
public class ScannerTests : FixtureFolders
{
    public ScannerTests()
        : base(new[] { "TEMP", "WINDIR", "LOCALAPPDATA", "APPDATA", "USERPROFILE", "ProgramData", "RECYCLEBIN" },
            new[] { "temp", "win", "local", "roaming", "home", "data", "bin" })
    {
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

    [Fact]
    public void EdgeDatabaseIsWrittenBackOnlyFromACopyChangedSinceThisRunTookIt()
    {
        string live = Path.Combine(root, "local", "Microsoft", "Windows", "WebCache", "WebCacheV01.dat");
        Directory.CreateDirectory(Path.GetDirectoryName(live));
        Action scanThenClean = () =>
        {
            EdgeHelper scan = EdgeHelper.GetInstance("scan");
            scan.EdgeShadowCopy(false);
            scan.Unlock();
            if (File.Exists(live))
                File.WriteAllText(live, "changed since");
            EdgeHelper clean = EdgeHelper.GetInstance("clean");
            clean.EdgeRestore(false);
            clean.Unlock();
        };
        try
        {
            // the copy fails, and an older copy of an earlier run is left in the temp folder
            File.WriteAllText(EdgeHelper.EdgeCopyPath, "an older copy");
            scanThenClean();
            Assert.False(File.Exists(live));

            File.WriteAllText(live, "the live database");
            scanThenClean();
            Assert.Equal("changed since", File.ReadAllText(live));
        }
        finally
        {
            File.Delete(EdgeHelper.EdgeCopyPath);
        }
    }

    [Fact]
    public void DeleteAsXmlBacksUpAProblemKeyWithItsSubkeysThenDeletesIt()
    {
        string key = @"Software\PCCleaningUtilityProTest" + Guid.NewGuid().ToString("N");
        try
        {
            using (RegistryKey empty = Registry.CurrentUser.CreateSubKey(key + @"\Empty\Inner"))
            {
                empty.SetValue("inner", "data");
                empty.SetValue("list", new[] { "first", "second" }, RegistryValueKind.MultiString);
            }
            Brka section = new Brka { SectionName = "Section" };
            section.Nodes.Add(new Brka("key", "HKEY_CURRENT_USER", key + @"\Empty", ""));
            BadRegKeyArray problems = new BadRegKeyArray();
            problems.Add(section);
            xmlRegistry registry = new xmlRegistry();
            int deleted = 0;
            registry.OnKeyDeleted += (sender, e) => deleted++;
            string backup = Path.Combine(root, "XML", "backup.xml");

            Assert.True(registry.deleteAsXml(problems, backup, false, false));

            Assert.Contains("data", File.ReadAllText(backup));
            Assert.Contains("second", File.ReadAllText(backup));
            Assert.Equal(1, deleted);
            Assert.Null(Registry.CurrentUser.OpenSubKey(key + @"\Empty"));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }
}
