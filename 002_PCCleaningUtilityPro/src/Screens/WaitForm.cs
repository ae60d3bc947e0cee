using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A dark, half transparent overlay that dims the main window while a dialog is open.
/// </summary>
public sealed class WaitForm : Form
{
    private IContainer components = null;

    public WaitForm(MainForm owner)
    {
        InitializeComponent();
        Bounds = owner.Bounds;
    }

    protected override bool ShowWithoutActivation
    {
        get { return true; }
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
        this.SuspendLayout();
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackColor = Color.Black;
        this.ClientSize = new Size(900, 567);
        this.ControlBox = false;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = "WaitForm";
        this.Opacity = 0.5D;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.ResumeLayout(false);
    }
}
