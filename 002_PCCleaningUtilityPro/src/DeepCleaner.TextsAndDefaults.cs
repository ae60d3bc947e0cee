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
        private void RefreshLabelTexts()
        {
            DetailHintLabel.Text = TextResources.bvr();
            NoteLabel.Text = TextResources.bvq();
            DetailLabelTwo.Text = TextResources.cgg();
            DetailLabelOne.Text = TextResources.bxg();
            AnalyzeButton.Text = TextResources.bvi();
            CleanButton.Text = TextResources.bxi();
            StatusWrapLabel.Text = TextResources.bvm();
            IeLabel.Text = string.Format(StringTable.ul(1015281902), TextResources.bzr(), TextResources.bwj());
            IePasswordCheck.Text = TextResources.bxu();
            IeAutocompleteCheck.Text = TextResources.bwe();
            IeDownloadCheck.Text = TextResources.bvu();
            IeIndexCheck.Text = TextResources.bxc();
            IeTypedUrlCheck.Text = TextResources.bwg();
            IeCookiesCheck.Text = TextResources.bwl();
            IeHistoryCheck.Text = TextResources.bvl();
            IeCacheCheck.Text = TextResources.bxl();
            ExplorerLabel.Text = TextResources.byd();
            ChSavedFormCheck.Text = TextResources.cfk();
            ChDownloadCheck.Text = TextResources.bxh();
            ChSessionCheck.Text = TextResources.bxa();
            ChDownloadHistoryCheck.Text = TextResources.bxv();
            ChCookieCheck.Text = TextResources.bwv();
            SystemLabel.Text = TextResources.bxr();
            ChInternetHistoryCheck.Text = TextResources.bvz();
            ChInternetCacheCheck.Text = TextResources.bxt();
            FfCompactDbCheck.Text = TextResources.bvs();
            FfSavedPasswordCheck.Text = TextResources.bwm();
            FfSavedFormCheck.Text = TextResources.bvo();
            FfSitePrefsCheck.Text = TextResources.bye();
            FfSessionCheck.Text = TextResources.byb();
            FfDownloadHistoryCheck.Text = TextResources.bvx();
            FfCookieCheck.Text = TextResources.bwc();
            FfInternetHistoryCheck.Text = TextResources.bxq();
            FfInternetCacheCheck.Text = TextResources.bvv();
            AdvancedLabel.Text = TextResources.bvh();
            ExplorerThumbCheck.Text = TextResources.byc();
            ExplorerMruCheck.Text = TextResources.bwa();
            ExplorerRunCheck.Text = TextResources.byh();
            ExplorerRecentCheck.Text = TextResources.bwf();
            SelectAllItem.Text = TextResources.bvn();
            ClearSelectionItem.Text = TextResources.bxw();
            AnalyzeItem.Text = TextResources.bvi();
            CleanItem.Text = TextResources.bvp();
            RestoreDefaultsItem.Text = TextResources.bxf();
            RecentLabel.Text = TextResources.bvw();
            RunLabel.Text = TextResources.bww();
            MruLabel.Text = TextResources.bvj();
            ThumbLabel.Text = TextResources.bvc();
            NetworkLabel.Text = TextResources.bvd();
            NameColumn.Text = nameColumn.Text = TextResources.bwu();
            SizeColumn.Text = sizeColumn.Text = TextResources.bxo();
            PathColumn.Text = TextResources.bwy();
            FirefoxLabel.Text = TextResources.bwb();
            SystemMemoryDumpCheck.Text = TextResources.bwi();
            SystemClipboardCheck.Text = TextResources.bwk();
            SystemTempCheck.Text = TextResources.bvu();
            SystemRecycleCheck.Text = TextResources.bvy();
            AdvancedIisLogCheck.Text = TextResources.bxm();
            AdvancedWipeFreeSpaceCheck.Text = TextResources.bxn();
            AdvancedEnvPathCheck.Text = TextResources.bxj();
            AdvancedEventLogCheck.Text = TextResources.bxk();
            AppAcrobatCheck.Text = TextResources.bvt();
            ChromeLabel.Text = TextResources.bwd();
            SysFontCacheCheck.Text = TextResources.bwi();
            SysDnsCheck.Text = TextResources.bwk();
            SysWinErrorCheck.Text = TextResources.bvu();
            SysLogCheck.Text = TextResources.bvy();
            SysChkCheck.Text = TextResources.bxm();
            AppNotepadCheck.Text = TextResources.bwl();
            AppMediaPlayerCheck.Text = TextResources.bxj();
            AppSkypeCheck.Text = TextResources.bxk();
            AppReaderCheck.Text = TextResources.bvt();
            ApplicationsLabel.Text = TextResources.bvk();
            OptionDownloadCheck.Text = TextResources.bvf();
            OptionHistoryCheck.Text = TextResources.bwx();
            OptionCookieCheck.Text = TextResources.bxp();
            OptionCacheCheck.Text = TextResources.byg();
            UtilitiesLabel.Text = TextResources.bxx();
            CleanLogOption.Text = TextResources.bve();
            CleanTempOption.Text = TextResources.bxs();
            CleanRecycleOption.Text = TextResources.bya();

            ApplyHeaderStyles();
        }

        private void ApplyHeaderStyles()
        {
            ResultList.Font = Themes.ThemeStyles.bqa;
            ResultList.ForeColor = Themes.ThemeStyles.bqb;

            DetailList.Font = Themes.ThemeStyles.bqa;
            DetailList.ForeColor = Themes.ThemeStyles.bqb;

            var headerStyle = new HeaderFormatStyle();
            ResultList.HeaderFormatStyle = headerStyle;
            ResultList.HeaderFormatStyle.Hot.BackColor = Themes.ThemeStyles.bqe;
            ResultList.HeaderFormatStyle.Pressed.BackColor = Themes.ThemeStyles.bqf;

            DetailList.HeaderFormatStyle = headerStyle;
            DetailList.HeaderFormatStyle.Hot.BackColor = Themes.ThemeStyles.bqe;
            DetailList.HeaderFormatStyle.Pressed.BackColor = Themes.ThemeStyles.bqf;
        }
        private void HandleCheckBoxMouseDown(object sender, MouseEventArgs args)
        {
            var checkBox = (KryptonCheckBox)sender;

            if (args.Button == MouseButtons.Right && !IsBusy())
            {
                SetBusy(true);
                if (CleanContextMenu != null)
                {
                    CleanContextMenu.Show(sender, Cursor.Position);
                }
                else
                {
                    CleanContextMenu?.Close();
                }
            }
            else if (args.Button == MouseButtons.Left && !IsBusy())
            {
                return;
            }

            OnMouseDown(args);
        }

        private void HandleCheckBoxMouseUp(object sender, MouseEventArgs args)
        {
            SetBusy(false);
            OnMouseUp(args);
        }

        public void Initialize()
        {
        }

        private void ForwardMouseDown(object sender, MouseEventArgs args)
        {
            GetHost().OnTitleBarMouseDown(args);
        }

        private void ForwardMouseUp(object sender, MouseEventArgs args)
        {
            GetHost().OnTitleBarMouseUp(args);
        }

        private void RunCleanupDialog()
        {
            var errorCount = 0;
            var size = string.Empty;
            if (File.Exists(Mutual.DeepCleanErrorsPath))
            {
                errorCount = Mutual.DeepCleanerErrorCount;
                size = Mutual.DeepCleanerSize;
            }
            var splash = new SplashDialog(errorCount, size, GetHost().LabelConfig.NeedsRenewal, true, false, false, null);

            GetHost().ShowWaitDialog();
            splash.ShowDialog(GetHost());

            switch (splash.GetResult())
            {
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
                case SplashDialog.CloseResult.Remove:
                    GetHost().HideWaitDialog();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            GetHost().HideWaitDialog();
        }

        private void ShowMessageDialog(object sender, string message)
        {
            message = string.Empty;

            if (sender == CleanButton || sender == CleanItem)
            {
                message = string.Format(TextResources.byr());
            }
            else if (sender == AnalyzeButton)
            {
                message = string.Format(StringTable.ul(1015279749), TextResources.bua(), Environment.NewLine, TextResources.bub());
            }
            else if (sender == AnalyzeItem)
            {
                message = string.Format(StringTable.ul(1015279749), TextResources.bua(), Environment.NewLine, TextResources.bys());
            }

            CleanOptionsState = new ConfirmDialog(message, GetHost(), true);
            CleanOptionsState.ShowDialog();
        }

        private void ShowContextMenu(object sender, EventArgs args)
        {
            GetHost().PaletteContextMenu.Show(HelpLink);
        }

        private void ShowCheckedIcons(object sender, EventArgs args)
        {
            if (sender == IeLabel)
                IeLabel.Image = ImageResources.bdc();

            if (sender == ExplorerLabel)
                ExplorerLabel.Image = ImageResources.bdc();

            if (sender == SystemLabel)
                SystemLabel.Image = ImageResources.bdc();

            if (sender == AdvancedLabel)
                AdvancedLabel.Image = ImageResources.bdc();

            if (sender == FirefoxLabel)
                FirefoxLabel.Image = ImageResources.bdc();

            if (sender == ChromeLabel)
                ChromeLabel.Image = ImageResources.bdc();

            if (sender == ApplicationsLabel)
                ApplicationsLabel.Image = ImageResources.bdc();

            if (sender == UtilitiesLabel)
                UtilitiesLabel.Image = ImageResources.bdc();
        }

        private void ShowUncheckedIcons(object sender, EventArgs args)
        {
            if (sender == IeLabel)
                IeLabel.Image = ImageResources.bdd();

            if (sender == ExplorerLabel)
                ExplorerLabel.Image = ImageResources.bdd();

            if (sender == SystemLabel)
                SystemLabel.Image = ImageResources.bdd();

            if (sender == AdvancedLabel)
                AdvancedLabel.Image = ImageResources.bdd();

            if (sender == FirefoxLabel)
                FirefoxLabel.Image = ImageResources.bdd();

            if (sender == ChromeLabel)
                ChromeLabel.Image = ImageResources.bdd();

            if (sender == ApplicationsLabel)
                ApplicationsLabel.Image = ImageResources.bdd();

            if (sender == UtilitiesLabel)
                UtilitiesLabel.Image = ImageResources.bdd();
        }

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

            return HeaderPanel;
        }

        private void SelectAllChecks(object sender, EventArgs args)
        {
            var label = CleanContextMenu.Caller as KryptonWrapLabel;

            if (label == null) return;
            SelectPanelForLabel(label);
            ApplyPanelCheckState(HeaderPanel, true);
        }

        private void ApplyPanelCheckState(KryptonPanel panel, bool check)
        {
            foreach (Control control in panel.Controls)
            {
                if (control.GetType() == typeof(KryptonCheckBox))
                {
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

        private void ClearPanelChecks(object sender, EventArgs args)
        {
            var label = CleanContextMenu.Caller as KryptonWrapLabel;
            if (label == null) return;
            SelectPanelForLabel(label);
            ApplyPanelCheckState(HeaderPanel, false);
        }

        private void ApplyPanelDefaults(object sender, EventArgs args)
        {
            var label = CleanContextMenu.Caller as KryptonWrapLabel;
            if (label == null) return;
            SelectPanelForLabel(label);
            SetDefaultsForPanel(HeaderPanel);
        }

        private void SetDefaultsForPanel(KryptonPanel panel)
        {
            foreach (Control control in panel.Controls)
            {
                if (control.GetType() == typeof(KryptonCheckBox))
                {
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
            IeHistoryCheck.StateCommon.ShortText.Color1 = Color.Gray;
            IeHistoryCheck.Images.UncheckedNormal = ImageResources.bfo();
            IeHistoryCheck.Images.UncheckedTracking = ImageResources.bfo();
            IeHistoryCheck.Images.UncheckedPressed = ImageResources.bfo();
            IeCacheCheck.StateCommon.ShortText.Color1 = Color.Gray;
            IeCacheCheck.Images.UncheckedNormal = ImageResources.bfo();
            IeCacheCheck.Images.UncheckedTracking = ImageResources.bfo();
            IeCacheCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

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
        private MainForm GetHost()
        {
            return HostForm;
        }

        public void SetHost(MainForm host)
        {
            HostForm = host;
        }
        private bool IsBusy()
        {
            return IsScanning;
        }

        private void SetBusy(bool busy)
        {
            IsScanning = busy;
        }
    }
}
