using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// The trial nag shown when a feature of the full version is asked for.
/// </summary>
public sealed class SplashDialog : Form
{
    public enum CloseResult
    {
        Cancel = 0,
        Buy,
        Renew,
        Register,
        Remove = Cancel,
        Cancelled = Buy,
        Restart = Renew,
        Proceed = Register,
        Close = Buy,
        VerifyLicence = Renew,
        Quit = Register
    }

    private IContainer components = null;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private CloseResult closeResult;

    private bool renewal;

    private KryptonWrapLabel titleLabel;

    private KryptonWrapLabel messageLabel;

    private PictureBox pictureBox;

    private ActionButton3 buyButton;

    private PrimaryButton registerButton;

    private PrimaryButton laterButton;

    /// <param name="count">The number of items the locked feature found or was asked for.</param>
    /// <param name="size">Their size as text, or empty.</param>
    /// <param name="needsRenewal">True when the licence has expired: the buy button renews.</param>
    /// <param name="deepClean">The nag of the Deep Clean page.</param>
    /// <param name="duplicates">The nag of the duplicate files page.</param>
    /// <param name="tools">The nag of the other tools pages.</param>
    /// <param name="picture">An optional picture.</param>
    public SplashDialog(int count, string size, bool needsRenewal, bool deepClean, bool duplicates, bool tools, Image picture)
    {
        renewal = needsRenewal;
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        buyButton.Text = needsRenewal ? TextResources.RenewText() : TextResources.BuyButtonText();
        registerButton.Text = TextResources.RegisterButtonText();
        laterButton.Text = TextResources.LaterText();
        titleLabel.Text = string.Format(needsRenewal ? "Your licence of {0} has expired" : TextResources.RegistrationTitle(), Setup.LabelSetup.LabelName);
        if ((deepClean || duplicates) && count > 0)
        {
            messageLabel.Text = string.Format(string.IsNullOrEmpty(size) ? "{0} items were found." : "{0} items ({1}) were found.", count, size)
                + " Register to remove them.";
        }
        else if (tools && count > 0)
        {
            messageLabel.Text = string.Format("{0} items are selected. This tool works in the full version only.", count);
        }
        else
        {
            messageLabel.Text = "This tool works in the full version only.";
        }
        pictureBox.Image = picture;
        pictureBox.Visible = picture != null;
    }

    public CloseResult GetResult()
    {
        return closeResult;
    }

    private void CloseWith(CloseResult result)
    {
        closeResult = result;
        Close();
    }

    private void BuyButton_Click(object sender, EventArgs e)
    {
        CloseWith(renewal ? CloseResult.Renew : CloseResult.Buy);
    }

    private void RegisterButton_Click(object sender, EventArgs e)
    {
        CloseWith(CloseResult.Register);
    }

    private void LaterButton_Click(object sender, EventArgs e)
    {
        CloseWith(CloseResult.Cancel);
    }

    private void Form_MouseClick(object sender, MouseEventArgs e)
    {
        Setup.LabelSetup scale = new Setup.LabelSetup(Size, new Size(466, 386));
        if (e.Button == MouseButtons.Left && (float)e.Y > scale.RelativeY * 7f && (float)e.Y < scale.RelativeY * 21f && (float)e.X > scale.RelativeX * 444f && (float)e.X < scale.RelativeX * 458f)
        {
            CloseWith(CloseResult.Cancel);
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

    private void InitializeComponent()
    {
        titleLabel = new KryptonWrapLabel();
        messageLabel = new KryptonWrapLabel();
        pictureBox = new PictureBox();
        buyButton = new ActionButton3();
        registerButton = new PrimaryButton();
        laterButton = new PrimaryButton();
        ((System.ComponentModel.ISupportInitialize)pictureBox).BeginInit();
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
        titleLabel.Text = "titleLabel";
        titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        messageLabel.AutoEllipsis = true;
        messageLabel.AutoSize = false;
        messageLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.ForeColor = Color.Black;
        messageLabel.Location = new Point(20, 100);
        messageLabel.Name = "messageLabel";
        messageLabel.Size = new Size(460, 60);
        messageLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
        messageLabel.StateCommon.TextColor = Color.Black;
        messageLabel.Text = "messageLabel";
        messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        pictureBox.BackColor = Color.Transparent;
        pictureBox.Location = new Point(150, 170);
        pictureBox.Name = "pictureBox";
        pictureBox.Size = new Size(200, 100);
        pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        pictureBox.TabIndex = 45;
        pictureBox.TabStop = false;
        buyButton.BackColor = Color.Transparent;
        buyButton.Font = new Font(StringTable.ul(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
        buyButton.SetDrawFocusRectangle(false);
        buyButton.Location = new Point(185, 288);
        buyButton.Name = "buyButton";
        buyButton.SetDrawBorder(false);
        buyButton.Size = new Size(130, 30);
        buyButton.TabIndex = 64;
        buyButton.SetTextColor(Color.White);
        buyButton.AddClickHandler(new EventHandler(BuyButton_Click));
        registerButton.BackColor = Color.Transparent;
        registerButton.Font = new Font(StringTable.ul(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
        registerButton.SetDrawFocusRectangle(false);
        registerButton.Location = new Point(330, 288);
        registerButton.Name = "registerButton";
        registerButton.SetDrawBorder(false);
        registerButton.Size = new Size(130, 30);
        registerButton.TabIndex = 65;
        registerButton.SetTextColor(Color.White);
        registerButton.AddClickHandler(new EventHandler(RegisterButton_Click));
        laterButton.BackColor = Color.Transparent;
        laterButton.Font = new Font(StringTable.ul(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
        laterButton.SetDrawFocusRectangle(false);
        laterButton.Location = new Point(40, 288);
        laterButton.Name = "laterButton";
        laterButton.SetDrawBorder(false);
        laterButton.Size = new Size(130, 30);
        laterButton.TabIndex = 63;
        laterButton.SetTextColor(Color.White);
        laterButton.AddClickHandler(new EventHandler(LaterButton_Click));
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        BackgroundImage = ImageResources.PromptBackground();
        BackgroundImageLayout = ImageLayout.Stretch;
        ClientSize = new Size(500, 414);
        Controls.Add(laterButton);
        Controls.Add(registerButton);
        Controls.Add(buyButton);
        Controls.Add(pictureBox);
        Controls.Add(messageLabel);
        Controls.Add(titleLabel);
        DoubleBuffered = true;
        FormBorderStyle = FormBorderStyle.None;
        Name = "SplashDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "SplashDialog";
        MouseClick += Form_MouseClick;
        ((System.ComponentModel.ISupportInitialize)pictureBox).EndInit();
        ResumeLayout(false);
    }
}
