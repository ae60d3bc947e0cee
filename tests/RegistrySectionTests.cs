using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The registry sections of the registered scan, on entries planted in Mono's registry and removed afterwards.
/// </summary>
[Collection("Environment")]
public class RegistrySectionTests : IDisposable
{
    private const string Run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

    private readonly string folder = Path.Combine(Path.GetTempPath(), "sectiontest-" + Guid.NewGuid().ToString("N"));

    private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

    private readonly List<string[]> planted = new List<string[]>();

    private readonly List<string> found = new List<string>();

    private readonly MainForm host;

    public RegistrySectionTests()
    {
        Directory.CreateDirectory(folder);
        host = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
        GC.SuppressFinalize(host);
        typeof(MainForm).GetField("_logger", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, new Setup.Logger(Path.Combine(folder, "log.txt")));
    }

    public void Dispose()
    {
        foreach (string[] entry in planted)
        {
            if (entry[2] == null)
            {
                Hive(entry[0]).DeleteSubKeyTree(entry[1], false);
                continue;
            }
            using (RegistryKey key = Hive(entry[0]).OpenSubKey(entry[1], true))
            {
                key?.DeleteValue(entry[2], false);
            }
        }
        Directory.Delete(folder, true);
    }

    // Section, hive, key, value name, value data, reported key, reported value name; {0} is a tag unique to the entry, {1} the file it names.
    public static IEnumerable<object[]> Sections()
    {
        yield return new object[] { typeof(CacheSection), "HKLM", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32", "t{0}", "{1}", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32", "t{0}" };
        yield return new object[] { typeof(HistorySection), "HKCU", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", "t{0} (TrueType)", "{1}", @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts", "t{0} (TrueType)" };
        yield return new object[] { typeof(DownloadSection), "HKCU", @"SOFTWARE\Classes\CLSID\t{0}\InprocServer32", "", "{1}", @"SOFTWARE\Classes\CLSID\t{0}", "" };
        yield return new object[] { typeof(TempFilesSection), "HKCU", @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\t{0}.exe", "", "{1}", @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\t{0}.exe", "" };
        yield return new object[] { typeof(ThumbnailSection), "HKCU", Run, "t{0}", "\"{1}\" /min", Run, "t{0}" };
        yield return new object[] { typeof(DumpSection), "HKCU", @"Software\Microsoft\Windows\CurrentVersion\Applets\Paint\Recent File List", "t{0}", "{1}", @"Software\Microsoft\Windows\CurrentVersion\Applets\Paint\Recent File List", "t{0}" };
        yield return new object[] { typeof(StartupValueScanner), "HKLM", @"SOFTWARE\Microsoft\Windows\Help", "t{0}.chm", "{1}", @"SOFTWARE\Microsoft\Windows\Help", "t{0}.chm" };
        yield return new object[] { typeof(RegistryStartupScanner), "HKCU", StringTable.ul(1015272027), "{1}", "t{0}", StringTable.ul(1015272027), "{1}" };
        yield return new object[] { typeof(RegistryTreeScanner), "HKCU", @"AppEvents\Schemes\Apps\t{0}\Event\.Current", "", "{1}", @"AppEvents\Schemes\Apps\t{0}\Event\.Current", "(default)" };
    }

    private static RegistryKey Hive(string name)
    {
        return name == "HKLM" ? Registry.LocalMachine : Registry.CurrentUser;
    }

    // Plants the entry, noting the key of its own (removed afterwards) or else its value, and returns how the section reports it, as "key|value".
    private string Plant(string hive, string key, string value, string data, string reportKey, string reportValue, string suffix, string file)
    {
        string entryTag = tag + suffix;
        key = string.Format(key, entryTag, file);
        value = string.Format(value, entryTag, file);
        int cut = key.IndexOf(entryTag);
        int end = cut < 0 ? -1 : key.IndexOf('\\', cut);
        planted.Add(cut < 0 ? new[] { hive, key, value } : new[] { hive, end < 0 ? key : key.Substring(0, end), null });
        using (RegistryKey created = Hive(hive).CreateSubKey(key))
        {
            if (data != null)
            {
                created.SetValue(value, string.Format(data, entryTag, file));
            }
        }
        string name = hive == "HKLM" ? "HKEY_LOCAL_MACHINE" : "HKEY_CURRENT_USER";
        return (name + "\\" + string.Format(reportKey, entryTag, file) + "|" + string.Format(reportValue, entryTag, file)).ToLowerInvariant();
    }

    public void OnVisited(string item)
    {
    }

    public bool OnProblem(string problem, string key, string value, CleanCategory category)
    {
        found.Add((key + "|" + value).ToLowerInvariant());
        return true;
    }

    private void Scan(Type type, string exclusions)
    {
        AppState section = (AppState)Activator.CreateInstance(type);
        section.SetHost(host);
        section.SetExclusionList(exclusions);
        section.SetScanRemovableMedia(false);
        foreach (MethodInfo method in type.GetMethods().Where(m => !m.Name.StartsWith("Remove") && m.GetParameters().Length == 1))
        {
            Type handler = method.GetParameters()[0].ParameterType;
            if (typeof(Delegate).IsAssignableFrom(handler))
            {
                method.Invoke(section, new object[] { Delegate.CreateDelegate(handler, this, handler.GetMethod("Invoke").ReturnType == typeof(bool) ? "OnProblem" : "OnVisited") });
            }
        }
        section.Execute();
    }

    [Theory]
    [MemberData(nameof(Sections))]
    public void SectionReportsTheMissingTargetAndNotTheSoundOne(Type type, string hive, string key, string value, string data, string reportKey, string reportValue)
    {
        string sound = Path.Combine(folder, "sound.dll");
        File.WriteAllText(sound, "x");
        string bad = Plant(hive, key, value, data, reportKey, reportValue, "bad", Path.Combine(folder, "missing.dll"));
        string good = Plant(hive, key, value, data, reportKey, reportValue, "ok", sound);

        Scan(type, string.Empty);

        Assert.Contains(bad, found);
        Assert.DoesNotContain(good, found);
    }

    [Fact]
    public void SectionSkipsAKeyOnTheIgnoreList()
    {
        string bad = Plant("HKCU", @"SOFTWARE\Classes\CLSID\t{0}\InprocServer32", "", "{1}", @"SOFTWARE\Classes\CLSID\t{0}", "", "bad", Path.Combine(folder, "missing.dll"));

        Scan(typeof(DownloadSection), "HKEY_LOCAL_MACHINE\\NONE;" + bad.Split('|')[0] + ";");

        Assert.DoesNotContain(bad, found);
    }

    [Fact]
    public void UninstallSectionReportsOnlyTheEmptyEntry()
    {
        const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        string bad = Plant("HKCU", Uninstall + "t{0}", "", null, Uninstall + "t{0}", "", "bad", null);
        string good = Plant("HKCU", Uninstall + "t{0}", "DisplayName", "Test", Uninstall + "t{0}", "", "ok", null);

        Scan(typeof(UninstallKeyScanner), string.Empty);

        Assert.Contains(bad, found);
        Assert.DoesNotContain(good, found);
    }
}
