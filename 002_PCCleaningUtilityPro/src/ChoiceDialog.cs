/// <summary>
/// The question dialog: a message with two buttons that return Yes or No.
/// </summary>
public sealed class ChoiceDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    /// <summary>
    /// Decline button: its Click handler sets DialogResult.No, and the constructor labels it No or
    /// Cancel.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton2;
    /// <summary>
    /// Accept button: its Click handler sets DialogResult.Yes, and the constructor labels it Yes or
    /// OK.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    /// <summary>
    /// Message icon, hidden when the constructor gets showIcon false.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Wrapping message label, filled by the constructor and again by SetMessage.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel;

    /// <summary>
    /// The components required by this form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Initializes a new instance of the <see cref="ChoiceDialog" /> class.
    /// </summary>
    public ChoiceDialog(string infoText, MainForm mainForm, bool showIcon, bool useOkCancel)
    {
        // Must run first because it creates the controls; the field assignments below would
        // otherwise hit null references.
        this.InitializeComponent();
        

        // Set the form icon
        this.Icon = ImageResources.AppIcon();

        // Set the message text
        this.kryptonWrapLabel.Text = infoText;

        // Default Yes/No captions, replaced just below when useOkCancel is true.
        this.kryptonButton2.Text = TextResources.NoText();
        this.kryptonButton1.Text = TextResources.YesText();

        // Hide the dialog box icon
        if (!showIcon)
        {
            this.pictureBox1.Visible = false;
        }

        // Only the captions change; the click handlers still return Yes and No, so callers compare
        // against Yes even in OK/Cancel mode.
        if (useOkCancel)
        {
            this.kryptonButton2.Text = TextResources.CancelText();
            this.kryptonButton1.Text = TextResources.OkText();
        }
    }

    /// <summary>
    /// Sets the information text.
    /// </summary>
    /// <param name="message">The message text.</param>
    public void SetMessage(string message)
    {
        // Lets one dialog instance be reused for different questions; ShowMessageOnForm calls this
        // before each ShowDialog.
        this.kryptonWrapLabel.Text = message;
    }

    /// <summary>
    /// Kryptons the button2 click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void kryptonButton2_Click(object sender, System.EventArgs e)
    {
        // Closes the modal dialog with No, which callers treat as a refusal.
        this.DialogResult = System.Windows.Forms.DialogResult.No;
    }

    /// <summary>
    /// Kryptons the button1 click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void kryptonButton1_Click(object sender, System.EventArgs e)
    {
        // Closes the modal dialog with Yes, the only value that callers treat as consent.
        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // This form's InitializeComponent never assigns components, so it stays null and only the
        // base disposal runs.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        pictureBox1 = new System.Windows.Forms.PictureBox();
        kryptonWrapLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        // 
        // kryptonButton2
        // 
        kryptonButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        kryptonButton2.Location = new System.Drawing.Point(192, 116);
        kryptonButton2.Name = StringTable.ul(1015203973);
        kryptonButton2.Size = new System.Drawing.Size(90, 25);
        kryptonButton2.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
        kryptonButton2.StateCommon.Border.Color2 = System.Drawing.Color.Transparent;
        kryptonButton2.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        kryptonButton2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        kryptonButton2.StateCommon.Border.Rounding = 0;
        kryptonButton2.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
        kryptonButton2.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        kryptonButton2.StateNormal.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonNormal();
        kryptonButton2.StatePressed.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonPressed();
        kryptonButton2.StateTracking.Back.Image = (System.Drawing.Image)ImageResources.DeclineButtonTracking();
        kryptonButton2.TabIndex = 7;
        kryptonButton2.Values.Text = StringTable.ul(1015260424);
        kryptonButton2.Click += kryptonButton2_Click;
        // 
        // kryptonButton1
        // 
        kryptonButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
        kryptonButton1.Location = new System.Drawing.Point(92, 116);
        kryptonButton1.Name = StringTable.ul(1015204018);
        kryptonButton1.Size = new System.Drawing.Size(90, 25);
        kryptonButton1.StateCommon.Border.Color1 = System.Drawing.Color.Transparent;
        kryptonButton1.StateCommon.Border.Color2 = System.Drawing.Color.Transparent;
        kryptonButton1.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
        kryptonButton1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
        kryptonButton1.StateCommon.Border.Rounding = 0;
        kryptonButton1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
        kryptonButton1.StateCommon.Content.ShortText.Font = new System.Drawing.Font(StringTable.ul(1015268514), 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        kryptonButton1.StateNormal.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonNormal();
        kryptonButton1.StatePressed.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonPressed();
        kryptonButton1.StateTracking.Back.Image = (System.Drawing.Image)ImageResources.AcceptButtonTracking();
        kryptonButton1.TabIndex = 6;
        kryptonButton1.Values.Text = StringTable.ul(1015260448);
        kryptonButton1.Click += kryptonButton1_Click;
        // 
        // pictureBox1
        // 
        pictureBox1.BackColor = System.Drawing.Color.Transparent;
        pictureBox1.Image = (System.Drawing.Image)ImageResources.MessageBoxIcon();
        pictureBox1.Location = new System.Drawing.Point(8, 6);
        pictureBox1.Name = StringTable.ul(1015278291);
        pictureBox1.Size = new System.Drawing.Size(25, 25);
        pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 9;
        pictureBox1.TabStop = false;
        // 
        // kryptonWrapLabel
        // 
        kryptonWrapLabel.AutoSize = false;
        kryptonWrapLabel.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        kryptonWrapLabel.ForeColor = System.Drawing.Color.Black;
        kryptonWrapLabel.Location = new System.Drawing.Point(34, 0);
        kryptonWrapLabel.Name = StringTable.ul(1015204030);
        kryptonWrapLabel.Size = new System.Drawing.Size(312, 112);
        kryptonWrapLabel.StateCommon.Font = new System.Drawing.Font(StringTable.ul(1015268514), 9F);
        kryptonWrapLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        kryptonWrapLabel.Text = StringTable.ul(1015204004);
        kryptonWrapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // ChoiceDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = (System.Drawing.Image)ImageResources.MessageBoxBackground();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ClientSize = new System.Drawing.Size(380, 190);
        Controls.Add(kryptonWrapLabel);
        Controls.Add(pictureBox1);
        Controls.Add(kryptonButton2);
        Controls.Add(kryptonButton1);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ul(1015204188);
        PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.ul(1015204188);
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
    }
}
