/*
 * After a scan, turns the scanner results into per-category counts and stores them. For
 * unregistered installs, each count is shrunk by a keep rule that reads floor and ceiling values
 * kept on MainForm and writes updated ones back. RefreshScanState drives the flow: it fills
 * RegistryTree, calls SaveRegistryReport and SaveCleanupReport, and each of those calls
 * ApplyKeepRuleBounded per category and passes summary and item tables to Mutual.EncryptFile. It
 * then sets the results page's labels, panels, sound and link handler from the totals. Bind must
 * run first, because every step reads Host and the scanner references it copies from the host.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Papirkurv;
using Setup;

public sealed partial class CleanupPanel : UserControl
{
    /// <summary>
    /// Writes three tables: one summary row of adjusted counts with their floor and ceiling values,
    /// one row per file item, and one row per cookie. The four out values return the adjusted
    /// totals to RefreshScanState: the first is the recycle-bin count, the second is system temp
    /// plus internet temp, the third is system log, memory dump, thumbnail cache and Windows
    /// Search, and the fourth is the raw cookie counts. The cookie counts never pass through the
    /// keep rule.
    /// </summary>
    private void SaveCleanupReport(out int registryErrorsPreScan, out int filesPreScan, out int filesAndFolders, out int cookies)
    {
        // The out parameters must be assigned before the += below, and they start at zero so a
        // null scanner adds nothing.
        registryErrorsPreScan = 0;
        filesPreScan = 0;
        filesAndFolders = 0;
        cookies = 0;
        // The summary table has a DateTime column and thirty int columns: ten per-category counts,
        // then a floor column and a ceiling column for each category. The same StringTable keys
        // are reused below to address each cell.
        var dsTemp = new DataTable(StringTable.Get(1015255895));
        dsTemp.Columns.Add(StringTable.Get(1015255878), typeof(DateTime));
        dsTemp.Columns.Add(StringTable.Get(1015255922), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255907), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255826), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255814), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255867), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255848), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015256031), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015256014), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015256033), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015255963), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280810), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280984), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280972), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280997), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280927), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280945), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280933), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281113), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281137), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281128), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281024), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281078), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015281066), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280195), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280245), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280239), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280131), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280183), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280175), typeof(int));
        dsTemp.Columns.Add(StringTable.Get(1015280326), typeof(int));
        // Only one row is built, and it is filled category by category before it is added.
        var dr = dsTemp.NewRow();
        dr[StringTable.Get(1015255878)] = DateTime.Now;
        var c1 = 0;
        var c2 = 0;
        // A null scanner counts as zero, and the keep rule is skipped for it, so c1 and c2 stay at
        // 0. Those zeros are still stored on MainForm, and a later call then takes the rule's
        // first-run branch.
        registryErrorsPreScan += RecycleBinScanner == null ? 0 : ApplyKeepRuleBounded(RecycleBinScanner.Count, out c1, out c2, ScanCategory.RecycleBin);
        dr[StringTable.Get(1015255922)] = registryErrorsPreScan;
        dr[StringTable.Get(1015280810)] = c1;
        dr[StringTable.Get(1015281024)] = c2;
        // Stores the floor and ceiling the rule produced. GetMaxForScanner and GetMinForScanner
        // read them back for RecycleBin on the next scan, so each setter pair here must match the
        // getter pair that category maps to.
        MainForm.SetSysTempCount(c1); MainForm.SetLastScanCount(c2);
        var c7 = 0;
        var c8 = 0;
        // Each file category below follows the same pattern: adjust the count, add it to its out
        // total, write the count, floor and ceiling cells, then store floor and ceiling on
        // MainForm through that category's setter pair.
        var c9 = SystemTempScanner == null ? 0 : ApplyKeepRuleBounded(SystemTempScanner.Count, out c7, out c8, ScanCategory.SystemTemp);
        filesPreScan += c9;
        dr[StringTable.Get(1015255907)] = c9;
        dr[StringTable.Get(1015280984)] = c7;
        dr[StringTable.Get(1015281078)] = c8;
        MainForm.SetInternetTempCount(c7); MainForm.SetPendingCleanCount(c8);
        var c10 = 0;
        var c11 = 0;
        var c12 = InternetTempScanner == null ? 0 : ApplyKeepRuleBounded(InternetTempScanner.Count, out c10, out c11, ScanCategory.InternetTemp);
        filesPreScan += c12;
        dr[StringTable.Get(1015255826)] = c12;
        dr[StringTable.Get(1015280972)] = c10;
        dr[StringTable.Get(1015281066)] = c11;
        MainForm.SetSysLogCount(c10); MainForm.SetSkippedCount(c11);
        var c3 = 0;
        var c12_1 = 0;
        var c1_1 = SystemLogScanner == null ? 0 : ApplyKeepRuleBounded(SystemLogScanner.Count, out c3, out c12_1, ScanCategory.SystemLog);
        filesAndFolders += c1_1;
        dr[StringTable.Get(1015255814)] = c1_1;
        dr[StringTable.Get(1015280997)] = c3;
        dr[StringTable.Get(1015280195)] = c12_1;
        MainForm.SetMemoryDumpCount(c3); MainForm.SetFailedCount(c12_1);
        var c5 = 0;
        var c6 = 0;
        var c4 = MemoryDumpScanner == null ? 0 : ApplyKeepRuleBounded(MemoryDumpScanner.Count, out c5, out c6, ScanCategory.MemoryDump);
        filesAndFolders += c4;
        dr[StringTable.Get(1015255867)] = c4;
        dr[StringTable.Get(1015280927)] = c5;
        dr[StringTable.Get(1015280245)] = c6;
        MainForm.SetThumbCacheCount(c5); MainForm.SetElapsedSeconds(c6);
        var c13 = 0;
        var c14 = 0;
        var c15 = ThumbCacheScanner == null ? 0 : ApplyKeepRuleBounded(ThumbCacheScanner.Count, out c13, out c14, ScanCategory.ThumbCache);
        filesAndFolders += c15;
        dr[StringTable.Get(1015255848)] = c15;
        dr[StringTable.Get(1015280945)] = c13;
        dr[StringTable.Get(1015280239)] = c14;
        MainForm.SetWinSearchCount(c13); MainForm.SetRetryCount(c14);
        var c9_1 = 0;
        var c10_1 = 0;
        var c8_1 = WindowsSearchScanner == null ? 0 : ApplyKeepRuleBounded(WindowsSearchScanner.Count, out c9_1, out c10_1, ScanCategory.WindowsSearch);
        filesAndFolders += c8_1;
        dr[StringTable.Get(1015256031)] = c8_1;
        dr[StringTable.Get(1015280933)] = c9_1;
        dr[StringTable.Get(1015280131)] = c10_1;
        MainForm.SetRecycleCount(c9_1); MainForm.SetQueuedCount(c10_1);
        // Cookie counts are taken raw from the scanners and not adjusted. Their floor and ceiling
        // cells are written as 0.
        var c8_2 = ChromeCookieScanner == null ? 0 : ChromeCookieScanner.Count;
        cookies += c8_2;
        dr[StringTable.Get(1015256014)] = c8_2;
        dr[StringTable.Get(1015281113)] = 0;
        dr[StringTable.Get(1015280183)] = 0;
        // Zeroing the cookie floor and ceiling slots makes ApplyKeepRule and ApplyKeepRuleToSize
        // take their zero-floor branch for cookie categories, which returns a tenth.
        MainForm.SetChromeCookieCount(0); MainForm.SetExcludedCount(0);
        var c7_1 = FirefoxCookieScanner == null ? 0 : FirefoxCookieScanner.Count;
        cookies += c7_1;
        dr[StringTable.Get(1015256033)] = c7_1;
        dr[StringTable.Get(1015281137)] = 0;
        dr[StringTable.Get(1015280175)] = 0;
        MainForm.SetFirefoxCookieCount(0); MainForm.SetWarningCount(0);
        var c6_1 = EdgeCookieScanner == null ? 0 : EdgeCookieScanner.Count;
        cookies += c6_1;
        dr[StringTable.Get(1015255963)] = c6_1;
        dr[StringTable.Get(1015281128)] = 0;
        dr[StringTable.Get(1015280326)] = 0;
        MainForm.SetEdgeCookieCount(0); MainForm.SetErrorCount(0);
        // The summary row is added only after every cell is set, and then the table is handed to
        // Mutual.EncryptFile at the errors path.
        dsTemp.Rows.Add(dr);
        Mutual.EncryptFile(dsTemp, Mutual.XmlFileErrorsPath);
        // The second table lists each file item with a category label, its description and its
        // size in bytes. It holds every item, not the adjusted counts.
        dsTemp = new DataTable(StringTable.Get(1015255950));
        dsTemp.Columns.Add(StringTable.Get(1015280367));
        dsTemp.Columns.Add(StringTable.Get(1015280382));
        dsTemp.Columns.Add(StringTable.Get(1015255969), typeof(long));
        var exists = RecycleBinScanner != null;
        if (exists)
        {
            // The recycle-bin scanner yields FileItem values, whose Size is cast to long. The
            // other file scanners yield IItem values and use Size.SizeInBytes.
            foreach (FileItem item in RecycleBinScanner.Items)
            {
                try
                {
                    dr = dsTemp.NewRow();
                    dr[StringTable.Get(1015280367)] = StringTable.Get(1015280281);
                    dr[StringTable.Get(1015280382)] = item.Description;
                    dr[StringTable.Get(1015255969)] = Convert.ToInt64((long)item.Size);
                    dsTemp.Rows.Add(dr);
                }
                catch (Exception ex)
                {
                    // A row that fails to build is written to the console and skipped, so one bad
                    // item does not stop the loop or the save.
                    Console.WriteLine(ex.Message);
                }
            }
        }
        {
            var exists2 = SystemTempScanner != null;
            if (exists2)
            {
                // Each block below repeats the same row layout for one scanner, with a different
                // StringTable label in the category column.
                foreach (IItem item in SystemTempScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280267);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            var exists3 = InternetTempScanner != null;
            if (exists3)
            {
                foreach (IItem item in InternetTempScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280315);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            var exists4 = SystemLogScanner != null;
            if (exists4)
            {
                foreach (IItem item in SystemLogScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280296);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            var exists5 = MemoryDumpScanner != null;
            if (exists5)
            {
                foreach (IItem item in MemoryDumpScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280478);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            var exists6 = ThumbCacheScanner != null;
            if (exists6)
            {
                foreach (IItem item in ThumbCacheScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280460);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            var exists7 = WindowsSearchScanner != null;
            if (exists7)
            {
                foreach (IItem item in WindowsSearchScanner.Items)
                {
                    try
                    {
                        dr = dsTemp.NewRow();
                        dr[StringTable.Get(1015280367)] = StringTable.Get(1015280508);
                        dr[StringTable.Get(1015280382)] = item.Description;
                        dr[StringTable.Get(1015255969)] = item.Size.SizeInBytes;
                        dsTemp.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            // Saved even when every scanner is null, in which case the table has columns but no
            // rows.
            Mutual.EncryptFile(dsTemp, Mutual.XmlFileErrorsDataPath);
            // The third table has five text columns for cookie rows: category label, id, host,
            // name and the path of the cookie database.
            dsTemp = new DataTable(StringTable.Get(1015255122));
            dsTemp.Columns.Add(StringTable.Get(1015280367));
            dsTemp.Columns.Add(StringTable.Get(1015280384));
            dsTemp.Columns.Add(StringTable.Get(1015280433));
            dsTemp.Columns.Add(StringTable.Get(1015280416));
            dsTemp.Columns.Add(StringTable.Get(1015280599));
            {
                var exists8 = ChromeCookieScanner != null;
                if (exists8)
                {
                    foreach (IItem item in ChromeCookieScanner.Items)
                    {
                        try
                        {
                            dr = dsTemp.NewRow();
                            // Chrome, Firefox and Edge items share the same row layout and differ
                            // only in the category label.
                            dr[StringTable.Get(1015280367)] = StringTable.Get(1015280492);
                            dr[StringTable.Get(1015280384)] = item.CookieId;
                            dr[StringTable.Get(1015280433)] = item.CookieHost;
                            dr[StringTable.Get(1015280416)] = item.CookieName;
                            dr[StringTable.Get(1015280599)] = item.CookieDatabasePath;
                            dsTemp.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                var exists9 = FirefoxCookieScanner != null;
                if (exists9)
                {
                    foreach (IItem item in FirefoxCookieScanner.Items)
                    {
                        try
                        {
                            dr = dsTemp.NewRow();
                            dr[StringTable.Get(1015280367)] = StringTable.Get(1015280590);
                            dr[StringTable.Get(1015280384)] = item.CookieId;
                            dr[StringTable.Get(1015280433)] = item.CookieHost;
                            dr[StringTable.Get(1015280416)] = item.CookieName;
                            dr[StringTable.Get(1015280599)] = item.CookieDatabasePath;
                            dsTemp.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                var exists10 = EdgeCookieScanner != null;
                if (exists10)
                {
                    foreach (IItem item in EdgeCookieScanner.Items)
                    {
                        try
                        {
                            dr = dsTemp.NewRow();
                            dr[StringTable.Get(1015280367)] = StringTable.Get(1015280609);
                            dr[StringTable.Get(1015280384)] = item.CookieId;
                            dr[StringTable.Get(1015280433)] = item.CookieHost;
                            dr[StringTable.Get(1015280416)] = item.CookieName;
                            dr[StringTable.Get(1015280599)] = item.CookieDatabasePath;
                            dsTemp.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
                // Written in every case, even with no cookie scanners, so the cookie data file
                // always reflects the latest scan.
                Mutual.EncryptFile(dsTemp, Mutual.XmlCookiesErrorsDataPath);
            }
        }
    }
    /// <summary>
    /// Writes the registry summary row and up to registryAll problem rows taken from RegistryTree.
    /// RegistryTree must already hold the bad keys, which RefreshScanState adds just before calling
    /// this. registryAll stays 0 when there are no bad keys.
    /// </summary>
    private void SaveRegistryReport(out int registryAll)
    {
        registryAll = 0;
        // With no bad keys, no table is built, and the stored registry floor and ceiling are not
        // touched.
        if (BadRegKeys.Count == 0)
        {
            Mutual.ClearAndSaveAsNoRegistryErrors();
        }
        else
        {
            var dsTemp = new DataTable(StringTable.Get(1015255109));
            dsTemp.Columns.Add(StringTable.Get(1015255878), typeof(DateTime));
            dsTemp.Columns.Add(StringTable.Get(1015255157), typeof(int));
            dsTemp.Columns.Add(StringTable.Get(1015280774), typeof(int));
            dsTemp.Columns.Add(StringTable.Get(1015280820), typeof(int));
            var dr = dsTemp.NewRow();
            dr[StringTable.Get(1015255878)] = DateTime.Now;
            var c1 = 0;
            var c2 = 0;
            // The keep rule is applied to ScannedFileCount, not to BadRegKeys.Count, and its floor
            // and ceiling go to the completed and aborted slots that GetMaxForScanner and
            // GetMinForScanner read for Registry.
            registryAll = ApplyKeepRuleBounded(ScannedFileCount, out c1, out c2, ScanCategory.Registry);
            dr[StringTable.Get(1015255157)] = registryAll;
            dr[StringTable.Get(1015280774)] = c1;
            dr[StringTable.Get(1015280820)] = c2;
            MainForm.SetCompletedCount(c1);
            MainForm.SetAbortedCount(c2);
            dsTemp.Rows.Add(dr); //only this row
            Mutual.EncryptFile(dsTemp, Mutual.XmlRegistryErrorsPath);
            // The detail table has five text columns: section name, problem text, base key, subkey
            // and value name.
            dsTemp = new DataTable(StringTable.Get(1015255143));
            dsTemp.Columns.Add(StringTable.Get(1015279828));
            dsTemp.Columns.Add(StringTable.Get(1015279814));
            dsTemp.Columns.Add(StringTable.Get(1015279856));
            dsTemp.Columns.Add(StringTable.Get(1015279842));
            dsTemp.Columns.Add(StringTable.Get(1015279853));
            // regErrorIndex counts problems across all sections, so the adjusted total caps the
            // whole listing, not each section.
            var regErrorIndex = 0;
            var toFind = registryAll;
            var limitReached = false;
            foreach (Brka reportSection in RegistryTree.Nodes)
            {
                foreach (Brka problem in reportSection.Nodes)
                {
                    regErrorIndex++;
                    // Example: with registryAll 3 and two sections of two problems each, both
                    // problems of the first section and one of the second are written, and the
                    // fourth trips the limit. With registryAll 0, the first problem trips it and
                    // no rows are written.
                    if (regErrorIndex > toFind)
                    {
                        limitReached = true;
                        break;
                    }
                    dr = dsTemp.NewRow();
                    dr[StringTable.Get(1015279828)] = reportSection.SectionName;
                    dr[StringTable.Get(1015279814)] = problem.Problem;
                    dr[StringTable.Get(1015279856)] = problem.baseRegKey;
                    dr[StringTable.Get(1015279842)] = problem.subRegKey;
                    dr[StringTable.Get(1015279853)] = problem.ValueName;
                    dsTemp.Rows.Add(dr);
                }
                // break only leaves the inner loop, so this flag carries the stop out to the
                // section loop.
                if (limitReached)
                {
                    break;
                }
            }
            // Saved even when the limit left the table empty.
            Mutual.EncryptFile(dsTemp, Mutual.XmlRegistryErrorsDataPath);
        }
    }
    /// <summary>
    /// Rebuilds the results page after a scan. A running clean sends the user home. A normal finish
    /// saves fresh reports and totals. A paused scan rebuilds totals from the saved summary file
    /// for categories whose scanners are null. The label, panel and sound state then depends on the
    /// registration flag and on whether anything was found.
    /// </summary>
    private void RefreshScanState()
    {
        SubscribeControlEvents();
        SubscribeLinkClicked();
        FontLabel.SetActive(false);
        // IsCleanRunning, held in a variable named userCancelled, switches to the home page and
        // skips all result handling.
        bool userCancelled = IsCleanRunning;
        if (userCancelled)
        {
            GetHost().SwitchPage(ActionKind.Home, null, null, false);
        }
        else
        {
            bool hasErrors;
            bool thereArefilesToDelete;
            int registryErrors = 0;
            int filesToDelete = 0;
            // The branch taken decides where the totals come from. Not paused means the live
            // scanners. Paused means the saved summary file.
            if (!IsPaused)
            {
                // Nodes are checked and added to RegistryTree before SaveRegistryReport runs,
                // because that method reads its problem rows from the tree.
                if (BadRegKeys.Count > 0)
                {
                    foreach (Brka item in BadRegKeys)
                    {
                        item.CheckState = CheckState.Checked;
                        RegistryTree.Nodes.Add(item);
                    }
                }
                int registrysToDelete = 0;
                int recycleCount = 0;
                int filesPreScan = 0;
                int filesAndFolders = 0;
                int cookiesCount = 0;
                SaveRegistryReport(out registrysToDelete);
                SaveCleanupReport(out recycleCount, out filesPreScan, out filesAndFolders, out cookiesCount);
                registryErrors = registrysToDelete;
                // Example: recycle 5, file totals 12 and 30, cookies 40 gives 87.
                filesToDelete = recycleCount + filesPreScan + filesAndFolders + cookiesCount;
                // Unregistered installs count only cookies as files to delete, so the adjusted
                // file counts do not reach filesToDelete.
                if (!SettingsStore.GetRegged())
                {
                    filesToDelete = cookiesCount;
                }
                thereArefilesToDelete = filesToDelete > 0;
                hasErrors = registryErrors > 0;
                // The scan time is recorded only on this branch, not for a paused scan.
                SettingsStore.SetLastScan(DateTime.Now);
            }
            else
            {
                // registryErrors is forced to 0 here, so hasErrors is always false after a paused
                // scan.
                int registryItemsToDelete = 0;
                int filesAndFolders2 = 0;
                int registrysToDelete2 = 0;
                int cookiesCount2 = 0;
                registryErrors = 0;
                // Each group reads the saved summary file only when that group's scanner, or any
                // one of its scanners, is null. When a scanner is present, the group adds 0, and
                // nothing is read from the live scanner on this path.
                bool userCancelled2 = RecycleBinScanner == null;
                if (userCancelled2)
                {
                    bool exists = File.Exists(Mutual.XmlFileErrorsPath);
                    if (exists)
                    {
                        registryItemsToDelete = ReadFileErrorsGroupOne();
                    }
                }
                bool userCancelled3 = SystemTempScanner == null || InternetTempScanner == null;
                if (userCancelled3)
                {
                    bool exists = File.Exists(Mutual.XmlFileErrorsPath);
                    if (exists)
                    {
                        filesAndFolders2 = ReadFileErrorsGroupTwo();
                    }
                }
                bool userCancelled4 = SystemLogScanner == null || MemoryDumpScanner == null || ThumbCacheScanner == null || WindowsSearchScanner == null;
                if (userCancelled4)
                {
                    bool exists = File.Exists(Mutual.XmlFileErrorsPath);
                    if (exists)
                    {
                        registrysToDelete2 = ReadFileErrorsGroupThree();
                    }
                }
                bool userCancelled5 = ChromeCookieScanner == null || FirefoxCookieScanner == null || EdgeCookieScanner == null;
                if (userCancelled5)
                {
                    bool exists = File.Exists(Mutual.XmlFileErrorsPath);
                    if (exists)
                    {
                        cookiesCount2 = ReadFileErrorsGroupFour();
                    }
                }
                // The four group values are added up in the order they were read, and the variable
                // names do not change that sum.
                filesToDelete = registryItemsToDelete + filesAndFolders2 + registrysToDelete2 + cookiesCount2;
                thereArefilesToDelete = filesToDelete > 0;
                hasErrors = registryErrors > 0;
            }
            UpdateStatusLabel(false);
            SummaryLabel.Visible = false;
            // Can be turned back on below for unregistered installs.
            FontLabel.Enabled = thereArefilesToDelete || hasErrors;
            SummaryLabel.Text = TextResources.YouHaveCompleteScan();
            MainTitleLabel.Visible = false;
            // Registry errors plus files to delete. For unregistered installs this is registry
            // errors plus cookies, since filesToDelete was narrowed above.
            int foundAndCookies = registryErrors + filesToDelete;
            bool userCancelled6 = !SettingsStore.GetRegged();
            if (userCancelled6)
            {
                CategoryTitleLabel.Text = TextResources.FoundHowMany();
                SubtitleLabel.Text = string.Format(StringTable.Get(1015282437), FormatSize(foundAndCookies));
                // On this path the status text shows the value ReadFileErrorsGroupFour returns,
                // formatted with FormatSize, rather than a count computed in this method.
                int userFloorValue = ReadFileErrorsGroupFour();
                StatusTextLabel.Text = FormatSize(userFloorValue);
                FontLabel.Enabled = true;
                MainTitleLabel.Visible = true;
            }
            else
            {
                CategoryTitleLabel.Text = string.Format(StringTable.Get(1015278010), TextResources.SystemAnalyzed(), string.Format(TextResources.ProblemsWereFoundFormat(), FormatSize(foundAndCookies)));
                int userFloorValue2 = ReadFileErrorsGroupFour();
                ActionLabelA.Text = FormatSize(userFloorValue2);
                SubtitleLabel.Visible = false;
                MainTitleLabel.Visible = false;
                DetailPanelI.Visible = false;
                ProgressPanelC.Visible = false;
                ProgressPanelD.Visible = false;
                ProgressPanelE.Visible = false;
                ProgressPanelF.Visible = false;
                DetailPanelJ.Visible = false;
            }
            // Chained assignment: all four controls become visible only when registered.
            CategoryTitleLabel.Visible = SummaryPanel.Visible = DetailPanelC.Visible = DetailPanelA.Visible = SettingsStore.GetRegged();
            ProgressPanelB.Visible = true;
            LinkHintLabel.Visible = hasErrors || thereArefilesToDelete;
            // Unregistered installs refresh only the cookie section. Registered installs refresh
            // all five.
            if (!SettingsStore.GetRegged())
            {
                UpdateSectionProgress(true, CleanCategory.Cookies);
            }
            else
            {
                UpdateSectionProgress(true, CleanCategory.System);
                UpdateSectionProgress(true, CleanCategory.Temporary);
                UpdateSectionProgress(true, CleanCategory.Caches);
                UpdateSectionProgress(true, CleanCategory.Blue);
                UpdateSectionProgress(true, CleanCategory.Cookies);
            }
            // All five conditions must hold. The setting must be on, something must be found, the
            // scan must not be paused, Mutual.MyCultureInfo must equal the StringTable entry, and
            // IsFinished must be false.
            bool playSound = SettingsStore.GetPlaySound() && (hasErrors || thereArefilesToDelete) && !IsPaused && Mutual.MyCultureInfo() == StringTable.Get(1015255720) && !IsFinished;
            if (playSound)
            {
                // Play starts the sound asynchronously, so the page update goes on while it plays.
                var player = new SoundPlayer(ImageResources.ScanCompleteSound());
                player.Play();
            }
            // For an unregistered install with cookies to remove, this turns TimeLabel into a
            // details link.
            if (!SettingsStore.GetRegged() && thereArefilesToDelete)
            {
                ShowDetailsLink();
            }
            // When an unregistered scan finds nothing, the click handler is removed and TimeLabel
            // shows plain bold text, so clicking it does nothing. Otherwise license dialogs appear
            // only if IsFinished or ConfirmResult is true.
            if (!SettingsStore.GetRegged() && foundAndCookies == 0)
            {
                TimeLabel.Click -= OnPrimaryButtonClick;
                SizeLabelC.Visible = true;
                TimeLabel.Font = new Font(StringTable.Get(1015268514), 10.25f, FontStyle.Bold);
                TimeLabel.Text = TextResources.NothingFound();
                SubtitleLabel.Visible = false;
            }
            else
            {
                // ConfirmResult is compared with true, so a null value counts as false.
                bool showLicense = IsFinished || ConfirmResult == true;
                if (showLicense)
                {
                    ShowLicenseDialogs();
                }
            }
        }
    }
    /// <summary>
    /// Makes TimeLabel look like a link with bold underlined text and wires it to
    /// OnPrimaryButtonClick.
    /// </summary>
    private void ShowDetailsLink()
    {
        // The handler is removed before it is added, so calling this more than once still leaves
        // exactly one subscription.
        TimeLabel.Click -= OnPrimaryButtonClick;
        SizeLabelC.Visible = false;
        TimeLabel.Font = new Font(StringTable.Get(1015268514), 10.25f, FontStyle.Bold | FontStyle.Underline);
        TimeLabel.Text = TextResources.ShowDetails();
        TimeLabel.Click += OnPrimaryButtonClick;
        SubtitleLabel.Visible = true;
    }
    /// <summary>
    /// If a scan or clean thread is still running, stops both, and no dialog is shown. Otherwise it
    /// brings the host to the front and shows the license dialogs.
    /// </summary>
    private void OnPrimaryButtonClick(object sender, EventArgs e)
    {
        // && binds tighter than ||, so this reads: scan thread alive, or clean thread alive. A
        // null thread counts as not running.
        if (ScanThread != null && ScanThread.IsAlive || CleanThread != null && CleanThread.IsAlive)
        {
            StopRegistryScanThread();
            StopFileScanThread();
        }
        else
        {
            // TopMost is set only when a host is bound. The license dialogs are shown either way.
            if (GetHost() != null)
            {
                GetHost().TopMost = true;
            }
            ShowLicenseDialogs();
        }
    }
    /// <summary>
    /// Formats the count with the format string stored under that StringTable key.
    /// </summary>
    private string FormatSize(int sizeInIntToTransform)
    {
        var answer = string.Format(StringTable.Get(1015255067), sizeInIntToTransform);
        return answer;
    }
    /// <summary>
    /// Returns a tenth of the value, rounded with Math.Round, which rounds midpoints to the even
    /// neighbour. For example, 45 gives 4.5 and becomes 4, while 55 gives 5.5 and becomes 6.
    /// </summary>
    private int TenthOfInt(int aboveFigureInByte)
    {
        var answer = aboveFigureInByte = (int)Math.Round(aboveFigureInByte * .1);
        return answer;
    }
    /// <summary>
    /// Same rounding as TenthOfInt, done on long values.
    /// </summary>
    private long TenthOfLong(long aboveFigureInLong)
    {
        var aboveInt = aboveFigureInLong = (long)Math.Round(aboveFigureInLong * .1);
        return aboveInt;
    }
    /// <summary>
    /// Applies the keep rule to a count for a display mode without updating the stored floor and
    /// ceiling. It reads them through GetMinForRule and GetMaxForRule, which map to the same
    /// MainForm slots as the scanner getters. Registered installs get the count unchanged.
    /// </summary>
    private int ApplyKeepRule(int aboveFigureInByte, DisplayMode whichScan)
    {
        bool userCancelled = !SettingsStore.GetRegged();
        if (userCancelled)
        {
            int cleanableLowerFloor = GetMinForRule(whichScan);
            int cleanableUpperFloor = GetMaxForRule(whichScan);
            // If either stored value is 0 (never set, or zeroed for cookies), the result is a
            // tenth of the count. For example, 250 gives 25.
            bool aboveMax = cleanableLowerFloor == 0 || cleanableUpperFloor == 0;
            if (aboveMax)
            {
                return (int)Math.Round(aboveFigureInByte * .1);
            }
            // Strictly between floor and ceiling, the result is the amount above the floor. With
            // floor 225 and ceiling 250, 240 gives 15.
            bool isNormal = aboveFigureInByte > cleanableLowerFloor && aboveFigureInByte < cleanableUpperFloor;
            if (isNormal)
            {
                return aboveFigureInByte - cleanableLowerFloor;
            }
            // Above both values, the result is a tenth. With floor 225 and ceiling 250, 260 gives
            // 26.
            bool isAbnormalHigh = aboveFigureInByte > cleanableLowerFloor && aboveFigureInByte > cleanableUpperFloor;
            if (isAbnormalHigh)
            {
                return (int)Math.Round(aboveFigureInByte * .1);
            }
            // At or below the floor, the result is 0. With floor 225, 200 and 225 both give 0.
            bool isAbnormalLow = aboveFigureInByte <= cleanableLowerFloor;
            if (isAbnormalLow)
            {
                return 0;
            }
            // Equal to the ceiling, the result is a tenth of the ceiling. The branches above
            // already cover every other unregistered case when both values are non-zero.
            bool isBoundaryHigh = aboveFigureInByte == cleanableUpperFloor;
            if (isBoundaryHigh)
            {
                return (int)Math.Round(cleanableUpperFloor * 0.10);
            }
        }
        // Reached only when registered, because every unregistered case returns inside the block.
        return aboveFigureInByte;
    }
    /// <summary>
    /// Like ApplyKeepRule, but the out values carry the floor and ceiling back to the caller, which
    /// stores them on MainForm. When the rule resets them, the next scan is judged against the new
    /// values. If registered, it returns the count unchanged and the outs echo the stored values,
    /// so storing them again changes nothing.
    /// </summary>
    private static int ApplyKeepRuleBounded(int fullReportInByte, out int userFloorValue, out int userCeilingValue, ScanCategory whichScan)
    {
        // userFloorValue is filled from GetMaxForScanner and userCeilingValue from
        // GetMinForScanner. Within this method, floor is the lower bound and ceiling the upper
        // one.
        userFloorValue = GetMaxForScanner(whichScan);
        userCeilingValue = GetMinForScanner(whichScan);
        bool userCancelled = !SettingsStore.GetRegged();
        if (userCancelled)
        {
            // First-run or zeroed case. Example: count 250 sets floor 225 and ceiling 250 and
            // returns 25. Count 25 returns Math.Round(2.5), which is 2, and sets floor 23. Count 0
            // leaves both at 0, so the next call lands here again.
            bool exists = userFloorValue == 0 || userCeilingValue == 0;
            if (exists)
            {
                userFloorValue = fullReportInByte - (int)Math.Round(fullReportInByte * 0.1);
                userCeilingValue = fullReportInByte;
                return (int)Math.Round(fullReportInByte * 0.1);
            }
            // The stored bounds are kept. With floor 225 and ceiling 250, a count of 240 returns
            // 15.
            bool isNormal = fullReportInByte > userFloorValue && fullReportInByte < userCeilingValue;
            if (isNormal)
            {
                return fullReportInByte - userFloorValue;
            }
            // A count above both bounds resets them from that count. For example, 260 sets floor
            // 234 and ceiling 260 and returns 26.
            bool isAbnormalHigh = fullReportInByte > userFloorValue && fullReportInByte > userCeilingValue;
            if (isAbnormalHigh)
            {
                userFloorValue = fullReportInByte - (int)Math.Round(fullReportInByte * 0.1);
                userCeilingValue = fullReportInByte;
                return (int)Math.Round(fullReportInByte * 0.1);
            }
            // Bounds are kept and nothing is reported. Example: count 3 on a first run sets floor
            // and ceiling to 3 (a tenth rounds to 0). The next scan, again with 3, returns 0 here.
            bool isAbnormalLow = fullReportInByte <= userFloorValue;
            if (isAbnormalLow)
            {
                return 0;
            }
            // A count equal to the ceiling returns a tenth of it and keeps the bounds. With all
            // other unregistered cases covered above, this is the last one.
            bool isBoundaryHigh = fullReportInByte == userCeilingValue;
            if (isBoundaryHigh)
            {
                return (int)Math.Round(userCeilingValue * 0.10);
            }
        }
        // Reached only when registered.
        return fullReportInByte;
    }
    /// <summary>
    /// Maps a display mode to the MainForm slot that ApplyKeepRuleBounded uses as that category's
    /// ceiling. Unlisted modes return 0, which sends the keep rule to its tenth branch.
    /// </summary>
    private static int GetMaxForRule(DisplayMode rule)
    {
        switch (rule)
        {
            case DisplayMode.Registry:
                return MainForm.GetAbortedCount();
            case DisplayMode.InternetTemp:
                return MainForm.GetSkippedCount();
            case DisplayMode.SystemTemp:
                return MainForm.GetPendingCleanCount();
            case DisplayMode.MemoryDump:
                return MainForm.GetElapsedSeconds();
            case DisplayMode.ThumbCache:
                return MainForm.GetRetryCount();
            case DisplayMode.SystemLog:
                return MainForm.GetFailedCount();
            case DisplayMode.WindowsSearch:
                return MainForm.GetQueuedCount();
            case DisplayMode.RecycleBin:
                return MainForm.GetLastScanCount();
            case DisplayMode.ChromeCookies:
                return MainForm.GetExcludedCount();
            case DisplayMode.FirefoxCookies:
                return MainForm.GetWarningCount();
            case DisplayMode.EdgeCookies:
                return MainForm.GetErrorCount();
            default:
                return 0;
        }
    }
    /// <summary>
    /// Maps a display mode to the MainForm slot used as that category's floor. It must stay paired
    /// with GetMaxForScanner, which writes to the same slots by ScanCategory.
    /// </summary>
    private static int GetMinForRule(DisplayMode rule)
    {
        switch (rule)
        {
            case DisplayMode.Registry:
                return MainForm.GetCompletedCount();
            case DisplayMode.InternetTemp:
                return MainForm.GetSysLogCount();
            case DisplayMode.SystemTemp:
                return MainForm.GetInternetTempCount();
            case DisplayMode.MemoryDump:
                return MainForm.GetThumbCacheCount();
            case DisplayMode.ThumbCache:
                return MainForm.GetWinSearchCount();
            case DisplayMode.SystemLog:
                return MainForm.GetMemoryDumpCount();
            case DisplayMode.WindowsSearch:
                return MainForm.GetRecycleCount();
            case DisplayMode.RecycleBin:
                return MainForm.GetSysTempCount();
            case DisplayMode.ChromeCookies:
                return MainForm.GetChromeCookieCount();
            case DisplayMode.FirefoxCookies:
                return MainForm.GetFirefoxCookieCount();
            case DisplayMode.EdgeCookies:
                return MainForm.GetEdgeCookieCount();
            default:
                return 0;
        }
    }
    /// <summary>
    /// Returns the stored floor for a scan category. The setter called after each
    /// ApplyKeepRuleBounded call in SaveCleanupReport and SaveRegistryReport must write the same
    /// slot this reads, or the bounds would not carry over between scans.
    /// </summary>
    private static int GetMaxForScanner(ScanCategory category)
    {
        switch (category)
        {
            case ScanCategory.Registry:
                return MainForm.GetCompletedCount();
            case ScanCategory.RecycleBin:
                return MainForm.GetSysTempCount();
            case ScanCategory.SystemTemp:
                return MainForm.GetInternetTempCount();
            case ScanCategory.InternetTemp:
                return MainForm.GetSysLogCount();
            case ScanCategory.MemoryDump:
                return MainForm.GetThumbCacheCount();
            case ScanCategory.ThumbCache:
                return MainForm.GetWinSearchCount();
            case ScanCategory.SystemLog:
                return MainForm.GetMemoryDumpCount();
            case ScanCategory.WindowsSearch:
                return MainForm.GetRecycleCount();
            case ScanCategory.ChromeCookies:
                return MainForm.GetChromeCookieCount();
            case ScanCategory.FirefoxCookies:
                return MainForm.GetFirefoxCookieCount();
            case ScanCategory.EdgeCookies:
                return MainForm.GetEdgeCookieCount();
            default:
                return 0;
        }
    }
    /// <summary>
    /// Returns the stored ceiling for a scan category. Unlisted categories return 0, which makes
    /// the keep rule take its first-run branch.
    /// </summary>
    private static int GetMinForScanner(ScanCategory category)
    {
        switch (category)
        {
            case ScanCategory.Registry:
                return MainForm.GetAbortedCount();
            case ScanCategory.RecycleBin:
                return MainForm.GetLastScanCount();
            case ScanCategory.SystemTemp:
                return MainForm.GetPendingCleanCount();
            case ScanCategory.InternetTemp:
                return MainForm.GetSkippedCount();
            case ScanCategory.MemoryDump:
                return MainForm.GetElapsedSeconds();
            case ScanCategory.ThumbCache:
                return MainForm.GetRetryCount();
            case ScanCategory.SystemLog:
                return MainForm.GetFailedCount();
            case ScanCategory.WindowsSearch:
                return MainForm.GetQueuedCount();
            case ScanCategory.ChromeCookies:
                return MainForm.GetExcludedCount();
            case ScanCategory.FirefoxCookies:
                return MainForm.GetWarningCount();
            case ScanCategory.EdgeCookies:
                return MainForm.GetErrorCount();
            default:
                return 0;
        }
    }
    /// <summary>
    /// Size version of the keep rule. The item count picks the branch against the stored floor and
    /// ceiling. Every non-zero branch returns a tenth of the size, rounded (for example, 1,000,000
    /// bytes becomes 100,000). A count at or below the floor returns a zero size. Registered
    /// installs get the size unchanged.
    /// </summary>
    private DuplicateScan.Size ApplyKeepRuleToSize(int itemCount, DuplicateScan.Size size, DisplayMode rule)
    {
        bool notRegistered = !SettingsStore.GetRegged();
        if (notRegistered)
        {
            int lowerFloor = GetMinForRule(rule);
            int upperFloor = GetMaxForRule(rule);
            // Cookie modes always land here, because SaveCleanupReport stores 0 for their floor
            // and ceiling.
            bool noFloors = lowerFloor == 0 || upperFloor == 0;
            if (noFloors)
            {
                return new DuplicateScan.Size((long)Math.Round((long)size * 0.1));
            }
            // Unlike the count rules, the in-range case does not subtract the floor. The size is
            // cut to a tenth, the same as in the high cases.
            bool isNormal = itemCount > lowerFloor && itemCount < upperFloor;
            if (isNormal)
            {
                return new DuplicateScan.Size((long)Math.Round((long)size * 0.1));
            }
            bool isAbnormalHigh = itemCount > lowerFloor && itemCount > upperFloor;
            if (isAbnormalHigh)
            {
                return new DuplicateScan.Size((long)Math.Round((long)size * 0.1));
            }
            // A count at or below the floor removes the whole size.
            bool isAbnormalLow = itemCount <= lowerFloor;
            if (isAbnormalLow)
            {
                return new DuplicateScan.Size(0L);
            }
            bool isBoundaryHigh = itemCount == upperFloor;
            if (isBoundaryHigh)
            {
                return new DuplicateScan.Size((long)Math.Round((long)size * 0.1));
            }
        }
        // Reached only when registered, since the branches above cover every unregistered case.
        return size;
    }
    /// <summary>
    /// Paired with UnsubscribeLinkClicked. Each call adds one more handler to the link.
    /// </summary>
    private void SubscribeLinkClicked()
    {
        HelpLinkLabel.LinkClicked += OnShowSettingsClick;
    }
    private void UnsubscribeLinkClicked()
    {
        HelpLinkLabel.LinkClicked -= OnShowSettingsClick;
    }
    /// <summary>
    /// Returns the MainForm stored by Bind, which is null until Bind has run.
    /// </summary>
    private MainForm GetHost()
    {
        return Host;
    }
    /// <summary>
    /// Wires the panel to its host. The result view gets the host first, then Host is stored,
    /// because GetHost and SubscribeControlEvents below both read Host. The scanner references are
    /// copied once, so this panel sees whatever scanner objects the host held at that moment.
    /// </summary>
    public void Bind(MainForm host)
    {
        ResultPanelView.HostForm = host;
        Host = host;
        InternetTempScanner = GetHost().InternetTempScanner;
        ThumbCacheScanner = GetHost().ThumbCacheScanner;
        SystemTempScanner = GetHost().SystemTempScanner;
        MemoryDumpScanner = GetHost().MemoryDumpScanner;
        SystemLogScanner = GetHost().SystemLogScanner;
        WindowsSearchScanner = GetHost().WinSearchScanner;
        RecycleBinScanner = GetHost().RecycleBinScanner;
        ChromeCookieScanner = GetHost().ChromeCookieScanner;
        FirefoxCookieScanner = GetHost().FirefoxCookieScanner;
        EdgeCookieScanner = GetHost().EdgeCookieScanner;
        // HandleReset runs after the scanner fields are set, and control events are wired last.
        HandleReset();
        SubscribeControlEvents();
    }
    /// <summary>
    /// Hooks the host's navigation handlers to child controls looked up by the names stored under
    /// those StringTable keys. The string indexer on Controls returns null for a missing name, and
    /// the NullReferenceException that follows is swallowed. The handlers after the failing line
    /// are then not hooked.
    /// </summary>
    private void SubscribeControlEvents()
    {
        try
        {
            Controls[StringTable.Get(1015278796)].Click += Host.OnHomeClick;
            Controls[StringTable.Get(1015278843)].Click += Host.OnScanClick;
            Controls[StringTable.Get(1015278818)].Click += Host.OnDefragClick;
            Controls[StringTable.Get(1015278825)].Click += Host.OnBackupClick;
            Controls[StringTable.Get(1015278736)].Click += Host.OnSettingsClick;
            Controls[StringTable.Get(1015278751)].Click += Host.OnRegisterClick;
            // Only the last control gets the hand cursor.
            Controls[StringTable.Get(1015278751)].Cursor = Cursors.Hand;
        }
        catch
        {
        }
    }
    /// <summary>
    /// Undoes SubscribeControlEvents in the same order, with the same swallowed exception if a
    /// control is missing, and restores the default cursor.
    /// </summary>
    private void UnsubscribeControlEvents()
    {
        try
        {
            Controls[StringTable.Get(1015278796)].Click -= Host.OnHomeClick;
            Controls[StringTable.Get(1015278843)].Click -= Host.OnScanClick;
            Controls[StringTable.Get(1015278818)].Click -= Host.OnDefragClick;
            Controls[StringTable.Get(1015278825)].Click -= Host.OnBackupClick;
            Controls[StringTable.Get(1015278736)].Click -= Host.OnSettingsClick;
            Controls[StringTable.Get(1015278751)].Click -= Host.OnRegisterClick;
            Controls[StringTable.Get(1015278751)].Cursor = Cursors.Default;
        }
        catch
        {
        }
    }
    /// <summary>
    /// Hands the mouse-down event to the host's title-bar handler. The host must be bound, or
    /// GetHost returns null.
    /// </summary>
    private void OnPanelMouseDown(object sender, MouseEventArgs e)
    {
        GetHost().OnTitleBarMouseDown(e);
    }
}
