/// <summary>
/// Shown by the registration form while it finishes the registration; its owner closes it.
/// </summary>
public sealed class ProgressForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private System.Windows.Forms.ProgressBar progressBar;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel messageLabel;

    /// <summary>
    /// The components required by this form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ProgressForm()
    {
        this.InitializeComponent();

        this.Icon = ImageResources.AppIcon();
        this.messageLabel.Text = string.Format("Please wait while {0} completes the registration...", Setup.LabelSetup.LabelName);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        progressBar = new System.Windows.Forms.ProgressBar();
        messageLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        SuspendLayout();
        // 
        // progressBar
        // 
        progressBar.Location = new System.Drawing.Point(40, 120);
        progressBar.MarqueeAnimationSpeed = 30;
        progressBar.Name = "progressBar";
        progressBar.Size = new System.Drawing.Size(300, 16);
        progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
        progressBar.TabIndex = 0;
        // 
        // messageLabel
        // 
        messageLabel.AutoSize = false;
        messageLabel.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        messageLabel.ForeColor = System.Drawing.Color.Black;
        messageLabel.Location = new System.Drawing.Point(20, 30);
        messageLabel.Name = "messageLabel";
        messageLabel.Size = new System.Drawing.Size(340, 80);
        messageLabel.StateCommon.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        messageLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // ProgressForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = (System.Drawing.Image)ImageResources.MessageBoxBackground();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ClientSize = new System.Drawing.Size(380, 190);
        ControlBox = false;
        Controls.Add(messageLabel);
        Controls.Add(progressBar);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "ProgressForm";
        PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        ResumeLayout(false);
    }
}
