/*
 * Runs the cleaning step of the program. StartScan sets up the progress bar, asks before closing
 * running browsers, gathers the chosen scanners into a ScanArguments bundle and starts a
 * BackgroundWorker. On the worker thread, worker_DoWork first deletes the checked registry entries
 * from the result tree. It then has each scanner delete its targets, each limited by a count read
 * from the encrypted file errors data file. Scanner and registry events step the progress bar
 * through BeginInvoke, so the UI thread applies the update. While the worker runs, the navigation
 * label click handlers are detached; worker_RunWorkerCompleted reattaches them, resets the stored
 * error counts and switches the main form to the next page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Size = System.Drawing.Size;
using Setup;
using GL = Setup.LabelSetup;

/// <summary>
/// The user control that represents the deleting window where the selected targets are actually deleted.
/// </summary>
public sealed class ScanPanel : UserControl
{
    private delegate void LogMessageHandler(string s);

    private delegate void ActionHandler();

    /// <summary>
    /// Signature used with BeginInvoke to run PerformStep on the progress bar's UI thread.
    /// </summary>
    private delegate void ProgressStepHandler();

    /// <summary>
    /// Signature used with BeginInvoke to pass an int to ApplyProgressValue on the UI thread.
    /// </summary>
    private delegate void ProgressValueHandler(int value);

    /// <summary>
    /// Kinds of file errors whose counts are stored in the file errors data file.
    /// </summary>
    private enum FileErrorKind
    {
        /// <summary>
        /// Values are explicit, but the switch in GetFileErrorCount decides which stored count each
        /// kind receives, not these numbers.
        /// </summary>
        InternetTemp = 0,
        ThumbCache = 1,
        SystemTemp = 2,
        MemoryDump = 3,
        SystemLog = 4,
        WinSearch = 5,
        RecycleBin = 6,
        Chrome = 7,
        Firefox = 8,
        Edge = 9
    }

    /// <summary>
    /// Registry result tree handed in by StartScan; ProcessRegistryTree collects its checked
    /// children and then clears all its nodes, so a second pass over the same tree finds nothing.
    /// </summary>
    private Papirkurv.DrvoUzor m_RegTree;
    private bool? m_popUpBrowsersInstead;
    private bool? m_popUpAppsInstead;

    private IeTmpInternetFileScanner m_TmpIeFiles;
    private ExplorerThumbCacheScanner m_ExpThumbCache;
    private SysTempScanner m_SysTempFiles;
    private SysMemoryDumpScanner m_SysMemoryDumpFiles;
    private SysLogScanner m_SysInfo;
    private WinSearchScanner m_WinSearch;

    // Whether the browser process owns a window
    private bool m_chHasWindow;
    /// <summary>
    /// Set only for browsers whose stored count is above zero; StartScan resets all six flags at
    /// the start of each run and clears the window flags again if the user declines closing the
    /// browsers.
    /// </summary>
    private bool m_ffHasWindow;
    private bool m_edgeHasWindow;

    // Whether the browser processes are running
    private bool m_chRunning;
    private bool m_ffRunning;
    private bool m_edgeRunning;

    /// <summary>
    /// Main form used for navigation, the browser closing dialog and the help menu; it is set
    /// through SetActions and dereferenced without a null check by the handler detach and attach
    /// methods and the mouse handlers.
    /// </summary>
    private MainForm m_actions;

    private ProgressBar progressBar1;
    /// <summary>
    /// Runs worker_DoWork off the UI thread; cancellation support is enabled in
    /// InitializeComponent.
    /// </summary>
    private BackgroundWorker worker;
    private KryptonWrapLabel Label_TopLabel;
    private PictureBox pictureBox1;
    public KryptonLabel FooterLabel;
    private PictureBox pictureBox2;
    public KryptonLinkLabel HelpLink;
    public Label HeaderLabel;
    public Label SubtitleLabel;
    private KryptonWrapLabel lblInformation;
    private KryptonWrapLabel lblWipeFreeSpace;

    // True while the background worker is cleaning
    private bool m_isWorking = false;

    private IContainer components = null;

    #region Constructor and windows form related methods

    /// <summary>
    /// Constructor
    /// </summary>
    public ScanPanel()
    {
        InitializeComponent();

        // The top label text is a format string filled with the label name from Setup.LabelSetup.
        Label_TopLabel.Text = String.Format(TextResources.LabelForceRestartAfter, Setup.LabelSetup.LabelName);
        lblWipeFreeSpace.Text = TextResources.LabelWipingNote;

        // A step of one lets every delete event from a scanner or from the registry deleter
        // advance the bar by exactly one unit toward the maximum set in StartScan.
        this.progressBar1.Step = 1;

        // Cleared here; StartScan fills it with the shutdown warning when cleaning begins.
        lblInformation.Text = string.Empty;

        FooterLabel.Text = TextResources.CopyrightText();
        HelpLink.Text = TextResources.HelpText();
    }

    /// <summary>
    /// Constructor that additionally places the given labels on this control.
    /// </summary>
    public ScanPanel(KryptonWrapLabel lbl1, KryptonWrapLabel lbl2, KryptonWrapLabel lbl3, KryptonWrapLabel lbl4,
              KryptonWrapLabel lbl5, KryptonWrapLabel lbl6, KryptonWrapLabel lbl7, KryptonWrapLabel lbl8,
              KryptonWrapLabel lbl9, KryptonWrapLabel lbl10, KryptonWrapLabel lbl11)
        : this()
    {
        // The navigation labels must be added here, because SubsctractOldEventHandlings,
        // SetANewEventHandlingMethods and HandleResize look them up by name among this control's
        // children.
        this.Controls.Add(lbl1);
        this.Controls.Add(lbl2);
        this.Controls.Add(lbl3);
        this.Controls.Add(lbl4);
        this.Controls.Add(lbl5);
        this.Controls.Add(lbl7);
        this.Controls.Add(lbl8);
        this.Controls.Add(lbl9);
        this.Controls.Add(lbl10);
        this.Controls.Add(lbl11);
        // lbl6 is added last, so it sits lowest in z-order among these labels, since WinForms
        // places later-added controls beneath earlier ones.
        this.Controls.Add(lbl6);
    }

    #endregion

    #region Fields first methods

    /// <summary>
    /// Returns the stored main form, which stays null until SetActions is called.
    /// </summary>
    private MainForm GetActions()
    {
        return m_actions;
    }

    public void SetActions(MainForm manager)
    {
        this.m_actions = manager;
    }

    /// <summary>
    /// Prepares the selected targets and starts the deleting in the background worker.
    /// </summary>
    public void StartScan(Papirkurv.DrvoUzor resTree, RecycleQuick recBin, SysTempScanner sysTempFiles, IeTmpInternetFileScanner tmpIeFiles,
               SysLogScanner sysLog, SysMemoryDumpScanner dumps,
               ExplorerThumbCacheScanner thumbnCache, WinSearchScanner wSearch,
               KolaciciCh chrom, KolaciciFf ffox, KolaciciEdgium edgium, Nullable<bool> browsers, Nullable<bool> apps)
    {
        // The stored error total becomes the progress bar maximum, so the bar fills once that many
        // delete events have been stepped; ProgressBar.PerformStep stops at the maximum if more
        // events arrive.
        int loadErrs = Mutual.LoadErrors;

        lblInformation.Text = TextResources.LabelWarnShutdown; // Default shut down attention

        this.pictureBox1.Image = ImageResources.Shredding;

        m_RegTree = resTree; // Parent must ensure that tree root is not null

        // Setting the progress bar range
        this.progressBar1.Maximum = loadErrs;
        this.progressBar1.Value = 0;

        // Fields
        m_chHasWindow = false; m_ffHasWindow = false; m_edgeHasWindow = false;
        m_chRunning = false; m_ffRunning = false; m_edgeRunning = false;

        // Detaches the navigation handlers so the user cannot leave the page mid-clean; this
        // dereferences GetActions(), so SetActions must already have run, and removing a handler
        // that was never attached does nothing.
        SubsctractOldEventHandlings();

        // Set before the worker starts, so mouse-click forwarding and the help menu are ignored
        // until worker_RunWorkerCompleted clears it.
        m_isWorking = true;

        var arguments = new ScanArguments();
        arguments.RecycleBin = recBin;
        arguments.IeTempScanner = tmpIeFiles;
        arguments.ThumbCacheScanner = thumbnCache;
        arguments.SystemTempScanner = sysTempFiles;
        arguments.MemoryDumpScanner = dumps;
        arguments.SystemLogScanner = sysLog;
        arguments.WinSearchScanner = wSearch;
        arguments.ChromeScanner = chrom;
        arguments.FirefoxScanner = ffox;
        arguments.EdgiumScanner = edgium;
        arguments.ResultTree = resTree;

        // The seven non-browser scanners are always listed, and browser scanners are added below
        // only under the conditions that follow; null entries are allowed because worker_DoWork
        // skips them.
        var scanners = new List<FileScanner>();

        scanners.Add(sysTempFiles);
        scanners.Add(tmpIeFiles);
        scanners.Add(sysLog);
        scanners.Add(dumps);
        scanners.Add(thumbnCache);
        scanners.Add(wSearch);
        scanners.Add(recBin);

        // A browser counts as included when the file errors data file holds a count above zero for
        // it; only then is its process checked, so the running and window flags stay false for the
        // others.
        var chIncluded = GetFileErrorCount(FileErrorKind.Chrome) > 0;
        if (chIncluded)
        {
            m_chHasWindow = ProcessHelper.HasProcessWindow(chrom.ProcessToClose);
            m_chRunning = ProcessHelper.AreProcessesRunning(chrom.ProcessToClose);
        }

        var ffIncluded = GetFileErrorCount(FileErrorKind.Firefox) > 0;
        if (ffIncluded)
        {
            m_ffHasWindow = ProcessHelper.HasProcessWindow(ffox.ProcessToClose);
            m_ffRunning = ProcessHelper.AreProcessesRunning(ffox.ProcessToClose);
        }

        var edgIncluded = GetFileErrorCount(FileErrorKind.Edge) > 0;
        if (edgIncluded)
        {
            m_edgeHasWindow = ProcessHelper.HasProcessWindow(edgium.ProcessToClose);
            m_edgeRunning = ProcessHelper.AreProcessesRunning(edgium.ProcessToClose);
        }

        bool atLeastOneBrowserToDelete = chIncluded | ffIncluded | edgIncluded;

        if (atLeastOneBrowserToDelete)
        {
            // Because the running flags are set only for included browsers, this is true only when
            // an included browser is running.
            var needAttentionBrowsersSorted = m_chRunning || m_ffRunning || m_edgeRunning;

            if (needAttentionBrowsersSorted)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    var browsersIncluded = new List<string>();

                    bool dialogMutatedWantsClosed;

                    // Only browsers that are both included and running are named in the
                    // confirmation dialog.
                    if (chIncluded && m_chRunning)
                        browsersIncluded.Add(chrom.ProcessToClose); // Attention, Chrome will be closed
                    if (ffIncluded && m_ffRunning)
                        browsersIncluded.Add(ffox.ProcessToClose); // Attention, FFox will be closed
                    if (edgIncluded && m_edgeRunning)
                        browsersIncluded.Add(edgium.ProcessToClose); // Attention, Edge will be closed

                    dialogMutatedWantsClosed = AskForBrowserClosureConfirmation(browsersIncluded);

                    // On agreement every included browser scanner is added, running or not; on
                    // refusal none is added, so no browser data is deleted in this run.
                    if (dialogMutatedWantsClosed)
                    {
                        if (chIncluded)
                            scanners.Add(chrom);
                        if (ffIncluded)
                            scanners.Add(ffox);
                        if (edgIncluded)
                            scanners.Add(edgium);
                    }
                    else // Prevent to delete if the user does not want the browsers closed
                    {
                        m_chHasWindow = m_ffHasWindow = m_edgeHasWindow = false;
                    }
                }
                catch (Exception ex)
                {
                    // Only the stack trace is logged; no browser scanner has been added at this
                    // point, so cleaning continues without browser data.
                    Logger.WriteErrorLog(ex.StackTrace);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                // With no included browser running, all three browser scanners are added without
                // asking, including those whose stored count is zero; worker_DoWork then passes
                // that count to DeleteTargets.
                scanners.Add(chrom);
                scanners.Add(ffox);
                scanners.Add(edgium);
            }
        }

        arguments.Scanners = scanners;

        // RunWorkerAsync throws InvalidOperationException while the worker is busy, so a second
        // StartScan must wait for worker_RunWorkerCompleted.
        worker.RunWorkerAsync(arguments);
    }

    /// <summary>
    /// Shows a dialog that asks the user whether to close the running browsers.
    /// </summary>
    /// <returns>True if user agrees to close browser, false otherwise.</returns>
    private bool AskForBrowserClosureConfirmation(List<string> browsersToClose)
    {
        // Without a main form no dialog can be shown, so the answer is no and the browser scanners
        // are left out.
        if (this.GetActions() != null)
        {
            var result = ProcessHelper.ConfirmAndCloseProcesses(browsersToClose, GetActions());

            // Yes, OK and None all count as consent; any other result, such as No or Cancel, keeps
            // the browsers open and uncleaned.
            var yes = result == DialogResult.Yes || result == DialogResult.None || result == DialogResult.OK;

            if (yes)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Reattaches the six navigation click handlers removed by SubsctractOldEventHandlings; each
    /// lookup by name returns null if that label was never added, and the Click access would then
    /// throw.
    /// </summary>
    private void SetANewEventHandlingMethods()
    {
        this.Controls["Label_Available1"].Click += new EventHandler(GetActions().OnHomeClick);

        this.Controls["Label_Available3"].Click += new EventHandler(GetActions().OnScanClick);

        this.Controls["Label_Available5"].Click += new EventHandler(GetActions().OnDefragClick);

        this.Controls["Label_Available7"].Click += new EventHandler(GetActions().OnBackupClick);

        this.Controls["Label_Available2"].Click += new EventHandler(GetActions().OnSettingsClick);

        this.Controls["Label_Available4"].Click += new EventHandler(GetActions().OnRegisterClick);
    }

    /// <summary>
    /// Removal works with a fresh delegate because delegates compare equal by target and method;
    /// this method and SetANewEventHandlingMethods must use the same six label names and handlers
    /// to stay in step.
    /// </summary>
    private void SubsctractOldEventHandlings()
    {
        this.Controls["Label_Available1"].Click -= new EventHandler(GetActions().OnHomeClick);

        this.Controls["Label_Available3"].Click -= new EventHandler(GetActions().OnScanClick);

        this.Controls["Label_Available5"].Click -= new EventHandler(GetActions().OnDefragClick);

        this.Controls["Label_Available7"].Click -= new EventHandler(GetActions().OnBackupClick);

        this.Controls["Label_Available2"].Click -= new EventHandler(GetActions().OnSettingsClick);

        this.Controls["Label_Available4"].Click -= new EventHandler(GetActions().OnRegisterClick);
    }

    private void ScanPanel_MouseClick(object sender, MouseEventArgs e)
    {
        var idle = !m_isWorking;
        if (idle)
            GetActions().OnTitleBarMouseUp(e);
    }

    private void ScanPanel_MouseDown(object sender, MouseEventArgs e)
    {
        // Mouse-down is forwarded even during cleaning, unlike the click handler above.
        GetActions().OnTitleBarMouseDown(e);
    }

    /// <summary>
    /// Runs on the worker thread when a scanner reports a deletion; the float argument is ignored,
    /// and BeginInvoke queues one step on the UI thread without waiting.
    /// </summary>
    private void m_FileScanner_Delete(object sender, float e)
    {
        this.progressBar1.BeginInvoke(new ProgressStepHandler(PerformStep));
    }

    /// <summary>
    /// Do the progress bar forward step when a registry key is deleted.
    /// </summary>
    private void ProgressBarPerformStep(object sender, EventArgs e)
    {
        // Raised by the registry deleter, which runs on the worker thread inside
        // ProcessRegistryTree; the step is marshalled the same way as file deletions.
        this.progressBar1.BeginInvoke(new ProgressStepHandler(PerformStep));
    }

    private void PerformStep()
    {
        try
        {
            // Any exception is logged with a location prefix and dropped, so a failed step does
            // not propagate out of the queued UI call.
            this.progressBar1.PerformStep();
        }
        catch (Exception ex)
        {
            Logger.WriteErrorLog(@"ScanPanel.cs->ProgressBarPerformStep()" + ex.StackTrace);
        }
    }

    private void SetProgressValue(int value)
    {
        // The value is boxed into the argument array that BeginInvoke passes to ApplyProgressValue
        // on the UI thread.
        this.progressBar1.BeginInvoke(new ProgressValueHandler(ApplyProgressValue), new object[] { value });
    }

    private void ApplyProgressValue(int value)
    {
        // Setting Value outside Minimum to Maximum throws ArgumentOutOfRangeException, so such
        // values are ignored: with Maximum 120, a value of 130 is dropped and 120 is applied.
        bool outOfRange = value > progressBar1.Maximum || value < progressBar1.Minimum;
        if (!outOfRange)
            progressBar1.Value = value;
    }

    #endregion

    #region Methods which conduct deleting

    /// <summary>
    /// Runs on the worker thread and reads everything from the ScanArguments bundle. It subscribes
    /// the progress handler to each listed scanner and deletes registry entries first. It then
    /// calls the scanners in a fixed order: system temp, logs, IE temp, thumbnail cache, dumps,
    /// search, recycle bin, then the three browsers.
    /// </summary>
    private void worker_DoWork(object sender, DoWorkEventArgs e)
    {
        BackgroundWorker backgroundWorker = sender as BackgroundWorker;
        ScanArguments arguments = e.Argument as ScanArguments;

        RecycleQuick recBin = arguments.RecycleBin;
        IeTmpInternetFileScanner tmpIeFiles = arguments.IeTempScanner;
        ExplorerThumbCacheScanner thumbnCache = arguments.ThumbCacheScanner;
        SysTempScanner sysTempFiles = arguments.SystemTempScanner;
        SysMemoryDumpScanner dumps = arguments.MemoryDumpScanner;
        SysLogScanner sysLog = arguments.SystemLogScanner;
        WinSearchScanner wSearch = arguments.WinSearchScanner;
        KolaciciCh chrom = arguments.ChromeScanner;
        KolaciciFf ffox = arguments.FirefoxScanner;
        KolaciciEdgium edgium = arguments.EdgiumScanner;

        var scanners = arguments.Scanners;

        // Event subscribers for each individual process(or) that take part of the deleting

        foreach (var s in scanners)
            if (s != null) s.Delete += new Scanner.DeleteEventHandler(m_FileScanner_Delete);

        // ProcessRegistryTree overwrites its argument with the limit read from file before using
        // it, so -1 here does not affect how many entries are deleted.
        ProcessRegistryTree(-1);

        // Actual deleting

        if (null != sysTempFiles && scanners.Contains(sysTempFiles))
        {
            // A scanner runs only if it is non-null and in the list; list membership is what lets
            // StartScan leave out browsers, and the stored count is handed to its DeleteTargets.
            var sizeTmpFiles = GetFileErrorCount(FileErrorKind.SystemTemp);
            sysTempFiles.DeleteTargets(sizeTmpFiles, false, backgroundWorker, null, false);
        }

        if (null != sysLog && scanners.Contains(sysLog))
        {
            int sizeLogs = GetFileErrorCount(FileErrorKind.SystemLog);
            sysLog.DeleteTargets(sizeLogs, false, backgroundWorker, null, false);
        }

        if (null != tmpIeFiles && scanners.Contains(tmpIeFiles))
        {
            int tmpInternetFiles = GetFileErrorCount(FileErrorKind.InternetTemp);
            tmpIeFiles.DeleteTargets(tmpInternetFiles, false, backgroundWorker, null, false);
        }

        if (null != thumbnCache && scanners.Contains(thumbnCache))
        {
            var sizeThmbsCaches = GetFileErrorCount(FileErrorKind.ThumbCache);
            thumbnCache.DeleteTargets(sizeThmbsCaches, false, backgroundWorker, null, false);
        }

        if (null != dumps && scanners.Contains(dumps))
        {
            var sizeMinidumps = GetFileErrorCount(FileErrorKind.MemoryDump);
            dumps.DeleteTargets(sizeMinidumps, false, backgroundWorker, null, false);
        }

        if (null != wSearch && scanners.Contains(wSearch))
        {
            int searches = GetFileErrorCount(FileErrorKind.WinSearch);
            wSearch.DeleteTargets(searches, false, backgroundWorker, null, false);
        }

        if (null != recBin && scanners.Contains(recBin))
        {
            var recycled = GetFileErrorCount(FileErrorKind.RecycleBin);

            // When not registered, only FixSome is called with the stored count; when registered,
            // the recycle bin gets the same DeleteTargets call as the other scanners.
            if (!SettingsStore.GetRegged())
                recBin.FixSome(recycled);
            else
                recBin.DeleteTargets(recycled, false, backgroundWorker, null, false);
        }

        // Browser scanners are in the list only if StartScan added them, so declining the close
        // dialog skips these three blocks.
        if (null != chrom && scanners.Contains(chrom))
        {
            var sizeChCaches = GetFileErrorCount(FileErrorKind.Chrome);
            chrom.DeleteTargets(sizeChCaches, false, backgroundWorker, null, false);
        }

        if (null != ffox && scanners.Contains(ffox))
        {
            var sizeFfCaches = GetFileErrorCount(FileErrorKind.Firefox);
            ffox.DeleteTargets(sizeFfCaches, false, backgroundWorker, null, false);
        }

        if (null != edgium && scanners.Contains(edgium))
        {
            var sizeEdgeCaches = GetFileErrorCount(FileErrorKind.Edge);
            edgium.DeleteTargets(sizeEdgeCaches, false, backgroundWorker, null, false);
        }
    }

    /// <summary>
    /// Deletes the checked registry errors of the registry tree, at most as many as were saved to file.
    /// </summary>
    private void ProcessRegistryTree(int i)
    {
        Papirkurv.xmlRegistry registry = new Papirkurv.xmlRegistry();
        // A new registry deleter is created per call, and its key-deleted event is wired to the
        // progress step.
        registry.OnKeyDeleted += new Papirkurv.xmlRegistry.KeyDeleted(ProgressBarPerformStep);

        // When the tree is null or has no root nodes, nothing is deleted, no backup path is built
        // and the tree is left as it is.
        bool yes = this.m_RegTree != null && this.m_RegTree.Nodes.Count > 0;
        if (yes)
        {
            // The backup file name is the current local time in a
            // day-month-year-hour-minute-second pattern with .xml.cs appended, placed in an XML
            // folder under Mutual.BackupDir, so each run writes a new file.
            var path = Path.Combine(Mutual.BackupDir, "XML", string.Format(@"{0:dd-M-yyyy-H-mm-ss}.xml.cs", DateTime.Now));

            int regErrorsSelected = 0;

            var itemsSelected = new Papirkurv.BadRegKeyArray();

            bool registryFilesCountWipedOut = false;

            // The limit comes from the registry errors file: -1 means no limit, and any other
            // value caps how many checked entries are taken.
            i = Mutual.LoadRegErrorsFromFile();

            // Only the second level of the tree is examined, in tree order. With a limit of 3 and
            // five checked children, the first three are collected; the fourth sets the flag and
            // breaks the inner loop, and the outer loop then breaks too. A limit of 0 collects
            // nothing, yet deleteAsXml is still called with the empty array.
            foreach (Papirkurv.Brka node in m_RegTree.Nodes)
            {
                foreach (Papirkurv.Brka child in node.Nodes)
                {
                    if (child.Checked == System.Windows.Forms.CheckState.Checked)
                    {
                        if ((i != -1) && (regErrorsSelected >= i))
                        {
                            registryFilesCountWipedOut = true;
                            break;
                        }

                        itemsSelected.Add(child);
                        regErrorsSelected++;
                    }
                }

                if (registryFilesCountWipedOut)
                    break;
            }

            registry.deleteAsXml(itemsSelected, path, false, false);

            // All nodes are cleared, not only the deleted ones, which leaves the tree empty for
            // any later run.
            this.m_RegTree.Nodes.Clear();
        }
    }

    /// <summary>
    /// Reads a single count from the decrypted registry errors file: if the column named through
    /// the string table exists, its value from the first row is returned. A missing file, a missing
    /// column or an empty table each give 0.
    /// </summary>
    private int CountRegistryErrorsToFile()
    {
        if (File.Exists(Mutual.XmlRegistryErrorsPath))
        {
            var dataSet = Mutual.DecryptFile(Mutual.XmlRegistryErrorsPath);

            var num = 0;

            var dataTable = dataSet.Tables[0];

            foreach (DataRow dataRow in dataTable.Rows)
            {
                var regErrorFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255157));
                if (regErrorFound)
                {
                    num = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255157)]);
                }
            }

            return num;
        }
        else
            return 0;
    }

    /// <summary>
    /// Decrypts the file errors file on every call and reads up to ten counts, each from the first
    /// row of a column named through the string table. The loop repeats the same first-row reads
    /// once per row, so several rows give the same result as one row. An empty table or a missing
    /// column leaves a count at 0, and a missing file returns 0 for every kind.
    /// </summary>
    private int GetFileErrorCount(FileErrorKind flag)
    {
        if (File.Exists(Mutual.XmlFileErrorsPath))
        { 
            var updFilePath = Mutual.XmlFileErrorsPath;
                    
            var dataSet = Mutual.DecryptFile(updFilePath);
                    
            int num1 = 0, num2 = 0, num3 = 0, num4 = 0, num5 = 0, num6 = 0, num7 = 0,
                num8 = 0, num9 = 0, num10 = 0;

            var dataTable = dataSet.Tables[0];

            foreach (DataRow dataRow in dataTable.Rows)
            {
                var fsTmpFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255922));
                if (fsTmpFilesFound)
                {
                    num1 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255922)]);
                }

                var thuCacheFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255907));
                if (thuCacheFilesFound)
                {
                    num2 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255907)]);
                }

                var sysLogsFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255826));
                if (sysLogsFilesFound)
                {
                    num3 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255826)]);
                }

                var memDumpsFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255814));
                if (memDumpsFilesFound)
                {
                    num4 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255814)]);
                }

                var ieFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255867));
                if (ieFilesFound)
                {
                    num5 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255867)]);
                }

                var searchesFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255848));
                if (searchesFilesFound)
                {
                    num6 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255848)]);
                }

                var recFsFilesFound = dataRow.Table.Columns.Contains(StringTable.Get(1015256031));
                if (recFsFilesFound)
                {
                    num7 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015256031)]);
                }

                var ffFound = dataRow.Table.Columns.Contains(StringTable.Get(1015256014));
                if (ffFound)
                {
                    num8 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015256014)]);
                }

                var chFound = dataRow.Table.Columns.Contains(StringTable.Get(1015256033));
                if (chFound)
                {
                    num9 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015256033)]);
                }

                var edFound = dataRow.Table.Columns.Contains(StringTable.Get(1015255963));
                if (edFound)
                {
                    num10 = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255963)]);
                }
            }

            // The switch pairs each kind with one count variable, and this pairing, not the read
            // order above, decides which column feeds a kind: InternetTemp returns num3 and
            // RecycleBin returns num1.
            switch (flag)
            {
                case FileErrorKind.InternetTemp:
                    return num3;
                case FileErrorKind.ThumbCache:
                    return num6;
                case FileErrorKind.SystemTemp:
                    return num2;
                case FileErrorKind.MemoryDump:
                    return num5;
                case FileErrorKind.SystemLog:
                    return num4;
                case FileErrorKind.WinSearch:
                    return num7;
                case FileErrorKind.RecycleBin:
                    return num1;
                case FileErrorKind.Chrome:
                    return num8;
                case FileErrorKind.Firefox:
                    return num9;
                case FileErrorKind.Edge:
                    return num10;
                default:
                    return 0;
            }
        }
        else
            return 0;
    }

    /// <summary>
    /// Requests cancellation of the background deleting if it is running.
    /// </summary>
    public void CancelScan()
    {
        // Cancellation is requested at most once and only while the worker runs; the worker was
        // created with cancellation support, so CancelAsync does not throw.
        bool yes = worker != null && worker.IsBusy && (!worker.CancellationPending);
        if (yes)
            worker.CancelAsync();
    }

    #endregion Methods which conduct deleting

    #region Window related items

    private void HelpLink_LinkClicked(object sender, EventArgs e)
    {
        var idle = !m_isWorking;
        // The help menu opens only when no cleaning is running.
        if (idle)
            GetActions().PaletteContextMenu.Show(HelpLink);
    }

    /// <summary>Called when the background worker has completed the cleaning.
    /// </summary>
    private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Runs on the UI thread after worker_DoWork returns or throws. The working flag is cleared
        // and the navigation handlers are reattached before any branch, so both the error path and
        // the success path leave the page usable.
        m_isWorking = false;

        SetANewEventHandlingMethods();

        // After an exception from the worker, only the stack trace is logged and the main form
        // returns to the Scan page; the stored error counts and the last-scan time stay unchanged.
        if (e.Error != null)
        {
            Logger.WriteErrorLog(e.Error.StackTrace);
            if (this.GetActions() != null)
                this.GetActions().SwitchPage(ActionKind.Scan, null, null, false);
            return;
        }

        // A cancelled run also reaches this point, since only Error is checked above.
        bool yes = SettingsStore.GetFirstClean();
        if (yes)
        {
            SettingsStore.SetFirstClean(false);
        }

        SettingsStore.SetLastScan(DateTime.Now);

        // Both error stores are reset only after a run that ended without an error.
        Mutual.ClearAndSaveAsNoRegistryErrors();
        Mutual.ClearAndSaveAsNoFileErrors();

        // Unregistered users are sent to the WaitThenProceed page with a true argument, and
        // registered users to the Congrats page.
        bool notRegistered = !SettingsStore.GetRegged();

        if (notRegistered)
        {
            if (this.GetActions() != null)
                this.GetActions().SwitchPage(ActionKind.WaitThenProceed, null, true, false);
        }
        else
        {
            if (this.GetActions() != null)
                this.GetActions().SwitchPage(ActionKind.Congrats, null, null, false);
        }
    }

    private void ScanPanel_Load(object sender, EventArgs e)
    {
        // Children are scaled once, when the control first loads.
        HandleResize();
    }

    /// <summary>
    /// Scales positions and sizes of the controls to the current size, except those that must keep their initial position.
    /// </summary>
    private void HandleResize()
    {
        // The X and Y factors come from LabelSetup, given the current size of this control.
        GL glSetup = new GL(this.Size, null);

        float XFactor = glSetup.RelativeX, YFactor = glSetup.RelativeY;

        foreach (Control control in this.Controls)
        {
            // The navigation labels and five more children named through the string table keep
            // their designer position and size.
            if (control.Name == "Label_Available1" || control.Name == "Label_Available3" || control.Name == "Label_Available5" || control.Name == "Label_Available7" || control.Name == "Label_Available2" || control.Name == "Label_Available4" || control.Name == StringTable.Get(1015278733)
             || control.Name == StringTable.Get(1015278754)
             || control.Name == StringTable.Get(1015278935) || control.Name == StringTable.Get(1015278919) || control.Name == StringTable.Get(1015278970))
            {
                continue;
            }

            // Location and size are multiplied and truncated to int: with both factors at 1.2, the
            // progress bar at (250, 493) sized 620 by 16 moves to (300, 591) and becomes 744 by
            // 19.
            control.Location = new Point((int)(XFactor * control.Location.X), (int)(YFactor * control.Location.Y));

            control.Size = new Size((int)(XFactor * control.Size.Width), (int)(YFactor * control.Size.Height));
        }
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Disposes the designer components container; the base class disposes the child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the child controls at designer coordinates for a 900 by 567 surface, which
    /// HandleResize later scales. It also wires the worker's DoWork and RunWorkerCompleted events,
    /// enables worker cancellation, and attaches the Load, MouseClick, MouseDown and help link
    /// handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.progressBar1 = new ProgressBar();
        this.worker = new BackgroundWorker();
        this.Label_TopLabel = new KryptonWrapLabel();
        this.pictureBox1 = new PictureBox();
        this.FooterLabel = new KryptonLabel();
        this.pictureBox2 = new PictureBox();
        this.HelpLink = new KryptonLinkLabel();
        this.HeaderLabel = new Label();
        this.SubtitleLabel = new Label();
        this.lblInformation = new KryptonWrapLabel();
        this.lblWipeFreeSpace = new KryptonWrapLabel();
        ((ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.SuspendLayout();
        // 
        // progressBar1
        // 
        this.progressBar1.Location = new Point(250, 493);
        this.progressBar1.Name = "progressBar1";
        this.progressBar1.Size = new Size(620, 16);
        this.progressBar1.TabIndex = 0;
        // 
        // worker
        // 
        this.worker.WorkerSupportsCancellation = true;
        this.worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
        this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
        // 
        // Label_TopLabel
        // 
        this.Label_TopLabel.AutoEllipsis = true;
        this.Label_TopLabel.AutoSize = false;
        this.Label_TopLabel.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.Label_TopLabel.ForeColor = Color.Black;
        this.Label_TopLabel.Location = new Point(250, 115);
        this.Label_TopLabel.Name = "Label_TopLabel";
        this.Label_TopLabel.Size = new Size(620, 21);
        this.Label_TopLabel.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.Label_TopLabel.StateCommon.TextColor = Color.Black;
        this.Label_TopLabel.Text = "Label_TopLabel";
        this.Label_TopLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = Color.Transparent;
        this.pictureBox1.Image = ImageResources.Shredding;
        this.pictureBox1.Location = new Point(470, 190);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new Size(180, 235);
        this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 72;
        this.pictureBox1.TabStop = false;
        // 
        // FooterLabel
        // 
        this.FooterLabel.Location = new Point(278, 536);
        this.FooterLabel.Name = "FooterLabel";
        this.FooterLabel.Size = new Size(67, 21);
        this.FooterLabel.StateCommon.ShortText.Color1 = Color.White;
        this.FooterLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.FooterLabel.TabIndex = 110;
        this.FooterLabel.Values.Text = TextResources.CopyrightText();
        // 
        // pictureBox2
        // 
        this.pictureBox2.BackColor = Color.Transparent;
        this.pictureBox2.Location = new Point(813, 538);
        this.pictureBox2.Margin = new Padding(0);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new Size(15, 15);
        this.pictureBox2.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pictureBox2.TabIndex = 122;
        this.pictureBox2.TabStop = false;
        // 
        // HelpLink
        // 
        this.HelpLink.Location = new Point(830, 536);
        this.HelpLink.Name = "HelpLink";
        this.HelpLink.OverrideFocus.DrawFocus = InheritBool.False;
        this.HelpLink.OverrideNotVisited.ShortText.Color1 = Color.White;
        this.HelpLink.OverridePressed.ShortText.Color1 = Color.White;
        this.HelpLink.OverrideVisited.ShortText.Color1 = Color.White;
        this.HelpLink.Size = new Size(36, 20);
        this.HelpLink.StateCommon.DrawFocus = InheritBool.False;
        this.HelpLink.StateCommon.ShortText.Color1 = Color.White;
        this.HelpLink.StateCommon.ShortText.Color2 = Color.White;
        this.HelpLink.TabIndex = 121;
        this.HelpLink.Values.Text = TextResources.HelpText();
        this.HelpLink.LinkClicked += new EventHandler(this.HelpLink_LinkClicked);
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.BackColor = Color.Transparent;
        this.HeaderLabel.Font = new Font("Segoe UI Semibold", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.HeaderLabel.ForeColor = Color.Black;
        this.HeaderLabel.Location = new Point(645, 25);
        this.HeaderLabel.Name = "HeaderLabel";
        this.HeaderLabel.Size = new Size(185, 32);
        this.HeaderLabel.TabIndex = 136;
        this.HeaderLabel.TabStop = true;
        this.HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // SubtitleLabel
        // 
        this.SubtitleLabel.BackColor = Color.Transparent;
        this.SubtitleLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.SubtitleLabel.ForeColor = Color.White;
        this.SubtitleLabel.Location = new Point(540, 60);
        this.SubtitleLabel.Name = "SubtitleLabel";
        this.SubtitleLabel.Size = new Size(360, 17);
        this.SubtitleLabel.TabIndex = 143;
        this.SubtitleLabel.TabStop = true;
        this.SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblInformation
        // 
        this.lblInformation.AutoEllipsis = true;
        this.lblInformation.AutoSize = false;
        this.lblInformation.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblInformation.ForeColor = Color.Black;
        this.lblInformation.Location = new Point(250, 460);
        this.lblInformation.Name = "lblInformation";
        this.lblInformation.Size = new Size(612, 20);
        this.lblInformation.StateCommon.Font = new Font("Segoe UI", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblInformation.StateCommon.TextColor = Color.Black;
        this.lblInformation.Text = "lblInformation";
        this.lblInformation.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // lblWipeFreeSpace
        // 
        this.lblWipeFreeSpace.AutoEllipsis = true;
        this.lblWipeFreeSpace.AutoSize = false;
        this.lblWipeFreeSpace.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.lblWipeFreeSpace.ForeColor = Color.Black;
        this.lblWipeFreeSpace.Location = new Point(250, 136);
        this.lblWipeFreeSpace.Name = "lblWipeFreeSpace";
        this.lblWipeFreeSpace.Size = new Size(620, 21);
        this.lblWipeFreeSpace.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.lblWipeFreeSpace.StateCommon.TextColor = Color.Black;
        this.lblWipeFreeSpace.Text = "lblWipeFreeSpace";
        this.lblWipeFreeSpace.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ScanPanel
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackgroundImage = ImageResources.PanelBackground();
        this.Controls.Add(this.lblWipeFreeSpace);
        this.Controls.Add(this.SubtitleLabel);
        this.Controls.Add(this.HeaderLabel);
        this.Controls.Add(this.pictureBox2);
        this.Controls.Add(this.HelpLink);
        this.Controls.Add(this.FooterLabel);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.lblInformation);
        this.Controls.Add(this.Label_TopLabel);
        this.Controls.Add(this.progressBar1);
        this.DoubleBuffered = true;
        this.Name = "ScanPanel";
        this.Size = new Size(900, 567);
        this.Load += new EventHandler(this.ScanPanel_Load);
        this.MouseClick += new MouseEventHandler(this.ScanPanel_MouseClick);
        this.MouseDown += new MouseEventHandler(this.ScanPanel_MouseDown);
        ((ISupportInitialize)(this.pictureBox1)).EndInit();
        ((ISupportInitialize)(this.pictureBox2)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// Everything the background worker needs for deleting.
    /// </summary>
    private sealed class ScanArguments
    {
        public IeTmpInternetFileScanner IeTempScanner;
        public ExplorerThumbCacheScanner ThumbCacheScanner;
        public SysTempScanner SystemTempScanner;
        public SysMemoryDumpScanner MemoryDumpScanner;
        public SysLogScanner SystemLogScanner;
        public WinSearchScanner WinSearchScanner;
        public RecycleQuick RecycleBin;
        public KolaciciCh ChromeScanner;
        public KolaciciFf FirefoxScanner;
        public KolaciciEdgium EdgiumScanner;
        public Papirkurv.DrvoUzor ResultTree;

        /// <summary>
        /// The scanners that should actually run; worker_DoWork checks each typed scanner against
        /// this list, so a scanner that is set above but absent here is skipped.
        /// </summary>
        public List<FileScanner> Scanners { get; set; }
    }
}
