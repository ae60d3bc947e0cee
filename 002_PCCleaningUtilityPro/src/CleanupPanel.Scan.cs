/*
 * Runs a scan and feeds what it finds into the panel's labels, progress bar and registry result
 * tree. RunScan chooses work from the SettingsStore flags. When GetRegged is false it runs only
 * the cookie scanners. Otherwise it runs the registry sections one at a time through RunSection,
 * in three timed groups, and then the file and cookie scanners. Section callbacks go to
 * SetCurrentItem, which counts visited items, and to AddRegistryProblem, which checks an entry and
 * attaches it to the node of the section held in SharedState. Scanner events go through
 * OnScanStarted and OnItemFound, which marshal onto the labels' thread, where UpdateCounters turns
 * each scanner's Count into per-row and overall totals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Papirkurv;

public sealed partial class CleanupPanel : UserControl
{
    #region Functions

    /// <summary>
    /// Drives one full scan from start to end and takes an unused state argument, a shape that fits
    /// a thread or thread-pool callback. Work runs in a fixed order: registry sections first, then
    /// the file scanners, then the cookie scanners. Timing, item counts and the problem total are
    /// logged in the finally block, so they are written even when the scan is aborted.
    /// </summary>
    private void RunScan(object state)
    {
        FontLabel.SetActive(true);

        Thread.Sleep(100);
        // A failure to save the last-scan time is swallowed, so it can never stop the scan from
        // starting.
        try
        {
            SettingsStore.SetLastScan(DateTime.Now);
        }
        catch (Exception)
        {
            // ignored
        }
        // This is the start time for the total duration logged in the finally block. That total
        // includes any padding added by WaitForCountdown.
        var tsa = DateTime.Now;
        // A registry group that finishes sooner than this is padded up to it. For example, a group
        // that takes 4.7 s truncates to 4, so WaitForCountdown is asked for 11 more seconds.
        const int MinimumGroupSeconds = 15;
        List<string> scannedPaths;
        // Tells the runtime host that an abort or unhandled exception from here on may affect
        // other work in the application domain. EndCriticalRegion below closes the region.
        Thread.BeginCriticalRegion();

        try
        {
            GetHost().WriteLogMessage(TextResources.ScanStartedText() + DateTime.Now.ToString());

            // Without registration, only the cookie scanners are queued. Neither the registry
            // sections nor the file scanners run.
            if (!SettingsStore.GetRegged())
            {
                if (SettingsStore.GetCookiesChrome() || SettingsStore.GetCookiesFirefox() || SettingsStore.GetCookiesEdgeIe())
                {
                    if (SettingsStore.GetCookiesChrome())
                    {
                        ActiveScanners.Add(ChromeCookieScanner);
                    }

                    if (SettingsStore.GetCookiesFirefox())
                    {
                        ActiveScanners.Add(FirefoxCookieScanner);
                    }
                    if (SettingsStore.GetCookiesEdgeIe())
                    {
                        ActiveScanners.Add(EdgeCookieScanner);
                    }
                }

                // Every queued scanner is reset before any of them is analysed, so no reset
                // happens between two analyses in this run.
                foreach (var s in ActiveScanners)
                {
                    s.Reset();
                }

                // Each scanner gets a new BackgroundWorker, and ScanWorker keeps only the latest
                // one. Handlers are removed before they are added, which keeps a scanner from
                // being subscribed twice when scans repeat; removing a handler that was never
                // added has no effect on a C# event.
                foreach (var scanner in ActiveScanners)
                {
                    ScanWorker = new BackgroundWorker();

                    scanner.Found -= OnItemFound;
                    scanner.ScanStarted -= OnScanStarted;
                    scanner.Found += OnItemFound;
                    scanner.ScanStarted += OnScanStarted;
                    scanner.Analyse(ScanWorker, null);
                }
            }
            else
            {
                // This is true when at least one registry section is enabled. When it is false,
                // the section groups, their progress steps and the System category count update
                // are all skipped.
                var sections = SettingsStore.GetVirtualDevices() || SettingsStore.GetSystemFonts() || SettingsStore.GetSystemHelp()
                               || SettingsStore.GetControlScan() || SettingsStore.GetInstallationStrings() || SettingsStore.GetHistoryStart()
                               || SettingsStore.GetUserScan() || SettingsStore.GetSystemSoft() || SettingsStore.GetStartupEnt() || SettingsStore.GetMru();

                if (sections)
                {
                    var firstGroup = SettingsStore.GetVirtualDevices() || SettingsStore.GetSystemFonts() || SettingsStore.GetSystemHelp();
                    if (firstGroup)
                    {
                        var groupStarted = DateTime.Now;
                        // Each group starts with a new list, so the countdown display only cycles
                        // through paths scanned by that group.
                        scannedPaths = new List<string>();

                        // Progress advances once per section slot, whether or not that section is
                        // enabled. This gives three steps here, one in the second group and six in
                        // the third, so ten in total when every group runs. UpdateSectionProgress
                        // ignores any step that would go past the bar's Maximum.
                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetVirtualDevices())
                        {
                            // SectionCount counts only the sections that actually run.
                            BadRegKeys.SectionCount++;

                            var section = new CacheSection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            // Visited items go to SetCurrentItem, which counts and displays them.
                            // Problems go to AddRegistryProblem, which decides whether they are
                            // recorded.
                            section.AddItemVisited(new CacheSection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new CacheSection.ProblemFoundHandler(AddRegistryProblem));
                            // RunSection blocks until the section's thread has ended, so
                            // ScannedPaths is complete when it is read on the next line.
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetSystemFonts())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new HistorySection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddItemVisited(new HistorySection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new HistorySection.ProblemFoundHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetSystemHelp())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new StartupValueScanner();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddValueScanned(new StartupValueScanner.ValueScannedHandler(SetCurrentItem));
                            section.AddSuspiciousValue(new StartupValueScanner.SuspiciousValueHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        // The elapsed time is truncated to whole seconds, so a group taking 14.9 s
                        // counts as 14 and is padded by 1 second.
                        var elapsed = DateTime.Now.Subtract(groupStarted);

                        var elapsedSeconds = (int)elapsed.TotalSeconds;

                        if (elapsedSeconds < MinimumGroupSeconds)
                        {
                            WaitForCountdown(MinimumGroupSeconds - elapsedSeconds, scannedPaths);
                        }
                    }

                    if (SettingsStore.GetControlScan())
                    {
                        var groupStarted = DateTime.Now;
                        scannedPaths = new List<string>();

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetControlScan())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new DownloadSection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddItemVisited(new DownloadSection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new DownloadSection.ProblemFoundHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        var elapsed = DateTime.Now.Subtract(groupStarted);

                        var elapsedSeconds = (int)elapsed.TotalSeconds;

                        if (elapsedSeconds < MinimumGroupSeconds)
                        {
                            WaitForCountdown(MinimumGroupSeconds - elapsedSeconds, scannedPaths);
                        }
                    }

                    // The third group covers six settings, each with its own progress step and
                    // section.
                    var thirdGroup = SettingsStore.GetInstallationStrings() || SettingsStore.GetHistoryStart() || SettingsStore.GetUserScan()
                                     || SettingsStore.GetSystemSoft() || SettingsStore.GetStartupEnt() || SettingsStore.GetMru();
                    if (thirdGroup)
                    {
                        var groupStarted = DateTime.Now;
                        scannedPaths = new List<string>();

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetInstallationStrings())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new TempFilesSection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddItemVisited(new TempFilesSection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new TempFilesSection.ProblemFoundHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetHistoryStart())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new RegistryStartupScanner();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddFoundHandler(new RegistryStartupScanner.StartupEntryHandler(SetCurrentItem));
                            section.AddSuspiciousHandler(new RegistryStartupScanner.SuspiciousEntryHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetUserScan())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new RegistryTreeScanner();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddKeyVisited(new RegistryTreeScanner.KeyVisitedHandler(SetCurrentItem));
                            section.AddSuspiciousEntry(new RegistryTreeScanner.SuspiciousEntryHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetSystemSoft())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new UninstallKeyScanner();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddKeyScanned(new UninstallKeyScanner.KeyScannedHandler(SetCurrentItem));
                            section.AddSuspiciousKey(new UninstallKeyScanner.SuspiciousKeyHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetStartupEnt())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new ThumbnailSection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddItemVisited(new ThumbnailSection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new ThumbnailSection.ProblemFoundHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        AdvanceProgress(CleanCategory.System);

                        if (SettingsStore.GetMru())
                        {
                            BadRegKeys.SectionCount++;

                            var section = new DumpSection();
                            section.SetHost(GetHost());
                            section.SetExclusionList(SettingsStore.GetExclusionList());
                            section.SetScanRemovableMedia(SettingsStore.GetScanRemovableMedia());
                            section.AddItemVisited(new DumpSection.ItemVisitedHandler(SetCurrentItem));
                            section.AddProblemFound(new DumpSection.ProblemFoundHandler(AddRegistryProblem));
                            RunSection(section);
                            scannedPaths.AddRange(section.ScannedPaths);
                        }

                        var elapsed = DateTime.Now.Subtract(groupStarted);

                        var elapsedSeconds = (int)elapsed.TotalSeconds;

                        if (elapsedSeconds < MinimumGroupSeconds)
                        {
                            WaitForCountdown(MinimumGroupSeconds - elapsedSeconds, scannedPaths);
                        }
                    }

                    // The System category count is refreshed once, after all three groups have
                    // finished.
                    UpdateCategoryCount(CleanCategory.System);
                }
                // The list is emptied before the file and cookie scanners are queued, so scanners
                // queued by an earlier run are not analysed again.
                ActiveScanners.Clear();

                var fileScanners = SettingsStore.GetRecycle() || SettingsStore.GetTemporaryFiles() || SettingsStore.GetTemporaryInternetFiles()
                                   || SettingsStore.GetWindowsLogFiles() || SettingsStore.GetMemoryDumps() || SettingsStore.GetMsSearch()
                                   || SettingsStore.GetThumbnailCaches();

                // Queue order sets the order of analysis: system temp, internet temp, logs, memory
                // dumps, search, thumbnails and recycle bin, then the cookie scanners.
                if (fileScanners)
                {
                    if (SettingsStore.GetTemporaryFiles() || SettingsStore.GetTemporaryInternetFiles())
                    {
                        if (SettingsStore.GetTemporaryFiles())
                        {
                            ActiveScanners.Add(SystemTempScanner);
                        }
                        if (SettingsStore.GetTemporaryInternetFiles())
                        {
                            ActiveScanners.Add(InternetTempScanner);
                        }
                    }

                    if (SettingsStore.GetWindowsLogFiles() || SettingsStore.GetMemoryDumps() || SettingsStore.GetMsSearch()
                        || SettingsStore.GetThumbnailCaches())
                    {
                        if (SettingsStore.GetWindowsLogFiles())
                        {
                            ActiveScanners.Add(SystemLogScanner);
                        }
                        if (SettingsStore.GetMemoryDumps())
                        {
                            ActiveScanners.Add(MemoryDumpScanner);
                        }
                        if (SettingsStore.GetMsSearch())
                        {
                            ActiveScanners.Add(WindowsSearchScanner);
                        }
                        if (SettingsStore.GetThumbnailCaches())
                        {
                            ActiveScanners.Add(ThumbCacheScanner);
                        }
                    }

                    if (SettingsStore.GetRecycle())
                    {
                        ActiveScanners.Add(RecycleBinScanner);
                    }
                }

                var cookieScanners = SettingsStore.GetCookiesChrome() || SettingsStore.GetCookiesFirefox() || SettingsStore.GetCookiesEdgeIe();

                if (cookieScanners)
                {
                    if (SettingsStore.GetCookiesChrome())
                    {
                        ActiveScanners.Add(ChromeCookieScanner);
                    }
                    if (SettingsStore.GetCookiesFirefox())
                    {
                        ActiveScanners.Add(FirefoxCookieScanner);
                    }
                    if (SettingsStore.GetCookiesEdgeIe())
                    {
                        ActiveScanners.Add(EdgeCookieScanner);
                    }
                }

                // All resets come before the first Analyse call, as in the unregistered branch.
                foreach (var c in ActiveScanners)
                {
                    c.Reset();
                }

                foreach (var scanner in ActiveScanners)
                {
                    ScanWorker = new BackgroundWorker();

                    scanner.Found -= OnItemFound;
                    scanner.ScanStarted -= OnScanStarted;
                    scanner.Found += OnItemFound;
                    scanner.ScanStarted += OnScanStarted;
                    scanner.Analyse(ScanWorker, null);
                }
            }
        }
        catch (ThreadAbortException)
        {
            // This handles an abort of the scanning thread. It stops the section thread and the
            // countdown worker if they are still running, then calls StartCleanup. The runtime
            // re-raises ThreadAbortException when this block ends, so the finally block still runs
            // but the code after it does not.
            GetHost().WriteLogLine(StringTable.ul(1015255052));
            if (CleanThread != null && CleanThread.IsAlive)
            {
                CleanThread.Abort();
            }

            if (CleanWorker.IsBusy)
            {
                CleanWorker.CancelAsync();
            }

            StartCleanup();

            GetHost().WriteLogLine(StringTable.ul(1015255080));
        }
        finally
        {
            // InstanceCounter is incremented by SetCurrentItem for every visited item. It becomes
            // the items-scanned figure in the log.
            BadRegKeys.ItemsScanned = InstanceCounter;

            var tse = DateTime.Now.Subtract(tsa);

            GetHost().WriteLogLine(string.Format(StringTable.ul(1015255263), tse.TotalSeconds));
            GetHost().WriteLogLine(string.Format(StringTable.ul(1015255265), BadRegKeys.Count));
            GetHost().WriteLogLine(string.Format(StringTable.ul(1015255169), BadRegKeys.ItemsScanned));
            GetHost().WriteLogLine(StringTable.ul(1015255200) + DateTime.Now.ToString());

            NotifyUiThread();

            //End scan
            CompleteProgress(CleanCategory.System);
        }

        // This line is reached only when no exception leaves the try block.
        Thread.EndCriticalRegion();
    }

    /// <summary>
    /// Blocks the caller for about the given number of seconds while the CleanWorker, given the
    /// seconds and the path list, shows paths. If CleanWorker is already busy it returns at once
    /// without waiting. While waiting it polls every 50 ms and calls Application.DoEvents, so
    /// messages queued for the calling thread keep being processed.
    /// </summary>
    private void WaitForCountdown(int seconds, List<string> items)
    {
        if (CleanWorker.IsBusy)
        {
            return;
        }

        CleanWorker.RunWorkerAsync(new List<object> {seconds, items});

        while (CleanWorker.IsBusy)
        {
            Application.DoEvents();

            Thread.Sleep(50);
        }
    }

    /// <summary>
    /// The worker body that cycles paths into SummaryLabel. Its argument must be the two-item list
    /// built by WaitForCountdown: the seconds as an int, then the paths as a List of strings. It
    /// returns at once when the list is empty.
    /// </summary>
    private void ShowRandomItems(object sender, DoWorkEventArgs e)
    {
        var childWorker = sender as BackgroundWorker;

        var args = e.Argument as List<object>;
        var seconds = (int) args[0];
        var items = args[1] as List<string>;
        var start = DateTime.Now;

        var random = new Random();

        if (items.Count == 0)
        {
            return;
        }

        // The loop uses the whole-seconds part of the elapsed time and keeps running while that is
        // at most the requested count. With seconds = 11 it stops once 12 whole seconds have
        // passed. Cancellation is checked on every 50 ms pass.
        while (seconds >= DateTime.Now.Subtract(start).Seconds)
        {
            if (childWorker.CancellationPending)
            {
                break;
            }

            // Random.Next excludes its upper bound, so the index always falls inside the list.
            var nextIndex = random.Next(0, items.Count);

            // BeginInvoke posts the text without waiting. Nothing is posted before the control's
            // handle exists, because such a call has no thread to run on.
            if (IsHandleCreated)
            {
                SummaryLabel.BeginInvoke(new MessageHandler(ShowStatusText), items[nextIndex]);
            }

            Thread.Sleep(50);
        }
    }

    private void ShowStatusText(string sts)
    {
        SummaryLabel.Visible = true;
        SummaryLabel.Text = sts;
    }

    /// <summary>
    /// Runs UpdateCounters synchronously on the thread that owns the labels, once for each Invoke
    /// below. Without registration it runs once per found item. With registration it runs six times
    /// per item, and each run recomputes every total.
    /// </summary>
    private void OnItemFound(object sender, DuplicateScan.FoundEventArgs e)
    {
        if (!SettingsStore.GetRegged())
        {
            if (IsHandleCreated)
            {
                ActionLabelA.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
            }
        }
        else
        {
            if (IsHandleCreated)
            {
                HintLabelA.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
                HintLabelB.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
                DetailTitleLabel.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
                HeadingLabelE.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
                DescriptionLabelB.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
                ActionLabelA.Invoke(new FileFoundHandler(UpdateCounters), sender, e);
            }
        }
    }

    /// <summary>
    /// Takes the scanner's name from its Tag; the name stays empty when the sender is not a
    /// Scanner. It then compares that name with the names of known scanners to reset the matching
    /// result row, synchronously on the UI thread, when that scanner starts.
    /// </summary>
    private void OnScanStarted(object sender)
    {
        var scanner = sender as DuplicateScan.Scanner;
        var scannerName = string.Empty;

        if (scanner != null)
        {
            scannerName = scanner.Tag as string;
        }

        if (!SettingsStore.GetRegged())
        {
            // The cookies row is reset only while CookiesRowReset is false and one of the three
            // cookie scanners is starting.
            var sft0 = !CookiesRowReset &&
                       (scannerName == StringTable.ul(1015279641) ||
                        scannerName == StringTable.ul(1015279629) ||
                        scannerName == StringTable.ul(1015279648));

            if (sft0)
            {
                this.Invoke(new Action(ClearStatusLabel));
            }
        }
        else
        {
            var sft1 = !TempFilesRowReset &&
                       (scannerName == StringTable.ul(1015280571) || scannerName == StringTable.ul(1015280519));

            if (sft1)
            {
                Invoke(new Action(ResetTempFilesRow));
            }

            var sft2 = !CachesRowReset &&
                       (scannerName == StringTable.ul(1015280552) || scannerName == StringTable.ul(1015279709) ||
                        scannerName == StringTable.ul(1015279729) || scannerName == StringTable.ul(1015279719));

            if (sft2)
            {
                Invoke(new Action(ResetCachesRow));
            }

            // The recycle bin row has no guard flag, so it is reset every time its scanner starts.
            var sft3 = scannerName == StringTable.ul(1015280533);

            if (sft3)
            {
                Invoke(new Action(ResetRecycleBinRow));
            }

            var sft4 = !CookiesRowReset &&
                       (scannerName == StringTable.ul(1015279641) || scannerName == StringTable.ul(1015279629) ||
                        scannerName == StringTable.ul(1015279648));

            if (sft4)
            {
                this.Invoke(new Action(MarkStatusCleared));
            }
        }
    }

    /// <summary>
    /// Runs on the labels' thread for each found item. It matches the sender's Tag against each
    /// scanner's name and reads that scanner's Count. ApplyKeepRule turns the Count into the
    /// displayed count. Each row then sums its scanners: temp files use ScanTally08 and
    /// ScanTally09, caches use ScanTally11 to ScanTally14, the recycle bin uses ScanTally16, and
    /// cookies use raw counts. The overall label adds these sums to what UpdateResultLabel returns.
    /// </summary>
    private void UpdateCounters(object sender, DuplicateScan.FoundEventArgs e)
    {
        var scanner = sender as DuplicateScan.Scanner;

        var scannerName = string.Empty;
        // The summary line shows the latest item's description and is hidden when that description
        // is null or empty.
        SummaryLabel.Text = e.Item.Description;
        SummaryLabel.Visible = !string.IsNullOrEmpty(e.Item.Description);

        if (scanner != null)
        {
            scannerName = scanner.Tag as string;
        }

        // Each block updates its tallies only when the scanner exists, its setting is on, and it
        // is the sender. Tallies of other scanners keep their last values.
        if (InternetTempScanner != null && SettingsStore.GetTemporaryInternetFiles() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015280571))
        {
            ScanTally01 = ((DuplicateScan.Scanner) InternetTempScanner).Count;
            ScanTally08 = ApplyKeepRule(ScanTally01, DisplayMode.InternetTemp);
        }

        if (SystemTempScanner != null && SettingsStore.GetTemporaryFiles() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015280519))
        {
            ScanTally02 = ((DuplicateScan.Scanner) SystemTempScanner).Count;
            ScanTally09 = ApplyKeepRule(ScanTally02, DisplayMode.SystemTemp);
        }

        if (
            (InternetTempScanner != null && SettingsStore.GetTemporaryInternetFiles() && !string.IsNullOrEmpty(scannerName) &&
             scannerName == StringTable.ul(1015280571))
            ||
            (SystemTempScanner != null && SettingsStore.GetTemporaryFiles() && !string.IsNullOrEmpty(scannerName) &&
             scannerName == StringTable.ul(1015280519)))
        {
            // ScanTally18 holds the previous temp-row total, so the size is recomputed only when
            // the total grows. For example, with ScanTally08 = 3 and ScanTally09 = 5 the total is
            // 8; if ScanTally18 was 6, HintLabelA is refreshed, and then 8 is stored.
            ErrorCount = ScanTally02 + ScanTally01;
            ScanTally10 = ScanTally08 + ScanTally09;

            if (ScanTally10 > ScanTally18)
            {
                HintLabelA.Text = ComputeSelectedSize().ToString();
            }

            ScanTally18 = ScanTally10;

            DetailTitleLabel.Text = ScanTally10 > 0 ? FormatSize(ScanTally10) : StringTable.ul(1015272740);
        }

        if (SystemLogScanner != null && SettingsStore.GetWindowsLogFiles() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015280552))
        {
            ScanTally03 = ((DuplicateScan.Scanner) SystemLogScanner).Count;
            ScanTally12 = ApplyKeepRule(ScanTally03, DisplayMode.SystemLog);
        }

        if (MemoryDumpScanner != null && SettingsStore.GetMemoryDumps() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279709))
        {
            ScanTally04 = ((DuplicateScan.Scanner) MemoryDumpScanner).Count;
            ScanTally13 = ApplyKeepRule(ScanTally04, DisplayMode.MemoryDump);
        }

        if (ThumbCacheScanner != null && SettingsStore.GetThumbnailCaches() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279729))
        {
            ScanTally05 = ((DuplicateScan.Scanner) ThumbCacheScanner).Count;
            ScanTally11 = ApplyKeepRule(ScanTally05, DisplayMode.ThumbCache);
        }

        if (WindowsSearchScanner != null && SettingsStore.GetMsSearch() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279719))
        {
            ScanTally06 = ((DuplicateScan.Scanner) WindowsSearchScanner).Count;
            ScanTally14 = ApplyKeepRule(ScanTally06, DisplayMode.WindowsSearch);
        }

        // && binds tighter than ||, so each scanner's four conditions form one clause and any one
        // matching clause enters the block.
        if (SystemLogScanner != null && SettingsStore.GetWindowsLogFiles() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015280552) || MemoryDumpScanner != null && SettingsStore.GetMemoryDumps() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279709) || ThumbCacheScanner != null && SettingsStore.GetThumbnailCaches() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279729) || WindowsSearchScanner != null && SettingsStore.GetMsSearch() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279719))
        {
            // This works like the temp row: ScanTally19 keeps the previous cache total, so
            // ComputeSecondarySize runs only when the total has risen.
            SkippedCount = ScanTally03 + ScanTally04 + ScanTally05 + ScanTally06;
            ScanTally15 = ScanTally12 + ScanTally13 + ScanTally11 + ScanTally14;

            if (ScanTally15 > ScanTally19)
            {
                HintLabelB.Text = ComputeSecondarySize().ToString();
            }

            ScanTally19 = ScanTally15;

            HeadingLabelE.Text = ScanTally15 > 0 ? FormatSize(ScanTally15) : StringTable.ul(1015272740);
        }

        if (RecycleBinScanner != null && SettingsStore.GetRecycle() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015280533))
        {
            ScanTally07 = ((DuplicateScan.Scanner) RecycleBinScanner).Count;
            // The byte total is made non-negative and passed through TenthOfLong before it is
            // formatted. This happens only when the displayed count is above zero; otherwise the
            // placeholder text is shown.
            ScanBytesTotal = RecycleBinScanner.SumSize();
            ScanTally16 = ApplyKeepRule(ScanTally07, DisplayMode.RecycleBin);
            DescriptionLabelB.Text = ScanTally16 > 0 ? FormatSize(ScanTally16) : StringTable.ul(1015272740);

            if (ScanTally16 > 0)
            {
                ScanBytesTotal = Math.Abs(ScanBytesTotal);
                DescriptionLabelA.Text =
                    Setup.Mutual.StrFormatByteSize(
                        TenthOfLong(ScanBytesTotal));
            }
            else
            {
                DescriptionLabelA.Text = StringTable.ul(1015272740);
            }
        }

        if (ChromeCookieScanner != null && SettingsStore.GetCookiesChrome() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279641))
        {
            // Once a cookie flag is set it stays set here, so every later item recomputes the
            // cookie total from the three latest counts.
            ScanFlagA = true;
            ScanTally20 = ((DuplicateScan.Scanner) ChromeCookieScanner).Count;
        }

        if (FirefoxCookieScanner != null && SettingsStore.GetCookiesFirefox() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279629))
        {
            ScanFlagB = true;
            ScanTally21 = ((DuplicateScan.Scanner) FirefoxCookieScanner).Count;
        }

        if (EdgeCookieScanner != null && SettingsStore.GetCookiesEdgeIe() && !string.IsNullOrEmpty(scannerName) &&
            scannerName == StringTable.ul(1015279648))
        {
            ScanFlagC = true;
            ScanTally22 = ((DuplicateScan.Scanner) EdgeCookieScanner).Count;
        }

        if (ScanFlagA || ScanFlagB || ScanFlagC)
        {
            TotalItemCount = ScanTally20 + ScanTally21 + ScanTally22;
            ActionLabelA.Text = TotalItemCount > 0 ? FormatSize(TotalItemCount) : StringTable.ul(1015272740);
        }

        // The grand total adds UpdateResultLabel's return value to the four row totals. When the
        // sum is zero, the same placeholder text as the row labels is shown.
        var total = UpdateResultLabel() + ScanTally10 + ScanTally15 + ScanTally16 + TotalItemCount;

        StatusTextLabel.Text = total > 0 ? FormatSize(total) : StringTable.ul(1015272740);
    }

    /// <summary>
    /// Computes the combined size of the internet and system temp scanners. Without registration
    /// each size is scaled by ApplyKeepRuleToSize using the scanner's tally; with registration the
    /// raw sizes are added. Both scanners must be non-null, because each is cast and its Size is
    /// read without a check.
    /// </summary>
    private DuplicateScan.Size ComputeSelectedSize()
    {
        long s_ = 0;

        if (!SettingsStore.GetRegged())
        {
            s_ = (long) (ApplyKeepRuleToSize(ScanTally01, ((DuplicateScan.Scanner) InternetTempScanner).Size, DisplayMode.InternetTemp) +
                         ApplyKeepRuleToSize(ScanTally02, ((DuplicateScan.Scanner) SystemTempScanner).Size, DisplayMode.SystemTemp));
        }
        else
        {
            s_ = (long) (((DuplicateScan.Scanner) InternetTempScanner).Size + ((DuplicateScan.Scanner) SystemTempScanner).Size);
        }

        var ds = new DuplicateScan.Size(s_);

        return ds;
    }

    /// <summary>
    /// Scales a size to a tenth using Math.Round's default midpoint-to-even rounding. For example,
    /// 25 bytes gives 2.5, which rounds to 2, and 35 bytes gives 3.5, which rounds to 4.
    /// </summary>
    private DuplicateScan.Size TenthOfSize(DuplicateScan.Size s)
    {
        s = new DuplicateScan.Size((long) Math.Round((long) s*0.1));

        return s;
    }

    /// <summary>
    /// Does the same as ComputeSelectedSize for the log, memory dump, thumbnail and search
    /// scanners. All four must be non-null.
    /// </summary>
    private DuplicateScan.Size ComputeSecondarySize()
    {
        long s_ = 0;

        if (!SettingsStore.GetRegged())
        {
            s_ = (long) (ApplyKeepRuleToSize(ScanTally03, ((DuplicateScan.Scanner) SystemLogScanner).Size, DisplayMode.SystemLog) +
                         ApplyKeepRuleToSize(ScanTally04, ((DuplicateScan.Scanner) MemoryDumpScanner).Size, DisplayMode.MemoryDump) +
                         ApplyKeepRuleToSize(ScanTally05, ((DuplicateScan.Scanner) ThumbCacheScanner).Size, DisplayMode.ThumbCache) +
                         ApplyKeepRuleToSize(ScanTally06, ((DuplicateScan.Scanner) WindowsSearchScanner).Size, DisplayMode.WindowsSearch));
        }
        else
        {
            s_ = (long) (((DuplicateScan.Scanner) SystemLogScanner).Size + ((DuplicateScan.Scanner) MemoryDumpScanner).Size +
                         ((DuplicateScan.Scanner) ThumbCacheScanner).Size + ((DuplicateScan.Scanner) WindowsSearchScanner).Size);
        }

        var ds = new DuplicateScan.Size(s_);

        return ds;
    }

    /// <summary>
    /// Posts a "done" update for the category to the progress bar's thread without waiting. It does
    /// nothing while the control has no handle.
    /// </summary>
    private void CompleteProgress(CleanCategory cate)
    {
        if (IsHandleCreated)
        {
            OverallProgressBar.BeginInvoke(new ModeChangedHandler(UpdateSectionProgress), new object[] {true, cate});
        }
    }

    /// <summary>
    /// Runs on the progress bar's thread. When done is true it fills the bar to Maximum and shows
    /// the category's row in its finished state. Otherwise it takes one step and shows the row in
    /// its in-progress state.
    /// </summary>
    private void UpdateSectionProgress(bool done, CleanCategory cate)
    {
        if (done)
        {
            OverallProgressBar.Value = OverallProgressBar.Maximum;
            if (cate == CleanCategory.System)
            {
                ShowRegistryRow(true);
            }
            if (cate == CleanCategory.Temporary)
            {
                ShowTempFilesRow(true);
            }
            if (cate == CleanCategory.Caches)
            {
                ShowCachesRow(true);
            }
            if (cate == CleanCategory.Blue)
            {
                ShowRecycleBinRow(true);
            }
            if (cate == CleanCategory.Cookies)
            {
                ShowCookiesRow(true);
            }
            return;
        }

        // A step is taken only if it stays within Maximum. With Maximum 10 and Value 10 the call
        // changes neither the bar nor the row.
        if (OverallProgressBar.Maximum >= OverallProgressBar.Value + 1)
        {
            if (cate == CleanCategory.System)
            {
                ShowRegistryRow(false);
            }
            if (cate == CleanCategory.Temporary)
            {
                ShowTempFilesRow(false);
            }
            if (cate == CleanCategory.Caches)
            {
                ShowCachesRow(false);
            }
            if (cate == CleanCategory.Blue)
            {
                ShowRecycleBinRow(false);
            }
            if (cate == CleanCategory.Cookies)
            {
                ShowCookiesRow(false);
            }

            OverallProgressBar.Value = OverallProgressBar.Value + 1;
        }
    }

    /// <summary>
    /// Posts a one-step progress update without waiting. Updates sent before the handle exists are
    /// dropped.
    /// </summary>
    private void AdvanceProgress(CleanCategory cate)
    {
        if (IsHandleCreated)
        {
            OverallProgressBar.BeginInvoke(new ModeChangedHandler(UpdateSectionProgress), new object[] {false, cate});
        }
    }

    /// <summary>
    /// Records a registry entry reported by a section and returns true only when it passes every
    /// check. The checks are, in order: key and sub_key must be non-empty; the key, or the value
    /// when v is given, must exist; the path must parse into hive and name; it must not be on the
    /// exclusion list; it must not be matched by the CleanedItems check; and full registry access
    /// to sub_key must be allowed. Accepted entries are added to the node of the section in
    /// SharedState.
    /// </summary>
    private bool AddRegistryProblem(string key, string sub_key, string v, CleanCategory cate)
    {
        if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(sub_key))
        {
            return false;
        }

        // An empty or null value name means the entry is the whole key. Otherwise the named value
        // must exist under it.
        if (string.IsNullOrEmpty(v))
        {
            if (!Setup.Mutual.RegKeyExists(sub_key))
            {
                return false;
            }
        }
        else
        {
            if (!Setup.Mutual.ValueNameExists(sub_key, v))
            {
                return false;
            }
        }

        string hive = null;
        string name = null;

        // The hive and name parsed here are used by the value check and stored in the result node.
        if (!Setup.Mutual.ParseRegKeyPath(sub_key, ref hive, ref name))
        {
            return false;
        }

        if (Setup.Mutual.IsOnIgnoreList(sub_key, SettingsStore.GetExclusionList()))
        {
            return false;
        }

        // The value is checked again using the parsed hive and name, not the raw sub_key path.
        if (!string.IsNullOrEmpty(v))
        {
            if (!Setup.Mutual.ValueNameExists(hive, name, v))
            {
                return false;
            }
        }

        // The CleanedItems check is skipped entirely when CleanedItems is null.
        if (CleanedItems != null)
        {
            if (Setup.Mutual.IsFixedFiveDaysAgo(default(Setup.Mutual.TipOcisceneStavke), hive, name, v, CleanedItems))
            {
                return false;
            }
        }

        // Demand throws SecurityException when the caller's code-access grant lacks full access to
        // sub_key. That case is treated as a rejection.
        try
        {
            var perms = new RegistryPermission(RegistryPermissionAccess.AllAccess, sub_key);
            perms.Demand();
        }
        catch (SecurityException)
        {
            return false;
        }

        ((Node) SharedState.SectionNode).Nodes.Add(new Brka(key, hive, name, v));
        // The new node has just been attached to the section that RunSection put in SharedState,
        // so an entry is always filed under the section that is currently running.
        BadRegKeys.Problems++;

        if (!string.IsNullOrEmpty(v))
        {
            GetHost().WriteLogLine(string.Format(StringTable.ul(1015255384), key, sub_key, v));
        }
        else
        {
            GetHost().WriteLogLine(string.Format(StringTable.ul(1015255307), key, sub_key));
        }

        // Refreshes the count for the category passed by the caller.
        UpdateCategoryCount(cate);

        return true;
    }

    /// <summary>
    /// Called for each item a section visits. The counter feeds the logged total in RunScan, and
    /// the text is posted to SummaryLabel without waiting, skipped while no handle exists.
    /// </summary>
    private void SetCurrentItem(string s_)
    {
        InstanceCounter++;

        if (IsHandleCreated)
        {
            SummaryLabel.BeginInvoke(new MessageHandler(text => SummaryLabel.Text = text), s_);
        }
    }

    /// <summary>
    /// Runs one section to completion. SharedState is set first so AddRegistryProblem files entries
    /// under this section. Execute runs on a new background thread kept in CleanThread, which the
    /// abort handler in RunScan can stop. Join makes sections run one at a time.
    /// </summary>
    public void RunSection(AppState e)
    {
        SharedState = e;
        GetHost().WriteLogLine(StringTable.ul(1015255490) + e.Description());

        e.SectionNode.SectionName = e.Description();

        GetHost().WriteLogLine(e.Description());

        CleanThread = new Thread(new ThreadStart(SharedState.Execute));
        CleanThread.IsBackground = true;

        CleanThread.Start();

        // The caller stays blocked here until the section's Execute returns.
        CleanThread.Join();

        Thread.Sleep(250);

        // A section is added to BadRegKeys only when it recorded at least one entry; empty
        // sections are left out.
        if (((Node) e.SectionNode).Nodes.Count > 0)
        {
            BadRegKeys.Add(e.SectionNode);
        }

        GetHost().WriteLogLine(StringTable.ul(1015255544) + e.Description());
    }

    /// <summary>
    /// Sets the action label to one of three states: the stop text when showSummary is true, the
    /// plain fix text when registered, or the fix-all text with a warning image and right alignment
    /// otherwise.
    /// </summary>
    private void UpdateStatusLabel(bool showSummary)
    {
        if (showSummary)
        {
            FontLabel.Text = TextResources.StopText().Trim();
            FontLabel.Image = null;
            FontLabel.TextAlign = ContentAlignment.MiddleCenter;
        }
        else if (SettingsStore.GetRegged())
        {
            FontLabel.Text = TextResources.FixNowButtonText().Trim();
            FontLabel.Image = null;
            FontLabel.TextAlign = ContentAlignment.MiddleCenter;
        }
        else
        {
            FontLabel.Text = TextResources.FixAllNowText().Trim();
            FontLabel.Image = ImageResources.WarningMark();
            FontLabel.TextAlign = ContentAlignment.MiddleRight;
        }
    }

    /// <summary>
    /// Opens the results only when the result view's loader is idle, so a click during loading is
    /// ignored.
    /// </summary>
    public void OnShowResultsClick(object sender, EventArgs e)
    {
        if (ResultPanelView.loadWorker.IsBusy == false)
        {
            ShowResultsPanel();
        }
    }

    /// <summary>
    /// Loads the report before showing the view, then reads the registry tree from the loaded view.
    /// </summary>
    public void ShowResultsPanel()
    {
        ResultPanelView.LoadReport();
        this.BringToFront();
        ResultPanelView.BringToFront();
        ResultPanelView.Visible = true;
        RegistryTree = ResultPanelView.GetRegistryTree();
    }

    public void HideResultsPanel()
    {
        ResultPanelView.Visible = false;
    }

    /// <summary>
    /// Runs after a scan. With registration, or when ConfirmResult is true, it refreshes the host's
    /// results from the scanners with a false flag. Otherwise it counts entries from the exported
    /// error files, shows a wait dialog and, when there are entries, an information dialog whose
    /// result picks the next step.
    /// </summary>
    private void ShowLicenseDialogs()
    {
        if (!SettingsStore.GetRegged())
        {
            if (ConfirmResult == true)
            {
                GetHost().RefreshScanResults(MainForm.BuildRegistryTree(), GetHost().RecycleBinScanner, GetHost().SystemTempScanner,
                    GetHost().InternetTempScanner, GetHost().SystemLogScanner, GetHost().MemoryDumpScanner, GetHost().ThumbCacheScanner,
                    GetHost().WinSearchScanner, GetHost().ChromeCookieScanner, GetHost().FirefoxCookieScanner, GetHost().EdgeCookieScanner,
                    new bool?(false));
            }
            else
            {
                try
                {
                    var exportsAdded = 0;

                    // The export is read when either the registry errors file or the file errors
                    // file exists. When neither exists, the count stays zero and no dialog is
                    // shown.
                    var export = File.Exists(Setup.Mutual.XmlRegistryErrorsPath) ||
                                 File.Exists(Setup.Mutual.XmlFileErrorsPath);

                    if (export)
                    {
                        exportsAdded = ReadFileErrorsGroupFour();
                    }

                    GetHost().ShowWaitDialog();

                    if (exportsAdded > 0)
                    {
                        var s = new SystemInfoDialog(exportsAdded, GetHost().LabelConfig.NeedsRenewal, GetHost());
                        s.ShowDialog(GetHost());

                        RegistrationForm ert;

                        // Register, Buy and Renew all open the registration form. Reclean
                        // refreshes results with a true flag. SaveReport only closes the wait
                        // dialog.
                        switch (s.GetResult())
                        {
                            case SystemInfoDialog.CloseResult.Register:
                            case SystemInfoDialog.CloseResult.Buy:
                                ert = new RegistrationForm(GetHost().LabelConfig.NeedsRenewal);
                                ert.SetModel(GetHost());
                                ert.ShowDialog(GetHost());
                                GetHost().HideWaitDialog();

                                break;
                            case SystemInfoDialog.CloseResult.Renew:
                                ert = new RegistrationForm(GetHost().LabelConfig.NeedsRenewal);
                                ert.SetModel(GetHost());
                                ert.ShowDialog(GetHost());
                                GetHost().HideWaitDialog();

                                break;
                            case SystemInfoDialog.CloseResult.Reclean:
                                GetHost().RefreshScanResults(MainForm.BuildRegistryTree(), GetHost().RecycleBinScanner, GetHost().SystemTempScanner,
                                    GetHost().InternetTempScanner, GetHost().SystemLogScanner, GetHost().MemoryDumpScanner, GetHost().ThumbCacheScanner,
                                    GetHost().WinSearchScanner, GetHost().ChromeCookieScanner, GetHost().FirefoxCookieScanner, GetHost().EdgeCookieScanner,
                                    new bool?(true));
                                GetHost().HideWaitDialog();

                                break;
                            case SystemInfoDialog.CloseResult.SaveReport:
                                GetHost().HideWaitDialog();

                                break;
                            // An unrecognised result throws, and the catch below hides the wait
                            // dialog and returns to the scan page.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }

                    // This runs on every path that does not throw, including when no entries were
                    // found, so the wait dialog is always closed.
                    GetHost().HideWaitDialog();
                }
                catch (Exception ex)
                {
                    // On any failure the wait dialog is closed, the scan page is shown with a
                    // false flag, and only the message is written to the console.
                    GetHost().HideWaitDialog();
                    GetHost().ShowScanPage(false);
                    Console.WriteLine(ex.Message);
                }
            }
        }
        else
        {
            GetHost().RefreshScanResults(MainForm.BuildRegistryTree(), GetHost().RecycleBinScanner, GetHost().SystemTempScanner,
                GetHost().InternetTempScanner, GetHost().SystemLogScanner, GetHost().MemoryDumpScanner, GetHost().ThumbCacheScanner,
                GetHost().WinSearchScanner, GetHost().ChromeCookieScanner, GetHost().FirefoxCookieScanner, GetHost().EdgeCookieScanner,
                new bool?(false));
        }
    }

    /// <summary>
    /// Opens the host's context menu at HelpLinkLabel's position.
    /// </summary>
    private void OnShowSettingsClick(object sender, EventArgs e)
    {
        GetHost().PaletteContextMenu.Show(HelpLinkLabel);
    }

    /// <summary>
    /// Refreshes the result label when the registry count changes. The value UpdateResultLabel
    /// returns is not used here.
    /// </summary>
    private void OnRegistryCountChanged(object sender, EventArgs e)
    {
        UpdateResultLabel();
    }

    #endregion
}
