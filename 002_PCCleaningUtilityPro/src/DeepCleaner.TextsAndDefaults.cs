/*
 * Part of the DeepCleaner control that sets captions and list styling, handles mouse input on
 * check boxes and category labels, and runs the context-menu actions that check, uncheck or
 * restore defaults for one panel of check boxes. A right-click on a label opens CleanContextMenu
 * with that label as caller. The menu handlers read the caller back, SelectPanelForLabel stores
 * the matching panel in HeaderPanel, and ApplyPanelCheckState or SetDefaultsForPanel then work on
 * that panel. State shared across calls lives in the HeaderPanel, IsScanning and HostForm fields.
 * SetHost has to run before any method that reaches the host through GetHost, which covers the
 * dialogs and the mouse forwarding.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using Setup;
// ReSharper disable AssignNullToNotNullAttribute

namespace BRIVOTO
{
    public sealed partial class DeepCleaner : UserControl
    {
        /// <summary>
        /// Assigns every caption from TextResources. The pairing of control and caption is set only
        /// by this list, so a control's name is no guide to its text: IeCacheCheck shows
        /// SavedPasswordsText and SystemTempCheck shows CookiesText. Some captions are reused;
        /// CookiesText goes to IeDownloadCheck, SystemTempCheck and SysWinErrorCheck. Calling it
        /// again refreshes the texts, and because it ends by calling ApplyHeaderStyles it also
        /// reapplies the current theme to both lists.
        /// </summary>
        private void RefreshLabelTexts()
        {
            DetailHintLabel.Text = TextResources.DoubleClickItemHint();
            NoteLabel.Text = TextResources.SelectWhatToCleanHint();
            DetailLabelTwo.Text = TextResources.SelectAllCheckText();
            DetailLabelOne.Text = TextResources.RestoreDefaultsText();
            AnalyzeButton.Text = TextResources.AnalyzeText();
            CleanButton.Text = TextResources.CleanText();
            StatusWrapLabel.Text = TextResources.BackText();
            // IeLabel's caption comes from a format string taken from StringTable, filled with the
            // two browser names in that order.
            IeLabel.Text = string.Format(StringTable.ul(1015281902), TextResources.MicrosoftEdgeText(), TextResources.InternetExplorerText());
            IePasswordCheck.Text = TextResources.TemporaryInternetFilesText();
            IeAutocompleteCheck.Text = TextResources.HistoryText();
            IeDownloadCheck.Text = TextResources.CookiesText();
            IeIndexCheck.Text = TextResources.TypedUrlsText();
            IeTypedUrlCheck.Text = TextResources.IndexDatFilesText();
            IeCookiesCheck.Text = TextResources.DownloadedFilesText();
            IeHistoryCheck.Text = TextResources.AutocompleteFormHistoryText();
            IeCacheCheck.Text = TextResources.SavedPasswordsText();
            ExplorerLabel.Text = TextResources.WindowsExplorerText();
            ChSavedFormCheck.Text = TextResources.RecentDocumentsText();
            ChDownloadCheck.Text = TextResources.RunHistoryText();
            ChSessionCheck.Text = TextResources.OtherExplorerMruListsText();
            ChDownloadHistoryCheck.Text = TextResources.ThumbnailCacheText();
            ChCookieCheck.Text = TextResources.NetworkPasswordsText();
            SystemLabel.Text = TextResources.SystemText();
            ChInternetHistoryCheck.Text = TextResources.RecycleBinText();
            ChInternetCacheCheck.Text = TextResources.TemporaryFilesText();
            FfCompactDbCheck.Text = TextResources.ClipboardText();
            FfSavedPasswordCheck.Text = TextResources.MemoryDumpsText();
            FfSavedFormCheck.Text = TextResources.ChkdskFileFragmentsText();
            FfSitePrefsCheck.Text = TextResources.WindowsLogFilesText();
            FfSessionCheck.Text = TextResources.WindowsErrorReportingText();
            FfDownloadHistoryCheck.Text = TextResources.DnsCacheText();
            FfCookieCheck.Text = TextResources.FontCacheText();
            FfInternetHistoryCheck.Text = TextResources.StartMenuShortcutsText();
            FfInternetCacheCheck.Text = TextResources.DesktopShortcutsText();
            AdvancedLabel.Text = TextResources.AdvancedText();
            ExplorerThumbCheck.Text = TextResources.EventLogsText();
            ExplorerMruCheck.Text = TextResources.EnvironmentPathText();
            ExplorerRunCheck.Text = TextResources.WipeFreeSpaceText();
            ExplorerRecentCheck.Text = TextResources.IisLogFilesText();
            SelectAllItem.Text = TextResources.CheckAllText();
            ClearSelectionItem.Text = TextResources.UncheckAllText();
            AnalyzeItem.Text = TextResources.AnalyzeText();
            CleanItem.Text = TextResources.CleanText();
            RestoreDefaultsItem.Text = TextResources.RestoreDefaultsText();
            RecentLabel.Text = TextResources.AnalysisResultsLabel();
            // Uses the same hint text as DetailHintLabel.
            RunLabel.Text = TextResources.DoubleClickItemHint();
            MruLabel.Text = TextResources.AnalysisCompleteText();
            ThumbLabel.Text = TextResources.ElapsedTimeLabel();
            NetworkLabel.Text = TextResources.CanBeFreedFormat();
            // Chained assignment gives NameColumn and nameColumn the same caption, and the next
            // line does the same for the two size columns.
            NameColumn.Text = nameColumn.Text = TextResources.NameColumnText();
            SizeColumn.Text = sizeColumn.Text = TextResources.SizeColumnText();
            PathColumn.Text = TextResources.ItemsColumnText();
            FirefoxLabel.Text = TextResources.MozillaFirefoxText();
            SystemMemoryDumpCheck.Text = TextResources.InternetCacheText();
            SystemClipboardCheck.Text = TextResources.InternetHistoryText();
            SystemTempCheck.Text = TextResources.CookiesText();
            SystemRecycleCheck.Text = TextResources.DownloadHistoryText();
            AdvancedIisLogCheck.Text = TextResources.SessionText();
            AdvancedWipeFreeSpaceCheck.Text = TextResources.SitePreferencesText();
            AdvancedEnvPathCheck.Text = TextResources.SavedFormInformationText();
            AdvancedEventLogCheck.Text = TextResources.SavedPasswordsText();
            AppAcrobatCheck.Text = TextResources.CompactDatabasesText();
            ChromeLabel.Text = TextResources.GoogleChromeText();
            SysFontCacheCheck.Text = TextResources.InternetCacheText();
            SysDnsCheck.Text = TextResources.InternetHistoryText();
            SysWinErrorCheck.Text = TextResources.CookiesText();
            SysLogCheck.Text = TextResources.DownloadHistoryText();
            SysChkCheck.Text = TextResources.SessionText();
            AppNotepadCheck.Text = TextResources.DownloadedFilesText();
            AppMediaPlayerCheck.Text = TextResources.SavedFormInformationText();
            AppSkypeCheck.Text = TextResources.SavedPasswordsText();
            AppReaderCheck.Text = TextResources.CompactDatabasesText();
            ApplicationsLabel.Text = TextResources.ApplicationsText();
            OptionDownloadCheck.Text = TextResources.AdobeAcrobatReaderText();
            OptionHistoryCheck.Text = TextResources.NotepadPlusPlusText();
            OptionCookieCheck.Text = TextResources.SkypeText();
            OptionCacheCheck.Text = TextResources.WindowsMediaPlayerText();
            UtilitiesLabel.Text = TextResources.UtilitiesText();
            CleanLogOption.Text = TextResources.SevenZipText();
            CleanTempOption.Text = TextResources.TeamViewerText();
            CleanRecycleOption.Text = TextResources.WindowsDefenderText();

            ApplyHeaderStyles();
        }

        /// <summary>
        /// Reads the font, fore colour and header colours from Themes.Current at call time, so it
        /// must run again after a theme change to pick up the new values.
        /// </summary>
        private void ApplyHeaderStyles()
        {
            ResultList.Font = Themes.Current.ListFont;
            ResultList.ForeColor = Themes.Current.ListForeColor;

            DetailList.Font = Themes.Current.ListFont;
            DetailList.ForeColor = Themes.Current.ListForeColor;

            // A single HeaderFormatStyle instance is shared by both lists, so Hot and Pressed
            // colours set through either list land on the same object.
            var headerStyle = new HeaderFormatStyle();
            ResultList.HeaderFormatStyle = headerStyle;
            ResultList.HeaderFormatStyle.Hot.BackColor = Themes.Current.HeaderHotBackColor;
            ResultList.HeaderFormatStyle.Pressed.BackColor = Themes.Current.HeaderPressedBackColor;

            // DetailList now points at the same style object, so these two lines write the values
            // just set through ResultList a second time.
            DetailList.HeaderFormatStyle = headerStyle;
            DetailList.HeaderFormatStyle.Hot.BackColor = Themes.Current.HeaderHotBackColor;
            DetailList.HeaderFormatStyle.Pressed.BackColor = Themes.Current.HeaderPressedBackColor;
        }
        /// <summary>
        /// Handles mouse-down on a check box. A right-click while not busy sets the busy flag and
        /// opens CleanContextMenu at the cursor. A left-click while not busy returns early. Every
        /// other case, including any click while busy, falls through and raises this control's own
        /// MouseDown.
        /// </summary>
        private void HandleCheckBoxMouseDown(object sender, MouseEventArgs args)
        {
            var checkBox = (KryptonCheckBox)sender;

            // The busy flag is IsScanning, so a right-click here marks the control busy until
            // HandleCheckBoxMouseUp clears it, and while it is set the left-click early return no
            // longer applies.
            if (args.Button == MouseButtons.Right && !IsBusy())
            {
                SetBusy(true);
                if (CleanContextMenu != null)
                {
                    // The check box becomes the menu's caller, and because it is not a
                    // KryptonWrapLabel, the select, clear and defaults handlers below return
                    // without changes for a menu opened this way.
                    CleanContextMenu.Show(sender, Cursor.Position);
                }
                else
                {
                    CleanContextMenu?.Close();
                }
            }
            else if (args.Button == MouseButtons.Left && !IsBusy())
            {
                // MouseEventArgs has no cancel flag, so returning only skips raising this
                // control's MouseDown and does not stop the check box from handling the click
                // itself.
                return;
            }

            // The arguments still carry coordinates relative to the check box, not to this
            // control.
            OnMouseDown(args);
        }

        /// <summary>
        /// Clears IsScanning on every mouse-up, whatever set it, then raises this control's MouseUp
        /// with the check box's arguments.
        /// </summary>
        private void HandleCheckBoxMouseUp(object sender, MouseEventArgs args)
        {
            SetBusy(false);
            OnMouseUp(args);
        }

        public void Initialize()
        {
        }

        /// <summary>
        /// Passes the arguments to the host's title-bar handler unchanged, so coordinates stay
        /// relative to the sender. The host must already be set, or the call throws.
        /// </summary>
        private void ForwardMouseDown(object sender, MouseEventArgs args)
        {
            GetHost().OnTitleBarMouseDown(args);
        }

        /// <summary>
        /// Release counterpart of ForwardMouseDown, with the same unchanged arguments.
        /// </summary>
        private void ForwardMouseUp(object sender, MouseEventArgs args)
        {
            GetHost().OnTitleBarMouseUp(args);
        }

        /// <summary>
        /// Shows the splash dialog modally over the host, then a registration form for three of its
        /// four close results, keeping the host's wait dialog up meanwhile.
        /// </summary>
        private void RunCleanupDialog()
        {
            // Error count and size default to 0 and an empty string and are read from Mutual only
            // when a file exists at DeepCleanErrorsPath.
            var errorCount = 0;
            var size = string.Empty;
            if (File.Exists(Mutual.DeepCleanErrorsPath))
            {
                errorCount = Mutual.DeepCleanerErrorCount;
                size = Mutual.DeepCleanerSize;
            }
            var splash = new SplashDialog(errorCount, size, GetHost().LabelConfig.NeedsRenewal, true, false, false, null);

            // The wait dialog is shown before the modal splash. ShowDialog blocks until the splash
            // closes, so GetResult below reads its final result.
            GetHost().ShowWaitDialog();
            splash.ShowDialog(GetHost());

            switch (splash.GetResult())
            {
                // Cancelled, Restart and Proceed all open a RegistrationForm built with the host's
                // NeedsRenewal flag and bound to the host through SetModel before it is shown
                // modally.
                case SplashDialog.CloseResult.Cancelled:
                case SplashDialog.CloseResult.Restart:
                    var registration = new RegistrationForm(GetHost().LabelConfig.NeedsRenewal);
                    registration.SetModel(GetHost());
                    registration.ShowDialog(GetHost());
                    GetHost().HideWaitDialog();
                    break;
                case SplashDialog.CloseResult.Proceed:
                    var proceedRegistration = new RegistrationForm(GetHost().LabelConfig.NeedsRenewal);
                    proceedRegistration.SetModel(GetHost());
                    proceedRegistration.ShowDialog(GetHost());
                    GetHost().HideWaitDialog();
                    break;
                // Remove only hides the wait dialog, and no registration form appears.
                case SplashDialog.CloseResult.Remove:
                    GetHost().HideWaitDialog();
                    break;
                // Any other result throws before either HideWaitDialog call runs, so the wait
                // dialog stays as ShowWaitDialog left it.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Runs after every branch that does not throw, following that branch's own
            // HideWaitDialog call.
            GetHost().HideWaitDialog();
        }

        /// <summary>
        /// Picks the message from sender and shows it in a ConfirmDialog. CleanButton and CleanItem
        /// share one message, while AnalyzeButton and AnalyzeItem use one format with a different
        /// hint.
        /// </summary>
        private void ShowMessageDialog(object sender, string message)
        {
            // The message is reset before the sender checks, so the text shown depends only on
            // sender. A sender matching none of the branches produces an empty message.
            message = string.Empty;

            if (sender == CleanButton || sender == CleanItem)
            {
                message = string.Format(TextResources.RunAnalyzeFirstMessage());
            }
            else if (sender == AnalyzeButton)
            {
                // The format gets the nothing-to-analyze text, a line break and a hint. Only that
                // third argument differs from the AnalyzeItem branch.
                message = string.Format(StringTable.ul(1015279749), TextResources.NothingToAnalyzeMessage(), Environment.NewLine, TextResources.SelectItemOnLeftMessage());
            }
            else if (sender == AnalyzeItem)
            {
                message = string.Format(StringTable.ul(1015279749), TextResources.NothingToAnalyzeMessage(), Environment.NewLine, TextResources.SelectThisItemMessage());
            }

            // The dialog is kept in CleanOptionsState, replacing any earlier one, and is shown
            // modally with no owner passed to ShowDialog.
            CleanOptionsState = new ConfirmDialog(message, GetHost(), true);
            CleanOptionsState.ShowDialog();
        }

        /// <summary>
        /// Opens the host's PaletteContextMenu anchored to HelpLink, whichever control raised the
        /// event.
        /// </summary>
        private void ShowContextMenu(object sender, EventArgs args)
        {
            GetHost().PaletteContextMenu.Show(HelpLink);
        }

        /// <summary>
        /// Puts the done icon on whichever of the eight category labels raised the event, and any
        /// other sender changes nothing. The checks are separate ifs, but since sender is one
        /// object, at most one of them matches.
        /// </summary>
        private void ShowCheckedIcons(object sender, EventArgs args)
        {
            if (sender == IeLabel)
                IeLabel.Image = ImageResources.StepDoneIcon();

            if (sender == ExplorerLabel)
                ExplorerLabel.Image = ImageResources.StepDoneIcon();

            if (sender == SystemLabel)
                SystemLabel.Image = ImageResources.StepDoneIcon();

            if (sender == AdvancedLabel)
                AdvancedLabel.Image = ImageResources.StepDoneIcon();

            if (sender == FirefoxLabel)
                FirefoxLabel.Image = ImageResources.StepDoneIcon();

            if (sender == ChromeLabel)
                ChromeLabel.Image = ImageResources.StepDoneIcon();

            if (sender == ApplicationsLabel)
                ApplicationsLabel.Image = ImageResources.StepDoneIcon();

            if (sender == UtilitiesLabel)
                UtilitiesLabel.Image = ImageResources.StepDoneIcon();
        }

        /// <summary>
        /// Mirror of ShowCheckedIcons that puts the pending icon back on the same eight labels.
        /// </summary>
        private void ShowUncheckedIcons(object sender, EventArgs args)
        {
            if (sender == IeLabel)
                IeLabel.Image = ImageResources.StepPendingIcon();

            if (sender == ExplorerLabel)
                ExplorerLabel.Image = ImageResources.StepPendingIcon();

            if (sender == SystemLabel)
                SystemLabel.Image = ImageResources.StepPendingIcon();

            if (sender == AdvancedLabel)
                AdvancedLabel.Image = ImageResources.StepPendingIcon();

            if (sender == FirefoxLabel)
                FirefoxLabel.Image = ImageResources.StepPendingIcon();

            if (sender == ChromeLabel)
                ChromeLabel.Image = ImageResources.StepPendingIcon();

            if (sender == ApplicationsLabel)
                ApplicationsLabel.Image = ImageResources.StepPendingIcon();

            if (sender == UtilitiesLabel)
                UtilitiesLabel.Image = ImageResources.StepPendingIcon();
        }

        /// <summary>
        /// Only a right-click opens CleanContextMenu, with the sender as caller so the menu
        /// handlers can find its panel. A left-click or any other button does nothing.
        /// </summary>
        private void ShowMenuOnRightClick(object sender, MouseEventArgs args)
        {
            switch (args.Button)
            {
                case MouseButtons.Left:
                    break;

                case MouseButtons.Right:
                    CleanContextMenu.Show(sender);
                    break;
            }
        }
        /// <summary>
        /// Maps a category label to its panel by comparing label.Name with eight strings from
        /// StringTable, and stores the match in the HeaderPanel field as well as returning it.
        /// </summary>
        private KryptonPanel SelectPanelForLabel(KryptonWrapLabel label)
        {
            if (label.Name == StringTable.ul(1015281822))
                HeaderPanel = IePanel;
            else if (label.Name == StringTable.ul(1015281845))
                HeaderPanel = ExplorerPanel;
            else if (label.Name == StringTable.ul(1015281837))
                HeaderPanel = SystemPanel;
            else if (label.Name == StringTable.ul(1015282014))
                HeaderPanel = AdvancedPanel;
            else if (label.Name == StringTable.ul(1015281997))
                HeaderPanel = FirefoxPanel;
            else if (label.Name == StringTable.ul(1015282045))
                HeaderPanel = ChromePanel;
            else if (label.Name == StringTable.ul(1015281936))
                HeaderPanel = ApplicationsPanel;
            else if (label.Name == StringTable.ul(1015281931))
                HeaderPanel = UtilitiesPanel;

            // When no name matches, HeaderPanel keeps what it held before. The callers read the
            // field rather than this return value, so they act on the last chosen panel, or on
            // null if none was ever chosen.
            return HeaderPanel;
        }

        /// <summary>
        /// Menu handler that checks every check box in the panel of the label the menu was opened
        /// for.
        /// </summary>
        private void SelectAllChecks(object sender, EventArgs args)
        {
            // The as cast yields null when the menu's caller is not a KryptonWrapLabel, and the
            // handler then returns without changing anything.
            var label = CleanContextMenu.Caller as KryptonWrapLabel;

            if (label == null) return;
            SelectPanelForLabel(label);
            // The panel is read back from HeaderPanel, which SelectPanelForLabel has just set.
            ApplyPanelCheckState(HeaderPanel, true);
        }

        /// <summary>
        /// Sets every direct KryptonCheckBox child of panel to the check value, restyling only the
        /// boxes whose state actually changes. Newly checked boxes get black text and the bfl
        /// images for their checked states, and newly unchecked ones get gray text and the bfo
        /// images for their unchecked states. Boxes already in the target state are left alone, so
        /// a second run changes nothing. SyncSelectAll runs once after the loop, even when nothing
        /// changed.
        /// </summary>
        private void ApplyPanelCheckState(KryptonPanel panel, bool check)
        {
            // Only direct children are visited, so check boxes nested in another container inside
            // the panel are not reached.
            foreach (Control control in panel.Controls)
            {
                // This is an exact type comparison, so a subclass of KryptonCheckBox is skipped.
                if (control.GetType() == typeof(KryptonCheckBox))
                {
                    // OnItemChecked is detached before Checked changes, so setting Checked does
                    // not run it through CheckedChanged.
                    if (!((KryptonCheckBox) control).Checked && check)
                    {
                        ((KryptonCheckBox) control).CheckedChanged -= OnItemChecked;
                        ((KryptonCheckBox) control).Checked = true;
                        ((KryptonCheckBox) control).StateCommon.ShortText.Color1 =
                            Color.Black;
                        ((KryptonCheckBox) control).Images.CheckedNormal =
                            ImageResources.bfl();
                        ((KryptonCheckBox) control).Images.CheckedTracking =
                            ImageResources.bfl();
                        ((KryptonCheckBox) control).Images.CheckedPressed =
                            ImageResources.bfl();
                        // For these nineteen boxes OnItemChecked is instead called directly with
                        // null event arguments. The list holds every box that ApplyPrimaryDefaults
                        // through ApplyQuinaryDefaults leave unchecked, plus AppSkypeCheck,
                        // AppMediaPlayerCheck and AppReaderCheck.
                        if ((KryptonCheckBox) control == IeCacheCheck ||
                            (KryptonCheckBox) control == AdvancedEventLogCheck ||
                            (KryptonCheckBox) control == AppSkypeCheck ||
                            (KryptonCheckBox) control == ChCookieCheck ||
                            (KryptonCheckBox) control == ExplorerThumbCheck ||
                            (KryptonCheckBox) control == ExplorerRunCheck ||
                            (KryptonCheckBox) control == IeHistoryCheck ||
                            (KryptonCheckBox) control == AdvancedEnvPathCheck ||
                            (KryptonCheckBox) control == AppMediaPlayerCheck ||
                            (KryptonCheckBox) control == FfSessionCheck ||
                            (KryptonCheckBox) control == FfDownloadHistoryCheck ||
                            (KryptonCheckBox) control == FfCookieCheck ||
                            (KryptonCheckBox) control == FfInternetHistoryCheck ||
                            (KryptonCheckBox) control == FfInternetCacheCheck ||
                            (KryptonCheckBox) control == ExplorerMruCheck ||
                            (KryptonCheckBox) control == ExplorerRecentCheck ||
                            (KryptonCheckBox) control == AdvancedWipeFreeSpaceCheck ||
                            (KryptonCheckBox) control == AppAcrobatCheck ||
                            (KryptonCheckBox) control == AppReaderCheck)
                            OnItemChecked((KryptonCheckBox) control, null);
                    }
                    else if (((KryptonCheckBox) control).Checked && !check)
                    {
                        ((KryptonCheckBox) control).CheckedChanged -= OnItemChecked;
                        ((KryptonCheckBox) control).Checked = false;
                        ((KryptonCheckBox) control).StateCommon.ShortText.Color1 =
                            Color.Gray;
                        ((KryptonCheckBox) control).Images.UncheckedNormal =
                            ImageResources.bfo();
                        ((KryptonCheckBox) control).Images.UncheckedTracking =
                            ImageResources.bfo();
                        ((KryptonCheckBox) control).Images.UncheckedPressed =
                            ImageResources.bfo();
                        // Same nineteen boxes as in the checking branch, so OnItemChecked runs for
                        // them in both directions.
                        if ((KryptonCheckBox) control == IeCacheCheck ||
                            (KryptonCheckBox) control == AdvancedEventLogCheck ||
                            (KryptonCheckBox) control == AppSkypeCheck ||
                            (KryptonCheckBox) control == ChCookieCheck ||
                            (KryptonCheckBox) control == ExplorerThumbCheck ||
                            (KryptonCheckBox) control == ExplorerRunCheck ||
                            (KryptonCheckBox) control == IeHistoryCheck ||
                            (KryptonCheckBox) control == AdvancedEnvPathCheck ||
                            (KryptonCheckBox) control == AppMediaPlayerCheck ||
                            (KryptonCheckBox) control == FfSessionCheck ||
                            (KryptonCheckBox) control == FfDownloadHistoryCheck ||
                            (KryptonCheckBox) control == FfCookieCheck ||
                            (KryptonCheckBox) control == FfInternetHistoryCheck ||
                            (KryptonCheckBox) control == FfInternetCacheCheck ||
                            (KryptonCheckBox) control == ExplorerMruCheck ||
                            (KryptonCheckBox) control == ExplorerRecentCheck ||
                            (KryptonCheckBox) control == AdvancedWipeFreeSpaceCheck ||
                            (KryptonCheckBox) control == AppAcrobatCheck ||
                            (KryptonCheckBox) control == AppReaderCheck)
                            OnItemChecked((KryptonCheckBox) control, null);
                    }
                }
            }

            SyncSelectAll();
        }

        /// <summary>
        /// Menu handler for clearing: same caller lookup as SelectAllChecks, then unchecks every
        /// check box in that panel.
        /// </summary>
        private void ClearPanelChecks(object sender, EventArgs args)
        {
            var label = CleanContextMenu.Caller as KryptonWrapLabel;
            if (label == null) return;
            SelectPanelForLabel(label);
            ApplyPanelCheckState(HeaderPanel, false);
        }

        /// <summary>
        /// Menu handler that restores the default check state of the panel behind the calling
        /// label. A caller that is not a label leaves everything as it is.
        /// </summary>
        private void ApplyPanelDefaults(object sender, EventArgs args)
        {
            var label = CleanContextMenu.Caller as KryptonWrapLabel;
            if (label == null) return;
            SelectPanelForLabel(label);
            SetDefaultsForPanel(HeaderPanel);
        }

        /// <summary>
        /// Chooses the defaults method by comparing panel with the eight category panels. The
        /// choice sits inside the loop, so that method runs once for each KryptonCheckBox child,
        /// and a panel with no such child gets no defaults at all.
        /// </summary>
        private void SetDefaultsForPanel(KryptonPanel panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control.GetType() == typeof(KryptonCheckBox))
                {
                    // ChromePanel, ApplicationsPanel and UtilitiesPanel map to
                    // ApplyDefaultSelection, SelectAdvancedOptions and SelectRecentOptions. A
                    // panel matching none of the eight does nothing.
                    if (panel == IePanel)
                        ApplyPrimaryDefaults();
                    else if (panel == ExplorerPanel)
                        ApplySecondaryDefaults();
                    else if (panel == SystemPanel)
                        ApplyTertiaryDefaults();
                    else if (panel == AdvancedPanel)
                        ApplyQuaternaryDefaults();
                    else if (panel == FirefoxPanel)
                        ApplyQuinaryDefaults();
                    else if (panel == ChromePanel)
                        ApplyDefaultSelection();
                    else if (panel == ApplicationsPanel)
                        SelectAdvancedOptions();
                    else if (panel == UtilitiesPanel)
                        SelectRecentOptions();
                }
            }
        }

        /// <summary>
        /// Defaults for the first group: six boxes checked, IeHistoryCheck and IeCacheCheck
        /// unchecked. Unlike ApplyPanelCheckState, this sets Checked without detaching
        /// OnItemChecked, so any CheckedChanged handler still attached runs for each change.
        /// </summary>
        private void ApplyPrimaryDefaults()
        {
            IePasswordCheck.Checked = true;
            IeAutocompleteCheck.Checked = true;
            IeDownloadCheck.Checked = true;
            IeIndexCheck.Checked = true;
            IeTypedUrlCheck.Checked = true;
            IeCookiesCheck.Checked = true;
            IeHistoryCheck.Checked = false;
            IeCacheCheck.Checked = false;
            // Only the unchecked boxes get gray text and bfo images, and the checked ones keep
            // whatever styling they had.
            IeHistoryCheck.StateCommon.ShortText.Color1 = Color.Gray;
            IeHistoryCheck.Images.UncheckedNormal = ImageResources.bfo();
            IeHistoryCheck.Images.UncheckedTracking = ImageResources.bfo();
            IeHistoryCheck.Images.UncheckedPressed = ImageResources.bfo();
            IeCacheCheck.StateCommon.ShortText.Color1 = Color.Gray;
            IeCacheCheck.Images.UncheckedNormal = ImageResources.bfo();
            IeCacheCheck.Images.UncheckedTracking = ImageResources.bfo();
            IeCacheCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

        /// <summary>
        /// Four boxes checked and ChCookieCheck unchecked, with the same unchecked styling as the
        /// first group.
        /// </summary>
        private void ApplySecondaryDefaults()
        {
            ChSavedFormCheck.Checked = true;
            ChDownloadCheck.Checked = true;
            ChSessionCheck.Checked = true;
            ChDownloadHistoryCheck.Checked = true;
            ChCookieCheck.Checked = false;
            ChCookieCheck.StateCommon.ShortText.Color1 = Color.Gray;
            ChCookieCheck.Images.UncheckedNormal = ImageResources.bfo();
            ChCookieCheck.Images.UncheckedTracking = ImageResources.bfo();
            ChCookieCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

        /// <summary>
        /// Six boxes checked and the five Ff boxes from FfSessionCheck onward unchecked. Only those
        /// five are restyled.
        /// </summary>
        private void ApplyTertiaryDefaults()
        {
            ChInternetHistoryCheck.Checked = true;
            ChInternetCacheCheck.Checked = true;
            FfCompactDbCheck.Checked = true;
            FfSavedPasswordCheck.Checked = true;
            FfSavedFormCheck.Checked = true;
            FfSitePrefsCheck.Checked = true;
            FfSessionCheck.Checked = false;
            FfDownloadHistoryCheck.Checked = false;
            FfCookieCheck.Checked = false;
            FfInternetHistoryCheck.Checked = false;
            FfInternetCacheCheck.Checked = false;
            FfSessionCheck.StateCommon.ShortText.Color1 = Color.Gray;
            FfSessionCheck.Images.UncheckedNormal = ImageResources.bfo();
            FfSessionCheck.Images.UncheckedTracking = ImageResources.bfo();
            FfSessionCheck.Images.UncheckedPressed = ImageResources.bfo();
            FfDownloadHistoryCheck.StateCommon.ShortText.Color1 = Color.Gray;
            FfDownloadHistoryCheck.Images.UncheckedNormal = ImageResources.bfo();
            FfDownloadHistoryCheck.Images.UncheckedTracking = ImageResources.bfo();
            FfDownloadHistoryCheck.Images.UncheckedPressed = ImageResources.bfo();
            FfCookieCheck.StateCommon.ShortText.Color1 = Color.Gray;
            FfCookieCheck.Images.UncheckedNormal = ImageResources.bfo();
            FfCookieCheck.Images.UncheckedTracking = ImageResources.bfo();
            FfCookieCheck.Images.UncheckedPressed = ImageResources.bfo();
            FfInternetHistoryCheck.StateCommon.ShortText.Color1 = Color.Gray;
            FfInternetHistoryCheck.Images.UncheckedNormal = ImageResources.bfo();
            FfInternetHistoryCheck.Images.UncheckedTracking = ImageResources.bfo();
            FfInternetHistoryCheck.Images.UncheckedPressed = ImageResources.bfo();
            FfInternetCacheCheck.StateCommon.ShortText.Color1 = Color.Gray;
            FfInternetCacheCheck.Images.UncheckedNormal = ImageResources.bfo();
            FfInternetCacheCheck.Images.UncheckedTracking = ImageResources.bfo();
            FfInternetCacheCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

        /// <summary>
        /// All four Explorer boxes end up unchecked and styled gray. No box in this group defaults
        /// to checked.
        /// </summary>
        private void ApplyQuaternaryDefaults()
        {
            ExplorerThumbCheck.Checked = false;
            ExplorerMruCheck.Checked = false;
            ExplorerRunCheck.Checked = false;
            ExplorerRecentCheck.Checked = false;
            ExplorerThumbCheck.StateCommon.ShortText.Color1 = Color.Gray;
            ExplorerThumbCheck.Images.UncheckedNormal = ImageResources.bfo();
            ExplorerThumbCheck.Images.UncheckedTracking = ImageResources.bfo();
            ExplorerThumbCheck.Images.UncheckedPressed = ImageResources.bfo();
            ExplorerMruCheck.StateCommon.ShortText.Color1 = Color.Gray;
            ExplorerMruCheck.Images.UncheckedNormal = ImageResources.bfo();
            ExplorerMruCheck.Images.UncheckedTracking = ImageResources.bfo();
            ExplorerMruCheck.Images.UncheckedPressed = ImageResources.bfo();
            ExplorerRunCheck.StateCommon.ShortText.Color1 = Color.Gray;
            ExplorerRunCheck.Images.UncheckedNormal = ImageResources.bfo();
            ExplorerRunCheck.Images.UncheckedTracking = ImageResources.bfo();
            ExplorerRunCheck.Images.UncheckedPressed = ImageResources.bfo();
            ExplorerRecentCheck.StateCommon.ShortText.Color1 = Color.Gray;
            ExplorerRecentCheck.Images.UncheckedNormal = ImageResources.bfo();
            ExplorerRecentCheck.Images.UncheckedTracking = ImageResources.bfo();
            ExplorerRecentCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

        /// <summary>
        /// Five boxes checked, then AdvancedWipeFreeSpaceCheck, AdvancedEnvPathCheck,
        /// AdvancedEventLogCheck and AppAcrobatCheck unchecked and restyled.
        /// </summary>
        private void ApplyQuinaryDefaults()
        {
            SystemMemoryDumpCheck.Checked = true;
            SystemClipboardCheck.Checked = true;
            SystemTempCheck.Checked = true;
            SystemRecycleCheck.Checked = true;
            AdvancedIisLogCheck.Checked = true;
            AdvancedWipeFreeSpaceCheck.Checked = false;
            AdvancedEnvPathCheck.Checked = false;
            AdvancedEventLogCheck.Checked = false;
            AppAcrobatCheck.Checked = false;
            AdvancedWipeFreeSpaceCheck.StateCommon.ShortText.Color1 = Color.Gray;
            AdvancedWipeFreeSpaceCheck.Images.UncheckedNormal = ImageResources.bfo();
            AdvancedWipeFreeSpaceCheck.Images.UncheckedTracking = ImageResources.bfo();
            AdvancedWipeFreeSpaceCheck.Images.UncheckedPressed = ImageResources.bfo();
            AdvancedEnvPathCheck.StateCommon.ShortText.Color1 = Color.Gray;
            AdvancedEnvPathCheck.Images.UncheckedNormal = ImageResources.bfo();
            AdvancedEnvPathCheck.Images.UncheckedTracking = ImageResources.bfo();
            AdvancedEnvPathCheck.Images.UncheckedPressed = ImageResources.bfo();
            AdvancedEventLogCheck.StateCommon.ShortText.Color1 = Color.Gray;
            AdvancedEventLogCheck.Images.UncheckedNormal = ImageResources.bfo();
            AdvancedEventLogCheck.Images.UncheckedTracking = ImageResources.bfo();
            AdvancedEventLogCheck.Images.UncheckedPressed = ImageResources.bfo();
            AppAcrobatCheck.StateCommon.ShortText.Color1 = Color.Gray;
            AppAcrobatCheck.Images.UncheckedNormal = ImageResources.bfo();
            AppAcrobatCheck.Images.UncheckedTracking = ImageResources.bfo();
            AppAcrobatCheck.Images.UncheckedPressed = ImageResources.bfo();
        }
        /// <summary>
        /// Returns the form stored by SetHost. It returns null before SetHost runs, and each caller
        /// here dereferences the result at once.
        /// </summary>
        private MainForm GetHost()
        {
            return HostForm;
        }

        /// <summary>
        /// Stores the owning form, which the dialogs, the wait dialog and the title-bar forwarding
        /// all reach through GetHost.
        /// </summary>
        public void SetHost(MainForm host)
        {
            HostForm = host;
        }
        /// <summary>
        /// The busy state is the IsScanning field itself, so the mouse handlers above and any scan
        /// share one flag.
        /// </summary>
        private bool IsBusy()
        {
            return IsScanning;
        }

        /// <summary>
        /// Writes IsScanning directly. HandleCheckBoxMouseDown sets it and HandleCheckBoxMouseUp
        /// clears it.
        /// </summary>
        private void SetBusy(bool busy)
        {
            IsScanning = busy;
        }
    }
}
