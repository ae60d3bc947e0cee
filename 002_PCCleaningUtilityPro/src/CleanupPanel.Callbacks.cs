/*
 * Holds the cleanup panel's event callbacks and the delegate types for its scan events. The
 * Refresh methods each redraw one category row by passing false to that row's Show method. The
 * Reset methods write one shared StringTable entry into that row's labels, and most of them also
 * raise a reset flag. The delegates give signatures for found-file, progress, per-category
 * refresh, completion and notification callbacks, plus private ones for messages, mode changes and
 * boolean flags.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Setup;

public sealed partial class CleanupPanel : UserControl
{
    #region "Private Subroutines - Events"

    /// <summary>
    /// Each Refresh method only forwards false to the matching Show method, so the row-specific
    /// work lives there.
    /// </summary>
    private void RefreshRegistryRow()
    {
        ShowRegistryRow(false);
    }

    private void RefreshTempFilesRow()
    {
        ShowTempFilesRow(false);
    }

    private void RefreshCachesRow()
    {
        ShowCachesRow(false);
    }

    private void RefreshRecycleBinRow()
    {
        ShowRecycleBinRow(false);
    }

    private void RefreshCookiesRow()
    {
        ShowCookiesRow(false);
    }

    private void ClearStatusLabel()
    {
        // Raising the flag before clearing the label lets code that reads CookiesRowReset see the
        // row as reset.
        CookiesRowReset = true;
        ActionLabelA.Text = StringTable.ul(1015272740);
    }

    private void ResetTempFilesRow()
    {
        TempFilesRowReset = true;
        DetailTitleLabel.Text = StringTable.ul(1015272740);
        HintLabelA.Text = StringTable.ul(1015272740);
    }

    private void ResetCachesRow()
    {
        CachesRowReset = true;
        HeadingLabelE.Text = StringTable.ul(1015272740);
        HintLabelB.Text = StringTable.ul(1015272740);
    }

    private void ResetRecycleBinRow()
    {
        // Unlike the other Reset methods, this one sets no flag and only blanks the two
        // description labels.
        DescriptionLabelB.Text = StringTable.ul(1015272740);
        DescriptionLabelA.Text = StringTable.ul(1015272740);
    }

    private void MarkStatusCleared()
    {
        CookiesRowReset = true;
        ActionLabelA.Text = StringTable.ul(1015272740);
    }

    #endregion

    #region "Declarations"

    public delegate void FileFoundHandler(object sender, FoundEventArgs e);
    /// <summary>
    /// Progress is reported as a float alongside the sender, not as an event-args object.
    /// </summary>
    public delegate void ProgressChangedHandler(object sender, float progress);
    public delegate void BlueRefreshHandler();
    public delegate void RegistryRefreshHandler();
    public delegate void CachesRefreshHandler();
    public delegate void CompletedHandler();
    public delegate void NotifyHandler(object sender);

    private delegate void MessageHandler(string message);
    /// <summary>
    /// Pairs a boolean with the CleanCategory it applies to, so one handler can serve every
    /// category.
    /// </summary>
    private delegate void ModeChangedHandler(bool value, CleanCategory category);
    public delegate void CookiesRefreshHandler();
    public delegate void TempFilesRefreshHandler();
    private delegate void FlagHandler(bool value);

    #endregion
}
