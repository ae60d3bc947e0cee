/*
 * Shows and saves the application's options: language, close-button action, launch at startup,
 * reminder popups, special offers and sound. RefreshFromSettings copies stored values into the
 * controls, and SaveButtonClick writes them back. While loading, it unhooks each checkbox's
 * CheckedChanged handler, so only user clicks set the three dirty flags. On save, those flags
 * decide which Mutual scheduling routines run again, and a language change makes the host window
 * restart the application. Clicks, drags, update checks and the help menu go to the MainForm given
 * to SetHostWindow, which must be set before any of these events fire.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Setup;
using ComponentFactory.Krypton.Toolkit;


#endregion

public sealed class OptionsPanel : UserControl
{
    /// <summary>
    /// Dirty flags set by the three CheckedChanged handlers when the user toggles the startup,
    /// reminder or offer checkbox. SaveButtonClick reads them and clears _taskchanged after
    /// re-registering startup.
    /// </summary>
    private bool _taskchanged;
    private bool _splashchanged;
    private bool _taskdiscountchanged;

    /// <summary>
    /// Null until SetHostWindow is called. Every handler that goes through GetHostWindow
    /// dereferences it, so such an event firing earlier throws a NullReferenceException.
    /// </summary>
    private MainForm _hostWindow;

    private KryptonLabel languageLabel;
    private KryptonLabel generalLabel;
    private KryptonComboBox closeActionComboBox;
    private KryptonComboBox languageComboBox;
    private KryptonCheckButton soundCheckButton;
    public KryptonLabel FooterLabel;
    public PictureBox TopIcon;
    public PictureBox MiddleIcon;
    public PictureBox BottomIcon;
    public KryptonWrapLabel ColumnFourLabel;
    public KryptonWrapLabel ColumnThreeLabel;
    public KryptonWrapLabel ColumnTwoLabel;
    public KryptonWrapLabel ColumnOneLabel;
    private KryptonLabel closeActionLabel;
    private PictureBox infoIcon;
    public KryptonLinkLabel InfoLink;
    private PrimaryButton saveButton;
    private ActionButton2 updateButton;
    private KryptonLabel titleLabel;
    public Label HeaderLabel;
    public KryptonCheckBox StartupCheckBox;
    public KryptonCheckBox SplashCheckBox;
    public Label SubtitleLabel;
    public KryptonCheckBox DiscountCheckBox;
    private IContainer components = null;

    public OptionsPanel()
    {
        InitializeComponent();

        // InitializeComponent already subscribed this handler. Removing it before adding it leaves
        // exactly one subscription, so one toggle fires it once.
        StartupCheckBox.CheckedChanged -= StartupCheckBoxCheckedChanged;
        StartupCheckBox.CheckedChanged += StartupCheckBoxCheckedChanged;

        SplashCheckBox.CheckedChanged -= SplashCheckBoxCheckedChanged;
        // Registered copies cannot change the reminder or offer checkboxes. The Enabled flag is
        // set while the handler is detached.
        SplashCheckBox.Enabled = !SettingsStore.GetRegged();
        SplashCheckBox.CheckedChanged += SplashCheckBoxCheckedChanged;

        DiscountCheckBox.CheckedChanged -= CheckBoxDiscountTaskCheckedChanged;
        DiscountCheckBox.Enabled = !SettingsStore.GetRegged();
        DiscountCheckBox.CheckedChanged += CheckBoxDiscountTaskCheckedChanged;

        updateButton.Text = TextResources.CheckUpdatesText();
        saveButton.Text = TextResources.SaveText();
        ColumnFourLabel.Text = TextResources.GeneralText();
        ColumnThreeLabel.Text = TextResources.InformationText();
        ColumnTwoLabel.Text = TextResources.IgnoreListText();
        ColumnOneLabel.Text = TextResources.ScanOptionsText();
        languageLabel.Text = TextResources.LanguageLabelText();
        generalLabel.Text = TextResources.GeneralText();
        StartupCheckBox.Text = TextResources.StartWithWindowsText();
        SplashCheckBox.Text = TextResources.NoReminderPopupsText();
        DiscountCheckBox.Text = TextResources.NoSpecialOffersText();
        FooterLabel.Text = TextResources.CopyrightText();
        closeActionLabel.Text = TextResources.CloseButtonActionText();
        InfoLink.Text = TextResources.HelpText();
        titleLabel.Text = TextResources.OptionsText();

        updateButton.SetTextColor(Color.White);

        // The item order fixes the indices used by both culture switches in RefreshFromSettings
        // and SaveButtonClick. For example, Czech is index 17, so cs-CZ maps to 17 in both places.
        languageComboBox.Items.AddRange(new object[]
        {
            TextResources.EnglishText(), TextResources.SpanishText(), TextResources.GermanText(), TextResources.FrenchText(), TextResources.HungarianText(),
            TextResources.JapaneseText(), TextResources.LithuanianText(), TextResources.DutchText(), TextResources.PolishText(), TextResources.PortugueseText(), TextResources.RomanianText(),
            TextResources.RussianText(), TextResources.SlovakText(), TextResources.SlovenianText(), TextResources.SwedishText(), TextResources.ChineseSimplifiedText(), TextResources.KoreanText(), TextResources.CzechText()
        });

        // Items 18 and 19 exist only on Vista and later, and items 20 and 21 only on Windows 7 and
        // later. RefreshFromSettings falls back to index 0 when the matching flag is false.
        if (Mutual.VistaAndAbove)
        {
            languageComboBox.Items.AddRange(new object[] { TextResources.ChineseTraditionalText(), TextResources.ItalianText() });
        }

        if (Mutual.SevenAndAbove)
        {
            languageComboBox.Items.AddRange(new object[] { TextResources.GreekText(), TextResources.TurkishText() });
        }

        // Index 0 means exit and index 1 means minimize to tray. RefreshFromSettings and
        // SaveButtonClick both rely on this order through GetCloseButtonExit and
        // SetCloseButtonExit.
        closeActionComboBox.Items.Add(string.Format(TextResources.ExitProgramFormat(), LabelSetup.LabelName));
        closeActionComboBox.Items.Add(TextResources.MinimizeToTrayOptionText());

        soundCheckButton.Text = string.Empty;
        // The sound toggle is shown only for the en-US culture. If MyCultureInfo throws, the
        // button keeps its designer visibility.
        try
        {
            soundCheckButton.Visible = Mutual.MyCultureInfo() == "en-US";
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Builds the panel through the default constructor, then adds the eleven supplied labels as
    /// child controls. The background label is added last.
    /// </summary>
    public OptionsPanel(ComponentFactory.Krypton.Toolkit.KryptonWrapLabel autoclean, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel tools, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel privacy, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel settings, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel devices, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel background, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel taskbar, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel desktop, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel shortcuts,
        ComponentFactory.Krypton.Toolkit.KryptonWrapLabel refresh, ComponentFactory.Krypton.Toolkit.KryptonWrapLabel noquicklaunch) : this()
    {
        Controls.Add(autoclean);
        Controls.Add(tools);
        Controls.Add(privacy);
        Controls.Add(settings);
        Controls.Add(devices);
        Controls.Add(taskbar);
        Controls.Add(desktop);
        Controls.Add(shortcuts);
        Controls.Add(refresh);
        Controls.Add(noquicklaunch);
        Controls.Add(background);
    }

    /// <summary>
    /// Reads the PCCleanerRun value from a current-user registry key whose path is built from
    /// LabelNameNoSpace. The value is parsed with bool.Parse, which accepts "True" or "False" in
    /// any case. A missing key, a missing value, a failure to open the key for writing, or a parse
    /// error all give false.
    /// </summary>
    private bool GetTaskState()
    {
        try
        {
            var pth = string.Format(StringTable.ul(1015236680), LabelSetup.LabelNameNoSpace);

            const string name = "PCCleanerRun";

            using (var rk = Registry.CurrentUser.OpenSubKey(pth, true))
            {
                if (rk == null)
                {
                    return false;
                }

                if (rk.GetValue(name) != null)
                {
                    var discountevent = rk.GetValue(name);

                    var value = bool.Parse(discountevent.ToString());

                    return value;
                }
            }
        }
        catch (Exception)
        {
            return false;
        }

        return false;
    }

    private MainForm GetHostWindow()
    {
        return _hostWindow;
    }

    public void SetHostWindow(MainForm hostWindow)
    {
        _hostWindow = hostWindow;
    }

    /// <summary>
    /// Passes presses and releases on the panel background to the host's title-bar handlers, so the
    /// panel behaves like the host window's title bar.
    /// </summary>
    private void PageMouseDown(object sender, MouseEventArgs e)
    {
        GetHostWindow().OnTitleBarMouseDown(e);
    }

    private void PageMouseClick(object sender, MouseEventArgs e)
    {
        GetHostWindow().OnTitleBarMouseUp(e);
    }

    /// <summary>
    /// Resets the column headers to white, then loads every control from SettingsStore and the
    /// registry. Checkbox handlers are detached while values are assigned, so loading does not mark
    /// anything as changed.
    /// </summary>
    public void RefreshFromSettings()
    {
        ColumnOneLabel.StateCommon.TextColor = Color.White;
        ColumnTwoLabel.StateCommon.TextColor = Color.White;
        ColumnThreeLabel.StateCommon.TextColor = Color.White;
        ColumnFourLabel.StateCommon.TextColor = Color.White;

        // Maps the current culture to a list index. For example, zh-TW gives 18 on Vista or later
        // and 0 (English) otherwise. Any culture not listed also gives 0.
        switch (Setup.Mutual.MyCultureInfo())
        {
            case "en-US":
                languageComboBox.SelectedIndex = 0;
                break;
            case "es-ES":
                languageComboBox.SelectedIndex = 1;
                break;
            case "de-DE":
                languageComboBox.SelectedIndex = 2;
                break;
            case "fr-FR":
                languageComboBox.SelectedIndex = 3;
                break;
            case "hu-HU":
                languageComboBox.SelectedIndex = 4;
                break;
            case "ja-JP":
                languageComboBox.SelectedIndex = 5;
                break;
            case "lt-LT":
                languageComboBox.SelectedIndex = 6;
                break;
            case "nl-NL":
                languageComboBox.SelectedIndex = 7;
                break;
            case "pl-PL":
                languageComboBox.SelectedIndex = 8;
                break;
            case "pt-PT":
                languageComboBox.SelectedIndex = 9;
                break;
            case "ro-RO":
                languageComboBox.SelectedIndex = 10;
                break;
            case "ru-RU":
                languageComboBox.SelectedIndex = 11;
                break;
            case "sk-SK":
                languageComboBox.SelectedIndex = 12;
                break;
            case "sl-SI":
                languageComboBox.SelectedIndex = 13;
                break;
            case "sv-SE":
                languageComboBox.SelectedIndex = 14;
                break;
            case "zh-CN":
                languageComboBox.SelectedIndex = 15;
                break;
            case "ko-KR":
                languageComboBox.SelectedIndex = 16;
                break;
            case "cs-CZ":
                languageComboBox.SelectedIndex = 17;
                break;
            case "zh-TW":
                languageComboBox.SelectedIndex = Setup.Mutual.VistaAndAbove ? 18 : 0;
                break;
            case "it-IT":
                languageComboBox.SelectedIndex = Setup.Mutual.VistaAndAbove ? 19 : 0;
                break;
            case "el-GR":
                languageComboBox.SelectedIndex = Setup.Mutual.SevenAndAbove ? 20 : 0;
                break;
            case "tr-TR":
                languageComboBox.SelectedIndex = Setup.Mutual.SevenAndAbove ? 21 : 0;
                break;
            default:
                languageComboBox.SelectedIndex = 0;
                break;
        }

        closeActionComboBox.SelectedIndex = SettingsStore.GetCloseButtonExit() ? 0 : 1;

        StartupCheckBox.CheckedChanged -= StartupCheckBoxCheckedChanged;
        StartupCheckBox.Checked = SettingsStore.GetLaunchAtStartup();
        StartupCheckBox.CheckedChanged += StartupCheckBoxCheckedChanged;

        SplashCheckBox.CheckedChanged -= SplashCheckBoxCheckedChanged;
        // The checkbox is inverted: checked means reminder popups are off.
        SplashCheckBox.Checked = !SettingsStore.GetShowSplash();
        SplashCheckBox.CheckedChanged += SplashCheckBoxCheckedChanged;

        // The registry value takes precedence over the stored show-offer setting. If the registry
        // holds True and the store holds false, DiscountTask runs with true, the store becomes
        // true, and the checkbox ends up unchecked.
        var val = GetTaskState();

        if (val != SettingsStore.GetShowOffer())
        {
            Mutual.DiscountTask(SettingsStore.GetInstallDate(), val, SettingsStore.GetRegged());
        }
        SettingsStore.SetShowOffer(val);
        DiscountCheckBox.CheckedChanged -= CheckBoxDiscountTaskCheckedChanged;
        DiscountCheckBox.Checked = !SettingsStore.GetShowOffer();
        DiscountCheckBox.CheckedChanged += CheckBoxDiscountTaskCheckedChanged;

        // This assignment happens with SoundCheckButtonCheckedChanged still attached. A change
        // here writes !Checked back, which is the same value that was just read.
        soundCheckButton.Checked = !SettingsStore.GetPlaySound();
    }

    private void ColumnOneMouseClick(object sender, MouseEventArgs e)
    {
        GetHostWindow().ShowPage(NavigationTarget.Home);
    }

    private void ColumnTwoMouseClick(object sender, MouseEventArgs e)
    {
        GetHostWindow().ShowPage(NavigationTarget.Scan);
    }

    private void ColumnThreeMouseClick(object sender, MouseEventArgs e)
    {
        GetHostWindow().ShowPage(NavigationTarget.Backup);
    }

    /// <summary>
    /// Saves the language first, then the remaining settings. Scheduling routines run again only
    /// for flagged changes, and the restart, if needed, comes last, after everything is stored.
    /// </summary>
    private void SaveButtonClick(object sender, EventArgs e)
    {
        var cultureInfo = Mutual.MyCultureInfo();
        var language = string.Empty;

        // This is the reverse of the RefreshFromSettings switch. If nothing is selected (index
        // -1), language stays empty, is saved as empty, and differs from the current culture, so
        // the application restarts.
        switch (languageComboBox.SelectedIndex)
        {
            case 0:
                language = "en-US";
                break;
            case 1:
                language = "es-ES";
                break;
            case 2:
                language = "de-DE";
                break;
            case 3:
                language = "fr-FR";
                break;
            case 4:
                language = "hu-HU";
                break;
            case 5:
                language = "ja-JP";
                break;
            case 6:
                language = "lt-LT";
                break;
            case 7:
                language = "nl-NL";
                break;
            case 8:
                language = "pl-PL";
                break;
            case 9:
                language = "pt-PT";
                break;
            case 10:
                language = "ro-RO";
                break;
            case 11:
                language = "ru-RU";
                break;
            case 12:
                language = "sk-SK";
                break;
            case 13:
                language = "sl-SI";
                break;
            case 14:
                language = "sv-SE";
                break;
            case 15:
                language = "zh-CN";
                break;
            case 16:
                language = "ko-KR";
                break;
            case 17:
                language = "cs-CZ";
                break;
            case 18:
                language = "zh-TW";
                break;
            case 19:
                language = "it-IT";
                break;
            case 20:
                language = "el-GR";
                break;
            case 21:
                language = "tr-TR";
                break;
        }

        Mutual.SaveLang(language);


        SettingsStore.SetCloseButtonExit(closeActionComboBox.SelectedIndex == 0);

        SettingsStore.SetLaunchAtStartup(StartupCheckBox.Checked);
        SettingsStore.SetShowSplash(!SplashCheckBox.Checked);
        SettingsStore.SetShowOffer(!DiscountCheckBox.Checked);

        // Startup registration is redone only when the checkbox was toggled since the last save.
        // It uses the stored value and the executing assembly's path.
        if (_taskchanged)
        {
            Mutual.EnableDisableOnStartup(SettingsStore.GetLaunchAtStartup(), Assembly.GetExecutingAssembly().Location);
            _taskchanged = false;
        }

        if (_splashchanged)
        {
            // The popup is enabled only when the label config allows a splash, the user has not
            // turned reminders off, and the copy is not registered. Both scheduling calls receive
            // the same arguments.
            var popnewver = GetHostWindow().LabelConfig.ShowSplash && SettingsStore.GetShowSplash() && !SettingsStore.GetRegged();

            Mutual.SchedulePopup(Assembly.GetExecutingAssembly().Location,
                GetHostWindow().LabelConfig.Splashpopuptime, popnewver, SettingsStore.GetRegged());

            Mutual.SchedulePopup4Before(Assembly.GetExecutingAssembly().Location,
                GetHostWindow().LabelConfig.Splashpopuptime, popnewver, SettingsStore.GetRegged());
        }

        if (_taskdiscountchanged)
        {
            // Runs with the show-offer value saved a few lines above.
            Mutual.DiscountTask(SettingsStore.GetInstallDate(), SettingsStore.GetShowOffer(), SettingsStore.GetRegged());
        }

        // Compares against the culture read before SaveLang was called. This means a change takes
        // effect only after the host restarts.
        if (language != cultureInfo)
        {
            GetHostWindow().RestartApplication();
        }
    }

    private void UpdateButtonClick(object sender, EventArgs e)
    {
        GetHostWindow().ShowUpdateResult(Mutual.UpdateAvailable());
    }

    /// <summary>
    /// This toggle is inverted too: checked means sound off.
    /// </summary>
    private void SoundCheckButtonCheckedChanged(object sender, EventArgs e)
    {
        SettingsStore.SetPlaySound(!soundCheckButton.Checked);
    }

    private void InfoLinkLinkClicked(object sender, EventArgs e)
    {
        GetHostWindow().PaletteContextMenu.Show(InfoLink);
    }

    private void PageLoad(object sender, EventArgs e)
    {
        ScaleControls();
    }

    /// <summary>
    /// LabelSetup derives X and Y ratios from the panel's current Size. Each child's location and
    /// size are multiplied by them and truncated. For example, X 328 at ratio 1.2 gives 393.
    /// Controls whose Name matches any of the eleven listed names keep their geometry.
    /// </summary>
    private void ScaleControls()
    {
        var setup = new LabelSetup(Size, null);
        var relativeX = setup.RelativeX;

        var relativeY = setup.RelativeY;

        // Iterates Controls, so labels added by the eleven-label constructor are included unless
        // their names are skipped.
        foreach (Control control in Controls)
        {
            if (control.Name == StringTable.ul(1015278796) || control.Name == StringTable.ul(1015278843) || control.Name == StringTable.ul(1015278818) ||
                control.Name == StringTable.ul(1015278825) || control.Name == StringTable.ul(1015278736) || control.Name == StringTable.ul(1015278751) ||
                control.Name == StringTable.ul(1015278733) || control.Name == StringTable.ul(1015278754) || control.Name == StringTable.ul(1015278935) ||
                control.Name == StringTable.ul(1015278919) || control.Name == StringTable.ul(1015278970))
            {
                continue;
            }

            control.Location = new Point((int)(relativeX * control.Location.X),
                (int)(relativeY * control.Location.Y));
            control.Size = new Size((int)(relativeX * control.Size.Width),
                (int)(relativeY * control.Size.Height));
        }
    }

    /// <summary>
    /// Only ever sets the flag to true, so the check has the same effect as a plain assignment.
    /// </summary>
    private void StartupCheckBoxCheckedChanged(object sender, EventArgs e)
    {
        if (!_taskchanged)
        {
            _taskchanged = true;
        }
    }

    private void SplashCheckBoxCheckedChanged(object sender, EventArgs e)
    {
        if (!_splashchanged)
        {
            _splashchanged = true;
        }
    }

    private void CheckBoxDiscountTaskCheckedChanged(object sender, EventArgs e)
    {
        if (!_taskdiscountchanged)
        {
            _taskdiscountchanged = true;
        }
    }

    /// <summary>
    /// Releases the designer component container, if one was created, before the base control
    /// disposes its children.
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
    /// Lays the panel out for a 900 by 567 base size, which ScaleControls later rescales. Most
    /// texts assigned here are replaced by TextResources values in the constructor. StartupCheckBox
    /// is set to checked before its handler is attached, so this initial state does not set
    /// _taskchanged.
    /// </summary>
    private void InitializeComponent()
    {
        ColumnFourLabel = new KryptonWrapLabel();
        ColumnThreeLabel = new KryptonWrapLabel();
        ColumnTwoLabel = new KryptonWrapLabel();
        ColumnOneLabel = new KryptonWrapLabel();
        languageLabel = new KryptonLabel();
        generalLabel = new KryptonLabel();
        StartupCheckBox = new KryptonCheckBox();
        closeActionComboBox = new KryptonComboBox();
        languageComboBox = new KryptonComboBox();
        soundCheckButton = new KryptonCheckButton();
        FooterLabel = new KryptonLabel();
        BottomIcon = new PictureBox();
        MiddleIcon = new PictureBox();
        TopIcon = new PictureBox();
        closeActionLabel = new KryptonLabel();
        infoIcon = new PictureBox();
        InfoLink = new KryptonLinkLabel();
        titleLabel = new KryptonLabel();
        HeaderLabel = new Label();
        updateButton = new ActionButton2();
        saveButton = new PrimaryButton();
        SplashCheckBox = new KryptonCheckBox();
        SubtitleLabel = new Label();
        DiscountCheckBox = new KryptonCheckBox();
        ((ISupportInitialize)closeActionComboBox).BeginInit();
        ((ISupportInitialize)languageComboBox).BeginInit();
        ((ISupportInitialize)BottomIcon).BeginInit();
        ((ISupportInitialize)MiddleIcon).BeginInit();
        ((ISupportInitialize)TopIcon).BeginInit();
        ((ISupportInitialize)infoIcon).BeginInit();
        SuspendLayout();
        // 
        // ColumnFourLabel
        // 
        ColumnFourLabel.AutoEllipsis = true;
        ColumnFourLabel.AutoSize = false;
        ColumnFourLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnFourLabel.ForeColor = Color.Black;
        ColumnFourLabel.Location = new Point(711, 125);
        ColumnFourLabel.Name = StringTable.ul(1015236651);
        ColumnFourLabel.Size = new Size(154, 25);
        ColumnFourLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnFourLabel.StateCommon.TextColor = Color.Black;
        ColumnFourLabel.Text = StringTable.ul(1015237431);
        ColumnFourLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ColumnThreeLabel
        // 
        ColumnThreeLabel.AutoEllipsis = true;
        ColumnThreeLabel.AutoSize = false;
        ColumnThreeLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnThreeLabel.ForeColor = Color.Black;
        ColumnThreeLabel.Location = new Point(557, 125);
        ColumnThreeLabel.Name = StringTable.ul(1015236822);
        ColumnThreeLabel.Size = new Size(154, 25);
        ColumnThreeLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnThreeLabel.StateCommon.TextColor = Color.Black;
        ColumnThreeLabel.Text = StringTable.ul(1015237420);
        ColumnThreeLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnThreeLabel.MouseClick += ColumnThreeMouseClick;
        // 
        // ColumnTwoLabel
        // 
        ColumnTwoLabel.AutoEllipsis = true;
        ColumnTwoLabel.AutoSize = false;
        ColumnTwoLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnTwoLabel.ForeColor = Color.Black;
        ColumnTwoLabel.Location = new Point(403, 125);
        ColumnTwoLabel.Name = StringTable.ul(1015236801);
        ColumnTwoLabel.Size = new Size(154, 25);
        ColumnTwoLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnTwoLabel.StateCommon.TextColor = Color.Black;
        ColumnTwoLabel.Text = StringTable.ul(1015237576);
        ColumnTwoLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnTwoLabel.MouseClick += ColumnTwoMouseClick;
        // 
        // ColumnOneLabel
        // 
        ColumnOneLabel.AutoEllipsis = true;
        ColumnOneLabel.AutoSize = false;
        ColumnOneLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnOneLabel.ForeColor = Color.Black;
        ColumnOneLabel.Location = new Point(249, 125);
        ColumnOneLabel.Name = StringTable.ul(1015236812);
        ColumnOneLabel.Size = new Size(154, 25);
        ColumnOneLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnOneLabel.StateCommon.TextColor = Color.Black;
        ColumnOneLabel.Text = StringTable.ul(1015237397);
        ColumnOneLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnOneLabel.MouseClick += ColumnOneMouseClick;
        // 
        // languageLabel
        // 
        languageLabel.Location = new Point(328, 203);
        languageLabel.Name = StringTable.ul(1015236863);
        languageLabel.Size = new Size(161, 19);
        languageLabel.StateCommon.ShortText.Color1 = Color.Black;
        languageLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        languageLabel.TabIndex = 84;
        languageLabel.Values.Text = TextResources.LanguageLabelText();
        // 
        // generalLabel
        // 
        generalLabel.Location = new Point(328, 371);
        generalLabel.Name = StringTable.ul(1015236754);
        generalLabel.Size = new Size(49, 19);
        generalLabel.StateCommon.ShortText.Color1 = Color.Black;
        generalLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        generalLabel.TabIndex = 85;
        generalLabel.Values.Text = StringTable.ul(1015236737);
        // 
        // StartupCheckBox
        // 
        StartupCheckBox.Checked = true;
        StartupCheckBox.CheckState = CheckState.Checked;
        StartupCheckBox.Images.CheckedDisabled = ImageResources.bfm();
        StartupCheckBox.Images.CheckedNormal = ImageResources.bfl();
        StartupCheckBox.Images.CheckedPressed = ImageResources.bfl();
        StartupCheckBox.Images.CheckedTracking = ImageResources.bfl();
        StartupCheckBox.Images.UncheckedDisabled = ImageResources.bfo();
        StartupCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        StartupCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        StartupCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        StartupCheckBox.LabelStyle = LabelStyle.NormalControl;
        StartupCheckBox.Location = new Point(328, 395);
        StartupCheckBox.Name = StringTable.ul(1015236786);
        StartupCheckBox.Size = new Size(52, 19);
        StartupCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        StartupCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        StartupCheckBox.StateDisabled.ShortText.Color1 = Color.Gray;
        StartupCheckBox.TabIndex = 86;
        StartupCheckBox.Text = StringTable.ul(1015236771);
        StartupCheckBox.CheckedChanged += StartupCheckBoxCheckedChanged;
        // 
        // closeActionComboBox
        // 
        closeActionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        closeActionComboBox.DropDownWidth = 340;
        closeActionComboBox.Location = new Point(328, 311);
        closeActionComboBox.Name = StringTable.ul(1015236783);
        closeActionComboBox.PaletteMode = PaletteMode.ProfessionalSystem;
        closeActionComboBox.Size = new Size(340, 21);
        closeActionComboBox.StateCommon.ComboBox.Border.Color1 = Color.FromArgb(64, 64, 64);
        closeActionComboBox.StateCommon.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
        closeActionComboBox.StateCommon.Item.Border.DrawBorders = PaletteDrawBorders.All;
        closeActionComboBox.StateCommon.Item.Border.Rounding = 0;
        closeActionComboBox.StateCommon.Item.Content.ShortText.Color1 = Color.Black;
        closeActionComboBox.TabIndex = 87;
        // 
        // languageComboBox
        // 
        languageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        languageComboBox.DropDownWidth = 340;
        languageComboBox.Location = new Point(328, 226);
        languageComboBox.Name = StringTable.ul(1015236959);
        languageComboBox.PaletteMode = PaletteMode.ProfessionalSystem;
        languageComboBox.Size = new Size(340, 21);
        languageComboBox.StateCommon.ComboBox.Border.Color1 = Color.FromArgb(64, 64, 64);
        languageComboBox.StateCommon.ComboBox.Border.DrawBorders = PaletteDrawBorders.All;
        languageComboBox.StateCommon.Item.Border.DrawBorders = PaletteDrawBorders.All;
        languageComboBox.StateCommon.Item.Border.Rounding = 0;
        languageComboBox.StateCommon.Item.Content.ShortText.Color1 = Color.Black;
        languageComboBox.TabIndex = 88;
        // 
        // soundCheckButton
        // 
        soundCheckButton.Location = new Point(795, 181);
        soundCheckButton.Name = StringTable.ul(1015236943);
        soundCheckButton.OverrideDefault.Border.Color1 = Color.Black;
        soundCheckButton.OverrideDefault.Border.Color2 = Color.Black;
        soundCheckButton.OverrideDefault.Border.Draw = InheritBool.True;
        soundCheckButton.OverrideDefault.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.OverrideDefault.Border.Rounding = 0;
        soundCheckButton.OverrideFocus.Back.Color1 = Color.Transparent;
        soundCheckButton.OverrideFocus.Back.Color2 = Color.Transparent;
        soundCheckButton.OverrideFocus.Border.Color1 = Color.Black;
        soundCheckButton.OverrideFocus.Border.Color2 = Color.Black;
        soundCheckButton.OverrideFocus.Border.Draw = InheritBool.True;
        soundCheckButton.OverrideFocus.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.OverrideFocus.Border.Rounding = 0;
        soundCheckButton.PaletteMode = PaletteMode.ProfessionalSystem;
        soundCheckButton.Size = new Size(46, 70);
        soundCheckButton.StateCheckedNormal.Back.Image = ImageResources.SoundButtonOn();
        soundCheckButton.StateCheckedNormal.Border.Color1 = Color.Black;
        soundCheckButton.StateCheckedNormal.Border.Color2 = Color.Black;
        soundCheckButton.StateCheckedNormal.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.StateCheckedPressed.Back.Image = ImageResources.SoundButtonOn();
        soundCheckButton.StateCheckedTracking.Back.Image = ImageResources.SoundButtonOn();
        soundCheckButton.StateCheckedTracking.Border.Color1 = Color.Black;
        soundCheckButton.StateCheckedTracking.Border.Color2 = Color.Black;
        soundCheckButton.StateCheckedTracking.Border.Draw = InheritBool.True;
        soundCheckButton.StateCheckedTracking.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.StateCheckedTracking.Border.Rounding = 0;
        soundCheckButton.StateCommon.Back.Color1 = Color.Transparent;
        soundCheckButton.StateCommon.Back.Color2 = Color.Transparent;
        soundCheckButton.StateCommon.Back.ImageStyle = PaletteImageStyle.TileFlipXY;
        soundCheckButton.StateCommon.Border.Color1 = Color.Black;
        soundCheckButton.StateCommon.Border.Color2 = Color.Black;
        soundCheckButton.StateCommon.Border.Draw = InheritBool.True;
        soundCheckButton.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.StateCommon.Border.Rounding = 0;
        soundCheckButton.StateNormal.Back.Image = ImageResources.SoundButtonOff();
        soundCheckButton.StatePressed.Back.Image = ImageResources.SoundButtonOff();
        soundCheckButton.StateTracking.Back.Image = ImageResources.SoundButtonOff();
        soundCheckButton.StateTracking.Border.Color1 = Color.Black;
        soundCheckButton.StateTracking.Border.Color2 = Color.Black;
        soundCheckButton.StateTracking.Border.Draw = InheritBool.True;
        soundCheckButton.StateTracking.Border.DrawBorders = PaletteDrawBorders.All;
        soundCheckButton.StateTracking.Border.Rounding = 0;
        soundCheckButton.TabIndex = 91;
        soundCheckButton.CheckedChanged += SoundCheckButtonCheckedChanged;
        // 
        // FooterLabel
        // 
        FooterLabel.Location = new Point(278, 536);
        FooterLabel.Name = StringTable.ul(1015278241);
        FooterLabel.Size = new Size(67, 21);
        FooterLabel.StateCommon.ShortText.Color1 = Color.White;
        FooterLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        FooterLabel.TabIndex = 109;
        FooterLabel.Values.Text = TextResources.CopyrightText();
        // 
        // BottomIcon
        // 
        BottomIcon.BackColor = Color.Transparent;
        BottomIcon.Image = ImageResources.OptionsBottomIcon();
        BottomIcon.Location = new Point(266, 372);
        BottomIcon.Name = StringTable.ul(1015236985);
        BottomIcon.Size = new Size(45, 45);
        BottomIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        BottomIcon.TabIndex = 80;
        BottomIcon.TabStop = false;
        // 
        // MiddleIcon
        // 
        MiddleIcon.BackColor = Color.Transparent;
        MiddleIcon.Image = ImageResources.OptionsMiddleIcon();
        MiddleIcon.Location = new Point(266, 287);
        MiddleIcon.Name = StringTable.ul(1015236967);
        MiddleIcon.Size = new Size(45, 45);
        MiddleIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        MiddleIcon.TabIndex = 79;
        MiddleIcon.TabStop = false;
        // 
        // TopIcon
        // 
        TopIcon.BackColor = Color.Transparent;
        TopIcon.Image = ImageResources.OptionsTopIcon();
        TopIcon.Location = new Point(266, 202);
        TopIcon.Name = StringTable.ul(1015236973);
        TopIcon.Size = new Size(45, 45);
        TopIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        TopIcon.TabIndex = 78;
        TopIcon.TabStop = false;
        // 
        // closeActionLabel
        // 
        closeActionLabel.Location = new Point(328, 288);
        closeActionLabel.Name = StringTable.ul(1015236891);
        closeActionLabel.Size = new Size(158, 19);
        closeActionLabel.StateCommon.ShortText.Color1 = Color.Black;
        closeActionLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        closeActionLabel.TabIndex = 110;
        closeActionLabel.Values.Text = TextResources.CloseButtonActionText();
        // 
        // infoIcon
        // 
        infoIcon.BackColor = Color.Transparent;
        infoIcon.Image = ImageResources.HelpIcon();
        infoIcon.Location = new Point(813, 538);
        infoIcon.Margin = new Padding(0);
        infoIcon.Name = StringTable.ul(1015278325);
        infoIcon.Size = new Size(15, 15);
        infoIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        infoIcon.TabIndex = 122;
        infoIcon.TabStop = false;
        // 
        // InfoLink
        // 
        InfoLink.Location = new Point(830, 536);
        InfoLink.Name = StringTable.ul(1015278332);
        InfoLink.OverrideFocus.DrawFocus = InheritBool.False;
        InfoLink.OverrideNotVisited.ShortText.Color1 = Color.White;
        InfoLink.OverridePressed.ShortText.Color1 = Color.White;
        InfoLink.OverrideVisited.ShortText.Color1 = Color.White;
        InfoLink.Size = new Size(36, 20);
        InfoLink.StateCommon.DrawFocus = InheritBool.False;
        InfoLink.StateCommon.ShortText.Color1 = Color.White;
        InfoLink.StateCommon.ShortText.Color2 = Color.White;
        InfoLink.TabIndex = 121;
        InfoLink.Values.Text = TextResources.HelpText();
        InfoLink.LinkClicked += InfoLinkLinkClicked;
        // 
        // titleLabel
        // 
        titleLabel.Location = new Point(244, 87);
        titleLabel.Name = StringTable.ul(1015281403);
        titleLabel.Size = new Size(92, 32);
        titleLabel.StateCommon.ShortText.Color1 = Color.Black;
        titleLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        titleLabel.TabIndex = 126;
        titleLabel.Values.Text = StringTable.ul(1015238586);
        // 
        // HeaderLabel
        // 
        HeaderLabel.BackColor = Color.Transparent;
        HeaderLabel.Font = new Font(StringTable.ul(1015278430), 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        HeaderLabel.ForeColor = Color.Black;
        HeaderLabel.Location = new Point(645, 25);
        HeaderLabel.Name = StringTable.ul(1015278459);
        HeaderLabel.Size = new Size(185, 32);
        HeaderLabel.TabIndex = 136;
        HeaderLabel.TabStop = true;
        HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // updateButton
        // 
        updateButton.BackColor = Color.Transparent;
        updateButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        updateButton.IsBackgroundImageEnable = false;
        updateButton.Location = new Point(570, 470);
        updateButton.Name = StringTable.ul(1015236874);
        updateButton.IsBackgroundImageSelect = false;
        updateButton.Size = new Size(136, 31);
        updateButton.TabIndex = 124;
        updateButton.SetTextColor(Color.White);
        updateButton.AddClickHandler(new EventHandler(UpdateButtonClick));
        // 
        // saveButton
        // 
        saveButton.BackColor = Color.Transparent;
        saveButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        saveButton.SetDrawFocusRectangle(false);
        saveButton.Location = new Point(725, 470);
        saveButton.Name = StringTable.ul(1015237340);
        saveButton.SetDrawBorder(false);
        saveButton.Size = new Size(136, 31);
        saveButton.TabIndex = 123;
        saveButton.SetTextColor(Color.White);
        saveButton.AddClickHandler(new EventHandler(SaveButtonClick));
        // 
        // SplashCheckBox
        // 
        SplashCheckBox.Images.CheckedDisabled = ImageResources.bfm();
        SplashCheckBox.Images.CheckedNormal = ImageResources.bfl();
        SplashCheckBox.Images.CheckedPressed = ImageResources.bfl();
        SplashCheckBox.Images.CheckedTracking = ImageResources.bfl();
        SplashCheckBox.Images.UncheckedDisabled = ImageResources.bfo();
        SplashCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        SplashCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        SplashCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        SplashCheckBox.LabelStyle = LabelStyle.NormalControl;
        SplashCheckBox.Location = new Point(328, 425);
        SplashCheckBox.Name = StringTable.ul(1015236923);
        SplashCheckBox.Size = new Size(182, 19);
        SplashCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        SplashCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        SplashCheckBox.StateDisabled.ShortText.Color1 = Color.Gray;
        SplashCheckBox.TabIndex = 141;
        SplashCheckBox.Text = StringTable.ul(1015236911);
        SplashCheckBox.Values.Text = StringTable.ul(1015236911);
        SplashCheckBox.CheckedChanged += SplashCheckBoxCheckedChanged;
        // 
        // SubtitleLabel
        // 
        SubtitleLabel.BackColor = Color.Transparent;
        SubtitleLabel.Font = new Font(StringTable.ul(1015268514), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        SubtitleLabel.ForeColor = Color.White;
        SubtitleLabel.Location = new Point(540, 60);
        SubtitleLabel.Name = StringTable.ul(1015278363);
        SubtitleLabel.Size = new Size(360, 17);
        SubtitleLabel.TabIndex = 146;
        SubtitleLabel.TabStop = true;
        SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // DiscountCheckBox
        // 
        DiscountCheckBox.Images.CheckedDisabled = ImageResources.bfm();
        DiscountCheckBox.Images.CheckedNormal = ImageResources.bfl();
        DiscountCheckBox.Images.CheckedPressed = ImageResources.bfl();
        DiscountCheckBox.Images.CheckedTracking = ImageResources.bfl();
        DiscountCheckBox.Images.UncheckedDisabled = ImageResources.bfo();
        DiscountCheckBox.Images.UncheckedNormal = ImageResources.bfn();
        DiscountCheckBox.Images.UncheckedPressed = ImageResources.bfn();
        DiscountCheckBox.Images.UncheckedTracking = ImageResources.bfn();
        DiscountCheckBox.LabelStyle = LabelStyle.NormalControl;
        DiscountCheckBox.Location = new Point(328, 455);
        DiscountCheckBox.Name = StringTable.ul(1015237111);
        DiscountCheckBox.Size = new Size(148, 19);
        DiscountCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        DiscountCheckBox.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        DiscountCheckBox.StateDisabled.ShortText.Color1 = Color.Gray;
        DiscountCheckBox.TabIndex = 151;
        DiscountCheckBox.Text = StringTable.ul(1015237102);
        DiscountCheckBox.Values.Text = StringTable.ul(1015237102);
        DiscountCheckBox.CheckedChanged += CheckBoxDiscountTaskCheckedChanged;
        // 
        // OptionsPanel
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackgroundImage = ImageResources.PanelBackground();
        Controls.Add(DiscountCheckBox);
        Controls.Add(SubtitleLabel);
        Controls.Add(SplashCheckBox);
        Controls.Add(HeaderLabel);
        Controls.Add(titleLabel);
        Controls.Add(updateButton);
        Controls.Add(saveButton);
        Controls.Add(infoIcon);
        Controls.Add(InfoLink);
        Controls.Add(closeActionLabel);
        Controls.Add(FooterLabel);
        Controls.Add(soundCheckButton);
        Controls.Add(languageComboBox);
        Controls.Add(closeActionComboBox);
        Controls.Add(StartupCheckBox);
        Controls.Add(generalLabel);
        Controls.Add(languageLabel);
        Controls.Add(BottomIcon);
        Controls.Add(MiddleIcon);
        Controls.Add(TopIcon);
        Controls.Add(ColumnFourLabel);
        Controls.Add(ColumnThreeLabel);
        Controls.Add(ColumnTwoLabel);
        Controls.Add(ColumnOneLabel);
        DoubleBuffered = true;
        Name = StringTable.ul(1015237005);
        Size = new Size(900, 567);
        Load += PageLoad;
        MouseClick += PageMouseClick;
        MouseDown += PageMouseDown;
        ((ISupportInitialize)closeActionComboBox).EndInit();
        ((ISupportInitialize)languageComboBox).EndInit();
        ((ISupportInitialize)BottomIcon).EndInit();
        ((ISupportInitialize)MiddleIcon).EndInit();
        ((ISupportInitialize)TopIcon).EndInit();
        ((ISupportInitialize)infoIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
