using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

public sealed partial class CleanupPanel : UserControl
{
	private void BuildLayout()
	{
		HeadingLabelA = new KryptonWrapLabel();
		HeadingLabelB = new KryptonWrapLabel();
		HeadingLabelC = new KryptonWrapLabel();
		OverallProgressBar = new ProgressBar();
		SummaryLabel = new KryptonLabel();
		HelpLinkLabel = new KryptonLinkLabel();
		FooterLabel = new KryptonLabel();
		CleanWorker = new System.ComponentModel.BackgroundWorker();
		DescriptionLabelC = new KryptonWrapLabel();
		DescriptionLabelD = new KryptonWrapLabel();
		DescriptionLabelE = new KryptonWrapLabel();
		DescriptionLabelF = new KryptonWrapLabel();
		DescriptionLabelG = new KryptonWrapLabel();
		BrandPicture = new PictureBox();
		SizeValueLabel = new Label();
		CountValueLabel = new Label();
		IconPictureA = new PictureBox();
		IconPictureB = new PictureBox();
		IconPictureC = new PictureBox();
		IconPictureD = new PictureBox();
		CaptionLabelA = new Label();
		CaptionLabelB = new Label();
		CaptionLabelC = new Label();
		CaptionLabelD = new Label();
		NoteLabel = new Label();
		WarningIcon = new PictureBox();
		NoticeLabel = new KryptonWrapLabel();
		SupportLabel = new KryptonWrapLabel();
		CategoryTitleLabel = new KryptonWrapLabel();
		FooterTextLabel = new Label();
		ProgressPanelF = new TransparentTablePanel();
		CountLabelB = new KryptonWrapLabel();
		DetailPanelM = new FlowPanel();
		SizeLabelH = new KryptonWrapLabel();
		SizeLabelI = new KryptonWrapLabel();
		FooterIcon = new PictureBox();
		ProgressPanelE = new TransparentTablePanel();
		CountLabelA = new KryptonWrapLabel();
		DetailPanelL = new FlowPanel();
		SizeLabelF = new KryptonWrapLabel();
		SizeLabelG = new KryptonWrapLabel();
		ResultIcon = new PictureBox();
		ProgressPanelD = new TransparentTablePanel();
		RemainingLabel = new KryptonWrapLabel();
		DetailPanelK = new FlowPanel();
		SizeLabelD = new KryptonWrapLabel();
		SizeLabelE = new KryptonWrapLabel();
		StepIcon = new PictureBox();
		ProgressPanelC = new TransparentTablePanel();
		ElapsedLabel = new KryptonWrapLabel();
		DetailPanelI = new FlowPanel();
		SizeLabelA = new KryptonWrapLabel();
		SizeLabelB = new KryptonWrapLabel();
		HeaderIcon = new PictureBox();
		DetailPanelJ = new FlowPanel();
		TimeLabel = new Label();
		SizeLabelC = new KryptonWrapLabel();
		DetailPanelH = new FlowPanel();
		ActionLabelA = new KryptonWrapLabel();
		ActionLabelB = new KryptonWrapLabel();
		ProgressPanelB = new TransparentTablePanel();
		MainTitleLabel = new KryptonWrapLabel();
		LinkHintLabel = new Label();
		SubtitleLabel = new KryptonWrapLabel();
		DetailPanelF = new FlowPanel();
		HintLabelB = new KryptonWrapLabel();
		DetailPanelE = new FlowPanel();
		HintLabelA = new KryptonWrapLabel();
		DetailPanelD = new FlowPanel();
		HeadingLabelD = new KryptonWrapLabel();
		CategoryNameLabelA = new KryptonWrapLabel();
		SummaryPanel = new FlowPanel();
		DetailTitleLabel = new KryptonWrapLabel();
		CategoryNameLabelB = new KryptonWrapLabel();
		DetailPanelC = new FlowPanel();
		HeadingLabelE = new KryptonWrapLabel();
		CategoryNameLabelC = new KryptonWrapLabel();
		DetailPanelB = new FlowPanel();
		DescriptionLabelA = new KryptonWrapLabel();
		DetailPanelA = new FlowPanel();
		DescriptionLabelB = new KryptonWrapLabel();
		CategoryNameLabelD = new KryptonWrapLabel();
		ProgressPanelA = new TransparentTablePanel();
		DetailPanelG = new FlowPanel();
		VersionLabel = new KryptonWrapLabel();
		StatusTextLabel = new KryptonWrapLabel();
		ResultPanelView = new ErrorReportView();
		FontLabel = new ActionButton4();

		((System.ComponentModel.ISupportInitialize)(BrandPicture)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureA)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureB)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureC)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureD)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(WarningIcon)).BeginInit();
		ProgressPanelF.SuspendLayout();
		DetailPanelM.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(FooterIcon)).BeginInit();
		ProgressPanelE.SuspendLayout();
		DetailPanelL.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(ResultIcon)).BeginInit();
		ProgressPanelD.SuspendLayout();
		DetailPanelK.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(StepIcon)).BeginInit();
		ProgressPanelC.SuspendLayout();
		DetailPanelI.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(HeaderIcon)).BeginInit();
		DetailPanelJ.SuspendLayout();
		DetailPanelH.SuspendLayout();
		ProgressPanelB.SuspendLayout();
		DetailPanelF.SuspendLayout();
		DetailPanelE.SuspendLayout();
		DetailPanelD.SuspendLayout();
		SummaryPanel.SuspendLayout();
		DetailPanelC.SuspendLayout();
		DetailPanelB.SuspendLayout();
		DetailPanelA.SuspendLayout();
		ProgressPanelA.SuspendLayout();
		DetailPanelG.SuspendLayout();
		SuspendLayout();
		// 
		// HeadingLabelA
		// 
		HeadingLabelA.AutoEllipsis = true;
		HeadingLabelA.AutoSize = false;
		HeadingLabelA.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelA.ForeColor = Color.Black;
		HeadingLabelA.Location = new Point(473, 100);
		HeadingLabelA.Name = "HeadingLabelA";
		HeadingLabelA.Size = new Size(210, 45);
		HeadingLabelA.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelA.StateCommon.TextColor = Color.Black;
		HeadingLabelA.Text = "10-15% rendszer-erőforrás felszabadítása (memória, háttérfolyamatok, processzor,\r\n" + " stb.)";
		HeadingLabelA.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// HeadingLabelB
		// 
		HeadingLabelB.AutoEllipsis = true;
		HeadingLabelB.AutoSize = false;
		HeadingLabelB.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelB.ForeColor = Color.Black;
		HeadingLabelB.ImageAlign = ContentAlignment.BottomRight;
		HeadingLabelB.Location = new Point(473, 172);
		HeadingLabelB.Name = "HeadingLabelB";
		HeadingLabelB.Size = new Size(210, 45);
		HeadingLabelB.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelB.StateCommon.TextColor = Color.Black;
		HeadingLabelB.Text = "Dynamic Cache Service aktiválása                              ";
		HeadingLabelB.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// HeadingLabelC
		// 
		HeadingLabelC.AutoEllipsis = true;
		HeadingLabelC.AutoSize = false;
		HeadingLabelC.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelC.ForeColor = Color.Black;
		HeadingLabelC.ImageAlign = ContentAlignment.BottomRight;
		HeadingLabelC.Location = new Point(473, 244);
		HeadingLabelC.Name = "HeadingLabelC";
		HeadingLabelC.Size = new Size(210, 45);
		HeadingLabelC.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		HeadingLabelC.StateCommon.TextColor = Color.Black;
		HeadingLabelC.Text = "Dynamikus gyorsítótár                                                    ";
		HeadingLabelC.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// OverallProgressBar
		// 
		OverallProgressBar.Enabled = false;
		OverallProgressBar.Font = new Font("Segoe UI", 9F);
		OverallProgressBar.Location = new Point(244, 447);
		OverallProgressBar.Maximum = 20;
		OverallProgressBar.Name = "OverallProgressBar";
		OverallProgressBar.Size = new Size(631, 10);
		OverallProgressBar.TabIndex = 63;
		// 
		// SummaryLabel
		// 
		SummaryLabel.AutoSize = false;
		SummaryLabel.Location = new Point(244, 460);
		SummaryLabel.Name = "SummaryLabel";
		SummaryLabel.Size = new Size(631, 18);
		SummaryLabel.StateCommon.ShortText.Color1 = Color.Black;
		SummaryLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		SummaryLabel.StateCommon.ShortText.Trim = PaletteTextTrim.Word;
		SummaryLabel.TabIndex = 72;
		SummaryLabel.Values.Text = "Átmeneti fájlok keresése...";
		// 
		// HelpLinkLabel
		// 
		HelpLinkLabel.Location = new Point(830, 536);
		HelpLinkLabel.Name = "HelpLinkLabel";
		HelpLinkLabel.OverrideFocus.DrawFocus = InheritBool.False;
		HelpLinkLabel.OverrideNotVisited.ShortText.Color1 = Color.White;
		HelpLinkLabel.OverridePressed.ShortText.Color1 = Color.White;
		HelpLinkLabel.OverrideVisited.ShortText.Color1 = Color.White;
		HelpLinkLabel.Size = new Size(36, 20);
		HelpLinkLabel.StateCommon.DrawFocus = InheritBool.False;
		HelpLinkLabel.StateCommon.ShortText.Color1 = Color.White;
		HelpLinkLabel.StateCommon.ShortText.Color2 = Color.White;
		HelpLinkLabel.TabIndex = 106;
		HelpLinkLabel.Values.Text = TextResources.HelpText();
		HelpLinkLabel.LinkClicked += OnShowSettingsClick;
		// 
		// FooterLabel
		// 
		FooterLabel.Location = new Point(278, 536);
		FooterLabel.Name = "FooterLabel";
		FooterLabel.Size = new Size(67, 21);
		FooterLabel.StateCommon.ShortText.Color1 = Color.White;
		FooterLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		FooterLabel.TabIndex = 110;
		FooterLabel.Values.Text = TextResources.CopyrightText();
		// 
		// CleanWorker
		// 
		CleanWorker.WorkerSupportsCancellation = true;
		CleanWorker.DoWork += ShowRandomItems;
		// 
		// DescriptionLabelC
		// 
		DescriptionLabelC.AutoEllipsis = true;
		DescriptionLabelC.AutoSize = false;
		DescriptionLabelC.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		DescriptionLabelC.ForeColor = Color.Black;
		DescriptionLabelC.ImageAlign = ContentAlignment.BottomRight;
		DescriptionLabelC.Location = new Point(473, 316);
		DescriptionLabelC.Name = "DescriptionLabelC";
		DescriptionLabelC.Size = new Size(220, 45);
		DescriptionLabelC.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		DescriptionLabelC.StateCommon.TextColor = Color.Black;
		DescriptionLabelC.Text = "Böngészők naplóinak, gyorsítótárainak, laptörténetének és adatbázisainak tisztítása";
		DescriptionLabelC.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DescriptionLabelD
		// 
		DescriptionLabelD.AutoEllipsis = true;
		DescriptionLabelD.AutoSize = false;
		DescriptionLabelD.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelD.ForeColor = Color.Black;
		DescriptionLabelD.Location = new Point(329, 101);
		DescriptionLabelD.Name = "DescriptionLabelD";
		DescriptionLabelD.Size = new Size(125, 42);
		DescriptionLabelD.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelD.StateCommon.TextColor = Color.Black;
		DescriptionLabelD.Text = "Rendszer";
		DescriptionLabelD.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DescriptionLabelE
		// 
		DescriptionLabelE.AutoEllipsis = true;
		DescriptionLabelE.AutoSize = false;
		DescriptionLabelE.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelE.ForeColor = Color.Black;
		DescriptionLabelE.Location = new Point(329, 173);
		DescriptionLabelE.Name = "DescriptionLabelE";
		DescriptionLabelE.Size = new Size(125, 42);
		DescriptionLabelE.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelE.StateCommon.TextColor = Color.Black;
		DescriptionLabelE.Text = "Cache";
		DescriptionLabelE.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DescriptionLabelF
		// 
		DescriptionLabelF.AutoEllipsis = true;
		DescriptionLabelF.AutoSize = false;
		DescriptionLabelF.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelF.ForeColor = Color.Black;
		DescriptionLabelF.Location = new Point(329, 245);
		DescriptionLabelF.Name = "DescriptionLabelF";
		DescriptionLabelF.Size = new Size(125, 42);
		DescriptionLabelF.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelF.StateCommon.TextColor = Color.Black;
		DescriptionLabelF.Text = "Dynamic";
		DescriptionLabelF.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DescriptionLabelG
		// 
		DescriptionLabelG.AutoEllipsis = true;
		DescriptionLabelG.AutoSize = false;
		DescriptionLabelG.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelG.ForeColor = Color.Black;
		DescriptionLabelG.Location = new Point(329, 317);
		DescriptionLabelG.Name = "DescriptionLabelG";
		DescriptionLabelG.Size = new Size(125, 42);
		DescriptionLabelG.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelG.StateCommon.TextColor = Color.Black;
		DescriptionLabelG.Text = "Kéretlen";
		DescriptionLabelG.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// BrandPicture
		// 
		BrandPicture.BackColor = Color.Transparent;
		BrandPicture.Image = ImageResources.HelpIcon();
		BrandPicture.Location = new Point(813, 538);
		BrandPicture.Margin = new Padding(0);
		BrandPicture.Name = "BrandPicture";
		BrandPicture.Size = new Size(15, 15);
		BrandPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		BrandPicture.TabIndex = 132;
		BrandPicture.TabStop = false;
		// 
		// SizeValueLabel
		// 
		SizeValueLabel.BackColor = Color.Transparent;
		SizeValueLabel.Font = new Font("Segoe UI", 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SizeValueLabel.ForeColor = Color.Black;
		SizeValueLabel.Location = new Point(645, 25);
		SizeValueLabel.Name = "SizeValueLabel";
		SizeValueLabel.Size = new Size(185, 32);
		SizeValueLabel.TabIndex = 174;
		SizeValueLabel.TabStop = true;
		SizeValueLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// CountValueLabel
		// 
		CountValueLabel.BackColor = Color.Transparent;
		CountValueLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CountValueLabel.ForeColor = Color.White;
		CountValueLabel.Location = new Point(540, 60);
		CountValueLabel.Name = "CountValueLabel";
		CountValueLabel.Size = new Size(360, 17);
		CountValueLabel.TabIndex = 193;
		CountValueLabel.TabStop = true;
		CountValueLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// IconPictureA
		// 
		IconPictureA.BackColor = Color.Transparent;
		IconPictureA.Image = ImageResources.CleanupIconA();
		IconPictureA.Location = new Point(244, 92);
		IconPictureA.Name = "IconPictureA";
		IconPictureA.Size = new Size(60, 60);
		IconPictureA.SizeMode = PictureBoxSizeMode.StretchImage;
		IconPictureA.TabIndex = 214;
		IconPictureA.TabStop = false;
		// 
		// IconPictureB
		// 
		IconPictureB.BackColor = Color.Transparent;
		IconPictureB.Image = ImageResources.CleanupIconB();
		IconPictureB.Location = new Point(244, 164);
		IconPictureB.Name = "IconPictureB";
		IconPictureB.Size = new Size(60, 60);
		IconPictureB.SizeMode = PictureBoxSizeMode.StretchImage;
		IconPictureB.TabIndex = 235;
		IconPictureB.TabStop = false;
		// 
		// IconPictureC
		// 
		IconPictureC.BackColor = Color.Transparent;
		IconPictureC.Image = ImageResources.CleanupIconC();
		IconPictureC.Location = new Point(244, 236);
		IconPictureC.Name = "IconPictureC";
		IconPictureC.Size = new Size(60, 60);
		IconPictureC.SizeMode = PictureBoxSizeMode.StretchImage;
		IconPictureC.TabIndex = 236;
		IconPictureC.TabStop = false;
		// 
		// IconPictureD
		// 
		IconPictureD.BackColor = Color.Transparent;
		IconPictureD.Image = ImageResources.CleanupIconD();
		IconPictureD.Location = new Point(244, 308);
		IconPictureD.Name = "IconPictureD";
		IconPictureD.Size = new Size(60, 60);
		IconPictureD.SizeMode = PictureBoxSizeMode.StretchImage;
		IconPictureD.TabIndex = 237;
		IconPictureD.TabStop = false;
		// 
		// CaptionLabelA
		// 
		CaptionLabelA.BackColor = Color.FromArgb(236, 236, 236);
		CaptionLabelA.Location = new Point(244, 151);
		CaptionLabelA.Name = "CaptionLabelA";
		CaptionLabelA.Size = new Size(631, 2);
		CaptionLabelA.TabIndex = 238;
		CaptionLabelA.Text = "POLABEL";
		// 
		// CaptionLabelB
		// 
		CaptionLabelB.BackColor = Color.FromArgb(236, 236, 236);
		CaptionLabelB.Location = new Point(244, 223);
		CaptionLabelB.Name = "CaptionLabelB";
		CaptionLabelB.Size = new Size(631, 2);
		CaptionLabelB.TabIndex = 239;
		CaptionLabelB.Text = "POLABEL";
		// 
		// CaptionLabelC
		// 
		CaptionLabelC.BackColor = Color.FromArgb(236, 236, 236);
		CaptionLabelC.Location = new Point(244, 295);
		CaptionLabelC.Name = "CaptionLabelC";
		CaptionLabelC.Size = new Size(631, 2);
		CaptionLabelC.TabIndex = 240;
		CaptionLabelC.Text = "POLABEL";
		// 
		// CaptionLabelD
		// 
		CaptionLabelD.BackColor = Color.FromArgb(236, 236, 236);
		CaptionLabelD.Location = new Point(244, 367);
		CaptionLabelD.Name = "CaptionLabelD";
		CaptionLabelD.Size = new Size(631, 2);
		CaptionLabelD.TabIndex = 241;
		CaptionLabelD.Text = "POLABEL";
		// 
		// NoteLabel
		// 
		NoteLabel.BackColor = Color.FromArgb(236, 236, 236);
		NoteLabel.Location = new Point(244, 439);
		NoteLabel.Name = "NoteLabel";
		NoteLabel.Size = new Size(631, 2);
		NoteLabel.TabIndex = 306;
		NoteLabel.Text = "POLABEL";
		// 
		// WarningIcon
		// 
		WarningIcon.BackColor = Color.Transparent;
		WarningIcon.Image = ImageResources.CleanupWarningIcon();
		WarningIcon.Location = new Point(244, 380);
		WarningIcon.Name = "WarningIcon";
		WarningIcon.Size = new Size(60, 60);
		WarningIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		WarningIcon.TabIndex = 307;
		WarningIcon.TabStop = false;
		// 
		// NoticeLabel
		// 
		NoticeLabel.AutoEllipsis = true;
		NoticeLabel.AutoSize = false;
		NoticeLabel.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		NoticeLabel.ForeColor = Color.Black;
		NoticeLabel.Location = new Point(329, 389);
		NoticeLabel.Name = "NoticeLabel";
		NoticeLabel.Size = new Size(125, 42);
		NoticeLabel.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		NoticeLabel.StateCommon.TextColor = Color.Black;
		NoticeLabel.Text = "Egyéb szolgáltatások";
		NoticeLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// SupportLabel
		// 
		SupportLabel.AutoEllipsis = true;
		SupportLabel.AutoSize = false;
		SupportLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		SupportLabel.ForeColor = Color.Black;
		SupportLabel.ImageAlign = ContentAlignment.BottomRight;
		SupportLabel.Location = new Point(473, 388);
		SupportLabel.Name = "SupportLabel";
		SupportLabel.Size = new Size(220, 45);
		SupportLabel.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		SupportLabel.StateCommon.TextColor = Color.Black;
		SupportLabel.Text = "Mentett böngészőjelszavak, OSD, Névjegyzék";
		SupportLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// CategoryTitleLabel
		// 
		CategoryTitleLabel.Anchor = AnchorStyles.Bottom;
		CategoryTitleLabel.AutoEllipsis = true;
		CategoryTitleLabel.AutoSize = false;
		CategoryTitleLabel.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		CategoryTitleLabel.ForeColor = Color.Red;
		CategoryTitleLabel.Location = new Point(327, 468);
		CategoryTitleLabel.Margin = new Padding(0);
		CategoryTitleLabel.Name = "CategoryTitleLabel";
		CategoryTitleLabel.Size = new Size(395, 25);
		CategoryTitleLabel.StateCommon.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		CategoryTitleLabel.StateCommon.TextColor = Color.Red;
		CategoryTitleLabel.Text = "Ellenőrzés folyamBAN, kérem várjon...";
		CategoryTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
		CategoryTitleLabel.Visible = false;
		// 
		// FooterTextLabel
		// 
		FooterTextLabel.AutoEllipsis = true;
		FooterTextLabel.BackColor = Color.Transparent;
		FooterTextLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
		FooterTextLabel.Location = new Point(237, 508);
		FooterTextLabel.Margin = new Padding(0);
		FooterTextLabel.Name = "FooterTextLabel";
		FooterTextLabel.Padding = new Padding(5, 0, 0, 0);
		FooterTextLabel.Size = new Size(485, 15);
		FooterTextLabel.TabIndex = 379;
		FooterTextLabel.Text = "Erősen ajánljuk, hogy elérhető folyamat újraindításáhozogy indítsa újra a számítógépet a helyreállításhoz.";
		FooterTextLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// ProgressPanelF
		// 
		ProgressPanelF.BackColor = Color.Transparent;
		ProgressPanelF.ColumnCount = 1;
		ProgressPanelF.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		ProgressPanelF.Controls.Add(CountLabelB, 0, 1);
		ProgressPanelF.Controls.Add(DetailPanelM, 0, 0);
		ProgressPanelF.Location = new Point(703, 325);
		ProgressPanelF.Margin = new Padding(0);
		ProgressPanelF.Name = "ProgressPanelF";
		ProgressPanelF.RowCount = 2;
		ProgressPanelF.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelF.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelF.Size = new Size(196, 42);
		ProgressPanelF.TabIndex = 366;
		// 
		// CountLabelB
		// 
		CountLabelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CountLabelB.AutoEllipsis = true;
		CountLabelB.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		CountLabelB.ForeColor = Color.DarkGray;
		CountLabelB.ImageAlign = ContentAlignment.BottomRight;
		CountLabelB.Location = new Point(59, 21);
		CountLabelB.Margin = new Padding(0, 0, 25, 0);
		CountLabelB.Name = "CountLabelB";
		CountLabelB.Size = new Size(112, 15);
		CountLabelB.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		CountLabelB.StateCommon.TextColor = Color.DarkGray;
		CountLabelB.Text = "Bontás részletei ⇩";
		CountLabelB.TextAlign = ContentAlignment.MiddleLeft;
		CountLabelB.Click += OnRenewalButtonClick;
		// 
		// DetailPanelM
		// 
		DetailPanelM.BackColor = Color.Transparent;
		DetailPanelM.Controls.Add(SizeLabelH);
		DetailPanelM.Controls.Add(SizeLabelI);
		DetailPanelM.Controls.Add(FooterIcon);
		DetailPanelM.Location = new Point(0, 0);
		DetailPanelM.Margin = new Padding(0);
		DetailPanelM.Name = "DetailPanelM";
		DetailPanelM.Size = new Size(196, 21);
		DetailPanelM.TabIndex = 331;
		// 
		// SizeLabelH
		// 
		SizeLabelH.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelH.ForeColor = Color.Black;
		SizeLabelH.Location = new Point(0, 0);
		SizeLabelH.Margin = new Padding(0);
		SizeLabelH.Name = "SizeLabelH";
		SizeLabelH.Size = new Size(55, 21);
		SizeLabelH.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelH.StateCommon.TextColor = Color.Black;
		SizeLabelH.Text = "Napló";
		SizeLabelH.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// SizeLabelI
		// 
		SizeLabelI.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		SizeLabelI.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelI.ForeColor = Color.Orange;
		SizeLabelI.Location = new Point(55, 3);
		SizeLabelI.Margin = new Padding(0, 3, 0, 0);
		SizeLabelI.Name = "SizeLabelI";
		SizeLabelI.Size = new Size(88, 18);
		SizeLabelI.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelI.StateCommon.TextColor = Color.Orange;
		SizeLabelI.StateNormal.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelI.StateNormal.TextColor = Color.Orange;
		SizeLabelI.Text = "Elérhető ⇩";
		SizeLabelI.TextAlign = ContentAlignment.MiddleRight;
		SizeLabelI.Click += OnRenewalButtonClick;
		// 
		// FooterIcon
		// 
		FooterIcon.BackColor = Color.Transparent;
		FooterIcon.Image = ImageResources.StepWarningIcon();
		FooterIcon.Location = new Point(143, 0);
		FooterIcon.Margin = new Padding(0);
		FooterIcon.Name = "FooterIcon";
		FooterIcon.Size = new Size(20, 20);
		FooterIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		FooterIcon.TabIndex = 352;
		FooterIcon.TabStop = false;
		FooterIcon.Click += OnRenewalButtonClick;
		// 
		// ProgressPanelE
		// 
		ProgressPanelE.BackColor = Color.Transparent;
		ProgressPanelE.ColumnCount = 1;
		ProgressPanelE.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		ProgressPanelE.Controls.Add(CountLabelA, 0, 1);
		ProgressPanelE.Controls.Add(DetailPanelL, 0, 0);
		ProgressPanelE.Location = new Point(703, 253);
		ProgressPanelE.Margin = new Padding(0);
		ProgressPanelE.Name = "ProgressPanelE";
		ProgressPanelE.RowCount = 2;
		ProgressPanelE.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelE.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelE.Size = new Size(196, 42);
		ProgressPanelE.TabIndex = 365;
		// 
		// CountLabelA
		// 
		CountLabelA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CountLabelA.AutoEllipsis = true;
		CountLabelA.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		CountLabelA.ForeColor = Color.DarkGray;
		CountLabelA.ImageAlign = ContentAlignment.BottomRight;
		CountLabelA.Location = new Point(59, 21);
		CountLabelA.Margin = new Padding(0, 0, 25, 0);
		CountLabelA.Name = "CountLabelA";
		CountLabelA.Size = new Size(112, 15);
		CountLabelA.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		CountLabelA.StateCommon.TextColor = Color.DarkGray;
		CountLabelA.Text = "Bontás részletei ⇩";
		CountLabelA.TextAlign = ContentAlignment.MiddleLeft;
		CountLabelA.Click += OnRenewalButtonClick;
		// 
		// DetailPanelL
		// 
		DetailPanelL.BackColor = Color.Transparent;
		DetailPanelL.Controls.Add(SizeLabelF);
		DetailPanelL.Controls.Add(SizeLabelG);
		DetailPanelL.Controls.Add(ResultIcon);
		DetailPanelL.Location = new Point(0, 0);
		DetailPanelL.Margin = new Padding(0);
		DetailPanelL.Name = "DetailPanelL";
		DetailPanelL.Size = new Size(196, 21);
		DetailPanelL.TabIndex = 331;
		// 
		// SizeLabelF
		// 
		SizeLabelF.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelF.ForeColor = Color.Black;
		SizeLabelF.Location = new Point(0, 0);
		SizeLabelF.Margin = new Padding(0);
		SizeLabelF.Name = "SizeLabelF";
		SizeLabelF.Size = new Size(55, 21);
		SizeLabelF.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelF.StateCommon.TextColor = Color.Black;
		SizeLabelF.Text = "Napló";
		SizeLabelF.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// SizeLabelG
		// 
		SizeLabelG.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		SizeLabelG.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelG.ForeColor = Color.Orange;
		SizeLabelG.Location = new Point(55, 3);
		SizeLabelG.Margin = new Padding(0, 3, 0, 0);
		SizeLabelG.Name = "SizeLabelG";
		SizeLabelG.Size = new Size(88, 18);
		SizeLabelG.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelG.StateCommon.TextColor = Color.Orange;
		SizeLabelG.StateNormal.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelG.StateNormal.TextColor = Color.Orange;
		SizeLabelG.Text = "Elérhető ⇩";
		SizeLabelG.TextAlign = ContentAlignment.MiddleRight;
		SizeLabelG.Click += OnRenewalButtonClick;
		// 
		// ResultIcon
		// 
		ResultIcon.BackColor = Color.Transparent;
		ResultIcon.Image = ImageResources.StepWarningIcon();
		ResultIcon.Location = new Point(143, 0);
		ResultIcon.Margin = new Padding(0);
		ResultIcon.Name = "ResultIcon";
		ResultIcon.Size = new Size(20, 20);
		ResultIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		ResultIcon.TabIndex = 352;
		ResultIcon.TabStop = false;
		ResultIcon.Click += OnRenewalButtonClick;
		// 
		// ProgressPanelD
		// 
		ProgressPanelD.BackColor = Color.Transparent;
		ProgressPanelD.ColumnCount = 1;
		ProgressPanelD.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		ProgressPanelD.Controls.Add(RemainingLabel, 0, 1);
		ProgressPanelD.Controls.Add(DetailPanelK, 0, 0);
		ProgressPanelD.Location = new Point(703, 181);
		ProgressPanelD.Margin = new Padding(0);
		ProgressPanelD.Name = "ProgressPanelD";
		ProgressPanelD.RowCount = 2;
		ProgressPanelD.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelD.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelD.Size = new Size(196, 42);
		ProgressPanelD.TabIndex = 364;
		// 
		// RemainingLabel
		// 
		RemainingLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		RemainingLabel.AutoEllipsis = true;
		RemainingLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		RemainingLabel.ForeColor = Color.DarkGray;
		RemainingLabel.ImageAlign = ContentAlignment.BottomRight;
		RemainingLabel.Location = new Point(59, 21);
		RemainingLabel.Margin = new Padding(0, 0, 25, 0);
		RemainingLabel.Name = "RemainingLabel";
		RemainingLabel.Size = new Size(112, 15);
		RemainingLabel.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		RemainingLabel.StateCommon.TextColor = Color.DarkGray;
		RemainingLabel.Text = "Bontás részletei ⇩";
		RemainingLabel.TextAlign = ContentAlignment.MiddleLeft;
		RemainingLabel.Click += OnRenewalButtonClick;
		// 
		// DetailPanelK
		// 
		DetailPanelK.BackColor = Color.Transparent;
		DetailPanelK.Controls.Add(SizeLabelD);
		DetailPanelK.Controls.Add(SizeLabelE);
		DetailPanelK.Controls.Add(StepIcon);
		DetailPanelK.Location = new Point(0, 0);
		DetailPanelK.Margin = new Padding(0);
		DetailPanelK.Name = "DetailPanelK";
		DetailPanelK.Size = new Size(196, 21);
		DetailPanelK.TabIndex = 331;
		// 
		// SizeLabelD
		// 
		SizeLabelD.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelD.ForeColor = Color.Black;
		SizeLabelD.Location = new Point(0, 0);
		SizeLabelD.Margin = new Padding(0);
		SizeLabelD.Name = "SizeLabelD";
		SizeLabelD.Size = new Size(55, 21);
		SizeLabelD.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelD.StateCommon.TextColor = Color.Black;
		SizeLabelD.Text = "Napló";
		SizeLabelD.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// SizeLabelE
		// 
		SizeLabelE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		SizeLabelE.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelE.ForeColor = Color.Orange;
		SizeLabelE.Location = new Point(55, 3);
		SizeLabelE.Margin = new Padding(0, 3, 0, 0);
		SizeLabelE.Name = "SizeLabelE";
		SizeLabelE.Size = new Size(88, 18);
		SizeLabelE.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelE.StateCommon.TextColor = Color.Orange;
		SizeLabelE.StateNormal.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelE.StateNormal.TextColor = Color.Orange;
		SizeLabelE.Text = "Elérhető ⇩";
		SizeLabelE.TextAlign = ContentAlignment.MiddleRight;
		SizeLabelE.Click += OnRenewalButtonClick;
		// 
		// StepIcon
		// 
		StepIcon.BackColor = Color.Transparent;
		StepIcon.Image = ImageResources.StepWarningIcon();
		StepIcon.Location = new Point(143, 0);
		StepIcon.Margin = new Padding(0);
		StepIcon.Name = "StepIcon";
		StepIcon.Size = new Size(20, 20);
		StepIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		StepIcon.TabIndex = 352;
		StepIcon.TabStop = false;
		StepIcon.Click += OnRenewalButtonClick;
		// 
		// ProgressPanelC
		// 
		ProgressPanelC.BackColor = Color.Transparent;
		ProgressPanelC.ColumnCount = 1;
		ProgressPanelC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		ProgressPanelC.Controls.Add(ElapsedLabel, 0, 1);
		ProgressPanelC.Controls.Add(DetailPanelI, 0, 0);
		ProgressPanelC.Location = new Point(704, 109);
		ProgressPanelC.Margin = new Padding(0);
		ProgressPanelC.Name = "ProgressPanelC";
		ProgressPanelC.RowCount = 2;
		ProgressPanelC.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelC.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		ProgressPanelC.Size = new Size(196, 42);
		ProgressPanelC.TabIndex = 363;
		// 
		// ElapsedLabel
		// 
		ElapsedLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		ElapsedLabel.AutoEllipsis = true;
		ElapsedLabel.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		ElapsedLabel.ForeColor = Color.DarkGray;
		ElapsedLabel.ImageAlign = ContentAlignment.BottomRight;
		ElapsedLabel.Location = new Point(59, 21);
		ElapsedLabel.Margin = new Padding(0, 0, 25, 0);
		ElapsedLabel.Name = "ElapsedLabel";
		ElapsedLabel.Size = new Size(112, 15);
		ElapsedLabel.StateCommon.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
		ElapsedLabel.StateCommon.TextColor = Color.DarkGray;
		ElapsedLabel.Text = "Bontás részletei ⇩";
		ElapsedLabel.TextAlign = ContentAlignment.MiddleLeft;
		ElapsedLabel.Click += OnRenewalButtonClick;
		// 
		// DetailPanelI
		// 
		DetailPanelI.BackColor = Color.Transparent;
		DetailPanelI.Controls.Add(SizeLabelA);
		DetailPanelI.Controls.Add(SizeLabelB);
		DetailPanelI.Controls.Add(HeaderIcon);
		DetailPanelI.Location = new Point(0, 0);
		DetailPanelI.Margin = new Padding(0);
		DetailPanelI.Name = "DetailPanelI";
		DetailPanelI.Size = new Size(196, 21);
		DetailPanelI.TabIndex = 331;
		// 
		// SizeLabelA
		// 
		SizeLabelA.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelA.ForeColor = Color.Black;
		SizeLabelA.Location = new Point(0, 0);
		SizeLabelA.Margin = new Padding(0);
		SizeLabelA.Name = "SizeLabelA";
		SizeLabelA.Size = new Size(55, 21);
		SizeLabelA.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelA.StateCommon.TextColor = Color.Black;
		SizeLabelA.Text = "Napló";
		SizeLabelA.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// SizeLabelB
		// 
		SizeLabelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		SizeLabelB.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelB.ForeColor = Color.Orange;
		SizeLabelB.Location = new Point(55, 3);
		SizeLabelB.Margin = new Padding(0, 3, 0, 0);
		SizeLabelB.Name = "SizeLabelB";
		SizeLabelB.Size = new Size(88, 18);
		SizeLabelB.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelB.StateCommon.TextColor = Color.Orange;
		SizeLabelB.StateNormal.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		SizeLabelB.StateNormal.TextColor = Color.Orange;
		SizeLabelB.Text = "Elérhető ⇩";
		SizeLabelB.TextAlign = ContentAlignment.MiddleRight;
		SizeLabelB.Click += OnRenewalButtonClick;
		// 
		// HeaderIcon
		// 
		HeaderIcon.BackColor = Color.Transparent;
		HeaderIcon.Image = ImageResources.StepWarningIcon();
		HeaderIcon.Location = new Point(143, 0);
		HeaderIcon.Margin = new Padding(0);
		HeaderIcon.Name = "HeaderIcon";
		HeaderIcon.Size = new Size(20, 20);
		HeaderIcon.SizeMode = PictureBoxSizeMode.StretchImage;
		HeaderIcon.TabIndex = 352;
		HeaderIcon.TabStop = false;
		HeaderIcon.Click += OnRenewalButtonClick;
		// 
		// DetailPanelJ
		// 
		DetailPanelJ.BackColor = Color.White;
		DetailPanelJ.Controls.Add(TimeLabel);
		DetailPanelJ.Controls.Add(SizeLabelC);
		DetailPanelJ.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelJ.Location = new Point(704, 412);
		DetailPanelJ.Margin = new Padding(0);
		DetailPanelJ.Name = "DetailPanelJ";
		DetailPanelJ.Size = new Size(145, 25);
		DetailPanelJ.TabIndex = 332;
		// 
		// TimeLabel
		// 
		TimeLabel.Anchor = AnchorStyles.Right;
		TimeLabel.AutoEllipsis = true;
		TimeLabel.AutoSize = true;
		TimeLabel.Font = new Font("Segoe UI", 10.25F, FontStyle.Bold);
		TimeLabel.ForeColor = Color.Orange;
		TimeLabel.Location = new Point(57, 3);
		TimeLabel.Margin = new Padding(0, 3, 0, 0);
		TimeLabel.Name = "TimeLabel";
		TimeLabel.Size = new Size(88, 18);
		TimeLabel.TabIndex = 145;
		TimeLabel.Text = "Elérhető ⇩";
		TimeLabel.TextAlign = ContentAlignment.MiddleRight;
		// 
		// SizeLabelC
		// 
		SizeLabelC.Anchor = AnchorStyles.Left;
		SizeLabelC.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelC.ForeColor = Color.Black;
		SizeLabelC.Location = new Point(2, 0);
		SizeLabelC.Margin = new Padding(0);
		SizeLabelC.Name = "SizeLabelC";
		SizeLabelC.Size = new Size(55, 21);
		SizeLabelC.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		SizeLabelC.StateCommon.TextColor = Color.Black;
		SizeLabelC.Text = "Napló";
		SizeLabelC.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DetailPanelH
		// 
		DetailPanelH.AutoSize = true;
		DetailPanelH.BackColor = Color.Transparent;
		DetailPanelH.Controls.Add(ActionLabelA);
		DetailPanelH.Controls.Add(ActionLabelB);
		DetailPanelH.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelH.Location = new Point(704, 391);
		DetailPanelH.Margin = new Padding(0);
		DetailPanelH.Name = "DetailPanelH";
		DetailPanelH.Size = new Size(144, 21);
		DetailPanelH.TabIndex = 320;
		// 
		// ActionLabelA
		// 
		ActionLabelA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		ActionLabelA.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		ActionLabelA.ForeColor = Color.DodgerBlue;
		ActionLabelA.Location = new Point(126, 0);
		ActionLabelA.Margin = new Padding(0, 0, 2, 0);
		ActionLabelA.Name = "ActionLabelA";
		ActionLabelA.Size = new Size(16, 21);
		ActionLabelA.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		ActionLabelA.StateCommon.TextColor = Color.DodgerBlue;
		ActionLabelA.Text = "✓";
		ActionLabelA.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// ActionLabelB
		// 
		ActionLabelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		ActionLabelB.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		ActionLabelB.ForeColor = Color.Red;
		ActionLabelB.Location = new Point(110, 0);
		ActionLabelB.Margin = new Padding(0);
		ActionLabelB.Name = "ActionLabelB";
		ActionLabelB.Size = new Size(16, 21);
		ActionLabelB.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		ActionLabelB.StateCommon.TextColor = Color.Red;
		ActionLabelB.Text = "✓";
		ActionLabelB.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// ProgressPanelB
		// 
		ProgressPanelB.BackColor = Color.Transparent;
		ProgressPanelB.ColumnCount = 3;
		ProgressPanelB.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
		ProgressPanelB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
		ProgressPanelB.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
		ProgressPanelB.Controls.Add(MainTitleLabel, 1, 1);
		ProgressPanelB.Controls.Add(LinkHintLabel, 0, 1);
		ProgressPanelB.Controls.Add(SubtitleLabel, 2, 1);
		ProgressPanelB.Location = new Point(237, 459);
		ProgressPanelB.Margin = new Padding(0);
		ProgressPanelB.Name = "ProgressPanelB";
		ProgressPanelB.RowCount = 2;
		ProgressPanelB.RowStyles.Add(new RowStyle(SizeType.Percent, 17.30769F));
		ProgressPanelB.RowStyles.Add(new RowStyle(SizeType.Percent, 82.69231F));
		ProgressPanelB.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
		ProgressPanelB.Size = new Size(485, 52);
		ProgressPanelB.TabIndex = 297;
		// 
		// MainTitleLabel
		// 
		MainTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		MainTitleLabel.AutoSize = false;
		MainTitleLabel.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
		MainTitleLabel.ForeColor = Color.Black;
		MainTitleLabel.Location = new Point(90, 8);
		MainTitleLabel.Margin = new Padding(0);
		MainTitleLabel.Name = "MainTitleLabel";
		MainTitleLabel.Padding = new Padding(0, 15, 0, 0);
		MainTitleLabel.Size = new Size(264, 44);
		MainTitleLabel.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
		MainTitleLabel.StateCommon.TextColor = Color.Black;
		MainTitleLabel.Text = "Törölje az ideiglenes fájlokat és a szemetest";
		MainTitleLabel.TextAlign = ContentAlignment.TopRight;
		// 
		// LinkHintLabel
		// 
		LinkHintLabel.Anchor = AnchorStyles.Right;
		LinkHintLabel.AutoEllipsis = true;
		LinkHintLabel.AutoSize = true;
		LinkHintLabel.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
		LinkHintLabel.Location = new Point(3, 29);
		LinkHintLabel.Margin = new Padding(0, 15, 0, 0);
		LinkHintLabel.Name = "LinkHintLabel";
		LinkHintLabel.Size = new Size(87, 17);
		LinkHintLabel.TabIndex = 144;
		LinkHintLabel.Text = "Töröljön mindent ⇩";
		LinkHintLabel.TextAlign = ContentAlignment.MiddleCenter;
		LinkHintLabel.Click += OnShowResultsClick;
		// 
		// SubtitleLabel
		// 
		SubtitleLabel.AutoEllipsis = true;
		SubtitleLabel.AutoSize = false;
		SubtitleLabel.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SubtitleLabel.ForeColor = Color.Red;
		SubtitleLabel.Location = new Point(354, 8);
		SubtitleLabel.Margin = new Padding(0);
		SubtitleLabel.Name = "SubtitleLabel";
		SubtitleLabel.Padding = new Padding(0, 15, 0, 0);
		SubtitleLabel.Size = new Size(104, 41);
		SubtitleLabel.StateCommon.Font = new Font("Segoe UI", 13F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		SubtitleLabel.StateCommon.TextColor = Color.Red;
		SubtitleLabel.Text = "ESET Nyissa meg";
		SubtitleLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// DetailPanelF
		// 
		DetailPanelF.AutoSize = true;
		DetailPanelF.BackColor = Color.Transparent;
		DetailPanelF.Controls.Add(HintLabelB);
		DetailPanelF.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelF.Location = new Point(704, 265);
		DetailPanelF.Margin = new Padding(0);
		DetailPanelF.Name = "DetailPanelF";
		DetailPanelF.Size = new Size(144, 25);
		DetailPanelF.TabIndex = 284;
		// 
		// HintLabelB
		// 
		HintLabelB.Anchor = AnchorStyles.Top;
		HintLabelB.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		HintLabelB.ForeColor = Color.Gray;
		HintLabelB.Location = new Point(124, 0);
		HintLabelB.Margin = new Padding(0);
		HintLabelB.Name = "HintLabelB";
		HintLabelB.Size = new Size(20, 25);
		HintLabelB.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		HintLabelB.StateCommon.TextColor = Color.Gray;
		HintLabelB.Text = "✓";
		HintLabelB.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// DetailPanelE
		// 
		DetailPanelE.AutoSize = true;
		DetailPanelE.BackColor = Color.Transparent;
		DetailPanelE.Controls.Add(HintLabelA);
		DetailPanelE.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelE.Location = new Point(704, 193);
		DetailPanelE.Margin = new Padding(0);
		DetailPanelE.Name = "DetailPanelE";
		DetailPanelE.Size = new Size(144, 25);
		DetailPanelE.TabIndex = 283;
		// 
		// HintLabelA
		// 
		HintLabelA.Anchor = AnchorStyles.Top;
		HintLabelA.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		HintLabelA.ForeColor = Color.DimGray;
		HintLabelA.Location = new Point(124, 0);
		HintLabelA.Margin = new Padding(0);
		HintLabelA.Name = "HintLabelA";
		HintLabelA.Size = new Size(20, 25);
		HintLabelA.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		HintLabelA.StateCommon.TextColor = Color.DimGray;
		HintLabelA.Text = "✓";
		HintLabelA.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// DetailPanelD
		// 
		DetailPanelD.AutoSize = true;
		DetailPanelD.BackColor = Color.Transparent;
		DetailPanelD.Controls.Add(HeadingLabelD);
		DetailPanelD.Controls.Add(CategoryNameLabelA);
		DetailPanelD.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelD.Location = new Point(704, 112);
		DetailPanelD.Margin = new Padding(0);
		DetailPanelD.Name = "DetailPanelD";
		DetailPanelD.Size = new Size(144, 21);
		DetailPanelD.TabIndex = 282;
		// 
		// HeadingLabelD
		// 
		HeadingLabelD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		HeadingLabelD.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		HeadingLabelD.ForeColor = Color.Red;
		HeadingLabelD.Location = new Point(126, 0);
		HeadingLabelD.Margin = new Padding(0, 0, 2, 0);
		HeadingLabelD.Name = "HeadingLabelD";
		HeadingLabelD.Size = new Size(16, 21);
		HeadingLabelD.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		HeadingLabelD.StateCommon.TextColor = Color.Red;
		HeadingLabelD.Text = "✓";
		HeadingLabelD.TextAlign = ContentAlignment.MiddleCenter;
		HeadingLabelD.TextChanged += OnRegistryCountChanged;
		// 
		// CategoryNameLabelA
		// 
		CategoryNameLabelA.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CategoryNameLabelA.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelA.ForeColor = Color.Black;
		CategoryNameLabelA.Location = new Point(110, 0);
		CategoryNameLabelA.Margin = new Padding(0);
		CategoryNameLabelA.Name = "CategoryNameLabelA";
		CategoryNameLabelA.Size = new Size(16, 21);
		CategoryNameLabelA.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelA.StateCommon.TextColor = Color.Black;
		CategoryNameLabelA.Text = "✓";
		CategoryNameLabelA.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// SummaryPanel
		// 
		SummaryPanel.AutoSize = true;
		SummaryPanel.BackColor = Color.Transparent;
		SummaryPanel.Controls.Add(DetailTitleLabel);
		SummaryPanel.Controls.Add(CategoryNameLabelB);
		SummaryPanel.FlowDirection = FlowDirection.RightToLeft;
		SummaryPanel.Location = new Point(704, 172);
		SummaryPanel.Margin = new Padding(0);
		SummaryPanel.Name = "SummaryPanel";
		SummaryPanel.Size = new Size(144, 21);
		SummaryPanel.TabIndex = 282;
		// 
		// DetailTitleLabel
		// 
		DetailTitleLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		DetailTitleLabel.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DetailTitleLabel.ForeColor = Color.DodgerBlue;
		DetailTitleLabel.Location = new Point(126, 0);
		DetailTitleLabel.Margin = new Padding(0, 0, 2, 0);
		DetailTitleLabel.Name = "DetailTitleLabel";
		DetailTitleLabel.Size = new Size(16, 21);
		DetailTitleLabel.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DetailTitleLabel.StateCommon.TextColor = Color.DodgerBlue;
		DetailTitleLabel.Text = "✓";
		DetailTitleLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// CategoryNameLabelB
		// 
		CategoryNameLabelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CategoryNameLabelB.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelB.ForeColor = Color.Black;
		CategoryNameLabelB.Location = new Point(110, 0);
		CategoryNameLabelB.Margin = new Padding(0);
		CategoryNameLabelB.Name = "CategoryNameLabelB";
		CategoryNameLabelB.Size = new Size(16, 21);
		CategoryNameLabelB.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelB.StateCommon.TextColor = Color.Black;
		CategoryNameLabelB.Text = "✓";
		CategoryNameLabelB.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// DetailPanelC
		// 
		DetailPanelC.AutoSize = true;
		DetailPanelC.BackColor = Color.Transparent;
		DetailPanelC.Controls.Add(HeadingLabelE);
		DetailPanelC.Controls.Add(CategoryNameLabelC);
		DetailPanelC.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelC.Location = new Point(704, 244);
		DetailPanelC.Margin = new Padding(0);
		DetailPanelC.Name = "DetailPanelC";
		DetailPanelC.Size = new Size(144, 21);
		DetailPanelC.TabIndex = 281;
		// 
		// HeadingLabelE
		// 
		HeadingLabelE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		HeadingLabelE.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		HeadingLabelE.ForeColor = Color.DodgerBlue;
		HeadingLabelE.Location = new Point(126, 0);
		HeadingLabelE.Margin = new Padding(0, 0, 2, 0);
		HeadingLabelE.Name = "HeadingLabelE";
		HeadingLabelE.Size = new Size(16, 21);
		HeadingLabelE.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		HeadingLabelE.StateCommon.TextColor = Color.DodgerBlue;
		HeadingLabelE.Text = "✓";
		HeadingLabelE.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// CategoryNameLabelC
		// 
		CategoryNameLabelC.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CategoryNameLabelC.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelC.ForeColor = Color.Red;
		CategoryNameLabelC.Location = new Point(110, 0);
		CategoryNameLabelC.Margin = new Padding(0);
		CategoryNameLabelC.Name = "CategoryNameLabelC";
		CategoryNameLabelC.Size = new Size(16, 21);
		CategoryNameLabelC.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelC.StateCommon.TextColor = Color.Red;
		CategoryNameLabelC.Text = "✓";
		CategoryNameLabelC.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// DetailPanelB
		// 
		DetailPanelB.AutoSize = true;
		DetailPanelB.BackColor = Color.Transparent;
		DetailPanelB.Controls.Add(DescriptionLabelA);
		DetailPanelB.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelB.Location = new Point(704, 337);
		DetailPanelB.Margin = new Padding(0);
		DetailPanelB.Name = "DetailPanelB";
		DetailPanelB.Size = new Size(144, 25);
		DetailPanelB.TabIndex = 280;
		// 
		// DescriptionLabelA
		// 
		DescriptionLabelA.Anchor = AnchorStyles.Right;
		DescriptionLabelA.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelA.ForeColor = Color.DimGray;
		DescriptionLabelA.Location = new Point(124, 0);
		DescriptionLabelA.Margin = new Padding(0);
		DescriptionLabelA.Name = "DescriptionLabelA";
		DescriptionLabelA.Size = new Size(20, 25);
		DescriptionLabelA.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelA.StateCommon.TextColor = Color.DimGray;
		DescriptionLabelA.Text = "✓";
		DescriptionLabelA.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// DetailPanelA
		// 
		DetailPanelA.AutoSize = true;
		DetailPanelA.BackColor = Color.Transparent;
		DetailPanelA.Controls.Add(DescriptionLabelB);
		DetailPanelA.Controls.Add(CategoryNameLabelD);
		DetailPanelA.FlowDirection = FlowDirection.RightToLeft;
		DetailPanelA.Location = new Point(704, 316);
		DetailPanelA.Margin = new Padding(0);
		DetailPanelA.Name = "DetailPanelA";
		DetailPanelA.Size = new Size(144, 21);
		DetailPanelA.TabIndex = 279;
		// 
		// DescriptionLabelB
		// 
		DescriptionLabelB.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		DescriptionLabelB.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelB.ForeColor = Color.DodgerBlue;
		DescriptionLabelB.Location = new Point(126, 0);
		DescriptionLabelB.Margin = new Padding(0, 0, 2, 0);
		DescriptionLabelB.Name = "DescriptionLabelB";
		DescriptionLabelB.Size = new Size(16, 21);
		DescriptionLabelB.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		DescriptionLabelB.StateCommon.TextColor = Color.DodgerBlue;
		DescriptionLabelB.Text = "✓";
		DescriptionLabelB.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// CategoryNameLabelD
		// 
		CategoryNameLabelD.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		CategoryNameLabelD.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelD.ForeColor = Color.Red;
		CategoryNameLabelD.Location = new Point(110, 0);
		CategoryNameLabelD.Margin = new Padding(0);
		CategoryNameLabelD.Name = "CategoryNameLabelD";
		CategoryNameLabelD.Size = new Size(16, 21);
		CategoryNameLabelD.StateCommon.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
		CategoryNameLabelD.StateCommon.TextColor = Color.Red;
		CategoryNameLabelD.Text = "✓";
		CategoryNameLabelD.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// ProgressPanelA
		// 
		ProgressPanelA.BackColor = Color.Transparent;
		ProgressPanelA.ColumnCount = 3;
		ProgressPanelA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		ProgressPanelA.ColumnStyles.Add(new ColumnStyle());
		ProgressPanelA.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
		ProgressPanelA.Controls.Add(DetailPanelG, 1, 0);
		ProgressPanelA.Controls.Add(StatusTextLabel, 2, 0);
		ProgressPanelA.Location = new Point(251, 481);
		ProgressPanelA.Margin = new Padding(0);
		ProgressPanelA.Name = "ProgressPanelA";
		ProgressPanelA.RowCount = 1;
		ProgressPanelA.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		ProgressPanelA.Size = new Size(470, 30);
		ProgressPanelA.TabIndex = 296;
		// 
		// DetailPanelG
		// 
		DetailPanelG.Anchor = AnchorStyles.Top;
		DetailPanelG.AutoSize = true;
		DetailPanelG.BackColor = Color.Transparent;
		DetailPanelG.Controls.Add(VersionLabel);
		DetailPanelG.Location = new Point(175, 3);
		DetailPanelG.Name = "DetailPanelG";
		DetailPanelG.Size = new Size(119, 24);
		DetailPanelG.TabIndex = 294;
		// 
		// VersionLabel
		// 
		VersionLabel.Anchor = AnchorStyles.Top;
		VersionLabel.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		VersionLabel.ForeColor = Color.Black;
		VersionLabel.Location = new Point(0, 0);
		VersionLabel.Margin = new Padding(0);
		VersionLabel.Name = "VersionLabel";
		VersionLabel.Size = new Size(119, 25);
		VersionLabel.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		VersionLabel.StateCommon.TextColor = Color.Black;
		VersionLabel.Text = "Tisztítás elindítása";
		VersionLabel.TextAlign = ContentAlignment.MiddleCenter;
		// 
		// StatusTextLabel
		// 
		StatusTextLabel.Anchor = AnchorStyles.Left;
		StatusTextLabel.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		StatusTextLabel.ForeColor = Color.Red;
		StatusTextLabel.Location = new Point(297, 2);
		StatusTextLabel.Margin = new Padding(0);
		StatusTextLabel.Name = "StatusTextLabel";
		StatusTextLabel.Size = new Size(50, 25);
		StatusTextLabel.StateCommon.Font = new Font("Segoe UI", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
		StatusTextLabel.StateCommon.TextColor = Color.Red;
		StatusTextLabel.Text = "219 MB";
		// 
		// ResultPanelView
		// 
		ResultPanelView.BackColor = Color.Transparent;
		ResultPanelView.BackgroundImageLayout = ImageLayout.Stretch;
		ResultPanelView.Location = new Point(240, 80);
		ResultPanelView.Name = "ResultPanelView";
		ResultPanelView.Size = new Size(640, 442);
		ResultPanelView.TabIndex = 143;
		ResultPanelView.Visible = false;
		// 
		// FontLabel
		// 
		FontLabel.BackColor = Color.FromArgb(79, 173, 62);
		FontLabel.BaseBackColor = Color.LightGray;
		FontLabel.ButtonBackColorDown = Color.FromArgb(79, 173, 62);
		FontLabel.ButtonBackColorOver = Color.FromArgb(79, 173, 62);
		FontLabel.ButtonBorderWidth = 0;
		FontLabel.ButtonRadius = 0;
		FontLabel.FlatAppearance.BorderSize = 0;
		FontLabel.FlatAppearance.MouseDownBackColor = Color.FromArgb(211, 79, 173, 62);
		FontLabel.FlatAppearance.MouseOverBackColor = Color.FromArgb(233, 79, 173, 62);
		FontLabel.FlatStyle = FlatStyle.Flat;
		FontLabel.Font = new Font("Segoe UI", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
		FontLabel.ForeColor = Color.White;
		FontLabel.Image = ImageResources.WarningMark();
		FontLabel.ImageAlign = ContentAlignment.TopLeft;
		FontLabel.IncludeBorder = false;
		FontLabel.Location = new Point(724, 480);
		FontLabel.Name = "FontLabel";
		FontLabel.Size = new Size(150, 32);
		FontLabel.TabIndex = 390;
		FontLabel.Text = "Állapotfrissítés";
		FontLabel.TextAlign = ContentAlignment.MiddleRight;
		FontLabel.TextColor = Color.White;
		FontLabel.TextImageRelation = TextImageRelation.TextBeforeImage;
		FontLabel.UseVisualStyleBackColor = false;
		FontLabel.Click += OnCleanupButtonClick;
		// 
		// CleanupPanel
		// 
		AutoScaleMode = AutoScaleMode.None;
		BackgroundImage = ImageResources.PanelBackground();
		Controls.Add(FontLabel);
		Controls.Add(FooterTextLabel);
		Controls.Add(ProgressPanelF);
		Controls.Add(ProgressPanelE);
		Controls.Add(ProgressPanelD);
		Controls.Add(ProgressPanelC);
		Controls.Add(DetailPanelJ);
		Controls.Add(DetailPanelH);
		Controls.Add(SupportLabel);
		Controls.Add(NoticeLabel);
		Controls.Add(WarningIcon);
		Controls.Add(NoteLabel);
		Controls.Add(CategoryTitleLabel);
		Controls.Add(ProgressPanelB);
		Controls.Add(DetailPanelF);
		Controls.Add(DetailPanelE);
		Controls.Add(DetailPanelD);
		Controls.Add(SummaryPanel);
		Controls.Add(DetailPanelC);
		Controls.Add(DetailPanelB);
		Controls.Add(DetailPanelA);
		Controls.Add(CaptionLabelD);
		Controls.Add(CaptionLabelC);
		Controls.Add(CaptionLabelB);
		Controls.Add(CaptionLabelA);
		Controls.Add(IconPictureD);
		Controls.Add(IconPictureC);
		Controls.Add(IconPictureB);
		Controls.Add(IconPictureA);
		Controls.Add(CountValueLabel);
		Controls.Add(SizeValueLabel);
		Controls.Add(DescriptionLabelG);
		Controls.Add(DescriptionLabelF);
		Controls.Add(DescriptionLabelE);
		Controls.Add(DescriptionLabelD);
		Controls.Add(BrandPicture);
		Controls.Add(DescriptionLabelC);
		Controls.Add(FooterLabel);
		Controls.Add(HelpLinkLabel);
		Controls.Add(OverallProgressBar);
		Controls.Add(HeadingLabelC);
		Controls.Add(HeadingLabelB);
		Controls.Add(HeadingLabelA);
		Controls.Add(SummaryLabel);
		Controls.Add(ProgressPanelA);
		Controls.Add(ResultPanelView);
		DoubleBuffered = true;
		Name = "CleanupPanel";
		Size = new Size(900, 567);
		Load += OnPanelLoad;
		MouseClick += OnPanelMouseClick;
		MouseDown += OnPanelMouseDown;
		((System.ComponentModel.ISupportInitialize)(BrandPicture)).EndInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureA)).EndInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureB)).EndInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureC)).EndInit();
		((System.ComponentModel.ISupportInitialize)(IconPictureD)).EndInit();
		((System.ComponentModel.ISupportInitialize)(WarningIcon)).EndInit();
		ProgressPanelF.ResumeLayout(false);
		ProgressPanelF.PerformLayout();
		DetailPanelM.ResumeLayout(false);
		DetailPanelM.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(FooterIcon)).EndInit();
		ProgressPanelE.ResumeLayout(false);
		ProgressPanelE.PerformLayout();
		DetailPanelL.ResumeLayout(false);
		DetailPanelL.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(ResultIcon)).EndInit();
		ProgressPanelD.ResumeLayout(false);
		ProgressPanelD.PerformLayout();
		DetailPanelK.ResumeLayout(false);
		DetailPanelK.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(StepIcon)).EndInit();
		ProgressPanelC.ResumeLayout(false);
		ProgressPanelC.PerformLayout();
		DetailPanelI.ResumeLayout(false);
		DetailPanelI.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(HeaderIcon)).EndInit();
		DetailPanelJ.ResumeLayout(false);
		DetailPanelJ.PerformLayout();
		DetailPanelH.ResumeLayout(false);
		DetailPanelH.PerformLayout();
		ProgressPanelB.ResumeLayout(false);
		ProgressPanelB.PerformLayout();
		DetailPanelF.ResumeLayout(false);
		DetailPanelF.PerformLayout();
		DetailPanelE.ResumeLayout(false);
		DetailPanelE.PerformLayout();
		DetailPanelD.ResumeLayout(false);
		DetailPanelD.PerformLayout();
		SummaryPanel.ResumeLayout(false);
		SummaryPanel.PerformLayout();
		DetailPanelC.ResumeLayout(false);
		DetailPanelC.PerformLayout();
		DetailPanelB.ResumeLayout(false);
		DetailPanelB.PerformLayout();
		DetailPanelA.ResumeLayout(false);
		DetailPanelA.PerformLayout();
		ProgressPanelA.ResumeLayout(false);
		ProgressPanelA.PerformLayout();
		DetailPanelG.ResumeLayout(false);
		DetailPanelG.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
