/// <summary>
/// The information dialog: a message with one button that returns Yes.
/// </summary>
public sealed class ConfirmDialog : ComponentFactory.Krypton.Toolkit.KryptonForm
{
    /// <summary>
    /// Single acknowledgement button; its Click handler closes the dialog with Yes.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonButton kryptonButton1;
    /// <summary>
    /// Message icon, hidden when showIcon is false.
    /// </summary>
    private System.Windows.Forms.PictureBox pictureBox1;
    /// <summary>
    /// Wrapping label that shows infoText.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel;

    /// <summary>
    /// The components required by this form.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConfirmDialog"/> class.
    /// </summary>
    public ConfirmDialog(string infoText, MainForm mainForm, bool showIcon)
    {
        // Creates the controls, so it must come before any of the assignments below.
        this.InitializeComponent();

        // Set the form icon
        this.Icon = ImageResources.AppIcon();

        // Set the message text
        this.kryptonWrapLabel.Text = infoText;

        // Replaces the designer caption with the localized OK text; the returned result is still
        // Yes.
        this.kryptonButton1.Text = TextResources.OkText();

        // Hide the dialog box icon
        if (!showIcon)
        {
            // Hiding the icon leaves the label at the same position, so the message does not shift
            // left.
            this.pictureBox1.Visible = false;
        }
    }

    /// <summary>
    /// Kryptons the button1 click.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void kryptonButton1_Click(object sender, System.EventArgs e)
    {
        // Closes the modal dialog; because there is no other button, Yes is the only result a
        // click can give.
        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
    }

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>

    protected override void Dispose(bool disposing)
    {
        // components is never assigned in this form, so this branch does not run and only base
        // disposal applies.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Lets the Krypton form release its own controls and handle.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        pictureBox1 = new System.Windows.Forms.PictureBox();
        kryptonWrapLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        // 
        // kryptonButton1
        // 
        kryptonButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
        kryptonButton1.Location = new System.Drawing.Point(145, 116);
        kryptonButton1.Name = StringTable.ul(1015204174);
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
        pictureBox1.TabIndex = 8;
        pictureBox1.TabStop = false;
        // 
        // kryptonWrapLabel
        // 
        kryptonWrapLabel.AutoSize = false;
        kryptonWrapLabel.Font = new System.Drawing.Font(StringTable.ul(1015268514), 8.75F);
        kryptonWrapLabel.ForeColor = System.Drawing.Color.Black;
        kryptonWrapLabel.Location = new System.Drawing.Point(34, 0);
        kryptonWrapLabel.Name = StringTable.ul(1015204030);
        kryptonWrapLabel.Size = new System.Drawing.Size(312, 112);
        kryptonWrapLabel.StateCommon.Font = new System.Drawing.Font(StringTable.ul(1015268514), 8.75F);
        kryptonWrapLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        kryptonWrapLabel.Text = StringTable.ul(1015204004);
        kryptonWrapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // ConfirmDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = (System.Drawing.Image)ImageResources.MessageBoxBackground();
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        ClientSize = new System.Drawing.Size(380, 190);
        Controls.Add(kryptonWrapLabel);
        Controls.Add(pictureBox1);
        Controls.Add(kryptonButton1);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.ul(1015204218);
        PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalOffice2003;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        Text = StringTable.ul(1015204188);
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
    }
}
