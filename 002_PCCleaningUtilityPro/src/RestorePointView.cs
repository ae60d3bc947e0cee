/*
 * A WinForms user control that lists the machine's system restore points and can create a new one,
 * delete checked ones, and switch System Restore on or off for the system drive. The list is
 * filled from SystemRestore.Enumerate. Creation runs on LoadWorker, which polls until a new
 * sequence number shows up and then passes the fresh array to the completion handler for display.
 * On the XP path, deletion cannot remove single points, so it turns System Restore off and back
 * on. Host is dereferenced without a check, so SetHost must run before any handler fires; the
 * checkbox handler is detached whenever the code sets the checkbox itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Size = System.Drawing.Size;
using Microsoft.Win32;
using Papirkurv;
using Setup;

/// <summary>
/// Designer layout assumes a 900 by 567 surface, and SetupUi rescales it once when the control
/// loads.
/// </summary>
public sealed class RestorePointView : UserControl
{
    /// <summary>
    /// Reused for every one-button message; each use replaces it with a fresh ConfirmDialog.
    /// </summary>
    private ConfirmDialog _confirmDialog;

    /// <summary>
    /// Yes/no confirmation, replaced on each use; callers test its result against No or Yes.
    /// </summary>
    private ChoiceDialog _choiceDialog;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MainForm _host;

    /// <summary>
    /// Snapshot taken on the worker thread just before creation; a point whose sequence number is
    /// absent from it counts as new.
    /// </summary>
    private List<SystemRestore.RestorePoint> _previousPoints;

    /// <summary>
    /// Written on the UI thread in CreateButton_Click before RunWorkerAsync, then read on the
    /// worker thread, so it must be set before the worker starts.
    /// </summary>
    private string _description;

    public KryptonLabel CopyrightLabel;
    private PictureBox _helpIcon;
    public Label TitleLabel;
    private ActionButton3 _deleteButton;
    private TabButton _currentTabButton;
    private TabButton _middleTabButton;
    private TabButton _leftTabButton;
    private KryptonLabel _headingLabel;
    public ObjectListView RestorePointList;
    private OLVColumn _descriptionColumn;
    private OLVColumn _creationTimeColumn;
    private ImageList _stateImages;
    private KryptonWrapLabel _listHeaderLabel;
    private ActionButton3 _createButton;
    private KryptonTextBox _descriptionTextBox;
    private KryptonWrapLabel _descriptionLabel;
    /// <summary>
    /// Runs restore point creation, not list loading; DoWork and RunWorkerCompleted are wired in
    /// InitializeComponent.
    /// </summary>
    public BackgroundWorker LoadWorker;
    private KryptonWrapLabel _statusLabel;
    private KryptonCheckBox _enableCheckBox;
    private KryptonWrapLabel _enableLabel;
    public Label SubtitleLabel;
    public KryptonLinkLabel HelpLinkLabel;
    /// <summary>
    /// Owns _stateImages and is disposed in Dispose.
    /// </summary>
    private IContainer components = null;

    public RestorePointView()
    {
        // Must run first, since every control used below is created there.
        InitializeComponent();
        // State images are added under file-name keys after the designer creates the empty
        // ImageList.
        _stateImages.Images.Add("menu-info.png", ImageResources.bfn());
        _stateImages.Images.Add("menu-warning.png", ImageResources.bfl());

        // Overrides the black text colour set by the designer.
        _headingLabel.ForeColor = Color.FromArgb(130, 160, 186);

        _listHeaderLabel.Text = TextResources.RestorePointsLabel();
        _leftTabButton.Text = TextResources.StartupManagerText();
        _middleTabButton.Text = TextResources.DuplicateFilesText();
        _currentTabButton.Text = TextResources.RestorePointsText();
        _createButton.Text = TextResources.CreateText();
        _statusLabel.Text = TextResources.CreatingRestorePointText();
        _enableLabel.Text = TextResources.EnableSystemRestoreText();
        _descriptionLabel.Text = TextResources.NewRestorePointDescriptionLabel();
        _descriptionTextBox.Text = string.Empty;
        _deleteButton.Text = TextResources.DeleteText();
        _headingLabel.Text = TextResources.SystemToolsText();
        _descriptionColumn.Text = TextResources.DescriptionColumnText();
        _creationTimeColumn.Text = TextResources.CreatedColumnText();
        CopyrightLabel.Text = TextResources.CopyrightText();
        HelpLinkLabel.Text = TextResources.HelpText();

        // Some culture names held in the string table switch one or both tab buttons to 8-point
        // bold Arial, using the same 204 charset byte as the designer fonts; other cultures keep
        // the designer font.
        string culture = Setup.Mutual.MyCultureInfo();

        if (culture == StringTable.ul(1015278632) || culture == StringTable.ul(1015277899)
            || culture == StringTable.ul(1015277938) || culture == StringTable.ul(1015277950))
        {
            _middleTabButton.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        }
        else if (culture == StringTable.ul(1015277925))
        {
            _middleTabButton.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            _currentTabButton.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        }
        else if (culture == StringTable.ul(1015277932) || culture == StringTable.ul(1015278807)
            || culture == StringTable.ul(1015278814))
        {
            _currentTabButton.Font = new Font("Arial", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        }

        // On XP, deletion always removes every point, so per-row checkboxes are hidden and the
        // button is relabelled to match.
        if (Mutual.IsXp)
        {
            RestorePointList.CheckBoxes = false;
            _deleteButton.Text = TextResources.DeleteAllText();
        }

        // Replaces the designer font and colours with the current theme's.
        StyleListView();
    }

    /// <summary>
    /// Adds eleven extra labels after the default constructor has built the layout; on Load,
    /// SetupUi rescales them unless their Name is in its skip list.
    /// </summary>
    public RestorePointView(KryptonWrapLabel label3Text, KryptonWrapLabel label4Text,
                KryptonWrapLabel createText, KryptonWrapLabel removeText,
                KryptonWrapLabel idText, KryptonWrapLabel sysResLabel,
                KryptonWrapLabel descriptionText, KryptonWrapLabel createdText,
                KryptonWrapLabel eventTypeText, KryptonWrapLabel batteryText,
                KryptonWrapLabel pendingText) : this()
    {
        Controls.Add(label3Text);
        Controls.Add(label4Text);
        Controls.Add(createText);
        Controls.Add(removeText);
        Controls.Add(idText);
        Controls.Add(descriptionText);
        Controls.Add(createdText);
        Controls.Add(eventTypeText);
        Controls.Add(batteryText);
        Controls.Add(pendingText);
        Controls.Add(sysResLabel);
    }

    private void StyleListView()
    {
        // Header hot and pressed colours come from the theme; other header styles keep the library
        // defaults.
        RestorePointList.Font = Themes.Current.ListFont;
        RestorePointList.ForeColor = Themes.Current.ListForeColor;
        RestorePointList.HeaderFormatStyle = new HeaderFormatStyle
        {
            Hot = { BackColor = Themes.Current.HeaderHotBackColor },
            Pressed = { BackColor = Themes.Current.HeaderPressedBackColor }
        };
    }

    /// <summary>
    ///     Offers registration when an unregistered user tries to delete restore point(s)
    /// </summary>
    private void PromptRegistration()
    {
        // Reached only for unregistered users. With nothing checked, a prompt is shown and no
        // registration offer follows.
        int selectedItems = 0;
        SplashDialog dialog;

        // Guards against the list not existing yet; the next condition's null test then always
        // holds.
        if (RestorePointList == null)
        {
            return;
        }

        if (RestorePointList != null && RestorePointList.CheckedItems.Count == 0)
        {
            string message = TextResources.SelectRestorePointMessage();
            _confirmDialog = new ConfirmDialog(message, Host, false);
            _confirmDialog.ShowDialog();
            return;
        }
        else
        {
            selectedItems = RestorePointList.CheckedItems.Count;
            // The splash dialog receives the number of checked points, plus the renewal flag from
            // the host's label configuration.
            dialog = new SplashDialog(selectedItems, string.Empty, Host.LabelConfig.NeedsRenewal, false, false, true, null);
        }
        // The wait dialog stays up while the splash dialog and any registration form are shown.
        Host.ShowWaitDialog();
        dialog.ShowDialog(Host);
        // Close, VerifyLicence and Quit all open the registration form; Cancel only hides the wait
        // dialog; any other result throws.
        switch (dialog.GetResult())
        {
            case SplashDialog.CloseResult.Close:
            case SplashDialog.CloseResult.VerifyLicence:
                RegistrationForm f = new RegistrationForm(Host.LabelConfig.NeedsRenewal);
                f.SetModel(Host);
                f.ShowDialog(Host);
                Host.HideWaitDialog();
                break;
            case SplashDialog.CloseResult.Quit:
                RegistrationForm form = new RegistrationForm(Host.LabelConfig.NeedsRenewal);
                form.SetModel(Host);
                form.ShowDialog(Host);
                Host.HideWaitDialog();
                break;
            case SplashDialog.CloseResult.Cancel:
                Host.HideWaitDialog();
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        Host.HideWaitDialog();
    }

    /// <summary>
    /// Public entry point for reloading the list from outside.
    /// </summary>
    public void RefreshRestorePoints()
    {
        LoadRestorePoints();
    }

    private MainForm Host
    {
        get { return this._host; }
    }

    public void SetHost(MainForm o)
    {
        this._host = o;
    }

    // mouse down on the control
    private void RestorePointView_MouseDown(object sender, MouseEventArgs eargs)
    {
        Host.OnTitleBarMouseDown(eargs);
    }

    // mouse click on the control
    private void RestorePointView_MouseClick(object sender, MouseEventArgs eargs)
    {
        Host.OnTitleBarMouseUp(eargs);
    }

    /// <summary>
    /// The help link opens the host's context menu anchored at the link.
    /// </summary>
    private void HelpLinkLabel_LinkClicked(object sender, EventArgs eargs)
    {
        Host.PaletteContextMenu.Show(HelpLinkLabel);
    }

    private void LeftTabButton_Click(object sender, EventArgs eargs)
    {
        Host.SwitchPage(ActionKind.OpenHelpFile, null, null, false);
    }

    private void MiddleTabButton_Click(object sender, EventArgs eargs)
    {
        Host.SwitchPage(ActionKind.OpenAddOns, null, null, false);
    }

    private void DeleteButton_Click(object sender, EventArgs eargs)
    {
        // Unregistered users get the registration prompt, and nothing is deleted.
        if (!SettingsStore.GetRegged())
        {
            PromptRegistration();
            return;
        }

        // The empty-selection check is skipped on XP, where every point is removed regardless of
        // checks.
        if (RestorePointList.CheckedItems.Count == 0 && !Setup.Mutual.IsXp)
        {
            string message = TextResources.SelectRestorePointMessage();
            _confirmDialog = new ConfirmDialog(message, Host, false);
            _confirmDialog.ShowDialog();
            return;
        }

        string vista7SpecifyMessage;

        // The warning text differs by path: on XP it warns that all points go, otherwise only the
        // selected ones.
        if (Setup.Mutual.IsXp)
        {
            vista7SpecifyMessage = string.Format(StringTable.ul(1015269007), TextResources.AllRestorePointsDeletedWarning(), Environment.NewLine, TextResources.ContinueQuestion());
            _choiceDialog = new ChoiceDialog(vista7SpecifyMessage, Host, true, false);
        }
        else
        {
            string specifyMessage = string.Format(StringTable.ul(1015269007), TextResources.SelectedRestorePointsDeletedWarning(), Environment.NewLine, TextResources.ContinueQuestion());
            _choiceDialog = new ChoiceDialog(specifyMessage, Host, true, false);
        }

        // Only No cancels; any other dialog result goes on to delete.
        if (_choiceDialog.ShowDialog() == DialogResult.No)
        {
            return;
        }

        // XP path: if System Restore is on, turn it off, wait 5000 ms, and turn it back on; if it
        // was off, it is only turned on. The finally block re-enables the buttons even if a step
        // throws.
        if (Setup.Mutual.IsXp)
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                SetUiEnabled(false);

                if (IsSystemRestoreEnabled())
                {
                    SetSystemRestoreEnabled(false);
                    Thread.Sleep(5000);
                }

                SetSystemRestoreEnabled(true);
            }
            finally
            {
                SetUiEnabled(true);
                Cursor = Cursors.Default;
            }
        }
        else
        {
            Cursor = Cursors.WaitCursor;

            // Checked rows are removed one by one. A row without a restore point object returns at
            // once, leaving the wait cursor set and the list not reloaded.
            for (int j = 0 ; j < RestorePointList.CheckedItems.Count ; j++)
            {
                SystemRestore.RestorePoint r = ((OLVListItem)RestorePointList.CheckedItems[j]).RowObject as SystemRestore.RestorePoint;
                if (r == null)
                {
                    return;
                }

                try
                {
                    r.Remove();
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(ex.StackTrace);
                    Cursor = Cursors.Default;
                    string message = TextResources.RestorePointNotDeletedMessage();
                    _confirmDialog = new ConfirmDialog(message, Host, false);
                    _confirmDialog.ShowDialog();
                    return;
                }
            }
        }

        // Reloads from the system so that removed points disappear from the list.
        LoadRestorePoints();
        Cursor = Cursors.Default;
    }

    /// <summary>
    /// Fills the list, then reads the enabled state to set the checkbox.
    /// </summary>
    private void RestorePointView_Load(object sender, EventArgs e)
    {
        LoadRestorePoints();

        _statusLabel.Visible = true;

        bool isXpSrEnabled = IsSystemRestoreEnabled();

        // Detaching the handler stops this programmatic change from showing the XP warning or
        // calling WMI.
        _enableCheckBox.CheckedChanged -= XpSrCheckedChanged;

        _enableCheckBox.Checked = isXpSrEnabled;

        _enableCheckBox.CheckedChanged += XpSrCheckedChanged;

        // Status text and the create button follow the state just read.
        UpdateStatus(isXpSrEnabled);

        _descriptionTextBox.Text = string.Empty;

        // Runs last so the scaling uses the final set of controls, including any labels added by
        // the second constructor.
        SetupUi();
    }

    /// <summary>
    /// Scales each control's position and size by LabelSetup's ratios. For example, with RelativeX
    /// 1.5, a control at X 240 and width 124 moves to X 360 with width 186; the int cast truncates
    /// fractions.
    /// </summary>
    private void SetupUi()
    {
        /*  list of controls to not setup  */
        string[] names = {StringTable.ul(1015278796), StringTable.ul(1015278843), StringTable.ul(1015278818),
                          StringTable.ul(1015278825), StringTable.ul(1015278736), StringTable.ul(1015278751),
                          StringTable.ul(1015278733), StringTable.ul(1015278754), StringTable.ul(1015278935),
                          StringTable.ul(1015278919), StringTable.ul(1015278970)};

        // Ratios come from this control's current Size.
        LabelSetup ls = new LabelSetup(Size, null);

        float xRatio = ls.RelativeX,
              yRatio = ls.RelativeY;

        foreach (Control control in Controls)
        {
            // Controls whose Name is in the skip list keep their designer position and size.
            if (names.Contains(control.Name))
            {
                continue;
            }

            control.Location = new Point((int)(xRatio * control.Location.X),
              (int)(yRatio * control.Location.Y));

            control.Size = new Size((int)(xRatio * control.Size.Width),
              (int)(yRatio * control.Size.Height));
        }
    }

    /// <summary>
    /// Sets the status and checkbox texts for the given state; Create is usable only while System
    /// Restore is on.
    /// </summary>
    public void UpdateStatus(bool state)
    {
        if (state)
        {
            _statusLabel.Text = TextResources.SystemRestoreEnabledMessage();
            _enableLabel.Text = TextResources.SystemRestoreEnabledTitle();
        }
        else
        {
            _statusLabel.Text = TextResources.SystemRestoreDisabledMessage();
            _enableLabel.Text = TextResources.SystemRestoreDisabledTitle();
        }

        _createButton.Enabled = state;
    }

    /// <summary>
    /// Enumerates synchronously on the UI thread and replaces every row.
    /// </summary>
    public void LoadRestorePoints()
    {
        RestorePointList.Items.Clear();
        SystemRestore.RestorePoint[] restorePoints = SystemRestore.Enumerate();
        RestorePointList.AddObjects(restorePoints);
    }

    /// <summary>
    /// Four branches: XP or later, each 64-bit or not. On XP, a value of 0 means enabled; on later
    /// systems, a value of 1 does. The 64-bit branches read through Registry64 instead of
    /// Microsoft.Win32.Registry.
    /// </summary>
    public bool IsSystemRestoreEnabled()
    {
        int i;
        bool result;
        try
        {
            if (Setup.Mutual.IsXp)
            {
                if (Setup.Mutual.Is64BitOS)
                {
                    using (RegKey64 regKey64 = Registry64.LocalMachine.OpenSubKey(StringTable.ul(1015277851), false))
                    {
                        if (regKey64 == null)
                        {
                            // Thrown only to reach the catch below, which turns a missing key into
                            // false.
                            throw new InvalidOperationException(string.Format("Could not create or retrieve the specified registry subkey '{0}'", StringTable.ul(1015277851)));
                        }
                        // If the value is missing or not a boxed int, the cast throws, and the
                        // method returns false.
                        i = (int)regKey64.GetValue(StringTable.ul(1015277970), (string)null);
                        result = i == 0;
                    }
                    return result;
                }
                using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringTable.ul(1015277851)))
                {
                    if (registryKey == null)
                    {
                        throw new InvalidOperationException(string.Format("Could not create or retrieve the specified registry subkey '{0}'", StringTable.ul(1015277851)));
                    }
                    i = (int)registryKey.GetValue(StringTable.ul(1015277970));
                    result = i == 0;
                }
                return result;
            }
            if (Setup.Mutual.Is64BitOS)
            {
                using (RegKey64 regKey64 = Registry64.LocalMachine.OpenSubKey(StringTable.ul(1015277851), false))
                {
                    if (regKey64 == null)
                    {
                        throw new InvalidOperationException(string.Format("Could not create or retrieve the specified registry subkey '{0}'", StringTable.ul(1015277851)));
                    }
                    i = (int)regKey64.GetValue(StringTable.ul(1015277954), (string)null);
                    result = i == 1;
                }
                return result;
            }
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringTable.ul(1015277851)))
            {
                if (registryKey == null)
                {
                    throw new InvalidOperationException(string.Format("Could not create or retrieve the specified registry subkey '{0}'", StringTable.ul(1015277851)));
                }
                i = (int)registryKey.GetValue(StringTable.ul(1015277954));
                result = i == 1;
            }
            return result;
        }
        catch (Exception exception)
        {
            // Every failure is logged and treated as disabled.
            Logger.WriteErrorLog(exception.StackTrace);
        }
        result = false;
        return result;
    }

    /// <summary>
    /// When the worker is busy, a click requests cancellation and then pumps messages every 50 ms
    /// until the worker ends, then returns without creating a point. DoWork never reads
    /// CancellationPending, so the wait lasts until creation or its 30-second poll finishes.
    /// </summary>
    private void CreateButton_Click(object sender, EventArgs args)
    {
        if (LoadWorker.IsBusy)
        {
            if (!LoadWorker.CancellationPending)
            {
                LoadWorker.CancelAsync();

                while (LoadWorker.IsBusy)
                {
                    try
                    {
                        Application.DoEvents();
                        Thread.Sleep(50);
                    }

                    catch (Exception ex)
                    {
                        Logger.WriteErrorLog(ex.StackTrace);
                    }
                }
            }

            return;
        }

        // On the Win8 path, creation is refused while the newest point is less than a day old.
        // Both tests agree: a point 23.5 hours old is 0.98 days, so it passes both and is refused.
        if (Setup.Mutual.IsWin8)
        {
            if (SystemRestore.Last != null)
            {
                DateTime time = SystemRestore.Last.CreationTime;

                bool dayOk = (DateTime.Now - time).TotalDays < 1;
                bool hourOk = (DateTime.Now - time).TotalHours < 24;

                if (dayOk && hourOk)
                {
                    string message = TextResources.OneRestorePointPerDayMessage();
                    _confirmDialog = new ConfirmDialog(message, Host, false);
                    _confirmDialog.ShowDialog();
                    return;
                }
            }
        }

        // Returns silently when System Restore is off, though UpdateStatus normally keeps the
        // button disabled in that state.
        if (!IsSystemRestoreEnabled())
        {
            return;
        }

        // An empty box falls back to the default description; text made only of spaces is kept as
        // typed.
        _description = _descriptionTextBox.Text;

        if (_descriptionTextBox.Text == string.Empty)
        {
            _description = TextResources.RestorePointCreatedByText();
        }

        // These controls stay disabled until LoadWorker_RunWorkerCompleted turns them back on.
        _descriptionTextBox.Enabled = false;
        _statusLabel.Visible = true;
        _statusLabel.Text = TextResources.CreatingRestorePointText();
        _enableCheckBox.Enabled = false;
        _enableLabel.Enabled = false;
        Cursor = Cursors.WaitCursor;

        _deleteButton.Enabled = false;
        _createButton.Enabled = false;

        LoadWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Runs on the worker thread. It snapshots the existing points, creates a point whose name is
    /// formatted from the description and LabelSetup.LabelName, then polls every 200 ms until a new
    /// sequence number appears or TimeoutNotExpired reports the 30000 limit has passed. Example:
    /// snapshot {5, 6}; a poll returning {5, 6} keeps waiting, and one returning {5, 6, 7} stops.
    /// </summary>
    private void LoadWorker_DoWork(object sender, DoWorkEventArgs args)
    {
        try
        {
            _previousPoints = new List<SystemRestore.RestorePoint>(SystemRestore.Enumerate());
            _createButton.SetDrawFocusRectangle(true);
            long sequence;
            // Begin returns a sequence number through its out parameter, and End is called with
            // that same number.
            RestorePointCreator.Begin(String.Format(StringTable.ul(1015278010), _description, LabelSetup.LabelName), out sequence);
            RestorePointCreator.End(sequence);

            DateTime started = DateTime.Now;
            List<SystemRestore.RestorePoint> list = new List<SystemRestore.RestorePoint>(SystemRestore.Enumerate());
            // TrueForAll is true for an empty list, so an empty enumeration keeps polling until
            // the timeout.
            while (list.TrueForAll(p => _previousPoints.Exists(q => q.SequenceNumber == p.SequenceNumber)) && Setup.Mutual.TimeoutNotExpired(started, 30000))
            {
                Thread.Sleep(200);
                list.Clear();
                list.AddRange(SystemRestore.Enumerate());
            }
            // Set even after a timeout, when the array holds only the old points.
            args.Result = list.ToArray();
        }
        catch (Exception e)
        {
            // After an exception, Result stays null, which the completion handler reports as an
            // error.
            Logger.WriteErrorLog(e.StackTrace);
        }
    }

    /// <summary>
    /// Runs on the UI thread. It re-enables the controls disabled in CreateButton_Click whatever
    /// the outcome, and replaces the rows only when DoWork produced a result.
    /// </summary>
    private void LoadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
    {
        _statusLabel.Text = args.Result != null ? TextResources.RestorePointCreatedMessage() : "An unexpected error occurred.";
        Cursor = Cursors.Default;

        _deleteButton.Enabled = true;
        _createButton.Enabled = true;

        _enableCheckBox.Enabled = true;
        _enableLabel.Enabled = true;

        _createButton.Text = TextResources.CreateText();

        _descriptionTextBox.Enabled = true;
        _descriptionTextBox.Text = string.Empty;

        if (args.Result != null)
        {
            // BeginUpdate and EndUpdate keep the clear and refill from redrawing row by row.
            RestorePointList.BeginUpdate();
            RestorePointList.Items.Clear();
            RestorePointList.AddObjects((SystemRestore.RestorePoint[])args.Result);
            RestorePointList.EndUpdate();
        }

        RestorePointList.Refresh();
    }

    /// <summary>
    /// On XP, unchecking asks for confirmation; any answer but Yes re-checks the box with the
    /// handler detached, so the reset doesn't call this method again. Other systems get no prompt.
    /// </summary>
    private void XpSrCheckedChanged(object sender, EventArgs eargs)
    {
        if (!_enableCheckBox.Checked && Setup.Mutual.IsXp)
        {
            /* show warning dialog */
            string specifyMessage = string.Format(StringTable.ul(1015269007), TextResources.TurnOffSystemRestoreWarning(),
              Environment.NewLine, TextResources.ContinueQuestion());

            _choiceDialog = new ChoiceDialog(specifyMessage, Host, true, false);

            if (_choiceDialog.ShowDialog() != DialogResult.Yes)
            {
                _enableCheckBox.CheckedChanged -= XpSrCheckedChanged;
                _enableCheckBox.Checked = true;
                _enableCheckBox.CheckedChanged += XpSrCheckedChanged;
                return;
            }
        }

        try
        {
            Cursor = Cursors.WaitCursor;
            SetUiEnabled(false);
            // Applies the checkbox state through WMI, then reloads, since turning System Restore
            // off can change which points exist.
            SetSystemRestoreEnabled(_enableCheckBox.Checked);
            LoadRestorePoints();
        }
        finally
        {
            SetUiEnabled(true);
            Cursor = Cursors.Default;
        }

        // Runs after the finally block, so Create ends up enabled only when System Restore is on,
        // even though SetUiEnabled(true) turned it on.
        UpdateStatus(_enableCheckBox.Checked);
    }

    /// <summary>
    /// Toggles every control a user could use to start another change while one is running.
    /// </summary>
    private void SetUiEnabled(bool state)
    {
        _enableCheckBox.Enabled = state;
        _enableLabel.Enabled = state;
        _createButton.Enabled = state;
        _deleteButton.Enabled = state;
    }

    /// <summary>
    /// Calls the Enable or Disable method of the WMI SystemRestore class in root\default for the
    /// system drive. Errors show a message box instead of being thrown, so callers carry on as if
    /// the call succeeded.
    /// </summary>
    private void SetSystemRestoreEnabled(bool enable)
    {
        if (enable)
        {
            try
            {
                // The drive is the root of the system directory; for example, C:\Windows\system32
                // gives C:\.
                string driveName = Path.GetPathRoot(Environment.SystemDirectory);
                ManagementScope sysRestoreScope =
                  new ManagementScope(@"root\default");
                ManagementPath sysRestorePath =
                  new ManagementPath("SystemRestore");
                ObjectGetOptions sysRestoreOptions = new ObjectGetOptions();
                ManagementClass sysRestoreClass = new ManagementClass(sysRestoreScope,
                                                    sysRestorePath, sysRestoreOptions);
                ManagementBaseObject pdwRestorePointParams =
                  sysRestoreClass.GetMethodParameters("Enable");
                pdwRestorePointParams["Drive"] = driveName;
                // ReSharper disable once UnusedVariable
                ManagementBaseObject pdwRestorePointOut =
                  sysRestoreClass.InvokeMethod("Enable",
                                               pdwRestorePointParams,
                                               null);
            }
            catch (Exception e)
            {
                MessageBox.Show("An unexpected error occurred: " + e.Message);
            }
        }
        else
        {
            try
            {
                string driveName = Path.GetPathRoot(Environment.SystemDirectory);
                ManagementScope sysRestoreScope =
                  new ManagementScope(@"root\default");
                ManagementPath sysRestorePath =
                  new ManagementPath("SystemRestore");
                ObjectGetOptions sysRestoreOptions = new ObjectGetOptions();
                ManagementClass sysRestoreClass = new ManagementClass(sysRestoreScope,
                                                    sysRestorePath, sysRestoreOptions);
                ManagementBaseObject pdwRestorePointParams =
                  sysRestoreClass.GetMethodParameters("Disable");
                pdwRestorePointParams["Drive"] = driveName;
                // ReSharper disable once UnusedVariable
                ManagementBaseObject pdwRestorePointOut =
                  sysRestoreClass.InvokeMethod("Disable",
                                               pdwRestorePointParams,
                                               null);
            }
            catch (Exception e)
            {
                MessageBox.Show("An unexpected error occurred: " + e.Message);
            }
        }
    }

    /// <summary>
    /// Disposes designer-owned components such as the state ImageList before the base disposal.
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
    /// Designer layout. The positions and sizes set here are the values that SetupUi multiplies on
    /// load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        this.CopyrightLabel = new KryptonLabel();
        this._helpIcon = new PictureBox();
        this.HelpLinkLabel = new KryptonLinkLabel();
        this.TitleLabel = new Label();
        this._headingLabel = new KryptonLabel();
        this.RestorePointList = new ObjectListView();
        this._descriptionColumn = new OLVColumn();
        this._creationTimeColumn = new OLVColumn();
        this._stateImages = new ImageList(this.components);
        this._listHeaderLabel = new KryptonWrapLabel();
        this._descriptionTextBox = new KryptonTextBox();
        this._descriptionLabel = new KryptonWrapLabel();
        this.LoadWorker = new BackgroundWorker();
        this._statusLabel = new KryptonWrapLabel();
        this._enableCheckBox = new KryptonCheckBox();
        this._createButton = new ActionButton3();
        this._currentTabButton = new TabButton();
        this._middleTabButton = new TabButton();
        this._leftTabButton = new TabButton();
        this._deleteButton = new ActionButton3();
        this._enableLabel = new KryptonWrapLabel();
        this.SubtitleLabel = new Label();
        ((ISupportInitialize)(this._helpIcon)).BeginInit();
        ((ISupportInitialize)(this.RestorePointList)).BeginInit();
        this.SuspendLayout();
        //
        // CopyrightLabel
        //
        this.CopyrightLabel.Location = new Point(278, 536);
        this.CopyrightLabel.Name = StringTable.ul(1015278241);
        this.CopyrightLabel.Size = new Size(67, 21);
        this.CopyrightLabel.StateCommon.ShortText.Color1 = Color.White;
        this.CopyrightLabel.StateCommon.ShortText.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.CopyrightLabel.TabIndex = 108;
        this.CopyrightLabel.Values.Text = TextResources.CopyrightText();
        //
        // _helpIcon
        //
        this._helpIcon.BackColor = Color.Transparent;
        this._helpIcon.Image = ImageResources.HelpIcon();
        this._helpIcon.Location = new Point(813, 538);
        this._helpIcon.Margin = new Padding(0);
        this._helpIcon.Name = StringTable.ul(1015278325);
        this._helpIcon.Size = new Size(15, 15);
        this._helpIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        this._helpIcon.TabIndex = 122;
        this._helpIcon.TabStop = false;
        //
        // HelpLinkLabel
        //
        this.HelpLinkLabel.Location = new Point(830, 536);
        this.HelpLinkLabel.Name = StringTable.ul(1015278332);
        this.HelpLinkLabel.OverrideFocus.DrawFocus = InheritBool.False;
        this.HelpLinkLabel.OverrideNotVisited.ShortText.Color1 = Color.White;
        this.HelpLinkLabel.OverridePressed.ShortText.Color1 = Color.White;
        this.HelpLinkLabel.OverrideVisited.ShortText.Color1 = Color.White;
        this.HelpLinkLabel.Size = new Size(36, 20);
        this.HelpLinkLabel.StateCommon.DrawFocus = InheritBool.False;
        this.HelpLinkLabel.StateCommon.ShortText.Color1 = Color.White;
        this.HelpLinkLabel.StateCommon.ShortText.Color2 = Color.White;
        this.HelpLinkLabel.TabIndex = 121;
        this.HelpLinkLabel.Values.Text = TextResources.HelpText();
        this.HelpLinkLabel.LinkClicked += new EventHandler(this.HelpLinkLabel_LinkClicked);
        //
        // TitleLabel
        //
        this.TitleLabel.BackColor = Color.Transparent;
        this.TitleLabel.Font = new Font(StringTable.ul(1015278430), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.TitleLabel.ForeColor = Color.Black;
        this.TitleLabel.Location = new Point(645, 25);
        this.TitleLabel.Name = StringTable.ul(1015278459);
        this.TitleLabel.Size = new Size(185, 32);
        this.TitleLabel.TabIndex = 151;
        this.TitleLabel.TabStop = true;
        this.TitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        //
        // _headingLabel
        //
        this._headingLabel.Location = new Point(244, 87);
        this._headingLabel.Name = StringTable.ul(1015281403);
        this._headingLabel.Size = new Size(65, 32);
        this._headingLabel.StateCommon.ShortText.Color1 = Color.Black;
        this._headingLabel.StateCommon.ShortText.Font = new Font("Arial", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this._headingLabel.TabIndex = 307;
        this._headingLabel.Values.Text = StringTable.ul(1015281381);
        //
        // RestorePointList
        //
        this.RestorePointList.AllColumns.Add(this._descriptionColumn);
        this.RestorePointList.AllColumns.Add(this._creationTimeColumn);
        this.RestorePointList.BorderStyle = BorderStyle.FixedSingle;
        this.RestorePointList.CheckBoxes = true;
        this.RestorePointList.Columns.AddRange(new ColumnHeader[] {
            this._descriptionColumn,
            this._creationTimeColumn});
        this.RestorePointList.Font = new Font(StringTable.ul(1015268514), 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.RestorePointList.ForeColor = Color.Black;
        this.RestorePointList.FullRowSelect = true;
        this.RestorePointList.HighlightForegroundColor = Color.White;
        this.RestorePointList.Location = new Point(239, 142);
        this.RestorePointList.MultiSelect = false;
        this.RestorePointList.Name = StringTable.ul(1015281297);
        this.RestorePointList.SelectAllOnControlA = false;
        this.RestorePointList.SelectColumnsOnRightClick = false;
        this.RestorePointList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
        this.RestorePointList.ShowGroups = false;
        this.RestorePointList.Size = new Size(650, 299);
        this.RestorePointList.StateImageList = this._stateImages;
        this.RestorePointList.TabIndex = 311;
        this.RestorePointList.UseCompatibleStateImageBehavior = false;
        this.RestorePointList.View = View.Details;
        //
        // _descriptionColumn
        //
        this._descriptionColumn.AspectName = StringTable.ul(1015281288);
        this._descriptionColumn.CellPadding = null;
        this._descriptionColumn.Text = StringTable.ul(1015281341);
        this._descriptionColumn.Width = 320;
        //
        // _creationTimeColumn
        //
        this._creationTimeColumn.AspectName = StringTable.ul(1015281489);
        this._creationTimeColumn.CellPadding = null;
        this._creationTimeColumn.Text = StringTable.ul(1015281489);
        this._creationTimeColumn.Width = 330;
        //
        // _stateImages
        //
        this._stateImages.ColorDepth = ColorDepth.Depth8Bit;
        this._stateImages.ImageSize = new Size(15, 15);
        this._stateImages.TransparentColor = Color.Transparent;
        //
        // _listHeaderLabel
        //
        this._listHeaderLabel.AutoEllipsis = true;
        this._listHeaderLabel.AutoSize = false;
        this._listHeaderLabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._listHeaderLabel.ForeColor = Color.Black;
        this._listHeaderLabel.Location = new Point(238, 122);
        this._listHeaderLabel.Name = StringTable.ul(1015281479);
        this._listHeaderLabel.Size = new Size(650, 17);
        this._listHeaderLabel.StateCommon.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._listHeaderLabel.StateCommon.TextColor = Color.Black;
        this._listHeaderLabel.Text = StringTable.ul(1015281520);
        this._listHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // _descriptionTextBox
        //
        this._descriptionTextBox.Location = new Point(443, 480);
        this._descriptionTextBox.Name = StringTable.ul(1015281446);
        this._descriptionTextBox.PaletteMode = PaletteMode.ProfessionalSystem;
        this._descriptionTextBox.Size = new Size(239, 20);
        this._descriptionTextBox.TabIndex = 315;
        //
        // _descriptionLabel
        //
        this._descriptionLabel.AutoEllipsis = true;
        this._descriptionLabel.AutoSize = false;
        this._descriptionLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this._descriptionLabel.ForeColor = Color.Black;
        this._descriptionLabel.Location = new Point(444, 442);
        this._descriptionLabel.Name = StringTable.ul(1015281616);
        this._descriptionLabel.Size = new Size(303, 33);
        this._descriptionLabel.StateCommon.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this._descriptionLabel.StateCommon.TextColor = Color.Black;
        this._descriptionLabel.Text = StringTable.ul(1015281604);
        this._descriptionLabel.TextAlign = ContentAlignment.BottomLeft;
        //
        // LoadWorker
        //
        this.LoadWorker.WorkerSupportsCancellation = true;
        this.LoadWorker.DoWork += new DoWorkEventHandler(this.LoadWorker_DoWork);
        this.LoadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.LoadWorker_RunWorkerCompleted);
        //
        // _statusLabel
        //
        this._statusLabel.AutoEllipsis = true;
        this._statusLabel.AutoSize = false;
        this._statusLabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._statusLabel.ForeColor = Color.Black;
        this._statusLabel.Location = new Point(379, 503);
        this._statusLabel.Name = StringTable.ul(1015281556);
        this._statusLabel.Size = new Size(370, 17);
        this._statusLabel.StateCommon.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._statusLabel.StateCommon.TextColor = Color.Black;
        this._statusLabel.Text = StringTable.ul(1015281548);
        this._statusLabel.TextAlign = ContentAlignment.MiddleCenter;
        this._statusLabel.Visible = false;
        //
        // _enableCheckBox
        //
        this._enableCheckBox.Images.CheckedDisabled = ImageResources.EnableCheckBoxOnDisabled();
        this._enableCheckBox.Images.CheckedNormal = ImageResources.EnableCheckBoxOn();
        this._enableCheckBox.Images.CheckedPressed = ImageResources.EnableCheckBoxOn();
        this._enableCheckBox.Images.CheckedTracking = ImageResources.EnableCheckBoxOn();
        this._enableCheckBox.Images.UncheckedDisabled = ImageResources.EnableCheckBoxOffDisabled();
        this._enableCheckBox.Images.UncheckedNormal = ImageResources.EnableCheckBoxOff();
        this._enableCheckBox.Images.UncheckedPressed = ImageResources.EnableCheckBoxOff();
        this._enableCheckBox.Images.UncheckedTracking = ImageResources.EnableCheckBoxOff();
        this._enableCheckBox.LabelStyle = LabelStyle.NormalControl;
        this._enableCheckBox.Location = new Point(240, 451);
        this._enableCheckBox.Name = StringTable.ul(1015280734);
        this._enableCheckBox.Size = new Size(22, 16);
        this._enableCheckBox.StateCommon.ShortText.Color1 = Color.Black;
        this._enableCheckBox.StateCommon.ShortText.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this._enableCheckBox.StateDisabled.ShortText.Color1 = Color.Gray;
        this._enableCheckBox.TabIndex = 351;
        this._enableCheckBox.Values.Text = string.Empty;
        this._enableCheckBox.CheckedChanged += new EventHandler(this.XpSrCheckedChanged);
        //
        // _createButton
        //
        this._createButton.BackColor = Color.Transparent;
        this._createButton.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._createButton.SetDrawFocusRectangle(false);
        this._createButton.Location = new Point(252, 480);
        this._createButton.Name = StringTable.ul(1015280716);
        this._createButton.SetDrawBorder(false);
        this._createButton.Size = new Size(124, 30);
        this._createButton.TabIndex = 312;
        this._createButton.SetTextColor(Color.White);
        this._createButton.AddClickHandler(new EventHandler(this.CreateButton_Click));
        //
        // _currentTabButton
        //
        this._currentTabButton.BackColor = Color.Transparent;
        this._currentTabButton.BackgroundImageLayout = ImageLayout.Stretch;
        this._currentTabButton.SetTextColor(Color.White);
        this._currentTabButton.Cursor = Cursors.Hand;
        this._currentTabButton.Location = new Point(735, 87);
        this._currentTabButton.Name = StringTable.ul(1015280744);
        this._currentTabButton.Size = new Size(152, 27);
        this._currentTabButton.TabIndex = 159;
        //
        // _middleTabButton
        //
        this._middleTabButton.BackColor = Color.Transparent;
        this._middleTabButton.BackgroundImageLayout = ImageLayout.Stretch;
        this._middleTabButton.SetTextColor(Color.White);
        this._middleTabButton.Cursor = Cursors.Hand;
        this._middleTabButton.Location = new Point(579, 87);
        this._middleTabButton.Name = StringTable.ul(1015280641);
        this._middleTabButton.Size = new Size(152, 27);
        this._middleTabButton.TabIndex = 158;
        this._middleTabButton.AddClickHandler(new EventHandler(this.MiddleTabButton_Click));
        //
        // _leftTabButton
        //
        this._leftTabButton.BackColor = Color.Transparent;
        this._leftTabButton.BackgroundImageLayout = ImageLayout.Stretch;
        this._leftTabButton.SetTextColor(Color.White);
        this._leftTabButton.Cursor = Cursors.Hand;
        this._leftTabButton.Location = new Point(423, 87);
        this._leftTabButton.Name = StringTable.ul(1015280696);
        this._leftTabButton.Size = new Size(152, 27);
        this._leftTabButton.TabIndex = 157;
        this._leftTabButton.AddClickHandler(new EventHandler(this.LeftTabButton_Click));
        //
        // _deleteButton
        //
        this._deleteButton.BackColor = Color.Transparent;
        this._deleteButton.Font = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        this._deleteButton.SetDrawFocusRectangle(false);
        this._deleteButton.Location = new Point(751, 480);
        this._deleteButton.Name = StringTable.ul(1015280687);
        this._deleteButton.SetDrawBorder(false);
        this._deleteButton.Size = new Size(124, 30);
        this._deleteButton.TabIndex = 129;
        this._deleteButton.SetTextColor(Color.White);
        this._deleteButton.AddClickHandler(new EventHandler(this.DeleteButton_Click));
        //
        // _enableLabel
        //
        this._enableLabel.AutoEllipsis = true;
        this._enableLabel.AutoSize = false;
        this._enableLabel.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this._enableLabel.ForeColor = Color.Black;
        this._enableLabel.Location = new Point(262, 444);
        this._enableLabel.Name = StringTable.ul(1015280863);
        this._enableLabel.Size = new Size(150, 30);
        this._enableLabel.StateCommon.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
        this._enableLabel.StateCommon.TextColor = Color.Black;
        this._enableLabel.StateDisabled.TextColor = Color.Gray;
        this._enableLabel.Text = StringTable.ul(1015280888);
        this._enableLabel.TextAlign = ContentAlignment.MiddleLeft;
        //
        // SubtitleLabel
        //
        this.SubtitleLabel.BackColor = Color.Transparent;
        this.SubtitleLabel.Font = new Font(StringTable.ul(1015268514), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.SubtitleLabel.ForeColor = Color.White;
        this.SubtitleLabel.Location = new Point(540, 60);
        this.SubtitleLabel.Name = StringTable.ul(1015278363);
        this.SubtitleLabel.Size = new Size(360, 17);
        this.SubtitleLabel.TabIndex = 355;
        this.SubtitleLabel.TabStop = true;
        this.SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        //
        // RestorePointView
        //
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackgroundImage = ImageResources.PanelBackground();
        this.Controls.Add(this.SubtitleLabel);
        this.Controls.Add(this._enableLabel);
        this.Controls.Add(this._enableCheckBox);
        this.Controls.Add(this._statusLabel);
        this.Controls.Add(this._descriptionLabel);
        this.Controls.Add(this._descriptionTextBox);
        this.Controls.Add(this._createButton);
        this.Controls.Add(this._listHeaderLabel);
        this.Controls.Add(this.RestorePointList);
        this.Controls.Add(this._headingLabel);
        this.Controls.Add(this._currentTabButton);
        this.Controls.Add(this._middleTabButton);
        this.Controls.Add(this._leftTabButton);
        this.Controls.Add(this.TitleLabel);
        this.Controls.Add(this._deleteButton);
        this.Controls.Add(this._helpIcon);
        this.Controls.Add(this.HelpLinkLabel);
        this.Controls.Add(this.CopyrightLabel);
        this.DoubleBuffered = true;
        this.Name = StringTable.ul(1015280795);
        this.Size = new Size(900, 567);
        this.Load += new EventHandler(this.RestorePointView_Load);
        this.MouseClick += new MouseEventHandler(this.RestorePointView_MouseClick);
        this.MouseDown += new MouseEventHandler(this.RestorePointView_MouseDown);
        ((ISupportInitialize)(this._helpIcon)).EndInit();
        ((ISupportInitialize)(this.RestorePointList)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
