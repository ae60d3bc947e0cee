using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Setup;

namespace BRIVOTO
{
    /// <summary>
    /// The startup entries page, the first of the tools pages (Startup, Duplicates, Restore).
    /// </summary>
    public sealed class Startup : UserControl
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        private const string RunKey32 = @"Software\WOW6432Node\Microsoft\Windows\CurrentVersion\Run";

        private MainForm _host;

        public KryptonLabel FooterLabel;
        private PictureBox _helpIcon;
        public KryptonLinkLabel HelpLink;
        public Label HeaderLabel;
        public Label SubtitleLabel;
        private KryptonLabel _headingLabel;
        private TabButton _startupTabButton;
        private TabButton _duplicatesTabButton;
        private TabButton _restoreTabButton;
        private ObjectListView _itemList;
        private OLVColumn _nameColumn;
        private OLVColumn _commandColumn;
        private OLVColumn _locationColumn;
        private ActionButton3 _removeButton;
        private IContainer components = null;

        public Startup()
        {
            InitializeComponent();

            _headingLabel.Text = TextResources.StartupManagerText();
            _startupTabButton.Text = TextResources.StartupManagerText();
            _duplicatesTabButton.Text = TextResources.DuplicateFilesText();
            _restoreTabButton.Text = TextResources.RestorePointsText();
            _removeButton.Text = TextResources.DeleteText();
            FooterLabel.Text = TextResources.CopyrightText();
            HelpLink.Text = TextResources.HelpText();
        }

        public Startup(KryptonWrapLabel lbl1, KryptonWrapLabel lbl2, KryptonWrapLabel lbl3, KryptonWrapLabel lbl4,
                       KryptonWrapLabel lbl5, KryptonWrapLabel lbl6, KryptonWrapLabel lbl7, KryptonWrapLabel lbl8,
                       KryptonWrapLabel lbl9, KryptonWrapLabel lbl10, KryptonWrapLabel lbl11) : this()
        {
            Controls.Add(lbl1);
            Controls.Add(lbl2);
            Controls.Add(lbl3);
            Controls.Add(lbl4);
            Controls.Add(lbl5);
            Controls.Add(lbl7);
            Controls.Add(lbl8);
            Controls.Add(lbl9);
            Controls.Add(lbl10);
            Controls.Add(lbl11);
            Controls.Add(lbl6);
        }

        private MainForm GetHost()
        {
            return _host;
        }

        public void SetHost(MainForm o)
        {
            _host = o;
        }

        public void RefreshItems()
        {
            List<StartupEntry> entries = new List<StartupEntry>();
            RegistryView view = Setup.Mutual.Is64BitOS ? RegistryView.Registry64 : RegistryView.Default;
            AddRunValues(entries, RegistryHive.CurrentUser, view, RunKey);
            AddRunValues(entries, RegistryHive.LocalMachine, view, RunKey);
            if (Setup.Mutual.Is64BitOS)
            {
                AddRunValues(entries, RegistryHive.LocalMachine, view, RunKey32);
            }
            AddFolderFiles(entries, Environment.GetFolderPath(Environment.SpecialFolder.Startup));
            AddFolderFiles(entries, Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup));

            _itemList.Items.Clear();
            _itemList.AddObjects(entries);
        }

        private static void AddRunValues(List<StartupEntry> entries, RegistryHive hive, RegistryView view, string keyName)
        {
            string location = (hive == RegistryHive.CurrentUser ? "HKCU\\" : "HKLM\\") + keyName;
            using (RegistryKey root = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey key = root.OpenSubKey(keyName))
            {
                if (key == null)
                {
                    return;
                }
                foreach (string name in key.GetValueNames())
                {
                    entries.Add(new StartupEntry(name, Convert.ToString(key.GetValue(name)), location, hive, view, keyName, null));
                }
            }
        }

        private static void AddFolderFiles(List<StartupEntry> entries, string folder)
        {
            if (folder.Length == 0 || !Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                if ((File.GetAttributes(file) & FileAttributes.Hidden) == 0)
                {
                    entries.Add(new StartupEntry(Path.GetFileNameWithoutExtension(file), file, folder, 0, 0, null, file));
                }
            }
        }

        private void RemoveButton_Click(object sender, EventArgs eargs)
        {
            StartupEntry entry = _itemList.SelectedObject as StartupEntry;
            if (entry == null)
            {
                using (ConfirmDialog dialog = new ConfirmDialog("Please select a startup entry.", GetHost(), false))
                {
                    dialog.ShowDialog();
                }
                return;
            }

            string message = string.Format(StringTable.ul(1015269007), string.Format("\"{0}\" will no longer start with Windows.", entry.Name),
              Environment.NewLine, TextResources.ContinueQuestion());
            using (ChoiceDialog choice = new ChoiceDialog(message, GetHost(), true, false))
            {
                if (choice.ShowDialog() != DialogResult.Yes)
                {
                    return;
                }
            }

            try
            {
                entry.Remove();
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.StackTrace);
                using (ConfirmDialog dialog = new ConfirmDialog("The startup entry could not be removed.", GetHost(), false))
                {
                    dialog.ShowDialog();
                }
            }
            RefreshItems();
        }

        private void Startup_MouseDown(object sender, MouseEventArgs eargs)
        {
            GetHost().OnTitleBarMouseDown(eargs);
        }

        private void Startup_MouseClick(object sender, MouseEventArgs eargs)
        {
            GetHost().OnTitleBarMouseUp(eargs);
        }

        private void HelpLink_LinkClicked(object sender, EventArgs eargs)
        {
            GetHost().PaletteContextMenu.Show(HelpLink);
        }

        private void DuplicatesTabButton_Click(object sender, EventArgs eargs)
        {
            GetHost().SwitchPage(ActionKind.Duplicates, null, null, false);
        }

        private void RestoreTabButton_Click(object sender, EventArgs eargs)
        {
            GetHost().SwitchPage(ActionKind.Restore, null, null, false);
        }

        private void Startup_Load(object sender, EventArgs e)
        {
            SetupUi();
        }

        private void SetupUi()
        {
            /*  list of controls to not setup  */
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

                control.Location = new Point((int)(xRatio * control.Location.X),
                  (int)(yRatio * control.Location.Y));
                control.Size = new Size((int)(xRatio * control.Size.Width),
                  (int)(yRatio * control.Size.Height));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.FooterLabel = new KryptonLabel();
            this._helpIcon = new PictureBox();
            this.HelpLink = new KryptonLinkLabel();
            this.HeaderLabel = new Label();
            this.SubtitleLabel = new Label();
            this._headingLabel = new KryptonLabel();
            this._startupTabButton = new TabButton();
            this._duplicatesTabButton = new TabButton();
            this._restoreTabButton = new TabButton();
            this._itemList = new ObjectListView();
            this._nameColumn = new OLVColumn();
            this._commandColumn = new OLVColumn();
            this._locationColumn = new OLVColumn();
            this._removeButton = new ActionButton3();
            ((ISupportInitialize)(this._helpIcon)).BeginInit();
            ((ISupportInitialize)(this._itemList)).BeginInit();
            this.SuspendLayout();
            //
            // FooterLabel
            //
            this.FooterLabel.Location = new Point(278, 536);
            this.FooterLabel.Name = StringTable.ul(1015278241);
            this.FooterLabel.Size = new Size(67, 21);
            this.FooterLabel.StateCommon.ShortText.Color1 = Color.White;
            this.FooterLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.FooterLabel.TabIndex = 108;
            this.FooterLabel.Values.Text = TextResources.CopyrightText();
            //
            // _helpIcon
            //
            this._helpIcon.BackColor = Color.Transparent;
            this._helpIcon.Image = ImageResources.HelpIcon();
            this._helpIcon.Location = new Point(813, 538);
            this._helpIcon.Margin = new Padding(0);
            this._helpIcon.Name = StringTable.ul(1015278325);
            this._helpIcon.Size = new Size(15, 15);
            this._helpIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this._helpIcon.TabIndex = 122;
            this._helpIcon.TabStop = false;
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
            // HeaderLabel
            //
            this.HeaderLabel.BackColor = Color.Transparent;
            this.HeaderLabel.Font = new Font(StringTable.ul(1015278430), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.HeaderLabel.ForeColor = Color.Black;
            this.HeaderLabel.Location = new Point(645, 25);
            this.HeaderLabel.Name = StringTable.ul(1015278459);
            this.HeaderLabel.Size = new Size(185, 32);
            this.HeaderLabel.TabIndex = 151;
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
            this.SubtitleLabel.TabIndex = 355;
            this.SubtitleLabel.TabStop = true;
            this.SubtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
            //
            // _headingLabel
            //
            this._headingLabel.Location = new Point(244, 87);
            this._headingLabel.Name = StringTable.ul(1015281403);
            this._headingLabel.Size = new Size(180, 32);
            this._headingLabel.StateCommon.ShortText.Color1 = Color.Black;
            this._headingLabel.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this._headingLabel.TabIndex = 307;
            //
            // _startupTabButton
            //
            this._startupTabButton.BackColor = Color.Transparent;
            this._startupTabButton.BackgroundImageLayout = ImageLayout.Stretch;
            this._startupTabButton.SetTextColor(Color.White);
            this._startupTabButton.Cursor = Cursors.Hand;
            this._startupTabButton.Location = new Point(423, 87);
            this._startupTabButton.Name = "_startupTabButton";
            this._startupTabButton.Size = new Size(152, 27);
            this._startupTabButton.TabIndex = 157;
            //
            // _duplicatesTabButton
            //
            this._duplicatesTabButton.BackColor = Color.Transparent;
            this._duplicatesTabButton.BackgroundImageLayout = ImageLayout.Stretch;
            this._duplicatesTabButton.SetTextColor(Color.White);
            this._duplicatesTabButton.Cursor = Cursors.Hand;
            this._duplicatesTabButton.Location = new Point(579, 87);
            this._duplicatesTabButton.Name = "_duplicatesTabButton";
            this._duplicatesTabButton.Size = new Size(152, 27);
            this._duplicatesTabButton.TabIndex = 158;
            this._duplicatesTabButton.AddClickHandler(new EventHandler(this.DuplicatesTabButton_Click));
            //
            // _restoreTabButton
            //
            this._restoreTabButton.BackColor = Color.Transparent;
            this._restoreTabButton.BackgroundImageLayout = ImageLayout.Stretch;
            this._restoreTabButton.SetTextColor(Color.White);
            this._restoreTabButton.Cursor = Cursors.Hand;
            this._restoreTabButton.Location = new Point(735, 87);
            this._restoreTabButton.Name = "_restoreTabButton";
            this._restoreTabButton.Size = new Size(152, 27);
            this._restoreTabButton.TabIndex = 159;
            this._restoreTabButton.AddClickHandler(new EventHandler(this.RestoreTabButton_Click));
            //
            // _itemList
            //
            this._itemList.AllColumns.Add(this._nameColumn);
            this._itemList.AllColumns.Add(this._commandColumn);
            this._itemList.AllColumns.Add(this._locationColumn);
            this._itemList.BorderStyle = BorderStyle.FixedSingle;
            this._itemList.CheckBoxes = false;
            this._itemList.Columns.AddRange(new ColumnHeader[] {
                this._nameColumn,
                this._commandColumn,
                this._locationColumn});
            this._itemList.Font = new Font(StringTable.ul(1015268514), 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this._itemList.ForeColor = Color.Black;
            this._itemList.FullRowSelect = true;
            this._itemList.Location = new Point(239, 142);
            this._itemList.MultiSelect = false;
            this._itemList.Name = "_itemList";
            this._itemList.ShowGroups = false;
            this._itemList.Size = new Size(650, 325);
            this._itemList.TabIndex = 311;
            this._itemList.UseCompatibleStateImageBehavior = false;
            this._itemList.View = View.Details;
            //
            // _nameColumn
            //
            this._nameColumn.AspectName = "Name";
            this._nameColumn.Text = "Name";
            this._nameColumn.Width = 160;
            //
            // _commandColumn
            //
            this._commandColumn.AspectName = "Command";
            this._commandColumn.Text = "Command";
            this._commandColumn.Width = 330;
            //
            // _locationColumn
            //
            this._locationColumn.AspectName = "Location";
            this._locationColumn.Text = "Location";
            this._locationColumn.Width = 155;
            //
            // _removeButton
            //
            this._removeButton.BackColor = Color.Transparent;
            this._removeButton.Font = new Font(StringTable.ul(1015269184), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this._removeButton.SetDrawFocusRectangle(false);
            this._removeButton.Location = new Point(751, 480);
            this._removeButton.Name = "_removeButton";
            this._removeButton.SetDrawBorder(false);
            this._removeButton.Size = new Size(124, 30);
            this._removeButton.TabIndex = 129;
            this._removeButton.SetTextColor(Color.White);
            this._removeButton.AddClickHandler(new EventHandler(this.RemoveButton_Click));
            //
            // Startup
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = ImageResources.PanelBackground();
            this.Controls.Add(this.SubtitleLabel);
            this.Controls.Add(this._removeButton);
            this.Controls.Add(this._itemList);
            this.Controls.Add(this._headingLabel);
            this.Controls.Add(this._restoreTabButton);
            this.Controls.Add(this._duplicatesTabButton);
            this.Controls.Add(this._startupTabButton);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this._helpIcon);
            this.Controls.Add(this.HelpLink);
            this.Controls.Add(this.FooterLabel);
            this.DoubleBuffered = true;
            this.Name = "Startup";
            this.Size = new Size(900, 567);
            this.Load += new EventHandler(this.Startup_Load);
            this.MouseClick += new MouseEventHandler(this.Startup_MouseClick);
            this.MouseDown += new MouseEventHandler(this.Startup_MouseDown);
            ((ISupportInitialize)(this._helpIcon)).EndInit();
            ((ISupportInitialize)(this._itemList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A program that starts with Windows: a value of a Run key or a file in a Startup folder.
        /// </summary>
        private sealed class StartupEntry
        {
            private readonly RegistryHive _hive;
            private readonly RegistryView _view;
            private readonly string _keyName;
            private readonly string _file;

            public StartupEntry(string name, string command, string location, RegistryHive hive, RegistryView view, string keyName, string file)
            {
                Name = name;
                Command = command;
                Location = location;
                _hive = hive;
                _view = view;
                _keyName = keyName;
                _file = file;
            }

            public string Name { get; private set; }

            public string Command { get; private set; }

            public string Location { get; private set; }

            public void Remove()
            {
                if (_file != null)
                {
                    File.Delete(_file);
                    return;
                }
                using (RegistryKey root = RegistryKey.OpenBaseKey(_hive, _view))
                using (RegistryKey key = root.OpenSubKey(_keyName, true))
                {
                    key.DeleteValue(Name);
                }
            }
        }
    }
}
