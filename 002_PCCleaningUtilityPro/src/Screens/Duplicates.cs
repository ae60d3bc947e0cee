using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using Setup;

namespace BRIVOTO
{
    /// <summary>
    /// The duplicate files page, the middle of the tools pages (Startup, Duplicates, Restore).
    /// </summary>
    public sealed class Duplicates : UserControl
    {
        public MainForm BaseFrm;

        public KryptonLabel lbVer;
        private PictureBox pbHelp;
        public KryptonLinkLabel lnHelp;
        public Label lbPhone;
        public Label lbToolkitText;
        private KryptonLabel lbTitle;
        private TabButton btnStartup;
        private TabButton btnDuplicates;
        private TabButton btnRestore;
        private KryptonWrapLabel lbFolder;
        private ActionButton3 btnFolder;
        private ObjectListView lvFiles;
        private OLVColumn colName;
        private OLVColumn colSize;
        private OLVColumn colModified;
        private ActionButton3 btnDelete;
        public BackgroundWorker slimBg;
        private IContainer components = null;

        private DsDuplicates dsFound;

        public Duplicates()
        {
            InitializeComponent();

            lbTitle.Text = TextResources.DuplicateFilesText();
            btnStartup.Text = TextResources.StartupManagerText();
            btnDuplicates.Text = TextResources.DuplicateFilesText();
            btnRestore.Text = TextResources.RestorePointsText();
            btnDelete.Text = TextResources.DeleteText();
            btnFolder.Text = "Folder...";
            lbFolder.Text = string.Empty;
            lbVer.Text = TextResources.CopyrightText();
            lnHelp.Text = TextResources.HelpText();
        }

        public Duplicates(KryptonWrapLabel lbl1, KryptonWrapLabel lbl2, KryptonWrapLabel lbl3, KryptonWrapLabel lbl4,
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

        private void Duplicates_MouseDown(object sender, MouseEventArgs e)
        {
            BaseFrm.OnTitleBarMouseDown(e);
        }

        private void Duplicates_MouseClick(object sender, MouseEventArgs e)
        {
            BaseFrm.OnTitleBarMouseUp(e);
        }

        private void lnHelp_LinkClicked(object sender, EventArgs e)
        {
            BaseFrm.PaletteContextMenu.Show(lnHelp);
        }

        private void btnStartup_Click(object sender, EventArgs e)
        {
            BaseFrm.SwitchPage(ActionKind.Startup, null, null, false);
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            BaseFrm.SwitchPage(ActionKind.Restore, null, null, false);
        }

        private void btnFolder_Click(object sender, EventArgs e)
        {
            if (slimBg.IsBusy)
            {
                return;
            }
            using (var dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(BaseFrm) != DialogResult.OK)
                {
                    return;
                }
                lbFolder.Text = string.Format("Searching {0} ...", dialog.SelectedPath);
                lvFiles.Items.Clear();
                lvFiles.Groups.Clear();
                btnFolder.Enabled = false;
                btnDelete.Enabled = false;
                Cursor = Cursors.WaitCursor;
                slimBg.RunWorkerAsync(dialog.SelectedPath);
            }
        }

        private void slimBg_DoWork(object sender, DoWorkEventArgs e)
        {
            DiskFileScanner scanner = new DiskFileScanner();
            scanner.Scan(0, (string)e.Argument, slimBg, null, null, null);

            // the files come sorted by size: files of one size with the same content form a group
            Dictionary<int, FileEntry> originals = new Dictionary<int, FileEntry>();
            List<KeyValuePair<int, FileEntry>> copies = new List<KeyValuePair<int, FileEntry>>();
            foreach (IGrouping<long, FileEntry> sameSize in scanner.GetFiles().Where(f => f.FileSize > 0).GroupBy(f => f.FileSize).Where(g => g.Count() > 1))
            {
                foreach (IGrouping<string, FileEntry> sameContent in sameSize.GroupBy(f => GetChecksum(f.FileName)).Where(g => g.Count() > 1))
                {
                    if (slimBg.CancellationPending)
                    {
                        return;
                    }
                    List<FileEntry> files = sameContent.OrderBy(f => File.GetCreationTime(f.FileName)).ThenBy(f => f.FileName).ToList();
                    int key = originals.Count;
                    originals.Add(key, files[0]);
                    copies.AddRange(files.Skip(1).Select(f => new KeyValuePair<int, FileEntry>(key, f)));
                }
            }

            DsDuplicates found = new DsDuplicates();
            uint id = 0, parentId = 0;
            foreach (KeyValuePair<int, FileEntry> item in new DiskFileScanner.EntryPairs(originals, copies).Items)
            {
                bool isDuplicate = item.Key == 1;
                string path = item.Value.FileName;
                found.ParentFiles.AddParentFilesRow(++id, isDuplicate ? parentId : 0, path, item.Value.FileSize,
                    File.GetCreationTime(path), File.GetLastWriteTime(path), isDuplicate, isDuplicate);
                if (!isDuplicate)
                {
                    parentId = id;
                }
            }
            e.Result = found;
        }

        private static string GetChecksum(string path)
        {
            try
            {
                using (MD5 md5 = MD5.Create())
                using (FileStream stream = File.OpenRead(path))
                {
                    return Convert.ToBase64String(md5.ComputeHash(stream));
                }
            }
            catch (Exception)
            {
                return path;
            }
        }

        private void slimBg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            btnFolder.Enabled = true;
            btnDelete.Enabled = true;
            if (e.Error != null)
            {
                Logger.WriteErrorLog(e.Error.StackTrace);
                lbFolder.Text = e.Error.Message;
                return;
            }
            dsFound = e.Result as DsDuplicates;
            ShowDuplicates();
        }

        private void ShowDuplicates()
        {
            lvFiles.BeginUpdate();
            lvFiles.Items.Clear();
            lvFiles.Groups.Clear();
            if (dsFound != null)
            {
                lvFiles.AddObjects(dsFound.ParentFiles.Rows.Cast<DsDuplicates.ParentFilesRow>().Select(r => new ParentFileRecord(r)).ToList());
            }
            ListViewGroup group = null;
            foreach (OLVListItem item in lvFiles.Items)
            {
                ParentFileRecord record = (ParentFileRecord)item.RowObject;
                if (!record.IsDuplicate)
                {
                    group = new ListViewGroup(Path.GetFileName(record.Path));
                    lvFiles.Groups.Add(group);
                    item.Font = new Font(lvFiles.Font, FontStyle.Bold);
                }
                item.Group = group;
                item.Checked = record.IsChecked;
            }
            lvFiles.EndUpdate();
            lbFolder.Text = string.Format("Duplicate files found: {0}", lvFiles.Items.Cast<OLVListItem>().Count(i => ((ParentFileRecord)i.RowObject).IsDuplicate));
        }

        private void lvFiles_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            ParentFileRecord record = ((OLVListItem)lvFiles.Items[e.Index]).RowObject as ParentFileRecord;
            if (record != null && !record.IsDuplicate)
            {
                e.NewValue = CheckState.Unchecked;
            }
            else if (record != null)
            {
                dsFound.ParentFiles.Rows.Cast<DsDuplicates.ParentFilesRow>().First(r => r.Id == record.Id).IsFileChecked = e.NewValue == CheckState.Checked;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<ParentFileRecord> records = lvFiles.CheckedItems.Cast<OLVListItem>().Select(i => (ParentFileRecord)i.RowObject).Where(r => r.IsDuplicate).ToList();
            if (records.Count == 0)
            {
                new ConfirmDialog("Please check the duplicate files to delete.", BaseFrm, false).ShowDialog();
                return;
            }

            string message = string.Format(StringTable.ul(1015269007), string.Format("Duplicate files to delete: {0}", records.Count),
              Environment.NewLine, TextResources.ContinueQuestion());
            if (new ChoiceDialog(message, BaseFrm, true, false).ShowDialog() != DialogResult.Yes)
            {
                return;
            }

            foreach (ParentFileRecord record in records)
            {
                try
                {
                    File.Delete(record.Path);
                    dsFound.ParentFiles.Rows.Cast<DsDuplicates.ParentFilesRow>().First(r => r.RowState != DataRowState.Deleted && r.Id == record.Id).Delete();
                }
                catch (Exception ex)
                {
                    Logger.WriteErrorLog(ex.StackTrace);
                }
            }
            // an original whose duplicates are all gone is no group any more
            foreach (DsDuplicates.ParentFilesRow row in dsFound.ParentFiles.Rows.Cast<DsDuplicates.ParentFilesRow>().Where(r => r.RowState != DataRowState.Deleted && !r.IsDuplicate).ToList())
            {
                if (!dsFound.ParentFiles.Rows.Cast<DsDuplicates.ParentFilesRow>().Any(r => r.RowState != DataRowState.Deleted && r.ParentId == row.Id))
                {
                    row.Delete();
                }
            }
            dsFound.AcceptChanges();
            ShowDuplicates();
        }

        private void Duplicates_Load(object sender, EventArgs e)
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
            this.lbVer = new KryptonLabel();
            this.pbHelp = new PictureBox();
            this.lnHelp = new KryptonLinkLabel();
            this.lbPhone = new Label();
            this.lbToolkitText = new Label();
            this.lbTitle = new KryptonLabel();
            this.btnStartup = new TabButton();
            this.btnDuplicates = new TabButton();
            this.btnRestore = new TabButton();
            this.lbFolder = new KryptonWrapLabel();
            this.btnFolder = new ActionButton3();
            this.lvFiles = new ObjectListView();
            this.colName = new OLVColumn();
            this.colSize = new OLVColumn();
            this.colModified = new OLVColumn();
            this.btnDelete = new ActionButton3();
            this.slimBg = new BackgroundWorker();
            ((ISupportInitialize)(this.pbHelp)).BeginInit();
            ((ISupportInitialize)(this.lvFiles)).BeginInit();
            this.SuspendLayout();
            //
            // lbVer
            //
            this.lbVer.Location = new Point(278, 536);
            this.lbVer.Name = StringTable.ul(1015278241);
            this.lbVer.Size = new Size(67, 21);
            this.lbVer.StateCommon.ShortText.Color1 = Color.White;
            this.lbVer.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbVer.TabIndex = 108;
            this.lbVer.Values.Text = TextResources.CopyrightText();
            //
            // pbHelp
            //
            this.pbHelp.BackColor = Color.Transparent;
            this.pbHelp.Image = ImageResources.HelpIcon();
            this.pbHelp.Location = new Point(813, 538);
            this.pbHelp.Margin = new Padding(0);
            this.pbHelp.Name = StringTable.ul(1015278325);
            this.pbHelp.Size = new Size(15, 15);
            this.pbHelp.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbHelp.TabIndex = 122;
            this.pbHelp.TabStop = false;
            //
            // lnHelp
            //
            this.lnHelp.Location = new Point(830, 536);
            this.lnHelp.Name = StringTable.ul(1015278332);
            this.lnHelp.OverrideFocus.DrawFocus = InheritBool.False;
            this.lnHelp.OverrideNotVisited.ShortText.Color1 = Color.White;
            this.lnHelp.OverridePressed.ShortText.Color1 = Color.White;
            this.lnHelp.OverrideVisited.ShortText.Color1 = Color.White;
            this.lnHelp.Size = new Size(36, 20);
            this.lnHelp.StateCommon.DrawFocus = InheritBool.False;
            this.lnHelp.StateCommon.ShortText.Color1 = Color.White;
            this.lnHelp.StateCommon.ShortText.Color2 = Color.White;
            this.lnHelp.TabIndex = 121;
            this.lnHelp.Values.Text = TextResources.HelpText();
            this.lnHelp.LinkClicked += new EventHandler(this.lnHelp_LinkClicked);
            //
            // lbPhone
            //
            this.lbPhone.BackColor = Color.Transparent;
            this.lbPhone.Font = new Font(StringTable.ul(1015278430), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbPhone.ForeColor = Color.Black;
            this.lbPhone.Location = new Point(645, 25);
            this.lbPhone.Name = StringTable.ul(1015278459);
            this.lbPhone.Size = new Size(185, 32);
            this.lbPhone.TabIndex = 151;
            this.lbPhone.TabStop = true;
            this.lbPhone.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lbToolkitText
            //
            this.lbToolkitText.BackColor = Color.Transparent;
            this.lbToolkitText.Font = new Font(StringTable.ul(1015268514), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lbToolkitText.ForeColor = Color.White;
            this.lbToolkitText.Location = new Point(540, 60);
            this.lbToolkitText.Name = StringTable.ul(1015278363);
            this.lbToolkitText.Size = new Size(360, 17);
            this.lbToolkitText.TabIndex = 355;
            this.lbToolkitText.TabStop = true;
            this.lbToolkitText.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lbTitle
            //
            this.lbTitle.Location = new Point(244, 87);
            this.lbTitle.Name = StringTable.ul(1015281403);
            this.lbTitle.Size = new Size(180, 32);
            this.lbTitle.StateCommon.ShortText.Color1 = Color.Black;
            this.lbTitle.StateCommon.ShortText.Font = new Font(StringTable.ul(1015269184), 15F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.TabIndex = 307;
            //
            // btnStartup
            //
            this.btnStartup.BackColor = Color.Transparent;
            this.btnStartup.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnStartup.SetTextColor(Color.White);
            this.btnStartup.Cursor = Cursors.Hand;
            this.btnStartup.Location = new Point(423, 87);
            this.btnStartup.Name = "btnStartup";
            this.btnStartup.Size = new Size(152, 27);
            this.btnStartup.TabIndex = 157;
            this.btnStartup.AddClickHandler(new EventHandler(this.btnStartup_Click));
            //
            // btnDuplicates
            //
            this.btnDuplicates.BackColor = Color.Transparent;
            this.btnDuplicates.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDuplicates.SetTextColor(Color.White);
            this.btnDuplicates.Cursor = Cursors.Hand;
            this.btnDuplicates.Location = new Point(579, 87);
            this.btnDuplicates.Name = "btnDuplicates";
            this.btnDuplicates.Size = new Size(152, 27);
            this.btnDuplicates.TabIndex = 158;
            //
            // btnRestore
            //
            this.btnRestore.BackColor = Color.Transparent;
            this.btnRestore.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnRestore.SetTextColor(Color.White);
            this.btnRestore.Cursor = Cursors.Hand;
            this.btnRestore.Location = new Point(735, 87);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(152, 27);
            this.btnRestore.TabIndex = 159;
            this.btnRestore.AddClickHandler(new EventHandler(this.btnRestore_Click));
            //
            // lbFolder
            //
            this.lbFolder.AutoEllipsis = true;
            this.lbFolder.AutoSize = false;
            this.lbFolder.Font = new Font(StringTable.ul(1015269184), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbFolder.ForeColor = Color.Black;
            this.lbFolder.Location = new Point(239, 126);
            this.lbFolder.Name = "lbFolder";
            this.lbFolder.Size = new Size(500, 17);
            this.lbFolder.StateCommon.Font = new Font(StringTable.ul(1015269184), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbFolder.StateCommon.TextColor = Color.Black;
            this.lbFolder.TextAlign = ContentAlignment.MiddleLeft;
            //
            // btnFolder
            //
            this.btnFolder.BackColor = Color.Transparent;
            this.btnFolder.Font = new Font(StringTable.ul(1015269184), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnFolder.SetDrawFocusRectangle(false);
            this.btnFolder.Location = new Point(252, 480);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.SetDrawBorder(false);
            this.btnFolder.Size = new Size(124, 30);
            this.btnFolder.TabIndex = 312;
            this.btnFolder.SetTextColor(Color.White);
            this.btnFolder.AddClickHandler(new EventHandler(this.btnFolder_Click));
            //
            // lvFiles
            //
            this.lvFiles.AllColumns.Add(this.colName);
            this.lvFiles.AllColumns.Add(this.colSize);
            this.lvFiles.AllColumns.Add(this.colModified);
            this.lvFiles.BorderStyle = BorderStyle.FixedSingle;
            this.lvFiles.CheckBoxes = true;
            this.lvFiles.ItemCheck += new ItemCheckEventHandler(this.lvFiles_ItemCheck);
            this.lvFiles.Columns.AddRange(new ColumnHeader[] {
                this.colName,
                this.colSize,
                this.colModified});
            this.lvFiles.Font = new Font(StringTable.ul(1015268514), 8.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.lvFiles.ForeColor = Color.Black;
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.Location = new Point(239, 146);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.ShowGroups = true;
            this.lvFiles.Size = new Size(650, 321);
            this.lvFiles.TabIndex = 311;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = View.Details;
            //
            // colName
            //
            this.colName.AspectName = "Path";
            this.colName.Text = "File";
            this.colName.Width = 430;
            //
            // colSize
            //
            this.colSize.AspectName = "Size";
            this.colSize.Text = "Size";
            this.colSize.Width = 90;
            //
            // colModified
            //
            this.colModified.AspectName = "Modified";
            this.colModified.Text = "Modified";
            this.colModified.Width = 125;
            //
            // btnDelete
            //
            this.btnDelete.BackColor = Color.Transparent;
            this.btnDelete.Font = new Font(StringTable.ul(1015269184), 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnDelete.SetDrawFocusRectangle(false);
            this.btnDelete.Location = new Point(751, 480);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.SetDrawBorder(false);
            this.btnDelete.Size = new Size(124, 30);
            this.btnDelete.TabIndex = 129;
            this.btnDelete.SetTextColor(Color.White);
            this.btnDelete.AddClickHandler(new EventHandler(this.btnDelete_Click));
            //
            // slimBg
            //
            this.slimBg.WorkerSupportsCancellation = true;
            this.slimBg.DoWork += new DoWorkEventHandler(this.slimBg_DoWork);
            this.slimBg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.slimBg_RunWorkerCompleted);
            //
            // Duplicates
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = ImageResources.PanelBackground();
            this.Controls.Add(this.lbToolkitText);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lvFiles);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.lbFolder);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnDuplicates);
            this.Controls.Add(this.btnStartup);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.lnHelp);
            this.Controls.Add(this.lbVer);
            this.DoubleBuffered = true;
            this.Name = "Duplicates";
            this.Size = new Size(900, 567);
            this.Load += new EventHandler(this.Duplicates_Load);
            this.MouseClick += new MouseEventHandler(this.Duplicates_MouseClick);
            this.MouseDown += new MouseEventHandler(this.Duplicates_MouseDown);
            ((ISupportInitialize)(this.pbHelp)).EndInit();
            ((ISupportInitialize)(this.lvFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
