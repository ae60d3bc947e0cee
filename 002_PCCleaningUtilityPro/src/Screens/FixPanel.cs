using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

/// <summary>
/// The page shown after a clean: the result and the banner from the configuration.
/// </summary>
public sealed class FixPanel : UserControl
{
    private MainForm m_host;

    private KryptonLabel headingLabel;
    private KryptonWrapLabel resultLabel;
    public PictureBox BannerBox;
    private PictureBox helpIcon;
    public KryptonLinkLabel HelpLink;
    public KryptonLabel FooterLabel;
    public Label HeaderLabel;
    public Label SubtitleLabel;

    private IContainer components = null;

    public FixPanel()
    {
        InitializeComponent();

        headingLabel.Text = TextResources.CleaningCompleteText();
        resultLabel.Text = string.Empty;
        FooterLabel.Text = TextResources.CopyrightText();
        HelpLink.Text = TextResources.HelpText();
    }

    public FixPanel(KryptonWrapLabel lbl1, KryptonWrapLabel lbl2, KryptonWrapLabel lbl3, KryptonWrapLabel lbl4,
              KryptonWrapLabel lbl5, KryptonWrapLabel lbl6, KryptonWrapLabel lbl7, KryptonWrapLabel lbl8,
              KryptonWrapLabel lbl9, KryptonWrapLabel lbl10, KryptonWrapLabel lbl11)
        : this()
    {
        this.Controls.Add(lbl1);
        this.Controls.Add(lbl2);
        this.Controls.Add(lbl3);
        this.Controls.Add(lbl4);
        this.Controls.Add(lbl5);
        this.Controls.Add(lbl7);
        this.Controls.Add(lbl8);
        this.Controls.Add(lbl9);
        this.Controls.Add(lbl10);
        this.Controls.Add(lbl11);
        this.Controls.Add(lbl6);
    }

    private MainForm GetHost()
    {
        return m_host;
    }

    public void SetHost(MainForm host)
    {
        this.m_host = host;
    }

    /// <summary>
    /// Shows the result of the clean; a trial clean asks for the registration (or its renewal) to clean the rest.
    /// </summary>
    public void ShowResults(bool? trial, bool needsRenewal)
    {
        if (trial == true)
        {
            resultLabel.Text = string.Format(needsRenewal
                ? "Your licence has expired. Renew {0} to clean all the problems found."
                : "The free version cleaned part of the problems found. Register {0} to clean them all.",
                LabelSetup.LabelName);
        }
        else
        {
            resultLabel.Text = "The selected problems have been cleaned.";
        }

        BannerBox.Visible = BannerBox.Image != null;
    }

    private void BannerBox_Click(object sender, EventArgs e)
    {
        GetHost().OpenFixBannerLink();
    }

    private void HelpLink_LinkClicked(object sender, EventArgs e)
    {
        GetHost().PaletteContextMenu.Show(HelpLink);
    }

    private void FixPanel_MouseDown(object sender, MouseEventArgs e)
    {
        GetHost().OnTitleBarMouseDown(e);
    }

    private void FixPanel_MouseClick(object sender, MouseEventArgs e)
    {
        GetHost().OnTitleBarMouseUp(e);
    }

    private void FixPanel_Load(object sender, EventArgs e)
    {
        SetupUi();
    }

    private void SetupUi()
    {
        string[] names = {StringTable.ul(1015278796), StringTable.ul(1015278843), StringTable.ul(1015278818),
                          StringTable.ul(1015278825), StringTable.ul(1015278736), StringTable.ul(1015278751),
                          StringTable.ul(1015278733), StringTable.ul(1015278754), StringTable.ul(1015278935),
                          StringTable.ul(1015278919), StringTable.ul(1015278970)};

        LabelSetup ls = new LabelSetup(Size, null);

        float xRatio = ls.RelativeX,
              yRatio = ls.RelativeY;

        foreach (Control control in Controls)
        {
            if (names.Contains(control.Name))
            {
                continue;
            }

            control.Location = new Point((int)(xRatio * control.Location.X), (int)(yRatio * control.Location.Y));
            control.Size = new Size((int)(xRatio * control.Size.Width), (int)(yRatio * control.Size.Height));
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
        this.headingLabel = new KryptonLabel();
        this.resultLabel = new KryptonWrapLabel();
        this.BannerBox = new PictureBox();
        this.helpIcon = new PictureBox();
        this.HelpLink = new KryptonLinkLabel();
        this.FooterLabel = new KryptonLabel();
        this.HeaderLabel = new Label();
        this.SubtitleLabel = new Label();
        ((ISupportInitialize)(this.BannerBox)).BeginInit();
        ((ISupportInitialize)(this.helpIcon)).BeginInit();
        this.SuspendLayout();
        // 
        // headingLabel
        // 
        this.headingLabel.Location = new Point(244, 87);
        this.headingLabel.Name = StringTable.ul(1015281403);
        this.headingLabel.Size = new Size(220, 32);
        this.headingLabel.StateCommon.ShortText.Color1 = Color.Black;
        this.headingLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.headingLabel.TabIndex = 126;
        this.headingLabel.Values.Text = "headingLabel";
        // 
        // resultLabel
        // 
        this.resultLabel.AutoEllipsis = true;
        this.resultLabel.AutoSize = false;
        this.resultLabel.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.resultLabel.ForeColor = Color.Black;
        this.resultLabel.Location = new Point(250, 135);
        this.resultLabel.Name = "resultLabel";
        this.resultLabel.Size = new Size(620, 60);
        this.resultLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.resultLabel.StateCommon.TextColor = Color.Black;
        this.resultLabel.Text = "resultLabel";
        this.resultLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // BannerBox
        // 
        this.BannerBox.BackColor = Color.Transparent;
        this.BannerBox.Cursor = Cursors.Hand;
        this.BannerBox.Location = new Point(250, 210);
        this.BannerBox.Name = "BannerBox";
        this.BannerBox.Size = new Size(620, 300);
        this.BannerBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.BannerBox.TabIndex = 72;
        this.BannerBox.TabStop = false;
        this.BannerBox.Click += new EventHandler(this.BannerBox_Click);
        // 
        // helpIcon
        // 
        this.helpIcon.BackColor = Color.Transparent;
        this.helpIcon.Image = ImageResources.HelpIcon();
        this.helpIcon.Location = new Point(813, 538);
        this.helpIcon.Margin = new Padding(0);
        this.helpIcon.Name = StringTable.ul(1015278325);
        this.helpIcon.Size = new Size(15, 15);
        this.helpIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        this.helpIcon.TabIndex = 122;
        this.helpIcon.TabStop = false;
        // 
        // HelpLink
        // 
        this.HelpLink.Location = new Point(830, 536);
        this.HelpLink.Name = StringTable.ul(1015278332);
        this.HelpLink.OverrideFocus.DrawFocus = InheritBool.False;
        this.HelpLink.OverrideNotVisited.ShortText.Color1 = Color.White;
        this.HelpLink.OverridePressed.ShortText.Color1 = Color.White;
        this.HelpLink.OverrideVisited.ShortText.Color1 = Color.White;
        this.HelpLink.Size = new Size(36, 20);
        this.HelpLink.StateCommon.DrawFocus = InheritBool.False;
        this.HelpLink.StateCommon.ShortText.Color1 = Color.White;
        this.HelpLink.StateCommon.ShortText.Color2 = Color.White;
        this.HelpLink.TabIndex = 121;
        this.HelpLink.Values.Text = TextResources.HelpText();
        this.HelpLink.LinkClicked += new EventHandler(this.HelpLink_LinkClicked);
        // 
        // FooterLabel
        // 
        this.FooterLabel.Location = new Point(278, 536);
        this.FooterLabel.Name = StringTable.ul(1015278241);
        this.FooterLabel.Size = new Size(67, 21);
        this.FooterLabel.StateCommon.ShortText.Color1 = Color.White;
        this.FooterLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.FooterLabel.TabIndex = 110;
        this.FooterLabel.Values.Text = TextResources.CopyrightText();
        // 
        // HeaderLabel
        // 
        this.HeaderLabel.BackColor = Color.Transparent;
        this.HeaderLabel.Font = new Font(StringTable.ul(1015278430), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.HeaderLabel.ForeColor = Color.Black;
        this.HeaderLabel.Location = new Point(645, 25);
        this.HeaderLabel.Name = StringTable.ul(1015278459);
        this.HeaderLabel.Size = new Size(185, 32);
        this.HeaderLabel.TabIndex = 136;
        this.HeaderLabel.TabStop = true;
        this.HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // SubtitleLabel
        // 
        this.SubtitleLabel.BackColor = Color.Transparent;
        this.SubtitleLabel.Font = new Font(StringTable.ul(1015268514), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
        this.SubtitleLabel.ForeColor = Color.White;
        this.SubtitleLabel.Location = new Point(540, 60);
        this.SubtitleLabel.Name = StringTable.ul(1015278363);
        this.SubtitleLabel.Size = new Size(360, 17);
        this.SubtitleLabel.TabIndex = 143;
        this.SubtitleLabel.TabStop = true;
        this.SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // FixPanel
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.BackgroundImage = ImageResources.PanelBackground();
        this.Controls.Add(this.SubtitleLabel);
        this.Controls.Add(this.HeaderLabel);
        this.Controls.Add(this.helpIcon);
        this.Controls.Add(this.HelpLink);
        this.Controls.Add(this.FooterLabel);
        this.Controls.Add(this.BannerBox);
        this.Controls.Add(this.resultLabel);
        this.Controls.Add(this.headingLabel);
        this.DoubleBuffered = true;
        this.Name = "FixPanel";
        this.Size = new Size(900, 567);
        this.Load += new EventHandler(this.FixPanel_Load);
        this.MouseClick += new MouseEventHandler(this.FixPanel_MouseClick);
        this.MouseDown += new MouseEventHandler(this.FixPanel_MouseDown);
        ((ISupportInitialize)(this.BannerBox)).EndInit();
        ((ISupportInitialize)(this.helpIcon)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
