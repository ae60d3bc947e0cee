#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Setup;
using ComponentFactory.Krypton.Toolkit;

#endregion

public sealed class InfoPanel : UserControl
{
    private MainForm _host;

    public KryptonWrapLabel ColumnFourLabel;
    public KryptonWrapLabel ColumnThreeLabel;
    public KryptonWrapLabel ColumnTwoLabel;
    public KryptonWrapLabel ColumnOneLabel;
    private KryptonLabel titleLabel;
    private KryptonLabel productLabel;
    private KryptonLabel productValueLabel;
    private KryptonLabel versionLabel;
    private KryptonLabel versionValueLabel;
    private KryptonLabel licenceLabel;
    private KryptonLabel licenceValueLabel;
    private KryptonLabel phoneLabel;
    private KryptonLabel phoneValueLabel;
    private KryptonLabel supportLabel;
    private KryptonLinkLabel supportLink;
    public KryptonLabel FooterLabel;
    private PictureBox infoIcon;
    public KryptonLinkLabel HelpLink;
    public Label HeaderLabel;
    public Label SubtitleLabel;
    private IContainer components = null;

    public InfoPanel()
    {
        InitializeComponent();

        titleLabel.Text = TextResources.OptionsText();
        FooterLabel.Text = TextResources.CopyrightText();
        HelpLink.Text = TextResources.HelpText();
    }

    public InfoPanel(KryptonWrapLabel autoclean, KryptonWrapLabel tools, KryptonWrapLabel privacy, KryptonWrapLabel settings, KryptonWrapLabel devices, KryptonWrapLabel background, KryptonWrapLabel taskbar, KryptonWrapLabel desktop, KryptonWrapLabel shortcuts,
        KryptonWrapLabel refresh, KryptonWrapLabel noquicklaunch) : this()
    {
        Controls.Add(autoclean);
        Controls.Add(tools);
        Controls.Add(privacy);
        Controls.Add(settings);
        Controls.Add(devices);
        Controls.Add(taskbar);
        Controls.Add(desktop);
        Controls.Add(shortcuts);
        Controls.Add(refresh);
        Controls.Add(noquicklaunch);
        Controls.Add(background);
    }

    private MainForm GetHost()
    {
        return _host;
    }

    public void SetHost(MainForm host)
    {
        _host = host;
    }

    public void RefreshPanel()
    {
        ColumnOneLabel.StateCommon.TextColor = Color.White;
        ColumnTwoLabel.StateCommon.TextColor = Color.White;
        ColumnThreeLabel.StateCommon.TextColor = Color.White;
        ColumnFourLabel.StateCommon.TextColor = Color.White;

        productValueLabel.Text = LabelSetup.LabelName;
        versionValueLabel.Text = Mutual.VersionString;
        licenceValueLabel.Text = SettingsStore.GetRegged() ? TextResources.RegisteredText() : TextResources.TrialText();
        phoneValueLabel.Text = GetHost().LabelConfig.PhoneNum;
        supportLink.Text = GetHost().LabelConfig.Support;
        supportLabel.Visible = supportLink.Visible = !string.IsNullOrEmpty(GetHost().LabelConfig.Support);
    }

    private void PageMouseDown(object sender, MouseEventArgs e)
    {
        GetHost().OnTitleBarMouseDown(e);
    }

    private void PageMouseClick(object sender, MouseEventArgs e)
    {
        GetHost().OnTitleBarMouseUp(e);
    }

    private void ColumnOneMouseClick(object sender, MouseEventArgs e)
    {
        GetHost().ShowPage(NavigationTarget.OptionsPage);
    }

    private void ColumnTwoMouseClick(object sender, MouseEventArgs e)
    {
        GetHost().ShowPage(NavigationTarget.SettingsPanel);
    }

    private void ColumnFourMouseClick(object sender, MouseEventArgs e)
    {
        GetHost().ShowPage(NavigationTarget.OptionsPanel);
    }

    private void SupportLinkLinkClicked(object sender, EventArgs e)
    {
        Reviver.OpenReviverUrl(ReviverType.Support, GetHost().LabelConfig.Support, false, false);
    }

    private void HelpLinkLinkClicked(object sender, EventArgs e)
    {
        GetHost().PaletteContextMenu.Show(HelpLink);
    }

    private void PageLoad(object sender, EventArgs e)
    {
        ScaleControls();
    }

    private void ScaleControls()
    {
        var setup = new LabelSetup(Size, null);
        var relativeX = setup.RelativeX;
        var relativeY = setup.RelativeY;

        foreach (Control control in Controls)
        {
            if (control.Name == StringTable.ul(1015278796) || control.Name == StringTable.ul(1015278843) || control.Name == StringTable.ul(1015278818) ||
                control.Name == StringTable.ul(1015278825) || control.Name == StringTable.ul(1015278736) || control.Name == StringTable.ul(1015278751) ||
                control.Name == StringTable.ul(1015278733) || control.Name == StringTable.ul(1015278754) || control.Name == StringTable.ul(1015278935) ||
                control.Name == StringTable.ul(1015278919) || control.Name == StringTable.ul(1015278970))
            {
                continue;
            }

            control.Location = new Point((int)(relativeX * control.Location.X),
                (int)(relativeY * control.Location.Y));
            control.Size = new Size((int)(relativeX * control.Size.Width),
                (int)(relativeY * control.Size.Height));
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
        ColumnFourLabel = new KryptonWrapLabel();
        ColumnThreeLabel = new KryptonWrapLabel();
        ColumnTwoLabel = new KryptonWrapLabel();
        ColumnOneLabel = new KryptonWrapLabel();
        titleLabel = new KryptonLabel();
        productLabel = new KryptonLabel();
        productValueLabel = new KryptonLabel();
        versionLabel = new KryptonLabel();
        versionValueLabel = new KryptonLabel();
        licenceLabel = new KryptonLabel();
        licenceValueLabel = new KryptonLabel();
        phoneLabel = new KryptonLabel();
        phoneValueLabel = new KryptonLabel();
        supportLabel = new KryptonLabel();
        supportLink = new KryptonLinkLabel();
        FooterLabel = new KryptonLabel();
        infoIcon = new PictureBox();
        HelpLink = new KryptonLinkLabel();
        HeaderLabel = new Label();
        SubtitleLabel = new Label();
        ((ISupportInitialize)infoIcon).BeginInit();
        SuspendLayout();
        // 
        // ColumnFourLabel
        // 
        ColumnFourLabel.AutoEllipsis = true;
        ColumnFourLabel.AutoSize = false;
        ColumnFourLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnFourLabel.ForeColor = Color.Black;
        ColumnFourLabel.Location = new Point(711, 125);
        ColumnFourLabel.Name = "ColumnFourLabel";
        ColumnFourLabel.Size = new Size(154, 25);
        ColumnFourLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnFourLabel.StateCommon.TextColor = Color.Black;
        ColumnFourLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnFourLabel.MouseClick += ColumnFourMouseClick;
        // 
        // ColumnThreeLabel
        // 
        ColumnThreeLabel.AutoEllipsis = true;
        ColumnThreeLabel.AutoSize = false;
        ColumnThreeLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnThreeLabel.ForeColor = Color.Black;
        ColumnThreeLabel.Location = new Point(557, 125);
        ColumnThreeLabel.Name = "ColumnThreeLabel";
        ColumnThreeLabel.Size = new Size(154, 25);
        ColumnThreeLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnThreeLabel.StateCommon.TextColor = Color.Black;
        ColumnThreeLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // ColumnTwoLabel
        // 
        ColumnTwoLabel.AutoEllipsis = true;
        ColumnTwoLabel.AutoSize = false;
        ColumnTwoLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnTwoLabel.ForeColor = Color.Black;
        ColumnTwoLabel.Location = new Point(403, 125);
        ColumnTwoLabel.Name = "ColumnTwoLabel";
        ColumnTwoLabel.Size = new Size(154, 25);
        ColumnTwoLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnTwoLabel.StateCommon.TextColor = Color.Black;
        ColumnTwoLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnTwoLabel.MouseClick += ColumnTwoMouseClick;
        // 
        // ColumnOneLabel
        // 
        ColumnOneLabel.AutoEllipsis = true;
        ColumnOneLabel.AutoSize = false;
        ColumnOneLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnOneLabel.ForeColor = Color.Black;
        ColumnOneLabel.Location = new Point(249, 125);
        ColumnOneLabel.Name = "ColumnOneLabel";
        ColumnOneLabel.Size = new Size(154, 25);
        ColumnOneLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        ColumnOneLabel.StateCommon.TextColor = Color.Black;
        ColumnOneLabel.TextAlign = ContentAlignment.MiddleCenter;
        ColumnOneLabel.MouseClick += ColumnOneMouseClick;
        // 
        // titleLabel
        // 
        titleLabel.Location = new Point(244, 87);
        titleLabel.Name = StringTable.ul(1015281403);
        titleLabel.Size = new Size(92, 32);
        titleLabel.StateCommon.ShortText.Color1 = Color.Black;
        titleLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        titleLabel.TabIndex = 126;
        // 
        // productLabel
        // 
        productLabel.Location = new Point(328, 203);
        productLabel.Name = "productLabel";
        productLabel.Size = new Size(150, 19);
        productLabel.StateCommon.ShortText.Color1 = Color.Black;
        productLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        productLabel.TabIndex = 150;
        productLabel.Values.Text = "Product:";
        // 
        // productValueLabel
        // 
        productValueLabel.Location = new Point(480, 203);
        productValueLabel.Name = "productValueLabel";
        productValueLabel.Size = new Size(380, 19);
        productValueLabel.StateCommon.ShortText.Color1 = Color.Black;
        productValueLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold);
        productValueLabel.TabIndex = 151;
        // 
        // versionLabel
        // 
        versionLabel.Location = new Point(328, 233);
        versionLabel.Name = "versionLabel";
        versionLabel.Size = new Size(150, 19);
        versionLabel.StateCommon.ShortText.Color1 = Color.Black;
        versionLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        versionLabel.TabIndex = 152;
        versionLabel.Values.Text = "Version:";
        // 
        // versionValueLabel
        // 
        versionValueLabel.Location = new Point(480, 233);
        versionValueLabel.Name = "versionValueLabel";
        versionValueLabel.Size = new Size(380, 19);
        versionValueLabel.StateCommon.ShortText.Color1 = Color.Black;
        versionValueLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold);
        versionValueLabel.TabIndex = 153;
        // 
        // licenceLabel
        // 
        licenceLabel.Location = new Point(328, 263);
        licenceLabel.Name = "licenceLabel";
        licenceLabel.Size = new Size(150, 19);
        licenceLabel.StateCommon.ShortText.Color1 = Color.Black;
        licenceLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        licenceLabel.TabIndex = 154;
        licenceLabel.Values.Text = "Licence:";
        // 
        // licenceValueLabel
        // 
        licenceValueLabel.Location = new Point(480, 263);
        licenceValueLabel.Name = "licenceValueLabel";
        licenceValueLabel.Size = new Size(380, 19);
        licenceValueLabel.StateCommon.ShortText.Color1 = Color.Black;
        licenceValueLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold);
        licenceValueLabel.TabIndex = 155;
        // 
        // phoneLabel
        // 
        phoneLabel.Location = new Point(328, 293);
        phoneLabel.Name = "phoneLabel";
        phoneLabel.Size = new Size(150, 19);
        phoneLabel.StateCommon.ShortText.Color1 = Color.Black;
        phoneLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        phoneLabel.TabIndex = 156;
        phoneLabel.Values.Text = "Support phone:";
        // 
        // phoneValueLabel
        // 
        phoneValueLabel.Location = new Point(480, 293);
        phoneValueLabel.Name = "phoneValueLabel";
        phoneValueLabel.Size = new Size(380, 19);
        phoneValueLabel.StateCommon.ShortText.Color1 = Color.Black;
        phoneValueLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold);
        phoneValueLabel.TabIndex = 157;
        // 
        // supportLabel
        // 
        supportLabel.Location = new Point(328, 323);
        supportLabel.Name = "supportLabel";
        supportLabel.Size = new Size(150, 19);
        supportLabel.StateCommon.ShortText.Color1 = Color.Black;
        supportLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f);
        supportLabel.TabIndex = 158;
        supportLabel.Values.Text = "Support:";
        // 
        // supportLink
        // 
        supportLink.Location = new Point(480, 323);
        supportLink.Name = "supportLink";
        supportLink.OverrideFocus.DrawFocus = InheritBool.False;
        supportLink.Size = new Size(380, 19);
        supportLink.StateCommon.DrawFocus = InheritBool.False;
        supportLink.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 8.25f, FontStyle.Bold);
        supportLink.LinkClicked += SupportLinkLinkClicked;
        // 
        // FooterLabel
        // 
        FooterLabel.Location = new Point(278, 536);
        FooterLabel.Name = StringTable.ul(1015278241);
        FooterLabel.Size = new Size(67, 21);
        FooterLabel.StateCommon.ShortText.Color1 = Color.White;
        FooterLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        FooterLabel.TabIndex = 109;
        FooterLabel.Values.Text = TextResources.CopyrightText();
        // 
        // infoIcon
        // 
        infoIcon.BackColor = Color.Transparent;
        infoIcon.Image = ImageResources.HelpIcon();
        infoIcon.Location = new Point(813, 538);
        infoIcon.Margin = new Padding(0);
        infoIcon.Name = StringTable.ul(1015278325);
        infoIcon.Size = new Size(15, 15);
        infoIcon.SizeMode = PictureBoxSizeMode.AutoSize;
        infoIcon.TabIndex = 122;
        infoIcon.TabStop = false;
        // 
        // HelpLink
        // 
        HelpLink.Location = new Point(830, 536);
        HelpLink.Name = StringTable.ul(1015278332);
        HelpLink.OverrideFocus.DrawFocus = InheritBool.False;
        HelpLink.OverrideNotVisited.ShortText.Color1 = Color.White;
        HelpLink.OverridePressed.ShortText.Color1 = Color.White;
        HelpLink.OverrideVisited.ShortText.Color1 = Color.White;
        HelpLink.Size = new Size(36, 20);
        HelpLink.StateCommon.DrawFocus = InheritBool.False;
        HelpLink.StateCommon.ShortText.Color1 = Color.White;
        HelpLink.StateCommon.ShortText.Color2 = Color.White;
        HelpLink.TabIndex = 121;
        HelpLink.Values.Text = TextResources.HelpText();
        HelpLink.LinkClicked += HelpLinkLinkClicked;
        // 
        // HeaderLabel
        // 
        HeaderLabel.BackColor = Color.Transparent;
        HeaderLabel.Font = new Font(StringTable.ul(1015278430), 15f, FontStyle.Bold, GraphicsUnit.Point, (byte)238);
        HeaderLabel.ForeColor = Color.Black;
        HeaderLabel.Location = new Point(645, 25);
        HeaderLabel.Name = StringTable.ul(1015278459);
        HeaderLabel.Size = new Size(185, 32);
        HeaderLabel.TabIndex = 136;
        HeaderLabel.TabStop = true;
        HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // SubtitleLabel
        // 
        SubtitleLabel.BackColor = Color.Transparent;
        SubtitleLabel.Font = new Font(StringTable.ul(1015268514), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
        SubtitleLabel.ForeColor = Color.White;
        SubtitleLabel.Location = new Point(540, 60);
        SubtitleLabel.Name = StringTable.ul(1015278363);
        SubtitleLabel.Size = new Size(360, 17);
        SubtitleLabel.TabIndex = 146;
        SubtitleLabel.TabStop = true;
        SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
        // 
        // InfoPanel
        // 
        AutoScaleMode = AutoScaleMode.None;
        BackgroundImage = ImageResources.PanelBackground();
        Controls.Add(SubtitleLabel);
        Controls.Add(HeaderLabel);
        Controls.Add(titleLabel);
        Controls.Add(infoIcon);
        Controls.Add(HelpLink);
        Controls.Add(FooterLabel);
        Controls.Add(supportLink);
        Controls.Add(supportLabel);
        Controls.Add(phoneValueLabel);
        Controls.Add(phoneLabel);
        Controls.Add(licenceValueLabel);
        Controls.Add(licenceLabel);
        Controls.Add(versionValueLabel);
        Controls.Add(versionLabel);
        Controls.Add(productValueLabel);
        Controls.Add(productLabel);
        Controls.Add(ColumnFourLabel);
        Controls.Add(ColumnThreeLabel);
        Controls.Add(ColumnTwoLabel);
        Controls.Add(ColumnOneLabel);
        DoubleBuffered = true;
        Name = "InfoPanel";
        Size = new Size(900, 567);
        Load += PageLoad;
        MouseClick += PageMouseClick;
        MouseDown += PageMouseDown;
        ((ISupportInitialize)infoIcon).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
