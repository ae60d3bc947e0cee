/*
 * Scans two current-user registry keys, reports every path it handles to one callback and flags
 * missing or broken references to another. Execute runs ScanValueNames and then ScanRecentEntries;
 * the second scans one key's values and then each direct subkey's values through ScanRecentValues.
 * Paths are recorded in the inherited ScannedPaths list up to a cap. Each scan logs and swallows
 * its own exceptions, so a failure in the first still lets the second run.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Setup;

public sealed class RegistryStartupScanner : AppState
{
    public delegate void StartupEntryHandler(string FileName);

    /// <summary>
    /// At every call site the first argument is a message from TextResources rather than a file
    /// name, Section is the registry key name and Key is the value name; the returned bool is
    /// ignored here.
    /// </summary>
    public delegate bool SuspiciousEntryHandler(string FileName, string Section, string Key, CleanCategory FileType);

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private StartupEntryHandler foundHandler;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private SuspiciousEntryHandler suspiciousHandler;

    public RegistryStartupScanner()
    {
    }

    /// <summary>
    /// Lock-free add: Delegate.Combine builds a new delegate, and CompareExchange installs it only
    /// if the field still holds the snapshot; if another thread changed the field meanwhile, the
    /// loop retries with the newer value.
    /// </summary>
    public void AddFoundHandler(StartupEntryHandler e)
    {
        StartupEntryHandler value = foundHandler;
        StartupEntryHandler comparand;
        do
        {
            comparand = value;
            StartupEntryHandler combined = (StartupEntryHandler)Delegate.Combine(comparand, e);
            value = System.Threading.Interlocked.CompareExchange(ref foundHandler, combined, comparand);
        }
        while ((object)value != comparand);
    }

    /// <summary>
    /// Same retry loop with Delegate.Remove; removing a delegate that is not present leaves the
    /// list unchanged, and removing the only one leaves the field null.
    /// </summary>
    public void RemoveFoundHandler(StartupEntryHandler e)
    {
        StartupEntryHandler value = foundHandler;
        StartupEntryHandler comparand;
        do
        {
            comparand = value;
            StartupEntryHandler remaining = (StartupEntryHandler)Delegate.Remove(comparand, e);
            value = System.Threading.Interlocked.CompareExchange(ref foundHandler, remaining, comparand);
        }
        while ((object)value != comparand);
    }

    /// <summary>
    /// Same compare-and-swap pattern as AddFoundHandler, applied to the suspicious-entry list.
    /// </summary>
    public void AddSuspiciousHandler(SuspiciousEntryHandler e)
    {
        SuspiciousEntryHandler value = suspiciousHandler;
        SuspiciousEntryHandler comparand;
        do
        {
            comparand = value;
            SuspiciousEntryHandler combined = (SuspiciousEntryHandler)Delegate.Combine(comparand, e);
            value = System.Threading.Interlocked.CompareExchange(ref suspiciousHandler, combined, comparand);
        }
        while ((object)value != comparand);
    }

    public void RemoveSuspiciousHandler(SuspiciousEntryHandler e)
    {
        SuspiciousEntryHandler value = suspiciousHandler;
        SuspiciousEntryHandler comparand;
        do
        {
            comparand = value;
            SuspiciousEntryHandler remaining = (SuspiciousEntryHandler)Delegate.Remove(comparand, e);
            value = System.Threading.Interlocked.CompareExchange(ref suspiciousHandler, remaining, comparand);
        }
        while ((object)value != comparand);
    }

    public override string DisplayName()
    {
        string displayName = TextResources.RecentDocumentsText();
        return displayName;
    }

    public override string Description()
    {
        string description = StringTable.ul(1015272866);
        return description;
    }

    /// <summary>
    /// Value-name scan first, then the recent-entry scan; each returns early if its key is absent.
    /// </summary>
    public override void Execute()
    {
        ScanValueNames();
        ScanRecentEntries();
    }

    /// <summary>
    /// Here the value names themselves, not their data, are taken as file paths.
    /// </summary>
    private void ScanValueNames()
    {
        try
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.ul(1015272027)))
            {
                if (registryKey == null)
                {
                    return;
                }

                string[] valueNames = registryKey.GetValueNames();
                foreach (string fileName in valueNames)
                {
                    // Names that start with one table string or equal another are skipped before
                    // being recorded or reported.
                    if (fileName.StartsWith(StringTable.ul(1015272045)) ||
                        fileName == StringTable.ul(1015271957))
                    {
                        continue;
                    }

                    // Adds while the count is at most 100, so the list can reach 101 entries.
                    if (ScannedPaths.Count <= 100)
                    {
                        ScannedPaths.Add(fileName);
                    }

                    foundHandler.Invoke(fileName);
                    // The exclusion list and removable-media setting are passed through, and a
                    // false result raises a System-category missing-reference report.
                    if (!Mutual.FileExists(fileName, GetExclusionList(), GetScanRemovableMedia()))
                    {
                        suspiciousHandler.Invoke(TextResources.MissingFileReferenceText(), registryKey.Name,
                            fileName, CleanCategory.System);
                    }
                }
            }
        }
        catch (System.Security.SecurityException ex)
        {
            Logger.WriteErrorLog(string.Format(StringTable.ul(1015271936), ex.Message),
                0);
            Console.WriteLine(ex.Message);
        }
        catch (Exception exception)
        {
            Logger.WriteErrorLog(string.Format(StringTable.ul(1015271936), exception.Message),
                0);
            Console.WriteLine(exception.Message);
        }
    }

    /// <summary>
    /// Descends only one level: subkeys of subkeys are not visited.
    /// </summary>
    private void ScanRecentEntries()
    {
        try
        {
            using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(StringTable.ul(1015271989)))
            {
                if (registryKey == null)
                {
                    return;
                }

                GetHost().WriteLogLine(StringTable.ul(1015272185) + registryKey.Name);
                ScanRecentValues(registryKey);

                string[] subKeyNames = registryKey.GetSubKeyNames();

                foreach (string name in subKeyNames)
                {
                    using (RegistryKey registryKey2 = registryKey.OpenSubKey(name))
                    {
                        // A subkey that cannot be opened is skipped rather than ending the loop.
                        if (registryKey2 == null)
                        {
                            continue;
                        }

                        if (ScannedPaths.Count <= 100)
                        {
                            ScannedPaths.Add(registryKey2.Name);
                        }

                        ScanRecentValues(registryKey2);
                    }
                }
            }
        }
        catch (System.Security.SecurityException ex)
        {
            Logger.WriteErrorLog(string.Format(StringTable.ul(1015271936), ex.Message),
                0);
            Console.WriteLine(ex.Message);
        }
        catch (Exception exception)
        {
            Logger.WriteErrorLog(string.Format(StringTable.ul(1015271936), exception.Message),
                0);
            Console.WriteLine(exception.Message);
        }
    }

    /// <summary>
    /// Only value names matching the table pattern are processed; each decoded value is joined with
    /// the user's Recent folder through a format string to form the path that is reported and
    /// checked.
    /// </summary>
    private void ScanRecentValues(RegistryKey rk)
    {
        string targetPath = null;
        string arguments = null;
        foreach (string fileName in rk.GetValueNames())
        {
            if (!Regex.IsMatch(fileName, StringTable.ul(1015272067)))
            {
                continue;
            }
            string text = DecodeRegistryValue(rk.GetValue(fileName));

            string registryFilePath = string.Format(StringTable.ul(1015272079),
                Environment.GetFolderPath(Environment.SpecialFolder.Recent),
                text);

            if (ScannedPaths.Count <= 100)
            {
                ScannedPaths.Add(registryFilePath);
            }

            foundHandler.Invoke(registryFilePath);
            // An empty decoded value is reported as invalid and skips the file checks.
            if (string.IsNullOrEmpty(text))
            {
                suspiciousHandler.Invoke(TextResources.InvalidEntryText(), rk.ToString(), fileName,
                    CleanCategory.System);

                continue;
            }

            // Short-circuit order means ResolveShortcut runs only when the file exists; a missing
            // file or an unresolvable shortcut both give the same report.
            if (!Mutual.FileExists(registryFilePath, GetExclusionList(), GetScanRemovableMedia()) ||
                !Mutual.ResolveShortcut(registryFilePath, ref targetPath, ref arguments, GetExclusionList(),
                    GetScanRemovableMedia()))
            {
                suspiciousHandler.Invoke(TextResources.MissingFileReferenceText(), rk.ToString(),
                    fileName, CleanCategory.System);
            }
        }
    }

    /// <summary>
    /// Returns ToString() for most values; when the type-name check passes, the value is treated as
    /// UTF-16LE bytes.
    /// </summary>
    private static string DecodeRegistryValue(object o)
    {
        string text = o.ToString();
        if (o.GetType().Name == StringTable.ul(1015272125))
        {
            text = string.Empty;
            // Example: bytes 61 00 62 00 00 00 63 00 give chars a, b, NUL, c, and the result is
            // "ab".
            byte[] values = (byte[])o;
            char[] chars = Encoding.Unicode.GetChars(values);
            foreach (char c in chars)
            {
                if (c != '\0')
                {
                    text += c.ToString();
                }
                else
                {
                    // Stops at the first NUL, so any characters after the terminator are dropped.
                    break;
                }
            }
        }

        return text;
    }
}
