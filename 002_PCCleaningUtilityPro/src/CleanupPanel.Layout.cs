/*
 * On load, the panel rescales its child controls by ratios that LabelSetup derives from the
 * panel's current size, and places the result view's two buttons from fixed base coordinates. It
 * then shows or hides panels and rewires the TimeLabel click depending on
 * SettingsStore.GetRegged() and an issue count read through Mutual. A separate helper turns
 * HeadingLabelD's integer text into a formatted size on StatusTextLabel. Dispose releases
 * ComponentContainer before the base cleanup.
 */
using ComponentFactory.Krypton.Toolkit;
using Setup;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed partial class CleanupPanel : UserControl
{
    /// <summary>
    /// Non-numeric text leaves num at 0, so the StringTable text is shown only for negative values:
    /// "-5" gives that text, "1200" gives FormatSize(1200). The value shown is also the one
    /// returned.
    /// </summary>
    private int UpdateResultLabel()
    {
        ((Control)this.HeadingLabelD).Invalidate();
        string text = ((Control)this.HeadingLabelD).Text;
        bool flag = CleanupPanel.TryParseNumber(text);
        int num = 0;
        bool flag2 = flag;
        if (flag2)
        {
            int num2 = this.ParseNumberOrZero(text);
            num = num2;
        }
        ((Control)this.StatusTextLabel).Text = ((num >= 0) ? this.FormatSize(num) : StringTable.ul(1015272740));
        ((Control)this.StatusTextLabel).Invalidate();
        int result = num;
        return result;
    }
    /// <summary>
    /// Only reports whether the text parses as an Int32 and discards the value; null or empty text
    /// gives false.
    /// </summary>
    private static bool TryParseNumber(string strValue)
    {
        int num;
        bool result = int.TryParse(strValue, out num);
        return result;
    }
    /// <summary>
    /// Any parse failure yields 0, including null, "abc" or an overflowing "3000000000".
    /// </summary>
    private int ParseNumberOrZero(string s)
    {
        int result;
        try
        {
            result = int.Parse(s);
        }
        catch
        {
            result = 0;
        }
        return result;
    }
    /// <summary>
    /// Layout runs once per Load. ReflowControls multiplies the current bounds, so a second call
    /// would scale the controls again.
    /// </summary>
    private void OnPanelLoad(object sender, EventArgs e)
    {
        this.ReflowControls();
    }
    private void ReflowControls()
    {
        // Example: with RelativeX 1.5, a control at X 75 with width 80 moves to X 112 with width
        // 120, because the int cast truncates 112.5 toward zero.
        LabelSetup labelSetup = new LabelSetup(this.Size, null);
        float relativeX = labelSetup.RelativeX;
        float relativeY = labelSetup.RelativeY;
        foreach (Control control in this.Controls)
        {
            // The eleven controls matched here keep their designer bounds; every other direct
            // child is scaled.
            bool flag = control.Name == StringTable.ul(1015278796) || control.Name == StringTable.ul(1015278843) || control.Name == StringTable.ul(1015278818) || control.Name == StringTable.ul(1015278825) || control.Name == StringTable.ul(1015278736) || control.Name == StringTable.ul(1015278751) || control.Name == StringTable.ul(1015278733) || control.Name == StringTable.ul(1015278754) || control.Name == StringTable.ul(1015278935) || control.Name == StringTable.ul(1015278919) || control.Name == StringTable.ul(1015278970);
            if (!flag)
            {
                Control target = control;
                float scaleX = relativeX;
                Point location = control.Location;
                int x = (int)(scaleX * (float)location.X);
                float scaleY = relativeY;
                location = control.Location;
                target.Location = new Point(x, (int)(scaleY * (float)location.Y));
                Control sizeTarget = control;
                float widthScale = relativeX;
                Size size = control.Size;
                int width = (int)(widthScale * (float)size.Width);
                float heightScale = relativeY;
                size = control.Size;
                sizeTarget.Size = new Size(width, (int)(heightScale * (float)size.Height));
            }
        }
        // Children of ProgressPanelB are not in this.Controls, so they need their own pass with
        // the same ratios.
        foreach (Control control2 in this.ProgressPanelB.Controls)
        {
            Control target = control2;
            float scaleX = relativeX;
            Point location = control2.Location;
            int x = (int)(scaleX * (float)location.X);
            float scaleY = relativeY;
            location = control2.Location;
            target.Location = new Point(x, (int)(scaleY * (float)location.Y));
            Control sizeTarget = control2;
            float widthScale = relativeX;
            Size size = control2.Size;
            int width = (int)(widthScale * (float)size.Width);
            float heightScale = relativeY;
            size = control2.Size;
            sizeTarget.Size = new Size(width, (int)(heightScale * (float)size.Height));
        }
        // These buttons are set from fixed base values, not from their current bounds. With
        // RelativeX 1.25, close goes to X 600 and save to X 421.
        this.ResultPanelView.closeButton.Location = new Point((int)(relativeX * 480f), (int)(relativeY * 392f));
        this.ResultPanelView.saveButton.Location = new Point((int)(relativeX * 337f), (int)(relativeY * 392f));
        this.ResultPanelView.closeButton.Size = new Size((int)(relativeX * 136f), (int)(relativeY * 31f));
        this.ResultPanelView.saveButton.Size = new Size((int)(relativeX * 136f), (int)(relativeY * 31f));
        int num = 0;
        // For unregistered users, the cookie-issue count below overwrites this value, so num holds
        // that count.
        bool flag2 = File.Exists(Mutual.XmlRegistryErrorsPath) || File.Exists(Mutual.XmlFileErrorsPath);
        if (flag2)
        {
            num = Mutual.LoadErrors;
        }
        bool flag3 = !SettingsStore.GetRegged();
        if (flag3)
        {
            num = Mutual.LoadCookiesIssuesFromFile();
        }
        bool flag4 = !SettingsStore.GetRegged() && num > 0;
        if (flag4)
        {
            // Detaching first stops the handler from being attached twice. Removing a handler that
            // is not attached does nothing. The handler is re-added only while FontLabel is
            // enabled; otherwise TimeLabel clicks do nothing.
            this.TimeLabel.Click -= new EventHandler(this.OnPrimaryButtonClick);
            ((Control)this.SizeLabelC).Visible = false;
            this.TimeLabel.Font = new Font(StringTable.ul(1015268514), 10.25f, FontStyle.Bold | FontStyle.Underline);
            this.TimeLabel.Text = TextResources.FixNowButtonText();
            bool enabled = this.FontLabel.Enabled;
            if (enabled)
            {
                this.TimeLabel.Click += new EventHandler(this.OnPrimaryButtonClick);
            }
        }
        // Registered users lose these six panels, and the statement after this block shows the
        // four items only when registration holds.
        bool isRegged = SettingsStore.GetRegged();
        if (isRegged)
        {
            this.DetailPanelI.Visible = false;
            this.ProgressPanelC.Visible = false;
            this.ProgressPanelD.Visible = false;
            this.ProgressPanelE.Visible = false;
            this.ProgressPanelF.Visible = false;
            this.DetailPanelJ.Visible = false;
        }
        ((Control)this.CategoryTitleLabel).Visible = (this.SummaryPanel.Visible = (this.DetailPanelC.Visible = (this.DetailPanelA.Visible = SettingsStore.GetRegged())));
    }
    protected override void Dispose(bool disposing)
    {
        // ComponentContainer is released only on an explicit Dispose, not on the finalizer path.
        // The base control is disposed in both cases.
        if (disposing && ComponentContainer != null)
        {
            this.ComponentContainer.Dispose();
        }
        base.Dispose(disposing);
    }
}
