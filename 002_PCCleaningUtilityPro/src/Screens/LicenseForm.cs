using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

/// <summary>
/// The licence box of the palette menu: the registered key and its state.
/// </summary>
public sealed class LicenseForm : Form
{
    private KryptonWrapLabel titleLabel;
    private KryptonWrapLabel keyCaptionLabel;
    private KryptonWrapLabel keyLabel;
    private KryptonWrapLabel stateLabel;
    private IContainer components = null;

    public LicenseForm(MainForm owner)
    {
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        Text = TextResources.LicenseText();
        titleLabel.Text = TextResources.LicenseText();
        keyCaptionLabel.Text = TextResources.EnterKeyLabel();
        keyLabel.Text = Mutual.RegisteredKey;
        if (!SettingsStore.GetRegged())
        {
            stateLabel.Text = TextResources.TrialText();
        }
        else if (owner.LabelConfig.NeedsRenewal)
        {
            stateLabel.Text = "Expired";
        }
        else
        {
            stateLabel.Text = TextResources.RegisteredText();
        }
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
        keyCaptionLabel = new KryptonWrapLabel();
        keyLabel = new KryptonWrapLabel();
        stateLabel = new KryptonWrapLabel();
        this.SuspendLayout();
        this.titleLabel.AutoSize = false;
        this.titleLabel.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.ForeColor = Color.Black;
        this.titleLabel.Location = new Point(20, 70);
        this.titleLabel.Name = StringTable.ul(1015281403);
        this.titleLabel.Size = new Size(470, 40);
        this.titleLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.StateCommon.TextColor = Color.Black;
        this.titleLabel.Text = "titleLabel";
        this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.keyCaptionLabel.AutoSize = false;
        this.keyCaptionLabel.Font = new Font(StringTable.ul(1015269184), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.keyCaptionLabel.ForeColor = Color.Black;
        this.keyCaptionLabel.Location = new Point(20, 125);
        this.keyCaptionLabel.Name = "keyCaptionLabel";
        this.keyCaptionLabel.Size = new Size(470, 22);
        this.keyCaptionLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.keyCaptionLabel.StateCommon.TextColor = Color.Black;
        this.keyCaptionLabel.Text = "keyCaptionLabel";
        this.keyCaptionLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.keyLabel.AutoSize = false;
        this.keyLabel.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.keyLabel.ForeColor = Color.Black;
        this.keyLabel.Location = new Point(20, 150);
        this.keyLabel.Name = "keyLabel";
        this.keyLabel.Size = new Size(470, 25);
        this.keyLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.keyLabel.StateCommon.TextColor = Color.Black;
        this.keyLabel.Text = "keyLabel";
        this.keyLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.stateLabel.AutoSize = false;
        this.stateLabel.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.stateLabel.ForeColor = Color.DarkGreen;
        this.stateLabel.Location = new Point(20, 190);
        this.stateLabel.Name = "stateLabel";
        this.stateLabel.Size = new Size(470, 25);
        this.stateLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.stateLabel.StateCommon.TextColor = Color.DarkGreen;
        this.stateLabel.Text = "stateLabel";
        this.stateLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.NoticeBackground();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(510, 312);
        this.Controls.Add(stateLabel);
        this.Controls.Add(keyLabel);
        this.Controls.Add(keyCaptionLabel);
        this.Controls.Add(titleLabel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "LicenseForm";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MouseClick += new MouseEventHandler(OnFormMouseClick);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
