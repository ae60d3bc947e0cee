/*
 * Defines a settings-dependent cleanup results panel that keeps per-scan counters, a set of file
 * scanners, result tables and many display labels. The constructor builds the layout first, then
 * fills label text from TextResources, sets label colours, and picks fonts from the current
 * culture string. SettingsStore.GetRegged() decides which summary panels are visible and which
 * scanners ResetScannerList puts into ActiveScanners. ResetScanState zeroes every tally and flag,
 * resets each active scanner and empties the list, so the list has to be refilled before it is
 * used again. NotifyUiThread posts RefreshScanState to the control's own thread, and only does so
 * once a window handle exists.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using System.IO;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using System.Management;
using Papirkurv;
using System.Xml.XPath;
using DuplicateScan;
using System.Security.Principal;

public sealed partial class CleanupPanel : UserControl
{
    #region Fields

    private int ScannedFileCount;
    private int ScannedFolderCount;
    private int ErrorCount;
    private int SkippedCount;
    private int TotalItemCount;
    private System.Threading.Thread ScanThread;
    private System.Threading.Thread CleanThread;
    private List<ZapisOciscenihStavki> CleanedItems;
    /// <summary>
    /// Read by HandleReset, which skips the status label refresh while this is true.
    /// </summary>
    private bool IsCleanRunning;
    private bool IsPaused;
    /// <summary>
    /// Exposed only through GetDetailsEnabled and SetDetailsEnabled; nothing in this file reads it
    /// otherwise.
    /// </summary>
    private bool DetailsEnabled;
    private bool IsFinished;
    /// <summary>
    /// Each of these ten scanner fields is added to ActiveScanners by ResetScannerList, all ten or
    /// just the three cookie scanners depending on SettingsStore.GetRegged().
    /// </summary>
    private RecycleQuick RecycleBinScanner;
    private IeTmpInternetFileScanner InternetTempScanner;
    private ExplorerThumbCacheScanner ThumbCacheScanner;
    private SysTempScanner SystemTempScanner;
    private SysMemoryDumpScanner MemoryDumpScanner;
    private SysLogScanner SystemLogScanner;
    private WinSearchScanner WindowsSearchScanner;
    private KolaciciCh ChromeCookieScanner;
    private KolaciciFf FirefoxCookieScanner;
    private KolaciciEdgium EdgeCookieScanner;
    private MainForm Host;
    private BackgroundWorker ScanWorker;
    /// <summary>
    /// Every ScanTally field, together with ScanBytesTotal, is set back to zero by ResetScanState.
    /// </summary>
    private int ScanTally01;
    private int ScanTally02;
    private int ScanTally03;
    private int ScanTally04;
    private int ScanTally05;
    private int ScanTally06;
    private int ScanTally07;
    /// <summary>
    /// Being a long, this byte total can hold sums above int.MaxValue, which is about 2.1 billion
    /// bytes; the neighbouring tallies are plain int counts.
    /// </summary>
    private long ScanBytesTotal;
    private int ScanTally08;
    private int ScanTally09;
    private int ScanTally10;
    private int ScanTally11;
    private int ScanTally12;
    private int ScanTally13;
    private int ScanTally14;
    private int ScanTally15;
    private int ScanTally16;
    private int ScanTally17;
    private int ScanTally18;
    private int ScanTally19;
    private int ScanTally20;
    private int ScanTally21;
    private int ScanTally22;
    private int ScanTally23;
    private int ScanTally24;
    private int ScanTally25;
    /// <summary>
    /// These three flags and the three row-reset flags below are all cleared to false by
    /// ResetScanState.
    /// </summary>
    private bool ScanFlagA;
    private bool ScanFlagB;
    private bool ScanFlagC;
    private bool TempFilesRowReset;
    private bool CachesRowReset;
    private bool CookiesRowReset;
    private KryptonWrapLabel HeadingLabelA;
    private KryptonWrapLabel HeadingLabelB;
    private KryptonWrapLabel HeadingLabelC;
    private KryptonWrapLabel HeadingLabelD;
    private KryptonWrapLabel HeadingLabelE;
    private ProgressBar OverallProgressBar;
    private KryptonLabel SummaryLabel;
    public KryptonLinkLabel HelpLinkLabel;
    public KryptonLabel FooterLabel;
    private KryptonWrapLabel DescriptionLabelA;
    private KryptonWrapLabel DescriptionLabelB;
    private BackgroundWorker CleanWorker;
    private KryptonWrapLabel DescriptionLabelC;
    private KryptonWrapLabel DescriptionLabelD;
    private KryptonWrapLabel DescriptionLabelE;
    private KryptonWrapLabel DescriptionLabelF;
    private KryptonWrapLabel DescriptionLabelG;
    private PictureBox BrandPicture;
    private KryptonWrapLabel CategoryTitleLabel;
    private KryptonWrapLabel CategoryNameLabelA;
    private KryptonWrapLabel CategoryNameLabelB;
    private KryptonWrapLabel CategoryNameLabelC;
    private ErrorReportView ResultPanelView;
    private KryptonWrapLabel CategoryNameLabelD;
    public Label SizeValueLabel;
    private KryptonWrapLabel HintLabelA;
    private KryptonWrapLabel HintLabelB;
    public Label CountValueLabel;
    private PictureBox IconPictureA;
    private PictureBox IconPictureB;
    private PictureBox IconPictureC;
    private PictureBox IconPictureD;
    private Label CaptionLabelA;
    private Label CaptionLabelB;
    private Label CaptionLabelC;
    private Label CaptionLabelD;
    private KryptonWrapLabel DetailTitleLabel;
    private FlowPanel DetailPanelA;
    private FlowPanel DetailPanelB;
    private FlowPanel DetailPanelC;
    private FlowPanel DetailPanelD;
    private FlowPanel SummaryPanel;
    private FlowPanel DetailPanelE;
    private FlowPanel DetailPanelF;
    private KryptonWrapLabel SubtitleLabel;
    private TransparentTablePanel ProgressPanelA;
    private FlowPanel DetailPanelG;
    private KryptonWrapLabel VersionLabel;
    private KryptonWrapLabel StatusTextLabel;
    private TransparentTablePanel ProgressPanelB;
    private Label LinkHintLabel;
    private Label NoteLabel;
    private PictureBox WarningIcon;
    private KryptonWrapLabel NoticeLabel;
    private KryptonWrapLabel SupportLabel;
    private FlowPanel DetailPanelH;
    private KryptonWrapLabel ActionLabelA;
    private KryptonWrapLabel ActionLabelB;
    private FlowPanel DetailPanelI;
    private KryptonWrapLabel SizeLabelA;
    private KryptonWrapLabel SizeLabelB;
    private FlowPanel DetailPanelJ;
    private KryptonWrapLabel SizeLabelC;
    private Label TimeLabel;
    private KryptonWrapLabel MainTitleLabel;
    private PictureBox HeaderIcon;
    private TransparentTablePanel ProgressPanelC;
    private KryptonWrapLabel ElapsedLabel;
    private TransparentTablePanel ProgressPanelD;
    private KryptonWrapLabel RemainingLabel;
    private FlowPanel DetailPanelK;
    private KryptonWrapLabel SizeLabelD;
    private KryptonWrapLabel SizeLabelE;
    private PictureBox StepIcon;
    private TransparentTablePanel ProgressPanelE;
    private KryptonWrapLabel CountLabelA;
    private FlowPanel DetailPanelL;
    private KryptonWrapLabel SizeLabelF;
    private KryptonWrapLabel SizeLabelG;
    private PictureBox ResultIcon;
    private TransparentTablePanel ProgressPanelF;
    private KryptonWrapLabel CountLabelB;
    private FlowPanel DetailPanelM;
    private KryptonWrapLabel SizeLabelH;
    private KryptonWrapLabel SizeLabelI;
    private PictureBox FooterIcon;
    private Label FooterTextLabel;
    private ActionButton4 FontLabel;
    private DataTable ScanResultTableA = new DataTable();
    private DataTable ScanResultTableB = new DataTable();
    private DataTable ScanResultTableC = new DataTable();
    private DataTable ScanResultTableD = new DataTable();
    /// <summary>
    /// Replaced with a new instance in ResetScanState, but only when the static BadRegKeys array is
    /// non-empty at reset time.
    /// </summary>
    private DrvoUzor RegistryTree = new DrvoUzor();
    /// <summary>
    /// Readonly fixes the list reference, not its contents. ResetScannerList appends to it, and
    /// ResetScanState resets each entry and then clears it.
    /// </summary>
    private readonly List<FileScanner> ActiveScanners = new List<FileScanner>();
    /// <summary>
    /// Nullable, so it can also hold null as a third state; it starts as false rather than null.
    /// </summary>
    private bool? ConfirmResult = false;
    private IContainer ComponentContainer = null;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Builds the controls, localizes their text, applies colours and culture-specific fonts, then
    /// shows or hides the summary panels.
    /// </summary>
    public CleanupPanel()
    {
        // The label fields have no initializers and stay null until assigned, and every line below
        // dereferences them, so the layout has to be built before anything else.
        BuildLayout();

        // Localize control
        VersionLabel.Text = TextResources.TotalFoundText();
        // The same StringTable.ul(1015276013) suffix is appended here and at four later
        // assignments, so changing that entry changes all of them.
        MainTitleLabel.Text = TextResources.ProblemsFoundOnPcText() + StringTable.ul(1015276013);
        HeadingLabelB.Text = TextResources.TemporaryFilesDescription();
        DescriptionLabelD.Text = TextResources.SystemText();
        DescriptionLabelE.Text = TextResources.TemporaryFilesText();
        DescriptionLabelF.Text = TextResources.WindowsLogsAndCachesText();
        HeadingLabelA.Text = TextResources.SystemDescription();
        HeadingLabelC.Text = TextResources.WindowsLogsAndCachesDescription();
        DescriptionLabelG.Text = TextResources.RecycleBinText();
        DescriptionLabelC.Text = TextResources.RecycleBinDescription();
        CategoryNameLabelB.Text = TextResources.ItemsFoundText() + StringTable.ul(1015276013);
        LinkHintLabel.Text = TextResources.ViewAllItemsText();
        NoticeLabel.Text = TextResources.CookiesText();
        SupportLabel.Text = TextResources.CookiesDescription();
        FooterTextLabel.Text = TextResources.RestartAfterCleaningText();
        // A chained assignment evaluates the right-hand value once and passes it leftward, so all
        // five size labels receive the identical string.
        SizeLabelA.Text = SizeLabelF.Text = SizeLabelD.Text = SizeLabelH.Text = SizeLabelC.Text = TextResources.StatusText() + StringTable.ul(1015276013);
        SizeLabelB.Text = SizeLabelE.Text = SizeLabelG.Text = SizeLabelI.Text = TextResources.UnlockText();
        CategoryNameLabelA.Text = CategoryNameLabelC.Text = CategoryNameLabelD.Text = TextResources.ProblemsFoundText() + StringTable.ul(1015276013);
        ActionLabelB.Text = TextResources.ItemsFoundText() + StringTable.ul(1015276013);

        // Set specific label colors
        SubtitleLabel.StateCommon.TextColor = CategoryTitleLabel.StateCommon.TextColor = StatusTextLabel.StateCommon.TextColor = ColorTranslator.FromHtml(StringTable.ul(1015255688));
        // This chained colour assignment spans two lines; the five labels named across both lines
        // all become DodgerBlue.
        DetailTitleLabel.StateCommon.TextColor = HeadingLabelD.StateCommon.TextColor = HeadingLabelE.StateCommon.TextColor =
        DescriptionLabelB.StateCommon.TextColor = ActionLabelA.StateCommon.TextColor = Color.DodgerBlue;
        DescriptionLabelA.StateCommon.TextColor = HintLabelB.StateCommon.TextColor = HintLabelA.StateCommon.TextColor = Color.DimGray;
        CategoryNameLabelA.StateCommon.TextColor = CategoryNameLabelB.StateCommon.TextColor = CategoryNameLabelC.StateCommon.TextColor =
        CategoryNameLabelD.StateCommon.TextColor = ActionLabelB.StateCommon.TextColor = Color.Black;

        // The culture string is compared against StringTable entries in an else-if chain, so only
        // the first matching branch runs. When nothing matches, the fonts set during layout are
        // kept. In every branch the Font family comes from StringTable.ul(1015269184), and the
        // final constructor argument is the GDI character set byte.
        string lokalizacija = Mutual.MyCultureInfo();
        if (lokalizacija == StringTable.ul(1015255738))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
        else if (lokalizacija == StringTable.ul(1015277932))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
            NoticeLabel.StateCommon.Font = new Font(StringTable.ul(1015269331), 11, FontStyle.Bold, GraphicsUnit.Point, 238);
        }
        else if (lokalizacija == StringTable.ul(1015277925))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
        else if (lokalizacija == StringTable.ul(1015278814))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
        else if (lokalizacija == StringTable.ul(1015278807))
        {
            // This branch leaves MainTitleLabel untouched and changes only FontLabel, setting its
            // size to 9.
            FontLabel.Font = new Font(StringTable.ul(1015269184), 9, FontStyle.Bold, GraphicsUnit.Point, 204);
        }
        else if (lokalizacija == StringTable.ul(1015278632))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
            FontLabel.Font = new Font(StringTable.ul(1015269184), 9, FontStyle.Bold, GraphicsUnit.Point, 204);
            LinkHintLabel.Font = new Font(StringTable.ul(1015269184), 7, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
        }
        else if (lokalizacija == StringTable.ul(1015277950) || lokalizacija == StringTable.ul(1015281857))
        {
            FontLabel.Font = new Font(StringTable.ul(1015269184), 8, FontStyle.Bold, GraphicsUnit.Point, 204);
        }
        else if (lokalizacija == StringTable.ul(1015278789))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        }
        else if (lokalizacija == StringTable.ul(1015255713))
        {
            MainTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11, FontStyle.Bold, GraphicsUnit.Point, 0);
        }

        // This second chain runs independently of the first, so one culture can match a branch in
        // both. For example, a culture equal to StringTable.ul(1015278789) first gets an 11 point
        // bold MainTitleLabel. It then gets 9 point title and subtitle fonts with a top padding of
        // 10.
        if (lokalizacija == StringTable.ul(1015255720))
        {
            // Size 13 is paired with a top padding of 15. The smaller sizes below, 9 and the
            // default 10, use a top padding of 10.
            CategoryTitleLabel.StateCommon.Font = SubtitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 13, FontStyle.Bold, GraphicsUnit.Point, 238);
            SubtitleLabel.Padding = new Padding(0, 15, 0, 0);
        }
        else if (lokalizacija == StringTable.ul(1015278789))
        {
            CategoryTitleLabel.StateCommon.Font = SubtitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9, FontStyle.Bold, GraphicsUnit.Point, 238);
            SubtitleLabel.Padding = new Padding(0, 10, 0, 0);
        }
        else if (lokalizacija == StringTable.ul(1015281857))
        {
            CategoryTitleLabel.StateCommon.Font = SubtitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 13, FontStyle.Bold, GraphicsUnit.Point, 238);
            SubtitleLabel.Padding = new Padding(0, 15, 0, 0);
        }
        else
        {
            SubtitleLabel.StateCommon.Font = CategoryTitleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10, FontStyle.Bold, GraphicsUnit.Point, 238);
            SubtitleLabel.Padding = new Padding(0, 10, 0, 0);
        }

        // The same SettingsStore.GetRegged() result also chooses the scanner set in
        // ResetScannerList, so these three panels and the ten-scanner list go together.
        SummaryPanel.Visible = DetailPanelC.Visible = DetailPanelA.Visible = SettingsStore.GetRegged();
    }

    /// <summary>
    /// Chaining to this() means layout and localization finish before the extra labels are added.
    /// Controls.Add appends, so label6, added last after label11, takes the final index in
    /// Controls.
    /// </summary>
    public CleanupPanel(KryptonWrapLabel label1, KryptonWrapLabel label2, KryptonWrapLabel label3, KryptonWrapLabel label4,
        KryptonWrapLabel label5, KryptonWrapLabel label6, KryptonWrapLabel label7, KryptonWrapLabel label8,
        KryptonWrapLabel label9, KryptonWrapLabel label10, KryptonWrapLabel label11) : this()
    {
        this.Controls.Add(label1);
        this.Controls.Add(label2);
        this.Controls.Add(label3);
        this.Controls.Add(label4);
        this.Controls.Add(label5);
        this.Controls.Add(label7);
        this.Controls.Add(label8);
        this.Controls.Add(label9);
        this.Controls.Add(label10);
        this.Controls.Add(label11);
        this.Controls.Add(label6);
    }

    #endregion Constructors


    #region Static Members        

    private static AppState SharedState;
    private static int InstanceCounter;

    /// <summary>
    /// Being static, this array is shared by every CleanupPanel instance, and a reset on any one
    /// panel replaces it for all of them.
    /// </summary>
    public static BadRegKeyArray BadRegKeys = new BadRegKeyArray();

    #endregion Static Members

    #region Internal Methods

    /// <summary>
    /// Appends to ActiveScanners without clearing it first, since clearing happens in
    /// ResetScanState. It adds the three cookie scanners when GetRegged() is false and all ten
    /// scanners when it is true.
    /// </summary>
    private void ResetScannerList()
    {
        if (!SettingsStore.GetRegged())
        {
            ActiveScanners.Add(ChromeCookieScanner);
            ActiveScanners.Add(FirefoxCookieScanner);
            ActiveScanners.Add(EdgeCookieScanner);
        }
        else
        {
            ActiveScanners.Add(InternetTempScanner); // Temporary Internet File scanner
            ActiveScanners.Add(ThumbCacheScanner); // Explorer thumbnail cache scanner
            ActiveScanners.Add(SystemTempScanner); // System temp scanner
            ActiveScanners.Add(MemoryDumpScanner); // System memory dump scanner
            ActiveScanners.Add(SystemLogScanner); // System log scanner
            ActiveScanners.Add(WindowsSearchScanner); // Windows Search index file cleaner
            ActiveScanners.Add(RecycleBinScanner); // Recycle bin
            ActiveScanners.Add(ChromeCookieScanner);
            ActiveScanners.Add(FirefoxCookieScanner);
            ActiveScanners.Add(EdgeCookieScanner);
        }
    }

    /// <summary>
    /// Plain accessor pair for DetailsEnabled, which has no side effects.
    /// </summary>
    public bool GetDetailsEnabled()
    {
        bool be = DetailsEnabled;

        return be;
    }

    public void SetDetailsEnabled(bool be)
    {
        DetailsEnabled = be;
    }


    /// <summary>
    /// Plain accessor pair for IsFinished, which has no side effects.
    /// </summary>
    public bool GetFinished()
    {
        bool be = IsFinished;

        return be;
    }

    public void SetFinished(bool be)
    {
        IsFinished = be;
    }

    /// <summary>
    /// Clears all scan state through ResetScanState, then refreshes the status label with false,
    /// but only when no clean is in progress.
    /// </summary>
    private void HandleReset()
    {
        ResetScanState();

        if (!IsCleanRunning)
        {
            UpdateStatusLabel(false);
        }
    }

    /// <summary>
    /// Returns counters, flags, scanners and registry results to their starting state. Afterwards
    /// ActiveScanners is empty until ResetScannerList runs again.
    /// </summary>
    private void ResetScanState()
    {
        // An empty BadRegKeys array is left as is. Only a non-empty one is swapped out, and
        // RegistryTree is renewed along with it.
        if (BadRegKeys.Count > 0)
        {
            BadRegKeys = new BadRegKeyArray();
            RegistryTree = new DrvoUzor();
        }

        ScanTally01 = 0;
        ScanTally02 = 0;
        ScanTally03 = 0;
        ScanTally04 = 0;
        ScanTally05 = 0;
        ScanTally06 = 0;
        ScanTally07 = 0;
        ScanBytesTotal = 0;
        ScanTally08 = 0;
        ScanTally09 = 0;
        ScanTally10 = 0;
        ScanTally18 = 0;
        ScanTally11 = 0;
        ScanTally12 = 0;
        ScanTally13 = 0;
        ScanTally14 = 0; 
        ScanTally15 = 0;
        ScanTally19 = 0;
        ScanTally16 = 0;
        ScanTally17 = 0;
        ScanTally20 = 0;
        ScanTally21 = 0;
        ScanTally22 = 0;
        ScanTally23 = 0;
        ScanTally24 = 0;
        ScanTally25 = 0;

        ScanFlagA = false;
        ScanFlagB = false;
        ScanFlagC = false;
        TempFilesRowReset = CachesRowReset = CookiesRowReset = false;

        // Each scanner's Reset runs before the list is cleared, because the list is the only place
        // in this method that reaches them. If the list is already empty, this loop does nothing.
        foreach (var scanner in ActiveScanners)
        {
            scanner.Reset();
        }
        ActiveScanners.Clear();
    }

    /// <summary>
    /// Control.BeginInvoke queues RefreshScanState on the thread that owns the control and returns
    /// without waiting for it. Calling it before a handle exists throws InvalidOperationException,
    /// so without a handle the notification is simply dropped.
    /// </summary>
    private void NotifyUiThread()
    {
        if (IsHandleCreated) BeginInvoke(new CompletedHandler(RefreshScanState));
    }


    #endregion Internal Methods        
}
