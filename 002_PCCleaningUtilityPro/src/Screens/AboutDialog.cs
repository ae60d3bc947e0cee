using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

/// <summary>
/// The About box of the palette menu: product name, version and licence label.
/// </summary>
public sealed class AboutDialog : Form
{
    private KryptonWrapLabel titleLabel;
    private KryptonWrapLabel versionLabel;
    private KryptonWrapLabel licenceLabel;
    private IContainer components = null;

    public AboutDialog()
    {
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        Text = TextResources.AboutText();
        titleLabel.Text = LabelSetup.LabelName;
        versionLabel.Text = string.Format("Version {0}", Mutual.VersionString);
        licenceLabel.Text = SettingsStore.GetRegged() ? TextResources.RegisteredText() : TextResources.TrialText();
    }

    private void OnFormMouseClick(object sender, MouseEventArgs e)
    {
        LabelSetup setup = new LabelSetup(Size, new Size(510, 312));
        bool closeClicked = e.Button == MouseButtons.Left && e.Y > setup.RelativeY * 6f && e.Y < setup.RelativeY * 23f && e.X > setup.RelativeX * 485f && e.X < setup.RelativeX * 500f;
        if (closeClicked)
        {
            Close();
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
        versionLabel = new KryptonWrapLabel();
        licenceLabel = new KryptonWrapLabel();
        this.SuspendLayout();
        this.titleLabel.AutoSize = false;
        this.titleLabel.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.ForeColor = Color.Black;
        this.titleLabel.Location = new Point(20, 80);
        this.titleLabel.Name = StringTable.ul(1015281403);
        this.titleLabel.Size = new Size(470, 40);
        this.titleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.StateCommon.TextColor = Color.Black;
        this.titleLabel.Text = "titleLabel";
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.versionLabel.AutoSize = false;
        this.versionLabel.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.versionLabel.ForeColor = Color.Black;
        this.versionLabel.Location = new Point(20, 135);
        this.versionLabel.Name = "versionLabel";
        this.versionLabel.Size = new Size(470, 25);
        this.versionLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.versionLabel.StateCommon.TextColor = Color.Black;
        this.versionLabel.Text = "versionLabel";
        this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.licenceLabel.AutoSize = false;
        this.licenceLabel.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.licenceLabel.ForeColor = Color.Black;
        this.licenceLabel.Location = new Point(20, 170);
        this.licenceLabel.Name = "licenceLabel";
        this.licenceLabel.Size = new Size(470, 25);
        this.licenceLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.licenceLabel.StateCommon.TextColor = Color.Black;
        this.licenceLabel.Text = "licenceLabel";
        this.licenceLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.NoticeBackground();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(510, 312);
        this.Controls.Add(licenceLabel);
        this.Controls.Add(versionLabel);
        this.Controls.Add(titleLabel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "AboutDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.MouseClick += new MouseEventHandler(OnFormMouseClick);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
