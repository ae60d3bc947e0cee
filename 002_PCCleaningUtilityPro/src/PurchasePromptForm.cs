/*
 * Shows a borderless upgrade prompt with three feature lines and buy and later buttons. The user's
 * choice is reported through flags that the caller reads after the form closes. The constructor
 * fills localized texts and adapts to whether deferring is allowed. SetProduct must supply the
 * MainForm before the buy button is used. Buy opens the purchase link and sets the purchase flag,
 * Later sets the deferred flag, and a left click in a small area near the top-right corner closes
 * the form with deferred false.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed class PurchasePromptForm : Form
{
    private IContainer components = null;

    private string tag;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MainForm mainForm;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isInitialized;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isDeferred;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isPurchaseRequested;

    private KryptonWrapLabel titleLabel;

    private KryptonWrapLabel messageLabel;

    private PictureBox logoPictureBox;

    private KryptonWrapLabel highlightLabel;

    private KryptonWrapLabel featureLabel3;

    private KryptonWrapLabel featureLabel2;

    private KryptonWrapLabel featureLabel1;

    private PictureBox featureIcon1;

    private PictureBox featureIcon3;

    private PictureBox featureIcon2;

    private PrimaryButton laterButton;

    private ActionButton3 buyButton;

    private FlowPanel featurePanel1;

    private FlowPanel featurePanel2;

    private FlowPanel featurePanel3;

    private TransparentTablePanel featureTable;

    private FlowPanel featureList;

    /// <summary>
    /// When canDefer is false, the title switches to the trial-ended text and the later button is
    /// hidden, leaving buy or the corner area as the ways to close. useAlternateCaption selects the
    /// renew caption for the buy button.
    /// </summary>
    public PurchasePromptForm(int code, bool canDefer, string tag, bool useAlternateCaption)
    {
        this.tag = tag;
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        buyButton.Text = ((!useAlternateCaption) ? TextResources.BuyButtonText() : TextResources.RenewText());
        laterButton.Text = TextResources.LaterText();
        titleLabel.Text = string.Format(TextResources.ThankYouForUsingFormat(), Setup.LabelSetup.LabelName);
        messageLabel.Text = TextResources.UpgradeToFullVersionText();
        featureLabel1.Text = TextResources.FullCleaningFeature();
        featureLabel2.Text = TextResources.PrivacyProtectionFeature();
        featureLabel3.Text = TextResources.FreeUpdatesFeature();
        highlightLabel.Text = TextResources.BuyNowPitch();
        string culture = Setup.Mutual.MyCultureInfo();
        // For the two cultures matched here, the buy button drops to an 8-point font, replacing
        // the 11-point bold font set in InitializeComponent.
        if (culture == StringTable.ul(1015278814) || culture == StringTable.ul(1015278632))
        {
            buyButton.Font = new Font(StringTable.ul(1015269184), 8f);
        }
        if (!canDefer)
        {
            titleLabel.Text = string.Format(TextResources.TrialEndedFormat(), Setup.LabelSetup.LabelName);
            laterButton.Visible = false;
        }
        // Both outcome flags are reset at construction, so a new prompt starts with neither
        // outcome recorded.
        SetIsInitialized(false);
        SetIsPurchaseRequested(false);
        ApplyTheme();
    }

    private void ApplyTheme()
    {
        highlightLabel.StateCommon.TextColor = Themes.Current.TitleColor;
    }

    private MainForm GetMainForm()
    {
        return mainForm;
    }

    /// <summary>
    /// Must be called before the buy button is clicked; otherwise GetMainForm returns null and
    /// BuyButton_Click fails when it reads LabelConfig.
    /// </summary>
    public void SetProduct(MainForm value)
    {
        mainForm = value;
    }

    public bool GetIsInitialized()
    {
        return isInitialized;
    }

    private void SetIsInitialized(bool value)
    {
        isInitialized = value;
    }

    public bool GetIsDeferred()
    {
        return isDeferred;
    }

    private void SetIsDeferred(bool value)
    {
        isDeferred = value;
    }

    public bool GetIsPurchaseRequested()
    {
        return isPurchaseRequested;
    }

    private void SetIsPurchaseRequested(bool value)
    {
        isPurchaseRequested = value;
    }

    private void BuyButton_Click(object sender, EventArgs e)
    {
        // The link opens first, then the flag is set and the form closed, so the caller sees
        // isPurchaseRequested as true once the dialog returns.
        Setup.Reviver.OpenReviverUrl(Setup.ReviverType.DefaultBrowser, GetMainForm().LabelConfig.BuyLink, false, false);
        SetIsPurchaseRequested(true);
        Close();
    }

    private void LaterButton_Click(object sender, EventArgs e)
    {
        // The flag is set after Close. For a modal dialog, the form only finishes closing after
        // this handler returns, so the caller still sees the flag.
        Close();
        SetIsDeferred(true);
    }

    private void Form_MouseClick(object sender, MouseEventArgs e)
    {
        // The hit box is given in coordinates of a 466x386 design size and scaled by LabelSetup's
        // RelativeX and RelativeY for the current Size. With both factors at 1, a left click at
        // (450, 10) closes the form, while one at (460, 10) or (450, 25) does not. All four bounds
        // are exclusive.
        Setup.LabelSetup scale = new Setup.LabelSetup(Size, new Size(466, 386));
        if (e.Button == MouseButtons.Left && (float)e.Y > scale.RelativeY * 7f && (float)e.Y < scale.RelativeY * 21f && (float)e.X > scale.RelativeX * 444f && (float)e.X < scale.RelativeX * 458f)
        {
            Close();
            SetIsDeferred(false);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The custom button types take their handlers through AddClickHandler rather than Click.
    /// featureTable centers featureList in its middle percent column, between two 20-pixel columns.
    /// </summary>
    private void InitializeComponent()
    {
        titleLabel = new KryptonWrapLabel();
        messageLabel = new KryptonWrapLabel();
        logoPictureBox = new PictureBox();
        highlightLabel = new KryptonWrapLabel();
        featurePanel3 = new FlowPanel();
        featureIcon3 = new PictureBox();
        featureLabel3 = new KryptonWrapLabel();
        featurePanel2 = new FlowPanel();
        featureIcon2 = new PictureBox();
        featureLabel2 = new KryptonWrapLabel();
        featurePanel1 = new FlowPanel();
        featureIcon1 = new PictureBox();
        featureLabel1 = new KryptonWrapLabel();
        buyButton = new ActionButton3();
        laterButton = new PrimaryButton();
        featureTable = new TransparentTablePanel();
        featureList = new FlowPanel();
        ((System.ComponentModel.ISupportInitialize)logoPictureBox).BeginInit();
        featurePanel3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon3).BeginInit();
        featurePanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon2).BeginInit();
        featurePanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon1).BeginInit();
        featureTable.SuspendLayout();
        featureList.SuspendLayout();
        SuspendLayout();
        titleLabel.Anchor = AnchorStyles.None;
        titleLabel.AutoEllipsis = true;
        titleLabel.AutoSize = false;
        titleLabel.Font = new Font(StringTable.ul(1015269184), 11.75f, FontStyle.Bold);
        titleLabel.ForeColor = Color.Red;
        titleLabel.Location = new Point(0, 60);
        titleLabel.Name = StringTable.ul(1015281403);
        titleLabel.Size = new Size(500, 21);
        titleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11.75f, FontStyle.Bold);
        titleLabel.StateCommon.TextColor = Color.Red;
        titleLabel.Text = StringTable.ul(1015282883);
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        messageLabel.AutoEllipsis = true;
        messageLabel.AutoSize = false;
        messageLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.ForeColor = Color.Black;
        messageLabel.Location = new Point(20, 100);
        messageLabel.Name = StringTable.ul(1015282943);
        messageLabel.Size = new Size(460, 38);
        messageLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.StateCommon.TextColor = Color.Black;
        messageLabel.Text = StringTable.ul(1015282926);
        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        logoPictureBox.BackColor = Color.Transparent;
        logoPictureBox.Image = ImageResources.LogoImage();
        logoPictureBox.Location = new Point(260, 352);
        logoPictureBox.Name = StringTable.ul(1015283019);
        logoPictureBox.Size = new Size(220, 56);
        logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        logoPictureBox.TabIndex = 45;
        logoPictureBox.TabStop = false;
        highlightLabel.AutoEllipsis = true;
        highlightLabel.AutoSize = false;
        highlightLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        highlightLabel.ForeColor = Color.LimeGreen;
        highlightLabel.Location = new Point(0, 147);
        highlightLabel.Margin = new Padding(0);
        highlightLabel.Name = StringTable.ul(1015283065);
        highlightLabel.Size = new Size(500, 38);
        highlightLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
        highlightLabel.StateCommon.TextColor = Color.LimeGreen;
        highlightLabel.Text = StringTable.ul(1015283055);
        highlightLabel.TextAlign = ContentAlignment.MiddleCenter;
        featurePanel3.AutoSize = true;
        featurePanel3.BackColor = Color.Transparent;
        featurePanel3.Controls.Add(featureIcon3);
        featurePanel3.Controls.Add(featureLabel3);
        featurePanel3.Location = new Point(0, 58);
        featurePanel3.Margin = new Padding(0, 11, 0, 0);
        featurePanel3.Name = StringTable.ul(1015282958);
        featurePanel3.Size = new Size(161, 15);
        featurePanel3.TabIndex = 72;
        featureIcon3.BackColor = Color.Transparent;
        featureIcon3.Image = ImageResources.FeatureCheckIcon();
        featureIcon3.Location = new Point(0, 0);
        featureIcon3.Margin = new Padding(0);
        featureIcon3.Name = StringTable.ul(1015278237);
        featureIcon3.Size = new Size(15, 15);
        featureIcon3.SizeMode = PictureBoxSizeMode.StretchImage;
        featureIcon3.TabIndex = 53;
        featureIcon3.TabStop = false;
        featureLabel3.Anchor = AnchorStyles.Left;
        featureLabel3.AutoEllipsis = true;
        featureLabel3.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel3.ForeColor = Color.Black;
        featureLabel3.Location = new Point(15, 1);
        featureLabel3.Margin = new Padding(0);
        featureLabel3.Name = StringTable.ul(1015282986);
        featureLabel3.Size = new Size(146, 13);
        featureLabel3.StateCommon.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel3.StateCommon.TextColor = Color.Black;
        featureLabel3.Text = StringTable.ul(1015283160);
        featurePanel2.AutoSize = true;
        featurePanel2.BackColor = Color.Transparent;
        featurePanel2.Controls.Add(featureIcon2);
        featurePanel2.Controls.Add(featureLabel2);
        featurePanel2.Location = new Point(0, 32);
        featurePanel2.Margin = new Padding(0, 11, 0, 0);
        featurePanel2.Name = StringTable.ul(1015283198);
        featurePanel2.Size = new Size(212, 15);
        featurePanel2.TabIndex = 72;
        featureIcon2.BackColor = Color.Transparent;
        featureIcon2.Image = ImageResources.FeatureCheckIcon();
        featureIcon2.Location = new Point(0, 0);
        featureIcon2.Margin = new Padding(0);
        featureIcon2.Name = StringTable.ul(1015278259);
        featureIcon2.Size = new Size(15, 15);
        featureIcon2.SizeMode = PictureBoxSizeMode.StretchImage;
        featureIcon2.TabIndex = 54;
        featureIcon2.TabStop = false;
        featureLabel2.Anchor = AnchorStyles.Left;
        featureLabel2.AutoEllipsis = true;
        featureLabel2.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel2.ForeColor = Color.Black;
        featureLabel2.Location = new Point(15, 1);
        featureLabel2.Margin = new Padding(0);
        featureLabel2.Name = StringTable.ul(1015283098);
        featureLabel2.Size = new Size(197, 13);
        featureLabel2.StateCommon.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel2.StateCommon.TextColor = Color.Black;
        featureLabel2.Text = StringTable.ul(1015283082);
        featurePanel1.AutoSize = true;
        featurePanel1.BackColor = Color.Transparent;
        featurePanel1.Controls.Add(featureIcon1);
        featurePanel1.Controls.Add(featureLabel1);
        featurePanel1.Location = new Point(0, 6);
        featurePanel1.Margin = new Padding(0, 6, 0, 0);
        featurePanel1.Name = StringTable.ul(1015282257);
        featurePanel1.Size = new Size(176, 15);
        featurePanel1.TabIndex = 72;
        featureIcon1.BackColor = Color.Transparent;
        featureIcon1.Image = ImageResources.FeatureCheckIcon();
        featureIcon1.Location = new Point(0, 0);
        featureIcon1.Margin = new Padding(0);
        featureIcon1.Name = StringTable.ul(1015278319);
        featureIcon1.Size = new Size(15, 15);
        featureIcon1.SizeMode = PictureBoxSizeMode.StretchImage;
        featureIcon1.TabIndex = 52;
        featureIcon1.TabStop = false;
        featureLabel1.Anchor = AnchorStyles.Left;
        featureLabel1.AutoEllipsis = true;
        featureLabel1.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel1.ForeColor = Color.Black;
        featureLabel1.Location = new Point(18, 1);
        featureLabel1.Name = StringTable.ul(1015282253);
        featureLabel1.Size = new Size(155, 13);
        featureLabel1.StateCommon.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
        featureLabel1.StateCommon.TextColor = Color.Black;
        featureLabel1.Text = StringTable.ul(1015282301);
        buyButton.BackColor = Color.Transparent;
        buyButton.Font = new Font(StringTable.ul(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
        buyButton.SetDrawFocusRectangle(false);
        buyButton.Location = new Point(262, 288);
        buyButton.Name = StringTable.ul(1015282177);
        buyButton.SetDrawBorder(false);
        buyButton.Size = new Size(130, 30);
        buyButton.TabIndex = 64;
        buyButton.SetTextColor(Color.White);
        buyButton.AddClickHandler(new EventHandler(BuyButton_Click));
        laterButton.BackColor = Color.Transparent;
        laterButton.Font = new Font(StringTable.ul(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
        laterButton.SetDrawFocusRectangle(false);
        laterButton.Location = new Point(108, 288);
        laterButton.Name = StringTable.ul(1015282224);
        laterButton.SetDrawBorder(false);
        laterButton.Size = new Size(130, 30);
        laterButton.TabIndex = 63;
        laterButton.SetTextColor(Color.White);
        laterButton.AddClickHandler(new EventHandler(LaterButton_Click));
        featureTable.BackColor = Color.Transparent;
        featureTable.ColumnCount = 3;
        featureTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        featureTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        featureTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
        featureTable.Controls.Add(featureList, 1, 0);
        featureTable.Location = new Point(0, 185);
        featureTable.Margin = new Padding(0);
        featureTable.Name = StringTable.ul(1015282211);
        featureTable.RowCount = 1;
        featureTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
        featureTable.Size = new Size(500, 100);
        featureTable.TabIndex = 75;
        featureList.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom);
        featureList.AutoSize = true;
        featureList.Controls.Add(featurePanel1);
        featureList.Controls.Add(featurePanel2);
        featureList.Controls.Add(featurePanel3);
        featureList.FlowDirection = FlowDirection.TopDown;
        featureList.Location = new Point(144, 0);
        featureList.Margin = new Padding(0);
        featureList.Name = StringTable.ul(1015282368);
        featureList.Size = new Size(212, 100);
        featureList.TabIndex = 76;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackgroundImage = ImageResources.PromptBackground();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(500, 414);
        Controls.Add(featureTable);
        Controls.Add(highlightLabel);
        Controls.Add(buyButton);
        Controls.Add(laterButton);
        Controls.Add(logoPictureBox);
        Controls.Add(messageLabel);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = StringTable.ul(1015282400);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.ul(1015282400);
        MouseClick += Form_MouseClick;
        ((System.ComponentModel.ISupportInitialize)logoPictureBox).EndInit();
        featurePanel3.ResumeLayout(false);
        featurePanel3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon3).EndInit();
        featurePanel2.ResumeLayout(false);
        featurePanel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon2).EndInit();
        featurePanel1.ResumeLayout(false);
        featurePanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)featureIcon1).EndInit();
        featureTable.ResumeLayout(false);
        featureTable.PerformLayout();
        featureList.ResumeLayout(false);
        featureList.PerformLayout();
        ResumeLayout(false);
    }
}
