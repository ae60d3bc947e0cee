/*
 * Provides three UI pieces and a record type for the cleaner. ParentFileRecord copies a
 * duplicate-scan row into plain fields. NewEntryForm is a dialog that builds an ignore-list entry
 * from a chosen hive and a typed key. It rejects the entry if the caller's list already holds it,
 * and otherwise stores it through SettingsStore and closes with OK. ExpiryNoticeForm is a
 * borderless notice that maps a licence status string to a message and closes on a click in its
 * scaled top-right corner. ResourceImages holds separate bitmap copies of the panel background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

internal sealed class ParentFileRecord
{
    #region "Public Variables"

    public uint Id;
    public uint ParentId;
    public string Path;
    public long Size;
    public DateTime Created;
    public DateTime Modified;
    public bool IsDuplicate;
    public bool IsChecked;

    #endregion

    #region "Constructors / Destructors"

    /// <summary>
    /// Each column is read once into a field, so later edits to the row do not reach this record;
    /// the row's SizeL column becomes Size.
    /// </summary>
    public ParentFileRecord(BRIVOTO.DsDuplicates.ParentFilesRow row)
    {
        Id = row.Id;
        ParentId = row.ParentId;
        Path = row.Path;
        Size = row.SizeL;
        Created = row.DateCreated;
        Modified = row.DateModified;
        IsDuplicate = row.IsDuplicate;
        IsChecked = row.IsFileChecked;
    }

    #endregion
}

public sealed class NewEntryForm : KryptonForm
{
    #region "Private Variables"

    private KryptonListBox targetList;
    private KryptonLabel typeLabel;
    private KryptonComboBox typeComboBox;
    private KryptonLabel valueLabel;
    private KryptonTextBox valueTextBox;
    private KryptonLabel noteLabel;
    private KryptonButton cancelButton;
    private KryptonButton okButton;
    private IContainer components = null;

    #endregion

    #region "Constructors / Destructors"

    /// <summary>
    /// The list is kept only for the duplicate check in ContainsEntry. The texts are assigned after
    /// InitializeComponent so they replace the designer text, and index 0 preselects the first
    /// hive.
    /// </summary>
    public NewEntryForm(KryptonListBox list)
    {
        targetList = list;
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        typeComboBox.SelectedIndex = 0;
        okButton.Text = TextResources.OkText();
        cancelButton.Text = TextResources.CancelText();
        typeLabel.Text = TextResources.RegistryHiveLabel();
        valueLabel.Text = TextResources.RegistryKeyLabel();
        cancelButton.Text = TextResources.CancelText();
        okButton.Text = TextResources.OkText();
        Text = TextResources.AddToIgnoreListText();
        // The culture comparison chooses the note text: one branch appends a fixed entry to the
        // company name, and the other inserts that name into a localized format.
        var isEnglish = Mutual.MyCultureInfo() == StringTable.ul(1015260387);
        if (isEnglish)
        {
            noteLabel.Text = string.Format(LabelSetup.CompanyNameNoSpace) + StringTable.ul(1015260394);
        }
        else
        {
            noteLabel.Text = string.Format(TextResources.ExcludeSafeKeysHint(), LabelSetup.CompanyNameNoSpace);
        }
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        // The entry is the hive text followed by the key text, joined by a StringTable format;
        // ContainsEntry compares against the same format.
        string entry = string.Format(StringTable.ul(1015279434), typeComboBox.Text, valueTextBox.Text);
        bool exists = ContainsEntry(entry);
        if (exists)
        {
            // DialogResult is left unchanged here, so the dialog stays open and the user can edit
            // the key.
            KryptonMessageBox.Show(TextResources.AlreadyIgnoredMessage(), LabelSetup.LabelName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
            // Only the settings store gets the new entry, and the target list is left for the
            // caller to update. Setting DialogResult closes a modal dialog.
            SettingsStore.AddExclusion(entry);
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The check uses a case-insensitive invariant comparison, so differing letter case still
    /// counts as a match. An empty list always returns false.
    /// </summary>
    private bool ContainsEntry(string entry)
    {
        foreach (KryptonListItem item in targetList.Items)
        {
            if (item.GetShortText().Equals(entry, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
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
    /// The cancel button carries DialogResult.Cancel and is also the form's CancelButton, so Esc
    /// closes the dialog like a click does.
    /// </summary>
    private void InitializeComponent()
    {
        typeLabel = new KryptonLabel();
        typeComboBox = new KryptonComboBox();
        valueLabel = new KryptonLabel();
        valueTextBox = new KryptonTextBox();
        noteLabel = new KryptonLabel();
        cancelButton = new KryptonButton();
        okButton = new KryptonButton();
        ((ISupportInitialize)(typeComboBox)).BeginInit();
        this.SuspendLayout();
        this.typeLabel.Location = new Point(12, 25);
        this.typeLabel.Name = StringTable.ul(1015260303);
        this.typeLabel.Size = new Size(88, 20);
        this.typeLabel.StateCommon.ShortText.Color1 = Color.Black;
        this.typeLabel.TabIndex = 0;
        this.typeLabel.Values.Text = TextResources.RegistryHiveLabel();
        this.typeComboBox.DropDownWidth = 340;
        this.typeComboBox.Items.AddRange(new object[] { StringTable.ul(1015272386), StringTable.ul(1015272234), StringTable.ul(1015260323), StringTable.ul(1015260507) });
        this.typeComboBox.Location = new Point(12, 51);
        this.typeComboBox.Name = StringTable.ul(1015260490);
        this.typeComboBox.PaletteMode = PaletteMode.ProfessionalSystem;
        this.typeComboBox.Size = new Size(340, 21);
        this.typeComboBox.StateCommon.Item.Content.ShortText.Color1 = Color.Black;
        this.typeComboBox.TabIndex = 1;
        this.typeComboBox.Text = StringTable.ul(1015260539);
        this.valueLabel.Location = new Point(12, 85);
        this.valueLabel.Name = StringTable.ul(1015255765);
        this.valueLabel.Size = new Size(118, 20);
        this.valueLabel.StateCommon.ShortText.Color1 = Color.Black;
        this.valueLabel.TabIndex = 2;
        this.valueLabel.Values.Text = TextResources.RegistryKeyLabel();
        this.valueTextBox.Location = new Point(12, 111);
        this.valueTextBox.Name = StringTable.ul(1015260524);
        this.valueTextBox.PaletteMode = PaletteMode.ProfessionalSystem;
        this.valueTextBox.Size = new Size(340, 20);
        this.valueTextBox.StateCommon.Content.Color1 = Color.Black;
        this.valueTextBox.TabIndex = 3;
        this.noteLabel.Location = new Point(12, 137);
        this.noteLabel.Name = StringTable.ul(1015260440);
        this.noteLabel.Size = new Size(133, 20);
        this.noteLabel.StateCommon.ShortText.Color1 = Color.Black;
        this.noteLabel.TabIndex = 4;
        this.noteLabel.Values.Text = TextResources.ExcludeSafeKeysHint();
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(246, 178);
        this.cancelButton.Name = StringTable.ul(1015255753);
        this.cancelButton.PaletteMode = PaletteMode.ProfessionalSystem;
        this.cancelButton.Size = new Size(106, 35);
        this.cancelButton.StateCommon.Back.ImageStyle = PaletteImageStyle.TileFlipXY;
        this.cancelButton.StateCommon.Content.ShortText.Color1 = Color.Black;
        this.cancelButton.TabIndex = 65;
        this.cancelButton.Values.Text = StringTable.ul(1015260424);
        this.cancelButton.Click += new EventHandler(OnCancelClick);
        this.okButton.Location = new Point(134, 178);
        this.okButton.Name = StringTable.ul(1015260475);
        this.okButton.PaletteMode = PaletteMode.ProfessionalSystem;
        this.okButton.Size = new Size(106, 35);
        this.okButton.StateCommon.Back.ImageStyle = PaletteImageStyle.TileFlipXY;
        this.okButton.StateCommon.Content.ShortText.Color1 = Color.Black;
        this.okButton.TabIndex = 66;
        this.okButton.Values.Text = StringTable.ul(1015260448);
        this.okButton.Click += new EventHandler(OnOkClick);
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = cancelButton;
        this.ClientSize = new Size(365, 222);
        this.Controls.Add(okButton);
        this.Controls.Add(cancelButton);
        this.Controls.Add(noteLabel);
        this.Controls.Add(valueTextBox);
        this.Controls.Add(valueLabel);
        this.Controls.Add(typeComboBox);
        this.Controls.Add(typeLabel);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Name = StringTable.ul(1015260463);
        this.PaletteMode = PaletteMode.ProfessionalSystem;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
        this.StateCommon.Border.Rounding = 0;
        this.StateCommon.Header.Content.ShortText.Color1 = Color.Black;
        this.Text = StringTable.ul(1015260639);
        ((ISupportInitialize)(typeComboBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}

public sealed class ExpiryNoticeForm : Form
{
    #region "Private Variables"

    private KryptonWrapLabel messageLabel;
    private PictureBox iconPictureBox;
    private IContainer components = null;

    #endregion

    #region "Constructors / Destructors"

    /// <summary>
    /// A null or empty status skips the status lookup and shows the not-verified message instead.
    /// </summary>
    public ExpiryNoticeForm(bool expired, string status, double timestamp)
    {
        InitializeComponent();
        Icon = ImageResources.AppIcon();
        bool hasStatus = !string.IsNullOrEmpty(status);
        if (hasStatus)
        {
            SetMessage(status, timestamp);
        }
        else
        {
            messageLabel.Text = TextResources.KeyNotVerifiedMessage();
        }
    }

    /// <summary>
    /// The timestamp is converted and formatted on every call, but only the expired branch uses the
    /// date. A status that matches no branch keeps the designer text set in InitializeComponent.
    /// </summary>
    private void SetMessage(string status, double timestamp)
    {
        DateTime date = Mutual.UnixTimeStampToDateTime(timestamp);
        string formattedDate = Mutual.ConvertToFormat(date);
        if (status == StringTable.ul(1015260623))
        {
            messageLabel.Text = string.Format(TextResources.LicenseExpiredMessage(), formattedDate);
        }
        else if (status == StringTable.ul(1015260669))
        {
            messageLabel.Text = TextResources.KeyBlockedMessage();
        }
        else if (status == StringTable.ul(1015260654) || status == StringTable.ul(1015260547) || status == StringTable.ul(1015260592) || status == StringTable.ul(1015260582))
        {
            messageLabel.Text = TextResources.KeyNotValidMessage();
        }
        else if (status == StringTable.ul(1015259737) || status == StringTable.ul(1015259725))
        {
            messageLabel.Text = TextResources.LicenseNotSavedMessage();
        }
    }

    private void OnFormMouseClick(object sender, MouseEventArgs e)
    {
        // LabelSetup is built from the current size and the 510x312 design size; its RelativeX and
        // RelativeY factors scale the close-button bounds.
        LabelSetup setup = new LabelSetup(Size, new Size(510, 312));
        // The bounds are strict. With both factors at 1, a left click at (490, 10) closes the
        // form, while (490, 25) or a right click does not.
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
        messageLabel = new KryptonWrapLabel();
        iconPictureBox = new PictureBox();
        ((ISupportInitialize)(iconPictureBox)).BeginInit();
        this.SuspendLayout();
        this.messageLabel.AutoSize = false;
        this.messageLabel.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.messageLabel.ForeColor = Color.DarkRed;
        this.messageLabel.Location = new Point(110, 77);
        this.messageLabel.Name = StringTable.ul(1015269126);
        this.messageLabel.Size = new Size(385, 85);
        this.messageLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 12F, FontStyle.Bold, GraphicsUnit.Point, 238);
        this.messageLabel.StateCommon.TextColor = Color.DarkRed;
        this.messageLabel.Text = StringTable.ul(1015259756);
        this.iconPictureBox.BackColor = Color.Transparent;
        this.iconPictureBox.Image = ImageResources.NoticeIcon();
        this.iconPictureBox.Location = new Point(28, 75);
        this.iconPictureBox.Name = StringTable.ul(1015259879);
        this.iconPictureBox.Size = new Size(81, 81);
        this.iconPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
        this.iconPictureBox.TabIndex = 60;
        this.iconPictureBox.TabStop = false;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.NoticeBackground();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        this.ClientSize = new Size(510, 312);
        this.Controls.Add(iconPictureBox);
        this.Controls.Add(messageLabel);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.None;
        this.Name = StringTable.ul(1015259792);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.ul(1015259792);
        this.MouseClick += new MouseEventHandler(OnFormMouseClick);
        ((ISupportInitialize)(iconPictureBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}

/// <summary>
/// Field initializers run for each new instance, so every ResourceImages builds 24 separate copies
/// of the panel background.
/// </summary>
public sealed class ResourceImages
{
    #region "Public Variables"

    public readonly Image CopiedImage01 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage02 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage03 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage04 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage05 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage06 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage07 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage08 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage09 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage10 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage11 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage12 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage13 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage14 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage15 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage16 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage17 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage18 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage19 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage20 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage21 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage22 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage23 = CopyImage(ImageResources.PanelBackground());
    public readonly Image CopiedImage24 = CopyImage(ImageResources.PanelBackground());

    #endregion

    #region "Private Subroutines"

    /// <summary>
    /// The source is redrawn into a 32-bpp premultiplied ARGB bitmap of the same pixel size. A
    /// clone of that bitmap is returned.
    /// </summary>
    private static Image CopyImage(Image source)
    {
        Image copy = null;
        using (Bitmap bitmap = new Bitmap(source.Width, source.Height, System.Drawing.Imaging.PixelFormat.Format32bppPArgb))
        {
            // Copying the source DPI keeps the copy's physical size equal to the source's, while
            // the pixel rectangles in DrawImage stop any scaling.
            bitmap.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawImage(source, new Rectangle(new Point(0, 0), bitmap.Size), new Rectangle(new Point(0, 0), bitmap.Size), GraphicsUnit.Pixel);
            }

            // The clone is taken inside the using block, before the working bitmap is disposed, so
            // the caller gets a bitmap that stays usable.
            copy = bitmap.Clone() as Image;
            bitmap.Dispose();
        }

        return copy;
    }

    #endregion
}
