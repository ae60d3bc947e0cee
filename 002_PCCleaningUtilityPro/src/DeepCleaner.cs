/*
 * Holds the state of the deep-clean screen: its designer controls, one preconfigured scanner item
 * for each cleanable area grouped by category, and the scanner lists and flags used by the worker
 * and UI code. Each item's Description is a category prefix, built once in a static field,
 * followed by a localized item name. Every item in a category shares one ImageIndex. The
 * constructor finishes the layout, applies the default check selections in a fixed order, resets
 * every category label to the pending icon in white, picks button fonts for some cultures and
 * wires the detail worker. The second constructor runs all of that first, then appends extra
 * labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32.TaskScheduler;
using DuplicateScan;
using Setup;

namespace BRIVOTO
{
    public sealed partial class DeepCleaner : UserControl
    {
        private ChoiceDialog ProgressState;
        /// <summary>
        /// DebuggerBrowsableState.Never hides HostForm from debugger variable windows, and the same
        /// attribute hides IsScanning below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MainForm HostForm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool IsScanning;
        private KryptonPanel HeaderPanel;
        /// <summary>
        /// These timing fields are public, so other code can read or set them directly; the
        /// constructor leaves them at their default values.
        /// </summary>
        public DateTime StartTime;
        public DateTime EndTime;
        public TimeSpan Elapsed;
        public string ElapsedText;
        private object SelectedTag;
        private ConfirmDialog CleanOptionsState;
        private Color AccentColor;
        public KryptonLabel TitleLabel;
        private PictureBox WarningIcon;
        public KryptonLinkLabel HelpLink;
        public Label SummaryLabel;
        private ImageList imageList;
        public KryptonPanel ScanPanel;
        private KryptonWrapLabel SystemLabel;
        private KryptonWrapLabel ExplorerLabel;
        private KryptonWrapLabel AdvancedLabel;
        public KryptonContextMenu CleanContextMenu;
        private KryptonContextMenuItems MenuItems;
        private KryptonContextMenuItem SelectAllItem;
        private KryptonContextMenuItem ClearSelectionItem;
        private KryptonContextMenuSeparator FirstSeparator;
        private KryptonContextMenuItem AnalyzeItem;
        private KryptonContextMenuSeparator SecondSeparator;
        private KryptonContextMenuItem CleanItem;
        private KryptonContextMenuItem RestoreDefaultsItem;
        public KryptonPanel IePanel;
        private KryptonCheckBox IeCacheCheck;
        private KryptonCheckBox IeHistoryCheck;
        private KryptonCheckBox IeCookiesCheck;
        private KryptonCheckBox IeTypedUrlCheck;
        private KryptonCheckBox IeIndexCheck;
        private KryptonCheckBox IeDownloadCheck;
        private KryptonCheckBox IeAutocompleteCheck;
        private KryptonCheckBox IePasswordCheck;
        public KryptonPanel ExplorerPanel;
        public KryptonPanel AdvancedPanel;
        private KryptonCheckBox ExplorerRecentCheck;
        private KryptonCheckBox ExplorerRunCheck;
        private KryptonCheckBox ExplorerMruCheck;
        private KryptonCheckBox ExplorerThumbCheck;
        public KryptonPanel SystemPanel;
        private KryptonCheckBox FfInternetCacheCheck;
        private KryptonCheckBox FfInternetHistoryCheck;
        private KryptonCheckBox FfCookieCheck;
        private KryptonCheckBox FfDownloadHistoryCheck;
        private KryptonCheckBox FfSessionCheck;
        private KryptonCheckBox FfSitePrefsCheck;
        private KryptonCheckBox FfSavedFormCheck;
        private KryptonCheckBox FfSavedPasswordCheck;
        private KryptonCheckBox FfCompactDbCheck;
        private KryptonCheckBox ChInternetCacheCheck;
        private KryptonCheckBox ChInternetHistoryCheck;
        private KryptonCheckBox ChCookieCheck;
        private KryptonCheckBox ChDownloadHistoryCheck;
        private KryptonCheckBox ChSessionCheck;
        private KryptonCheckBox ChDownloadCheck;
        private KryptonCheckBox ChSavedFormCheck;
        private KryptonWrapLabel RecentLabel;
        private KryptonWrapLabel RunLabel;
        private KryptonWrapLabel MruLabel;
        private KryptonWrapLabel ThumbLabel;
        private KryptonWrapLabel NetworkLabel;
        private OLVColumn NameColumn;
        private OLVColumn SizeColumn;
        private OLVColumn PathColumn;
        public BackgroundWorker AnalysisWorker;
        private ActionButton AnalyzeButton;
        private ActionButton3 CleanButton;
        /// <summary>
        /// ResultList rows carry Scanner objects as RowObject, and UpdateDetailView reads the one
        /// selected row to fill DetailList.
        /// </summary>
        public ObjectListView ResultList;
        public KryptonPanel FirefoxPanel;
        private KryptonCheckBox AdvancedEventLogCheck;
        private KryptonCheckBox AdvancedEnvPathCheck;
        private KryptonCheckBox AdvancedWipeFreeSpaceCheck;
        private KryptonCheckBox AdvancedIisLogCheck;
        private KryptonCheckBox SystemRecycleCheck;
        private KryptonCheckBox SystemTempCheck;
        private KryptonCheckBox SystemClipboardCheck;
        private KryptonCheckBox SystemMemoryDumpCheck;
        public KryptonPanel ChromePanel;
        private KryptonCheckBox SysChkCheck;
        private KryptonCheckBox SysLogCheck;
        private KryptonCheckBox SysWinErrorCheck;
        private KryptonCheckBox SysDnsCheck;
        private KryptonCheckBox SysFontCacheCheck;
        private KryptonWrapLabel ApplicationsLabel;
        private KryptonWrapLabel ChromeLabel;
        private KryptonWrapLabel FirefoxLabel;
        private KryptonCheckBox AppAcrobatCheck;
        private KryptonCheckBox AppReaderCheck;
        private KryptonCheckBox AppNotepadCheck;
        private KryptonCheckBox AppSkypeCheck;
        private KryptonCheckBox AppMediaPlayerCheck;
        /// <summary>
        /// ShowLoadingLabel and HideLoadingLabel toggle this label, but only while the control has
        /// a live handle.
        /// </summary>
        private KryptonWrapLabel FoundItemLabel;
        /// <summary>
        /// The constructor sets this to 0, and each IncrementProgress call reads the value and adds
        /// one, so three calls on a fresh control leave it at 3.
        /// </summary>
        private ProgressIndicator ProgressHelper;
        /// <summary>
        /// UpdateDetailView reshapes DetailList through nameColumn, sizeColumn and CountColumn;
        /// sizeColumn is a separate field from SizeColumn, which differs only in case.
        /// </summary>
        public ObjectListView DetailList;
        private OLVColumn nameColumn;
        private OLVColumn sizeColumn;
        private KryptonWrapLabel StatusWrapLabel;
        public KryptonWrapLabel IeLabel;
        private KryptonWrapLabel HintLabel;
        private ImageList ScanIcons;
        private BackgroundWorker CleanWorker;
        private PictureBox ArrowPicture;
        private PictureBox CheckPicture;
        private PictureBox SpinnerPicture;
        private KryptonWrapLabel NoteLabel;
        private PictureBox InfoPicture;
        private KryptonCheckBox SelectAllCheck;
        private KryptonWrapLabel DetailLabelOne;
        private KryptonWrapLabel DetailLabelTwo;
        private KryptonWrapLabel DetailHintLabel;
        public Label CountLabel;
        private TransparentTablePanel EmptyNoticeLabel;
        private OLVColumn CountColumn;
        public KryptonPanel UtilitiesPanel;
        private KryptonCheckBox CleanRecycleOption;
        private KryptonCheckBox CleanTempOption;
        private KryptonCheckBox CleanLogOption;
        private KryptonWrapLabel UtilitiesLabel;
        public KryptonPanel ApplicationsPanel;
        private KryptonCheckBox OptionCacheCheck;
        private KryptonCheckBox OptionCookieCheck;
        private KryptonCheckBox OptionHistoryCheck;
        private KryptonCheckBox OptionDownloadCheck;

        /// <summary>
        /// The readonly field means one worker serves every detail refresh. Its handlers are
        /// attached once in the constructor, and attaching them again would make each run fire
        /// twice.
        /// </summary>
        private readonly BackgroundWorker DetailWorker = new BackgroundWorker();

        /// <summary>
        /// These instance initializers read category templates declared at the end of the class;
        /// that works because static fields are initialized before any instance is built. The
        /// concatenated prefix and name are passed to string.Format as the format string with no
        /// arguments. Every IeCategoryTemplate item uses ImageIndex 3.
        /// </summary>
        private IeTmpInternetFileScanner IeTmpInternetFileItem = new IeTmpInternetFileScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.TemporaryInternetFilesText()), ImageIndex = 3 };

        private IeHistoryScanner IeHistoryItem = new IeHistoryScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.HistoryText()), ImageIndex = 3 };

        private IeCookieScanner IeCookieItem = new IeCookieScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.CookiesText()), ImageIndex = 3 };

        private IeRecentlyTypedUrlScanner IeTypedUrlItem = new IeRecentlyTypedUrlScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.TypedUrlsText()), ImageIndex = 3 };

        private IeIndexFilesScanner IeIndexFilesItem = new IeIndexFilesScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.IndexDatFilesText()), ImageIndex = 3 };

        private IeDownloadScanner IeDownloadItem = new IeDownloadScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.DownloadedFilesText()), ImageIndex = 3 };

        private IeAutocompleteHistoryScanner IeAutocompleteItem = new IeAutocompleteHistoryScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.AutocompleteFormHistoryText()), ImageIndex = 3 };

        private IeSavedPasswordScanner IeSavedPasswordItem = new IeSavedPasswordScanner
        { Description = string.Format(IeCategoryTemplate + TextResources.SavedPasswordsText()), ImageIndex = 3 };

        /// <summary>
        /// Explorer items share ExplorerCategoryTemplate and ImageIndex 5.
        /// </summary>
        private ExplorerRecentScanner ExplorerRecentItem = new ExplorerRecentScanner
        { Description = string.Format(ExplorerCategoryTemplate + TextResources.RecentDocumentsText()), ImageIndex = 5 };

        private ExplorerRunScanner ExplorerRunItem = new ExplorerRunScanner
        { Description = string.Format(ExplorerCategoryTemplate + TextResources.RunHistoryText()), ImageIndex = 5 };

        private ExplorerMRUScanner ExplorerMruItem = new ExplorerMRUScanner
        { Description = string.Format(ExplorerCategoryTemplate + TextResources.OtherExplorerMruListsText()), ImageIndex = 5 };
        
        private ExplorerThumbCacheScanner ExplorerThumbCacheItem = new ExplorerThumbCacheScanner
        { Description = string.Format(ExplorerCategoryTemplate + TextResources.ThumbnailCacheText()), ImageIndex = 5 };

        private ExplorerNetworkCredentialScanner ExplorerCredentialItem = new ExplorerNetworkCredentialScanner
        { Description = string.Format(ExplorerCategoryTemplate + TextResources.NetworkPasswordsText()), ImageIndex = 5 };
        
        /// <summary>
        /// System items share SystemCategoryTemplate and ImageIndex 0.
        /// </summary>
        private SysRecycleScanner SysRecycleItem = new SysRecycleScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.RecycleBinText()), ImageIndex = 0 };

        private SysTempScanner SysTempItem = new SysTempScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.TemporaryFilesText()), ImageIndex = 0 };

        private SysClipboardScanner SysClipboardItem = new SysClipboardScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.ClipboardText()), ImageIndex = 0 };

        private SysMemoryDumpScanner SysMemoryDumpItem = new SysMemoryDumpScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.MemoryDumpsText()), ImageIndex = 0 };

        private SysChkScanner SysChkItem = new SysChkScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.ChkdskFileFragmentsText()), ImageIndex = 0 };

        private SysLogScanner SysLogItem = new SysLogScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.WindowsLogFilesText()), ImageIndex = 0 };

        private SysWinErrorScanner SysWinErrorItem = new SysWinErrorScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.WindowsErrorReportingText()), ImageIndex = 0 };

        private SysDNSScanner SysDnsItem = new SysDNSScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.DnsCacheText()), ImageIndex = 0 };

        private SysFontCacheScanner SysFontCacheItem = new SysFontCacheScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.FontCacheText()), ImageIndex = 0 };

        private SysStartMenuShortcutsScanner SysStartMenuItem = new SysStartMenuShortcutsScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.StartMenuShortcutsText()), ImageIndex = 0 };

        private SysDesktopShortcutsScanner SysDesktopShortcutItem = new SysDesktopShortcutsScanner
        { Description = string.Format(SystemCategoryTemplate + TextResources.DesktopShortcutsText()), ImageIndex = 0 };

        /// <summary>
        /// Advanced items, including the free-space wipe, share AdvancedCategoryTemplate and
        /// ImageIndex 4.
        /// </summary>
        private AdvancedEventLogScanner AdvEventLogItem = new AdvancedEventLogScanner
        { Description = string.Format(AdvancedCategoryTemplate + TextResources.EventLogsText()), ImageIndex = 4 };

        private AdvancedEnvironmentPathScanner AdvEnvPathItem = new AdvancedEnvironmentPathScanner
        { Description = string.Format(AdvancedCategoryTemplate + TextResources.EnvironmentPathText()), ImageIndex = 4 };

        private AdvancedWipeFreeSpace AdvWipeFreeSpaceItem = new AdvancedWipeFreeSpace()
        { Description = string.Format(AdvancedCategoryTemplate + TextResources.WipeFreeSpaceText()), ImageIndex = 4 };

        private AdvancedIISLogScanner AdvIisLogItem = new AdvancedIISLogScanner
        { Description = string.Format(AdvancedCategoryTemplate + TextResources.IisLogFilesText()), ImageIndex = 4 };

        /// <summary>
        /// Firefox items share FirefoxCategoryTemplate and ImageIndex 2.
        /// </summary>
        private FfInternetCacheScanner FfCacheItem = new FfInternetCacheScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.InternetCacheText()), ImageIndex = 2 };

        private FfInternetHistoryScanner FfHistoryItem = new FfInternetHistoryScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.InternetHistoryText()), ImageIndex = 2 };

        private FfCookieScanner FfCookieItem = new FfCookieScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.CookiesText()), ImageIndex = 2 };

        private FfDownloadHistoryScanner FfDownloadHistoryItem = new FfDownloadHistoryScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.DownloadHistoryText()), ImageIndex = 2 };

        private FfSessionScanner FfSessionItem = new FfSessionScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.SessionText()), ImageIndex = 2 };

        private FfSitePreferenciesScanner FfSitePrefsItem = new FfSitePreferenciesScanner()
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.SitePreferencesText()), ImageIndex = 2 };

        private FfSavedFormInfoScanner FfSavedFormItem = new FfSavedFormInfoScanner
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.SavedFormInformationText()), ImageIndex = 2 };

        /// <summary>
        /// This is the only initializer here that sets Content to true, so when it is the single
        /// selected row UpdateDetailView shows CountColumn and hides the size column.
        /// </summary>
        private FfSavedPasswordScanner FfSavedPasswordItem = new FfSavedPasswordScanner()
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.SavedPasswordsText()), ImageIndex = 2, Content = true };

        private FfCompactDatabaseScanner FfCompactDbItem = new FfCompactDatabaseScanner()
        { Description = string.Format(FirefoxCategoryTemplate + TextResources.CompactDatabasesText()), ImageIndex = 2 };

        /// <summary>
        /// Chrome items share ChromeCategoryTemplate and ImageIndex 1.
        /// </summary>
        private ChInternetCacheScanner ChCacheItem = new ChInternetCacheScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.InternetCacheText()), ImageIndex = 1 };

        private ChInternetHistoryScanner ChHistoryItem = new ChInternetHistoryScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.InternetHistoryText()), ImageIndex = 1 };

        private ChCookieScanner ChCookieItem = new ChCookieScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.CookiesText()), ImageIndex = 1 };

        private ChDownloadHistoryScanner ChDownloadHistoryItem = new ChDownloadHistoryScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.DownloadHistoryText()), ImageIndex = 1 };

        private ChSessionScanner ChSessionItem = new ChSessionScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.SessionText()), ImageIndex = 1 };

        private ChDownloadScanner ChDownloadItem = new ChDownloadScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.DownloadedFilesText()), ImageIndex = 1 };

        private ChSavedFormDataScanner ChSavedFormItem = new ChSavedFormDataScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.SavedFormInformationText()), ImageIndex = 1 };

        /// <summary>
        /// Unlike the Firefox saved-password item, this initializer leaves Content unset, so the
        /// detail view shows sizes unless the class sets Content itself.
        /// </summary>
        private ChSavedPasswordsScanner ChSavedPasswordItem = new ChSavedPasswordsScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.SavedPasswordsText()), ImageIndex = 1 };

        private ChCompactDatabaseScanner ChCompactDbItem = new ChCompactDatabaseScanner()
        { Description = string.Format(ChromeCategoryTemplate + TextResources.CompactDatabasesText()), ImageIndex = 1 };

        /// <summary>
        /// Applications items use ImageIndex 9; the Acrobat and Reader items get the same
        /// description text and differ only by scanner class.
        /// </summary>
        private AppAdobeAcrobatScanner AcrobatItem = new AppAdobeAcrobatScanner()
        { Description = string.Format(ApplicationsCategoryTemplate + TextResources.AdobeAcrobatReaderText()), ImageIndex = 9 };

        private AppAdobeReaderScanner ReaderItem = new AppAdobeReaderScanner()
        { Description = string.Format(ApplicationsCategoryTemplate + TextResources.AdobeAcrobatReaderText()), ImageIndex = 9 };

        private AppNotepadPlusScanner NotepadItem = new AppNotepadPlusScanner()
        { Description = string.Format(ApplicationsCategoryTemplate + TextResources.NotepadPlusPlusText()), ImageIndex = 9 };

        private InternetSkypeScanner SkypeItem = new InternetSkypeScanner()
        { Description = string.Format(ApplicationsCategoryTemplate + TextResources.SkypeText()), ImageIndex = 9 };

        private AppWinMediaPlayerScanner MediaPlayerItem = new AppWinMediaPlayerScanner()
        { Description = string.Format(ApplicationsCategoryTemplate + TextResources.WindowsMediaPlayerText()), ImageIndex = 9 };

        /// <summary>
        /// Utilities items share UtilitiesCategoryTemplate and ImageIndex 7.
        /// </summary>
        private App7zipScanner SevenZipItem = new App7zipScanner()
        { Description = string.Format(UtilitiesCategoryTemplate + TextResources.SevenZipText()), ImageIndex = 7 };

        private AppTeamViewerScanner TeamViewerItem = new AppTeamViewerScanner()
        { Description = string.Format(UtilitiesCategoryTemplate + TextResources.TeamViewerText()), ImageIndex = 7 };

        private AppWindowsDefenderScanner DefenderItem = new AppWindowsDefenderScanner()
        { Description = string.Format(UtilitiesCategoryTemplate + TextResources.WindowsDefenderText()), ImageIndex = 7 };

        private KryptonCheckBox LastCheckedBox = null;
        /// <summary>
        /// All three state flags start false, so a newly built control reports no analysis, cleanup
        /// or cancellation in progress.
        /// </summary>
        private bool IsCancellingAnalysis = false;
        private bool IsCancellingCleaning = false;
        private bool IsCleanupRunning = false;
        /// <summary>
        /// Each list is its own empty List&lt;Scanner&gt;, so adding a scanner to one leaves the
        /// other two unchanged.
        /// </summary>
        private List<Scanner> ActiveScanners = new List<Scanner>();
        private List<Scanner> PendingScanners = new List<Scanner>();
        private List<Scanner> CompletedScanners = new List<Scanner>();
        private IContainer ComponentContainer = null;

        /// <summary>
        /// InitializeComponent must run first, because the statements after it dereference control
        /// fields such as imageList and ScanPanel, which are null until assigned.
        /// </summary>
        public DeepCleaner()
        {
            InitializeComponent();

            // Both images are added under string keys from the string table, so code can look them
            // up by key as well as by position.
            imageList.Images.Add(StringTable.ul(1015272740), ImageResources.bfn());
            imageList.Images.Add(StringTable.ul(1015277891), ImageResources.bfl());

            // The scan panel is raised above its siblings and its scroll position is reset to the
            // top, with a maximum of 100.
            ScanPanel.BringToFront();
            ScanPanel.VerticalScroll.Value = 0;
            ScanPanel.VerticalScroll.Maximum = 100;

            // Starting at zero matters because IncrementProgress adds to whatever value is already
            // there, so a leftover value would carry into the count.
            ProgressHelper.SetValue(0);

            // Each BringToFront moves its control above its siblings, so within a shared parent
            // the later calls finish on top and NoteLabel ends topmost.
            CheckPicture.BringToFront();
            ArrowPicture.BringToFront();
            SpinnerPicture.BringToFront();
            NoteLabel.BringToFront();

            // Labels are refreshed before the defaults are applied, and the defaults run in this
            // fixed order; a later call can overwrite a check state set by an earlier one.
            RefreshLabelTexts();
            ApplyPrimaryDefaults();
            ApplySecondaryDefaults();
            ApplyTertiaryDefaults();
            ApplyQuaternaryDefaults();
            ApplyQuinaryDefaults();
            ApplyDefaultSelection();
            SelectAdvancedOptions();
            SelectRecentOptions();

            // This assignment comes after every default-selection call, so the select-all box
            // always ends unchecked, whatever those calls did to it.
            SelectAllCheck.Checked = false;

            // All eight category labels start with the pending-step icon, and the chained
            // assignment below gives them the same white text color.
            IeLabel.Image = ImageResources.StepPendingIcon();
            ExplorerLabel.Image = ImageResources.StepPendingIcon();
            SystemLabel.Image = ImageResources.StepPendingIcon();
            AdvancedLabel.Image = ImageResources.StepPendingIcon();
            FirefoxLabel.Image = ImageResources.StepPendingIcon();
            ChromeLabel.Image = ImageResources.StepPendingIcon();
            ApplicationsLabel.Image = ImageResources.StepPendingIcon();
            UtilitiesLabel.Image = ImageResources.StepPendingIcon();

            IeLabel.StateCommon.TextColor =
                ExplorerLabel.StateCommon.TextColor =
                SystemLabel.StateCommon.TextColor = 
                AdvancedLabel.StateCommon.TextColor = 
                FirefoxLabel.StateCommon.TextColor =
                ChromeLabel.StateCommon.TextColor =
                ApplicationsLabel.StateCommon.TextColor =
                UtilitiesLabel.StateCommon.TextColor = Color.White;

            // The analyze button's text is set to white to match the category labels.
            AnalyzeButton.SetTextColor(Color.White);

            // Only the Recent and Run labels are whitened here; the Mru, Thumb and Network labels
            // keep their existing colors.
            RecentLabel.StateCommon.TextColor = 
                RunLabel.StateCommon.TextColor = Color.White;

            // The culture string decides the font override. The first eight table entries give
            // CleanButton 8 pt bold, the next entry gives it 7 pt, and the last gives both buttons
            // 8 pt; any other culture keeps the existing fonts. For example, a culture equal to
            // the second entry matches the first branch and leaves AnalyzeButton unchanged. All
            // three branches use the same family entry, GraphicsUnit.Point and gdiCharSet 204.
            var localeCode = Mutual.MyCultureInfo();
            if (localeCode == StringTable.ul(1015278789) ||
                localeCode == StringTable.ul(1015277950) ||
                localeCode == StringTable.ul(1015278632) ||
                localeCode == StringTable.ul(1015277925) ||
                localeCode == StringTable.ul(1015277932) ||
                localeCode == StringTable.ul(1015281857) ||
                localeCode == StringTable.ul(1015281864) ||
                localeCode == StringTable.ul(1015278807))
            {
                CleanButton.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
            }
            else if (localeCode == StringTable.ul(1015277938))
            {
                CleanButton.Font = new Font(StringTable.ul(1015269184), 7f, FontStyle.Bold, GraphicsUnit.Point, 204);
            }
            else if (localeCode == StringTable.ul(1015278814))
            {
                // The chained assignment builds one Font object and hands that same instance to
                // both buttons.
                AnalyzeButton.Font = CleanButton.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
            }

            // The empty-result notice starts hidden.
            EmptyNoticeLabel.Visible = false;

            // Background Worker's.
            DetailWorker.WorkerReportsProgress = true;
            // With both flags enabled, ReportProgress and CancelAsync can be called on this worker
            // without throwing InvalidOperationException, and CancelAsync sets CancellationPending
            // for the DoWork handler to check.
            DetailWorker.WorkerSupportsCancellation = true;
            // RefreshWorkerDoWork runs on a thread-pool thread after RunWorkerAsync.
            // OnRefreshCompleted fires after it returns, on the UI thread when the run was started
            // from there.
            DetailWorker.DoWork += RefreshWorkerDoWork;
            DetailWorker.RunWorkerCompleted += OnRefreshCompleted;
        }

        /// <summary>
        /// The : this() call runs the whole default constructor first, so these labels are added
        /// only after all the default setup, which never touches them.
        /// </summary>
        public DeepCleaner(
            KryptonWrapLabel label16, 
            KryptonWrapLabel label19, 
            KryptonWrapLabel label18, 
            KryptonWrapLabel label17, 
            KryptonWrapLabel label24, 
            KryptonWrapLabel label20, 
            KryptonWrapLabel label26, 
            KryptonWrapLabel advReviewTemporaryInternetFilesCount, 
            KryptonWrapLabel advReviewHistoryCount, 
            KryptonWrapLabel advReviewCookiesCount, 
            KryptonWrapLabel label21
            ) : this()
        {
            // Labels are appended to Controls in call order, not parameter order, so label20 is
            // added last. Adding a control that already has a parent moves it into this control.
            Controls.Add(label16);
            Controls.Add(label19);
            Controls.Add(label18);
            Controls.Add(label17);
            Controls.Add(label24);
            Controls.Add(label26);
            Controls.Add(advReviewTemporaryInternetFilesCount);
            Controls.Add(advReviewHistoryCount);
            Controls.Add(advReviewCookiesCount);
            Controls.Add(label21);
            Controls.Add(label20);
        }

        /// <summary>
        /// Static fields initialize in textual order before the first instance is created, which is
        /// why the scanner initializers above can already read these templates.
        /// </summary>
        static string EmptyText = string.Empty;
        /// <summary>
        /// Only the IE template passes arguments: the table's format string receives the
        /// InternetExplorerText and MicrosoftEdgeText values and the separator entry that the other
        /// templates also use.
        /// </summary>
        static string IeCategoryTemplate = string.Format(StringTable.ul(1015281911), TextResources.InternetExplorerText(), TextResources.MicrosoftEdgeText(), StringTable.ul(1015281894));
        /// <summary>
        /// The other templates join a category name with that same separator entry and pass the
        /// result to string.Format with no arguments; each scanner Description then appends its
        /// item name to one of them.
        /// </summary>
        static string ExplorerCategoryTemplate = string.Format(TextResources.WindowsExplorerText() + StringTable.ul(1015281894));
        static string SystemCategoryTemplate = string.Format(TextResources.SystemText() + StringTable.ul(1015281894));
        static string AdvancedCategoryTemplate = string.Format(TextResources.AdvancedText() + StringTable.ul(1015281894));
        static string FirefoxCategoryTemplate = string.Format(TextResources.MozillaFirefoxText() + StringTable.ul(1015281894));
        static string ChromeCategoryTemplate = string.Format(TextResources.GoogleChromeText() + StringTable.ul(1015281894));
        static string ApplicationsCategoryTemplate = string.Format(TextResources.ApplicationsText() + StringTable.ul(1015281894));
        static string UtilitiesCategoryTemplate = string.Format(TextResources.UtilitiesText() + StringTable.ul(1015281894));
    }
}
