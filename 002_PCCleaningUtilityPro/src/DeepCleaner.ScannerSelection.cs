/*
 * Turns the user's cleaning choices into lists of scanner items for the deep cleaner form.
 * ParseOptions builds a FeatureFlags object in one of two ways: it matches a search value against
 * StringTable entries or, when that value is null, reads the form's checkboxes. SelectScanners
 * then fills ActiveScanners with each item whose flag and paired checkbox are both set, and
 * SelectIdleScanners fills PendingScanners with the items whose flag is clear. The same
 * OptionNN-to-checkbox pairing appears in SelectScanners, ReadCheckStates and
 * ReadPanelCheckStates, and it must stay identical in all three. Smaller helpers format the
 * elapsed time, reset the active scanners, write an error record file and highlight a checkbox
 * while its context menu is open.
 */
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BRIVOTO
{
    public sealed partial class DeepCleaner
    {
        #region SearchMethods

        /// <summary>
        /// Rebuilds ActiveScanners from scratch. An item is added only when its FeatureFlags option
        /// and its paired checkbox are both true, so a flag set from a search value still needs the
        /// box to be checked. Items go in from Option01 to Option53, except that Option27 is
        /// handled last, so AdvWipeFreeSpaceItem, when chosen, always ends the list. Any code that
        /// walks ActiveScanners in order sees that sequence.
        /// </summary>
        private void SelectScanners(FeatureFlags e)
        {
            // Clearing first keeps an earlier selection from leaking into this one; with every
            // flag false the list ends up empty.
            ActiveScanners.Clear();
            // Each test pairs an option number with a checkbox field. The pairing is the one
            // ReadCheckStates uses (Option01 with IePasswordCheck, Option02 with
            // IeAutocompleteCheck and so on), so changing a pair here means changing it there and
            // in ReadPanelCheckStates too.
            bool _IeTmpInternetFile = e.Option01 && IePasswordCheck.Checked;

            if (_IeTmpInternetFile)
                ActiveScanners.Add(IeTmpInternetFileItem);

            bool _IeHistory = e.Option02 && IeAutocompleteCheck.Checked;

            if (_IeHistory)
                ActiveScanners.Add(IeHistoryItem);

            bool _IeCookie = e.Option03 && IeDownloadCheck.Checked;

            if (_IeCookie)
                ActiveScanners.Add(IeCookieItem);

            bool _IeTypedUrl = e.Option04 && IeIndexCheck.Checked;

            if (_IeTypedUrl)
                ActiveScanners.Add(IeTypedUrlItem);

            bool _IeIndexFiles = e.Option05 && IeTypedUrlCheck.Checked;

            if (_IeIndexFiles)
                ActiveScanners.Add(IeIndexFilesItem);

            bool _IeDownload = e.Option06 && IeCookiesCheck.Checked;

            if (_IeDownload)
                ActiveScanners.Add(IeDownloadItem);

            bool _IeAutocomplete = e.Option07 && IeHistoryCheck.Checked;

            if (_IeAutocomplete)
                ActiveScanners.Add(IeAutocompleteItem);

            bool _IeSavedPassword = e.Option08 && IeCacheCheck.Checked;

            if (_IeSavedPassword)
                ActiveScanners.Add(IeSavedPasswordItem);

            bool _ExplorerRecent = e.Option09 && ChSavedFormCheck.Checked;

            if (_ExplorerRecent)
                ActiveScanners.Add(ExplorerRecentItem);

            bool _ExplorerRun = e.Option10 && ChDownloadCheck.Checked;

            if (_ExplorerRun)
                ActiveScanners.Add(ExplorerRunItem);

            bool _ExplorerMru = e.Option11 && ChSessionCheck.Checked;

            if (_ExplorerMru)
                ActiveScanners.Add(ExplorerMruItem);

            bool _ExplorerThumbCache = e.Option12 && ChDownloadHistoryCheck.Checked;

            if (_ExplorerThumbCache)
                ActiveScanners.Add(ExplorerThumbCacheItem);

            bool _ExplorerCredential = e.Option13 && ChCookieCheck.Checked;

            if (_ExplorerCredential)
                ActiveScanners.Add(ExplorerCredentialItem);

            bool _SysRecycle = e.Option14 && ChInternetHistoryCheck.Checked;

            if (_SysRecycle)
                ActiveScanners.Add(SysRecycleItem);

            bool _SysTemp = e.Option15 && ChInternetCacheCheck.Checked;

            if (_SysTemp)
                ActiveScanners.Add(SysTempItem);

            bool _SysClipboard = e.Option16 && FfCompactDbCheck.Checked;

            if (_SysClipboard)
                ActiveScanners.Add(SysClipboardItem);

            bool _SysMemoryDump = e.Option17 && FfSavedPasswordCheck.Checked;

            if (_SysMemoryDump)
                ActiveScanners.Add(SysMemoryDumpItem);

            bool _SysChk = e.Option18 && FfSavedFormCheck.Checked;

            if (_SysChk)
                ActiveScanners.Add(SysChkItem);

            bool _SysLog = e.Option19 && FfSitePrefsCheck.Checked;

            if (_SysLog)
                ActiveScanners.Add(SysLogItem);

            bool _SysWinError = e.Option20 && FfSessionCheck.Checked;

            if (_SysWinError)
                ActiveScanners.Add(SysWinErrorItem);

            bool _SysDns = e.Option21 && FfDownloadHistoryCheck.Checked;

            if (_SysDns)
                ActiveScanners.Add(SysDnsItem);

            bool _SysFontCache = e.Option22 && FfCookieCheck.Checked;

            if (_SysFontCache)
                ActiveScanners.Add(SysFontCacheItem);

            bool _SysStartMenu = e.Option23 && FfInternetHistoryCheck.Checked;

            if (_SysStartMenu)
                ActiveScanners.Add(SysStartMenuItem);

            // Option24 adds SysDesktopShortcutItem; SysStartMenuItem belongs to Option23 above.
            bool _SysStartup = e.Option24 && FfInternetCacheCheck.Checked;

            if (_SysStartup)
                ActiveScanners.Add(SysDesktopShortcutItem);

            bool _AdvEventLog = e.Option25 && ExplorerThumbCheck.Checked;

            if (_AdvEventLog)
                ActiveScanners.Add(AdvEventLogItem);

            bool _AdvEnvPath = e.Option26 && ExplorerMruCheck.Checked;

            if (_AdvEnvPath)
                ActiveScanners.Add(AdvEnvPathItem);

            // Option27 is skipped at this point and tested at the end of the method, so the
            // numbering jumps from 26 to 28.
            bool _AdvIisLog = e.Option28 && ExplorerRecentCheck.Checked;

            if (_AdvIisLog)
                ActiveScanners.Add(AdvIisLogItem);

            bool _FfCache = e.Option29 && SystemMemoryDumpCheck.Checked;

            if (_FfCache)
                ActiveScanners.Add(FfCacheItem);

            bool _FfHistory = e.Option30 && SystemClipboardCheck.Checked;

            if (_FfHistory)
                ActiveScanners.Add(FfHistoryItem);

            bool _FfCookie = e.Option31 && SystemTempCheck.Checked;

            if (_FfCookie)
                ActiveScanners.Add(FfCookieItem);

            bool _FfDownloadHistory = e.Option32 && SystemRecycleCheck.Checked;

            if (_FfDownloadHistory)
                ActiveScanners.Add(FfDownloadHistoryItem);

            bool _FfSession = e.Option33 && AdvancedIisLogCheck.Checked;

            if (_FfSession)
                ActiveScanners.Add(FfSessionItem);

            bool _FfSitePrefs = e.Option34 && AdvancedWipeFreeSpaceCheck.Checked;

            if (_FfSitePrefs)
                ActiveScanners.Add(FfSitePrefsItem);

            bool _FfSavedForm = e.Option35 && AdvancedEnvPathCheck.Checked;

            if (_FfSavedForm)
                ActiveScanners.Add(FfSavedFormItem);

            bool _FfSavedPassword = e.Option36 && AdvancedEventLogCheck.Checked;

            if (_FfSavedPassword)
                ActiveScanners.Add(FfSavedPasswordItem);

            bool _FfCompactDb = e.Option37 && AppAcrobatCheck.Checked;

            if (_FfCompactDb)
                ActiveScanners.Add(FfCompactDbItem);

            bool _ChCache = e.Option38 && SysFontCacheCheck.Checked;

            if (_ChCache)
                ActiveScanners.Add(ChCacheItem);

            bool _ChHistory = e.Option39 && SysDnsCheck.Checked;

            if (_ChHistory)
                ActiveScanners.Add(ChHistoryItem);

            bool _ChCookie = e.Option40 && SysWinErrorCheck.Checked;

            if (_ChCookie)
                ActiveScanners.Add(ChCookieItem);

            bool _ChDownloadHistory = e.Option41 && SysLogCheck.Checked;

            if (_ChDownloadHistory)
                ActiveScanners.Add(ChDownloadHistoryItem);

            bool _ChSession = e.Option42 && SysChkCheck.Checked;

            if (_ChSession)
                ActiveScanners.Add(ChSessionItem);

            bool _ChDownload = e.Option43 && AppNotepadCheck.Checked;

            if (_ChDownload)
                ActiveScanners.Add(ChDownloadItem);

            bool _ChSavedForm = e.Option44 && AppMediaPlayerCheck.Checked;

            if (_ChSavedForm)
                ActiveScanners.Add(ChSavedFormItem);

            bool _ChSavedPassword = e.Option45 && AppSkypeCheck.Checked;

            if (_ChSavedPassword)
                ActiveScanners.Add(ChSavedPasswordItem);

            bool _ChCompactDb = e.Option46 && AppReaderCheck.Checked;

            if (_ChCompactDb)
                ActiveScanners.Add(ChCompactDbItem);

            // Option47 is the one option that adds two items, ReaderItem followed by AcrobatItem,
            // so the list can hold one more entry than the number of options that pass.
            bool _Reader = e.Option47 && OptionDownloadCheck.Checked;

            if (_Reader)
            {
                ActiveScanners.Add(ReaderItem);
                ActiveScanners.Add(AcrobatItem);
            }

            bool _Notepad = e.Option48 && OptionHistoryCheck.Checked;

            if (_Notepad)
                ActiveScanners.Add(NotepadItem);

            bool _Skype = e.Option49 && OptionCookieCheck.Checked;

            if (_Skype)
                ActiveScanners.Add(SkypeItem);

            bool _MediaPlayer = e.Option50 && OptionCacheCheck.Checked;

            if (_MediaPlayer)
                ActiveScanners.Add(MediaPlayerItem);

            bool _SevenZip = e.Option51 && CleanLogOption.Checked;

            if (_SevenZip)
                ActiveScanners.Add(SevenZipItem);

            bool _TeamViewer = e.Option52 && CleanTempOption.Checked;

            if (_TeamViewer)
                ActiveScanners.Add(TeamViewerItem);

            bool _Defender = e.Option53 && CleanRecycleOption.Checked;

            if (_Defender)
                ActiveScanners.Add(DefenderItem);

            // Tested after Option53, which keeps AdvWipeFreeSpaceItem at the tail of
            // ActiveScanners.
            bool _AdvWipeFreeSpace = e.Option27 && ExplorerRunCheck.Checked;

            if (_AdvWipeFreeSpace)
                ActiveScanners.Add(AdvWipeFreeSpaceItem);
        }

        /// <summary>
        /// Produces the FeatureFlags that drive SelectScanners and SelectIdleScanners. A non-null
        /// SearchValue is cast to string and compared against a series of StringTable entries:
        /// category entries set a whole block of options, single entries set one. Each match
        /// replaces c with a new object rather than merging into it, so if several comparisons
        /// succeeded, the last one in this list decides the result. A string that matches nothing
        /// returns the flags as constructed. A null SearchValue reads the checkboxes instead.
        /// </summary>
        public FeatureFlags ParseOptions(object SearchValue)
        {
            // Starts as constructed; the search path replaces this object on a match, and the
            // checkbox path fills it in place.
            FeatureFlags c = new FeatureFlags();

            // Null is the signal to read the form's checkboxes; any other value is treated as a
            // lookup key.
            bool _FullSearch = SearchValue != null;

            if (_FullSearch)
            {
                // The cast throws InvalidCastException when SearchValue is a non-null object that
                // is not a string. String == is an ordinal value comparison, so case and spacing
                // must match the table entry exactly.
                bool _AllIe = (string)SearchValue == StringTable.Get(1015281822);

                // The category blocks in this method match the panel ranges in
                // ReadPanelCheckStates: Option01–08, 09–13, 14–24, 25–28, 29–37, 38–46, 47–50 and
                // 51–53.
                if (_AllIe)
                    c = new FeatureFlags { Option01 = true, Option02 = true, Option03 = true, Option04 = true, Option05 = true, Option06 = true, Option07 = true, Option08 = true };

                bool _IeTmpInternetFile = (string)SearchValue == StringTable.Get(1015282141);

                if (_IeTmpInternetFile)
                    c = new FeatureFlags { Option01 = true };

                bool _IeHistory = (string)SearchValue == StringTable.Get(1015282173);

                if (_IeHistory)
                    c = new FeatureFlags { Option02 = true };

                bool _IeCookie = (string)SearchValue == StringTable.Get(1015282156);

                if (_IeCookie)
                    c = new FeatureFlags { Option03 = true };

                bool _IeTypedUrl = (string)SearchValue == StringTable.Get(1015282051);

                if (_IeTypedUrl)
                    c = new FeatureFlags { Option04 = true };

                bool _IeIndexFiles = (string)SearchValue == StringTable.Get(1015282104);

                if (_IeIndexFiles)
                    c = new FeatureFlags { Option05 = true };

                bool _IeDownload = (string)SearchValue == StringTable.Get(1015252561);

                if (_IeDownload)
                    c = new FeatureFlags { Option06 = true };

                bool _IeAutocomplete = (string)SearchValue == StringTable.Get(1015252595);

                if (_IeAutocomplete)
                    c = new FeatureFlags { Option07 = true };

                bool _IeSavedPassword = (string)SearchValue == StringTable.Get(1015252497);

                if (_IeSavedPassword)
                    c = new FeatureFlags { Option08 = true };

                bool _AllExplorer = (string)SearchValue == StringTable.Get(1015281845);

                if (_AllExplorer)
                    c = new FeatureFlags { Option09 = true, Option10 = true, Option11 = true, Option12 = true, Option13 = true };

                bool _ExplorerRecent = (string)SearchValue == StringTable.Get(1015252489);

                if (_ExplorerRecent)
                    c = new FeatureFlags { Option09 = true };

                bool _ExplorerRun = (string)SearchValue == StringTable.Get(1015252512);

                if (_ExplorerRun)
                    c = new FeatureFlags { Option10 = true };

                bool _ExplorerMru = (string)SearchValue == StringTable.Get(1015252691);

                if (_ExplorerMru)
                    c = new FeatureFlags { Option11 = true };

                bool _ExplorerThumbCache = (string)SearchValue == StringTable.Get(1015252677);

                if (_ExplorerThumbCache)
                    c = new FeatureFlags { Option12 = true };

                bool _ExplorerCredential = (string)SearchValue == StringTable.Get(1015252733);

                if (_ExplorerCredential)
                    c = new FeatureFlags { Option13 = true };

                bool _AllSystem = (string)SearchValue == StringTable.Get(1015281837);

                if (_AllSystem)
                    c = new FeatureFlags { Option14 = true, Option15 = true, Option16 = true, Option17 = true, Option18 = true, Option19 = true, Option20 = true, Option21 = true, Option22 = true, Option23 = true, Option24 = true };

                bool _SysRecycle = (string)SearchValue == StringTable.Get(1015252635);

                if (_SysRecycle)
                    c = new FeatureFlags { Option14 = true };

                bool _SysTemp = (string)SearchValue == StringTable.Get(1015252658);

                if (_SysTemp)
                    c = new FeatureFlags { Option15 = true };

                bool _SysClipboard = (string)SearchValue == StringTable.Get(1015252650);

                if (_SysClipboard)
                    c = new FeatureFlags { Option16 = true };

                bool _SysMemoryDump = (string)SearchValue == StringTable.Get(1015252831);

                if (_SysMemoryDump)
                    c = new FeatureFlags { Option17 = true };

                bool _SysChk = (string)SearchValue == StringTable.Get(1015252850);

                if (_SysChk)
                    c = new FeatureFlags { Option18 = true };

                bool _SysLog = (string)SearchValue == StringTable.Get(1015252845);

                if (_SysLog)
                    c = new FeatureFlags { Option19 = true };

                bool _SysWinError = (string)SearchValue == StringTable.Get(1015252740);

                if (_SysWinError)
                    c = new FeatureFlags { Option20 = true };

                bool _SysDns = (string)SearchValue == StringTable.Get(1015252773);

                if (_SysDns)
                    c = new FeatureFlags { Option21 = true };

                bool _SysFontCache = (string)SearchValue == StringTable.Get(1015252955);

                if (_SysFontCache)
                    c = new FeatureFlags { Option22 = true };

                bool _SysStartMenu = (string)SearchValue == StringTable.Get(1015252936);

                if (_SysStartMenu)
                    c = new FeatureFlags { Option23 = true };

                bool _SysStartup = (string)SearchValue == StringTable.Get(1015252964);

                if (_SysStartup)
                    c = new FeatureFlags { Option24 = true };

                bool _AllAdvanced = (string)SearchValue == StringTable.Get(1015282014);

                // This block includes Option27, so it selects AdvWipeFreeSpaceItem, which
                // SelectScanners appends after every other item.
                if (_AllAdvanced)
                    c = new FeatureFlags { Option25 = true, Option26 = true, Option27 = true, Option28 = true };

                bool _AdvEventLog = (string)SearchValue == StringTable.Get(1015252866);

                if (_AdvEventLog)
                    c = new FeatureFlags { Option25 = true };

                bool _AdvEnvPath = (string)SearchValue == StringTable.Get(1015252920);

                if (_AdvEnvPath)
                    c = new FeatureFlags { Option26 = true };

                // Option27 on its own yields at most one scanner item, AdvWipeFreeSpaceItem, and
                // only if ExplorerRunCheck is also checked when SelectScanners runs.
                bool _AdvWipeFreeSpace = (string)SearchValue == StringTable.Get(1015252055);

                if (_AdvWipeFreeSpace)
                    c = new FeatureFlags { Option27 = true };

                bool _AdvIisLog = (string)SearchValue == StringTable.Get(1015252040);

                if (_AdvIisLog)
                    c = new FeatureFlags { Option28 = true };

                bool _AllFirefox = (string)SearchValue == StringTable.Get(1015281997);

                if (_AllFirefox)
                    c = new FeatureFlags { Option29 = true, Option30 = true, Option31 = true, Option32 = true, Option33 = true, Option34 = true, Option35 = true, Option36 = true, Option37 = true };

                bool _FfCache = (string)SearchValue == StringTable.Get(1015252067);

                if (_FfCache)
                    c = new FeatureFlags { Option29 = true };

                bool _FfHistory = (string)SearchValue == StringTable.Get(1015251988);

                if (_FfHistory)
                    c = new FeatureFlags { Option30 = true };

                bool _FfCookie = (string)SearchValue == StringTable.Get(1015252019);

                if (_FfCookie)
                    c = new FeatureFlags { Option31 = true };

                bool _FfDownloadHistory = (string)SearchValue == StringTable.Get(1015252011);

                if (_FfDownloadHistory)
                    c = new FeatureFlags { Option32 = true };

                bool _FfSession = (string)SearchValue == StringTable.Get(1015252162);

                if (_FfSession)
                    c = new FeatureFlags { Option33 = true };

                bool _FfSitePrefs = (string)SearchValue == StringTable.Get(1015252209);

                if (_FfSitePrefs)
                    c = new FeatureFlags { Option34 = true };

                bool _FfSavedForm = (string)SearchValue == StringTable.Get(1015252200);

                if (_FfSavedForm)
                    c = new FeatureFlags { Option35 = true };

                bool _FfSavedPassword = (string)SearchValue == StringTable.Get(1015252107);

                if (_FfSavedPassword)
                    c = new FeatureFlags { Option36 = true };

                bool _FfCompactDb = (string)SearchValue == StringTable.Get(1015252156);

                if (_FfCompactDb)
                    c = new FeatureFlags { Option37 = true };

                bool _AllChrome = (string)SearchValue == StringTable.Get(1015282045);

                if (_AllChrome)
                    c = new FeatureFlags { Option38 = true, Option39 = true, Option40 = true, Option41 = true, Option42 = true, Option43 = true, Option44 = true, Option45 = true, Option46 = true };

                bool _ChCache = (string)SearchValue == StringTable.Get(1015252314);

                if (_ChCache)
                    c = new FeatureFlags { Option38 = true };

                bool _ChHistory = (string)SearchValue == StringTable.Get(1015252338);

                if (_ChHistory)
                    c = new FeatureFlags { Option39 = true };

                bool _ChCookie = (string)SearchValue == StringTable.Get(1015252328);

                if (_ChCookie)
                    c = new FeatureFlags { Option40 = true };

                bool _ChDownloadHistory = (string)SearchValue == StringTable.Get(1015252254);

                if (_ChDownloadHistory)
                    c = new FeatureFlags { Option41 = true };

                bool _ChSession = (string)SearchValue == StringTable.Get(1015252276);

                if (_ChSession)
                    c = new FeatureFlags { Option42 = true };

                bool _ChDownload = (string)SearchValue == StringTable.Get(1015252266);

                if (_ChDownload)
                    c = new FeatureFlags { Option43 = true };

                bool _ChSavedForm = (string)SearchValue == StringTable.Get(1015252427);

                if (_ChSavedForm)
                    c = new FeatureFlags { Option44 = true };

                bool _ChSavedPassword = (string)SearchValue == StringTable.Get(1015252453);

                if (_ChSavedPassword)
                    c = new FeatureFlags { Option45 = true };

                bool _ChCompactDb = (string)SearchValue == StringTable.Get(1015252381);

                if (_ChCompactDb)
                    c = new FeatureFlags { Option46 = true };

                bool _AllApplications = (string)SearchValue == StringTable.Get(1015281936);

                // All four application options, 47 to 50, are set, and the order inside the
                // initializer does not matter. Because Option47 brings both ReaderItem and
                // AcrobatItem in SelectScanners, this block can select up to five items.
                if (_AllApplications)
                    c = new FeatureFlags { Option47 = true, Option50 = true, Option48 = true, Option49 = true };

                bool _Reader = (string)SearchValue == StringTable.Get(1015252410);

                if (_Reader)
                    c = new FeatureFlags { Option47 = true };

                bool _Notepad = (string)SearchValue == StringTable.Get(1015251542);

                if (_Notepad)
                    c = new FeatureFlags { Option48 = true };

                bool _Skype = (string)SearchValue == StringTable.Get(1015251525);

                if (_Skype)
                    c = new FeatureFlags { Option49 = true };

                bool _MediaPlayer = (string)SearchValue == StringTable.Get(1015251574);

                if (_MediaPlayer)
                    c = new FeatureFlags { Option50 = true };

                bool _AllTools = (string)SearchValue == StringTable.Get(1015281931);

                // The tools block covers Option51 to Option53, the same three options
                // UtilitiesPanel fills in ReadPanelCheckStates.
                if (_AllTools)
                    c = new FeatureFlags { Option51 = true, Option52 = true, Option53 = true };

                bool _SevenZip = (string)SearchValue == StringTable.Get(1015251474);

                if (_SevenZip)
                    c = new FeatureFlags { Option51 = true };

                bool _TeamViewer = (string)SearchValue == StringTable.Get(1015251484);

                if (_TeamViewer)
                    c = new FeatureFlags { Option52 = true };

                bool _Defender = (string)SearchValue == StringTable.Get(1015251504);

                if (_Defender)
                    c = new FeatureFlags { Option53 = true };
            }
            else
            {
                // Deferred LINQ query over the direct children of ScanPanel that are KryptonPanel,
                // then over their direct children that are checked KryptonCheckBox controls.
                // Checkboxes nested deeper, or placed directly on ScanPanel, are not seen. The
                // query runs only when the foreach below enumerates it.
                var _Keys = from __Control in ScanPanel.Controls.Cast<Control>()
                            where __Control is KryptonPanel
                            from Control __Child in __Control.Controls
                            where __Child is KryptonCheckBox
                            where ((KryptonCheckBox)__Child).Checked
                            select __Child;


                // ReadCheckStates copies every checkbox into c on each call. One checked box is
                // enough to fill all 53 options from the form, later iterations write the same
                // values again, and when no box is checked the loop body never runs and c stays as
                // constructed.
                foreach (Control key in _Keys)
                    ReadCheckStates(key, c);
            }

            // Returns whichever object was last assigned to c; in the checkbox path it is the same
            // instance ReadCheckStates filled.
            return c;
        }

        /// <summary>
        /// Writes all 53 options of c from the current checkbox states in one pass, overwriting
        /// whatever c held, so the options of unchecked boxes become false. This is the reference
        /// pairing of option numbers to checkboxes: SelectScanners tests the same pairs, and
        /// ReadPanelCheckStates splits them into per-panel blocks.
        /// </summary>
        private void ReadCheckStates(Control e, FeatureFlags c)
        {
            c.Option01 = IePasswordCheck.Checked;
            c.Option02 = IeAutocompleteCheck.Checked;
            c.Option03 = IeDownloadCheck.Checked;
            c.Option04 = IeIndexCheck.Checked;
            c.Option05 = IeTypedUrlCheck.Checked;
            c.Option06 = IeCookiesCheck.Checked;
            c.Option07 = IeHistoryCheck.Checked;
            c.Option08 = IeCacheCheck.Checked;
            c.Option09 = ChSavedFormCheck.Checked;
            c.Option10 = ChDownloadCheck.Checked;
            c.Option11 = ChSessionCheck.Checked;
            c.Option12 = ChDownloadHistoryCheck.Checked;
            c.Option13 = ChCookieCheck.Checked;
            c.Option14 = ChInternetHistoryCheck.Checked;
            c.Option15 = ChInternetCacheCheck.Checked;
            c.Option16 = FfCompactDbCheck.Checked;
            c.Option17 = FfSavedPasswordCheck.Checked;
            c.Option18 = FfSavedFormCheck.Checked;
            c.Option19 = FfSitePrefsCheck.Checked;
            c.Option20 = FfSessionCheck.Checked;
            c.Option21 = FfDownloadHistoryCheck.Checked;
            c.Option22 = FfCookieCheck.Checked;
            c.Option23 = FfInternetHistoryCheck.Checked;
            c.Option24 = FfInternetCacheCheck.Checked;
            c.Option25 = ExplorerThumbCheck.Checked;
            c.Option26 = ExplorerMruCheck.Checked;
            c.Option27 = ExplorerRunCheck.Checked;
            c.Option28 = ExplorerRecentCheck.Checked;

            // Option29 to Option37 come from these nine boxes, the block ReadPanelCheckStates
            // fills for FirefoxPanel.
            c.Option29 = SystemMemoryDumpCheck.Checked;
            c.Option30 = SystemClipboardCheck.Checked;
            c.Option31 = SystemTempCheck.Checked;
            c.Option32 = SystemRecycleCheck.Checked;
            c.Option33 = AdvancedIisLogCheck.Checked;
            c.Option34 = AdvancedWipeFreeSpaceCheck.Checked;
            c.Option35 = AdvancedEnvPathCheck.Checked;
            c.Option36 = AdvancedEventLogCheck.Checked;
            c.Option37 = AppAcrobatCheck.Checked;
            c.Option38 = SysFontCacheCheck.Checked;
            c.Option39 = SysDnsCheck.Checked;
            c.Option40 = SysWinErrorCheck.Checked;
            c.Option41 = SysLogCheck.Checked;
            c.Option42 = SysChkCheck.Checked;
            c.Option43 = AppNotepadCheck.Checked;
            c.Option44 = AppMediaPlayerCheck.Checked;
            c.Option45 = AppSkypeCheck.Checked;
            c.Option46 = AppReaderCheck.Checked;

            // Option47 to Option53 close the set; Option47 later selects two scanner items in both
            // SelectScanners and SelectIdleScanners.
            c.Option47 = OptionDownloadCheck.Checked;
            c.Option48 = OptionHistoryCheck.Checked;
            c.Option49 = OptionCookieCheck.Checked;
            c.Option50 = OptionCacheCheck.Checked;
            c.Option51 = CleanLogOption.Checked;
            c.Option52 = CleanTempOption.Checked;
            c.Option53 = CleanRecycleOption.Checked;
        }

        /// <summary>
        /// Builds a fresh FeatureFlags holding only one panel's options. The chain of equality
        /// tests finds which of eight known panels e is and copies that panel's checkboxes, leaving
        /// every other option as constructed. A panel that matches none of them, null included,
        /// returns flags with nothing read. Each panel's option range equals the matching category
        /// block in ParseOptions; for example, IePanel gives Option01 to Option08.
        /// </summary>
        private FeatureFlags ReadPanelCheckStates(KryptonPanel e, Control c)
        {
            FeatureFlags t = new FeatureFlags();
            // Panels are compared by reference, so e must be one of the form's own panel fields
            // for any option to be read.
            bool _Browser = e == IePanel;

            if (_Browser)
            {
                t.Option01 = IePasswordCheck.Checked;
                t.Option02 = IeAutocompleteCheck.Checked;
                t.Option03 = IeDownloadCheck.Checked;
                t.Option04 = IeIndexCheck.Checked;
                t.Option05 = IeTypedUrlCheck.Checked;
                t.Option06 = IeCookiesCheck.Checked;
                t.Option07 = IeHistoryCheck.Checked;
                t.Option08 = IeCacheCheck.Checked;
            }
            else
            {
                bool _Explorer = e == ExplorerPanel;

                if (_Explorer)
                {
                    t.Option09 = ChSavedFormCheck.Checked;
                    t.Option10 = ChDownloadCheck.Checked;
                    t.Option11 = ChSessionCheck.Checked;
                    t.Option12 = ChDownloadHistoryCheck.Checked;
                    t.Option13 = ChCookieCheck.Checked;
                }
                else
                {
                    // SystemPanel fills the eleven options Option14 to Option24.
                    bool _Firefox = e == SystemPanel;

                    if (_Firefox)
                    {
                        t.Option14 = ChInternetHistoryCheck.Checked;
                        t.Option15 = ChInternetCacheCheck.Checked;
                        t.Option16 = FfCompactDbCheck.Checked;
                        t.Option17 = FfSavedPasswordCheck.Checked;
                        t.Option18 = FfSavedFormCheck.Checked;
                        t.Option19 = FfSitePrefsCheck.Checked;
                        t.Option20 = FfSessionCheck.Checked;
                        t.Option21 = FfDownloadHistoryCheck.Checked;
                        t.Option22 = FfCookieCheck.Checked;
                        t.Option23 = FfInternetHistoryCheck.Checked;
                        t.Option24 = FfInternetCacheCheck.Checked;
                    }
                    else
                    {
                        bool _SystemGroup = e == AdvancedPanel;

                        if (_SystemGroup)
                        {
                            t.Option25 = ExplorerThumbCheck.Checked;
                            t.Option26 = ExplorerMruCheck.Checked;
                            t.Option27 = ExplorerRunCheck.Checked;
                            t.Option28 = ExplorerRecentCheck.Checked;
                        }
                        else
                        {
                            // FirefoxPanel fills Option29 to Option37, nine options.
                            bool _Advanced = e == FirefoxPanel;

                            if (_Advanced)
                            {
                                t.Option29 = SystemMemoryDumpCheck.Checked;
                                t.Option30 = SystemClipboardCheck.Checked;
                                t.Option31 = SystemTempCheck.Checked;
                                t.Option32 = SystemRecycleCheck.Checked;
                                t.Option33 = AdvancedIisLogCheck.Checked;
                                t.Option34 = AdvancedWipeFreeSpaceCheck.Checked;
                                t.Option35 = AdvancedEnvPathCheck.Checked;
                                t.Option36 = AdvancedEventLogCheck.Checked;
                                t.Option37 = AppAcrobatCheck.Checked;
                            }
                            else
                            {
                                bool _Applications = e == ChromePanel;

                                if (_Applications)
                                {
                                    t.Option38 = SysFontCacheCheck.Checked;
                                    t.Option39 = SysDnsCheck.Checked;
                                    t.Option40 = SysWinErrorCheck.Checked;
                                    t.Option41 = SysLogCheck.Checked;
                                    t.Option42 = SysChkCheck.Checked;
                                    t.Option43 = AppNotepadCheck.Checked;
                                    t.Option44 = AppMediaPlayerCheck.Checked;
                                    t.Option45 = AppSkypeCheck.Checked;
                                    t.Option46 = AppReaderCheck.Checked;
                                }
                                else
                                {
                                    bool _Options = e == ApplicationsPanel;

                                    // Assignment order in this block does not matter; Option47 to
                                    // Option50 are all set from their boxes.
                                    if (_Options)
                                    {
                                        t.Option47 = OptionDownloadCheck.Checked;
                                        t.Option49 = OptionCookieCheck.Checked;
                                        t.Option50 = OptionCacheCheck.Checked;
                                        t.Option48 = OptionHistoryCheck.Checked;
                                    }
                                    else
                                    {
                                        // UtilitiesPanel is the last case; any other panel leaves
                                        // t untouched.
                                        bool _Results = e == UtilitiesPanel;

                                        if (_Results)
                                        {
                                            t.Option51 = CleanLogOption.Checked;
                                            t.Option52 = CleanTempOption.Checked;
                                            t.Option53 = CleanRecycleOption.Checked;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

            return t;
        }

        /// <summary>
        /// Fills PendingScanners with the items whose option is false in e, the complement of what
        /// the flags request, without looking at any checkbox. Item order and the special cases
        /// match SelectScanners: Option24 gives SysDesktopShortcutItem, Option47 gives ReaderItem
        /// and AcrobatItem, and Option27 is handled last. With every flag false the list receives
        /// every item; with every flag true it ends up empty.
        /// </summary>
        private void SelectIdleScanners(FeatureFlags e)
        {
            // The worker is local and CancelAsync is not called on it in this method, so
            // CancellationPending stays false and each condition below comes down to the negated
            // flag.
            System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
            // Cleared first so the list reflects only this call.
            PendingScanners.Clear();

            bool _IeTmpInternetFile = !e.Option01 && !bw.CancellationPending;

            if (_IeTmpInternetFile)
                PendingScanners.Add(IeTmpInternetFileItem);

            bool _IeHistory = !e.Option02 && !bw.CancellationPending;

            if (_IeHistory)
                PendingScanners.Add(IeHistoryItem);

            bool _IeCookie = !e.Option03 && !bw.CancellationPending;

            if (_IeCookie)
                PendingScanners.Add(IeCookieItem);

            bool _IeTypedUrl = !e.Option04 && !bw.CancellationPending;

            if (_IeTypedUrl)
                PendingScanners.Add(IeTypedUrlItem);

            bool _IeIndexFiles = !e.Option05 && !bw.CancellationPending;

            if (_IeIndexFiles)
                PendingScanners.Add(IeIndexFilesItem);

            bool _IeDownload = !e.Option06 && !bw.CancellationPending;

            if (_IeDownload)
                PendingScanners.Add(IeDownloadItem);

            bool _IeAutocomplete = !e.Option07 && !bw.CancellationPending;

            if (_IeAutocomplete)
                PendingScanners.Add(IeAutocompleteItem);

            bool _IeSavedPassword = !e.Option08 && !bw.CancellationPending;

            if (_IeSavedPassword)
                PendingScanners.Add(IeSavedPasswordItem);

            bool _ExplorerRecent = !e.Option09 && !bw.CancellationPending;

            if (_ExplorerRecent)
                PendingScanners.Add(ExplorerRecentItem);

            bool _ExplorerRun = !e.Option10 && !bw.CancellationPending;

            if (_ExplorerRun)
                PendingScanners.Add(ExplorerRunItem);

            bool _ExplorerMru = !e.Option11 && !bw.CancellationPending;

            if (_ExplorerMru)
                PendingScanners.Add(ExplorerMruItem);

            bool _ExplorerThumbCache = !e.Option12 && !bw.CancellationPending;

            if (_ExplorerThumbCache)
                PendingScanners.Add(ExplorerThumbCacheItem);

            bool _ExplorerCredential = !e.Option13 && !bw.CancellationPending;

            if (_ExplorerCredential)
                PendingScanners.Add(ExplorerCredentialItem);

            bool _SysRecycle = !e.Option14 && !bw.CancellationPending;

            if (_SysRecycle)
                PendingScanners.Add(SysRecycleItem);

            bool _SysTemp = !e.Option15 && !bw.CancellationPending;

            if (_SysTemp)
                PendingScanners.Add(SysTempItem);

            bool _SysClipboard = !e.Option16 && !bw.CancellationPending;

            if (_SysClipboard)
                PendingScanners.Add(SysClipboardItem);

            bool _SysMemoryDump = !e.Option17 && !bw.CancellationPending;

            if (_SysMemoryDump)
                PendingScanners.Add(SysMemoryDumpItem);

            bool _SysChk = !e.Option18 && !bw.CancellationPending;

            if (_SysChk)
                PendingScanners.Add(SysChkItem);

            bool _SysLog = !e.Option19 && !bw.CancellationPending;

            if (_SysLog)
                PendingScanners.Add(SysLogItem);

            bool _SysWinError = !e.Option20 && !bw.CancellationPending;

            if (_SysWinError)
                PendingScanners.Add(SysWinErrorItem);

            bool _SysDns = !e.Option21 && !bw.CancellationPending;

            if (_SysDns)
                PendingScanners.Add(SysDnsItem);

            bool _SysFontCache = !e.Option22 && !bw.CancellationPending;

            if (_SysFontCache)
                PendingScanners.Add(SysFontCacheItem);

            bool _SysStartMenu = !e.Option23 && !bw.CancellationPending;

            if (_SysStartMenu)
                PendingScanners.Add(SysStartMenuItem);

            bool _SysStartup = !e.Option24 && !bw.CancellationPending;

            if (_SysStartup)
                PendingScanners.Add(SysDesktopShortcutItem);

            bool _AdvEventLog = !e.Option25 && !bw.CancellationPending;

            if (_AdvEventLog)
                PendingScanners.Add(AdvEventLogItem);

            bool _AdvEnvPath = !e.Option26 && !bw.CancellationPending;

            if (_AdvEnvPath)
                PendingScanners.Add(AdvEnvPathItem);

            // Option27 is skipped here, as in SelectScanners, and appended at the end.
            bool _AdvIisLog = !e.Option28 && !bw.CancellationPending;

            if (_AdvIisLog)
                PendingScanners.Add(AdvIisLogItem);

            bool _FfCache = !e.Option29 && !bw.CancellationPending;

            if (_FfCache)
                PendingScanners.Add(FfCacheItem);

            bool _FfHistory = !e.Option30 && !bw.CancellationPending;

            if (_FfHistory)
                PendingScanners.Add(FfHistoryItem);

            bool _FfCookie = !e.Option31 && !bw.CancellationPending;

            if (_FfCookie)
                PendingScanners.Add(FfCookieItem);

            bool _FfDownloadHistory = !e.Option32 && !bw.CancellationPending;

            if (_FfDownloadHistory)
                PendingScanners.Add(FfDownloadHistoryItem);

            bool _FfSession = !e.Option33 && !bw.CancellationPending;

            if (_FfSession)
                PendingScanners.Add(FfSessionItem);

            bool _FfSitePrefs = !e.Option34 && !bw.CancellationPending;

            if (_FfSitePrefs)
                PendingScanners.Add(FfSitePrefsItem);

            bool _FfSavedForm = !e.Option35 && !bw.CancellationPending;

            if (_FfSavedForm)
                PendingScanners.Add(FfSavedFormItem);

            bool _FfSavedPassword = !e.Option36 && !bw.CancellationPending;

            if (_FfSavedPassword)
                PendingScanners.Add(FfSavedPasswordItem);

            bool _FfCompactDb = !e.Option37 && !bw.CancellationPending;

            if (_FfCompactDb)
                PendingScanners.Add(FfCompactDbItem);

            bool _ChCache = !e.Option38 && !bw.CancellationPending;

            if (_ChCache)
                PendingScanners.Add(ChCacheItem);

            bool _ChHistory = !e.Option39 && !bw.CancellationPending;

            if (_ChHistory)
                PendingScanners.Add(ChHistoryItem);

            bool _ChCookie = !e.Option40 && !bw.CancellationPending;

            if (_ChCookie)
                PendingScanners.Add(ChCookieItem);

            bool _ChDownloadHistory = !e.Option41 && !bw.CancellationPending;

            if (_ChDownloadHistory)
                PendingScanners.Add(ChDownloadHistoryItem);

            bool _ChSession = !e.Option42 && !bw.CancellationPending;

            if (_ChSession)
                PendingScanners.Add(ChSessionItem);

            bool _ChDownload = !e.Option43 && !bw.CancellationPending;

            if (_ChDownload)
                PendingScanners.Add(ChDownloadItem);

            bool _ChSavedForm = !e.Option44 && !bw.CancellationPending;

            if (_ChSavedForm)
                PendingScanners.Add(ChSavedFormItem);

            bool _ChSavedPassword = !e.Option45 && !bw.CancellationPending;

            if (_ChSavedPassword)
                PendingScanners.Add(ChSavedPasswordItem);

            bool _ChCompactDb = !e.Option46 && !bw.CancellationPending;

            if (_ChCompactDb)
                PendingScanners.Add(ChCompactDbItem);

            // Two items for one option, in the same order as in SelectScanners.
            bool _Reader = !e.Option47 && !bw.CancellationPending;

            if (_Reader)
            {
                PendingScanners.Add(ReaderItem);
                PendingScanners.Add(AcrobatItem);
            }

            bool _Notepad = !e.Option48 && !bw.CancellationPending;

            if (_Notepad)
                PendingScanners.Add(NotepadItem);

            bool _Skype = !e.Option49 && !bw.CancellationPending;

            if (_Skype)
                PendingScanners.Add(SkypeItem);

            bool _MediaPlayer = !e.Option50 && !bw.CancellationPending;

            if (_MediaPlayer)
                PendingScanners.Add(MediaPlayerItem);

            bool _SevenZip = !e.Option51 && !bw.CancellationPending;

            if (_SevenZip)
                PendingScanners.Add(SevenZipItem);

            bool _TeamViewer = !e.Option52 && !bw.CancellationPending;

            if (_TeamViewer)
                PendingScanners.Add(TeamViewerItem);

            bool _Defender = !e.Option53 && !bw.CancellationPending;

            if (_Defender)
                PendingScanners.Add(DefenderItem);


            // Last test, so AdvWipeFreeSpaceItem, when pending, is the final entry.
            bool _AdvWipeFreeSpace = !e.Option27 && !bw.CancellationPending;

            if (_AdvWipeFreeSpace)
                PendingScanners.Add(AdvWipeFreeSpaceItem);
        }

        /// <summary>
        /// Formats Elapsed in seconds as the number, a colon, the text from SecondsText(), and a
        /// closing colon; a zero duration yields an empty string. For example, 12.3456 seconds
        /// rounds to 12.35 and gives "12.35:", then the seconds text, then ":".
        /// </summary>
        private string FormatElapsedTime()
        {
            double Total_ = Elapsed.TotalSeconds;
            string Return = string.Empty;

            // This is an exact comparison with zero, so any non-zero value, however small, is
            // formatted. For example, 0.004 seconds passes this test, rounds to 0 and prints as
            // "0:" followed by the seconds text.
            bool _TotalNotZero = !(Total_ == 0);

            if (_TotalNotZero)
            {
                // Math.Round with two digits uses round-half-to-even on the double, and the
                // ToString below uses the current culture, so the decimal separator can be a
                // comma.
                Total_ = Math.Round(Total_, 2);

                Return += Total_.ToString() + @":" + TextResources.SecondsText() + @":";
            }

            string Output = Return;
            return Output;
        }

        /// <summary>
        /// Calls Reset on each scanner in ActiveScanners, so only the items chosen by the latest
        /// SelectScanners call are reset; PendingScanners is left alone. An empty list makes this a
        /// no-op.
        /// </summary>
        private void ResetScanners()
        {
            foreach (Scanner t in ActiveScanners)
                t.Reset();
        }

        #region ErrorFile
        /// <summary>
        /// Replaces the deep-clean error file with a single record built from Col and TotalSize.
        /// The existing file is deleted first, and if it still exists afterwards the method returns
        /// without writing, leaving that file as it was. The record is the error separator, Col,
        /// the separator, TotalSize.Dynamic(1), the separator again and the end separator, with no
        /// line break.
        /// </summary>
        private void WriteErrorLog(int Col, Size TotalSize)
        {
            string _ErrorFilePath = Setup.Mutual.DeepCleanErrorsPath;

            bool _Exists = File.Exists(_ErrorFilePath);

            // Deletion goes through Setup.Mutual.DeleteFile; the second existence test below
            // decides whether the method goes on to write.
            if (_Exists)
                Setup.Mutual.DeleteFile(_ErrorFilePath);

            // If the file is still present after the delete call, the method stops here rather
            // than writing over a file it could not remove.
            bool _Exists2 = File.Exists(_ErrorFilePath);

            if (_Exists2)
                return;

            // append is false, so the writer creates the file or truncates it. The using block
            // disposes the writer at its end, including when Write throws.
            using (TextWriter _Writer = new StreamWriter(_ErrorFilePath, false))
            {
                // TextWriter.Write with a format string and arguments: {0} is the separator and
                // appears three times, {1} is Col, {2} is the size text and {3} is the end marker.
                // With Col equal to 3, the record reads separator, 3, separator, size text,
                // separator, end marker.
                _Writer.Write(@"{0}{1}{0}{2}{0}{3}", Setup.Mutual.ErrorFileSeparator, Col, TotalSize.Dynamic(1), Setup.Mutual.ErrorFileEndSeparator);
            }
        }
        #endregion

        #endregion

        #region CurrentControls
        /// <summary>
        /// Runs before the context menu shows. The three bulk items are enabled by default and
        /// disabled when the menu was opened on a single KryptonCheckBox. In that case the box's
        /// text colour is saved in AccentColor and replaced with dark orange, which marks the box
        /// the menu acts on; OnScanMenuClosed puts the saved colour back.
        /// </summary>
        private void OnScanMenuOpening(object sender, CancelEventArgs e)
        {
            // Re-enabled on every opening so that an earlier opening from a checkbox does not
            // leave them disabled.
            SelectAllItem.Enabled = true;
            ClearSelectionItem.Enabled = true;
            RestoreDefaultsItem.Enabled = true;


            // Reassigned on every opening, so when the caller is not a KryptonCheckBox the field
            // becomes null and the closing handler restores nothing.
            LastCheckedBox = CleanContextMenu.Caller as KryptonCheckBox;

            bool _Scan = LastCheckedBox != null;

            if (_Scan)
            {
                SelectAllItem.Enabled = false;
                ClearSelectionItem.Enabled = false;
                RestoreDefaultsItem.Enabled = false;

                // The colour must be saved before it is overwritten. With these two lines swapped,
                // AccentColor would hold dark orange and the box would keep the highlight after
                // the menu closes.
                AccentColor = LastCheckedBox.StateCommon.ShortText.Color1;
                LastCheckedBox.StateCommon.ShortText.Color1 = System.Drawing.Color.DarkOrange;
            }
        }

        /// <summary>
        /// Restores the colour saved in OnScanMenuOpening, relying on LastCheckedBox and
        /// AccentColor still holding the values from the latest opening. LastCheckedBox is not
        /// cleared here, so it keeps pointing at that box until the menu opens again.
        /// </summary>
        private void OnScanMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Null when the latest opening came from something other than a KryptonCheckBox, or
            // when the field has not been set by any opening.
            bool _ = LastCheckedBox != null;

            if (_)
                LastCheckedBox.StateCommon.ShortText.Color1 = AccentColor;
        }
        #endregion
    }
}
