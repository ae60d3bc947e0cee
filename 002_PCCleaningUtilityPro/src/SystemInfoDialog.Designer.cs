partial class SystemInfoDialog
{
	private void InitializeComponent()
	{
		//Instancias de los Controles
		this.label = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.driveSizeLabel = new System.Windows.Forms.Label();
		this.driveCaptionLabel = new System.Windows.Forms.Label();
		this.l_SystemInfo = new System.Windows.Forms.Label();
		this.pictureBox_DiskUsage = new System.Windows.Forms.PictureBox();
		this.button_exit = new System.Windows.Forms.Button();
		this.button_Clean = new ActionButton4();
		this.tblPanel_PercentageCompletion = new TransparentTablePanel();
		this.l_PercentageCompletion1 = new System.Windows.Forms.Label();
		this.tblPanel_TimeRemaining = new TransparentTablePanel();
		this.l_TimeRemaining2 = new System.Windows.Forms.Label();
		this.tblPanel_MDays = new TransparentTablePanel();
		this.l_MDays2 = new System.Windows.Forms.Label();
		this.tblPanel_WDays = new TransparentTablePanel();
		this.l_WDays2 = new System.Windows.Forms.Label();
		this.tblPanel_HH = new TransparentTablePanel();
		this.l_HH2 = new System.Windows.Forms.Label();
		this.kryptonWrapLabel_CleanLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonWrapLabel_Header = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.panelPicbox = new TransparentTablePanel();
		this.pictureBox_Loading = new System.Windows.Forms.PictureBox();
		this.panelLabel = new FlowPanel();
		this.modelLabel = new System.Windows.Forms.Label();
		this.osLabel = new System.Windows.Forms.Label();
		this.panelMessage = new FlowPanel();
		this.tblPanelMessage = new TransparentTablePanel();
		this.kryptonWrapLabel_Message = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.kryptonWrapLabel_UpdateInformation = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.tblPanelProductInformation4 = new TransparentTablePanel();
		this.panelTitles = new TransparentTablePanel();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_DiskUsage)).BeginInit();
		this.tblPanel_PercentageCompletion.SuspendLayout();
		this.tblPanel_TimeRemaining.SuspendLayout();
		this.tblPanel_MDays.SuspendLayout();
		this.tblPanel_WDays.SuspendLayout();
		this.tblPanel_HH.SuspendLayout();
		this.panelPicbox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_Loading)).BeginInit();
		this.panelLabel.SuspendLayout();
		this.panelMessage.SuspendLayout();
		this.tblPanelMessage.SuspendLayout();
		this.tblPanelProductInformation4.SuspendLayout();
		this.panelTitles.SuspendLayout();
		this.SuspendLayout();
		//====================================
		// Design Controles
		//====================================
		// Label label
		//====================================
		this.label.AutoEllipsis = true;
		this.label.AutoSize = false;
		this.label.Font = new System.Drawing.Font("Segoe UI",  16F, System.Drawing.FontStyle.Bold);
		this.label.ForeColor = System.Drawing.Color.Black;
		this.label.Location = new System.Drawing.Point( 0,  31);
		this.label.Name = StringTable.ul(1015281403);
		this.label.Size = new System.Drawing.Size(750, 36);
		this.label.StateCommon.Font = new System.Drawing.Font("Segoe UI",  16F, System.Drawing.FontStyle.Bold);
		this.label.StateCommon.TextColor = System.Drawing.Color.Black;
		this.label.Text = StringTable.ul(1015261265);
		this.label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//====================================
		// Label driveSizeLabel
		//====================================
		this.driveSizeLabel.AutoSize = true;
		this.driveSizeLabel.BackColor = System.Drawing.Color.Transparent;
		this.driveSizeLabel.Font = new System.Drawing.Font("Segoe UI",  10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.driveSizeLabel.Location = new System.Drawing.Point( 633,  223);
		this.driveSizeLabel.Name = StringTable.ul(1015259643);
		this.driveSizeLabel.Size = new System.Drawing.Size(55, 19);
		this.driveSizeLabel.TabIndex = 178;
		this.driveSizeLabel.Text = StringTable.ul(1015259625);
		//====================================
		// Label driveCaptionLabel
		//====================================
		this.driveCaptionLabel.AutoSize = true;
		this.driveCaptionLabel.BackColor = System.Drawing.Color.Transparent;
		this.driveCaptionLabel.Font = new System.Drawing.Font("Segoe UI",  10F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.driveCaptionLabel.ForeColor = System.Drawing.Color.Gray;
		this.driveCaptionLabel.Location = new System.Drawing.Point( 633,  242);
		this.driveCaptionLabel.Name = StringTable.ul(1015259439);
		this.driveCaptionLabel.Size = new System.Drawing.Size(102, 19);
		this.driveCaptionLabel.TabIndex = 183;
		this.driveCaptionLabel.Text = StringTable.ul(1015259585);
		//====================================
		// Label l_SystemInfo
		//====================================
		this.l_SystemInfo.BackColor = System.Drawing.Color.Transparent;
		this.l_SystemInfo.Font = new System.Drawing.Font("Segoe UI",  11F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.l_SystemInfo.Location = new System.Drawing.Point( 262,  142);
		this.l_SystemInfo.Name = StringTable.ul(1015259324);
		this.l_SystemInfo.Size = new System.Drawing.Size(227, 20);
		this.l_SystemInfo.TabIndex = 189;
		this.l_SystemInfo.Text = StringTable.ul(1015259479);
		this.l_SystemInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//====================================
		// PictureBox pictureBox_DiskUsage
		//====================================
		this.pictureBox_DiskUsage.BackColor = System.Drawing.Color.Transparent;
		this.pictureBox_DiskUsage.Image = ImageResources.GetDiskUsageBar();
		this.pictureBox_DiskUsage.Location = new System.Drawing.Point( 31,  223);
		this.pictureBox_DiskUsage.Margin = new System.Windows.Forms.Padding(0);
		this.pictureBox_DiskUsage.Name = StringTable.ul(1015259540);
		this.pictureBox_DiskUsage.Size = new System.Drawing.Size(600, 25);
		this.pictureBox_DiskUsage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox_DiskUsage.TabIndex = 207;
		this.pictureBox_DiskUsage.TabStop = false;
		//====================================
		// Button button_exit
		//====================================
		this.button_exit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_exit.FlatAppearance.BorderSize = 0;
		this.button_exit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_exit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button_exit.Font = new System.Drawing.Font("Segoe UI",  10F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.button_exit.ForeColor = System.Drawing.Color.White;
		this.button_exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.button_exit.Location = new System.Drawing.Point(  140,  393);
		this.button_exit.Name = StringTable.ul(1015264992);
		this.button_exit.Size = new System.Drawing.Size(220, 40);
		this.button_exit.TabIndex = 404;
		this.button_exit.Text = StringTable.ul(1015264937);
		this.button_exit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
		this.button_exit.UseVisualStyleBackColor = false;
		this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
		//====================================
		// ActionButton4 button_Clean
		//====================================
		this.button_Clean.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_Clean.SetBorderColor(System.Drawing.Color.LightGray);
		this.button_Clean.SetHoverColor(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62))))));
		this.button_Clean.SetPressedColor(System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62))))));
		this.button_Clean.SetBorderRadius(0);
		this.button_Clean.SetBorderSize(0);
		this.button_Clean.FlatAppearance.BorderSize = 0;
		this.button_Clean.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_Clean.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(79)))), ((int)(((byte)(173)))), ((int)(((byte)(62)))));
		this.button_Clean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button_Clean.Font = new System.Drawing.Font("Segoe UI",  12F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.button_Clean.ForeColor = System.Drawing.Color.White;
		this.button_Clean.Image = ImageResources.GetCleanImage();
		this.button_Clean.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.button_Clean.SetUseGradient(false);
		this.button_Clean.Location = new System.Drawing.Point(  383,  393);
		this.button_Clean.Name = StringTable.ul(1015260096);
		this.button_Clean.Size = new System.Drawing.Size(220, 40);
		this.button_Clean.TabIndex = 403;
		this.button_Clean.Text = StringTable.ul(1015260382);
		this.button_Clean.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.button_Clean.SetTextColor(System.Drawing.Color.White);
		this.button_Clean.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
		this.button_Clean.UseVisualStyleBackColor = false;
		this.button_Clean.Click += new System.EventHandler(this.button_Clean_Click);
		//====================================
		// Table TableLayoutPanel tblPanel_PercentageCompletion
		//====================================
		this.tblPanel_PercentageCompletion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tblPanel_PercentageCompletion.BackColor = System.Drawing.Color.Transparent;
		this.tblPanel_PercentageCompletion.ColumnCount = 1;
		this.tblPanel_PercentageCompletion.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_PercentageCompletion.Controls.Add(this.l_PercentageCompletion1,  0,  0);
		this.tblPanel_PercentageCompletion.Location = new System.Drawing.Point( 34,  251);
		this.tblPanel_PercentageCompletion.Name = StringTable.ul(1015262632);
		this.tblPanel_PercentageCompletion.RowCount = 1;
		this.tblPanel_PercentageCompletion.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_PercentageCompletion.Size = new System.Drawing.Size(110, 45);
		this.tblPanel_PercentageCompletion.TabIndex = 215;
		//====================================
		// Label l_PercentageCompletion1
		//====================================
		this.l_PercentageCompletion1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.l_PercentageCompletion1.AutoSize = true;
		this.l_PercentageCompletion1.Location = new System.Drawing.Point( 3,  0);
		this.l_PercentageCompletion1.Name = StringTable.ul(1015258315);
		this.l_PercentageCompletion1.Size = new System.Drawing.Size(104, 13);
		this.l_PercentageCompletion1.TabIndex = 0;
		this.l_PercentageCompletion1.Text = StringTable.ul(1015261773);
		this.l_PercentageCompletion1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//====================================
		// Table TableLayoutPanel tblPanel_TimeRemaining
		//====================================
		this.tblPanel_TimeRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tblPanel_TimeRemaining.BackColor = System.Drawing.Color.Transparent;
		this.tblPanel_TimeRemaining.ColumnCount = 1;
		this.tblPanel_TimeRemaining.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_TimeRemaining.Controls.Add(this.l_TimeRemaining2,  0,  0);
		this.tblPanel_TimeRemaining.Location = new System.Drawing.Point( 394,  252);
		this.tblPanel_TimeRemaining.Name = StringTable.ul(1015261798);
		this.tblPanel_TimeRemaining.RowCount = 1;
		this.tblPanel_TimeRemaining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_TimeRemaining.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,  45F));
		this.tblPanel_TimeRemaining.Size = new System.Drawing.Size(110, 45);
		this.tblPanel_TimeRemaining.TabIndex = 214;
		//====================================
		// Label l_TimeRemaining2
		//====================================
		this.l_TimeRemaining2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.l_TimeRemaining2.AutoSize = true;
		this.l_TimeRemaining2.Location = new System.Drawing.Point( 3,  0);
		this.l_TimeRemaining2.Name = StringTable.ul(1015261707);
		this.l_TimeRemaining2.Size = new System.Drawing.Size(104, 13);
		this.l_TimeRemaining2.TabIndex = 0;
		this.l_TimeRemaining2.Text = StringTable.ul(1015261753);
		this.l_TimeRemaining2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//====================================
		// Table TableLayoutPanel tblPanel_MDays
		//====================================
		this.tblPanel_MDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tblPanel_MDays.BackColor = System.Drawing.Color.Transparent;
		this.tblPanel_MDays.ColumnCount = 1;
		this.tblPanel_MDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_MDays.Controls.Add(this.l_MDays2,  0,  0);
		this.tblPanel_MDays.Location = new System.Drawing.Point( 274,  251);
		this.tblPanel_MDays.Name = StringTable.ul(1015261736);
		this.tblPanel_MDays.RowCount = 1;
		this.tblPanel_MDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_MDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,  45F));
		this.tblPanel_MDays.Size = new System.Drawing.Size(110, 45);
		this.tblPanel_MDays.TabIndex = 213;
		//====================================
		// Label l_MDays2
		//====================================
		this.l_MDays2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.l_MDays2.AutoSize = true;
		this.l_MDays2.Location = new System.Drawing.Point( 3,  0);
		this.l_MDays2.Name = StringTable.ul(1015261901);
		this.l_MDays2.Size = new System.Drawing.Size(104, 13);
		this.l_MDays2.TabIndex = 0;
		this.l_MDays2.Text = StringTable.ul(1015261927);
		this.l_MDays2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//====================================
		// Table TableLayoutPanel tblPanel_WDays
		//====================================
		this.tblPanel_WDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tblPanel_WDays.BackColor = System.Drawing.Color.Transparent;
		this.tblPanel_WDays.ColumnCount = 1;
		this.tblPanel_WDays.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_WDays.Controls.Add(this.l_WDays2,  0,  0);
		this.tblPanel_WDays.Location = new System.Drawing.Point( 154,  252);
		this.tblPanel_WDays.Name = StringTable.ul(1015261850);
		this.tblPanel_WDays.RowCount = 1;
		this.tblPanel_WDays.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_WDays.Size = new System.Drawing.Size(110, 45);
		this.tblPanel_WDays.TabIndex = 212;
		//====================================
		// Label l_WDays2
		//====================================
		this.l_WDays2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.l_WDays2.AutoSize = true;
		this.l_WDays2.Location = new System.Drawing.Point( 3,  0);
		this.l_WDays2.Name = StringTable.ul(1015261887);
		this.l_WDays2.Size = new System.Drawing.Size(104, 13);
		this.l_WDays2.TabIndex = 0;
		this.l_WDays2.Text = StringTable.ul(1015250979);
		this.l_WDays2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//====================================
		// Table TableLayoutPanel tblPanel_HH
		//====================================
		this.tblPanel_HH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.tblPanel_HH.AutoSize = true;
		this.tblPanel_HH.BackColor = System.Drawing.Color.Transparent;
		this.tblPanel_HH.ColumnCount = 1;
		this.tblPanel_HH.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_HH.Controls.Add(this.l_HH2,  0,  0);
		this.tblPanel_HH.Location = new System.Drawing.Point( 514,  252);
		this.tblPanel_HH.Name = StringTable.ul(1015262032);
		this.tblPanel_HH.RowCount = 1;
		this.tblPanel_HH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tblPanel_HH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
		this.tblPanel_HH.Size = new System.Drawing.Size(110, 45);
		this.tblPanel_HH.TabIndex = 211;
		//====================================
		// Label l_HH2
		//====================================
		this.l_HH2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.l_HH2.AutoSize = true;
		this.l_HH2.Location = new System.Drawing.Point( 3,  0);
		this.l_HH2.Name = StringTable.ul(1015262069);
		this.l_HH2.Size = new System.Drawing.Size(104, 13);
		this.l_HH2.TabIndex = 0;
		this.l_HH2.Text = StringTable.ul(1015262063);
		this.l_HH2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		//====================================
		// Label kryptonWrapLabel_CleanLabel
		//====================================
		this.kryptonWrapLabel_CleanLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
		this.kryptonWrapLabel_CleanLabel.AutoEllipsis = true;
		this.kryptonWrapLabel_CleanLabel.Font = new System.Drawing.Font("Segoe UI",  14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_CleanLabel.ForeColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_CleanLabel.Location = new System.Drawing.Point( 0,  0);
		this.kryptonWrapLabel_CleanLabel.Margin = new System.Windows.Forms.Padding(0);
		this.kryptonWrapLabel_CleanLabel.Name = StringTable.ul(1015261288);
		this.kryptonWrapLabel_CleanLabel.Size = new System.Drawing.Size(130, 25);
		this.kryptonWrapLabel_CleanLabel.StateCommon.Font = new System.Drawing.Font("Segoe UI",  14F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_CleanLabel.StateCommon.TextColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_CleanLabel.Text = StringTable.ul(1015260382);
		this.kryptonWrapLabel_CleanLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.kryptonWrapLabel_CleanLabel.Click += new System.EventHandler(this.button_Clean_Click);
		//====================================
		// Label kryptonWrapLabel_Header
		//====================================
		this.kryptonWrapLabel_Header.AutoEllipsis = true;
		this.kryptonWrapLabel_Header.Font = new System.Drawing.Font("Segoe UI",  14F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_Header.ForeColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_Header.Location = new System.Drawing.Point( 130,  0);
		this.kryptonWrapLabel_Header.Margin = new System.Windows.Forms.Padding(0);
		this.kryptonWrapLabel_Header.Name = StringTable.ul(1015261237);
		this.kryptonWrapLabel_Header.Size = new System.Drawing.Size(329, 25);
		this.kryptonWrapLabel_Header.StateCommon.Font = new System.Drawing.Font("Segoe UI",  14F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_Header.StateCommon.TextColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_Header.Text = StringTable.ul(1015261216);
		this.kryptonWrapLabel_Header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		//====================================
		// Table TableLayoutPanel panelPicbox
		//====================================
		this.panelPicbox.BackColor = System.Drawing.Color.Transparent;
		this.panelPicbox.ColumnCount = 2;
		this.panelPicbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.panelPicbox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.panelPicbox.Controls.Add(this.pictureBox_Loading,  1,  0);
		this.panelPicbox.Controls.Add(this.panelLabel,            0,  0);
		this.panelPicbox.Location = new System.Drawing.Point( 270,  163);
		this.panelPicbox.Margin = new System.Windows.Forms.Padding(0);
		this.panelPicbox.Name = StringTable.ul(1015282211);
		this.panelPicbox.RowCount = 1;
		this.panelPicbox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.panelPicbox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute,  48F));
		this.panelPicbox.Size = new System.Drawing.Size(220, 48);
		this.panelPicbox.TabIndex = 197;
		//====================================
		// PictureBox pictureBox_Loading
		//====================================
		this.pictureBox_Loading.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.pictureBox_Loading.BackColor = System.Drawing.Color.Transparent;
		this.pictureBox_Loading.Image = ImageResources.GetSystemImage();
		this.pictureBox_Loading.Location = new System.Drawing.Point( 180,  4);
		this.pictureBox_Loading.Margin = new System.Windows.Forms.Padding(0);
		this.pictureBox_Loading.Name = StringTable.ul(1015259263);
		this.pictureBox_Loading.Size = new System.Drawing.Size(40, 40);
		this.pictureBox_Loading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.pictureBox_Loading.TabIndex = 197;
		this.pictureBox_Loading.TabStop = false;
		//====================================
		// FlowPanel panelLabel
		//====================================
		this.panelLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.panelLabel.AutoSize = true;
		this.panelLabel.BackColor = System.Drawing.Color.Transparent;
		this.panelLabel.Controls.Add(this.modelLabel);
		this.panelLabel.Controls.Add(this.osLabel);
		this.panelLabel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
		this.panelLabel.Location = new System.Drawing.Point( 68,  12);
		this.panelLabel.Margin = new System.Windows.Forms.Padding(0);
		this.panelLabel.Name = StringTable.ul(1015259243);
		this.panelLabel.Size = new System.Drawing.Size(112, 24);
		this.panelLabel.TabIndex = 192;
		//====================================
		// Label modelLabel
		//====================================
		this.modelLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.modelLabel.AutoSize = true;
		this.modelLabel.BackColor = System.Drawing.Color.Transparent;
		this.modelLabel.Font = new System.Drawing.Font("Segoe UI",  7F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.modelLabel.ForeColor = System.Drawing.Color.Gray;
		this.modelLabel.Location = new System.Drawing.Point( 3,  0);
		this.modelLabel.Name = StringTable.ul(1015259161);
		this.modelLabel.Size = new System.Drawing.Size(106, 12);
		this.modelLabel.TabIndex = 190;
		this.modelLabel.Text = StringTable.ul(1015259147);
		//====================================
		// Label osLabel
		//====================================
		this.osLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.osLabel.AutoSize = true;
		this.osLabel.BackColor = System.Drawing.Color.Transparent;
		this.osLabel.Font = new System.Drawing.Font("Segoe UI",  7F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.osLabel.ForeColor = System.Drawing.Color.Gray;
		this.osLabel.Location = new System.Drawing.Point( 3,  12);
		this.osLabel.Name = StringTable.ul(1015259199);
		this.osLabel.Size = new System.Drawing.Size(106, 12);
		this.osLabel.TabIndex = 191;
		this.osLabel.Text = StringTable.ul(1015259344);
		//====================================
		// FlowPanel panelMessage
		//====================================
		this.panelMessage.BackColor = System.Drawing.Color.Transparent;
		this.panelMessage.Controls.Add(this.tblPanelMessage);
		this.panelMessage.Location = new System.Drawing.Point( 0,  300);
		this.panelMessage.Margin = new System.Windows.Forms.Padding(0);
		this.panelMessage.Name = StringTable.ul(1015264914);
		this.panelMessage.Size = new System.Drawing.Size(750, 77);
		this.panelMessage.TabIndex = 193;
		//====================================
		// Table TableLayoutPanel tblPanelMessage
		//====================================
		this.tblPanelMessage.ColumnCount = 1;
		this.tblPanelMessage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tblPanelMessage.Controls.Add(this.kryptonWrapLabel_Message,  0,  0);
		this.tblPanelMessage.Controls.Add(this.kryptonWrapLabel_UpdateInformation,  0,  1);
		this.tblPanelMessage.Location = new System.Drawing.Point( 0,  0);
		this.tblPanelMessage.Margin = new System.Windows.Forms.Padding(0);
		this.tblPanelMessage.Name = StringTable.ul(1015265088);
		this.tblPanelMessage.RowCount = 2;
		this.tblPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tblPanelMessage.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tblPanelMessage.Size = new System.Drawing.Size(750, 90);
		this.tblPanelMessage.TabIndex = 217;
		//====================================
		// Label kryptonWrapLabel_Message
		//====================================
		this.kryptonWrapLabel_Message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom))));
		this.kryptonWrapLabel_Message.AutoEllipsis = true;
		this.kryptonWrapLabel_Message.AutoSize = false;
		this.kryptonWrapLabel_Message.Font = new System.Drawing.Font("Segoe UI",  13F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_Message.ForeColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_Message.Location = new System.Drawing.Point( 0,  0);
		this.kryptonWrapLabel_Message.Margin = new System.Windows.Forms.Padding(0);
		this.kryptonWrapLabel_Message.Name = StringTable.ul(1015261391);
		this.kryptonWrapLabel_Message.Size = new System.Drawing.Size(750, 50);
		this.kryptonWrapLabel_Message.StateCommon.Font = new System.Drawing.Font("Segoe UI",  13F, System.Drawing.FontStyle.Bold,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_Message.StateCommon.TextColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_Message.Text = StringTable.ul(1015265125);
		this.kryptonWrapLabel_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//====================================
		// Label kryptonWrapLabel_UpdateInformation
		//====================================
		this.kryptonWrapLabel_UpdateInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.kryptonWrapLabel_UpdateInformation.AutoEllipsis = true;
		this.kryptonWrapLabel_UpdateInformation.Font = new System.Drawing.Font("Segoe UI",  12F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_UpdateInformation.ForeColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_UpdateInformation.Location = new System.Drawing.Point( 205,  50);
		this.kryptonWrapLabel_UpdateInformation.Margin = new System.Windows.Forms.Padding(0);
		this.kryptonWrapLabel_UpdateInformation.Name = StringTable.ul(1015261348);
		this.kryptonWrapLabel_UpdateInformation.Size = new System.Drawing.Size(340, 21);
		this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new System.Drawing.Font("Segoe UI",  12F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.kryptonWrapLabel_UpdateInformation.StateCommon.TextColor = System.Drawing.Color.Black;
		this.kryptonWrapLabel_UpdateInformation.Text = StringTable.ul(1015261525);
		this.kryptonWrapLabel_UpdateInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		//
		//====================================
		// Aggregate panels
		//====================================
		//
		// tblPanelProductInformation4
		//
		this.tblPanelProductInformation4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom))));
		this.tblPanelProductInformation4.AutoSize = true;
		this.tblPanelProductInformation4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tblPanelProductInformation4.BackColor = System.Drawing.Color.Transparent;
		this.tblPanelProductInformation4.ColumnCount = 2;
		this.tblPanelProductInformation4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tblPanelProductInformation4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tblPanelProductInformation4.Controls.Add(this.kryptonWrapLabel_Header, 1, 0);
		this.tblPanelProductInformation4.Controls.Add(this.kryptonWrapLabel_CleanLabel, 0, 0);
		this.tblPanelProductInformation4.Location = new System.Drawing.Point( 145,  3);
		this.tblPanelProductInformation4.Name = StringTable.ul(1015265244);
		this.tblPanelProductInformation4.RowCount = 1;
		this.tblPanelProductInformation4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tblPanelProductInformation4.Size = new System.Drawing.Size(459,  30);
		this.tblPanelProductInformation4.TabIndex = 406;
		//
		// panelTitles
		//
		this.panelTitles.BackColor = System.Drawing.Color.Transparent;
		this.panelTitles.ColumnCount = 1;
		this.panelTitles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.panelTitles.Controls.Add(this.tblPanelProductInformation4, 0, 0);
		this.panelTitles.Location = new System.Drawing.Point( 0,  73);
		this.panelTitles.Name = StringTable.ul(1015265249);
		this.panelTitles.RowCount = 1;
		this.panelTitles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.panelTitles.Size = new System.Drawing.Size(750,  36);
		this.panelTitles.TabIndex = 407;
		//====================================
		// Form Styles
		//====================================
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.SystemInfoDialogBackground();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(750, 450);
		this.Controls.Add(this.panelTitles);
		this.Controls.Add(this.button_exit);
		this.Controls.Add(this.button_Clean);
		this.Controls.Add(this.tblPanel_PercentageCompletion);
		this.Controls.Add(this.tblPanel_TimeRemaining);
		this.Controls.Add(this.tblPanel_MDays);
		this.Controls.Add(this.tblPanel_WDays);
		this.Controls.Add(this.tblPanel_HH);
		this.Controls.Add(this.pictureBox_DiskUsage);
		this.Controls.Add(this.panelPicbox);
		this.Controls.Add(this.l_SystemInfo);
		this.Controls.Add(this.panelMessage);
		this.Controls.Add(this.driveCaptionLabel);
		this.Controls.Add(this.driveSizeLabel);
		this.Controls.Add(this.label);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Segoe UI",  8.25F, System.Drawing.FontStyle.Regular,  System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Name = StringTable.ul(1015265158);
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = StringTable.ul(1015262008);
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainUIFormPaint);
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MainUIFormMouseClick);
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_DiskUsage)).EndInit();
		this.tblPanel_PercentageCompletion.ResumeLayout(false);
		this.tblPanel_PercentageCompletion.PerformLayout();
		this.tblPanel_TimeRemaining.ResumeLayout(false);
		this.tblPanel_TimeRemaining.PerformLayout();
		this.tblPanel_MDays.ResumeLayout(false);
		this.tblPanel_MDays.PerformLayout();
		this.tblPanel_WDays.ResumeLayout(false);
		this.tblPanel_WDays.PerformLayout();
		this.tblPanel_HH.ResumeLayout(false);
		this.tblPanel_HH.PerformLayout();
		this.panelPicbox.ResumeLayout(false);
		this.panelPicbox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox_Loading)).EndInit();
		this.panelLabel.ResumeLayout(false);
		this.panelLabel.PerformLayout();
		this.panelMessage.ResumeLayout(false);
		this.tblPanelMessage.ResumeLayout(false);
		this.tblPanelMessage.PerformLayout();
		this.tblPanelProductInformation4.ResumeLayout(false);
		this.tblPanelProductInformation4.PerformLayout();
		this.panelTitles.ResumeLayout(false);
		this.panelTitles.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
