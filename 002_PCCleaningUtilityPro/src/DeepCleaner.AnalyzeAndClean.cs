/*
 * Runs the control's two-stage workflow: first analyse the selected cleaning areas, then clean
 * what was found. StartAnalysis and StartCleaning each act as a toggle. When their
 * BackgroundWorker is idle they build a FeatureFlags selection and start it, and when it is busy
 * they offer to cancel it. Analysis fills ActiveScanners and lists every scanner with findings in
 * ResultList. Cleaning works on CompletedScanners, which is ActiveScanners minus PendingScanners,
 * in three phases: ordinary scanners, then scanners whose application must be closed, and a
 * free-space wipe last. Worker threads reach the UI only through Invoke, and the completion
 * handlers restore the controls and show elapsed time and sizes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;
using System.Diagnostics;
using DuplicateScan;


namespace BRIVOTO
{
    public sealed partial class DeepCleaner : UserControl
    {
        #region "METHODS"
        
        /// <summary>
        /// Checks six system and application options and unchecks three application options. Those
        /// three get gray text and the same image for their normal, tracking and pressed unchecked
        /// states, so hovering or pressing them does not change how they look.
        /// </summary>
        private void ApplyDefaultSelection()
        {
            SysFontCacheCheck.Checked = true;
            SysDnsCheck.Checked = true;
            SysWinErrorCheck.Checked = true;
            SysLogCheck.Checked = true;
            SysChkCheck.Checked = true;
            AppNotepadCheck.Checked = true;

            // Each of the three unchecked options follows the same four steps: uncheck, gray the
            // text, then set one image for every unchecked state.
            AppMediaPlayerCheck.Checked = false;
            this.AppMediaPlayerCheck.StateCommon.ShortText.Color1 = Color.Gray;
            this.AppMediaPlayerCheck.Images.UncheckedNormal = ImageResources.bfo();
            this.AppMediaPlayerCheck.Images.UncheckedTracking = ImageResources.bfo();
            this.AppMediaPlayerCheck.Images.UncheckedPressed = ImageResources.bfo();
            AppSkypeCheck.Checked = false;
            this.AppSkypeCheck.StateCommon.ShortText.Color1 = Color.Gray;
            this.AppSkypeCheck.Images.UncheckedNormal = ImageResources.bfo();
            this.AppSkypeCheck.Images.UncheckedTracking = ImageResources.bfo();
            this.AppSkypeCheck.Images.UncheckedPressed = ImageResources.bfo();
            AppReaderCheck.Checked = false;
            this.AppReaderCheck.StateCommon.ShortText.Color1 = Color.Gray;
            this.AppReaderCheck.Images.UncheckedNormal = ImageResources.bfo();
            this.AppReaderCheck.Images.UncheckedTracking = ImageResources.bfo();
            this.AppReaderCheck.Images.UncheckedPressed = ImageResources.bfo();
        }

        /// <summary>
        /// Only sets the four option boxes to checked and leaves every other box as it is, so
        /// calling it never clears a selection.
        /// </summary>
        private void SelectAdvancedOptions()
        {
            OptionDownloadCheck.Checked = true;
            OptionHistoryCheck.Checked = true;
            OptionCookieCheck.Checked = true;
            OptionCacheCheck.Checked = true;
        }

        /// <summary>
        /// Like SelectAdvancedOptions, this only checks boxes and never unchecks any.
        /// </summary>
        private void SelectRecentOptions()
        {
            CleanLogOption.Checked = true;
            CleanTempOption.Checked = true;
            CleanRecycleOption.Checked = true;
        }

        /// <summary>
        /// Starts an analysis when AnalysisWorker is idle, or offers to stop the running one. When
        /// fromButton is true the whole selection is parsed with ParseOptions(null). Otherwise the
        /// name of the control that opened CleanContextMenu picks the area.
        /// </summary>
        private void StartAnalysis(bool fromButton)
        {
            // Cleared so that a new run reports normal completion unless the cancel prompt below
            // is confirmed.
            IsCancellingAnalysis = false;
            // Check if a process is already running
            bool is_running = AnalysisWorker.IsBusy;
            if (is_running)
            {
                // Once a cancel has been requested, a further click shows no second prompt and
                // simply returns.
                if (!(AnalysisWorker.CancellationPending))
                {
                    string msg = string.Format(StringTable.ul(1015279749), TextResources.AnalysisInProgressMessage(), Environment.NewLine, TextResources.StopQuestion());
                    ProgressState = new ChoiceDialog(msg, GetHost(), true, false);
                    // Every result other than No counts as a request to stop.
                    if (ProgressState.ShowDialog() != DialogResult.No)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Set before cancelling so OnAnalysisCompleted shows the cancelled text,
                        // and so OnAnalyzeButtonClick ignores clicks that DoEvents delivers while
                        // this loop waits.
                        IsCancellingAnalysis = true;
                        AnalysisWorker.CancelAsync();

                        // give it some time to hault...
                        while (AnalysisWorker.IsBusy == true)
                        {
                            try
                            {
                                // IsBusy only clears once the worker's completion callback, posted
                                // to this UI thread, has run. Pumping messages is what lets this
                                // loop end, with a 50 ms pause between checks.
                                Application.DoEvents();
                                Thread.Sleep(50);
                            }
                            catch (Exception ex)
                            {
                                Setup.Logger.WriteErrorLog(ex.StackTrace);
                            }
                        }

                        IsCancellingAnalysis = false;
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            else
            {
                // Drops every earlier result and scanner before a new run, so the lists and totals
                // reflect only this analysis.
                ResetScanners();
                ResultList.Items.Clear();
                DetailList.Items.Clear();
                ActiveScanners.Clear();
                // Controls
                UpdateProgressBar(0, 100, 0);
                ((KryptonContextMenuItemBase)MenuItems).Visible = false;
                // Change visibility of stuff
                CheckPicture.Visible = false;
                ArrowPicture.Visible = false;
                SpinnerPicture.Visible = false;
                NoteLabel.Visible = false;
                RecentLabel.Visible = false;
                RunLabel.Visible = false;
                EmptyNoticeLabel.Visible = false;
                MruLabel.Visible = false;
                ThumbLabel.Visible = false;
                NetworkLabel.Visible = false;
                // FoundItemLabel shows each found item's description during the scan through
                // ShowFoundItem. OnAnalysisCompleted hides it again.
                FoundItemLabel.Visible = true;
                StatusWrapLabel.Visible = false;
                ProgressHelper.Visible = true;
                InfoPicture.Visible = true;
                InfoPicture.BringToFront();
                ResultList.Visible = true;
                DetailList.Visible = false;

                // With the button showing the cancel text, the next click reaches the busy branch
                // above through OnAnalyzeButtonClick.
                AnalyzeButton.Text = TextResources.CancelText();
                HintLabel.Visible = false;

                // Selection controls stay locked for the whole run and are unlocked by
                // EnableCheckBoxes in OnAnalysisCompleted.
                SelectAllCheck.Enabled = false;
                DetailLabelTwo.Enabled = false;

                DisableCheckBoxes();

                CleanButton.Enabled = false;
                DetailLabelOne.Enabled = false;
                // Detached so activating a result row cannot start DetailWorker during the scan.
                // OnAnalysisCompleted attaches it again.
                ResultList.ItemActivate -= new System.EventHandler(this.OnRefreshRequested);

                // Both times are reset here, and Elapsed is computed from StartTime when the run
                // completes.
                StartTime = EndTime = DateTime.Now;

                // Caller is the control that opened the context menu. The two as-casts leave null
                // for whichever type it is not.
                KryptonWrapLabel wl = CleanContextMenu.Caller as KryptonWrapLabel;
                KryptonCheckBox cb = CleanContextMenu.Caller as KryptonCheckBox;
                FeatureFlags NCQ = null;

                // If the caller is neither a wrap label nor a check box, NCQ stays null and null
                // is passed to SelectScanners and to the worker.
                if (!fromButton)
                {
                    if (wl != null)
                    {
                        SelectedTag = wl.Name;
                        NCQ = ParseOptions(SelectedTag);
                    }
                    if (cb != null)
                    {
                        SelectedTag = cb.Name;
                        NCQ = ParseOptions(SelectedTag);
                    }
                }
                else
                {
                    NCQ = ParseOptions(null);
                }

                // ActiveScanners must be filled before RunWorkerAsync, because
                // AnalysisWorkerDoWork iterates it on the worker thread.
                SelectScanners(NCQ);
                AnalysisWorker.RunWorkerAsync(NCQ);
                Initialize();
            }
        }

        /// <summary>
        /// Unregistered installs get RunCleanupDialog instead. With no active scanners and no
        /// result rows, a message is shown at CleanItem. Otherwise cleaning starts only when the
        /// menu was opened by a wrap label or a check box.
        /// </summary>
        private void OnCleanMenuClick(object sender, EventArgs e)
        {

            if (!SettingsStore.GetRegged())
            {
                RunCleanupDialog();
            }
            else
            {
                if (ActiveScanners.Count == 0 && ResultList.Items.Count == 0)
                {
                    ShowMessageDialog(CleanItem, string.Empty);
                    return;
                }

                var sender1 = CleanContextMenu.Caller as KryptonWrapLabel;
                var sender2 = CleanContextMenu.Caller as KryptonCheckBox;
                if (sender1 != null)
                {
                    StartCleaning(false, null);
                }
                else if (sender2 != null)
                {
                    StartCleaning(false, null);
                }
            }


        }

        /// <summary>
        /// Passes CleanButton as sender; StartCleaning compares against it to tell button clicks
        /// from menu clicks.
        /// </summary>
        private void OnCleanButtonClick(object sender, EventArgs e)
        {
            if (!SettingsStore.GetRegged())
            {
                RunCleanupDialog();
            }
            else
            {
                if (ActiveScanners.Count == 0 && ResultList.Items.Count == 0)
                {
                    ShowMessageDialog(CleanButton, string.Empty);
                    return;
                }

                StartCleaning(true, CleanButton);
            }
        }

        /// <summary>
        /// Runs on CleanWorker's thread. Scanners that need an application closed and the
        /// free-space wiper are set aside during the first pass and handled afterwards in that
        /// order.
        /// </summary>
        private void CleanWorkerDoWork(object sender, DoWorkEventArgs ev)
        {
            var worker = sender as BackgroundWorker;

            List<Scanner> items_requiring_closing = new List<Scanner>();
            AdvancedWipeFreeSpace free_space_wiper = null;

            foreach (Scanner current_scanner in CompletedScanners)
            {

                // Cancellation is checked between scanners, and the method returns without setting
                // ev.Cancel.
                if (worker != null && worker.CancellationPending)
                {
                    return;
                }

                try
                {
                    if (current_scanner.RequireClosing)
                    {
                        items_requiring_closing.Add(current_scanner);
                        continue;
                    }

                    // If more than one wiper is present, the last one seen is the one wiped at the
                    // end.
                    if (current_scanner is AdvancedWipeFreeSpace)
                    {
                        free_space_wiper = (AdvancedWipeFreeSpace)current_scanner;
                        continue;
                    }
                    else
                    {
                        current_scanner.DeleteTargets(false, worker, null, true);
                        // For built-in scanners, each item is cast to FileItem and its full path
                        // is passed to Setup.Mutual.OnoStoJePocisceno. If the cast throws, the
                        // catch below logs it and the remaining items of that scanner are not
                        // reported.
                        if (GetHost().IsBuiltInScanner(current_scanner))
                        {
                            foreach (IItem item in current_scanner.Items)
                            {
                                FileItem file = (FileItem)item;
                                Setup.Mutual.OnoStoJePocisceno(Setup.Mutual.TipOcisceneStavke.Datoteka, file.FullFileName, null, null);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failing scanner is logged with its type and stack trace, and the loop
                    // moves on to the next scanner.
                    Setup.Logger.WriteErrorLog(String.Format(StringTable.ul(1015281977), current_scanner.GetType(), ex.StackTrace));
                    continue;
                }
            }

            if (worker != null && worker.CancellationPending)
            {
                return;
            }

            // Prompts are grouped by AppName. An application that was refused is skipped for every
            // later scanner, and one answered Yes is not prompted again.
            if (items_requiring_closing.Count > 0)
            {
                List<String> already_consented = new List<String>();
                List<string> denied_apps = new List<String>();
                foreach (Scanner current_scanner in items_requiring_closing)
                {
                    if (!already_consented.Contains(current_scanner.AppName))
                    {
                        if (denied_apps.Contains(current_scanner.AppName))
                        {
                            continue;
                        }

                        // OK deletes this scanner's targets at once, but its AppName is not
                        // recorded, so a later scanner for the same application prompts again. Yes
                        // defers the work to the second loop. Any other result adds the
                        // application to denied_apps.
                        DialogResult dr = ProcessHelper.CloseProcessesWithPrompt(current_scanner.ProcessToClose, current_scanner.AppName, GetHost());

                        if (dr == DialogResult.OK)
                        {
                            current_scanner.DeleteTargets(false, worker, ev, true);
                        }
                        else
                        {
                            if (dr == DialogResult.Yes)
                            {
                                already_consented.Add(current_scanner.AppName);
                            }
                            else
                            {
                                if (!denied_apps.Contains(current_scanner.AppName))
                                {
                                    denied_apps.Add(current_scanner.AppName);
                                }
                            }
                        }
                    }

                }

                // Second pass, only for applications answered Yes: each scanner is reset and
                // analysed again so its targets are rebuilt after the application has closed, then
                // deleted.
                foreach (Scanner current_scanner in items_requiring_closing)
                {
                    if (!already_consented.Contains(current_scanner.AppName))
                    {
                        continue;
                    }

                    current_scanner.Reset();

                    // Found is detached so re-analysis does not update FoundItemLabel or step the
                    // bar during cleaning.
                    current_scanner.Found -= new Scanner.FoundEventHandler(this.OnItemFound);

                    try
                    {
                        current_scanner.Analyse(worker, ev);


                        current_scanner.DeleteTargets(false, worker, ev, true);
                    }
                    catch (Exception ex)
                    {
                        Setup.Logger.WriteErrorLog(current_scanner.GetType() + StringTable.ul(1015281961) + ex.StackTrace);
                        continue;
                    }

                }
            }

            // delete free space (if any was in query)
            if (free_space_wiper == null)
            {
                return;
            }
            try
            {
                // This method runs off the UI thread, so every control change goes through Invoke.
                // The finally block hides the loading label even after a cancel or an exception.
                this.Invoke(new Action(this.ShowLoadingLabel));

                foreach (var c in free_space_wiper.Items)
                {
                    var item = (WipeItem)c;
                    if (worker.CancellationPending)
                    {
                        return;
                    }

                    // For each WipeItem the bar is reset to the range 0..StepsToDo, and OnStepDone
                    // drives IncrementProgressOnUi as the wipe proceeds.
                    this.Invoke(new Action<int, int, int>(this.UpdateProgressBar), 0, item.StepsToDo, 0);
                    this.Invoke(new Action(delegate
                    {
                        this.ProgressHelper.Cursor = Cursors.WaitCursor;
                    }));
                    item.OnStepDone += new WipeItem.StepDoneDelegate(this.IncrementProgressOnUi);
                    item.WipeFreeSpace(worker);
                }
            }
            finally
            {
                this.Invoke(new Action(this.HideLoadingLabel));
            }

        }


        /// <summary>
        /// Starts cleaning when CleanWorker is idle, or offers to stop it. Unlike StartAnalysis,
        /// the prompt appears even if a cancel is already pending.
        /// </summary>
        private void StartCleaning(bool fromButton, object sender)
        {
            IsCancellingCleaning = false;
            // Check if a process is already running
            bool is_running = CleanWorker.IsBusy;
            if (is_running)
            {
                string msg = string.Format(StringTable.ul(1015279749), TextResources.CleaningInProgressMessage(), Environment.NewLine, TextResources.StopQuestion());
                ProgressState = new ChoiceDialog(msg, GetHost(), true, false);
                if (ProgressState.ShowDialog() != DialogResult.No)
                {
                    CleanWorker.CancelAsync();
                    // OnCleanCompleted reads this flag to show the cancelled text. It stays set
                    // until the next StartCleaning call clears it.
                    IsCancellingCleaning = true;

                    // give it some time to hault...
                    while (CleanWorker.IsBusy == true)
                    {
                        try
                        {
                            Application.DoEvents();
                            Thread.Sleep(50);
                        }
                        catch (Exception ex)
                        {
                            Setup.Logger.WriteErrorLog(ex.StackTrace);
                        }
                    }
                }
            }
            else
            {

                var sender1 = CleanContextMenu.Caller as KryptonWrapLabel;
                var sender2 = CleanContextMenu.Caller as KryptonCheckBox;

                FeatureFlags NCQ = null;

                // From the menu, only a check box caller builds NCQ here; a wrap label caller is
                // resolved later through HeaderPanel. The button parses the whole selection.
                if (!fromButton)
                {
                    if (sender2 != null)
                    {
                        SelectedTag = sender2.Name;
                        NCQ = ParseOptions(SelectedTag);
                        SelectIdleScanners(NCQ);
                        // Except keeps the order of ActiveScanners. Example: with ActiveScanners
                        // {A, B, C} and PendingScanners {B}, CompletedScanners is {A, C}.
                        CompletedScanners = this.ActiveScanners.Except(this.PendingScanners).ToList<Scanner>();
                    }
                }
                else
                {
                    NCQ = ParseOptions(null);
                    SelectIdleScanners(NCQ);
                    CompletedScanners = this.ActiveScanners.Except(this.PendingScanners).ToList<Scanner>();
                }

                // Checked in order: a button click with nothing to clean reports nothing selected;
                // scanners with an empty ResultList report nothing found; otherwise cleaning
                // proceeds.
                if (CleanButton != null && sender == CleanButton && CompletedScanners.Count == 0)
                {
                    EmptyText = string.Format(TextResources.NothingSelectedToCleanMessage(), new object[] { });
                    CleanOptionsState = new ConfirmDialog(EmptyText, GetHost(), true);
                    CleanOptionsState.ShowDialog();
                }
                else if(CompletedScanners.Count > 0 && ResultList.Items.Count == 0)
                {

                    EmptyText = string.Format(StringTable.ul(1015279749), TextResources.NothingFoundToCleanMessage(), Environment.NewLine, TextResources.ChangeSelectionHint());
                    CleanOptionsState = new ConfirmDialog(EmptyText, GetHost(), true);
                    CleanOptionsState.ShowDialog();
                }
                else
                {
                    if (sender2 != null)
                    {
                        // A check box caller stops if its only scanner is an empty scan, or if the
                        // box is unchecked and the call did not come from CleanButton.
                        if (CompletedScanners.Any(new Func<Scanner, bool>(DelegateCache.Instance.IsEmptyScan)) && CompletedScanners.Count == 1)
                        {
                            EmptyText = string.Format(TextResources.NothingFoundToCleanMessage(), new object[] { });
                            CleanOptionsState = new ConfirmDialog(EmptyText, GetHost(), true);
                            CleanOptionsState.ShowDialog();
                            return;
                        }
                        else if (sender2.Checked == false && sender != CleanButton)
                        {
                            EmptyText = string.Format(TextResources.NothingSelectedToCleanMessage(), new object[] { });
                            CleanOptionsState = new ConfirmDialog(EmptyText, GetHost(), true);
                            CleanOptionsState.ShowDialog();
                            return;
                        }
                    }
                    // For a wrap label, every checked check box in HeaderPanel recomputes NCQ and
                    // CompletedScanners. Each one overwrites the previous result, so the last
                    // checked box in Controls order decides.
                    if (sender != CleanButton && sender1 != null)
                    {
                        CompletedScanners.Clear();
                        SelectPanelForLabel(sender1);

                        if (HeaderPanel != null)
                        {
                            foreach (Control control in HeaderPanel.Controls)
                            {
                                if (control.GetType() == typeof(KryptonCheckBox))
                                {
                                    if (((KryptonCheckBox)control).Checked == true)
                                    {
                                        NCQ = ReadPanelCheckStates(HeaderPanel, control);
                                        SelectIdleScanners(NCQ);
                                        CompletedScanners = this.ActiveScanners.Except(this.PendingScanners).ToList<Scanner>();
                                    }
                                }
                            }
                        }

                        // NCQ still null means no box in the group was checked, so the group
                        // message is shown and nothing runs.
                        if (HeaderPanel != null && NCQ == null)
                        {
                            EmptyText = string.Format(TextResources.NoItemSelectedInGroupMessage(), new object[] { });
                            CleanOptionsState = new ConfirmDialog(EmptyText, GetHost(), true);
                            CleanOptionsState.ShowDialog();
                            return;
                        }

                    }
                    DisableCheckBoxes();
                    DetailLabelOne.Enabled = false;

                    // controls
                    ((KryptonContextMenuItemBase)MenuItems).Visible = false;
                    SelectAllCheck.Enabled = false;
                    DetailLabelTwo.Enabled = false;

                    StartTime = EndTime = DateTime.Now;
                    MruLabel.Visible = false;
                    HintLabel.Visible = false;
                    RecentLabel.Visible = false;
                    RunLabel.Visible = false;
                    EmptyNoticeLabel.Visible = false;

                    ProgressHelper.Visible = true;
                    InfoPicture.Visible = true;
                    InfoPicture.BringToFront();

                    // Analysis and cleaning are kept apart: AnalyzeButton stays disabled until
                    // OnCleanCompleted.
                    AnalyzeButton.Enabled = false;

                    // The bar's maximum is the total item count across ActiveScanners, which
                    // GetFoundItemCount sums.
                    UpdateProgressBar(0, GetFoundItemCount(), 0);

                    if (CleanButton != null)
                    {
                        CleanButton.Text = TextResources.CancelText();
                    }

                    // Reattached in OnCleanCompleted, matching the analysis path.
                    ResultList.ItemActivate -= new System.EventHandler(this.OnRefreshRequested);

                    CleanWorker.RunWorkerAsync(NCQ);
                }
            }
        }

        /// <summary>
        /// Sets the minimum, value and maximum in that order, and does nothing when ProgressHelper
        /// is null.
        /// </summary>
        private void UpdateProgressBar(int minimum, int maximum, int value)
        {
            if (ProgressHelper != null)
            {
                ProgressHelper.SetMinimum(minimum);
                ProgressHelper.SetValue(value);
                ProgressHelper.SetMaximum(maximum);
            }
        }

        /// <summary>
        /// Runs on the UI thread after CleanWorker finishes, whether it completed, was cancelled or
        /// returned early.
        /// </summary>
        private void OnCleanCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Close Confirmation DIALOG
            if (ProgressState != null)
            {
                // Closes the stop prompt if it is still open, for example when the worker finished
                // while the user was being asked.
                ProgressState.Close();
            }

            ResultList.ItemActivate += new EventHandler(this.OnRefreshRequested);

            // Cleanup finished:
            DetailLabelOne.Enabled = true;

            // controls
            ((KryptonContextMenuItemBase)MenuItems).Visible = true;
            AnalyzeButton.Enabled = true;
            CleanButton.Text = TextResources.CleanText();

            ProgressHelper.Visible = false;
            InfoPicture.Visible = false;
            InfoPicture.SendToBack();

            // Only the MruLabel text differs between the branches in the end, because HintLabel is
            // set to the restart hint below in both cases.
            if (IsCancellingCleaning)
            {
                MruLabel.Visible = true;
                MruLabel.Text = TextResources.CleaningCancelledText();
                HintLabel.Visible = true;
                HintLabel.Text = TextResources.SomeItemsNotRemovedText();
            }
            else
            {
                MruLabel.Visible = true;
                MruLabel.Text = TextResources.CleaningCompleteText();
                HintLabel.Visible = false;
            }



            // Stats
            EndTime = DateTime.Now;
            // Elapsed runs from the StartTime set in StartCleaning; FormatElapsedTime turns it
            // into the text for ThumbLabel.
            Elapsed = EndTime - StartTime;
            ElapsedText = FormatElapsedTime();
            ThumbLabel.Text = string.Format(StringTable.ul(1015282129), ElapsedText);
            NetworkLabel.Text = string.Format(TextResources.FreedFormat(), GetWipeSize().Dynamic(1));

            RecentLabel.Visible = true;
            RecentLabel.Text = TextResources.CleaningResultsLabel();

            RunLabel.Visible = true;
            RunLabel.Text = string.Format(TextResources.ItemsRemovedFormat(), GetWipeItemCount());

            EmptyNoticeLabel.Visible = true;

            HintLabel.Visible = true;
            HintLabel.Text = TextResources.RestartToCompleteCleaningText();
            HintLabel.StateCommon.TextColor = Color.DarkOrange;

            // Standardize controls
            SelectAllCheck.Enabled = true;
            DetailLabelTwo.Enabled = true;
            EnableCheckBoxes();

            // Only scanners with Count > 0 were ever added to ResultList, so only those are
            // removed.
            foreach (Scanner current_scanner in CompletedScanners)
            {
                if (current_scanner.Count > 0)
                {
                    ResultList.RemoveObject(current_scanner);
                }
            }

            // Update view:
            if (DetailList != null && DetailList.Visible == true)
            {
                if (ResultList.SelectedObject == null)
                {
                    DetailList.Items.Clear();
                }
            }

            return;
        }

        /// <summary>
        /// Runs on AnalysisWorker's thread and walks ActiveScanners by index. On cancellation it
        /// breaks out, and OnAnalysisCompleted still runs.
        /// </summary>
        private void AnalysisWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            int i = 0;
            while (i < ActiveScanners.Count)
            {

                if (worker.CancellationPending)
                {
                    break;
                }

                Scanner current_scanner = ActiveScanners[i];

                // Removing the handlers before adding them keeps repeated runs from attaching them
                // twice; removing a handler that is not attached has no effect.
                current_scanner.Found -= new Scanner.FoundEventHandler(this.OnItemFound);
                current_scanner.Delete -= new Scanner.DeleteEventHandler(this.OnProgressChanged);
                // Per-item updates are wired only when fewer than 10 scanners are active. With 10
                // or more, progress comes only from the per-scanner ReportProgress call.
                if (ActiveScanners.Count < 10)
                {
                    current_scanner.Found += new Scanner.FoundEventHandler(this.OnItemFound);
                }

                current_scanner.Delete += new Scanner.DeleteEventHandler(this.OnProgressChanged);

                // A built-in scanner is analysed only if it is a FileScanner, through the
                // three-argument overload with false. Any other built-in scanner is not analysed
                // here.
                if (GetHost().IsBuiltInScanner(current_scanner))
                {
                    FileScanner log_scanner = current_scanner as FileScanner;
                    if (log_scanner != null)
                    {
                        log_scanner.Analyse(worker, e, false);
                    }
                }
                else
                {
                    current_scanner.Analyse(worker, e);
                }

                if (current_scanner.Count > 0)
                {
                    ResultList.AddObject(current_scanner);
                }

                // Removed after every scanner so the free-space wipe entry never remains as a
                // result row.
                if (AdvWipeFreeSpaceItem != null)
                {
                    ResultList.RemoveObject(AdvWipeFreeSpaceItem);
                }

                // Fraction of scanners done: after the 3rd of 4 it is 3/4 = 0.75, which
                // ReportProgress shows as 75. The text is the first item's description, or the
                // scanner's ToString when it found nothing.
                ReportProgress((float)((i + 1) / (float)ActiveScanners.Count), current_scanner.Items.Count > 0 ? current_scanner.Items[0].Description : current_scanner.ToString());

                i++;
            }
        }

        /// <summary>
        /// Invoke blocks the worker until the UI has applied the value. The call is skipped once
        /// the control has no handle or has been disposed.
        /// </summary>
        private void ReportProgress(float perc, string s)
        {
            if (ProgressHelper != null && this.IsHandleCreated && !this.IsDisposed)
            {
                ProgressHelper.Invoke(new Action<float, string>(delegate(float ratio, string text)
                {
                    ProgressHelper.SetValue(Convert.ToInt32(perc * 100));
                    ProgressHelper.CommonText = text;
                }), new object[] { perc, s });
            }
        }

        /// <summary>
        /// Raised on the worker thread for each found item and passed to ShowFoundItem on the UI
        /// thread under the same handle and disposal guard.
        /// </summary>
        private void OnItemFound(object sender, FoundEventArgs e)
        {
            if (ProgressHelper != null && this.IsHandleCreated && !this.IsDisposed)
            {
                ProgressHelper.Invoke(new FileFoundHandler(this.ShowFoundItem), new object[] { sender, e });
            }
        }

        private void ShowFoundItem(object sender, FoundEventArgs e)
        {
            FoundItemLabel.Text = e.Item.Description;
            AdvanceProgressBar(false);
        }

        /// <summary>
        /// Handles the scanners' Delete events. Perc is not used: each event moves the bar one
        /// step.
        /// </summary>
        private void OnProgressChanged(object sender, float Perc)
        {
            if (ProgressHelper != null && this.IsHandleCreated && !this.IsDisposed)
            {
                ProgressHelper.Invoke(new AdvanceProgressCallback(this.AdvanceProgress), new object[] { sender, Perc });
            }
        }

        private void AdvanceProgress(object sender, float Perc)
        {
            ProgressHelper.SetValue(ProgressHelper.GetValue() + 1);
        }

        /// <summary>
        /// With deleting true the bar jumps to its maximum. Otherwise it steps by one and wraps to
        /// 0 at the maximum: with a maximum of 100, 99 becomes 100 and then 0.
        /// </summary>
        private void AdvanceProgressBar(bool deleting)
        {
            if (deleting)
            {
                ProgressHelper.SetValue(ProgressHelper.GetMaximum());
            }
            else
            {
                ProgressHelper.SetValue(ProgressHelper.GetValue() + 1);
                if (ProgressHelper.GetValue() == ProgressHelper.GetMaximum())
                {
                    ProgressHelper.SetValue(0);
                }
            }
        }

        /// <summary>
        /// Restores the controls after analysis. IsCancellingAnalysis is still true here when the
        /// completion arrives during StartAnalysis's wait loop, which selects the cancelled text.
        /// </summary>
        private void OnAnalysisCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Close Confirmation DIALOG
            if (ProgressState != null)
            {
                ProgressState.Close();
            }

            ResultList.ItemActivate += new EventHandler(this.OnRefreshRequested);

            // Reset buttons enable
            DetailLabelOne.Enabled = true;

            // controls
            ((KryptonContextMenuItemBase)MenuItems).Visible = true;
            // Fills the bar completely, whatever value the wrapping per-item steps left it at.
            AdvanceProgressBar(true);

            RecentLabel.Visible = true;
            RunLabel.Visible = true;
            EmptyNoticeLabel.Visible = true;
            MruLabel.Visible = true;
            ThumbLabel.Visible = true;
            NetworkLabel.Visible = true;
            FoundItemLabel.Visible = false;
            // Puts back the caption that StartAnalysis replaced with the cancel text.
            AnalyzeButton.Text = TextResources.AnalyzeText();

            // Cleanup finished:
            InfoPicture.Visible = false;
            InfoPicture.SendToBack();

            ProgressHelper.Cursor = Cursors.Default;

            // Now we can refresh
            CleanButton.Enabled = true;

            // RunLabel points to the detail view that opens when a result row is activated through
            // OnRefreshRequested.
            RecentLabel.Text = TextResources.AnalysisResultsLabel();
            RunLabel.Text = TextResources.DoubleClickItemHint();

            // Stats
            if (IsCancellingAnalysis)
            {
                MruLabel.Text = TextResources.AnalysisCancelledText();
                HintLabel.Visible = true;
                HintLabel.Text = TextResources.ResultsIncompleteText();
            }
            else
            {
                // On normal completion HintLabel is left hidden, as StartAnalysis set it.
                MruLabel.Text = TextResources.AnalysisCompleteText();
            }

            EndTime = DateTime.Now;
            Elapsed = EndTime - StartTime;
            ElapsedText = FormatElapsedTime();
            ThumbLabel.Text = string.Format(StringTable.ul(1015282129), ElapsedText);
            // CanBeFreedFormat shows the total size found, while OnCleanCompleted uses FreedFormat
            // for the size actually freed.
            NetworkLabel.Text = string.Format(TextResources.CanBeFreedFormat(), GetFoundSize().Dynamic(1));

            // Standardize controls
            SelectAllCheck.Enabled = true;
            DetailLabelTwo.Enabled = true;
            EnableCheckBoxes();

            WriteErrorLog(GetFoundItemCount(), GetFoundSize());
        }

        /// <summary>
        /// A request arriving while DetailWorker is busy is dropped, not queued.
        /// </summary>
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            if (DetailWorker.IsBusy)
            {
                return;
            }
            DetailWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The worker thread only checks for cancellation; UpdateDetailView itself runs on the UI
        /// thread through Invoke.
        /// </summary>
        private void RefreshWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            if (worker != null && worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                this.Invoke(new Action(this.UpdateDetailView));
            }
        }

        /// <summary>
        /// Swaps the result list for the detail list once the detail view has been built;
        /// ShowResultList does the reverse.
        /// </summary>
        private void OnRefreshCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            StatusWrapLabel.Visible = true;
            ResultList.Visible = false;
            DetailList.Visible = true;
        }

        private void ShowResultList(object sender, EventArgs e)
        {
            ResultList.Visible = true;
            DetailList.Visible = false;
            StatusWrapLabel.Visible = false;
        }

        /// <summary>
        /// Ignored while a cancel is waiting in StartAnalysis. IsCleanupRunning is cleared and read
        /// again after HasCheckedGroup; only a true value starts or cancels an analysis, otherwise
        /// a message appears at AnalyzeButton.
        /// </summary>
        private void OnAnalyzeButtonClick(object sender, EventArgs e)
        {
            if (IsCancellingAnalysis)
            {
                return;
            }

            if (!SettingsStore.GetRegged())
            {
                RunCleanupDialog();
            }
            else
            {
                IsCleanupRunning = false;
                HasCheckedGroup();

                if (IsCleanupRunning == true)
                {
                    StartAnalysis(true);
                    return;
                }
                ShowMessageDialog(AnalyzeButton, string.Empty);
            }
        }

        /// <summary>
        /// Menu version: a wrap label caller goes through CheckHeaderSelection, and a checked check
        /// box caller enables the analysis directly.
        /// </summary>
        private void OnAnalyzeMenuClick(object sender, EventArgs e)
        {
            if (!SettingsStore.GetRegged())
            {
                RunCleanupDialog();
            }
            else
            {
                IsCleanupRunning = false;

                var sender1 = CleanContextMenu.Caller as KryptonWrapLabel;
                var sender2 = CleanContextMenu.Caller as KryptonCheckBox;

                if (sender1 != null)
                {
                    CheckHeaderSelection(sender1);
                }

                if (sender2 != null)
                {
                    if (sender2.Checked == true)
                    {
                        IsCleanupRunning = true;
                    }
                }

                if (IsCleanupRunning == true)
                {
                    StartAnalysis(false);
                }
                else
                {
                    ShowMessageDialog(AnalyzeItem, string.Empty);
                }

            }

        }

        /// <summary>
        /// Folds DelegateCache.AddSize over ActiveScanners from a long seed, so the running total
        /// is a long, and wraps it in DuplicateScan.Size.
        /// </summary>
        private DuplicateScan.Size GetFoundSize()
        {
            long total = ActiveScanners.Aggregate(0L, new Func<long, Scanner, long>(DelegateCache.Instance.AddSize));
            DuplicateScan.Size size = new DuplicateScan.Size(total);
            return size;
        }

        /// <summary>
        /// Same as GetFoundSize but with the freed sizes from AddSizeFreed, giving the value shown
        /// after cleaning.
        /// </summary>
        private DuplicateScan.Size GetWipeSize()
        {
            long total = ActiveScanners.Aggregate(0L, new Func<long, Scanner, long>(DelegateCache.Instance.AddSizeFreed));
            DuplicateScan.Size size = new DuplicateScan.Size(total);
            return size;
        }

        /// <summary>
        /// LINQ Sum over int is checked, so a total past int.MaxValue throws OverflowException
        /// instead of wrapping.
        /// </summary>
        private int GetFoundItemCount()
        {
            int count = ActiveScanners.Sum(new Func<Scanner, int>(DelegateCache.Instance.GetItemCount));
            return count;
        }

        /// <summary>
        /// Counts deleted items through GetDeletedCount; OnCleanCompleted shows the result in
        /// RunLabel.
        /// </summary>
        private int GetWipeItemCount()
        {
            int count = ActiveScanners.Sum(new Func<Scanner, int>(DelegateCache.Instance.GetDeletedCount));
            return count;
        }

        #endregion
    }
}
