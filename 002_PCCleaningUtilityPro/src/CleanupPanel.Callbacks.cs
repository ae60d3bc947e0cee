using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Setup;

public sealed partial class CleanupPanel : UserControl
{
    #region "Private Subroutines - Events"

    private void DisableMainPanel()
    {
        ShowPrimaryCountLabel(false);
    }

    private void DisableSecondPanel()
    {
        ShowTertiaryCountLabel(false);
    }

    private void DisableFirstPanel()
    {
        ShowQuaternaryCountLabel(false);
    }

    private void DisableThirdPanel()
    {
        ShowSecondaryCountLabel(false);
    }

    private void DisableStatusPanel()
    {
        ShowFileErrorSummary(false);
    }

    private void ClearStatusLabel()
    {
        ScanFlagF = true;
        ActionLabelA.Text = StringTable.ul(1015272740);
    }

    private void ClearFirstPair()
    {
        ScanFlagD = true;
        DetailTitleLabel.Text = StringTable.ul(1015272740);
        HintLabelA.Text = StringTable.ul(1015272740);
    }

    private void ClearSecondPair()
    {
        ScanFlagE = true;
        HeadingLabelE.Text = StringTable.ul(1015272740);
        HintLabelB.Text = StringTable.ul(1015272740);
    }

    private void ClearThirdPair()
    {
        DescriptionLabelB.Text = StringTable.ul(1015272740);
        DescriptionLabelA.Text = StringTable.ul(1015272740);
    }

    private void MarkStatusCleared()
    {
        ScanFlagF = true;
        ActionLabelA.Text = StringTable.ul(1015272740);
    }

    #endregion

    #region "Declarations"

    public delegate void FileFoundHandler(object sender, FoundEventArgs e);
    public delegate void ProgressChangedHandler(object sender, float progress);
    public delegate void BlueRefreshHandler();
    public delegate void ResetHandler();
    public delegate void CachesRefreshHandler();
    public delegate void CompletedHandler();
    public delegate void NotifyHandler(object sender);

    private delegate void MessageHandler(string message);
    private delegate void ModeChangedHandler(bool value, CleanCategory category);
    public delegate void CookiesRefreshHandler();
    public delegate void StoppedHandler();
    private delegate void FlagHandler(bool value);

    #endregion
}
