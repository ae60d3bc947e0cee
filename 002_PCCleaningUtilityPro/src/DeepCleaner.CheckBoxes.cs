/*
 * Manages the cleaning-option check boxes of the deep-clean screen, together with the tooltips and
 * proportional layout of its controls. Each option box sits in a KryptonPanel inside ScanPanel,
 * and every bulk operation here walks that two-level tree. Changing a box styles it, and changing
 * the select-all box changes every box; either path then calls SyncSelectAll, so the select-all
 * box shows whether every option is ticked. Boxes that carry a warning go through OnItemChecked
 * and ShowConfirmation, which ask the user to confirm before a box stays ticked. Those handlers,
 * and OnSelectAllChanged, are detached whenever the code itself sets Checked, so they do not fire
 * again. ResizeLayout scales every control from the bounds recorded the first time it was laid
 * out.
 */
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Papirkurv;
using Setup;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace BRIVOTO
{
    public sealed partial class DeepCleaner : UserControl
    {
        #region Screen View
        /// <summary>
        /// Looks only one level down, at check boxes directly inside each KryptonPanel of
        /// ScanPanel, and sets IsCleanupRunning to true if any of them is ticked. The flag is only
        /// ever raised here and never cleared, so a true value from an earlier call is returned
        /// even if nothing is ticked now.
        /// </summary>
        private bool HasCheckedGroup()
        {
            foreach (Control control in ScanPanel.Controls.Cast<Control>().Where(c => c is KryptonPanel))
            {
                // The break leaves only this inner loop, so the remaining panels are still
                // visited, but the result no longer changes.
                foreach (Control Cleancontrol in control.Controls.Cast<Control>().Where(cnt => cnt is KryptonCheckBox).Where(chk => ((KryptonCheckBox)chk).Checked))
                {
                    IsCleanupRunning = true;
                    break;
                }
            }
            return IsCleanupRunning;
        }
        /// <summary>
        /// Runs SelectPanelForLabel for the clicked label first, then checks only the check boxes
        /// placed directly on HeaderPanel. Like HasCheckedGroup, it can set IsCleanupRunning to
        /// true but never to false.
        /// </summary>
        private bool CheckHeaderSelection(KryptonWrapLabel e)
        {
            SelectPanelForLabel(e);
            foreach (Control Cleancontrol in HeaderPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonCheckBox).Where(chk => ((KryptonCheckBox)chk).Checked))
            {
                IsCleanupRunning = true;
                break;
            }
            return IsCleanupRunning;
        }
        private void ToggleCheckBox(object sender, EventArgs e)
        {
            // The direct cast throws if the sender is not a KryptonCheckBox, so the null test
            // below only catches a null sender.
            KryptonCheckBox chkBoxState = (KryptonCheckBox)sender;
            if (chkBoxState is null)
                return;

            // The Checked value is written back unchanged. Only the colour and the image set for
            // the current state are updated: grey with bfo images when unticked, black with bfl
            // images when ticked.
            if (chkBoxState.Checked is false)
            {
                chkBoxState.Checked = false;
                chkBoxState.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
                chkBoxState.Images.UncheckedNormal = ImageResources.bfo();
                chkBoxState.Images.UncheckedTracking = ImageResources.bfo();
                chkBoxState.Images.UncheckedPressed = ImageResources.bfo();
            }
            else
            {
                chkBoxState.Checked = true;
                chkBoxState.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
                chkBoxState.Images.CheckedNormal = ImageResources.bfl();
                chkBoxState.Images.CheckedTracking = ImageResources.bfl();
                chkBoxState.Images.CheckedPressed = ImageResources.bfl();
            }
            // Each single toggle can complete or break the set of ticked boxes, so the select-all
            // box is recomputed afterwards.
            SyncSelectAll();
        }
        /// <summary>
        /// Applies the new select-all state to every option box that is in the opposite state,
        /// detaching OnItemChecked before each write so the change does not open a confirmation
        /// dialog.
        /// </summary>
        private void OnSelectAllChanged(object sender, EventArgs e)
        {
            if (SelectAllCheck.Checked is false)
            {
                foreach (Control cboxes in ScanPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonPanel).SelectMany(cnt => cnt.Controls.Cast<Control>().Where(chk => chk is KryptonCheckBox).Where(chk => ((KryptonCheckBox)chk).Checked)).Select(ctr => ctr))
                {
                    ((KryptonCheckBox)cboxes).CheckedChanged -= new EventHandler(OnItemChecked);
                    ((KryptonCheckBox)cboxes).Checked = false;
                    ((KryptonCheckBox)cboxes).StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
                    ((KryptonCheckBox)cboxes).Images.UncheckedNormal = ImageResources.bfo();
                    ((KryptonCheckBox)cboxes).Images.UncheckedTracking = ImageResources.bfo();
                    ((KryptonCheckBox)cboxes).Images.UncheckedPressed = ImageResources.bfo();
                    // OnItemChecked is called directly only for the boxes in this list. Because
                    // the box is now unticked, ShowConfirmation takes its unticked branch,
                    // restyles the box and re-attaches OnItemChecked; boxes outside the list are
                    // left with the handler detached.
                    if (((KryptonCheckBox)cboxes) == IeCacheCheck || ((KryptonCheckBox)cboxes) == AdvancedEventLogCheck || ((KryptonCheckBox)cboxes) == AppSkypeCheck ||
                        ((KryptonCheckBox)cboxes) == ChCookieCheck || ((KryptonCheckBox)cboxes) == ExplorerThumbCheck ||
                        ((KryptonCheckBox)cboxes) == ExplorerRunCheck || ((KryptonCheckBox)cboxes) == IeHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == AdvancedEnvPathCheck || ((KryptonCheckBox)cboxes) == AppMediaPlayerCheck ||
                        ((KryptonCheckBox)cboxes) == FfSessionCheck || ((KryptonCheckBox)cboxes) == FfDownloadHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == FfCookieCheck || ((KryptonCheckBox)cboxes) == FfInternetHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == FfInternetCacheCheck || ((KryptonCheckBox)cboxes) == ExplorerMruCheck ||
                        ((KryptonCheckBox)cboxes) == ExplorerRecentCheck || ((KryptonCheckBox)cboxes) == AdvancedWipeFreeSpaceCheck ||
                        ((KryptonCheckBox)cboxes) == AppAcrobatCheck || ((KryptonCheckBox)cboxes) == AppReaderCheck)
                    {
                        OnItemChecked(((KryptonCheckBox)cboxes), e);
                    }
                }
            }
            else
            {
                // Same walk as above, applied to the unticked boxes. They are ticked with black
                // text and bfl images.
                foreach (Control cboxes in ScanPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonPanel).SelectMany(cnt => cnt.Controls.Cast<Control>().Where(chk => chk is KryptonCheckBox).Where(chk => !((KryptonCheckBox)chk).Checked)).Select(ctr => ctr))
                {
                    ((KryptonCheckBox)cboxes).CheckedChanged -= new EventHandler(OnItemChecked);
                    ((KryptonCheckBox)cboxes).Checked = true;
                    ((KryptonCheckBox)cboxes).StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
                    ((KryptonCheckBox)cboxes).Images.CheckedNormal = ImageResources.bfl();
                    ((KryptonCheckBox)cboxes).Images.CheckedTracking = ImageResources.bfl();
                    ((KryptonCheckBox)cboxes).Images.CheckedPressed = ImageResources.bfl();
                    // For the listed boxes, the direct call reaches ShowConfirmation while the box
                    // is ticked, so one confirmation dialog opens for each such box. For example,
                    // selecting all with three listed boxes unticked shows three dialogs in turn,
                    // and answering No to one of them unticks that box again.
                    if (((KryptonCheckBox)cboxes) == IeCacheCheck || ((KryptonCheckBox)cboxes) == AdvancedEventLogCheck || ((KryptonCheckBox)cboxes) == AppSkypeCheck ||
                        ((KryptonCheckBox)cboxes) == ChCookieCheck || ((KryptonCheckBox)cboxes) == ExplorerThumbCheck ||
                        ((KryptonCheckBox)cboxes) == ExplorerRunCheck || ((KryptonCheckBox)cboxes) == IeHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == AdvancedEnvPathCheck || ((KryptonCheckBox)cboxes) == AppMediaPlayerCheck ||
                        ((KryptonCheckBox)cboxes) == FfSessionCheck || ((KryptonCheckBox)cboxes) == FfDownloadHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == FfCookieCheck || ((KryptonCheckBox)cboxes) == FfInternetHistoryCheck ||
                        ((KryptonCheckBox)cboxes) == FfInternetCacheCheck || ((KryptonCheckBox)cboxes) == ExplorerMruCheck ||
                        ((KryptonCheckBox)cboxes) == ExplorerRecentCheck || ((KryptonCheckBox)cboxes) == AdvancedWipeFreeSpaceCheck ||
                        ((KryptonCheckBox)cboxes) == AppAcrobatCheck || ((KryptonCheckBox)cboxes) == AppReaderCheck)
                    {
                        OnItemChecked(((KryptonCheckBox)cboxes), e);
                    }
                }
            }
            // A No answer in one of the dialogs above may have unticked a box, so the select-all
            // box is recomputed rather than left ticked.
            SyncSelectAll();
        }
        /// <summary>
        /// Ends with the select-all box ticked only if every option box is ticked. For the states
        /// [ticked, unticked, ticked] it is set true at the first box, then false at the second,
        /// and the loop stops. If there are no option boxes, the select-all box is not touched.
        /// </summary>
        private void SyncSelectAll()
        {
            foreach (Control control in ScanPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonPanel).SelectMany(cnt => cnt.Controls.Cast<Control>().Where(chk => chk is KryptonCheckBox)).Select(ctr => ctr))
            {
                if (((KryptonCheckBox)control).Checked is false)
                {
                    // OnSelectAllChanged is detached around the write, so correcting the
                    // select-all box does not untick or tick every option.
                    SelectAllCheck.CheckedChanged -= new EventHandler(OnSelectAllChanged);
                    SelectAllCheck.Checked = false;
                    SelectAllCheck.CheckedChanged += new EventHandler(OnSelectAllChanged);
                    break;
                }
                // Runs for each ticked box reached before any unticked one, so the box stays true
                // only while no unticked box has been found.
                SelectAllCheck.CheckedChanged -= new EventHandler(OnSelectAllChanged);
                SelectAllCheck.Checked = true;
                SelectAllCheck.CheckedChanged += new EventHandler(OnSelectAllChanged);
            }
        }
        /// <summary>
        /// Covers the same set of boxes that HasCheckedGroup and SyncSelectAll walk. It does not
        /// include HeaderPanel or the select-all box.
        /// </summary>
        private void DisableCheckBoxes()
        {
            foreach (Control e in ScanPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonPanel).SelectMany(cnt => cnt.Controls.Cast<Control>().Where(chk => chk is KryptonCheckBox)).Select(ctr => ctr))
            {
                e.Enabled = false;
            }
        }
        /// <summary>
        /// Counterpart of DisableCheckBoxes over the same set of option boxes.
        /// </summary>
        private void EnableCheckBoxes()
        {
            foreach (Control e in ScanPanel.Controls.Cast<Control>().Where(cnt => cnt is KryptonPanel).SelectMany(cnt => cnt.Controls.Cast<Control>().Where(chk => chk is KryptonCheckBox)).Select(ctr => ctr))
            {
                e.Enabled = true;
            }
        }
        #endregion
        public void FocusOptions()
        {            
            ScanPanel.Focus();
        }
        #region CheckBox Eventhandlers
        /// <summary>
        /// Builds the warning text for the sending box from a shared format template and then hands
        /// it to ShowConfirmation. The box's own text and the warning header fill the template, and
        /// the final argument is the notice that matches this box. A box that matches none of these
        /// tests reuses whatever EmptyText already held.
        /// </summary>
        private void OnItemChecked(object sender, EventArgs e)
        {
            KryptonCheckBox CheckBoxState = (KryptonCheckBox)sender;
            // The tests are independent ifs, not else-ifs. If a box appeared in more than one
            // test, the last matching assignment would decide the text.
            if (CheckBoxState == IeCacheCheck || CheckBoxState == AdvancedEventLogCheck || CheckBoxState == AppSkypeCheck || CheckBoxState == ChCookieCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.SavedPasswordsNotice);
            }
            if (CheckBoxState == ExplorerThumbCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.EventLogsNotice);
            }
            if (CheckBoxState == ExplorerRunCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.WipeFreeSpaceNotice);
            }
            if (CheckBoxState == IeHistoryCheck || CheckBoxState == AdvancedEnvPathCheck || CheckBoxState == AppMediaPlayerCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.SavedFormNotice);
            }
            if (CheckBoxState == FfSessionCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.ErrorReportingNotice);
            }
            if (CheckBoxState == FfDownloadHistoryCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.DnsCacheNotice);
            }
            if (CheckBoxState == FfCookieCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.FontCacheNotice);
            }
            if (CheckBoxState == FfInternetHistoryCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.StartMenuShortcutsNotice);
            }
            if (CheckBoxState == FfInternetCacheCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.DesktopShortcutsNotice);
            }
            if (CheckBoxState == ExplorerMruCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.EnvironmentPathNotice);
            }
            if (CheckBoxState == ExplorerRecentCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.IisLogsNotice);
            }
            if (CheckBoxState == AdvancedWipeFreeSpaceCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.SitePreferencesNotice);
            }
            if (CheckBoxState == AppAcrobatCheck || CheckBoxState == AppReaderCheck)
            {
                EmptyText = string.Format(StringTable.Get(1015251652), CheckBoxState.Text, TextResources.WarningHeader + StringTable.Get(1015251686), System.Environment.NewLine, TextResources.ContinuePrompt, System.Environment.NewLine, TextResources.CompactDatabasesNotice);
            }
            // Called even when the box was just unticked. In that case ShowConfirmation only
            // restyles the box and shows no dialog.
            ShowConfirmation(CheckBoxState, EmptyText);
        }
        /// <summary>
        /// When the box is ticked, a modal ChoiceDialog shows the message. Any result other than No
        /// keeps the box ticked; No unticks it. An unticked box is restyled grey without a prompt.
        /// </summary>
        private void ShowConfirmation(KryptonCheckBox e, string MessageInformation)
        {
            if (e.Checked)
            {
                // The dialog is stored in the ProgressState field and disposed at the end of this
                // branch, after the user has answered.
                this.ProgressState = new ChoiceDialog(MessageInformation, GetHost(), true, true);
                if (this.ProgressState.ShowDialog() != System.Windows.Forms.DialogResult.No)
                {
                    // Setting Checked while OnItemChecked is attached would run it again and
                    // reopen the dialog, so the handler is removed for the write and added back
                    // afterwards.
                    e.CheckedChanged -= new EventHandler(OnItemChecked);
                    e.Checked = true;
                    e.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
                    e.Images.CheckedNormal = ImageResources.bfl();
                    e.Images.CheckedTracking = ImageResources.bfl();
                    e.Images.CheckedPressed = ImageResources.bfl();
                    e.CheckedChanged += new EventHandler(OnItemChecked);
                }
                else
                {
                    // The user declined, so the tick is reverted without firing OnItemChecked
                    // again.
                    e.CheckedChanged -= new EventHandler(OnItemChecked);
                    e.Checked = false;
                    e.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
                    e.Images.CheckedNormal = ImageResources.bfo();
                    e.Images.CheckedTracking = ImageResources.bfo();
                    e.Images.CheckedPressed = ImageResources.bfo();
                    e.CheckedChanged += new EventHandler(OnItemChecked);
                }
                this.ProgressState.Dispose();
            }
            else if (e.Checked is false)
            {
                // Every exit from this method leaves OnItemChecked attached, including for boxes
                // that OnSelectAllChanged had detached.
                e.CheckedChanged -= new EventHandler(OnItemChecked);
                e.Checked = false;
                e.StateCommon.ShortText.Color1 = System.Drawing.Color.Gray;
                e.Images.CheckedNormal = ImageResources.bfo();
                e.Images.CheckedTracking = ImageResources.bfo();
                e.Images.CheckedPressed = ImageResources.bfo();
                e.CheckedChanged += new EventHandler(OnItemChecked);
            }
        }
        #endregion
        //Tool Tip on Enable Check Option
        #region OnOver TipInfo
        private void ResetAll(object sender, MouseEventArgs e)
        {
            // The Apply and Select calls run in this order. The select-all box is then cleared
            // last, with its handler detached, so the default choices they make are not wiped by
            // OnSelectAllChanged.
            ApplyPrimaryDefaults();
            ApplySecondaryDefaults();
            ApplyTertiaryDefaults();
            ApplyQuaternaryDefaults();
            ApplyQuinaryDefaults();
            ApplyDefaultSelection();
            SelectAdvancedOptions();
            SelectRecentOptions();
            SelectAllCheck.CheckedChanged -= new EventHandler(OnSelectAllChanged);
            SelectAllCheck.Checked = false;
            SelectAllCheck.CheckedChanged += new EventHandler(OnSelectAllChanged);
        }
        /// <summary>
        /// A single tooltip component is shared by all option boxes. Each hover only updates this
        /// instance's text for the hovered box.
        /// </summary>
        private readonly ToolTip TipInfoStyle = new ToolTip();
        private void ShowLabelTooltip(object sender, EventArgs e)
        {
            // The as-cast yields null for a sender that is not a KryptonCheckBox, and the member
            // accesses below assume a check box.
            KryptonCheckBox CheckBoxStyle = sender as KryptonCheckBox;
            LabelSetup Setup = new LabelSetup(Size);
            // Measures the box label as it would be drawn in the box's own font.
            System.Drawing.Size AddContent = (System.Windows.Forms.TextRenderer.MeasureText(CheckBoxStyle.Text, CheckBoxStyle.StateCommon.ShortText.Font));
            // Despite its name, this holds the box width, scaled by RelativeX.
            int TextHeight = (int)(Setup.RelativeX * CheckBoxStyle.Width);
            int TextRecoded = (int)(Setup.RelativeX * AddContent.Width);
            // Both widths are scaled by the same factor, so this compares the text width with the
            // box width. For a box 120 wide and text measuring 150, 150 >= 120, so the full label
            // becomes the tooltip. Text that fits adds no tooltip, although a tooltip set on an
            // earlier hover is kept.
            if (TextRecoded >= TextHeight)
            {
                // The tooltip stays up for 5 seconds, appears after 650 ms and reappears 500 ms
                // after moving to another control.
                TipInfoStyle.AutoPopDelay = 5000;
                TipInfoStyle.InitialDelay = 650;
                TipInfoStyle.ReshowDelay = 500;
                TipInfoStyle.ShowAlways = true;
                /////Set up the ToolTip text for the Button and Checkbox.
                TipInfoStyle.SetToolTip(CheckBoxStyle, CheckBoxStyle.Text);
            }
        }
        #endregion
        #region OnReSizeFunction
        /// <summary>
        /// Remembers each control's bounds the first time it is scaled, so every resize starts from
        /// the design layout. For a width of 200, factor 1.5 gives 300, and a later factor of 1.2
        /// gives 240 rather than 360.
        /// </summary>
        private readonly Dictionary<Control, System.Drawing.Rectangle> DesignBounds = new Dictionary<Control, System.Drawing.Rectangle>();
        /// <summary>
        /// Scales the control's direct children (except the ignored names), then each child of
        /// ScanPanel and that child's own children, using the relative factors that LabelSetup
        /// derives from the control's current Size.
        /// </summary>
        private void ResizeLayout(object sender, EventArgs e)
        {            
            LabelSetup Setup = new LabelSetup(Size);
            ////Relative Sizes...
            float RelativeWidth = Setup.RelativeX;
            float RealtiveHeight = Setup.RelativeY;
            //Container Size
            ScanPanel.MaximumSize = System.Drawing.Size.Empty;
            foreach (Control KryptonControl in Controls)
            {
                // Controls with these names keep their current bounds on resize and are never
                // recorded in DesignBounds.
                if (KryptonControl.Name == "cmTemporaryContent" || KryptonControl.Name == "cmLogFiles" ||
                    KryptonControl.Name == "wnWindowsErrorReports" || KryptonControl.Name == "cmRecuva" ||
                    KryptonControl.Name == "cmMemoryRestart" || KryptonControl.Name == "wnFlushResolverCache" ||
                    KryptonControl.Name == "cmArp" || KryptonControl.Name == "cmInstallReports" ||
                    KryptonControl.Name == "wnLogs" || KryptonControl.Name == "cmTemporaryLiveContent" ||
                    KryptonControl.Name == "cmNearbySharing")///Ignore List//
                {
                    continue;///Ignore This Control on Resize Event
                }
                ScaleFromDesign(KryptonControl, RelativeWidth, RealtiveHeight);
            }
            // ScanPanel's children and their children are not in Controls, so they are scaled in a
            // separate loop to keep the option boxes proportional.
            foreach (Control KryptonControl in ScanPanel.Controls)
            {
                ScaleFromDesign(KryptonControl, RelativeWidth, RealtiveHeight);
                foreach (Control KryptonSubControl in KryptonControl.Controls)
                {
                    ScaleFromDesign(KryptonSubControl, RelativeWidth, RealtiveHeight);
                }
            }     
            // Sets the limit to 240 by 1940 design units scaled. At factors of 1.25 that gives 300
            // by 2425, and the columns below become 400 and 125 wide.
            ScanPanel.MaximumSize = new System.Drawing.Size((int)(RelativeWidth * 240), (int)(RealtiveHeight * 1940));
            nameColumn.Width = (int)(320 * RelativeWidth);
            sizeColumn.Width = (int)(100 * RelativeWidth);
        }

        /// <summary>
        /// The first call for a control stores its current bounds as the design bounds. If a
        /// control is first seen after it has already been moved, that moved position becomes its
        /// design position.
        /// </summary>
        private void ScaleFromDesign(Control control, float relativeWidth, float relativeHeight)
        {
            System.Drawing.Rectangle design;
            if (!DesignBounds.TryGetValue(control, out design))
                DesignBounds[control] = design = control.Bounds;
            // Each coordinate is multiplied and then truncated to an integer, so a 1.5 factor on
            // an X of 15 gives 22.
            control.Bounds = new System.Drawing.Rectangle((int)(relativeWidth * design.X), (int)(relativeHeight * design.Y), (int)(relativeWidth * design.Width), (int)(relativeHeight * design.Height));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The ComponentContainer is disposed only during an explicit dispose, before the base
            // control releases its own resources.
            if ((disposing) && (ComponentContainer != null)) ComponentContainer.Dispose();
            base.Dispose(disposing);
        }
    }
}
