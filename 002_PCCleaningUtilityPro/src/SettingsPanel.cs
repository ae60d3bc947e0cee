/*
 * Shows an options page with a list of excluded folders and two scan checkboxes, all read from
 * SettingsStore, and writes each edit back to SettingsStore. The constructor builds the controls
 * and then replaces their text with strings from TextResources. On Load, positions and sizes are
 * rescaled by factors from LabelSetup. Mouse, navigation and dialog handlers all reach the host
 * MainForm through _host, so SetMenuController must run before any of them fires. RefreshOptions
 * reloads the list and checkboxes from the store after adds and removals.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using Setup;

   public sealed class SettingsPanel : UserControl
   {
     /// <summary>
     /// Each Remove or Clear All click overwrites these with a new dialog, which is disposed once
     /// it closes.
     /// </summary>
     private ChoiceDialog choiceDialog;
     private ConfirmDialog confirmDialog;

     public SettingsPanel()
     {
       // InitializeComponent must run first, because the text assignments below need the controls
       // it creates.
       InitializeComponent();

       btnClearAll.Text = TextResources.ClearAllButtonText();
       btnRemove.Text = TextResources.RemoveButtonText();
       btnAdd.Text = TextResources.AddButtonText();
       lblIncludeFolders.Text = TextResources.ExclusionsHeaderText();
       zeroOptionLabel.Text = TextResources.ScanOptionsText();
       threeOptionLabel.Text = TextResources.GeneralText();
       twoOptionLabel.Text = TextResources.InformationText();
       oneOptionLabel.Text = TextResources.IgnoreListText();
       footerLabel.Text = TextResources.CopyrightText();
       chkScanRemovable.Text = TextResources.ScanRemovableMediaText();
       chkSkipEmpty.Text    = TextResources.SkipEmptyText();
       websiteLink.Text     = TextResources.HelpText();
       lbloptions.Text      = TextResources.OptionsText();
       btnClearAll.ButtonColor = Color.White;
       btnRemove.ButtonColor = Color.White;
       btnAdd.ButtonColor   = Color.White;

     }

     /// <summary>
     /// Runs the default constructor first, then adds the given labels to this panel's Controls. In
     /// WinForms, adding a control that already has a parent moves it here.
     /// </summary>
     public SettingsPanel(KryptonWrapLabel lblFirst, KryptonWrapLabel lblSecond, KryptonWrapLabel lblThird, KryptonWrapLabel lblFourth, KryptonWrapLabel lblFifth, KryptonWrapLabel lblC, KryptonWrapLabel lblD, KryptonWrapLabel lblE, KryptonWrapLabel lblF, KryptonWrapLabel label1, KryptonWrapLabel label2)
       : this()
     {
       this.Controls.Add(lblFirst);
       this.Controls.Add(lblSecond);
       this.Controls.Add(lblThird);
       this.Controls.Add(lblFourth);
       this.Controls.Add(lblFifth);
       this.Controls.Add(lblD);
       this.Controls.Add(lblE);
       this.Controls.Add(lblF);
       this.Controls.Add(label1);
       this.Controls.Add(label2);
       this.Controls.Add(lblC);

     }
     
    #region ControlPanel


    /// <summary>
    /// Null until SetMenuController is called, and every handler that calls GetMenuController
    /// depends on it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private MainForm _host;


       #region Methods
    private MainForm GetMenuController()
    {
        return _host;
    }
    public void SetMenuController(MainForm host)
    {
        _host = host;
    }    
 
    /// <summary>
    /// Mouse down and click on the panel's empty area are forwarded to the host's title bar
    /// handlers.
    /// </summary>
    private void Panel_MouseDown(object sender, MouseEventArgs e)
    {
        GetMenuController().OnTitleBarMouseDown(e);
    }
      
    private void Panel_MouseClick(object sender, MouseEventArgs e)
    {
      GetMenuController().OnTitleBarMouseUp(e);
    }

    /// <summary>
    /// Setting Checked raises CheckedChanged only when the value changes, and those handlers then
    /// store the same value again.
    /// </summary>
    public void RefreshOptions()
    {
      this.refreshExcludeFiles();
      this.chkSkipEmpty.Checked = SettingsStore.GetSkipEmpty();
      this.chkScanRemovable.Checked = SettingsStore.GetScanRemovableMedia();
      this.zeroOptionLabel.StateCommon.TextColor = Color.White;
      this.oneOptionLabel.StateCommon.TextColor = Color.White;
      this.twoOptionLabel.StateCommon.TextColor = Color.White;
      this.threeOptionLabel.StateCommon.TextColor = Color.White;
    }

   #endregion

    #endregion
    


    /// <summary>
    /// The stored list is one string cut at the store's separator. RemoveEmptyEntries drops blanks,
    /// so an empty string gives an empty list. For example, "A", two separators and then "B" give
    /// two items.
    /// </summary>
    private void refreshExcludeFiles()
    {
      RulesListBox.Items.Clear();
      string exclusionList = SettingsStore.GetExclusionList();
      string[] exclusions = exclusionList.Split(new string[] { SettingsStore.ExclusionSeparator() }, StringSplitOptions.RemoveEmptyEntries);
      foreach (string stringEntry in exclusions)
      {
        KryptonListItem newItem = new KryptonListItem(stringEntry);
        RulesListBox.Items.Add(newItem);
      }
    }
    private void Clicked_AddButton(object sender, EventArgs e)
    {
      // The dialog gets the list box itself. The list is reloaded from the store only when the
      // dialog returns OK.
      NewEntryForm addDialog = new NewEntryForm(this.RulesListBox);
      DialogResult dialogresult = addDialog.ShowDialog();
      addDialog.Dispose();
      if (dialogresult != DialogResult.OK)
        return;
      this.RefreshOptions();
    }

    private void Clicked_RemoveButton(object sender, EventArgs e)
    {
       
      // An empty list exits silently, while a list with no selection shows a notice instead of a
      // question.
      if (RulesListBox.Items.Count == 0) // no items?
      { return; }
      if (RulesListBox.SelectedItems.Count == 0)
      {
        string csMess;
        if (Setup.Mutual.MyCultureInfo() == "ru-RU" || Setup.Mutual.MyCultureInfo() == "uk-UA")
        {
          csMess = TextResources.SelectEntryMessage();
          confirmDialog = new ConfirmDialog(csMess, GetMenuController(), false);
          confirmDialog.ShowDialog();
          confirmDialog.Dispose();
        }
        else
        {
          csMess = TextResources.SelectEntryMessage();
          confirmDialog = new ConfirmDialog(csMess, GetMenuController(), false);
          confirmDialog.ShowDialog();
          confirmDialog.Dispose();
        }
      }
      else
      {

        string question = string.Empty;
        if (Setup.Mutual.MyCultureInfo() == "ru-RU" || Setup.Mutual.MyCultureInfo() == "uk-UA")
        {
          question = TextResources.RemoveEntryQuestion();
        }
        else
        {
          question = TextResources.RemoveEntryQuestion();
        }


        choiceDialog = new ChoiceDialog(question, GetMenuController(), true, false);
        // Any result other than No, including Cancel, removes the entry. It is removed by the
        // selected item's ShortText, so the text shown must match the stored entry.
        if (choiceDialog.ShowDialog() != DialogResult.No)
        {
          SettingsStore.RemoveExclusion((RulesListBox.SelectedItem as KryptonListItem).ShortText);
          this.RefreshOptions();
        }
        choiceDialog.Dispose();
      }

    }



    private void Clicked_ClearAllButton(object sender, EventArgs e)
    {
      if (RulesListBox.Items.Count == 0)
      { return; }

      // The format string combines the question, a line break and a hint into one prompt.
      string question = string.Format(StringTable.Get(1015269007), TextResources.ClearAllQuestion(), Environment.NewLine, TextResources.ClearAllHint());
      choiceDialog = new ChoiceDialog(question, GetMenuController(), true, false);
      if (choiceDialog.ShowDialog() != DialogResult.No)
      {
        SettingsStore.ClearExclusions();
      }
      choiceDialog.Dispose();
      // Runs whether or not the user confirmed, so the list always matches the store. The
      // checkboxes are not reloaded here.
      this.refreshExcludeFiles();
    }
    private void Clicked_ThreeOptionLabel(object sender, MouseEventArgs e)
    {
      GetMenuController().ShowPage(NavigationTarget.Settings);
    }
    private void Clicked_TwoOptionLabel(object sender, MouseEventArgs e)
    {
      GetMenuController().ShowPage(NavigationTarget.Tools);
    }
   
    private void Clicked_ZeroOptionLabel(object sender, MouseEventArgs e)
    {
      GetMenuController().ShowPage(NavigationTarget.Home);
    }

    /// <summary>
    /// Wired to CheckedChanged, so user clicks and programmatic changes both persist at once.
    /// </summary>
    private void Clicked_RulesCheckbox1Check(object sender, EventArgs e)
    {
      SettingsStore.SetScanRemovableMedia(this.chkScanRemovable.Checked);

    }
    private void Clicked_RulesCheckbox2Check(object sender, EventArgs e)
    {
      SettingsStore.SetSkipEmpty(this.chkSkipEmpty.Checked);

    }

    private void Clicked_WebsiteLink(object sender, EventArgs e)
    {
      GetMenuController().PaletteContextMenu.Show(websiteLink);
    }

    private void Panel_Load(object sender, EventArgs e)
    {
      ScaleControls();
    }

    /// <summary>
    /// Scales each control's position and size by the relative factors, truncating to int. For
    /// example, with RelativeX 1.5 the list box at X 254 and width 608 becomes 381 and 912, and 191
    /// times 1.5 becomes 286. Controls whose Name equals one of the eleven looked-up strings keep
    /// their layout.
    /// </summary>
    private void ScaleControls()
    {
      LabelSetup labelSetup = new LabelSetup(this.Size, null);
      float relativeX = labelSetup.RelativeX;
      float relativeY = labelSetup.RelativeY;
      foreach (Control control in this.Controls)
      {
        // These names are compared against each control's Name property, which InitializeComponent
        // sets separately from the field names.
        if (control.Name == StringTable.Get(1015278796) || control.Name == StringTable.Get(1015278843) || control.Name == StringTable.Get(1015278818) || control.Name == StringTable.Get(1015278825) || control.Name == StringTable.Get(1015278736) || control.Name == StringTable.Get(1015278751) || control.Name == StringTable.Get(1015278733) || control.Name == StringTable.Get(1015278754) || control.Name == StringTable.Get(1015278935) || control.Name == StringTable.Get(1015278919) || control.Name == StringTable.Get(1015278970))
        {
          continue;
        }
        control.Location = new Point((int)(relativeX * control.Location.X), (int)(relativeY * control.Location.Y));
        control.Size = new Size((int)(relativeX * control.Size.Width), (int)(relativeY * control.Size.Height));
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
    
    /// <summary>
    /// Creates and places the controls at a 900 by 567 design size. AutoScaleMode is None, so
    /// ScaleControls does all the resizing. Text set here is replaced by the constructor.
    /// </summary>
    void InitializeComponent()
    {
      this.RulesListBox = new KryptonListBox();
      this.lblIncludeFolders = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.zeroOptionLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.threeOptionLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.twoOptionLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.oneOptionLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
      this.footerLabel = new global::ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.chkSkipEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.chkScanRemovable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.picWebsite = new System.Windows.Forms.PictureBox();
      this.websiteLink = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
      this.lbloptions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.btnRemove = new ActionButton2();
      this.btnAdd = new ActionButton2();
      this.btnClearAll = new ActionButton2();
      this.headerLabel = new System.Windows.Forms.Label();
      this.subtitleLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.picWebsite)).BeginInit();
      this.SuspendLayout();
      // 
      // RulesListBox
      // 
      this.RulesListBox.Location = new System.Drawing.Point(254, 191);
      this.RulesListBox.Name = "RulesListBox";

      this.RulesListBox.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
      this.RulesListBox.Size = new System.Drawing.Size(608, 194);
      this.RulesListBox.StateCommon.Border.Draw = InheritBool.False;
      this.RulesListBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
      this.RulesListBox.TabIndex = 0;
      // 
      // lblIncludeFolders
      // 
      this.lblIncludeFolders.AutoEllipsis = true;
      this.lblIncludeFolders.AutoSize = false;
      this.lblIncludeFolders.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblIncludeFolders.ForeColor = System.Drawing.Color.Black;

      this.lblIncludeFolders.Location = new System.Drawing.Point(248, 152);
      this.lblIncludeFolders.Name = "lblIncludeFolders";
      this.lblIncludeFolders.Size = new System.Drawing.Size(615, 34);

      this.lblIncludeFolders.StateCommon.Font = new System.Drawing.Font("Verdana", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.lblIncludeFolders.StateCommon.TextColor = System.Drawing.Color.Black;


      this.lblIncludeFolders.Text = "Exclude folders and their sub-folders";
      this.lblIncludeFolders.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // zeroOptionLabel
      // 
      this.zeroOptionLabel.AutoEllipsis = true;
      this.zeroOptionLabel.AutoSize = false;
      this.zeroOptionLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.zeroOptionLabel.ForeColor = System.Drawing.Color.Black;

      this.zeroOptionLabel.Location = new System.Drawing.Point(249, 125);
      this.zeroOptionLabel.Name = "lblFirst";
      this.zeroOptionLabel.Size = new System.Drawing.Size(154, 25);

      this.zeroOptionLabel.StateCommon.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.zeroOptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;

      this.zeroOptionLabel.Text = "Begin-&Non-Scanning";
      this.zeroOptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.zeroOptionLabel.MouseClick += new MouseEventHandler(this.Clicked_ZeroOptionLabel);
      // 
      // threeOptionLabel
      // 
      this.threeOptionLabel.AutoEllipsis = true;
      this.threeOptionLabel.AutoSize = false;
      this.threeOptionLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.threeOptionLabel.ForeColor = System.Drawing.Color.Black;

      this.threeOptionLabel.Location = new System.Drawing.Point(711, 125);
      this.threeOptionLabel.Name = "lblSecond";
      this.threeOptionLabel.Size = new System.Drawing.Size(154, 25);

      this.threeOptionLabel.StateCommon.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.threeOptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;

      this.threeOptionLabel.Text = "zz_&New_Recover_Backup";
      this.threeOptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.threeOptionLabel.MouseClick += new MouseEventHandler(this.Clicked_ThreeOptionLabel);
      // 
      // twoOptionLabel
      // 
      this.twoOptionLabel.AutoEllipsis = true;
      this.twoOptionLabel.AutoSize = false;
      this.twoOptionLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.twoOptionLabel.ForeColor = System.Drawing.Color.Black;

      this.twoOptionLabel.Location = new System.Drawing.Point(557, 125);
      this.twoOptionLabel.Name = "lblThird";
      this.twoOptionLabel.Size = new System.Drawing.Size(154, 25);

      this.twoOptionLabel.StateCommon.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.twoOptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;

      this.twoOptionLabel.Text = "Memory&_Strings";
      this.twoOptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.twoOptionLabel.MouseClick += new MouseEventHandler(this.Clicked_TwoOptionLabel);
      // 
      // oneOptionLabel
      // 
      this.oneOptionLabel.AutoEllipsis = true;
      this.oneOptionLabel.AutoSize = false;
      this.oneOptionLabel.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.oneOptionLabel.ForeColor = System.Drawing.Color.Black;

      this.oneOptionLabel.Location = new System.Drawing.Point(403, 125);
      this.oneOptionLabel.Name = "lblfourth";
      this.oneOptionLabel.Size = new System.Drawing.Size(154, 25);

      this.oneOptionLabel.StateCommon.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.oneOptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;

      this.oneOptionLabel.Text = "Experienced&Advanced";
      this.oneOptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // footerLabel
      // 
      this.footerLabel.Location = new System.Drawing.Point(278, 536);
      this.footerLabel.Name = "lblExcludeFileTypes";
      this.footerLabel.Size = new System.Drawing.Size(67, 21);

      this.footerLabel.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
      this.footerLabel.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.footerLabel.TabIndex = 109;
      this.footerLabel.Values.Text = TextResources.CopyrightText();
      // 
      // chkScanRemovable
      // 
      this.chkScanRemovable.Checked = true;
      this.chkScanRemovable.CheckState = global::System.Windows.Forms.CheckState.Checked;
      this.chkScanRemovable.Images.CheckedNormal = ImageResources.CheckBoxOn();
      this.chkScanRemovable.Images.CheckedPressed = ImageResources.CheckBoxOn();
      this.chkScanRemovable.Images.CheckedTracking = ImageResources.CheckBoxOn();
      this.chkScanRemovable.Images.UncheckedNormal = ImageResources.CheckBoxOff();
      this.chkScanRemovable.Images.UncheckedPressed = ImageResources.CheckBoxOff();
      this.chkScanRemovable.Images.UncheckedTracking = ImageResources.CheckBoxOff();
      this.chkScanRemovable.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
      this.chkScanRemovable.Location = new System.Drawing.Point(253, 407);
      this.chkScanRemovable.Name = "_checkListPanel_KCBIncludeReadWrite";
      this.chkScanRemovable.Size = new System.Drawing.Size(208, 19);

      this.chkScanRemovable.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
      this.chkScanRemovable.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.chkScanRemovable.TabIndex = 110;
      this.chkScanRemovable.Text = TextResources.ScanRemovableMediaText();
      this.chkScanRemovable.Values.Text = TextResources.ScanRemovableMediaText();
      this.chkScanRemovable.CheckedChanged += new EventHandler(this.Clicked_RulesCheckbox1Check);
      // 
      // chkSkipEmpty
      // 
      this.chkSkipEmpty.Images.CheckedNormal = ImageResources.CheckBoxOn();
      this.chkSkipEmpty.Images.CheckedPressed = ImageResources.CheckBoxOn();
      this.chkSkipEmpty.Images.CheckedTracking = ImageResources.CheckBoxOn();
      this.chkSkipEmpty.Images.UncheckedNormal = ImageResources.CheckBoxOff();
      this.chkSkipEmpty.Images.UncheckedPressed = ImageResources.CheckBoxOff();
      this.chkSkipEmpty.Images.UncheckedTracking = ImageResources.CheckBoxOff();
      this.chkSkipEmpty.LabelStyle = global::ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
      this.chkSkipEmpty.Location = new System.Drawing.Point(253, 433);
      this.chkSkipEmpty.Name = "_CheckListPanel_KCBNoModify";
      this.chkSkipEmpty.Size = new System.Drawing.Size(256, 19);

      this.chkSkipEmpty.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
      this.chkSkipEmpty.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 8.25F);
      this.chkSkipEmpty.TabIndex = 111;
      this.chkSkipEmpty.Text = TextResources.SkipEmptyText();
      this.chkSkipEmpty.Values.Text = TextResources.SkipEmptyText();
      this.chkSkipEmpty.CheckedChanged += new EventHandler(this.Clicked_RulesCheckbox2Check);
      // 
      // picWebsite
      // 
      this.picWebsite.BackColor = System.Drawing.Color.Transparent;
      this.picWebsite.Image = ImageResources.LinkIcon();
      this.picWebsite.Location = new System.Drawing.Point(813, 538);
      this.picWebsite.Margin = new global::System.Windows.Forms.Padding(0);
      this.picWebsite.Name = "picToEmail";
      this.picWebsite.Size = new System.Drawing.Size(15, 15);
      this.picWebsite.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picWebsite.TabIndex = 122;
      this.picWebsite.TabStop = false;
      // 
      // websiteLink
      // 
      this.websiteLink.Location = new System.Drawing.Point(830, 536);
      this.websiteLink.Name = "ellipsisButton";
      this.websiteLink.OverrideFocus.DrawFocus = InheritBool.False;
      this.websiteLink.OverrideNotVisited.ShortText.Color1 = System.Drawing.Color.White;
      this.websiteLink.OverridePressed.ShortText.Color1 = System.Drawing.Color.White;
      this.websiteLink.OverrideVisited.ShortText.Color1 = System.Drawing.Color.White;
      this.websiteLink.Size = new System.Drawing.Size(36, 20);

      this.websiteLink.StateCommon.DrawFocus = InheritBool.False;
      this.websiteLink.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
      this.websiteLink.StateCommon.ShortText.Color2 = System.Drawing.Color.White;
      this.websiteLink.TabIndex = 121;
      this.websiteLink.Values.Text = TextResources.HelpText();
      this.websiteLink.LinkClicked += new EventHandler(this.Clicked_WebsiteLink);
      // 
      // lbloptions
      // 
      this.lbloptions.Location = new System.Drawing.Point(244, 87);
      this.lbloptions.Name = "lbloptions";
      this.lbloptions.Size = new System.Drawing.Size(92, 32);

      this.lbloptions.StateCommon.ShortText.Color1 = System.Drawing.Color.Black;
      this.lbloptions.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.lbloptions.TabIndex = 126;
      this.lbloptions.Values.Text = "Options";
      // 
      // btnRemove
      // 
      this.btnRemove.BackColor = System.Drawing.Color.Transparent;
      this.btnRemove.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnRemove.IsBackgroundImageEnable = false;
      this.btnRemove.Location = new System.Drawing.Point(725, 470);
      this.btnRemove.Name = "btnDeleteBackup";
      this.btnRemove.IsBackgroundImageSelect = false;
      this.btnRemove.Size = new System.Drawing.Size(136, 31);

      this.btnRemove.TabIndex = 125;
      this.btnRemove.ButtonColor = System.Drawing.Color.White;
      this.btnRemove.Click += new EventHandler(this.Clicked_RemoveButton);
      // 
      // btnAdd
      // 
      this.btnAdd.BackColor = System.Drawing.Color.Transparent;
      this.btnAdd.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnAdd.IsBackgroundImageEnable = false;
      this.btnAdd.Location = new System.Drawing.Point(570, 470);
      this.btnAdd.Name = "btnCreateBackup";
      this.btnAdd.IsBackgroundImageSelect = false;
      this.btnAdd.Size = new System.Drawing.Size(136, 31);
      this.btnAdd.TabIndex = 124;
      this.btnAdd.ButtonColor = System.Drawing.Color.White;
      this.btnAdd.Click += new EventHandler(this.Clicked_AddButton);
      // 
      // btnClearAll
      // 
      this.btnClearAll.BackColor = System.Drawing.Color.Transparent;
      this.btnClearAll.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btnClearAll.IsBackgroundImageEnable = false;
      this.btnClearAll.Location = new System.Drawing.Point(256, 470);
      this.btnClearAll.Name = "btnRestore";
      this.btnClearAll.IsBackgroundImageSelect = false;
      this.btnClearAll.Size = new System.Drawing.Size(136, 31);
      this.btnClearAll.TabIndex = 123;
      this.btnClearAll.ButtonColor = System.Drawing.Color.White;
      this.btnClearAll.Click += new EventHandler(this.Clicked_ClearAllButton);
      // 
      // headerLabel
      // 
      this.headerLabel.BackColor = System.Drawing.Color.Transparent;
      this.headerLabel.Font = new System.Drawing.Font("Verdana", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.headerLabel.ForeColor = System.Drawing.Color.Black;
      this.headerLabel.Location = new System.Drawing.Point(645, 25);
      this.headerLabel.Name = "lblRestoretext";
      this.headerLabel.Size = new System.Drawing.Size(185, 32);
      this.headerLabel.TabIndex = 136;
      this.headerLabel.TabStop = true;
      this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // subtitleLabel
      // 
      this.subtitleLabel.BackColor = System.Drawing.Color.Transparent;
      this.subtitleLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.subtitleLabel.ForeColor = System.Drawing.Color.White;
      this.subtitleLabel.Location = new System.Drawing.Point(540, 60);
      this.subtitleLabel.Name = "lblBackuptext";
      this.subtitleLabel.Size = new System.Drawing.Size(360, 17);
      this.subtitleLabel.TabIndex = 142;
      this.subtitleLabel.TabStop = true;
      this.subtitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

      // 
      // SettingsPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

      this.BackgroundImage = ImageResources.PanelBackground();
      this.Controls.Add(this.subtitleLabel);
      this.Controls.Add(this.headerLabel);
      this.Controls.Add(this.lbloptions);
      this.Controls.Add(this.btnRemove);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.btnClearAll);
      this.Controls.Add(this.picWebsite);
      this.Controls.Add(this.websiteLink);
      this.Controls.Add(this.chkSkipEmpty);
      this.Controls.Add(this.chkScanRemovable);
      this.Controls.Add(this.footerLabel);
      this.Controls.Add(this.threeOptionLabel);
      this.Controls.Add(this.twoOptionLabel);
      this.Controls.Add(this.oneOptionLabel);
      this.Controls.Add(this.zeroOptionLabel);
      this.Controls.Add(this.lblIncludeFolders);
      this.Controls.Add(this.RulesListBox);
      this.DoubleBuffered = true;
      this.Name = "settings_control_4";
      this.Size = new System.Drawing.Size(900, 567);
      this.Load += new System.EventHandler(this.Panel_Load);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseClick);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_MouseDown);
      ((System.ComponentModel.ISupportInitialize)(this.picWebsite)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Each item's ShortText holds one exclusion entry exactly as stored, and removal relies on
    /// this.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonListBox RulesListBox;
    private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblIncludeFolders;
    public ComponentFactory.Krypton.Toolkit.KryptonLabel footerLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkScanRemovable;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSkipEmpty;
    public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel zeroOptionLabel;
    public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel threeOptionLabel;
    public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel twoOptionLabel;
    public ComponentFactory.Krypton.Toolkit.KryptonWrapLabel oneOptionLabel;
    private System.Windows.Forms.PictureBox picWebsite;
    public ComponentFactory.Krypton.Toolkit.KryptonLinkLabel websiteLink;
    private ActionButton2 btnClearAll;
    private ActionButton2 btnAdd;
    private ActionButton2 btnRemove;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel lbloptions;
    public System.Windows.Forms.Label headerLabel;
    public System.Windows.Forms.Label subtitleLabel;
    private System.ComponentModel.IContainer components = null;


    }
