/// <summary>
/// The update prompt: Yes/No when an update is offered (No closes the program when the update is forced), or OK.
/// </summary>
public sealed class UpdatePromptForm : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private ComponentFactory.Krypton.Toolkit.KryptonButton noButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton yesButton;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel titleLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel messageLabel;

    /// <summary>
    /// The components required by this form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public UpdatePromptForm(MainForm mainForm, string message, string title, bool yesNo, bool forced)
    {
        this.InitializeComponent();

        this.Icon = ImageResources.AppIcon();
        this.Text = title;
        this.titleLabel.Text = title;
        this.messageLabel.Text = message;

        if (yesNo)
        {
            this.yesButton.Text = TextResources.YesText();
            this.noButton.Text = forced ? TextResources.ExitText() : TextResources.NoText();
        }
        else
        {
            this.yesButton.Text = TextResources.OkText();
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.yesButton.Location = new System.Drawing.Point(145, 150);
            this.noButton.Visible = false;
        }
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
        noButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        yesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        messageLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        SuspendLayout();
        // 
        // noButton
        // 
        noButton.DialogResult = System.Windows.Forms.DialogResult.No;
        noButton.Location = new System.Drawing.Point(195, 150);
        noButton.Name = "noButton";
        noButton.Size = new System.Drawing.Size(90, 25);
        noButton.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
        noButton.StateCommon.Border.Color2 = System.Drawing.Color.Transparent;
        noButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        noButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        noButton.StateCommon.Border.Rounding = 0;
        noButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
        noButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        noButton.StateNormal.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonNormal();
        noButton.StatePressed.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonPressed();
        noButton.StateTracking.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonTracking();
        noButton.TabIndex = 7;
        // 
        // yesButton
        // 
        yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
        yesButton.Location = new System.Drawing.Point(95, 150);
        yesButton.Name = "yesButton";
        yesButton.Size = new System.Drawing.Size(90, 25);
        yesButton.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
        yesButton.StateCommon.Border.Color2 = System.Drawing.Color.Transparent;
        yesButton.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        yesButton.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        yesButton.StateCommon.Border.Rounding = 0;
        yesButton.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
        yesButton.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        yesButton.StateNormal.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonNormal();
        yesButton.StatePressed.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonPressed();
        yesButton.StateTracking.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonTracking();
        yesButton.TabIndex = 6;
        // 
        // titleLabel
        // 
        titleLabel.AutoSize = false;
        titleLabel.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold);
        titleLabel.ForeColor = System.Drawing.Color.Black;
        titleLabel.Location = new System.Drawing.Point(10, 6);
        titleLabel.Name = "titleLabel";
        titleLabel.Size = new System.Drawing.Size(360, 25);
        titleLabel.StateCommon.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold);
        titleLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // messageLabel
        // 
        messageLabel.AutoSize = false;
        messageLabel.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        messageLabel.ForeColor = System.Drawing.Color.Black;
        messageLabel.Location = new System.Drawing.Point(20, 35);
        messageLabel.Name = "messageLabel";
        messageLabel.Size = new System.Drawing.Size(340, 105);
        messageLabel.StateCommon.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        messageLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // UpdatePromptForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = (System.Drawing.Image)ImageResources.MessageBoxBackground();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ClientSize = new System.Drawing.Size(380, 190);
        Controls.Add(messageLabel);
        Controls.Add(titleLabel);
        Controls.Add(noButton);
        Controls.Add(yesButton);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "UpdatePromptForm";
        PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        ResumeLayout(false);
    }
}
