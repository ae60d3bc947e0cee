/*
 * Builds an options page for a cleaning tool: thirteen checkboxes arranged under five group
 * headings, each tied to flags in SettingsStore, plus Select All, Save and Scan buttons.
 * LoadOptions copies the stored flags into the checkboxes, and OnSaveClick copies them back, so a
 * change persists only after Save is clicked. Two of the checkboxes each drive more than one
 * stored flag. Clicks on an option label toggle its checkbox. Clicks on column headers, the scan
 * button, the help link and the page background go to the MainForm supplied through SetHost. On
 * Load, child controls are moved and resized by factors derived from the page size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed class OptionsPage : UserControl {
    /// <summary>
    /// InitializeComponent must run first because it creates every control assigned below. The
    /// steps that follow replace the designer placeholder texts with strings from TextResources.
    /// </summary>
    public OptionsPage() {
        InitializeComponent();
        HeadingLabel.Text = TextResources.OptionsText();
        SelectAllButton.Text = TextResources.SelectAllText();
        SaveButton.Text = TextResources.SaveText();
        ScanButton.Text = TextResources.ScanButtonText();
        SystemGroupLabel.Text = TextResources.SystemText();
        TemporaryGroupLabel.Text = TextResources.TemporaryFilesText();
        WindowsGroupLabel.Text = TextResources.WindowsLogsAndCachesText();
        RecycleGroupLabel.Text = TextResources.RecycleBinText();
        CookiesGroupLabel.Text = TextResources.CookiesText();
        SystemHelpLabel.Text = TextResources.FontsHelpDevicesText();
        ControlScanLabel.Text = TextResources.ProgramSettingsText();
        SystemSoftLabel.Text = TextResources.InstalledSoftwareText();
        RecycleLabel.Text = TextResources.RecycleBinFilesText();
        TemporaryFilesLabel.Text = TextResources.TemporaryFilesText();
        TemporaryInternetFilesLabel.Text = TextResources.TemporaryInternetFilesText();
        WindowsLogFilesLabel.Text = TextResources.WindowsLogFilesText();
        MemoryDumpsLabel.Text = TextResources.MemoryDumpsText();
        MsSearchLabel.Text = TextResources.WindowsSearchFilesText();
        ThumbnailCachesLabel.Text = TextResources.ThumbnailCacheText();
        ChromeCookiesLabel.Text = TextResources.GoogleChromeText();
        FirefoxCookiesLabel.Text = TextResources.MozillaFirefoxText();
        // This label's text is not a single resource. A format string from StringTable is filled
        // with two browser names, so the label's wording and order come from that format string.
        EdgeIeCookiesLabel.Text = string.Format(StringTable.ul(1015281902), TextResources.MicrosoftEdgeText(), TextResources.InternetExplorerText());
        FooterLabel.Text = TextResources.CopyrightText();
        HelpLink.Text = TextResources.HelpText();
        HeadingLabel.Text = TextResources.OptionsText();
        var krypton = SaveButton;
        var bright = Color.White;
        SelectAllButton.SetTextColor(bright);
        krypton.SetTextColor(bright);
        var culture = Setup.Mutual.MyCultureInfo();
        // If the culture string equals one of three table entries, the scan button drops from the
        // designer's 10pt bold font to an 8pt regular font in the same family used elsewhere on
        // the page.
        if ((culture == StringTable.ul(1015278814)) || (culture == StringTable.ul(1015278807)) || (culture == StringTable.ul(1015264613)))
            ScanButton.Font = new Font(StringTable.ul(1015269184), 8f);
    }

    /// <summary>
    /// Runs the parameterless constructor first, so the page is fully built before the eleven
    /// caller-supplied labels are added as extra children. No click handlers are attached to these
    /// labels here. OnOptionLabelClick ignores them, and Select All does not touch them because
    /// they are not checkboxes.
    /// </summary>
    public OptionsPage(KryptonWrapLabel toolBandExplorerAddress, KryptonWrapLabel toolBandTask, KryptonWrapLabel toolBandMaintenance, KryptonWrapLabel toolBandSourceFile, KryptonWrapLabel cxNormalExplorer, KryptonWrapLabel cxRemoveTemporary, KryptonWrapLabel cxRemoveCookie, KryptonWrapLabel cxCleanDriveTrash, KryptonWrapLabel cxPrivacyCleaner, KryptonWrapLabel expRightClickCMD, KryptonWrapLabel expViewThumbnail)
     : this() {
        Controls.Add(toolBandExplorerAddress);
        Controls.Add(toolBandTask);
        Controls.Add(toolBandMaintenance);
        Controls.Add(toolBandSourceFile);
        Controls.Add(cxNormalExplorer);
        Controls.Add(cxRemoveCookie);
        Controls.Add(cxCleanDriveTrash);
        Controls.Add(cxPrivacyCleaner);
        Controls.Add(expRightClickCMD);
        Controls.Add(expViewThumbnail);
        Controls.Add(cxRemoveTemporary);
    }

    /// <summary>
    /// Must run after construction to replace the designer defaults, which set every checkbox to
    /// checked.
    /// </summary>
    public void LoadOptions() {
        // One stored flag drives a checkbox and is written back into two other flags, so those
        // three stay equal. For example, if GetSystemHelp returns false, then SystemFonts,
        // VirtualDevices and the checkbox all become false.
        var enabled = SettingsStore.GetSystemHelp();
        SettingsStore.SetSystemFonts(enabled);
        SettingsStore.SetVirtualDevices(enabled);
        SystemHelpCheckBox.Checked = enabled;
        ControlScanCheckBox.Checked = SettingsStore.GetControlScan();
        // The same fan-out applies here: the SystemSoft value is also written to UserScan,
        // InstallationStrings and HistoryStart.
        var enabled1 = SettingsStore.GetSystemSoft();
        SettingsStore.SetUserScan(enabled1);
        SettingsStore.SetInstallationStrings(enabled1);
        SettingsStore.SetHistoryStart(enabled1);
        SystemSoftCheckBox.Checked = enabled1;
        RecycleCheckBox.Checked = SettingsStore.GetRecycle();
        TemporaryFilesCheckBox.Checked = SettingsStore.GetTemporaryFiles();
        TemporaryInternetFilesCheckBox.Checked = SettingsStore.GetTemporaryInternetFiles();
        WindowsLogFilesCheckBox.Checked = SettingsStore.GetWindowsLogFiles();
        MemoryDumpsCheckBox.Checked = SettingsStore.GetMemoryDumps();
        MsSearchCheckBox.Checked = SettingsStore.GetMsSearch();
        ThumbnailCachesCheckBox.Checked = SettingsStore.GetThumbnailCaches();
        ChromeCookiesCheckBox.Checked = SettingsStore.GetCookiesChrome();
        FirefoxCookiesCheckBox.Checked = SettingsStore.GetCookiesFirefox();
        EdgeIeCookiesCheckBox.Checked = SettingsStore.GetCookiesEdgeIe();
        // Overrides the black header text set in InitializeComponent, so the headers show white
        // once options are loaded.
        ColumnHeader1.StateCommon.TextColor = Color.White;
        ColumnHeader2.StateCommon.TextColor = Color.White;
        ColumnHeader3.StateCommon.TextColor = Color.White;
        ColumnHeader4.StateCommon.TextColor = Color.White;
    }

    /// <summary>
    /// Returns null until SetHost has been called. Every handler below dereferences the result
    /// without a check, so SetHost must be called before the page receives any input.
    /// </summary>
    private MainForm GetHost() {
        return host;
    }

    public void SetHost(MainForm o) {
        host = o;
    }

    /// <summary>
    /// Mouse-down and mouse-click on the page background go to the host's title-bar handlers, so
    /// the page behaves like the host's title bar for these events.
    /// </summary>
    private void OnPageMouseDown(object sender, MouseEventArgs e) {
        GetHost().OnTitleBarMouseDown(e);
    }

    private void OnPageMouseClick(object sender, MouseEventArgs e) {
        GetHost().OnTitleBarMouseUp(e);
    }

    private void OnScanButtonClick(object sender, EventArgs e) {
        // Only switches pages. Unsaved checkbox changes are not written to SettingsStore first.
        GetHost().ShowScanPage(false);
    }

    private void OnSelectAllClick(object sender, EventArgs e) {
        // Walks only the direct children, which include all thirteen option checkboxes. Nothing is
        // saved until Save is clicked.
        foreach (var control in Controls) {
            if (control is KryptonCheckBox)
                ((KryptonCheckBox)control).Checked = true;
        }
    }

    /// <summary>
    /// Mirrors LoadOptions in reverse. SystemHelpCheckBox is written to three flags and
    /// SystemSoftCheckBox to four, so unchecking either one clears its whole group.
    /// </summary>
    private void OnSaveClick(object sender, EventArgs e) {
        SettingsStore.SetVirtualDevices(SystemHelpCheckBox.Checked);
        SettingsStore.SetSystemFonts(SystemHelpCheckBox.Checked);
        SettingsStore.SetSystemHelp(SystemHelpCheckBox.Checked);
        SettingsStore.SetControlScan(ControlScanCheckBox.Checked);
        SettingsStore.SetHistoryStart(SystemSoftCheckBox.Checked);
        SettingsStore.SetInstallationStrings(SystemSoftCheckBox.Checked);
        SettingsStore.SetUserScan(SystemSoftCheckBox.Checked);
        SettingsStore.SetSystemSoft(SystemSoftCheckBox.Checked);
        SettingsStore.SetRecycle(RecycleCheckBox.Checked);
        SettingsStore.SetTemporaryFiles(TemporaryFilesCheckBox.Checked);
        SettingsStore.SetTemporaryInternetFiles(TemporaryInternetFilesCheckBox.Checked);
        SettingsStore.SetWindowsLogFiles(WindowsLogFilesCheckBox.Checked);
        SettingsStore.SetMemoryDumps(MemoryDumpsCheckBox.Checked);
        SettingsStore.SetMsSearch(MsSearchCheckBox.Checked);
        SettingsStore.SetThumbnailCaches(ThumbnailCachesCheckBox.Checked);
        SettingsStore.SetCookiesChrome(ChromeCookiesCheckBox.Checked);
        SettingsStore.SetCookiesFirefox(FirefoxCookiesCheckBox.Checked);
        SettingsStore.SetCookiesEdgeIe(EdgeIeCookiesCheckBox.Checked);
    }

    /// <summary>
    /// Only headers two to four have handlers, wired in InitializeComponent. Header one has none,
    /// so clicking it does nothing.
    /// </summary>
    private void OnColumnHeader2Click(object sender, MouseEventArgs e) {
        GetHost().ShowPage(NavigationTarget.SecondTab);
    }

    private void OnColumnHeader3Click(object sender, MouseEventArgs e) {
        GetHost().ShowPage(NavigationTarget.ThirdTab);
    }

    private void OnColumnHeader4Click(object sender, MouseEventArgs e) {
        GetHost().ShowPage(NavigationTarget.FourthTab);
    }

    private void OnHelpLinkClicked(object sender, EventArgs e) {
        // Opens the host's palette context menu anchored at the help link.
        GetHost().PaletteContextMenu.Show(HelpLink);
    }

    /// <summary>
    /// Matches the sender by reference against each option label. Exactly one branch fires per
    /// click. For example, a click on RecycleLabel flips RecycleCheckBox from checked to unchecked.
    /// A sender that is not a KryptonWrapLabel becomes null and matches nothing.
    /// </summary>
    private void OnOptionLabelClick(object sender, MouseEventArgs e) {
        var kryptonWrapLabel = sender as KryptonWrapLabel;
        if (kryptonWrapLabel == SystemHelpLabel)
            SystemHelpCheckBox.Checked = !SystemHelpCheckBox.Checked;
        if (kryptonWrapLabel == ControlScanLabel)
            ControlScanCheckBox.Checked = !ControlScanCheckBox.Checked;
        if (kryptonWrapLabel == SystemSoftLabel)
            SystemSoftCheckBox.Checked = !SystemSoftCheckBox.Checked;
        if (kryptonWrapLabel == TemporaryFilesLabel)
            TemporaryFilesCheckBox.Checked = !TemporaryFilesCheckBox.Checked;
        if (kryptonWrapLabel == TemporaryInternetFilesLabel)
            TemporaryInternetFilesCheckBox.Checked = !TemporaryInternetFilesCheckBox.Checked;
        if (kryptonWrapLabel == WindowsLogFilesLabel)
            WindowsLogFilesCheckBox.Checked = !WindowsLogFilesCheckBox.Checked;
        if (kryptonWrapLabel == MemoryDumpsLabel)
            MemoryDumpsCheckBox.Checked = !MemoryDumpsCheckBox.Checked;
        if (kryptonWrapLabel == MsSearchLabel)
            MsSearchCheckBox.Checked = !MsSearchCheckBox.Checked;
        if (kryptonWrapLabel == ThumbnailCachesLabel)
            ThumbnailCachesCheckBox.Checked = !ThumbnailCachesCheckBox.Checked;
        if (kryptonWrapLabel == RecycleLabel)
            RecycleCheckBox.Checked = !RecycleCheckBox.Checked;
        if (kryptonWrapLabel == ChromeCookiesLabel)
            ChromeCookiesCheckBox.Checked = !ChromeCookiesCheckBox.Checked;
        if (kryptonWrapLabel == FirefoxCookiesLabel)
            FirefoxCookiesCheckBox.Checked = !FirefoxCookiesCheckBox.Checked;
        if (kryptonWrapLabel == EdgeIeCookiesLabel)
            EdgeIeCookiesCheckBox.Checked = !EdgeIeCookiesCheckBox.Checked;
    }

    private void OnPageLoad(object sender, EventArgs e) {
        ScaleControls();
    }

    /// <summary>
    /// LabelSetup is built from the page's current size and supplies separate horizontal and
    /// vertical factors. Because this runs on Load, it scales the fixed pixel layout from
    /// InitializeComponent, where AutoScaleMode is None. Controls whose Name matches one of the
    /// eleven listed table entries keep their design position and size.
    /// </summary>
    private void ScaleControls() {
        var labelSetup = new Setup.LabelSetup(Size, null);
        var relativeX = labelSetup.RelativeX;
        var relativeY = labelSetup.RelativeY;
        foreach (Control control in Controls) {
            if ((control.Name == StringTable.ul(1015278796)) || (control.Name == StringTable.ul(1015278843)) || (control.Name == StringTable.ul(1015278818)) || (control.Name == StringTable.ul(1015278825)) ||
                (control.Name == StringTable.ul(1015278736)) || (control.Name == StringTable.ul(1015278751)) || (control.Name == StringTable.ul(1015278733)) || (control.Name == StringTable.ul(1015278754)) ||
                (control.Name == StringTable.ul(1015278935)) || (control.Name == StringTable.ul(1015278919)) || (control.Name == StringTable.ul(1015278970)))
                continue;
            // Scaling multiplies and then truncates. For example, with relativeX 1.5, a checkbox
            // at X 250 with width 21 moves to X 375 with width 31, since 31.5 is cut down to 31.
            // Repeated calls would compound the scaling.
            control.Location = new Point((int)(relativeX * control.Location.X), (int)(relativeY * control.Location.Y));
            control.Size = new Size((int)(relativeX * control.Size.Width), (int)(relativeY * control.Size.Height));
        }
    }

    /// <summary>
    /// Standard dispose pattern: the components container is released only on explicit disposal,
    /// and base.Dispose then frees the child controls.
    /// </summary>
    protected override void Dispose(bool flag) {
        if (flag && components != null)
            components.Dispose();
        base.Dispose(flag);
    }

    /// <summary>
    /// Lays out a 900 by 567 page in fixed pixels. The five option columns start at X 250, 375,
    /// 500, 625 and 750, each 125 apart, and a one-pixel separator sits at 362, 487, 612 and 737.
    /// Each checkbox has a 21-pixel-wide label placed 21 pixels to its right. The checked and
    /// unchecked images come from ImageResources, and the checkboxes' own text is left empty. Label
    /// clicks, header clicks, button clicks and the page's Load and mouse events are all wired
    /// here.
    /// </summary>
    private void InitializeComponent() {
        RecycleCheckBox = new KryptonCheckBox();
        SystemHelpCheckBox = new KryptonCheckBox();
        ControlScanCheckBox = new KryptonCheckBox();
        SystemSoftCheckBox = new KryptonCheckBox();
        ColumnHeader1 = new KryptonWrapLabel();
        ColumnHeader2 = new KryptonWrapLabel();
        ColumnHeader3 = new KryptonWrapLabel();
        ColumnHeader4 = new KryptonWrapLabel();
        FooterLabel = new KryptonLabel();
        HelpIcon = new PictureBox();
        HelpLink = new KryptonLinkLabel();
        HeadingLabel = new KryptonLabel();
        RecycleGroupLabel = new KryptonWrapLabel();
        WindowsGroupLabel = new KryptonWrapLabel();
        TemporaryGroupLabel = new KryptonWrapLabel();
        SystemGroupLabel = new KryptonWrapLabel();
        TitleLabel = new Label();
        TemporaryFilesCheckBox = new KryptonCheckBox();
        TemporaryInternetFilesCheckBox = new KryptonCheckBox();
        WindowsLogFilesCheckBox = new KryptonCheckBox();
        MemoryDumpsCheckBox = new KryptonCheckBox();
        MsSearchCheckBox = new KryptonCheckBox();
        ThumbnailCachesCheckBox = new KryptonCheckBox();
        SystemHelpLabel = new KryptonWrapLabel();
        ControlScanLabel = new KryptonWrapLabel();
        SystemSoftLabel = new KryptonWrapLabel();
        RecycleLabel = new KryptonWrapLabel();
        TemporaryFilesLabel = new KryptonWrapLabel();
        TemporaryInternetFilesLabel = new KryptonWrapLabel();
        WindowsLogFilesLabel = new KryptonWrapLabel();
        MemoryDumpsLabel = new KryptonWrapLabel();
        MsSearchLabel = new KryptonWrapLabel();
        ThumbnailCachesLabel = new KryptonWrapLabel();
        SubtitleLabel = new Label();
        SystemGroupIcon = new PictureBox();
        TemporaryGroupIcon = new PictureBox();
        WindowsGroupIcon = new PictureBox();
        RecycleGroupIcon = new PictureBox();
        CookiesGroupIcon = new PictureBox();
        CookiesGroupLabel = new KryptonWrapLabel();
        ChromeCookiesCheckBox = new KryptonCheckBox();
        FirefoxCookiesCheckBox = new KryptonCheckBox();
        EdgeIeCookiesCheckBox = new KryptonCheckBox();
        ChromeCookiesLabel = new KryptonWrapLabel();
        FirefoxCookiesLabel = new KryptonWrapLabel();
        EdgeIeCookiesLabel = new KryptonWrapLabel();
        Separator1 = new Label();
        Separator2 = new Label();
        Separator3 = new Label();
        Separator4 = new Label();
        ScanButton = new PrimaryButton();
        SaveButton = new ActionButton2();
        SelectAllButton = new ActionButton2();
        ((ISupportInitialize)HelpIcon).BeginInit();
        ((ISupportInitialize)SystemGroupIcon).BeginInit();
        ((ISupportInitialize)TemporaryGroupIcon).BeginInit();
        ((ISupportInitialize)WindowsGroupIcon).BeginInit();
        ((ISupportInitialize)RecycleGroupIcon).BeginInit();
        ((ISupportInitialize)CookiesGroupIcon).BeginInit();
        SuspendLayout();
        RecycleCheckBox.Checked = true;
        RecycleCheckBox.CheckState = CheckState.Checked;
        RecycleCheckBox.Images.CheckedNormal = ImageResources.bfl();
        RecycleCheckBox.Images.CheckedPressed = ImageResources.bfl();
        RecycleCheckBox.Images.CheckedTracking = ImageResources.bfl();
        RecycleCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        RecycleCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        RecycleCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        RecycleCheckBox.LabelStyle = LabelStyle.NormalControl;
        RecycleCheckBox.Location = new Point(625, 290);
        RecycleCheckBox.Name = StringTable.ul(1015238496);
        RecycleCheckBox.Size = new Size(21, 15);
        RecycleCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        RecycleCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        RecycleCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        RecycleCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        RecycleCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        RecycleCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        RecycleCheckBox.TabIndex = 9;
        RecycleCheckBox.Values.Text = string.Empty;
        SystemHelpCheckBox.Checked = true;
        SystemHelpCheckBox.CheckState = CheckState.Checked;
        SystemHelpCheckBox.Images.CheckedNormal = ImageResources.bfl();
        SystemHelpCheckBox.Images.CheckedPressed = ImageResources.bfl();
        SystemHelpCheckBox.Images.CheckedTracking = ImageResources.bfl();
        SystemHelpCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        SystemHelpCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        SystemHelpCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        SystemHelpCheckBox.LabelStyle = LabelStyle.NormalControl;
        SystemHelpCheckBox.Location = new Point(250, 290);
        SystemHelpCheckBox.Name = StringTable.ul(1015238417);
        SystemHelpCheckBox.Size = new Size(21, 15);
        SystemHelpCheckBox.TabIndex = 54;
        SystemHelpCheckBox.Values.Text = string.Empty;
        ControlScanCheckBox.Checked = true;
        ControlScanCheckBox.CheckState = CheckState.Checked;
        ControlScanCheckBox.Images.CheckedNormal = ImageResources.bfl();
        ControlScanCheckBox.Images.CheckedPressed = ImageResources.bfl();
        ControlScanCheckBox.Images.CheckedTracking = ImageResources.bfl();
        ControlScanCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        ControlScanCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        ControlScanCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        ControlScanCheckBox.LabelStyle = LabelStyle.NormalControl;
        ControlScanCheckBox.Location = new Point(250, 332);
        ControlScanCheckBox.Name = StringTable.ul(1015238403);
        ControlScanCheckBox.Size = new Size(21, 15);
        ControlScanCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        ControlScanCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ControlScanCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        ControlScanCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        ControlScanCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        ControlScanCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        ControlScanCheckBox.TabIndex = 55;
        ControlScanCheckBox.Values.Text = string.Empty;
        SystemSoftCheckBox.Checked = true;
        SystemSoftCheckBox.CheckState = CheckState.Checked;
        SystemSoftCheckBox.Images.CheckedNormal = ImageResources.bfl();
        SystemSoftCheckBox.Images.CheckedPressed = ImageResources.bfl();
        SystemSoftCheckBox.Images.CheckedTracking = ImageResources.bfl();
        SystemSoftCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        SystemSoftCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        SystemSoftCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        SystemSoftCheckBox.LabelStyle = LabelStyle.NormalControl;
        SystemSoftCheckBox.Location = new Point(250, 374);
        SystemSoftCheckBox.Name = StringTable.ul(1015238408);
        SystemSoftCheckBox.Size = new Size(21, 15);
        SystemSoftCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        SystemSoftCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        SystemSoftCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        SystemSoftCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        SystemSoftCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        SystemSoftCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        SystemSoftCheckBox.TabIndex = 56;
        SystemSoftCheckBox.Values.Text = string.Empty;
        ColumnHeader1.AutoEllipsis = true;
        ColumnHeader1.AutoSize = false;
        ColumnHeader1.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader1.ForeColor = Color.Black;
        ColumnHeader1.Location = new Point(249, 125);
        ColumnHeader1.Name = StringTable.ul(1015238452);
        ColumnHeader1.Size = new Size(154, 25);
        ColumnHeader1.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader1.StateCommon.TextColor = Color.Black;
        ColumnHeader1.Text = StringTable.ul(1015238439);
        ColumnHeader1.TextAlign = ContentAlignment.MiddleCenter;
        ColumnHeader2.AutoEllipsis = true;
        ColumnHeader2.AutoSize = false;
        ColumnHeader2.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader2.ForeColor = Color.Black;
        ColumnHeader2.Location = new Point(403, 125);
        ColumnHeader2.Name = StringTable.ul(1015238612);
        ColumnHeader2.Size = new Size(154, 25);
        ColumnHeader2.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader2.StateCommon.TextColor = Color.Black;
        ColumnHeader2.Text = StringTable.ul(1015238599);
        ColumnHeader2.TextAlign = ContentAlignment.MiddleCenter;
        ColumnHeader2.MouseClick += OnColumnHeader2Click;
        ColumnHeader3.AutoEllipsis = true;
        ColumnHeader3.AutoSize = false;
        ColumnHeader3.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader3.ForeColor = Color.Black;
        ColumnHeader3.Location = new Point(557, 125);
        ColumnHeader3.Name = StringTable.ul(1015238624);
        ColumnHeader3.Size = new Size(154, 25);
        ColumnHeader3.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader3.StateCommon.TextColor = Color.Black;
        ColumnHeader3.Text = StringTable.ul(1015238547);
        ColumnHeader3.TextAlign = ContentAlignment.MiddleCenter;
        ColumnHeader3.MouseClick += OnColumnHeader3Click;
        ColumnHeader4.AutoEllipsis = true;
        ColumnHeader4.AutoSize = false;
        ColumnHeader4.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader4.ForeColor = Color.Black;
        ColumnHeader4.Location = new Point(711, 125);
        ColumnHeader4.Name = StringTable.ul(1015238558);
        ColumnHeader4.Size = new Size(154, 25);
        ColumnHeader4.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        ColumnHeader4.StateCommon.TextColor = Color.Black;
        ColumnHeader4.Text = StringTable.ul(1015238537);
        ColumnHeader4.TextAlign = ContentAlignment.MiddleCenter;
        ColumnHeader4.MouseClick += OnColumnHeader4Click;
        FooterLabel.Location = new Point(278, 536);
        FooterLabel.Name = StringTable.ul(1015278241);
        FooterLabel.Size = new Size(67, 21);
        FooterLabel.StateCommon.ShortText.Color1 = Color.White;
        FooterLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
        FooterLabel.TabIndex = 109;
        FooterLabel.Values.Text = TextResources.CopyrightText();
        HelpIcon.BackColor = Color.Transparent;
        HelpIcon.Image = ImageResources.HelpIcon();
        HelpIcon.Location = new Point(813, 538);
        HelpIcon.Margin = new Padding(0);
        HelpIcon.Name = StringTable.ul(1015278325);
        HelpIcon.Size = new Size(15, 15);
        HelpIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        HelpIcon.TabIndex = 122;
        HelpIcon.TabStop = false;
        HelpLink.Location = new Point(830, 536);
        HelpLink.Name = StringTable.ul(1015278332);
        HelpLink.OverrideFocus.DrawFocus = InheritBool.False;
        HelpLink.OverrideNotVisited.ShortText.Color1 = Color.White;
        HelpLink.OverridePressed.ShortText.Color1 = Color.White;
        HelpLink.OverrideVisited.ShortText.Color1 = Color.White;
        HelpLink.Size = new Size(36, 20);
        HelpLink.StateCommon.DrawFocus = InheritBool.False;
        HelpLink.StateCommon.ShortText.Color1 = Color.White;
        HelpLink.StateCommon.ShortText.Color2 = Color.White;
        HelpLink.TabIndex = 121;
        HelpLink.Values.Text = TextResources.HelpText();
        HelpLink.LinkClicked += OnHelpLinkClicked;
        HeadingLabel.Location = new Point(244, 87);
        HeadingLabel.Name = StringTable.ul(1015281403);
        HeadingLabel.Size = new Size(92, 32);
        HeadingLabel.StateCommon.ShortText.Color1 = Color.Black;
        HeadingLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15f, FontStyle.Bold, GraphicsUnit.Point, 238);
        HeadingLabel.TabIndex = 134;
        HeadingLabel.Values.Text = StringTable.ul(1015238586);
        RecycleGroupLabel.AutoEllipsis = true;
        RecycleGroupLabel.AutoSize = false;
        RecycleGroupLabel.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        RecycleGroupLabel.ForeColor = Color.Black;
        RecycleGroupLabel.Location = new Point(625, 235);
        RecycleGroupLabel.Name = StringTable.ul(1015261707);
        RecycleGroupLabel.Size = new Size(100, 51);
        RecycleGroupLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        RecycleGroupLabel.StateCommon.TextColor = Color.Black;
        RecycleGroupLabel.Text = StringTable.ul(1015259056);
        RecycleGroupLabel.TextAlign = ContentAlignment.TopCenter;
        WindowsGroupLabel.AutoEllipsis = true;
        WindowsGroupLabel.AutoSize = false;
        WindowsGroupLabel.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        WindowsGroupLabel.ForeColor = Color.Black;
        WindowsGroupLabel.Location = new Point(500, 235);
        WindowsGroupLabel.Name = StringTable.ul(1015261901);
        WindowsGroupLabel.Size = new Size(100, 51);
        WindowsGroupLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        WindowsGroupLabel.StateCommon.TextColor = Color.Black;
        WindowsGroupLabel.Text = StringTable.ul(1015259109);
        WindowsGroupLabel.TextAlign = ContentAlignment.TopCenter;
        TemporaryGroupLabel.AutoEllipsis = true;
        TemporaryGroupLabel.AutoSize = false;
        TemporaryGroupLabel.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        TemporaryGroupLabel.ForeColor = Color.Black;
        TemporaryGroupLabel.Location = new Point(375, 235);
        TemporaryGroupLabel.Name = StringTable.ul(1015261887);
        TemporaryGroupLabel.Size = new Size(100, 51);
        TemporaryGroupLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        TemporaryGroupLabel.StateCommon.TextColor = Color.Black;
        TemporaryGroupLabel.Text = StringTable.ul(1015250979);
        TemporaryGroupLabel.TextAlign = ContentAlignment.TopCenter;
        SystemGroupLabel.AutoEllipsis = true;
        SystemGroupLabel.AutoSize = false;
        SystemGroupLabel.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        SystemGroupLabel.ForeColor = Color.Black;
        SystemGroupLabel.Location = new Point(250, 235);
        SystemGroupLabel.Name = StringTable.ul(1015262069);
        SystemGroupLabel.Size = new Size(100, 51);
        SystemGroupLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        SystemGroupLabel.StateCommon.TextColor = Color.Black;
        SystemGroupLabel.Text = StringTable.ul(1015258890);
        SystemGroupLabel.TextAlign = ContentAlignment.TopCenter;
        TitleLabel.BackColor = Color.Transparent;
        TitleLabel.Font = new Font(StringTable.ul(1015278430), 15f, FontStyle.Bold, GraphicsUnit.Point, 238);
        TitleLabel.ForeColor = Color.Black;
        TitleLabel.Location = new Point(645, 25);
        TitleLabel.Name = StringTable.ul(1015278459);
        TitleLabel.Size = new Size(185, 32);
        TitleLabel.TabIndex = 148;
        TitleLabel.TabStop = true;
        TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        TemporaryFilesCheckBox.Checked = true;
        TemporaryFilesCheckBox.CheckState = CheckState.Checked;
        TemporaryFilesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        TemporaryFilesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        TemporaryFilesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        TemporaryFilesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        TemporaryFilesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        TemporaryFilesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        TemporaryFilesCheckBox.LabelStyle = LabelStyle.NormalControl;
        TemporaryFilesCheckBox.Location = new Point(375, 290);
        TemporaryFilesCheckBox.Name = StringTable.ul(1015252658);
        TemporaryFilesCheckBox.Size = new Size(21, 15);
        TemporaryFilesCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        TemporaryFilesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        TemporaryFilesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryFilesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        TemporaryFilesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        TemporaryFilesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        TemporaryFilesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        TemporaryFilesCheckBox.TabIndex = 157;
        TemporaryFilesCheckBox.Values.Text = string.Empty;
        TemporaryInternetFilesCheckBox.Checked = true;
        TemporaryInternetFilesCheckBox.CheckState = CheckState.Checked;
        TemporaryInternetFilesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        TemporaryInternetFilesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        TemporaryInternetFilesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        TemporaryInternetFilesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        TemporaryInternetFilesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        TemporaryInternetFilesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        TemporaryInternetFilesCheckBox.LabelStyle = LabelStyle.NormalControl;
        TemporaryInternetFilesCheckBox.Location = new Point(375, 332);
        TemporaryInternetFilesCheckBox.Name = StringTable.ul(1015282141);
        TemporaryInternetFilesCheckBox.Size = new Size(21, 15);
        TemporaryInternetFilesCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        TemporaryInternetFilesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        TemporaryInternetFilesCheckBox.TabIndex = 158;
        TemporaryInternetFilesCheckBox.Values.Text = string.Empty;
        WindowsLogFilesCheckBox.Checked = true;
        WindowsLogFilesCheckBox.CheckState = CheckState.Checked;
        WindowsLogFilesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        WindowsLogFilesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        WindowsLogFilesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        WindowsLogFilesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        WindowsLogFilesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        WindowsLogFilesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        WindowsLogFilesCheckBox.LabelStyle = LabelStyle.NormalControl;
        WindowsLogFilesCheckBox.Location = new Point(500, 290);
        WindowsLogFilesCheckBox.Name = StringTable.ul(1015252845);
        WindowsLogFilesCheckBox.Size = new Size(21, 15);
        WindowsLogFilesCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        WindowsLogFilesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        WindowsLogFilesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        WindowsLogFilesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        WindowsLogFilesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        WindowsLogFilesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        WindowsLogFilesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        WindowsLogFilesCheckBox.TabIndex = 159;
        WindowsLogFilesCheckBox.Values.Text = string.Empty;
        MemoryDumpsCheckBox.Checked = true;
        MemoryDumpsCheckBox.CheckState = CheckState.Checked;
        MemoryDumpsCheckBox.Images.CheckedNormal = ImageResources.bfl();
        MemoryDumpsCheckBox.Images.CheckedPressed = ImageResources.bfl();
        MemoryDumpsCheckBox.Images.CheckedTracking = ImageResources.bfl();
        MemoryDumpsCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        MemoryDumpsCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        MemoryDumpsCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        MemoryDumpsCheckBox.LabelStyle = LabelStyle.NormalControl;
        MemoryDumpsCheckBox.Location = new Point(500, 332);
        MemoryDumpsCheckBox.Name = StringTable.ul(1015252831);
        MemoryDumpsCheckBox.Size = new Size(21, 15);
        MemoryDumpsCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        MemoryDumpsCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        MemoryDumpsCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MemoryDumpsCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        MemoryDumpsCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        MemoryDumpsCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        MemoryDumpsCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        MemoryDumpsCheckBox.TabIndex = 160;
        MemoryDumpsCheckBox.Values.Text = string.Empty;
        MsSearchCheckBox.Checked = true;
        MsSearchCheckBox.CheckState = CheckState.Checked;
        MsSearchCheckBox.Images.CheckedNormal = ImageResources.bfl();
        MsSearchCheckBox.Images.CheckedPressed = ImageResources.bfl();
        MsSearchCheckBox.Images.CheckedTracking = ImageResources.bfl();
        MsSearchCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        MsSearchCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        MsSearchCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        MsSearchCheckBox.LabelStyle = LabelStyle.NormalControl;
        MsSearchCheckBox.Location = new Point(500, 374);
        MsSearchCheckBox.Name = StringTable.ul(1015238571);
        MsSearchCheckBox.Size = new Size(21, 15);
        MsSearchCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        MsSearchCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        MsSearchCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MsSearchCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        MsSearchCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        MsSearchCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        MsSearchCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        MsSearchCheckBox.TabIndex = 161;
        MsSearchCheckBox.Values.Text = string.Empty;
        ThumbnailCachesCheckBox.Checked = true;
        ThumbnailCachesCheckBox.CheckState = CheckState.Checked;
        ThumbnailCachesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        ThumbnailCachesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        ThumbnailCachesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        ThumbnailCachesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        ThumbnailCachesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        ThumbnailCachesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        ThumbnailCachesCheckBox.LabelStyle = LabelStyle.NormalControl;
        ThumbnailCachesCheckBox.Location = new Point(500, 416);
        ThumbnailCachesCheckBox.Name = StringTable.ul(1015237721);
        ThumbnailCachesCheckBox.Size = new Size(21, 15);
        ThumbnailCachesCheckBox.StateCommon.Image.ImageV = PaletteRelativeAlign.Near;
        ThumbnailCachesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        ThumbnailCachesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ThumbnailCachesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        ThumbnailCachesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        ThumbnailCachesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        ThumbnailCachesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        ThumbnailCachesCheckBox.TabIndex = 162;
        ThumbnailCachesCheckBox.Values.Text = string.Empty;
        SystemHelpLabel.AutoEllipsis = true;
        SystemHelpLabel.AutoSize = false;
        SystemHelpLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        SystemHelpLabel.ForeColor = Color.Black;
        SystemHelpLabel.Location = new Point(271, 290);
        SystemHelpLabel.Name = StringTable.ul(1015237744);
        SystemHelpLabel.Size = new Size(90, 39);
        SystemHelpLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        SystemHelpLabel.StateCommon.TextColor = Color.Black;
        SystemHelpLabel.Text = StringTable.ul(1015237733);
        SystemHelpLabel.MouseClick += OnOptionLabelClick;
        ControlScanLabel.AutoEllipsis = true;
        ControlScanLabel.AutoSize = false;
        ControlScanLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ControlScanLabel.ForeColor = Color.Black;
        ControlScanLabel.Location = new Point(271, 332);
        ControlScanLabel.Name = StringTable.ul(1015237633);
        ControlScanLabel.Size = new Size(90, 39);
        ControlScanLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ControlScanLabel.StateCommon.TextColor = Color.Black;
        ControlScanLabel.Text = StringTable.ul(1015237681);
        ControlScanLabel.MouseClick += OnOptionLabelClick;
        SystemSoftLabel.AutoEllipsis = true;
        SystemSoftLabel.AutoSize = false;
        SystemSoftLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        SystemSoftLabel.ForeColor = Color.Black;
        SystemSoftLabel.Location = new Point(271, 374);
        SystemSoftLabel.Name = StringTable.ul(1015237676);
        SystemSoftLabel.Size = new Size(90, 39);
        SystemSoftLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        SystemSoftLabel.StateCommon.TextColor = Color.Black;
        SystemSoftLabel.Text = StringTable.ul(1015237827);
        SystemSoftLabel.MouseClick += OnOptionLabelClick;
        RecycleLabel.AutoEllipsis = true;
        RecycleLabel.AutoSize = false;
        RecycleLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        RecycleLabel.ForeColor = Color.Black;
        RecycleLabel.Location = new Point(646, 290);
        RecycleLabel.Name = StringTable.ul(1015237881);
        RecycleLabel.Size = new Size(90, 39);
        RecycleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        RecycleLabel.StateCommon.TextColor = Color.Black;
        RecycleLabel.Text = StringTable.ul(1015280533);
        RecycleLabel.MouseClick += OnOptionLabelClick;
        TemporaryFilesLabel.AutoEllipsis = true;
        TemporaryFilesLabel.AutoSize = false;
        TemporaryFilesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryFilesLabel.ForeColor = Color.Black;
        TemporaryFilesLabel.Location = new Point(396, 290);
        TemporaryFilesLabel.Name = StringTable.ul(1015237869);
        TemporaryFilesLabel.Size = new Size(90, 39);
        TemporaryFilesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryFilesLabel.StateCommon.TextColor = Color.Black;
        TemporaryFilesLabel.Text = StringTable.ul(1015250979);
        TemporaryFilesLabel.MouseClick += OnOptionLabelClick;
        TemporaryInternetFilesLabel.AutoEllipsis = true;
        TemporaryInternetFilesLabel.AutoSize = false;
        TemporaryInternetFilesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryInternetFilesLabel.ForeColor = Color.Black;
        TemporaryInternetFilesLabel.Location = new Point(396, 332);
        TemporaryInternetFilesLabel.Name = StringTable.ul(1015237763);
        TemporaryInternetFilesLabel.Size = new Size(90, 39);
        TemporaryInternetFilesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        TemporaryInternetFilesLabel.StateCommon.TextColor = Color.Black;
        TemporaryInternetFilesLabel.Text = StringTable.ul(1015251257);
        TemporaryInternetFilesLabel.MouseClick += OnOptionLabelClick;
        WindowsLogFilesLabel.AutoEllipsis = true;
        WindowsLogFilesLabel.AutoSize = false;
        WindowsLogFilesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        WindowsLogFilesLabel.ForeColor = Color.Black;
        WindowsLogFilesLabel.Location = new Point(521, 290);
        WindowsLogFilesLabel.Name = StringTable.ul(1015237814);
        WindowsLogFilesLabel.Size = new Size(90, 39);
        WindowsLogFilesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        WindowsLogFilesLabel.StateCommon.TextColor = Color.Black;
        WindowsLogFilesLabel.Text = StringTable.ul(1015251018);
        WindowsLogFilesLabel.MouseClick += OnOptionLabelClick;
        MemoryDumpsLabel.AutoEllipsis = true;
        MemoryDumpsLabel.AutoSize = false;
        MemoryDumpsLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MemoryDumpsLabel.ForeColor = Color.Black;
        MemoryDumpsLabel.Location = new Point(521, 332);
        MemoryDumpsLabel.Name = StringTable.ul(1015237802);
        MemoryDumpsLabel.Size = new Size(90, 39);
        MemoryDumpsLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MemoryDumpsLabel.StateCommon.TextColor = Color.Black;
        MemoryDumpsLabel.Text = StringTable.ul(1015250974);
        MemoryDumpsLabel.MouseClick += OnOptionLabelClick;
        MsSearchLabel.AutoEllipsis = true;
        MsSearchLabel.AutoSize = false;
        MsSearchLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MsSearchLabel.ForeColor = Color.Black;
        MsSearchLabel.Location = new Point(521, 374);
        MsSearchLabel.Name = StringTable.ul(1015237977);
        MsSearchLabel.Size = new Size(90, 39);
        MsSearchLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        MsSearchLabel.StateCommon.TextColor = Color.Black;
        MsSearchLabel.Text = StringTable.ul(1015237960);
        MsSearchLabel.MouseClick += OnOptionLabelClick;
        ThumbnailCachesLabel.AutoEllipsis = true;
        ThumbnailCachesLabel.AutoSize = false;
        ThumbnailCachesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ThumbnailCachesLabel.ForeColor = Color.Black;
        ThumbnailCachesLabel.Location = new Point(521, 416);
        ThumbnailCachesLabel.Name = StringTable.ul(1015238008);
        ThumbnailCachesLabel.Size = new Size(90, 39);
        ThumbnailCachesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ThumbnailCachesLabel.StateCommon.TextColor = Color.Black;
        ThumbnailCachesLabel.Text = StringTable.ul(1015237996);
        ThumbnailCachesLabel.MouseClick += OnOptionLabelClick;
        SubtitleLabel.BackColor = Color.Transparent;
        SubtitleLabel.Font = new Font(StringTable.ul(1015268514), 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
        SubtitleLabel.ForeColor = Color.White;
        SubtitleLabel.Location = new Point(540, 60);
        SubtitleLabel.Name = StringTable.ul(1015278363);
        SubtitleLabel.Size = new Size(360, 17);
        SubtitleLabel.TabIndex = 175;
        SubtitleLabel.TabStop = true;
        SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        SystemGroupIcon.BackColor = Color.Transparent;
        SystemGroupIcon.Image = ImageResources.SystemGroupIcon();
        SystemGroupIcon.Location = new Point(275, 170);
        SystemGroupIcon.Name = StringTable.ul(1015259046);
        SystemGroupIcon.Size = new Size(50, 50);
        SystemGroupIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        SystemGroupIcon.TabIndex = 198;
        SystemGroupIcon.TabStop = false;
        TemporaryGroupIcon.BackColor = Color.Transparent;
        TemporaryGroupIcon.Image = ImageResources.TemporaryGroupIcon();
        TemporaryGroupIcon.Location = new Point(400, 170);
        TemporaryGroupIcon.Name = StringTable.ul(1015237893);
        TemporaryGroupIcon.Size = new Size(50, 50);
        TemporaryGroupIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        TemporaryGroupIcon.TabIndex = 221;
        TemporaryGroupIcon.TabStop = false;
        WindowsGroupIcon.BackColor = Color.Transparent;
        WindowsGroupIcon.Image = ImageResources.WindowsGroupIcon();
        WindowsGroupIcon.Location = new Point(525, 170);
        WindowsGroupIcon.Name = StringTable.ul(1015237950);
        WindowsGroupIcon.Size = new Size(50, 50);
        WindowsGroupIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        WindowsGroupIcon.TabIndex = 244;
        WindowsGroupIcon.TabStop = false;
        RecycleGroupIcon.BackColor = Color.Transparent;
        RecycleGroupIcon.Image = ImageResources.RecycleGroupIcon();
        RecycleGroupIcon.Location = new Point(650, 170);
        RecycleGroupIcon.Name = StringTable.ul(1015258228);
        RecycleGroupIcon.Size = new Size(50, 50);
        RecycleGroupIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        RecycleGroupIcon.TabIndex = 267;
        RecycleGroupIcon.TabStop = false;
        CookiesGroupIcon.BackColor = Color.Transparent;
        CookiesGroupIcon.Image = ImageResources.CookiesGroupIcon();
        CookiesGroupIcon.Location = new Point(775, 170);
        CookiesGroupIcon.Name = StringTable.ul(1015238096);
        CookiesGroupIcon.Size = new Size(50, 50);
        CookiesGroupIcon.SizeMode = PictureBoxSizeMode.StretchImage;
        CookiesGroupIcon.TabIndex = 290;
        CookiesGroupIcon.TabStop = false;
        CookiesGroupLabel.AutoEllipsis = true;
        CookiesGroupLabel.AutoSize = false;
        CookiesGroupLabel.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        CookiesGroupLabel.ForeColor = Color.Black;
        CookiesGroupLabel.Location = new Point(750, 235);
        CookiesGroupLabel.Name = StringTable.ul(1015238087);
        CookiesGroupLabel.Size = new Size(100, 51);
        CookiesGroupLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 9.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
        CookiesGroupLabel.StateCommon.TextColor = Color.Black;
        CookiesGroupLabel.Text = StringTable.ul(1015258339);
        CookiesGroupLabel.TextAlign = ContentAlignment.TopCenter;
        ChromeCookiesCheckBox.Checked = true;
        ChromeCookiesCheckBox.CheckState = CheckState.Checked;
        ChromeCookiesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        ChromeCookiesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        ChromeCookiesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        ChromeCookiesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        ChromeCookiesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        ChromeCookiesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        ChromeCookiesCheckBox.LabelStyle = LabelStyle.NormalControl;
        ChromeCookiesCheckBox.Location = new Point(750, 290);
        ChromeCookiesCheckBox.Name = StringTable.ul(1015238134);
        ChromeCookiesCheckBox.Size = new Size(21, 15);
        ChromeCookiesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        ChromeCookiesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ChromeCookiesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        ChromeCookiesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        ChromeCookiesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        ChromeCookiesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        ChromeCookiesCheckBox.TabIndex = 309;
        ChromeCookiesCheckBox.Values.Text = string.Empty;
        FirefoxCookiesCheckBox.Checked = true;
        FirefoxCookiesCheckBox.CheckState = CheckState.Checked;
        FirefoxCookiesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        FirefoxCookiesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        FirefoxCookiesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        FirefoxCookiesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        FirefoxCookiesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        FirefoxCookiesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        FirefoxCookiesCheckBox.LabelStyle = LabelStyle.NormalControl;
        FirefoxCookiesCheckBox.Location = new Point(750, 332);
        FirefoxCookiesCheckBox.Name = StringTable.ul(1015238118);
        FirefoxCookiesCheckBox.Size = new Size(21, 15);
        FirefoxCookiesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        FirefoxCookiesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        FirefoxCookiesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        FirefoxCookiesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        FirefoxCookiesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        FirefoxCookiesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        FirefoxCookiesCheckBox.TabIndex = 310;
        FirefoxCookiesCheckBox.Values.Text = string.Empty;
        EdgeIeCookiesCheckBox.Checked = true;
        EdgeIeCookiesCheckBox.CheckState = CheckState.Checked;
        EdgeIeCookiesCheckBox.Images.CheckedNormal = ImageResources.bfl();
        EdgeIeCookiesCheckBox.Images.CheckedPressed = ImageResources.bfl();
        EdgeIeCookiesCheckBox.Images.CheckedTracking = ImageResources.bfl();
        EdgeIeCookiesCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        EdgeIeCookiesCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        EdgeIeCookiesCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        EdgeIeCookiesCheckBox.LabelStyle = LabelStyle.NormalControl;
        EdgeIeCookiesCheckBox.Location = new Point(750, 374);
        EdgeIeCookiesCheckBox.Name = StringTable.ul(1015238037);
        EdgeIeCookiesCheckBox.Size = new Size(21, 15);
        EdgeIeCookiesCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        EdgeIeCookiesCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        EdgeIeCookiesCheckBox.StateCommon.ShortText.MultiLine = InheritBool.True;
        EdgeIeCookiesCheckBox.StateCommon.ShortText.MultiLineH = PaletteRelativeAlign.Center;
        EdgeIeCookiesCheckBox.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
        EdgeIeCookiesCheckBox.StateCommon.ShortText.TextV = PaletteRelativeAlign.Center;
        EdgeIeCookiesCheckBox.TabIndex = 311;
        EdgeIeCookiesCheckBox.Values.Text = string.Empty;
        ChromeCookiesLabel.AutoEllipsis = true;
        ChromeCookiesLabel.AutoSize = false;
        ChromeCookiesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ChromeCookiesLabel.ForeColor = Color.Black;
        ChromeCookiesLabel.Location = new Point(771, 290);
        ChromeCookiesLabel.Name = StringTable.ul(1015238021);
        ChromeCookiesLabel.Size = new Size(100, 13);
        ChromeCookiesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        ChromeCookiesLabel.StateCommon.TextColor = Color.Black;
        ChromeCookiesLabel.Text = StringTable.ul(1015238070);
        ChromeCookiesLabel.MouseClick += OnOptionLabelClick;
        FirefoxCookiesLabel.AutoEllipsis = true;
        FirefoxCookiesLabel.AutoSize = false;
        FirefoxCookiesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        FirefoxCookiesLabel.ForeColor = Color.Black;
        FirefoxCookiesLabel.Location = new Point(772, 332);
        FirefoxCookiesLabel.Name = StringTable.ul(1015238049);
        FirefoxCookiesLabel.Size = new Size(100, 13);
        FirefoxCookiesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        FirefoxCookiesLabel.StateCommon.TextColor = Color.Black;
        FirefoxCookiesLabel.Text = StringTable.ul(1015237201);
        FirefoxCookiesLabel.MouseClick += OnOptionLabelClick;
        EdgeIeCookiesLabel.AutoEllipsis = true;
        EdgeIeCookiesLabel.AutoSize = false;
        EdgeIeCookiesLabel.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        EdgeIeCookiesLabel.ForeColor = Color.Black;
        EdgeIeCookiesLabel.Location = new Point(771, 374);
        EdgeIeCookiesLabel.Name = StringTable.ul(1015237187);
        EdgeIeCookiesLabel.Size = new Size(100, 26);
        EdgeIeCookiesLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 8f, FontStyle.Regular, GraphicsUnit.Point, 204);
        EdgeIeCookiesLabel.StateCommon.TextColor = Color.Black;
        EdgeIeCookiesLabel.Text = StringTable.ul(1015237196);
        EdgeIeCookiesLabel.MouseClick += OnOptionLabelClick;
        Separator1.BackColor = SystemColors.ControlLight;
        Separator1.Location = new Point(362, 170);
        Separator1.Name = StringTable.ul(1015237230);
        Separator1.Size = new Size(1, 280);
        Separator1.TabIndex = 331;
        Separator2.BackColor = SystemColors.ControlLight;
        Separator2.Location = new Point(487, 170);
        Separator2.Name = StringTable.ul(1015237150);
        Separator2.Size = new Size(1, 280);
        Separator2.TabIndex = 332;
        Separator3.BackColor = SystemColors.ControlLight;
        Separator3.Location = new Point(612, 170);
        Separator3.Name = StringTable.ul(1015237134);
        Separator3.Size = new Size(1, 280);
        Separator3.TabIndex = 333;
        Separator4.BackColor = SystemColors.ControlLight;
        Separator4.Location = new Point(737, 170);
        Separator4.Name = StringTable.ul(1015237182);
        Separator4.Size = new Size(1, 280);
        Separator4.TabIndex = 334;
        ScanButton.BackColor = Color.Transparent;
        ScanButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
        ScanButton.SetDrawFocusRectangle(false);
        ScanButton.Location = new Point(725, 470);
        ScanButton.Name = StringTable.ul(1015237166);
        ScanButton.SetDrawBorder(false);
        ScanButton.Size = new Size(136, 31);
        ScanButton.TabIndex = 125;
        ScanButton.SetTextColor(Color.White);
        ScanButton.AddClickHandler(new EventHandler(OnScanButtonClick));
        SaveButton.BackColor = Color.Transparent;
        SaveButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        SaveButton.IsBackgroundImageEnable = false;
        SaveButton.Location = new Point(412, 470);
        SaveButton.Name = StringTable.ul(1015237340);
        SaveButton.IsBackgroundImageSelect = false;
        SaveButton.Size = new Size(136, 31);
        SaveButton.TabIndex = 124;
        SaveButton.SetTextColor(Color.White);
        SaveButton.AddClickHandler(new EventHandler(OnSaveClick));
        SelectAllButton.BackColor = Color.Transparent;
        SelectAllButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        SelectAllButton.IsBackgroundImageEnable = false;
        SelectAllButton.Location = new Point(256, 470);
        SelectAllButton.Name = StringTable.ul(1015237326);
        SelectAllButton.IsBackgroundImageSelect = false;
        SelectAllButton.Size = new Size(136, 31);
        SelectAllButton.TabIndex = 123;
        SelectAllButton.SetTextColor(Color.White);
        SelectAllButton.AddClickHandler(new EventHandler(OnSelectAllClick));
        AutoScaleMode = AutoScaleMode.None;
        BackgroundImage = ImageResources.PanelBackground();
        Controls.Add(Separator4);
        Controls.Add(Separator3);
        Controls.Add(Separator2);
        Controls.Add(Separator1);
        Controls.Add(EdgeIeCookiesLabel);
        Controls.Add(FirefoxCookiesLabel);
        Controls.Add(ChromeCookiesLabel);
        Controls.Add(EdgeIeCookiesCheckBox);
        Controls.Add(FirefoxCookiesCheckBox);
        Controls.Add(ChromeCookiesCheckBox);
        Controls.Add(CookiesGroupLabel);
        Controls.Add(CookiesGroupIcon);
        Controls.Add(RecycleGroupIcon);
        Controls.Add(WindowsGroupIcon);
        Controls.Add(TemporaryGroupIcon);
        Controls.Add(SystemGroupIcon);
        Controls.Add(SubtitleLabel);
        Controls.Add(ThumbnailCachesLabel);
        Controls.Add(MsSearchLabel);
        Controls.Add(MemoryDumpsLabel);
        Controls.Add(WindowsLogFilesLabel);
        Controls.Add(TemporaryInternetFilesLabel);
        Controls.Add(TemporaryFilesLabel);
        Controls.Add(RecycleLabel);
        Controls.Add(SystemSoftLabel);
        Controls.Add(ControlScanLabel);
        Controls.Add(SystemHelpLabel);
        Controls.Add(ThumbnailCachesCheckBox);
        Controls.Add(MsSearchCheckBox);
        Controls.Add(MemoryDumpsCheckBox);
        Controls.Add(WindowsLogFilesCheckBox);
        Controls.Add(TemporaryInternetFilesCheckBox);
        Controls.Add(TemporaryFilesCheckBox);
        Controls.Add(TitleLabel);
        Controls.Add(RecycleGroupLabel);
        Controls.Add(WindowsGroupLabel);
        Controls.Add(TemporaryGroupLabel);
        Controls.Add(SystemGroupLabel);
        Controls.Add(HeadingLabel);
        Controls.Add(ScanButton);
        Controls.Add(SaveButton);
        Controls.Add(SelectAllButton);
        Controls.Add(HelpIcon);
        Controls.Add(HelpLink);
        Controls.Add(FooterLabel);
        Controls.Add(ColumnHeader4);
        Controls.Add(ColumnHeader3);
        Controls.Add(ColumnHeader2);
        Controls.Add(ColumnHeader1);
        Controls.Add(SystemSoftCheckBox);
        Controls.Add(ControlScanCheckBox);
        Controls.Add(SystemHelpCheckBox);
        Controls.Add(RecycleCheckBox);
        DoubleBuffered = true;
        Name = StringTable.ul(1015237351);
        Size = new Size(900, 567);
        Load += OnPageLoad;
        MouseClick += OnPageMouseClick;
        MouseDown += OnPageMouseDown;
        ((ISupportInitialize)HelpIcon).EndInit();
        ((ISupportInitialize)SystemGroupIcon).EndInit();
        ((ISupportInitialize)TemporaryGroupIcon).EndInit();
        ((ISupportInitialize)WindowsGroupIcon).EndInit();
        ((ISupportInitialize)RecycleGroupIcon).EndInit();
        ((ISupportInitialize)CookiesGroupIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// The host set through SetHost. It is hidden from the debugger's variable views.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private MainForm host;

    private KryptonCheckBox RecycleCheckBox;

    private KryptonCheckBox SystemHelpCheckBox;

    private KryptonCheckBox ControlScanCheckBox;

    private KryptonCheckBox SystemSoftCheckBox;

    /// <summary>
    /// Several header and footer controls are public, so code outside the page can restyle or
    /// retitle them.
    /// </summary>
    public KryptonLabel FooterLabel;

    public KryptonWrapLabel ColumnHeader1;

    public KryptonWrapLabel ColumnHeader2;

    public KryptonWrapLabel ColumnHeader3;

    public KryptonWrapLabel ColumnHeader4;

    private PictureBox HelpIcon;

    public KryptonLinkLabel HelpLink;

    private ActionButton2 SelectAllButton;

    private ActionButton2 SaveButton;

    private PrimaryButton ScanButton;

    private KryptonLabel HeadingLabel;

    private KryptonWrapLabel RecycleGroupLabel;

    private KryptonWrapLabel WindowsGroupLabel;

    private KryptonWrapLabel TemporaryGroupLabel;

    private KryptonWrapLabel SystemGroupLabel;

    public Label TitleLabel;

    private KryptonCheckBox TemporaryFilesCheckBox;

    private KryptonCheckBox TemporaryInternetFilesCheckBox;

    private KryptonCheckBox WindowsLogFilesCheckBox;

    private KryptonCheckBox MemoryDumpsCheckBox;

    private KryptonCheckBox MsSearchCheckBox;

    private KryptonCheckBox ThumbnailCachesCheckBox;

    private KryptonWrapLabel SystemHelpLabel;

    private KryptonWrapLabel ControlScanLabel;

    private KryptonWrapLabel SystemSoftLabel;

    private KryptonWrapLabel RecycleLabel;

    private KryptonWrapLabel TemporaryFilesLabel;

    private KryptonWrapLabel TemporaryInternetFilesLabel;

    private KryptonWrapLabel WindowsLogFilesLabel;

    private KryptonWrapLabel MemoryDumpsLabel;

    private KryptonWrapLabel MsSearchLabel;

    private KryptonWrapLabel ThumbnailCachesLabel;

    public Label SubtitleLabel;

    private PictureBox SystemGroupIcon;

    private PictureBox TemporaryGroupIcon;

    private PictureBox WindowsGroupIcon;

    private PictureBox RecycleGroupIcon;

    private PictureBox CookiesGroupIcon;

    private KryptonWrapLabel CookiesGroupLabel;

    private KryptonCheckBox ChromeCookiesCheckBox;

    private KryptonCheckBox FirefoxCookiesCheckBox;

    private KryptonCheckBox EdgeIeCookiesCheckBox;

    private KryptonWrapLabel ChromeCookiesLabel;

    private KryptonWrapLabel FirefoxCookiesLabel;

    private KryptonWrapLabel EdgeIeCookiesLabel;

    private Label Separator1;

    private Label Separator2;

    private Label Separator3;

    private Label Separator4;

    private System.ComponentModel.IContainer components = null;
}
