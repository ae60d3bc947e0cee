/*
 * Hosts the borderless main window, which builds a dozen docked page controls, stacks them in one
 * client area and switches between them by bringing one to the front. The constructor does most of
 * the work in a fixed order. It loads the remote label configuration and machine details, then
 * reads saved scan results from encrypted files into static counters and scanner objects. It then
 * builds template navigation labels, gives every page its own copies, and wires their clicks back
 * to SwitchPage. Closing is intercepted, so the window hides to the tray or shows a purchase
 * prompt unless _isClosing or _exitFromTray is set. A background worker waits on a named
 * per-process event, so another process can force the window shut.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Microsoft.Win32;
using Size = System.Drawing.Size;

/// <summary>
/// Every page field below is also the lookup target in HookMenuLabels, so each field must be
/// assigned before its page is hooked.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// Sending this message with HtCaption makes the window manager treat a press anywhere as a
    /// press on the title bar. That is how the borderless form gets a native drag in
    /// OnTitleBarMouseDown.
    /// </summary>
    private const int WmNcLButtonDown = 0xA1;
    private const int HtCaption = 2;

    /// <summary>
    /// These six strings are the Name keys of the navigation and renewal labels. CreateMenuLabels
    /// gives the labels these names, and HookMenuLabels, HideRenewLabels and ColorMenuLabels find
    /// the copies on each page by the same names, so all of them must agree.
    /// </summary>
    private static readonly string ctrlNameTopOne = StringTable.Get(1015278796);
    private static readonly string ctrlNameTopTwo = StringTable.Get(1015278843);
    private static readonly string ctrlNameTopThree = StringTable.Get(1015278818);
    private static readonly string ctrlNameTopFour = StringTable.Get(1015278825);
    private static readonly string ctrlNameTopFive = StringTable.Get(1015278736);
    private static readonly string ctrlNameRenewalWarning = StringTable.Get(1015278751);

    /// <summary>
    /// Used only by the title-bar drag, together with ReleaseCapture.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    /// <summary>
    /// Releasing mouse capture first lets the window manager take over the drag that SendMessage
    /// starts.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Assigned near the end of the constructor, so WriteLogMessage and WriteLogLine can only be
    /// used once construction has finished.
    /// </summary>
    private Setup.Logger _logger;
    /// <summary>
    /// Holds the one wait overlay while a modal dialog is open and is null otherwise.
    /// ShowWaitDialog and HideWaitDialog use the null check so there is never more than one
    /// overlay.
    /// </summary>
    private Form _waitForm;

    /// <summary>
    /// Filled from BackOffice.RemoteConfig, then extended in place by ReadSystemInfo with machine
    /// details and by LoadBanners with downloaded images. Later label texts and links all read from
    /// it.
    /// </summary>
    public Setup.LabelConfig LabelConfig;

    /// <summary>
    /// These template labels are never added to the form itself. Each page gets its own copies
    /// through the Copy*Label helpers, so changing a template after construction does not affect
    /// what is shown.
    /// </summary>
    public KryptonWrapLabel HomeLabel;
    public KryptonWrapLabel ScanLabel;
    public KryptonWrapLabel DefragLabel;
    public KryptonWrapLabel BackupLabel;
    public KryptonWrapLabel SettingsLabel;
    public KryptonWrapLabel CompNameLabel;
    public KryptonWrapLabel ManufacturerLabel;
    public KryptonWrapLabel ProcessorLabel;
    public KryptonWrapLabel OsLabel;
    public KryptonWrapLabel MemoryLabel;
    public KryptonWrapLabel RenewLabel;
    public ChoiceDialog ChoicePrompt;

    /// <summary>
    /// Set during construction by CheckForcedUpdate and CheckPushUpdate and acted on only in
    /// OnShown, once the window exists on screen.
    /// </summary>
    private bool _forceUpdate;
    /// <summary>
    /// Captured once in the constructor from the primary screen's working area.
    /// </summary>
    private Size _screenSize;
    /// <summary>
    /// Set from command-line arguments in OnFormLoad, and also cleared there when handling an
    /// argument throws.
    /// </summary>
    private bool _showScanPage;
    private bool _pushUpdate;

    /// <summary>
    /// Created by CreateScanners and preloaded from the saved detail files. They are public so the
    /// pages can pass them on to RefreshScanResults.
    /// </summary>
    public SysTempScanner SystemTempScanner;
    public IeTmpInternetFileScanner InternetTempScanner;
    public SysLogScanner SystemLogScanner;
    public SysMemoryDumpScanner MemoryDumpScanner;
    public ExplorerThumbCacheScanner ThumbCacheScanner;
    public WinSearchScanner WinSearchScanner;
    public RecycleQuick RecycleBinScanner;
    public KolaciciCh ChromeCookieScanner;
    public KolaciciFf FirefoxCookieScanner;
    public KolaciciEdgium EdgeCookieScanner;

    /// <summary>
    /// Set in OnFormLoad for unregistered users passing a particular argument, and honored in
    /// OnShown after the window is visible.
    /// </summary>
    private bool _scanOnShown;

    #region Counters
    /// <summary>
    /// All counters are static, so every instance of the form shares them. LoadRegistryErrors and
    /// LoadFileErrors fill them from the saved summary tables, and the accessors at the end of the
    /// class are plain reads and writes with no checks.
    /// </summary>
    private static int _sysTempCount;
    private static int _internetTempCount;
    private static int _sysLogCount;
    private static int _memoryDumpCount;
    private static int _thumbCacheCount;
    private static int _winSearchCount;
    private static int _recycleCount;
    private static int _chromeCookieCount;
    private static int _firefoxCookieCount;
    private static int _edgeCookieCount;
    private static int _lastScanCount;
    private static int _pendingCleanCount;
    private static int _skippedCount;
    private static int _failedCount;
    private static int _elapsedSeconds;
    private static int _retryCount;
    private static int _queuedCount;
    private static int _completedCount;
    private static int _abortedCount;
    private static int _excludedCount;
    private static int _warningCount;
    private static int _errorCount;
    #endregion

    /// <summary>
    /// The tray icon and its menu belong to the components container created in
    /// InitializeComponent.
    /// </summary>
    private NotifyIcon _trayIcon;
    private ContextMenuStrip _trayMenu;
    private ToolStripMenuItem _exitMenuItem;

    /// <summary>
    /// Every page is created in the constructor, docked to fill the form and added to Controls, so
    /// all of them overlap and only the front-most one is visible.
    /// </summary>
    private BRIVOTO.Startup _startupPage;
    private BRIVOTO.Duplicates _duplicatesPage;
    private BRIVOTO.DeepCleaner _deepCleanerPage;
    public CleanupPanel ScanPage;
    private StatusPanel _statusPanel;
    private OptionsPage _optionsPage;
    private SettingsPanel _settingsPanel;
    public OptionsPanel SettingsPage;
    private InfoPanel _infoPanel;
    private RestorePointView _restorePage;
    private FixPanel _fixPanel;

    /// <summary>
    /// Items of the palette context menu. Their texts are set in InitializeComponent and
    /// re-localized by RefreshMenuText.
    /// </summary>
    private KryptonContextMenuItems _paletteMenuItems;
    private KryptonContextMenuItem _supportItem;
    private KryptonContextMenuSeparator _supportSeparator;
    private KryptonContextMenuItem _optionsItem;
    private KryptonContextMenuSeparator _optionsSeparator;
    private KryptonContextMenuItem _updatesItem;
    private KryptonContextMenuSeparator _updatesSeparator;
    private KryptonContextMenuItem _aboutItem;
    public KryptonContextMenu PaletteContextMenu;
    private ScanPanel _scanPanel;
    private KryptonContextMenuSeparator _licenseSeparator;
    private KryptonContextMenuItem _licenseItem;
    private KryptonContextMenuSeparator _uninstallSeparator;
    private KryptonContextMenuItem _uninstallItem;

    /// <summary>
    /// When true, a close request from the tray Exit item skips the hide-to-tray branch of
    /// OnFormClosing and goes on to the purchase prompt or a real close.
    /// </summary>
    private bool _exitFromTray = false;
    /// <summary>
    /// When true, OnFormClosing skips every prompt. It is set by updates, restart and ForceExit so
    /// those paths always close.
    /// </summary>
    private bool _isClosing = false;
    private bool _needsRenewal = false;
    /// <summary>
    /// A one-shot flag set by a command-line argument. SwitchPage passes it to the scan page once
    /// and then clears it.
    /// </summary>
    private bool _showScanTrigger = false;
    private bool _showRegisterTrigger = false;

    private ResourceImages _images = new ResourceImages();
    /// <summary>
    /// Owns the tray icon and tray menu, so Dispose releases them through this container.
    /// </summary>
    private IContainer components = null;

    public MainForm(string[] args)
    {
        // Painting every control in WM_PAINT with double buffering reduces flicker when pages
        // overlap and are brought to the front.
        SetStyle(
              ControlStyles.UserPaint |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.DoubleBuffer,
              true);

        // The culture is set before InitializeComponent because that method already reads
        // localized menu texts from TextResources.
        TextResources.SetCulture(new CultureInfo(Setup.Mutual.MyCultureInfo()));

        // Load the form and start listening for a close request
        InitializeComponent();
        // Started right after the components exist, so a close signal from another process can be
        // honored even while the rest of construction runs.
        StartCloseListener();

        // Get the icon
        _trayIcon.Icon = Icon = ImageResources.AppIcon();
        // InitializeComponent makes the tray icon visible, so it is hidden here while the window
        // is being built. OnShown shows it again.
        SetTrayIconVisible(false);

        // Set form icon and texts to original labelname
        _trayIcon.BalloonTipTitle = _trayIcon.Text = Text = Setup.LabelSetup.LabelName;

        // The remote configuration must be loaded before anything below, because every following
        // step reads or writes LabelConfig.
        var backOffice = new Setup.BackOffice(Setup.Mutual.RegisteredKey);
        LabelConfig = backOffice.RemoteConfig();
        ReadScreenSize();
        ReadSystemInfo();
        // These checks only set _forceUpdate and _pushUpdate. The update dialogs themselves wait
        // for OnShown.
        CheckForcedUpdate(LabelConfig.ForceUpdate);
        CheckPushUpdate(LabelConfig.PushUpdate);

        // The splash is scheduled only when three things hold: the label configuration allows it,
        // the user setting allows it, and the product is not registered.
        var showSplash = LabelConfig.ShowSplash && SettingsStore.GetShowSplash() && !SettingsStore.GetRegged();

        // Turns launch-at-startup on or off for this executable's path according to the saved
        // setting.
        Setup.Mutual.EnableDisableOnStartup(SettingsStore.GetLaunchAtStartup(),
                                            Assembly.GetExecutingAssembly().Location);

        // The two popup schedulers get the same path, time, splash flag and registration state,
        // and differ only in which Mutual method they call.
        Setup.Mutual.SchedulePopup(Assembly.GetExecutingAssembly().Location, LabelConfig.Splashpopuptime,
                                   showSplash,
                                   SettingsStore.GetRegged());
        Setup.Mutual.SchedulePopup4Before(Assembly.GetExecutingAssembly().Location, LabelConfig.Splashpopuptime,
                                          showSplash,
                                          SettingsStore.GetRegged());

        Setup.Mutual.DiscountTask(SettingsStore.GetInstallDate(), SettingsStore.GetShowOffer(),
                                  SettingsStore.GetRegged());

        // A push popup task is created only when all four pieces are present: a time value, a
        // non-empty id, an image and a link. Missing any one of them skips it.
        if (LabelConfig.ForcePopupTime.HasValue &&
            !string.IsNullOrEmpty(LabelConfig.ForcePopupGuid) &&
            LabelConfig.ForcePopupImage != null &&
            LabelConfig.ForcePopupLink != null)
        {
            Setup.Mutual.CreatePushPopupTask(LabelConfig.ForcePopupTime.Value, LabelConfig.ForcePopupGuid,
                                             LabelConfig.ForcePopupImage,
                                             LabelConfig.ForcePopupLink);
        }

        #region HandleErrors
        // Counters are read from the summary files first. Scanners are then created, and the
        // detail files are loaded into them only when CreateScanners reports a fresh creation.
        LoadRegistryErrors();
        LoadFileErrors();
        if (CreateScanners())
        {
            AddScannerItems();
            AddCookieItems();
        }
        #endregion

        // Must run after ReadSystemInfo, because the info labels take their text from LabelConfig,
        // and before the pages are built, because each page receives copies of these templates.
        CreateMenuLabels();

        #region Load+Initiate tools pages
        // Each page gets freshly built copies, because a WinForms control can belong to only one
        // parent collection. Sharing one label between pages would move it from page to page. The
        // copies keep their template names for the lookups made by HookMenuLabels.
        _scanPanel = new ScanPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                   CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                   CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                   CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        // Hooking right after each assignment matters because HookMenuLabels uses the field, not
        // the argument. A field that is still null would fail there.
        HookMenuLabels(_scanPanel);
        _infoPanel = new InfoPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                   CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                   CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                   CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_infoPanel);
        _fixPanel = new FixPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                 CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                 CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                 CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_fixPanel);
        SettingsPage = new OptionsPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                        CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                        CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                        CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(SettingsPage);
        _settingsPanel = new SettingsPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                           CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                           CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                           CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_settingsPanel);
        _optionsPage = new OptionsPage(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                       CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                       CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                       CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_optionsPage);
        _statusPanel = new StatusPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                       CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                       CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                       CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_statusPanel);
        ScanPage = new CleanupPanel(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                    CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                    CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                    CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(ScanPage);
        _duplicatesPage = new BRIVOTO.Duplicates(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                             CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                             CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                             CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_duplicatesPage);
        _deepCleanerPage = new BRIVOTO.DeepCleaner(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                               CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                               CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                               CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_deepCleanerPage);
        _startupPage = new BRIVOTO.Startup(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                       CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                       CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                       CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_startupPage);
        _restorePage = new RestorePointView(CopyMenuLabel(HomeLabel), CopyMenuLabel(ScanLabel), CopyMenuLabel(DefragLabel),
                                            CopyMenuLabel(BackupLabel), CopyMenuLabel(SettingsLabel), CopyRenewLabel(RenewLabel),
                                            CopyInfoLabel(CompNameLabel), CopyInfoLabel(ManufacturerLabel), CopyInfoLabel(ProcessorLabel),
                                            CopyInfoLabel(OsLabel), CopyInfoLabel(MemoryLabel));
        HookMenuLabels(_restorePage);
        #endregion

        #region Setup GUI
        // The four settings-related pages share one set of column header texts, assigned in a
        // chain so they stay identical.
        _optionsPage.ColumnHeader1.Text = _settingsPanel.zeroOptionLabel.Text = _infoPanel.ColumnOneLabel.Text =
                                         SettingsPage.ColumnOneLabel.Text = TextResources.ScanOptionsText();
        _optionsPage.ColumnHeader2.Text = _settingsPanel.oneOptionLabel.Text = _infoPanel.ColumnTwoLabel.Text =
                                         SettingsPage.ColumnTwoLabel.Text = TextResources.IgnoreListText();
        _optionsPage.ColumnHeader3.Text = _settingsPanel.twoOptionLabel.Text = _infoPanel.ColumnThreeLabel.Text =
                                         SettingsPage.ColumnThreeLabel.Text = TextResources.InformationText();
        _optionsPage.ColumnHeader4.Text = _settingsPanel.threeOptionLabel.Text = _infoPanel.ColumnFourLabel.Text =
                                         SettingsPage.ColumnFourLabel.Text = TextResources.GeneralText();
        #endregion

        // These helpers reach into fields of the individual pages, so they can only run after all
        // pages have been constructed.
        ApplyBackgrounds();
        LoadBanners();
        ApplyFooterText();
        ApplyPhoneNumbers();
        ApplyHelpLinkColors();

        // setup dashboard tabs
        _statusPanel.SetMainForm(this);
        ScanPage.Bind(this);
        _startupPage.SetHost(this);
        _optionsPage.SetHost(this);
        _settingsPanel.SetMenuController(this);
        _infoPanel.SetHost(this);
        SettingsPage.SetHostWindow(this);
        _duplicatesPage.BaseFrm = this;
        _deepCleanerPage.SetHost(this);
        _scanPanel.SetActions(this);
        _fixPanel.SetHost(this);
        _restorePage.SetHost(this);

        // All pages fill the same client area. Which one is visible depends only on z-order, and
        // SwitchPage and ShowPage change it with BringToFront.
        _statusPanel.Dock = DockStyle.Fill;
        ScanPage.Dock = DockStyle.Fill;
        _startupPage.Dock = DockStyle.Fill;
        _optionsPage.Dock = DockStyle.Fill;
        _settingsPanel.Dock = DockStyle.Fill;
        _infoPanel.Dock = DockStyle.Fill;
        SettingsPage.Dock = DockStyle.Fill;
        _duplicatesPage.Dock = DockStyle.Fill;
        _deepCleanerPage.Dock = DockStyle.Fill;
        _scanPanel.Dock = DockStyle.Fill;
        _fixPanel.Dock = DockStyle.Fill;
        _restorePage.Dock = DockStyle.Fill;

        // The add order only sets the first stacking. The SwitchPage call below brings the home
        // page to the front regardless.
        Controls.Add(_scanPanel);
        Controls.Add(_infoPanel);
        Controls.Add(_fixPanel);
        Controls.Add(SettingsPage);
        Controls.Add(_settingsPanel);
        Controls.Add(_optionsPage);
        Controls.Add(_statusPanel);
        Controls.Add(ScanPage);
        Controls.Add(_duplicatesPage);
        Controls.Add(_deepCleanerPage);
        Controls.Add(_restorePage);
        Controls.Add(_startupPage);

        // While a renewal is needed, the purchase link used later by the closing prompt points at
        // the renewal address instead.
        if (LabelConfig.NeedsRenewal)
        {
            LabelConfig.BuyLink = LabelConfig.BuyRenew;
        }

        // Logger
        _logger = new Setup.Logger(Setup.Mutual.LogPath);
        // Set inital panel
        SwitchPage(ActionKind.Home, null, null, false);

        ResourceLoader.Preload();
        Thread.Sleep(500);
        // This shows the form in it's default state and on top.
        // Otherwise it stays in whatever state and location it was
        // in the last time the program was run.
        TopLevel = true;
        TopMost = true;
        WindowState = FormWindowState.Normal;
        Thread.Sleep(100);
        TopMost = false;

        // Registered users never see the renewal label on any page.
        if (SettingsStore.GetRegged())
        {
            HideRenewLabels();
        }

        Text = Setup.LabelSetup.LabelName;
        // Re-applies the localized menu texts and the visibility of the license and support items,
        // which depend on registration and LabelConfig.
        RefreshMenuText();
        // The choice dialog is built once, owned by this form and centered on it, so other code
        // can reuse it through ChoicePrompt.
        ChoicePrompt = new ChoiceDialog(null, this, true, false)
        {
            Owner = this,
            TopMost = true,
            StartPosition = FormStartPosition.CenterParent
        };
    }

    /// <summary>
    /// Returns the first table of the decrypted registry summary file. Any failure, such as a
    /// missing file, a different key, unreadable XML or a set with no tables, is caught and gives
    /// null.
    /// </summary>
    public static DataTable ReadRegistryErrors()
    {
        try
        {
            var ds = Setup.Mutual.DecryptFile(Setup.Mutual.XmlRegistryErrorsPath);
            return ds.Tables[0];
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Copies two count columns of the registry summary into the completed and aborted counters. A
    /// null table leaves all counters unchanged.
    /// </summary>
    private void LoadRegistryErrors()
    {
        var table = ReadRegistryErrors();
        if (table == null)
        {
            return;
        }

        // Each pass checks for a column and then reads it from row zero, so extra rows only repeat
        // the same assignments. An empty table runs no passes.
        foreach (DataRow row in table.Rows)
        {
            // Only columns that exist are read. These two names are among the columns that
            // Mutual.ClearAndSaveAsNoRegistryErrors writes, so a reset file sets both counters to
            // zero.
            if (row.Table.Columns.Contains(StringTable.Get(1015280774)))
            {
                SetCompletedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280774)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280820)))
            {
                SetAbortedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280820)]));
            }
        }
    }

    public static DataTable ReadFileErrors()
    {
        try
        {
            var ds = Setup.Mutual.DecryptFile(Setup.Mutual.XmlFileErrorsPath);
            return ds.Tables[0];
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Fills up to twenty static counters from row zero of the file summary table. Counters whose
    /// column is absent keep their previous value.
    /// </summary>
    private void LoadFileErrors()
    {
        var table = ReadFileErrors();
        if (table == null)
        {
            return;
        }

        // As in LoadRegistryErrors, every check and read uses the first row, so the loop body's
        // effect is the same for each row.
        foreach (DataRow row in table.Rows)
        {
            if (row.Table.Columns.Contains(StringTable.Get(1015280810)))
            {
                SetSysTempCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280810)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280984)))
            {
                SetInternetTempCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280984)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280972)))
            {
                SetSysLogCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280972)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280997)))
            {
                SetMemoryDumpCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280997)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280927)))
            {
                SetThumbCacheCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280927)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280945)))
            {
                SetWinSearchCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280945)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280933)))
            {
                SetRecycleCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280933)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281113)))
            {
                SetChromeCookieCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281113)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281137)))
            {
                SetFirefoxCookieCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281137)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281128)))
            {
                SetEdgeCookieCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281128)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281024)))
            {
                SetLastScanCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281024)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281078)))
            {
                SetPendingCleanCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281078)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015281066)))
            {
                SetSkippedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015281066)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280195)))
            {
                SetFailedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280195)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280245)))
            {
                SetElapsedSeconds(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280245)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280239)))
            {
                SetRetryCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280239)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280131)))
            {
                SetQueuedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280131)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280183)))
            {
                SetExcludedCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280183)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280175)))
            {
                SetWarningCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280175)]));
            }

            if (row.Table.Columns.Contains(StringTable.Get(1015280326)))
            {
                SetErrorCount(Convert.ToInt32(table.Rows[0][StringTable.Get(1015280326)]));
            }
        }
    }

    /// <summary>
    /// Reads the per-file detail table used by AddScannerItems. Any failure gives null.
    /// </summary>
    public static DataTable ReadFileErrorsData()
    {
        try
        {
            var ds = Setup.Mutual.DecryptFile(Setup.Mutual.XmlFileErrorsDataPath);
            return ds.Tables[0];
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Reads the saved cookie detail table used by AddCookieItems. Any failure gives null.
    /// </summary>
    public static DataTable ReadCookieErrors()
    {
        try
        {
            var ds = Setup.Mutual.DecryptFile(Setup.Mutual.XmlCookiesErrorsDataPath);
            return ds.Tables[0];
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Rebuilds the scanners' item lists from saved per-file rows. Rows whose file no longer exists
    /// are skipped, so the restored results only list files still on disk.
    /// </summary>
    public void AddScannerItems()
    {
        var table = ReadFileErrorsData();
        if (table == null)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            var path = row[StringTable.Get(1015280382)].ToString();
            if (!File.Exists(path))
            {
                continue;
            }

            var item = new FileItem(path);
            // The kind column decides which scanner receives the item. A row matching none of the
            // kinds is dropped.
            var kind = row[StringTable.Get(1015280367)].ToString();

            // The recycle check stands apart from the else-if chain below, so every row is also
            // tested against the chain's kinds.
            if (kind == StringTable.Get(1015280281))
            {
                RecycleBinScanner.AddItem(item);
            }

            if (kind == StringTable.Get(1015280267))
            {
                SystemTempScanner.AddItem(item);
            }
            else if (kind == StringTable.Get(1015280315))
            {
                InternetTempScanner.AddItem(item);
            }
            else if (kind == StringTable.Get(1015280296))
            {
                SystemLogScanner.AddItem(item);
            }
            else if (kind == StringTable.Get(1015280478))
            {
                MemoryDumpScanner.AddItem(item);
            }
            else if (kind == StringTable.Get(1015280460))
            {
                ThumbCacheScanner.AddItem(item);
            }
            else if (kind == StringTable.Get(1015280508))
            {
                WinSearchScanner.AddItem(item);
            }
        }
    }

    /// <summary>
    /// Restores saved cookie entries from the same four columns for each browser scanner. Unlike
    /// files, cookie rows are not checked for existence first.
    /// </summary>
    public void AddCookieItems()
    {
        var table = ReadCookieErrors();
        if (table == null)
        {
            return;
        }

        foreach (DataRow row in table.Rows)
        {
            // Three separate checks on the kind column send each row to the scanner whose kind it
            // equals. Rows matching no kind are ignored.
            if (row[StringTable.Get(1015280367)].ToString() == StringTable.Get(1015280492))
            {
                var ci = new CookieItem(row[StringTable.Get(1015280384)].ToString(), row[StringTable.Get(1015280433)].ToString(),
                    row[StringTable.Get(1015280416)].ToString(), row[StringTable.Get(1015280599)].ToString());
                ChromeCookieScanner.AddItem(ci);
            }

            if (row[StringTable.Get(1015280367)].ToString() == StringTable.Get(1015280590))
            {
                var ci = new CookieItem(row[StringTable.Get(1015280384)].ToString(), row[StringTable.Get(1015280433)].ToString(),
                    row[StringTable.Get(1015280416)].ToString(), row[StringTable.Get(1015280599)].ToString());
                FirefoxCookieScanner.AddItem(ci);
            }

            if (row[StringTable.Get(1015280367)].ToString() == StringTable.Get(1015280609))
            {
                var ci = new CookieItem(row[StringTable.Get(1015280384)].ToString(), row[StringTable.Get(1015280433)].ToString(),
                    row[StringTable.Get(1015280416)].ToString(), row[StringTable.Get(1015280599)].ToString());
                EdgeCookieScanner.AddItem(ci);
            }
        }
    }

    /// <summary>
    /// Creates each scanner only if its field is still null, so calling it again never replaces
    /// scanners that already hold items.
    /// </summary>
    private bool CreateScanners()
    {
        // The result depends only on SystemTempScanner and is captured before anything is created.
        // The first call returns true and later calls return false, so the constructor loads saved
        // items only once.
        var created = SystemTempScanner == null;

        if (RecycleBinScanner == null)
        {
            RecycleBinScanner = new RecycleQuick
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015280533)
            };
        }

        if (SystemTempScanner == null)
        {
            SystemTempScanner = new SysTempScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015280519)
            };
        }

        if (InternetTempScanner == null)
        {
            InternetTempScanner = new IeTmpInternetFileScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015280571)
            };
        }

        if (SystemLogScanner == null)
        {
            SystemLogScanner = new SysLogScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015280552)
            };
        }

        if (MemoryDumpScanner == null)
        {
            MemoryDumpScanner = new SysMemoryDumpScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279709)
            };
        }

        if (ThumbCacheScanner == null)
        {
            ThumbCacheScanner = new ExplorerThumbCacheScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279729)
            };
        }

        if (WinSearchScanner == null)
        {
            WinSearchScanner = new WinSearchScanner
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279719)
            };
        }

        if (ChromeCookieScanner == null)
        {
            ChromeCookieScanner = new KolaciciCh
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279641)
            };
        }

        if (FirefoxCookieScanner == null)
        {
            FirefoxCookieScanner = new KolaciciFf
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279629)
            };
        }

        if (EdgeCookieScanner == null)
        {
            EdgeCookieScanner = new KolaciciEdgium
            {
                Description = string.Empty,
                ImageIndex = 0,
                Tag = StringTable.Get(1015279648)
            };
        }

        return created;
    }

    /// <summary>
    /// Rebuilds the registry result tree from the saved detail table and groups entries under their
    /// section nodes. A missing or unreadable file gives an empty tree, because DecryptedDataTable
    /// returns null. Any exception while building gives null instead.
    /// </summary>
    public static Papirkurv.DrvoUzor BuildRegistryTree()
    {
        try
        {
            var badKeys = new Papirkurv.BadRegKeyArray();
            var tree = new Papirkurv.DrvoUzor();
            // Each section object is created fresh here. Its Description() is matched against the
            // saved section text, and its SectionNode collects the matching entries.
            var table = Setup.Mutual.DecryptedDataTable(Setup.Mutual.XmlRegistryErrorsDataPath);
            var cacheSection = new CacheSection();
            var startupScanner = new RegistryStartupScanner();
            var downloadSection = new DownloadSection();
            var tempFilesSection = new TempFilesSection();
            var uninstallScanner = new UninstallKeyScanner();
            var miscSection = new MiscSection();
            var thumbnailSection = new ThumbnailSection();
            var dumpSection = new DumpSection();
            var historySection = new HistorySection();
            var startupValueScanner = new StartupValueScanner();
            var registryTreeScanner = new RegistryTreeScanner();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    var section = row[StringTable.Get(1015279828)].ToString();
                    var keyName = row[StringTable.Get(1015279814)].ToString();
                    var valueName = row[StringTable.Get(1015279856)].ToString();
                    var valueData = row[StringTable.Get(1015279842)].ToString();
                    var details = row[StringTable.Get(1015279853)].ToString();
                    var entry = new Papirkurv.Brka(keyName, valueName, valueData, details) { SectionName = section };
                    // Restored entries start checked, so they are selected for fixing by default.
                    entry.CheckState = CheckState.Checked;
                    // The first section whose description equals the row's section wins. Rows
                    // matching no section are not added anywhere.
                    if (cacheSection.Description() == section)
                    {
                        cacheSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (startupScanner.Description() == section)
                    {
                        startupScanner.SectionNode.Nodes.Add(entry);
                    }
                    else if (downloadSection.Description() == section)
                    {
                        downloadSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (tempFilesSection.Description() == section)
                    {
                        tempFilesSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (uninstallScanner.Description() == section)
                    {
                        uninstallScanner.SectionNode.Nodes.Add(entry);
                    }
                    else if (miscSection.Description() == section)
                    {
                        miscSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (thumbnailSection.Description() == section)
                    {
                        thumbnailSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (dumpSection.Description() == section)
                    {
                        dumpSection.SectionNode.Nodes.Add(entry);
                    }
                    else if (historySection.Description() == section)
                    {
                        historySection.SectionNode.Nodes.Add(entry);
                    }
                    else if (startupValueScanner.Description() == section)
                    {
                        startupValueScanner.SectionNode.Nodes.Add(entry);
                    }
                    else if (registryTreeScanner.Description() == section)
                    {
                        registryTreeScanner.SectionNode.Nodes.Add(entry);
                    }
                }
            }

            // Only sections that received entries become top-level nodes. The add order here
            // differs from the matching order above, with the misc section placed last.
            if (cacheSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(cacheSection.SectionNode);
            }

            if (startupScanner.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(startupScanner.SectionNode);
            }

            if (downloadSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(downloadSection.SectionNode);
            }

            if (tempFilesSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(tempFilesSection.SectionNode);
            }

            if (uninstallScanner.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(uninstallScanner.SectionNode);
            }

            if (thumbnailSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(thumbnailSection.SectionNode);
            }

            if (dumpSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(dumpSection.SectionNode);
            }

            if (historySection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(historySection.SectionNode);
            }

            if (startupValueScanner.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(startupValueScanner.SectionNode);
            }

            if (registryTreeScanner.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(registryTreeScanner.SectionNode);
            }

            if (miscSection.SectionNode.Nodes.Count > 0)
            {
                badKeys.Add(miscSection.SectionNode);
            }

            // The non-empty section nodes are moved into the tree in the order they were
            // collected.
            foreach (Papirkurv.Brka node in badKeys)
            {
                tree.Nodes.Add(node);
            }

            return tree;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Re-applies the localized menu texts. The license item is only ever switched on here, for
    /// registered users, and the support item and its separator appear only when the configuration
    /// has a support value.
    /// </summary>
    public void RefreshMenuText()
    {
        _exitMenuItem.Text = TextResources.ExitText();
        _supportItem.Text = TextResources.SupportText();
        _optionsItem.Text = TextResources.OptionsText();
        _updatesItem.Text = TextResources.CheckUpdatesText();
        _aboutItem.Text = TextResources.AboutText();
        _licenseItem.Text = TextResources.LicenseText();
        _uninstallItem.Text = TextResources.UninstallText();
        if (SettingsStore.GetRegged())
        {
            _licenseItem.Visible = _licenseSeparator.Visible = true;
        }

        _supportSeparator.Visible = _supportItem.Visible = !string.IsNullOrEmpty(LabelConfig.Support);
    }

    /// <summary>
    /// Returning true for Enter marks the key as handled, so no default button or focused control
    /// acts on it. Any exception reports the key as unhandled.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        try
        {
            if (keyData == Keys.Return)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Suppresses Enter key presses. The base method is not called, so KeyDown subscribers of the
    /// form are never notified.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Return)
        {
            e.SuppressKeyPress = true;
        }
    }

    #region Components with relation to frames
    /// <summary>
    /// Wires the five navigation labels and the renewal label on a page to their handlers. The
    /// page's type selects the matching field, so that field must already hold the page. The page
    /// must also contain controls named with all six constants, or the lookup yields null and the
    /// subscription throws.
    /// </summary>
    private void HookMenuLabels(object page)
    {
        UserControl target;
        if (page is ScanPanel)
        {
            target = _scanPanel;
        }
        else if (page is InfoPanel)
        {
            target = _infoPanel;
        }
        else if (page is FixPanel)
        {
            target = _fixPanel;
        }
        else if (page is OptionsPanel)
        {
            target = SettingsPage;
        }
        else if (page is SettingsPanel)
        {
            target = _settingsPanel;
        }
        else if (page is OptionsPage)
        {
            target = _optionsPage;
        }
        else if (page is StatusPanel)
        {
            target = _statusPanel;
        }
        else if (page is RestorePointView)
        {
            target = _restorePage;
        }
        else if (page is BRIVOTO.Duplicates)
        {
            target = _duplicatesPage;
        }
        else if (page is BRIVOTO.DeepCleaner)
        {
            target = _deepCleanerPage;
        }
        else if (page is BRIVOTO.Startup)
        {
            target = _startupPage;
        }
        else
        {
            return;
        }

        target.Controls[ctrlNameTopOne].Click += OnHomeClick;
        target.Controls[ctrlNameTopTwo].Click += OnScanClick;
        target.Controls[ctrlNameTopThree].Click += OnDefragClick;
        target.Controls[ctrlNameTopFour].Click += OnBackupClick;
        target.Controls[ctrlNameTopFive].Click += OnSettingsClick;
        target.Controls[ctrlNameRenewalWarning].Click += OnRegisterClick;
    }

    /// <summary>
    /// Copies a navigation template: position, name, text, size, font, color, padding and anchor.
    /// It adds a hand cursor because the copy is clickable. Keeping the name is what lets the name
    /// lookups find the copy.
    /// </summary>
    private KryptonWrapLabel CopyMenuLabel(KryptonWrapLabel source)
    {
        var copy = new KryptonWrapLabel
        {
            Location = source.Location,
            Name = source.Name,
            Text = source.Text,
            AutoSize = false,
            Size = source.Size
        };
        copy.StateCommon.Font = source.StateCommon.Font;
        copy.StateCommon.TextColor = source.StateCommon.TextColor;
        copy.TextAlign = ContentAlignment.MiddleLeft;
        copy.Text = source.Text;
        copy.Padding = source.Padding;
        copy.Cursor = Cursors.Hand;
        copy.Anchor = source.Anchor;
        return copy;
    }

    /// <summary>
    /// An info label copy is not clickable, so it gets the default cursor. The padding is not
    /// copied, and the anchor is forced to top-left whatever the template had.
    /// </summary>
    private KryptonWrapLabel CopyInfoLabel(KryptonWrapLabel source)
    {
        var copy = new KryptonWrapLabel
        {
            Location = source.Location,
            Name = source.Name,
            Text = source.Text,
            AutoSize = false,
            Size = source.Size
        };
        copy.StateCommon.Font = source.StateCommon.Font;
        copy.StateCommon.TextColor = source.StateCommon.TextColor;
        copy.TextAlign = ContentAlignment.MiddleLeft;
        copy.Text = source.Text;
        copy.Visible = true;
        copy.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        copy.Cursor = Cursors.Default;
        return copy;
    }

    /// <summary>
    /// The renewal copy gets a hand cursor because HookMenuLabels wires it to OnRegisterClick. Its
    /// alignment is set to MiddleLeft rather than the template's MiddleCenter.
    /// </summary>
    private KryptonWrapLabel CopyRenewLabel(KryptonWrapLabel source)
    {
        var copy = new KryptonWrapLabel
        {
            Location = source.Location,
            Name = source.Name,
            Text = source.Text,
            AutoSize = false,
            Size = source.Size
        };
        copy.StateCommon.Font = source.StateCommon.Font;
        copy.StateCommon.TextColor = source.StateCommon.TextColor;
        copy.TextAlign = ContentAlignment.MiddleLeft;
        copy.Text = source.Text;
        copy.Visible = true;
        copy.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        copy.Cursor = Cursors.Hand;
        return copy;
    }
    #endregion

    /// <summary>
    /// The wait overlay covers the window while the modal registration dialog is open. If the
    /// window is hidden, ShowWaitDialog does nothing and HideWaitDialog finds nothing to close.
    /// </summary>
    public void ShowRegistrationForm()
    {
        ShowWaitDialog();
        var registration = new RegistrationForm(LabelConfig.NeedsRenewal);
        registration.SetModel(this);
        registration.ShowDialog(this);
        HideWaitDialog();
    }

    /// <summary>
    /// The home banner URL depends on registration. A failed download hides the home banner
    /// completely, while a failed fix banner leaves that page's current image in place. Successful
    /// images are cached in LabelConfig.
    /// </summary>
    private void LoadBanners()
    {
        var image = LoadRemoteImage(SettingsStore.GetRegged() ? LabelConfig.Bannerhomepremium : LabelConfig.Bannerhometrial);
        if (image != null)
        {
            LabelConfig.HomeImage = image;
            _statusPanel.actionBanner.Image = image;
        }
        else
        {
            _statusPanel.actionBanner.Visible = false;
        }

        image = LoadRemoteImage(LabelConfig.Bannerfix);
        if (image != null)
        {
            LabelConfig.AfterImage = image;
            _fixPanel.BannerBox.Image = image;
        }
    }

    /// <summary>
    /// Downloads to a temporary file and decodes it. When the download fails the path is null, and
    /// File.ReadAllBytes then throws, which LoadImageFromFile turns into a null result.
    /// </summary>
    private Image LoadRemoteImage(string url)
    {
        var path = DownloadToTempFile(url);
        return LoadImageFromFile(path);
    }

    private Image LoadImageFromFile(string path)
    {
        try
        {
            // Copying the bytes into a memory stream means no file handle stays open, unlike
            // Image.FromFile, so the finally block can delete the temporary file while the image
            // is still in use.
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
        catch
        {
            return null;
        }
        finally
        {
            path.SilentDelete();
        }
    }

    /// <summary>
    /// Creates an empty temporary file first and fills it only when the status is OK, 301 or 302
    /// and the content type starts with the expected prefix. Otherwise it still returns the path of
    /// an empty file, which later fails to decode and yields a null image. Any exception deletes
    /// the file and returns null.
    /// </summary>
    private static string DownloadToTempFile(string url)
    {
        string tempFile = null;
        try
        {
            tempFile = Path.GetTempFileName();
            // These ServicePointManager settings are process-wide, so they also apply to every
            // later web request in the program.
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var request = (HttpWebRequest)WebRequest.Create(url);
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                if ((response.StatusCode == HttpStatusCode.OK ||
                     response.StatusCode == HttpStatusCode.MovedPermanently ||
                     response.StatusCode == HttpStatusCode.Found) &&
                    response.ContentType.StartsWith(StringTable.Get(1015279769), StringComparison.OrdinalIgnoreCase))
                {
                    using (var input = response.GetResponseStream())
                    using (var output = File.OpenWrite(tempFile))
                    {
                        var buffer = new byte[4096];
                        int read;
                        // Copies in 4 KB chunks until Read returns zero. The last pass writes zero
                        // bytes, which changes nothing.
                        do
                        {
                            read = input.Read(buffer, 0, buffer.Length);
                            output.Write(buffer, 0, read);
                        } while (read != 0);
                    }
                }
            }

            return tempFile;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
            tempFile.SilentDelete();
            return null;
        }
    }

    /// <summary>
    /// Positions all template labels by scaling fixed design coordinates with the LabelSetup
    /// factors for the current form size. With RelativeX and RelativeY at 1.5, the home label lands
    /// at (60, 114). The five menu rows are 37 design units apart, at 76, 113, 150, 187 and 224.
    /// </summary>
    private void CreateMenuLabels()
    {
        var layout = new Setup.LabelSetup(Size, null);
        var culture = Setup.Mutual.MyCultureInfo();
        var isDefaultCulture = culture == StringTable.Get(1015278814);
        var homePoint = new Point((int)(layout.RelativeX * 40f), (int)(layout.RelativeY * 76f));
        var scanPoint = new Point((int)(layout.RelativeX * 40f), (int)(layout.RelativeY * 113f));
        var defragPoint = new Point((int)(layout.RelativeX * 40f), (int)(layout.RelativeY * 150f));
        var backupPoint = new Point((int)(layout.RelativeX * 40f), (int)(layout.RelativeY * 187f));
        var settingsPoint = new Point((int)(layout.RelativeX * 40f), (int)(layout.RelativeY * 224f));
        // For any culture other than the one compared above, the renewal label sits 8 design units
        // lower and uses a 12.25-point font instead of 10.
        var renewPoint = isDefaultCulture
            ? new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 525f))
            : new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 533f));
        var compPoint = new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 278f));
        var vendorPoint = new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 320f));
        var osPoint = new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 365f));
        var memoryPoint = new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 410f));
        var cpuPoint = new Point((int)(layout.RelativeX * 50f), (int)(layout.RelativeY * 444f));

        #region Top Buttons
        var menuFont = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
        var infoFont = new Font(StringTable.Get(1015269184), 9.25f, FontStyle.Italic);
        var compFont = new Font(StringTable.Get(1015269184), 10.25f, FontStyle.Regular);
        var renewFont = isDefaultCulture
            ? new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold)
            : new Font(StringTable.Get(1015269184), 12.25f, FontStyle.Bold);

        // Gives the navigation labels a left inset of 5.
        var padding = new Padding(5, -1, -1, -1);
        HomeLabel = CreateMenuLabel(homePoint, ctrlNameTopOne, menuFont, Color.White, TextResources.HomeText(), padding);
        ScanLabel = CreateMenuLabel(scanPoint, ctrlNameTopTwo, menuFont, Color.White, TextResources.ScanText(), padding);
        DefragLabel = CreateMenuLabel(defragPoint, ctrlNameTopThree, menuFont, Color.White, TextResources.DefragText(), padding);
        BackupLabel = CreateMenuLabel(backupPoint, ctrlNameTopFour, menuFont, Color.White, TextResources.BackupText(), padding);
        SettingsLabel = CreateMenuLabel(settingsPoint, ctrlNameTopFive, menuFont, Color.White, TextResources.SettingsText(), padding);
        // The renewal label doubles as a register link. Its text depends on whether the
        // configuration says a renewal is needed.
        RenewLabel = CreateRenewLabel(renewPoint, ctrlNameRenewalWarning, renewFont, Color.Yellow,
            LabelConfig.NeedsRenewal ? TextResources.RenewText() : TextResources.RegisterText());
        #endregion

        #region System info
        // The info texts come from LabelConfig, which ReadSystemInfo filled earlier. Values it
        // could not read are empty strings, so the labels show only the surrounding format text.
        CompNameLabel = CreateCompNameLabel(compPoint, StringTable.Get(1015278733), compFont, Color.White, LabelConfig.CompName);
        ManufacturerLabel = CreateInfoLabel(vendorPoint, StringTable.Get(1015278754), infoFont, Color.White,
            string.Format(StringTable.Get(1015279749), LabelConfig.Manufacturer, Environment.NewLine, LabelConfig.Model));
        OsLabel = CreateInfoLabel(osPoint, StringTable.Get(1015278919), infoFont, Color.White,
            string.Format(StringTable.Get(1015278010), LabelConfig.NameOs,
                Setup.Mutual.Is64BitOS ? StringTable.Get(1015279776) : StringTable.Get(1015279797)));
        MemoryLabel = CreateInfoLabel(memoryPoint, StringTable.Get(1015278970), infoFont, Color.White,
            string.Format(StringTable.Get(1015278010), LabelConfig.Memory, StringTable.Get(1015278970)));
        ProcessorLabel = CreateProcessorLabel(cpuPoint, StringTable.Get(1015278935), infoFont, Color.White,
            string.Format(StringTable.Get(1015279955), LabelConfig.BitsCpu, StringTable.Get(1015279936),
                Environment.NewLine, LabelConfig.Processor));
        #endregion
    }

    /// <summary>
    /// Width and height both scale with RelativeX, so the label keeps its proportions. At RelativeX
    /// 1.2, 185 by 42 becomes 222 by 50, because Convert.ToInt32 rounds 50.4 down.
    /// </summary>
    private KryptonWrapLabel CreateMenuLabel(Point point, string name, Font font, Color color, string text, Padding pads)
    {
        var layout = new Setup.LabelSetup(Size, null);
        var width = Convert.ToInt32(layout.RelativeX * 185f);
        var height = Convert.ToInt32(layout.RelativeX * 42f);
        var size = new Size(width, height);
        var label = new KryptonWrapLabel
        {
            Location = point,
            Name = name,
            Size = size,
            AutoSize = false
        };
        label.StateCommon.TextColor = color;
        label.StateCommon.Font = font;
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Text = text;
        label.Padding = pads;
        return label;
    }

    /// <summary>
    /// Same scheme as CreateMenuLabel with a 180 by 34 design size and no padding.
    /// </summary>
    private KryptonWrapLabel CreateInfoLabel(Point point, string name, Font font, Color color, string text)
    {
        var layout = new Setup.LabelSetup(Size, null);
        var width = Convert.ToInt32(layout.RelativeX * 180f);
        var height = Convert.ToInt32(layout.RelativeX * 34f);
        var size = new Size(width, height);
        var label = new KryptonWrapLabel
        {
            Location = point,
            Name = name,
            Size = size,
            AutoSize = false
        };
        label.StateCommon.TextColor = color;
        label.StateCommon.Font = font;
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Text = text;
        return label;
    }

    /// <summary>
    /// The renewal label is 230 by 23 design units with centered text, wider than the menu labels.
    /// </summary>
    private KryptonWrapLabel CreateRenewLabel(Point point, string name, Font font, Color color, string text)
    {
        var layout = new Setup.LabelSetup(Size, null);
        var width = Convert.ToInt32(layout.RelativeX * 230f);
        var height = Convert.ToInt32(layout.RelativeX * 23f);
        var size = new Size(width, height);
        var label = new KryptonWrapLabel
        {
            Location = point,
            Name = name,
            Size = size,
            AutoSize = false
        };
        label.StateCommon.TextColor = color;
        label.StateCommon.Font = font;
        label.TextAlign = ContentAlignment.MiddleCenter;
        label.Text = text;
        return label;
    }

    /// <summary>
    /// Twice the height of an info label, 68 units, because its text has a line break between the
    /// architecture part and the processor name.
    /// </summary>
    private KryptonWrapLabel CreateProcessorLabel(Point point, string name, Font font, Color color, string text)
    {
        var layout = new Setup.LabelSetup(Size, null);
        var width = Convert.ToInt32(layout.RelativeX * 180f);
        var height = Convert.ToInt32(layout.RelativeX * 68f);
        var size = new Size(width, height);
        var label = new KryptonWrapLabel
        {
            Location = point,
            Name = name,
            Size = size,
            AutoSize = false
        };
        label.StateCommon.TextColor = color;
        label.StateCommon.Font = font;
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Text = text;
        return label;
    }

    /// <summary>
    /// The computer-name label is 180 by 38 design units, slightly taller than an info label.
    /// </summary>
    private KryptonWrapLabel CreateCompNameLabel(Point point, string name, Font font, Color color, string text)
    {
        var layout = new Setup.LabelSetup(Size, null);
        var width = Convert.ToInt32(layout.RelativeX * 180f);
        var height = Convert.ToInt32(layout.RelativeX * 38f);
        var size = new Size(width, height);
        var label = new KryptonWrapLabel
        {
            Location = point,
            Name = name,
            Size = size,
            AutoSize = false
        };
        label.StateCommon.TextColor = color;
        label.StateCommon.Font = font;
        label.TextAlign = ContentAlignment.MiddleLeft;
        label.Text = text;
        return label;
    }

    #region Instruction controls from frames
    /// <summary>
    /// Each navigation click goes through SwitchPage with no tree, no flag and stayBehind false, so
    /// the chosen page always comes to the front.
    /// </summary>
    public void OnHomeClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Home, null, null, false);
    }

    public void OnScanClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Scan, null, null, false);
    }

    /// <summary>
    /// The third navigation label opens the deep cleaner page.
    /// </summary>
    public void OnDefragClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.DeepClean, null, null, false);
    }

    /// <summary>
    /// The fourth navigation label opens the startup page.
    /// </summary>
    public void OnBackupClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Startup, null, null, false);
    }

    public void OnSettingsClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Settings, null, null, false);
    }

    public void OnRegisterClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Register, null, null, false);
    }
    #endregion

    /// <summary>
    /// Every page's help link is forced to white in its visited, unvisited, pressed and common
    /// states, so the color never changes on click.
    /// </summary>
    private void ApplyHelpLinkColors()
    {
        SetLinkColor(_statusPanel.helpLink);
        SetLinkColor(ScanPage.HelpLinkLabel);
        SetLinkColor(_restorePage.HelpLinkLabel);
        SetLinkColor(_optionsPage.HelpLink);
        SetLinkColor(_settingsPanel.websiteLink);
        SetLinkColor(_infoPanel.HelpLink);
        SetLinkColor(SettingsPage.InfoLink);
        SetLinkColor(_deepCleanerPage.HelpLink);
        SetLinkColor(_duplicatesPage.lnHelp);
        SetLinkColor(_scanPanel.HelpLink);
        SetLinkColor(_startupPage.HelpLink);
        SetLinkColor(_fixPanel.HelpLink);
    }

    private static void SetLinkColor(KryptonLinkLabel link)
    {
        link.OverrideNotVisited.ShortText.Color1 = Color.White;
        link.OverridePressed.ShortText.Color1 = Color.White;
        link.OverrideVisited.ShortText.Color1 = Color.White;
        link.StateCommon.ShortText.Color1 = Color.White;
        link.StateCommon.ShortText.Color2 = Color.White;
    }

    /// <summary>
    /// Splits the configured phone text at the separator into two lines shown on every page. Text
    /// with no separator fills only the first line, and the second-line labels are hidden. Empty
    /// text hides both sets of labels.
    /// </summary>
    private void ApplyPhoneNumbers()
    {
        var phone = LabelConfig.PhoneNum;
        string first = null;
        string second = null;
        if (!string.IsNullOrEmpty(phone) && phone.Contains(StringTable.Get(1015268250)))
        {
            // Contains guarantees at least two parts, so parts[1] exists. With two separators, the
            // third part is ignored.
            var parts = phone.Split(new[] { StringTable.Get(1015268250) }, StringSplitOptions.None);
            first = parts[0].Trim();
            second = parts[1].Trim();
        }
        else
        {
            first = phone;
        }

        // Each array holds one label per page in the same page order. The labels differ in name
        // but play the same role on their page.
        var firstLabels = new Control[]
        {
            _statusPanel.headerLabel, ScanPage.SizeValueLabel, _restorePage.TitleLabel, _optionsPage.TitleLabel,
            _settingsPanel.headerLabel, _infoPanel.HeaderLabel, SettingsPage.HeaderLabel, _deepCleanerPage.SummaryLabel,
            _duplicatesPage.lbPhone, _scanPanel.HeaderLabel, _startupPage.HeaderLabel, _fixPanel.HeaderLabel
        };
        var secondLabels = new Control[]
        {
            _statusPanel.subtitleLabel, ScanPage.CountValueLabel, _restorePage.SubtitleLabel, _optionsPage.SubtitleLabel,
            _settingsPanel.subtitleLabel, _infoPanel.SubtitleLabel, SettingsPage.SubtitleLabel, _deepCleanerPage.CountLabel,
            _duplicatesPage.lbToolkitText, _scanPanel.SubtitleLabel, _startupPage.SubtitleLabel, _fixPanel.SubtitleLabel
        };

        foreach (var label in firstLabels)
        {
            label.Text = first;
        }

        foreach (var label in secondLabels)
        {
            label.Text = second;
        }

        // First-line labels are drawn black and second-line labels white.
        foreach (var label in secondLabels)
        {
            label.ForeColor = Color.White;
        }

        foreach (var label in firstLabels)
        {
            label.ForeColor = Color.Black;
        }

        // The first line's visibility follows the raw configured value, not the trimmed part, so a
        // value that trims to empty still shows empty labels.
        var hasPhone = !string.IsNullOrEmpty(LabelConfig.PhoneNum);
        foreach (var label in firstLabels)
        {
            label.Visible = hasPhone;
        }

        var hasSecond = !string.IsNullOrEmpty(second);
        foreach (var label in secondLabels)
        {
            label.Visible = hasSecond;
        }
    }

    /// <summary>
    /// Each page has a registered and a trial background image, chosen by the current registration
    /// state and stretched to fill the page. RefreshLayout calls this again after the state
    /// changes.
    /// </summary>
    private void ApplyBackgrounds()
    {
        _statusPanel.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage13 : _images.CopiedImage01;
        _statusPanel.BackgroundImageLayout = ImageLayout.Stretch;

        ScanPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage14 : _images.CopiedImage02;
        ScanPage.BackgroundImageLayout = ImageLayout.Stretch;

        _restorePage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage19 : _images.CopiedImage07;
        _restorePage.BackgroundImageLayout = ImageLayout.Stretch;

        _startupPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage20 : _images.CopiedImage08;
        _startupPage.BackgroundImageLayout = ImageLayout.Stretch;

        _optionsPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage21 : _images.CopiedImage09;
        _optionsPage.BackgroundImageLayout = ImageLayout.Stretch;

        _settingsPanel.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage22 : _images.CopiedImage10;
        _settingsPanel.BackgroundImageLayout = ImageLayout.Stretch;

        _infoPanel.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage23 : _images.CopiedImage11;
        _infoPanel.BackgroundImageLayout = ImageLayout.Stretch;

        SettingsPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage24 : _images.CopiedImage12;
        SettingsPage.BackgroundImageLayout = ImageLayout.Stretch;

        _duplicatesPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage18 : _images.CopiedImage06;
        _duplicatesPage.BackgroundImageLayout = ImageLayout.Stretch;

        _deepCleanerPage.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage17 : _images.CopiedImage05;
        _deepCleanerPage.BackgroundImageLayout = ImageLayout.Stretch;

        _scanPanel.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage15 : _images.CopiedImage03;
        _scanPanel.BackgroundImageLayout = ImageLayout.Stretch;

        _fixPanel.BackgroundImage = SettingsStore.GetRegged() ? _images.CopiedImage16 : _images.CopiedImage04;
        _fixPanel.BackgroundImageLayout = ImageLayout.Stretch;
    }

    /// <summary>
    /// Hides the renewal label on all twelve pages by name. Every page must contain a control with
    /// that name, or the lookup returns null and this throws.
    /// </summary>
    private void HideRenewLabels()
    {
        _statusPanel.Controls[ctrlNameRenewalWarning].Visible = false;
        ScanPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _restorePage.Controls[ctrlNameRenewalWarning].Visible = false;
        _optionsPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _settingsPanel.Controls[ctrlNameRenewalWarning].Visible = false;
        _infoPanel.Controls[ctrlNameRenewalWarning].Visible = false;
        SettingsPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _deepCleanerPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _duplicatesPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _scanPanel.Controls[ctrlNameRenewalWarning].Visible = false;
        _startupPage.Controls[ctrlNameRenewalWarning].Visible = false;
        _fixPanel.Controls[ctrlNameRenewalWarning].Visible = false;
    }

    /// <summary>
    /// Writes one footer text, built from version, registration state and label name, to every
    /// page. It then centers all footers horizontally using the width measured on the home page's
    /// footer. With a client width of 900 and text 300 pixels wide, each footer starts at x 300.
    /// </summary>
    private void ApplyFooterText()
    {
        var footers = new KryptonLabel[]
        {
            _statusPanel.footerLabel, ScanPage.FooterLabel, _restorePage.CopyrightLabel, _deepCleanerPage.TitleLabel,
            _duplicatesPage.lbVer, _optionsPage.FooterLabel, _settingsPanel.footerLabel, _infoPanel.FooterLabel,
            SettingsPage.FooterLabel, _scanPanel.FooterLabel, _startupPage.FooterLabel, _fixPanel.FooterLabel
        };

        var text = string.Format(StringTable.Get(1015269019), Setup.Mutual.VersionString,
            SettingsStore.GetRegged() ? TextResources.RegisteredText() : TextResources.TrialText(),
            Setup.LabelSetup.LabelName);
        foreach (var footer in footers)
        {
            footer.Text = text;
        }

        var size = TextRenderer.MeasureText(_statusPanel.footerLabel.Text, _statusPanel.footerLabel.Font);
        // The Y position is taken from the home footer, so all pages share the same footer line.
        var location = new Point(ClientSize.Width / 2 - size.Width / 2, _statusPanel.footerLabel.Location.Y);
        foreach (var footer in footers)
        {
            footer.Location = location;
        }

        foreach (var footer in footers)
        {
            footer.StateCommon.ShortText.Color1 = Color.White;
        }
    }

    /// <summary>
    /// Re-applies every registration-dependent visual, such as after registering. It downloads the
    /// banners again and hides the renewal labels unconditionally.
    /// </summary>
    public void RefreshLayout()
    {
        ApplyBackgrounds();
        LoadBanners();
        ApplyFooterText();
        HideRenewLabels();
        if (_statusPanel != null)
        {
            _statusPanel.RefreshErrorStatus();
        }

        ScanPage.HideDetailControls();
    }

    public void WriteLogMessage(string message)
    {
        _logger.WriteLog(message);
    }

    public void WriteLogLine(string message)
    {
        _logger.WriteLine(message);
    }

    /// <summary>
    /// Only a press inside the top strip, less than 55 pixels high and left of x 722, starts a
    /// drag, which keeps the buttons at the right of the strip clickable.
    /// </summary>
    public void OnTitleBarMouseDown(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && e.Y < 55 && e.X < 722)
        {
            try
            {
                ReleaseCapture();
                SendMessage(Handle, WmNcLButtonDown, HtCaption, 0);
            }
            catch (TypeLoadException)
            {
                // No user32 (Mono): move the window with the mouse until the button is released
                var grab = new Point(MousePosition.X - Left, MousePosition.Y - Top);
                while (MouseButtons == MouseButtons.Left)
                {
                    Location = new Point(MousePosition.X - grab.X, MousePosition.Y - grab.Y);
                    // Processing messages and sleeping 10 ms on each pass keeps the window
                    // repainting while the loop runs on the UI thread.
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
        }
    }

    /// <summary>
    /// Hit-tests a left-button release against rectangles that LabelSetup computes for the current
    /// size. Minimize and close share one row. The tab check runs independently afterwards, and all
    /// X bounds are exclusive.
    /// </summary>
    public void OnTitleBarMouseUp(MouseEventArgs e)
    {
        var layout = new Setup.LabelSetup(Size, null);
        if (e.Button == MouseButtons.Left && e.Y >= layout.MinimizeButtonPosTl.Y && e.Y < layout.MinimizeButtonPosBr.Y)
        {
            if (e.X > layout.MinimizeButtonPosTl.X && e.X < layout.MinimizeButtonPosBr.X)
            {
                WindowState = FormWindowState.Minimized;
            }
            else if (e.X > layout.CloseButtonPosTl.X && e.X < layout.CloseButtonPosBr.X)
            {
                Close();
            }
        }

        // Tab hits require X strictly inside the home tab's column. The first Y band that matches
        // decides the page.
        if (e.Button != MouseButtons.Left || e.X <= layout.MainTabHomeTl.X || e.X >= layout.MainTabHomeBr.X)
        {
            return;
        }

        var y = e.Y;
        if (y > layout.MainTabHomeTl.Y && y < layout.MainTabHomeBr.Y)
        {
            SwitchPage(ActionKind.Home, null, null, false);
        }
        else if (y > layout.MainTabScanTl.Y && y < layout.MainTabScanBr.Y)
        {
            SwitchPage(ActionKind.Scan, null, null, false);
        }
        else if (y > layout.MainTabDefragTl.Y && y < layout.MainTabDefragBr.Y)
        {
            SwitchPage(ActionKind.DeepClean, null, null, false);
        }
        else if (y > layout.MainTabBackupTl.Y && y < layout.MainTabBackupBr.Y)
        {
            SwitchPage(ActionKind.Startup, null, null, false);
        }
        else if (y > layout.MainTabSettingsTl.Y && y < layout.MainTabSettingsBr.Y)
        {
            SwitchPage(ActionKind.Settings, null, null, false);
        }
        else if (y > layout.MainTabRegisterTl.Y && y < layout.MainTabRegisterBr.Y)
        {
            SwitchPage(ActionKind.Register, null, null, false);
        }
    }

    /// <summary>
    /// Restoring the window to the normal state hides the tray icon.
    /// </summary>
    private void OnFormResize(object sender, EventArgs e)
    {
        if (WindowState == FormWindowState.Normal)
        {
            _trayIcon.Visible = false;
        }
    }

    /// <summary>
    /// Refreshes a page and then raises it. These four targets are the only valid ones, and any
    /// other value throws.
    /// </summary>
    public void ShowPage(NavigationTarget target)
    {
        switch (target)
        {
            case NavigationTarget.OptionsPage:
                _optionsPage.LoadOptions();
                _optionsPage.BringToFront();
                break;
            case NavigationTarget.SettingsPanel:
                _settingsPanel.RefreshOptions();
                _settingsPanel.BringToFront();
                break;
            case NavigationTarget.InfoPanel:
                _infoPanel.RefreshPanel();
                _infoPanel.BringToFront();
                break;
            case NavigationTarget.OptionsPanel:
                SettingsPage.RefreshFromSettings();
                SettingsPage.BringToFront();
                break;
            default:
                throw new ArgumentOutOfRangeException(StringTable.Get(1015279950));
        }
    }

    /// <summary>
    /// Shows the about form modally and opens registration when it closed with a register or renew
    /// result. HideWaitDialog runs a second time after the switch, which does nothing because the
    /// first call cleared _waitForm.
    /// </summary>
    public void ShowAboutForm()
    {
        var about = new AboutForm(this);
        ShowWaitDialog();
        about.ShowDialog();
        switch (about.GetCloseResult())
        {
            case AboutForm.CloseResult.Register:
            case AboutForm.CloseResult.Renew:
                var registration = new RegistrationForm(LabelConfig.NeedsRenewal);
                registration.SetModel(this);
                registration.ShowDialog(this);
                HideWaitDialog();
                break;
        }

        HideWaitDialog();
    }

    /// <summary>
    /// Central navigation. It first hides the scan results panel through ResetChildState, then
    /// prepares and raises the page for the kind, and finally recolors the menu labels. The early
    /// returns, for a busy scan or an unregistered restore, skip the recoloring.
    /// </summary>
    public void SwitchPage(ActionKind kind, Papirkurv.DrvoUzor tree, bool? flag, bool stayBehind)
    {
        ResetChildState();
        switch (kind)
        {
            case ActionKind.Home:
                _statusPanel.RefreshErrorStatus();
                _statusPanel.BringToFront();
                // For Home, a true flag also opens the about form after the page is raised.
                if (flag == true)
                {
                    ShowAboutForm();
                }
                break;
            case ActionKind.Scan:
                // Switching to the scan page is silently refused while the deep cleaner, duplicate
                // search or restore point loader still has its worker running.
                if (_deepCleanerPage.AnalysisWorker.IsBusy || _duplicatesPage.slimBg.IsBusy || _restorePage.LoadWorker.IsBusy)
                {
                    return;
                }

                // The trigger from the command line is passed once and then cleared, so later scan
                // visits do not repeat it.
                ScanPage.ApplyScanResults(_showScanTrigger, _needsRenewal);
                _showScanTrigger = false;
                // stayBehind lets a caller refresh the scan page without raising it over the
                // current page.
                if (!stayBehind)
                {
                    ScanPage.BringToFront();
                }
                break;
            case ActionKind.Restore:
                // Unregistered users get a purchase splash instead of the restore page. Each
                // listed result closes the overlay, and any other result throws.
                if (!SettingsStore.GetRegged())
                {
                    var splash = new SplashDialog(0, string.Empty, LabelConfig.NeedsRenewal, false, false, true, null);
                    ShowWaitDialog();
                    splash.ShowDialog(this);
                    switch (splash.GetResult())
                    {
                        case SplashDialog.CloseResult.Buy:
                        case SplashDialog.CloseResult.Renew:
                        case SplashDialog.CloseResult.Register:
                            var registration = new RegistrationForm(LabelConfig.NeedsRenewal);
                            registration.SetModel(this);
                            registration.ShowDialog(this);
                            HideWaitDialog();
                            break;
                        case SplashDialog.CloseResult.Cancel:
                            HideWaitDialog();
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    HideWaitDialog();
                    return;
                }

                _restorePage.RefreshRestorePoints();
                _restorePage.BringToFront();
                break;
            case ActionKind.Startup:
                _startupPage.RefreshItems();
                _startupPage.BringToFront();
                break;
            case ActionKind.Settings:
                SettingsPage.RefreshFromSettings();
                SettingsPage.BringToFront();
                break;
            case ActionKind.DeepClean:
                _deepCleanerPage.BringToFront();
                _deepCleanerPage.FocusOptions();
                break;
            case ActionKind.Duplicates:
                _duplicatesPage.BringToFront();
                break;
            // Opens registration only when not registered. HighlightMenu then does nothing for
            // this kind.
            case ActionKind.Register:
                if (!SettingsStore.GetRegged())
                {
                    ShowRegistrationForm();
                }
                break;
            case ActionKind.Fix:
                _fixPanel.ShowResults(flag, _needsRenewal);
                _fixPanel.BringToFront();
                break;
            default:
                // ActionKind.ScanResults reaches this throw, because it is handled only by
                // HighlightMenu through RefreshScanResults.
                throw new Exception(StringTable.Get(1015279995));
        }

        HighlightMenu(kind);
    }

    /// <summary>
    /// Paints the navigation labels of the pages that belong to a kind. The five menu labels all
    /// get white, and the renewal label is yellow until registered. The settings kind covers the
    /// four settings-related pages because they share one tab.
    /// </summary>
    private void HighlightMenu(ActionKind kind)
    {
        var renewColor = !SettingsStore.GetRegged() ? Color.Yellow : Color.White;
        switch (kind)
        {
            case ActionKind.Home:
                ColorMenuLabels(_statusPanel, renewColor);
                break;
            case ActionKind.Scan:
            case ActionKind.ScanResults:
                ColorMenuLabels(ScanPage, renewColor);
                ColorMenuLabels(_scanPanel, renewColor);
                break;
            case ActionKind.Restore:
                ColorMenuLabels(_restorePage, renewColor);
                break;
            case ActionKind.Startup:
                ColorMenuLabels(_startupPage, renewColor);
                break;
            case ActionKind.Settings:
                ColorMenuLabels(SettingsPage, renewColor);
                ColorMenuLabels(_optionsPage, renewColor);
                ColorMenuLabels(_settingsPanel, renewColor);
                ColorMenuLabels(_infoPanel, renewColor);
                break;
            case ActionKind.DeepClean:
                ColorMenuLabels(_deepCleanerPage, renewColor);
                break;
            case ActionKind.Duplicates:
                ColorMenuLabels(_duplicatesPage, renewColor);
                break;
            case ActionKind.Fix:
                ColorMenuLabels(_fixPanel, renewColor);
                break;
            case ActionKind.Register:
                break;
            default:
                throw new Exception(StringTable.Get(1015279995));
        }
    }

    /// <summary>
    /// The as casts give null if a control with the name is missing or is not a KryptonWrapLabel,
    /// so each page must carry all six labels under these names.
    /// </summary>
    private static void ColorMenuLabels(Control page, Color renewColor)
    {
        (page.Controls[ctrlNameTopOne] as KryptonWrapLabel).StateCommon.TextColor = Color.White;
        (page.Controls[ctrlNameTopTwo] as KryptonWrapLabel).StateCommon.TextColor = Color.White;
        (page.Controls[ctrlNameTopThree] as KryptonWrapLabel).StateCommon.TextColor = Color.White;
        (page.Controls[ctrlNameTopFour] as KryptonWrapLabel).StateCommon.TextColor = Color.White;
        (page.Controls[ctrlNameTopFive] as KryptonWrapLabel).StateCommon.TextColor = Color.White;
        (page.Controls[ctrlNameRenewalWarning] as KryptonWrapLabel).StateCommon.TextColor = renewColor;
    }

    /// <summary>
    /// Hands the scan results and every scanner to the results panel, raises it, and marks the scan
    /// tab as active.
    /// </summary>
    public void RefreshScanResults(Papirkurv.DrvoUzor tree, RecycleQuick recycle, SysTempScanner sysTemp,
        IeTmpInternetFileScanner internetTemp, SysLogScanner sysLog, SysMemoryDumpScanner memoryDump,
        ExplorerThumbCacheScanner thumbCache, WinSearchScanner winSearch, KolaciciCh chromeCookies,
        KolaciciFf firefoxCookies, KolaciciEdgium edgeCookies, bool? passedData)
    {
        _scanPanel.StartScan(tree, recycle, sysTemp, internetTemp, sysLog, memoryDump, thumbCache, winSearch,
            chromeCookies, firefoxCookies, edgeCookies, passedData, _needsRenewal);
        _scanPanel.BringToFront();
        HighlightMenu(ActionKind.ScanResults);
    }

    /// <summary>
    /// A quick scan disables the detail controls of the scan page before showing it.
    /// </summary>
    public void ShowScanPage(bool quick)
    {
        ScanPage.SetDetailsEnabled(!quick);
        SwitchPage(ActionKind.Scan, null, null, false);
    }

    /// <summary>
    /// Decides what a close request does. With _isClosing set or a system shutdown, it only
    /// disposes the tray icon. A normal close when close-button-exit is off and the request did not
    /// come from the tray hides to the tray. Otherwise unregistered users get a purchase prompt,
    /// which keeps the window open unless they defer. On that path the tray icon is not disposed
    /// here.
    /// </summary>
    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        if (!_isClosing && e.CloseReason != CloseReason.WindowsShutDown)
        {
            if (!SettingsStore.GetCloseButtonExit() && !_exitFromTray)
            {
                e.Cancel = true;
                Hide();
                SetTrayIconVisible(true);
                try
                {
                    // Balloon failures are ignored so that hiding to the tray always completes.
                    _trayIcon.BalloonTipText = string.Format(TextResources.MinimizedToTrayText(), Setup.LabelSetup.LabelName);
                    _trayIcon.ShowBalloonTip(500);
                }
                catch (Exception)
                {
                }
                return;
            }

            if (!SettingsStore.GetRegged())
            {
                var errors = 0;
                // The prompt shows the saved error total only if at least one summary file exists.
                // Otherwise it shows zero.
                if (File.Exists(Setup.Mutual.XmlRegistryErrorsPath) || File.Exists(Setup.Mutual.XmlFileErrorsPath))
                {
                    errors = Setup.Mutual.LoadErrors;
                }

                ShowWaitDialog();
                // The tray Exit item is hidden while the prompt is open, so it cannot start a
                // second close.
                _exitMenuItem.Visible = false;
                var prompt = new PurchasePromptForm(errors, true, LabelConfig.BuyLink, LabelConfig.NeedsRenewal);
                prompt.SetProduct(this);
                prompt.ShowDialog(this);
                HideWaitDialog();
                _exitMenuItem.Visible = true;
                if (!prompt.GetIsDeferred())
                {
                    e.Cancel = true;
                }

                if (prompt.GetIsPurchaseRequested())
                {
                    ShowRegistrationForm();
                }
                return;
            }
        }

        if (_trayIcon != null)
        {
            _trayIcon.Dispose();
        }
    }

    private void OnTrayDoubleClick(object sender, MouseEventArgs e)
    {
        // Removing the handler before adding it keeps exactly one subscription however many times
        // the tray is double-clicked.
        SystemEvents.DisplaySettingsChanged -= OnDisplaySettingsChanged;
        SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
        Show();
        WindowState = FormWindowState.Normal;
    }

    private void OnTrayMenuOpening(object sender, CancelEventArgs e)
    {
        // The same remove-then-add pattern means opening the tray menu repeatedly still leaves one
        // Exit handler.
        _exitMenuItem.Click -= OnExitClick;
        _exitMenuItem.Click += OnExitClick;
    }

    /// <summary>
    /// For unregistered users the window is shown first, because ShowWaitDialog does nothing while
    /// the form is hidden and the purchase prompt needs a visible owner. Setting _exitFromTray then
    /// makes OnFormClosing skip hiding to the tray.
    /// </summary>
    private void OnExitClick(object sender, EventArgs e)
    {
        if (!SettingsStore.GetRegged())
        {
            try
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
            catch (Exception)
            {
            }
        }

        _exitFromTray = true;
        Close();
    }

    public void RestartApplication()
    {
        _isClosing = true;
        // Creates an empty marker file in the data folder before closing. _isClosing skips every
        // closing prompt, so the new process starts right after this one closes.
        File.Create(Path.Combine(Setup.Mutual.LocalAppDataFolder, StringTable.Get(1015279973))).Dispose();
        Close();
        Process.Start(Application.ExecutablePath);
    }

    private void OnSupportClick(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(LabelConfig.Support))
        {
            Setup.Reviver.OpenReviverUrl(Setup.ReviverType.Support, LabelConfig.Support, false, false);
        }
    }

    /// <summary>
    /// SwitchPage raises the settings page and ShowPage then refreshes it again from settings.
    /// </summary>
    private void OnOptionsClick(object sender, EventArgs e)
    {
        SwitchPage(ActionKind.Settings, null, null, false);
        ShowPage(NavigationTarget.OptionsPanel);
    }

    private void OnCheckUpdatesClick(object sender, EventArgs e)
    {
        ShowUpdateResult(Setup.Mutual.UpdateAvailable());
    }

    private void OnAboutClick(object sender, EventArgs e)
    {
        ShowWaitDialog();
        var about = new AboutDialog();
        about.ShowDialog();
        HideWaitDialog();
    }

    private void OnLicenseClick(object sender, EventArgs e)
    {
        ShowWaitDialog();
        var license = new LicenseForm(this);
        license.ShowDialog();
        HideWaitDialog();
    }

    private void OnUninstallClick(object sender, EventArgs e)
    {
        Setup.Reviver.OpenReviverUrl(Setup.ReviverType.Uninstall, Setup.LabelSetup.UninstallInstructions, false, false);
    }

    /// <summary>
    /// Does nothing while the form is hidden or an overlay is already shown, so nested callers
    /// share one overlay.
    /// </summary>
    public void ShowWaitDialog()
    {
        if (!Visible)
        {
            return;
        }

        if (_waitForm != null)
        {
            return;
        }

        _waitForm = new WaitForm(this);
        _waitForm.Show(this);
    }

    /// <summary>
    /// Safe to call repeatedly. After the first call the field is null and later calls return at
    /// once.
    /// </summary>
    public void HideWaitDialog()
    {
        if (_waitForm == null)
        {
            return;
        }

        _waitForm.Close();
        _waitForm = null;
    }

    private void CheckForcedUpdate(bool force)
    {
        // The single & always runs the update check, even when force is false.
        if (Setup.Mutual.UpdateAvailable() & force)
        {
            _forceUpdate = true;
        }
    }

    private void CheckPushUpdate(bool push)
    {
        // The age is truncated to whole days and must exceed 7. An interval of 7.9 days counts as
        // 7 and does not qualify, while 8.0 days does. The condition groups as (available and
        // push) and days.
        var days = (int)(DateTime.Now - SettingsStore.GetPushUpdate()).TotalDays;
        if (Setup.Mutual.UpdateAvailable() & push && days > 7)
        {
            _pushUpdate = true;
        }
    }

    /// <summary>
    /// Both answers close the application. Yes starts the updater first, and any other answer just
    /// exits.
    /// </summary>
    private void ShowForcedUpdate()
    {
        var message = string.Format(TextResources.ForcedUpdateText(), Setup.LabelSetup.LabelName);
        var prompt = new UpdatePromptForm(this, message, TextResources.UpdateTitleText(), true, true);
        if (prompt.ShowDialog() != DialogResult.Yes)
        {
            _isClosing = true;
            Close();
        }
        else
        {
            _isClosing = true;
            Setup.Mutual.Update(StringTable.Get(1015279890), true);
            Close();
        }
    }

    private void ShowPushUpdate()
    {
        // The time is saved before asking, so declining also restarts the seven-day wait counted
        // by CheckPushUpdate.
        SettingsStore.SetPushUpdate(DateTime.Now);
        var message = string.Format(TextResources.UpdateAvailableText(), Setup.LabelSetup.LabelName);
        var prompt = new UpdatePromptForm(this, message, TextResources.UpdateTitleText(), true, false);
        if (prompt.ShowDialog() != DialogResult.Yes)
        {
            return;
        }

        _isClosing = true;
        Setup.Mutual.Update(StringTable.Get(1015279890), true);
        Close();
    }

    /// <summary>
    /// Shows an information dialog when no update exists. Otherwise it offers the update and, on
    /// Yes, starts the updater and closes with prompts skipped.
    /// </summary>
    public void ShowUpdateResult(bool available)
    {
        if (!available)
        {
            var message = string.Format(TextResources.NoUpdateText(), Setup.LabelSetup.LabelName);
            var info = new UpdatePromptForm(this, message, TextResources.UpdateTitleText(), false, false);
            info.ShowDialog(this);
            return;
        }

        var updateMessage = string.Format(TextResources.UpdateAvailableText(), Setup.LabelSetup.LabelName);
        var prompt = new UpdatePromptForm(this, updateMessage, TextResources.UpdateTitleText(), true, false);
        if (prompt.ShowDialog() != DialogResult.Yes)
        {
            return;
        }

        _isClosing = true;
        Setup.Mutual.Update(StringTable.Get(1015279890), true);
        Close();
    }

    /// <summary>
    /// Runs once the window is first displayed. A forced update prompt ends here, whatever the
    /// answer, because it closes the form. A declined push update continues with the normal display
    /// steps.
    /// </summary>
    private void OnShown(object sender, EventArgs e)
    {
        if (_forceUpdate)
        {
            ShowForcedUpdate();
            return;
        }

        if (_pushUpdate)
        {
            ShowPushUpdate();
        }

        SetTrayIconVisible(true);
        TopLevel = true;
        TopMost = true;
        WindowState = FormWindowState.Normal;
        // Same raise-above-others toggle as in the constructor, repeated now that the window is on
        // screen.
        Thread.Sleep(100);
        TopMost = false;

        if (_scanOnShown)
        {
            ShowScanPage(false);
        }

        if (_showRegisterTrigger)
        {
            ShowRegistrationForm();
        }
    }

    /// <summary>
    /// Guards against a missing icon or a form that has already been disposed, since OnShown and
    /// OnFormClosing can call this late.
    /// </summary>
    private void SetTrayIconVisible(bool visible)
    {
        if (_trayIcon != null && !IsDisposed)
        {
            _trayIcon.Visible = visible;
        }
    }

    internal void OpenBannerLink()
    {
        Setup.Reviver.OpenReviverUrl(Setup.ReviverType.Banner,
            SettingsStore.GetRegged() ? LabelConfig.Bannerhomelinkpremium : LabelConfig.Bannerhomelinktrial, false, false);
    }

    internal void OpenFixBannerLink()
    {
        Setup.Reviver.OpenReviverUrl(Setup.ReviverType.Banner, LabelConfig.Bannerlinkfix, false, false);
    }

    /// <summary>
    /// Called at the start of every SwitchPage, so the scan results panel never stays open across a
    /// navigation.
    /// </summary>
    public void ResetChildState()
    {
        ScanPage.HideResultsPanel();
    }

    /// <summary>
    /// Fills the machine fields of LabelConfig from WMI queries, with registry reads for older
    /// systems. Each block has its own catch that empties only its own fields. A query that returns
    /// no items leaves its field unchanged.
    /// </summary>
    private void ReadSystemInfo()
    {
        var searcher = new ManagementObjectSearcher(StringTable.Get(1015279874));
        try
        {
            // Every returned item overwrites the fields, so with several results the last one
            // wins.
            foreach (ManagementBaseObject item in searcher.Get())
            {
                LabelConfig.Model = item[StringTable.Get(1015279913)].ToString();
                LabelConfig.Manufacturer = item[StringTable.Get(1015278754)].ToString();
                // The raw byte count is formatted as a readable size by the Mutual helper.
                LabelConfig.Memory = Setup.Mutual.SizeOfFileStringByLenghtParam(Convert.ToInt64(item[StringTable.Get(1015280085)]));
            }
        }
        catch (Exception)
        {
            LabelConfig.Model = string.Empty;
            LabelConfig.Manufacturer = string.Empty;
            LabelConfig.Memory = string.Empty;
        }

        if (!Setup.Mutual.IsXp)
        {
            searcher = new ManagementObjectSearcher(StringTable.Get(1015280115));
            try
            {
                foreach (ManagementBaseObject item in searcher.Get())
                {
                    LabelConfig.Processor = item[StringTable.Get(1015280023)].ToString();
                }
            }
            catch (Exception)
            {
                LabelConfig.Processor = string.Empty;
            }
        }
        else
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(StringTable.Get(1015280028), RegistryKeyPermissionCheck.ReadSubTree))
                {
                    if (key != null && key.GetValue(StringTable.Get(1015283287)) != null)
                    {
                        LabelConfig.Processor = key.GetValue(StringTable.Get(1015283287)).ToString();
                    }
                }
            }
            catch (Exception)
            {
                LabelConfig.Processor = string.Empty;
            }
        }

        var processor = new ManagementObject(StringTable.Get(1015283277));
        try
        {
            // The unboxing cast works only if the property is boxed as a ushort. Any other type
            // throws and empties BitsCpu. Codes other than 0 and 9 leave BitsCpu unchanged.
            switch ((ushort)processor[StringTable.Get(1015283223)])
            {
                case 0:
                    LabelConfig.BitsCpu = StringTable.Get(1015283204);
                    break;
                case 9:
                    LabelConfig.BitsCpu = StringTable.Get(1015283255);
                    break;
            }
        }
        catch
        {
            LabelConfig.BitsCpu = string.Empty;
        }

        var osSearcher = new ManagementObjectSearcher(StringTable.Get(1015283234));
        try
        {
            foreach (ManagementObject os in osSearcher.Get())
            {
                // Only the first operating-system result is used.
                LabelConfig.NameOs = os[StringTable.Get(1015283442)].ToString();
                break;
            }
        }
        catch (Exception)
        {
            LabelConfig.NameOs = string.Empty;
        }

        if (!Setup.Mutual.IsXp)
        {
            try
            {
                // This searcher takes both a scope and a query string, unlike the others, which
                // use the default scope.
                var computerSearcher = new ManagementObjectSearcher(StringTable.Get(1015283452), StringTable.Get(1015283347));
                foreach (ManagementBaseObject item in computerSearcher.Get())
                {
                    LabelConfig.CompName = item[StringTable.Get(1015280023)].ToString();
                }
            }
            catch (Exception)
            {
                LabelConfig.CompName = string.Empty;
            }
        }
        else
        {
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(StringTable.Get(1015283391)))
                {
                    if (key != null && key.GetValue(StringTable.Get(1015278733)) != null)
                    {
                        LabelConfig.CompName = key.GetValue(StringTable.Get(1015278733)).ToString();
                    }
                }
            }
            catch (Exception)
            {
                LabelConfig.CompName = string.Empty;
            }
        }
    }

    /// <summary>
    /// Only the six file-based system scanners count as built in. The recycle bin and cookie
    /// scanners return false.
    /// </summary>
    public bool IsBuiltInScanner(Scanner scanner)
    {
        return scanner is SysTempScanner || scanner is IeTmpInternetFileScanner || scanner is SysLogScanner ||
               scanner is SysMemoryDumpScanner || scanner is WinSearchScanner || scanner is ExplorerThumbCacheScanner;
    }

    private void ReadScreenSize()
    {
        // The working area excludes the taskbar and other docked bars.
        _screenSize = Screen.PrimaryScreen.WorkingArea.Size;
    }

    /// <summary>
    /// Reads the process command line rather than the constructor's args parameter.
    /// Environment.GetCommandLineArgs includes the executable path as its first element, so the
    /// loop always has at least that element.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e)
    {
        SystemEvents.DisplaySettingsChanged += OnDisplaySettingsChanged;
        var args = Environment.GetCommandLineArgs();
        if (args.Length != 0)
        {
            foreach (var arg in args)
            {
                try
                {
                    // This argument is tested on its own, outside the else-if chain below. It asks
                    // for the scan on OnShown for unregistered users and for the scan page right
                    // away for registered ones.
                    if (arg == StringTable.Get(1015283582))
                    {
                        if (!SettingsStore.GetRegged())
                        {
                            _scanOnShown = true;
                        }
                        else
                        {
                            _showScanPage = true;
                        }
                    }

                    // Each remaining argument sets at most one flag. Renewal additionally opens
                    // the renewal address at once, before the window is shown.
                    if (arg == StringTable.Get(1015283478) || arg == StringTable.Get(1015283462))
                    {
                        _showScanPage = true;
                    }
                    else if (arg == StringTable.Get(1015283507))
                    {
                        _showScanTrigger = true;
                    }
                    else if (arg == StringTable.Get(1015283490))
                    {
                        Setup.Reviver.OpenReviverUrl(Setup.ReviverType.Renew, LabelConfig.BuyRenew, false, false);
                        _showRegisterTrigger = true;
                    }
                    else if (arg == StringTable.Get(1015283502))
                    {
                        _showRegisterTrigger = true;
                    }
                }
                catch
                {
                    // Any failure while handling an argument cancels the direct scan page display.
                    _showScanPage = false;
                }
            }
        }

        // The scan page request takes precedence over the scan trigger. _scanOnShown and
        // _showRegisterTrigger are handled later in OnShown.
        if (_showScanPage)
        {
            ShowScanPage(false);
        }
        else if (_showScanTrigger)
        {
            SwitchPage(ActionKind.Scan, null, null, false);
        }
    }

    private void OnDisplaySettingsChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Scale factors use 96 DPI as 1.0, so a 144 DPI display gives 1.5.
    /// </summary>
    public float GetDpiScaleY()
    {
        using (var graphics = CreateGraphics())
        {
            return graphics.DpiY / 96f;
        }
    }

    public float GetDpiScaleX()
    {
        using (var graphics = CreateGraphics())
        {
            return graphics.DpiX / 96f;
        }
    }

    /// <summary>
    /// True when any category has at least one option on, such as cookies off but recycle bin on.
    /// </summary>
    public bool IsAnyScanEnabled()
    {
        return IsCookieScanEnabled() || IsRecycleScanEnabled() || IsSystemFileScanEnabled() || IsRegistryScanEnabled() || IsTempFileScanEnabled();
    }

    /// <summary>
    /// The registry scan counts as enabled if any one of its eight options is on.
    /// </summary>
    public bool IsRegistryScanEnabled()
    {
        return SettingsStore.GetVirtualDevices() || SettingsStore.GetSystemFonts() || SettingsStore.GetSystemHelp() ||
               SettingsStore.GetControlScan() || SettingsStore.GetHistoryStart() ||
               SettingsStore.GetInstallationStrings() || SettingsStore.GetUserScan() || SettingsStore.GetSystemSoft();
    }

    public bool IsTempFileScanEnabled()
    {
        return SettingsStore.GetTemporaryFiles() || SettingsStore.GetTemporaryInternetFiles();
    }

    public bool IsSystemFileScanEnabled()
    {
        return SettingsStore.GetWindowsLogFiles() || SettingsStore.GetMemoryDumps() || SettingsStore.GetMsSearch() ||
               SettingsStore.GetThumbnailCaches();
    }

    public bool IsRecycleScanEnabled()
    {
        return SettingsStore.GetRecycle();
    }

    public bool IsCookieScanEnabled()
    {
        return SettingsStore.GetCookiesChrome() || SettingsStore.GetCookiesFirefox() || SettingsStore.GetCookiesEdgeIe();
    }

    #region Counter accessors
    public static int GetSysTempCount() { return _sysTempCount; }
    public static void SetSysTempCount(int value) { _sysTempCount = value; }
    public static int GetInternetTempCount() { return _internetTempCount; }
    public static void SetInternetTempCount(int value) { _internetTempCount = value; }
    public static int GetSysLogCount() { return _sysLogCount; }
    public static void SetSysLogCount(int value) { _sysLogCount = value; }
    public static int GetMemoryDumpCount() { return _memoryDumpCount; }
    public static void SetMemoryDumpCount(int value) { _memoryDumpCount = value; }
    public static int GetThumbCacheCount() { return _thumbCacheCount; }
    public static void SetThumbCacheCount(int value) { _thumbCacheCount = value; }
    public static int GetWinSearchCount() { return _winSearchCount; }
    public static void SetWinSearchCount(int value) { _winSearchCount = value; }
    public static int GetRecycleCount() { return _recycleCount; }
    public static void SetRecycleCount(int value) { _recycleCount = value; }
    public static int GetChromeCookieCount() { return _chromeCookieCount; }
    public static void SetChromeCookieCount(int value) { _chromeCookieCount = value; }
    public static int GetFirefoxCookieCount() { return _firefoxCookieCount; }
    public static void SetFirefoxCookieCount(int value) { _firefoxCookieCount = value; }
    public static int GetEdgeCookieCount() { return _edgeCookieCount; }
    public static void SetEdgeCookieCount(int value) { _edgeCookieCount = value; }
    public static int GetLastScanCount() { return _lastScanCount; }
    public static void SetLastScanCount(int value) { _lastScanCount = value; }
    public static int GetPendingCleanCount() { return _pendingCleanCount; }
    public static void SetPendingCleanCount(int value) { _pendingCleanCount = value; }
    public static int GetSkippedCount() { return _skippedCount; }
    public static void SetSkippedCount(int value) { _skippedCount = value; }
    public static int GetFailedCount() { return _failedCount; }
    public static void SetFailedCount(int value) { _failedCount = value; }
    public static int GetElapsedSeconds() { return _elapsedSeconds; }
    public static void SetElapsedSeconds(int value) { _elapsedSeconds = value; }
    public static int GetRetryCount() { return _retryCount; }
    public static void SetRetryCount(int value) { _retryCount = value; }
    public static int GetQueuedCount() { return _queuedCount; }
    public static void SetQueuedCount(int value) { _queuedCount = value; }
    public static int GetCompletedCount() { return _completedCount; }
    public static void SetCompletedCount(int value) { _completedCount = value; }
    public static int GetAbortedCount() { return _abortedCount; }
    public static void SetAbortedCount(int value) { _abortedCount = value; }
    public static int GetExcludedCount() { return _excludedCount; }
    public static void SetExcludedCount(int value) { _excludedCount = value; }
    public static int GetWarningCount() { return _warningCount; }
    public static void SetWarningCount(int value) { _warningCount = value; }
    public static int GetErrorCount() { return _errorCount; }
    public static void SetErrorCount(int value) { _errorCount = value; }
    #endregion

    /// <summary>
    /// The worker blocks on the named event in the background. RunWorkerCompleted is raised through
    /// the synchronization context captured when RunWorkerAsync was called, which lets
    /// OnCloseSignal close the form.
    /// </summary>
    private void StartCloseListener()
    {
        var worker = new BackgroundWorker();
        worker.RunWorkerCompleted += OnCloseSignal;
        worker.DoWork += WaitForCloseSignal;
        worker.RunWorkerAsync();
    }

    /// <summary>
    /// The event name is a fixed prefix followed by this process's id, so a process with id 4321
    /// listens on the prefix plus 4321. It is created unsignaled, and the wait ends only when
    /// something sets an event of that name.
    /// </summary>
    private void WaitForCloseSignal(object sender, DoWorkEventArgs e)
    {
        var name = StringTable.Get(1015283676) + Process.GetCurrentProcess().Id.ToString();
        var signal = new EventWaitHandle(false, EventResetMode.ManualReset, name);
        signal.WaitOne();
    }

    private void OnCloseSignal(object sender, RunWorkerCompletedEventArgs e)
    {
        ForceExit();
    }

    /// <summary>
    /// Closing with _isClosing set skips the tray and purchase prompts in OnFormClosing.
    /// </summary>
    public void ForceExit()
    {
        _isClosing = true;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
            // Mono's NotifyIcon does not join the container it is given
            _trayIcon.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the tray icon, the tray menu with its single Exit item, and the palette menu. It then
    /// sets up a 900 by 567 borderless, DPI-scaled window centered on screen and wires the form's
    /// load, shown, closing and resize events.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        _trayIcon = new NotifyIcon(components);
        _trayMenu = new ContextMenuStrip(components);
        _exitMenuItem = new ToolStripMenuItem();
        PaletteContextMenu = new KryptonContextMenu();
        _paletteMenuItems = new KryptonContextMenuItems();
        _supportItem = new KryptonContextMenuItem();
        _supportSeparator = new KryptonContextMenuSeparator();
        _optionsItem = new KryptonContextMenuItem();
        _optionsSeparator = new KryptonContextMenuSeparator();
        _updatesItem = new KryptonContextMenuItem();
        _updatesSeparator = new KryptonContextMenuSeparator();
        _aboutItem = new KryptonContextMenuItem();
        _uninstallSeparator = new KryptonContextMenuSeparator();
        _uninstallItem = new KryptonContextMenuItem();
        _licenseSeparator = new KryptonContextMenuSeparator();
        _licenseItem = new KryptonContextMenuItem();
        _trayMenu.SuspendLayout();
        SuspendLayout();
        //
        // _trayIcon
        //
        _trayIcon.ContextMenuStrip = _trayMenu;
        _trayIcon.Visible = true;
        _trayIcon.MouseDoubleClick += OnTrayDoubleClick;
        //
        // _trayMenu
        //
        _trayMenu.Font = new Font(StringTable.Get(1015269184), 9F);
        _trayMenu.Items.AddRange(new ToolStripItem[] { _exitMenuItem });
        _trayMenu.Name = StringTable.Get(1015283698);
        _trayMenu.Size = new Size(104, 26);
        _trayMenu.Opening += OnTrayMenuOpening;
        //
        // _exitMenuItem
        //
        _exitMenuItem.Name = StringTable.Get(1015283690);
        _exitMenuItem.Size = new Size(103, 22);
        _exitMenuItem.Text = TextResources.ExitText();
        //
        // PaletteContextMenu
        //
        PaletteContextMenu.Items.AddRange(new KryptonContextMenuItemBase[] { _paletteMenuItems });
        PaletteContextMenu.PaletteMode = PaletteMode.Global;
        //
        // _paletteMenuItems
        //
        _paletteMenuItems.Items.AddRange(new KryptonContextMenuItemBase[]
        {
            _supportItem, _supportSeparator, _optionsItem, _optionsSeparator, _updatesItem, _updatesSeparator,
            _aboutItem, _uninstallSeparator, _uninstallItem, _licenseSeparator, _licenseItem
        });
        //
        // _supportItem
        //
        _supportItem.Text = StringTable.Get(1015283614);
        _supportItem.Click += OnSupportClick;
        //
        // _optionsItem
        //
        _optionsItem.Text = TextResources.OptionsText();
        _optionsItem.Click += OnOptionsClick;
        //
        // _updatesItem
        //
        _updatesItem.Text = TextResources.CheckUpdatesText();
        _updatesItem.Click += OnCheckUpdatesClick;
        //
        // _aboutItem
        //
        _aboutItem.Text = TextResources.AboutText();
        _aboutItem.Click += OnAboutClick;
        //
        // _uninstallItem
        //
        _uninstallItem.Text = StringTable.Get(1015283592);
        _uninstallItem.Click += OnUninstallClick;
        //
        // _licenseSeparator
        //
        _licenseSeparator.Visible = false;
        //
        // _licenseItem
        //
        _licenseItem.Text = StringTable.Get(1015283627);
        _licenseItem.Visible = false;
        _licenseItem.Click += OnLicenseClick;
        //
        // MainForm
        //
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(900, 567);
        ControlBox = false;
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = StringTable.Get(1015282753);
        StartPosition = FormStartPosition.CenterScreen;
        FormClosing += OnFormClosing;
        Load += OnFormLoad;
        Shown += OnShown;
        Resize += OnFormResize;
        _trayMenu.ResumeLayout(false);
        ResumeLayout(false);
    }
}
