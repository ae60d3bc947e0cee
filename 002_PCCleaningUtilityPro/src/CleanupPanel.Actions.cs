/*
 * Shows the results of the last scan and runs the panel's main button, which either starts a scan,
 * stops one, or opens dialogs. ApplyScanResults decrypts the saved registry and file result files
 * through Mutual.DecryptFile and fills the result labels. The ReadFileErrorsGroup helpers sum
 * columns from the first row of the saved data into the five counters ScannedFileCount,
 * ScannedFolderCount, ErrorCount, SkippedCount and TotalItemCount, and ApplyScanResults adds those
 * counters into a total. While a scan runs, UpdateCategoryCount sets one counter from the scanner
 * counts and posts a Show*Row refresh to the UI thread. BeginCleanupScan must clear the saved
 * records and reset state before it starts the background ScanThread, and the stop helpers wait
 * until a thread has ended before the button works again.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Microsoft.Win32;
using Papirkurv;
using Setup;

public sealed partial class CleanupPanel : UserControl
{
    /// <summary>
    /// Clicks are ignored while either ScanThread or CleanThread is alive. Otherwise the mouse-up
    /// is passed on to the host's OnTitleBarMouseUp.
    /// </summary>
    private void OnPanelMouseClick(object sender, MouseEventArgs e)
    {
        if (ScanThread != null && ScanThread.IsAlive || CleanThread != null && CleanThread.IsAlive)
        {
            return;
        }
        GetHost().OnTitleBarMouseUp(e);
    }

    /// <summary>
    /// Stores the two arguments in IsPaused and ConfirmResult, then loads whatever saved results
    /// exist. registryLoaded and filesLoaded record whether any saved data was read successfully.
    /// If neither flag is set, or DetailsEnabled is set, the method ends by starting a fresh scan
    /// instead of showing a summary.
    /// </summary>
    internal void ApplyScanResults(bool e, bool? @as = null)
    {
        this.ConfirmResult = @as;
        this.IsPaused = e;
        bool registryLoaded = false;
        bool filesLoaded = false;
        UpdateCleanupImage();
        // Saved registry results are read only when the GetRegged flag is true. When it is false,
        // ScannedFileCount keeps its current value, and the fallback block further down may zero
        // it.
        bool flag3 = SettingsStore.GetRegged();
        DataSet dataSet;
        if (flag3)
        {
            // Both registry files must exist, but only XmlRegistryErrorsPath is decrypted here.
            // The other path only has to be present.
            bool flag4 = File.Exists(Setup.Mutual.XmlRegistryErrorsDataPath) && File.Exists(Setup.Mutual.XmlRegistryErrorsPath);
            if (flag4)
            {
                dataSet = Setup.Mutual.DecryptFile(Setup.Mutual.XmlRegistryErrorsPath);
                try
                {
                    this.ScanResultTableA = dataSet.Tables[0];
                    // The count comes from one column of the first row. A missing table, a missing
                    // row or a DBNull value throws, and the catch then shows "OK" with a zero
                    // count while registryLoaded stays false.
                    this.ScannedFileCount = Convert.ToInt32(this.ScanResultTableA.Rows[0]["PronadjeniBlueapps"]);
                    this.HeadingLabelD.Text = this.FormatSize(this.ScannedFileCount);
                    registryLoaded = true;
                }
                catch
                {
                    this.ScannedFileCount = 0;
                    this.HeadingLabelD.Text = "OK";
                }
            }
            else
            {
                // With no saved registry files the count is zero. The label shows the formatted
                // zero only when the host has the registry scan enabled, and "N/A" otherwise.
                this.ScannedFileCount = 0;
                this.HeadingLabelD.Text = (GetHost().IsRegistryScanEnabled() ? this.FormatSize(this.ScannedFileCount) : "N/A");
            }
        }
        // Saved file results are used only when both file-result paths exist. If either one is
        // missing, the else branch shows plain "OK" or "N/A" per category instead.
        bool flag5 = File.Exists(Setup.Mutual.XmlFileErrorsPath) && File.Exists(Setup.Mutual.XmlFileErrorsDataPath);
        if (flag5)
        {
            // When the GetRegged flag is false, only the group-four total is read and shown in
            // ActionLabelA. The other category labels are left as they were.
            bool flag6 = !SettingsStore.GetRegged();
            int num;
            if (flag6)
            {
                num = ReadFileErrorsGroupFour();
                this.ActionLabelA.Text = this.FormatSize(num);
                try
                {
                    // The decrypted data set is not read in this branch. Whether this call
                    // succeeds decides filesLoaded, and an exception resets all four file counters
                    // to zero and every file label to "N/A".
                    dataSet = Setup.Mutual.DecryptFile(Setup.Mutual.XmlFileErrorsDataPath);
                    this.TotalItemCount = num;
                    filesLoaded = true;
                }
                catch
                {
                    this.ScannedFolderCount = 0;
                    this.ErrorCount = 0;
                    this.SkippedCount = 0;
                    this.TotalItemCount = 0;
                    this.HintLabelA.Text = (this.HintLabelB.Text = "N/A");
                    DescriptionLabelA.Text = "N/A";
                    DetailTitleLabel.Text = "N/A";
                    HeadingLabelE.Text = "N/A";
                    DescriptionLabelB.Text = "N/A";
                    ActionLabelA.Text = "N/A";
                }
            }
            bool flag7 = SettingsStore.GetRegged();
            if (flag7)
            {
                // Each reader decrypts XmlFileErrorsPath on its own, writes its own counter field
                // and returns the value. The labels receive these values before the data file is
                // checked, so the catch below can still overwrite them with "N/A".
                int folderCount = ReadFileErrorsGroupOne();
                int errorCount = ReadFileErrorsGroupTwo();
                int skippedCount = ReadFileErrorsGroupThree();
                int totalCount = ReadFileErrorsGroupFour();
                this.DescriptionLabelB.Text = this.FormatSize(folderCount);
                this.DetailTitleLabel.Text = this.FormatSize(errorCount);
                this.HeadingLabelE.Text = this.FormatSize(skippedCount);
                this.ActionLabelA.Text = this.FormatSize(totalCount);
                try
                {
                    dataSet = Setup.Mutual.DecryptFile(Setup.Mutual.XmlFileErrorsDataPath);
                    string sizeA = "OK";
                    string sizeB = "OK";
                    string sizeC = "OK";
                    // The three size labels stay "OK" unless the decrypted data has at least one
                    // table. If it does, GetSizeSummary fills them from the first table.
                    bool hasTables = dataSet.Tables.Count != 0;
                    if (hasTables)
                    {
                        SettingsStore.GetSizeSummary(dataSet.Tables[0], out sizeA, out sizeB, out sizeC);
                    }
                    this.DescriptionLabelA.Text = sizeA;
                    this.HintLabelA.Text = sizeB;
                    this.HintLabelB.Text = sizeC;
                    // The counters are assigned again from the local copies only after the size
                    // summary has succeeded. This makes the assignments here and filesLoaded
                    // depend on the whole try block.
                    this.ScannedFolderCount = folderCount;
                    this.ErrorCount = errorCount;
                    this.SkippedCount = skippedCount;
                    this.TotalItemCount = totalCount;
                    filesLoaded = true;
                }
                catch
                {
                    this.ScannedFolderCount = 0;
                    this.ErrorCount = 0;
                    this.SkippedCount = 0;
                    this.TotalItemCount = 0;
                    this.HintLabelA.Text = (this.HintLabelB.Text = "N/A");
                    DescriptionLabelA.Text = "N/A";
                    DetailTitleLabel.Text = "N/A";
                    HeadingLabelE.Text = "N/A";
                    DescriptionLabelB.Text = "N/A";
                    ActionLabelA.Text = "N/A";
                }
            }
        }
        else
        {
            // When neither file-result path exists, each label shows "OK" for an enabled scan
            // category and "N/A" for a disabled one. The counters are not touched here.
            bool flag8 = !SettingsStore.GetRegged();
            if (flag8)
            {
                this.ActionLabelA.Text = (GetHost().IsCookieScanEnabled() ? "OK" : "N/A");
            }
            else
            {
                this.DescriptionLabelB.Text = (GetHost().IsRecycleScanEnabled() ? "OK" : "N/A");
                this.DetailTitleLabel.Text = (GetHost().IsTempFileScanEnabled() ? "OK" : "N/A");
                this.HeadingLabelE.Text = (GetHost().IsSystemFileScanEnabled() ? "OK" : "N/A");
                this.ActionLabelA.Text = (GetHost().IsCookieScanEnabled() ? "OK" : "N/A");
                this.DescriptionLabelA.Text = (GetHost().IsRecycleScanEnabled() ? "OK" : "N/A");
                this.HintLabelA.Text = (GetHost().IsTempFileScanEnabled() ? "OK" : "N/A");
                this.HintLabelB.Text = (GetHost().IsSystemFileScanEnabled() ? "OK" : "N/A");
            }
        }
        // Fallback when nothing was loaded. The relevant counters are zeroed, so the total below
        // is zero, and each label shows the formatted zero or "N/A" depending on whether its
        // category is enabled.
        if (!registryLoaded && !filesLoaded)
        {
            bool flag10 = !SettingsStore.GetRegged();
            if (flag10)
            {
                this.TotalItemCount = 0;
                this.ActionLabelA.Text = (GetHost().IsCookieScanEnabled() ? this.FormatSize(this.TotalItemCount) : "N/A");
            }
            else
            {
                this.ScannedFileCount = 0;
                this.ScannedFolderCount = 0;
                this.ErrorCount = 0;
                this.SkippedCount = 0;
                this.TotalItemCount = 0;
                this.HeadingLabelD.Text = (GetHost().IsRegistryScanEnabled() ? this.FormatSize(this.ScannedFileCount) : "N/A");
                this.DescriptionLabelB.Text = (GetHost().IsRecycleScanEnabled() ? this.FormatSize(this.ScannedFolderCount) : "N/A");
                this.DetailTitleLabel.Text = (GetHost().IsTempFileScanEnabled() ? this.FormatSize(this.ErrorCount) : "N/A");
                this.HeadingLabelE.Text = (GetHost().IsSystemFileScanEnabled() ? this.FormatSize(this.SkippedCount) : "N/A");
                this.ActionLabelA.Text = (GetHost().IsCookieScanEnabled() ? this.FormatSize(this.TotalItemCount) : "N/A");
                this.DescriptionLabelA.Text = (GetHost().IsRecycleScanEnabled() ? "OK" : "N/A");
                this.HintLabelA.Text = (GetHost().IsTempFileScanEnabled() ? "OK" : "N/A");
                this.HintLabelB.Text = (GetHost().IsSystemFileScanEnabled() ? "OK" : "N/A");
            }
        }
        // Adds up all five counters. For example, 3 registry, 0 recycle, 2 temp, 5 cache and 1
        // cookie give 11, which FormatSize turns into the display text.
        int num2 = this.ScannedFileCount + this.ScannedFolderCount + this.ErrorCount + this.SkippedCount + this.TotalItemCount;
        string text = this.FormatSize(num2);
        // When the GetRegged flag is false, only TotalItemCount is reported. In the example above
        // the subtitle would show the formatted 1, and the button stays enabled even when the
        // value is zero.
        bool flag11 = !SettingsStore.GetRegged();
        if (flag11)
        {
            this.CategoryTitleLabel.Text = TextResources.FoundHowMany();
            num2 = this.TotalItemCount;
            text = this.FormatSize(num2);
            this.SubtitleLabel.Text = string.Format(StringTable.Get(1015282437), text);
            this.FontLabel.Enabled = true;
        }
        else
        {
            // When the GetRegged flag is true, the title joins the last-scan text with the problem
            // count built from the full total. The button is enabled only when that total is
            // non-zero.
            this.CategoryTitleLabel.Text = string.Format("{0} {1}", TextResources.LastScanText(), string.Format(TextResources.GetProblemsCountFormat(), text));
            this.SubtitleLabel.Visible = false;
            this.FontLabel.Enabled = (num2 != 0);
        }
        // Makes every result label and ProgressPanelB visible again, since ResetCounters hides
        // some of them during a scan. The overall progress bar is hidden.
        this.HeadingLabelD.Visible = true;
        this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true);
        this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true);
        this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true);
        this.ActionLabelA.Visible = true;
        this.ProgressPanelB.Visible = true;
        this.CategoryTitleLabel.Visible = SettingsStore.GetRegged();
        this.OverallProgressBar.Visible = false;
        // DetailsEnabled is cleared before BeginCleanupScan is called, so a later call to this
        // method does not start yet another scan for the same request. The remaining summary steps
        // are skipped in this case.
        if (!registryLoaded && !filesLoaded || DetailsEnabled)
        {
            this.DetailsEnabled = false;
            BeginCleanupScan();
            return;
        }
        this.UpdateStatusLabel(false);
        bool flag13 = SettingsStore.GetRegged();
        if (flag13)
        {
            HideDetailControls();
        }
    }

    /// <summary>
    /// The cleanup image appears on FontLabel only when the GetRegged flag is false. Otherwise the
    /// button has no image; ResetCounters also clears the image while a scan runs.
    /// </summary>
    private void UpdateCleanupImage()
    {
        bool flag = !SettingsStore.GetRegged();
        if (flag)
        {
            this.FontLabel.Image = ImageResources.GetCleanupImage();
        }
        else
        {
            this.FontLabel.Image = null;
        }
    }

    /// <summary>
    /// Always hides the detail and progress panels and MainTitleLabel. The summary panels and
    /// CategoryTitleLabel are shown or hidden together to match the GetRegged flag.
    /// </summary>
    public void HideDetailControls()
    {
        this.DetailPanelI.Visible = false;
        this.ProgressPanelC.Visible = false;
        this.ProgressPanelD.Visible = false;
        this.ProgressPanelE.Visible = false;
        this.ProgressPanelF.Visible = false;
        this.DetailPanelJ.Visible = false;
        this.MainTitleLabel.Visible = false;
        this.CategoryTitleLabel.Visible = (this.SummaryPanel.Visible = (this.DetailPanelC.Visible = (this.DetailPanelA.Visible = SettingsStore.GetRegged())));
    }

    /// <summary>
    /// Decrypts XmlFileErrorsPath and keeps its first table in ScanResultTableB, which is read
    /// after the using block has disposed the data set. One column of the first row becomes
    /// ScannedFolderCount. Any exception returns 0 and leaves ScannedFolderCount at its earlier
    /// value.
    /// </summary>
    private int ReadFileErrorsGroupOne()
    {
        int num;
        try
        {
            using (DataSet dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.ScanResultTableB = dataSet.Tables[0];
            }
            this.ScannedFolderCount = Convert.ToInt32(this.ScanResultTableB.Rows[0]["Privremene_Datoteke"]);
            num = this.ScannedFolderCount;
        }
        catch (Exception)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Adds two columns of the first row into ErrorCount; for example, 4 and 2 give 6. If the
    /// second conversion throws, ErrorCount already holds the first column's value even though the
    /// method returns 0.
    /// </summary>
    private int ReadFileErrorsGroupTwo()
    {
        int num;
        try
        {
            using (DataSet dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.ScanResultTableB = dataSet.Tables[0];
            }
            this.ErrorCount = Convert.ToInt32(this.ScanResultTableB.Rows[0]["Preglednici_ostaci_podatka"]);
            this.ErrorCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["OcistiClipboard"]);
            num = this.ErrorCount;
        }
        catch (Exception)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Adds four columns of the first row into SkippedCount; for example, 1, 0, 3 and 2 give 6. As
    /// in the other readers, a failure part-way through returns 0 but can leave a partial sum in
    /// the field.
    /// </summary>
    private int ReadFileErrorsGroupThree()
    {
        int num;
        try
        {
            using (DataSet dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.ScanResultTableB = dataSet.Tables[0];
            }
            this.SkippedCount = Convert.ToInt32(this.ScanResultTableB.Rows[0]["DirektX_Cache"]);
            this.SkippedCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["OpenGL_Cache"]);
            this.SkippedCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["Recent_Documents_Ostaci"]);
            this.SkippedCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["Temporary_Internet_Files"]);
            num = this.SkippedCount;
        }
        catch (Exception)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Adds three columns into TotalItemCount and returns the sum. This value is also what
    /// ApplyScanResults, ShowCookiesRow and both button handlers use as the problem count.
    /// </summary>
    private int ReadFileErrorsGroupFour()
    {
        int num;
        try
        {
            using (DataSet dataSet = Mutual.DecryptFile(Mutual.XmlFileErrorsPath))
            {
                this.ScanResultTableB = dataSet.Tables[0];
            }
            this.TotalItemCount = Convert.ToInt32(this.ScanResultTableB.Rows[0]["Temporary_Index_Ostaci"]);
            this.TotalItemCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["Recycle_Error_List"]);
            this.TotalItemCount += Convert.ToInt32(this.ScanResultTableB.Rows[0]["Pojedinacni_obrisani_dogadajni_zapisi"]);
            num = this.TotalItemCount;
        }
        catch (Exception)
        {
            num = 0;
        }
        return num;
    }

    /// <summary>
    /// Sets the counter for one category from the current scanner counts, then queues that
    /// category's row refresh. BeginInvoke runs the refresh on the control's UI thread, and it is
    /// used only once the window handle exists, because BeginInvoke needs one.
    /// </summary>
    private void UpdateCategoryCount(CleanCategory category)
    {
        switch (category)
        {
            case CleanCategory.System:
                this.ScannedFileCount = BadRegKeys.Count;
                if (IsHandleCreated)
                {
                    BeginInvoke(new RegistryRefreshHandler(RefreshRegistryRow));
                }
                break;
            case CleanCategory.Temporary:
                this.ErrorCount = this.InternetTempScanner.Count + this.SystemTempScanner.Count;
                if (IsHandleCreated)
                {
                    BeginInvoke(new TempFilesRefreshHandler(RefreshTempFilesRow));
                }
                break;
            case CleanCategory.Caches:
                // The cache count is the sum of four scanners. For example, counts of 1, 2, 0 and
                // 4 make SkippedCount 7.
                this.SkippedCount = this.SystemLogScanner.Count + this.MemoryDumpScanner.Count + this.ThumbCacheScanner.Count + this.WindowsSearchScanner.Count;
                if (IsHandleCreated)
                {
                    BeginInvoke(new CachesRefreshHandler(RefreshCachesRow));
                }
                break;
            case CleanCategory.Blue:
                // This is the only case that checks its scanner for null. When RecycleBinScanner
                // is null, ScannedFolderCount keeps its old value but the row is still refreshed.
                if (RecycleBinScanner != null)
                {
                    this.ScannedFolderCount = this.RecycleBinScanner.Count;
                }
                if (IsHandleCreated)
                {
                    BeginInvoke(new BlueRefreshHandler(RefreshRecycleBinRow));
                }
                break;
            case CleanCategory.Cookies:
                this.TotalItemCount = this.ChromeCookieScanner.Count + this.FirefoxCookieScanner.Count + this.EdgeCookieScanner.Count;
                if (IsHandleCreated)
                {
                    BeginInvoke(new CookiesRefreshHandler(RefreshCookiesRow));
                }
                break;
            default:
                // Any enum value not listed above throws instead of being silently ignored.
                throw new ArgumentOutOfRangeException("Unknown analysis type.");
        }
    }

    /// <summary>
    /// Each Show*Row method first makes every category name and value label visible, then updates
    /// only its own row. The cookie row re-reads the group-four total from the saved file rather
    /// than using the scanner counts. Refresh forces an immediate repaint.
    /// </summary>
    private void ShowCookiesRow(bool done)
    {
        this.CategoryNameLabelA.Visible = (this.HeadingLabelD.Visible = true);
        this.CategoryNameLabelB.Visible = (this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true));
        this.CategoryNameLabelC.Visible = (this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true));
        this.CategoryNameLabelD.Visible = (this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true));
        this.ActionLabelB.Visible = (this.ActionLabelA.Visible = true);
        int num = this.ReadFileErrorsGroupFour();
        this.ActionLabelA.Text = this.FormatSize(num);
        this.ActionLabelA.Refresh();
        this.StatusTextLabel.Refresh();
    }

    /// <summary>
    /// The recycle-bin row shows ScanTally16. DescriptionLabelA becomes "OK" only when that tally
    /// is zero or less; otherwise its earlier text is kept.
    /// </summary>
    private void ShowRecycleBinRow(bool done)
    {
        this.CategoryNameLabelA.Visible = (this.HeadingLabelD.Visible = true);
        this.CategoryNameLabelB.Visible = (this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true));
        this.CategoryNameLabelC.Visible = (this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true));
        this.CategoryNameLabelD.Visible = (this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true));
        this.ActionLabelB.Visible = (this.ActionLabelA.Visible = true);
        this.DescriptionLabelB.Text = this.FormatSize(this.ScanTally16);
        bool flag = this.ScanTally16 <= 0;
        if (flag)
        {
            this.DescriptionLabelA.Text = "OK";
        }
        this.DescriptionLabelB.Refresh();
        this.DescriptionLabelA.Refresh();
        this.StatusTextLabel.Refresh();
    }

    /// <summary>
    /// The registry row passes ScannedFileCount through ApplyKeepRule with a default DisplayMode
    /// before formatting it, so the number shown can differ from the raw count.
    /// </summary>
    private void ShowRegistryRow(bool done)
    {
        this.CategoryNameLabelA.Visible = (this.HeadingLabelD.Visible = true);
        this.CategoryNameLabelB.Visible = (this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true));
        this.CategoryNameLabelC.Visible = (this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true));
        this.CategoryNameLabelD.Visible = (this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true));
        this.ActionLabelB.Visible = (this.ActionLabelA.Visible = true);
        int num = this.ApplyKeepRule(this.ScannedFileCount, default(DisplayMode));
        this.HeadingLabelD.Text = this.FormatSize(num);
        this.HeadingLabelD.Refresh();
        this.StatusTextLabel.Refresh();
    }

    /// <summary>
    /// The temporary-files row shows ScanTally10. HintLabelA becomes "OK" only when that tally is
    /// zero or less.
    /// </summary>
    private void ShowTempFilesRow(bool done)
    {
        this.CategoryNameLabelA.Visible = (this.HeadingLabelD.Visible = true);
        this.CategoryNameLabelB.Visible = (this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true));
        this.CategoryNameLabelC.Visible = (this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true));
        this.CategoryNameLabelD.Visible = (this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true));
        this.ActionLabelB.Visible = (this.ActionLabelA.Visible = true);
        this.DetailTitleLabel.Text = this.FormatSize(this.ScanTally10);
        bool flag = this.ScanTally10 <= 0;
        if (flag)
        {
            this.HintLabelA.Text = "OK";
        }
        this.HintLabelA.Refresh();
        this.DetailTitleLabel.Refresh();
        this.StatusTextLabel.Refresh();
    }

    /// <summary>
    /// The caches row shows ScanTally15. HintLabelB becomes "OK" only when that tally is zero or
    /// less.
    /// </summary>
    private void ShowCachesRow(bool done)
    {
        this.CategoryNameLabelA.Visible = (this.HeadingLabelD.Visible = true);
        this.CategoryNameLabelB.Visible = (this.HintLabelA.Visible = (this.DetailTitleLabel.Visible = true));
        this.CategoryNameLabelC.Visible = (this.HintLabelB.Visible = (this.HeadingLabelE.Visible = true));
        this.CategoryNameLabelD.Visible = (this.DescriptionLabelA.Visible = (this.DescriptionLabelB.Visible = true));
        this.ActionLabelB.Visible = (this.ActionLabelA.Visible = true);
        this.HeadingLabelE.Text = this.FormatSize(this.ScanTally15);
        bool flag = this.ScanTally15 <= 0;
        if (flag)
        {
            this.HintLabelB.Text = "OK";
        }
        this.HintLabelB.Refresh();
        this.HeadingLabelE.Refresh();
        this.StatusTextLabel.Refresh();
    }

    /// <summary>
    /// Prepares for a new scan in a fixed order: the running flag is cleared, new result
    /// collections are created, scan state is reset, the host re-adds its scanner items, and
    /// finally the counters and labels are reset.
    /// </summary>
    private void ResetCleanupState()
    {
        this.IsCleanRunning = false;
        this.CreateCleanupCollections();
        this.ResetScanState();
        this.GetHost().AddScannerItems();
        this.ResetCounters();
    }

    /// <summary>
    /// Replaces BadRegKeys and RegistryTree with new instances, so the System case in
    /// UpdateCategoryCount counts only keys found after this point.
    /// </summary>
    private void CreateCleanupCollections()
    {
        BadRegKeys = new Papirkurv.BadRegKeyArray();
        this.RegistryTree = new Papirkurv.DrvoUzor();
    }

    private void ResetCounters()
    {
        // The chained assignment sets all five counters to zero in one statement.
        this.ScannedFileCount = (this.ScannedFolderCount = (this.ErrorCount = (this.SkippedCount = (this.TotalItemCount = 0))));
        this.OverallProgressBar.Visible = true;
        this.OverallProgressBar.Value = 0;
        // During a scan the main button shows the stop text without an image, which matches
        // OnCleanupButtonClick stopping the threads while they are alive.
        this.FontLabel.Text = TextResources.StopText();
        this.FontLabel.Image = null;
        this.FontLabel.Enabled = true;
        this.FontLabel.TextAlign = ContentAlignment.MiddleCenter;
        // The chained assignment sets the subtitle, the status label and every category value
        // label to "N/A".
        this.SubtitleLabel.Text = (this.DetailTitleLabel.Text = (this.HeadingLabelD.Text = (this.HeadingLabelE.Text = (this.HintLabelA.Text = (this.HintLabelB.Text = (this.DescriptionLabelB.Text = (this.DescriptionLabelA.Text = (this.HintLabelA.Text = (this.ActionLabelA.Text = (this.StatusTextLabel.Text = "N/A"))))))))));
        this.HintLabelA.Visible = (this.ActionLabelA.Visible = true);
        this.DescriptionLabelA.Visible = true;
        this.DescriptionLabelB.Visible = true;
        this.HintLabelB.Visible = true;
        this.HintLabelA.Visible = true;
        this.HeadingLabelE.Visible = true;
        this.HeadingLabelD.Visible = true;
        this.DetailTitleLabel.Visible = true;
        // When the GetRegged flag is false, TimeLabel shows the scanning text in a bold font and
        // SizeLabelC appears. When it is true, the detail and progress panels are hidden instead.
        bool flag = !SettingsStore.GetRegged();
        if (flag)
        {
            this.TimeLabel.Font = new Font("Microsoft Sans Serif", 10.25f, FontStyle.Bold);
            this.TimeLabel.Text = TextResources.GetScanningText();
            this.SizeLabelC.Visible = true;
        }
        else
        {
            this.DetailPanelI.Visible = false;
            this.ProgressPanelC.Visible = false;
            this.ProgressPanelD.Visible = false;
            this.ProgressPanelE.Visible = false;
            this.ProgressPanelF.Visible = false;
            this.DetailPanelJ.Visible = false;
        }
        // The summary panels follow the GetRegged flag. ProgressPanelB, CategoryTitleLabel and
        // LinkHintLabel stay hidden until ApplyScanResults shows them again.
        this.SummaryPanel.Visible = (this.DetailPanelC.Visible = (this.DetailPanelA.Visible = SettingsStore.GetRegged()));
        this.ProgressPanelB.Visible = (this.CategoryTitleLabel.Visible = false);
        this.LinkHintLabel.Visible = false;
    }

    /// <summary>
    /// Sets IsCleanRunning before calling HandleReset, so that flag is already true while
    /// HandleReset runs.
    /// </summary>
    private void StartCleanup()
    {
        this.IsCleanRunning = true;
        this.HandleReset();
    }

    /// <summary>
    /// When the GetRegged flag is true, the button either stops both worker threads or, if none is
    /// running, clears the host's TopMost and shows the license dialogs. The button is disabled
    /// while the threads are stopped, so it cannot be pressed again during the wait.
    /// </summary>
    private void OnCleanupButtonClick(object e, EventArgs @as)
    {
        bool flag = SettingsStore.GetRegged();
        if (flag)
        {
            bool flag2 = this.ScanThread != null && this.ScanThread.IsAlive || this.CleanThread != null && this.CleanThread.IsAlive;
            if (flag2)
            {
                this.FontLabel.Enabled = false;
                this.StopRegistryScanThread();
                this.StopFileScanThread();
                this.FontLabel.Enabled = true;
            }
            else
            {
                bool flag3 = this.GetHost() != null;
                if (flag3)
                {
                    this.GetHost().TopMost = false;
                }
                this.ShowLicenseDialogs();
            }
        }
        // GetRegged is read again rather than reusing the first value. If ShowLicenseDialogs
        // changed the flag, the branch below can also run within the same click.
        bool flag4 = !SettingsStore.GetRegged();
        if (flag4)
        {
            bool flag5 = this.ScanThread != null && this.ScanThread.IsAlive || this.CleanThread != null && this.CleanThread.IsAlive;
            if (flag5)
            {
                this.FontLabel.Enabled = false;
                this.StopRegistryScanThread();
                this.StopFileScanThread();
                this.FontLabel.Enabled = true;
            }
            else
            {
                try
                {
                    int num = 0;
                    // num stays 0 when neither saved file exists. If either exists, the group-four
                    // total decides which dialog is shown.
                    bool flag6 = File.Exists(Mutual.XmlRegistryErrorsPath) || File.Exists(Mutual.XmlFileErrorsPath);
                    if (flag6)
                    {
                        num = this.ReadFileErrorsGroupFour();
                    }
                    this.GetHost().ShowWaitDialog();
                    // A count of zero or less opens ErrorReviewDialog. Only its Renew result goes
                    // on to the registration form.
                    bool flag7 = num <= 0;
                    if (flag7)
                    {
                        ErrorReviewDialog errorDialog = new ErrorReviewDialog(num, false, this.GetHost());
                        bool flag8 = this.GetHost() != null;
                        if (flag8)
                        {
                            this.GetHost().TopMost = false;
                        }
                        errorDialog.ShowDialog(this.GetHost());
                        ErrorReviewDialog.RenewalDialogResult dialogResult = errorDialog.GetResult();
                        errorDialog.Dispose();
                        bool flag9 = dialogResult == ErrorReviewDialog.RenewalDialogResult.Renew;
                        if (flag9)
                        {
                            RegistrationForm registrationForm = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                            registrationForm.SetModel(this.GetHost());
                            registrationForm.ShowDialog(this);
                            registrationForm.Dispose();
                            this.GetHost().HideWaitDialog();
                        }
                    }
                    // A positive count opens SystemInfoDialog, and its close result picks what
                    // happens next. Buy, Renew and Register all open the registration form.
                    bool flag10 = num > 0;
                    if (flag10)
                    {
                        SystemInfoDialog infoDialog = new SystemInfoDialog(num, this.GetHost().LabelConfig.NeedsRenewal, this.GetHost());
                        bool flag11 = this.GetHost() != null;
                        if (flag11)
                        {
                            this.GetHost().TopMost = false;
                        }
                        infoDialog.ShowDialog(this.GetHost());
                        SystemInfoDialog.CloseResult closeReason = infoDialog.GetResult();
                        infoDialog.Dispose();
                        switch (closeReason)
                        {
                            case SystemInfoDialog.CloseResult.Buy:
                            case SystemInfoDialog.CloseResult.Renew:
                            {
                                RegistrationForm registrationForm2 = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                                registrationForm2.SetModel(this.GetHost());
                                registrationForm2.ShowDialog(this.GetHost());
                                registrationForm2.Dispose();
                                this.GetHost().HideWaitDialog();
                                break;
                            }
                            case SystemInfoDialog.CloseResult.Register:
                            {
                                RegistrationForm registrationForm3 = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                                registrationForm3.SetModel(this.GetHost());
                                registrationForm3.ShowDialog(this.GetHost());
                                registrationForm3.Dispose();
                                this.GetHost().HideWaitDialog();
                                break;
                            }
                            case SystemInfoDialog.CloseResult.Rescan:
                                // Rescan rebuilds the registry tree and passes it, together with
                                // the host's existing scanners, to RefreshScanResults with the
                                // final flag set to true.
                                this.GetHost().RefreshScanResults(MainForm.BuildRegistryTree(), this.GetHost().RecycleBinScanner, this.GetHost().SystemTempScanner, this.GetHost().InternetTempScanner, this.GetHost().SystemLogScanner, this.GetHost().MemoryDumpScanner, this.GetHost().ThumbCacheScanner, this.GetHost().WinSearchScanner, this.GetHost().ChromeCookieScanner, this.GetHost().FirefoxCookieScanner, this.GetHost().EdgeCookieScanner, true);
                                this.GetHost().HideWaitDialog();
                                break;
                            case SystemInfoDialog.CloseResult.Close:
                                this.GetHost().HideWaitDialog();
                                break;
                            // An unlisted result throws, and the catch below hides the wait
                            // dialog, calls ShowScanPage(false) and logs the stack trace.
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    // The wait dialog is hidden again after every branch, including the path where
                    // ErrorReviewDialog returns something other than Renew.
                    this.GetHost().HideWaitDialog();
                }
                catch (Exception ex)
                {
                    this.GetHost().HideWaitDialog();
                    this.GetHost().ShowScanPage(false);
                    Logger.WriteErrorLog(ex.StackTrace);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same dialog flow as the cleanup button's second branch, but runs regardless of
    /// the GetRegged flag. It does nothing while a worker thread is alive.
    /// </summary>
    private void OnRenewalButtonClick(object e, EventArgs @as)
    {
        bool flag = this.ScanThread != null && this.ScanThread.IsAlive || this.CleanThread != null && this.CleanThread.IsAlive;
        if (flag)
        {
            return;
        }
        try
        {
            int num = 0;
            bool flag2 = System.IO.File.Exists(Mutual.XmlRegistryErrorsPath) || File.Exists(Mutual.XmlFileErrorsPath);
            if (flag2)
            {
                num = this.ReadFileErrorsGroupFour();
            }
            this.GetHost().ShowWaitDialog();
            bool flag3 = num <= 0;
            if (flag3)
            {
                ErrorReviewDialog errorDialog = new ErrorReviewDialog(num, false, this.GetHost());
                bool flag4 = this.GetHost() != null;
                if (flag4)
                {
                    this.GetHost().TopMost = false;
                }
                errorDialog.ShowDialog(this.GetHost());
                ErrorReviewDialog.RenewalDialogResult dialogResult = errorDialog.GetResult();
                bool flag5 = dialogResult == ErrorReviewDialog.RenewalDialogResult.Renew;
                if (flag5)
                {
                    RegistrationForm registrationForm = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                    registrationForm.SetModel(this.GetHost());
                    registrationForm.ShowDialog(this);
                    this.GetHost().HideWaitDialog();
                }
            }
            bool flag6 = num > 0;
            if (flag6)
            {
                SystemInfoDialog infoDialog = new SystemInfoDialog(num, this.GetHost().LabelConfig.NeedsRenewal, this.GetHost());
                infoDialog.ShowDialog(this.GetHost());
                SystemInfoDialog.CloseResult closeReason = infoDialog.GetResult();
                switch (closeReason)
                {
                    case SystemInfoDialog.CloseResult.Buy:
                    case SystemInfoDialog.CloseResult.Renew:
                    {
                        RegistrationForm registrationForm2 = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                        registrationForm2.SetModel(this.GetHost());
                        registrationForm2.ShowDialog(this.GetHost());
                        this.GetHost().HideWaitDialog();
                        break;
                    }
                    case SystemInfoDialog.CloseResult.Register:
                    {
                        RegistrationForm registrationForm3 = new RegistrationForm(this.GetHost().LabelConfig.NeedsRenewal);
                        registrationForm3.SetModel(this.GetHost());
                        registrationForm3.ShowDialog(this.GetHost());
                        this.GetHost().HideWaitDialog();
                        break;
                    }
                    case SystemInfoDialog.CloseResult.Rescan:
                        this.GetHost().RefreshScanResults(MainForm.BuildRegistryTree(), this.GetHost().RecycleBinScanner, this.GetHost().SystemTempScanner, this.GetHost().InternetTempScanner, this.GetHost().SystemLogScanner, this.GetHost().MemoryDumpScanner, this.GetHost().ThumbCacheScanner, this.GetHost().WinSearchScanner, this.GetHost().ChromeCookieScanner, this.GetHost().FirefoxCookieScanner, this.GetHost().EdgeCookieScanner, true);
                        this.GetHost().HideWaitDialog();
                        break;
                    case SystemInfoDialog.CloseResult.Close:
                        this.GetHost().HideWaitDialog();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            this.GetHost().HideWaitDialog();
        }
        catch (Exception ex)
        {
            this.GetHost().HideWaitDialog();
            this.GetHost().ShowScanPage(false);
            Logger.WriteErrorLog(ex.StackTrace);
        }
    }

    /// <summary>
    /// Starts a fresh scan. The steps run in this order: the cleaned-items record is fetched,
    /// control and link events are unsubscribed, the saved result files are cleared so stale
    /// results cannot be loaded later, state is reset, and any earlier scan thread is stopped. Only
    /// then is RunScan started on a new thread.
    /// </summary>
    public void BeginCleanupScan()
    {
        this.CleanedItems = Mutual.UbaciZapisOciscenihStavaka(Mutual.TipOcisceneStavke.SveZajedno);
        this.UnsubscribeControlEvents();
        this.UnsubscribeLinkClicked();
        this.ClearSavedErrorRecords();
        this.ResetCleanupState();
        this.StopRegistryScanThread();
        this.RefreshChildControls();
        // IsBackground means this thread does not keep the process running after the foreground
        // threads have ended.
        this.ScanThread = new Thread(new ParameterizedThreadStart(this.RunScan))
        {
            IsBackground = true
        };
        this.ScanThread.Start();
    }

    /// <summary>
    /// Clears and saves both the registry and the file error records, leaving no saved results for
    /// ApplyScanResults to read.
    /// </summary>
    private void ClearSavedErrorRecords()
    {
        Mutual.ClearAndSaveAsNoRegistryErrors();
        Mutual.ClearAndSaveAsNoFileErrors();
    }

    /// <summary>
    /// Does nothing when no scan thread exists. Otherwise the button's click handler is detached
    /// during the wait, so a click cannot start the handler again, and it is reattached only after
    /// the thread has ended.
    /// </summary>
    private void StopRegistryScanThread()
    {
        bool flag = this.ScanThread == null;
        if (!flag)
        {
            this.FontLabel.Click -= OnCleanupButtonClick;
            this.ScanThread.Abort();
            // Checks every 50 ms whether the thread is still alive. Application.DoEvents keeps
            // processing window messages meanwhile, so the UI keeps repainting until the aborted
            // thread ends.
            while (this.ScanThread.IsAlive)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            this.FontLabel.Click += OnCleanupButtonClick;
        }
    }

    /// <summary>
    /// Same stop sequence as StopRegistryScanThread, applied to CleanThread.
    /// </summary>
    private void StopFileScanThread()
    {
        bool flag = this.CleanThread == null;
        if (!flag)
        {
            this.FontLabel.Click -= OnCleanupButtonClick;
            this.CleanThread.Abort();
            while (this.CleanThread.IsAlive)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            this.FontLabel.Click += OnCleanupButtonClick;
        }
    }

    /// <summary>
    /// Repaints each direct child control immediately so the reset labels show before the scan
    /// thread starts.
    /// </summary>
    private void RefreshChildControls()
    {
        foreach (object obj in this.Controls)
        {
            Control control = (Control)obj;
            bool flag = control != null;
            if (flag)
            {
                control.Refresh();
            }
        }
    }

    /// <summary>
    /// The Return key is suppressed. base.OnKeyDown is not called, so KeyDown subscribers on this
    /// panel receive no key at all.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        bool flag = e.KeyCode == Keys.Return;
        if (flag)
        {
            e.SuppressKeyPress = true;
        }
    }
}
