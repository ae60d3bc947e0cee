/*
 * Shows a borderless dialog that reports a count passed in by the caller, the machine model and
 * OS, a drive size figure, five category captions and an offer text split over two labels, then
 * records which way the user left it. The constructor fills every caption from TextResources and
 * the host's LabelConfig, then overrides fonts per culture so the localized text fits the fixed
 * 750×450 layout. The Clean button, the clean caption label, the Finish button and a left click in
 * the top-right corner all call PressedTask. PressedTask clears the host's TopMost flag, stores a
 * CloseResult and closes the form. The caller reads that CloseResult through GetResult once the
 * dialog has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;
using Application = System.Windows.Forms.Application;
using Button = System.Windows.Forms.Button;
using Clipboard = System.Windows.Forms.Clipboard;
using Label = System.Windows.Forms.Label;

public sealed partial class SystemInfoDialog : Form
{
	/// <summary>
	/// Several names share a value, so there are five distinct results: Close/Closed/SaveReport =
	/// 0, Register = 1, Renew = 2, Buy/Purchase/Exit = 3 and Clean/FixNow/Rescan/Reclean = 4. A
	/// caller that compares GetResult() with Exit also gets true for Buy.
	/// </summary>
	public enum CloseResult
	{
		Close = 0,
		Closed = Close,
		SaveReport = Close,
		Register,
		Renew,
		Buy,
		Purchase = Buy,
		Exit = Buy,
		Clean,
		FixNow = Clean,
		Rescan = Clean,
		Reclean = Clean
	}
	//========================================
	// Propiedades
	private MainForm _mainForm;
	/// <summary>
	/// Keeps its default, Close (0), unless PressedTask runs before the form closes, so any other
	/// way of closing reads as Close.
	/// </summary>
	private CloseResult _buttonResult;
	private System.ComponentModel.IContainer components = null;
	//========================================
	// Designer Propiedades Controles
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel label;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel_Message;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel_Header;
	private Label driveSizeLabel;
	private Label driveCaptionLabel;
	private Label l_SystemInfo;
	private Label modelLabel;
	private Label osLabel;
	private FlowPanel panelLabel;
	private FlowPanel panelMessage;
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel_UpdateInformation;
	private PictureBox pictureBox_Loading;
	private TransparentTablePanel panelPicbox;
	/// <summary>
	/// The designer wires this label's Click to button_Clean_Click, so clicking the caption returns
	/// Clean just as the button does.
	/// </summary>
	private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel_CleanLabel;
	private PictureBox pictureBox_DiskUsage;
	private Label l_HH2;
	private TransparentTablePanel tblPanel_HH;
	private TransparentTablePanel tblPanel_WDays;
	private Label l_WDays2;
	private TransparentTablePanel tblPanel_MDays;
	private Label l_MDays2;
	private TransparentTablePanel tblPanel_TimeRemaining;
	private Label l_TimeRemaining2;
	private TransparentTablePanel tblPanel_PercentageCompletion;
	private Label l_PercentageCompletion1;
	private TransparentTablePanel tblPanelMessage;
	private ActionButton4 button_Clean;
	/// <summary>
	/// Its click handler returns CloseResult.Exit, which has the value 3.
	/// </summary>
	private Button button_exit;
	private TransparentTablePanel tblPanelProductInformation4;
	private TransparentTablePanel panelTitles;
	//========================================
	/// <summary>
	///     Initializes a new instance of the <see cref="SystemInfoDialog"/> class.
	/// </summary>
	/// <param name="numFiles">The number of cleaned files.</param>
	/// <param name="isKryptonProc">Not used.</param>
	/// <param name="mainWindow">The main window.</param>
	public SystemInfoDialog(int numFiles, bool isKryptonProc, MainForm mainWindow)
	{
		// Must come first, because every following line writes to controls that
		// InitializeComponent creates.
		InitializeComponent();
		// The host is stored before it is read here and by the model and OS labels below, which
		// dereference it, so mainWindow must not be null. As Owner, the host keeps this dialog
		// above it, and CenterParent places the dialog over it.
		SetHost(mainWindow);
		this.Owner = GetHost();
		this.Icon = ImageResources.AppIcon();
		// numFiles is passed as the first argument to the localized count format.
		this.label.Text = string.Format(TextResources.GetProblemsCountFormat(), numFiles);
		this.label.StateCommon.TextColor = Themes.Current.TitleColor;
		this.kryptonWrapLabel_Header.Text = TextResources.SystemInfoTitle();
		this.kryptonWrapLabel_CleanLabel.Text = TextResources.CleanUp();
		this.l_SystemInfo.Text = TextResources.SystemCaption();
		this.modelLabel.Text = GetHost().LabelConfig.Model;
		// NameOs is the first format argument and the second is one of two strings, chosen by
		// Is64BitOS.
		this.osLabel.Text = string.Format(StringTable.ul(1015278010), GetHost().LabelConfig.NameOs,
			Setup.Mutual.Is64BitOS ? StringTable.ul(1015279776) : StringTable.ul(1015279797));
		this.l_HH2.Text = TextResources.FreeSpaceText();
		this.l_WDays2.Text = TextResources.TemporaryFilesText();
		this.l_MDays2.Text = TextResources.WindowsLogsAndCachesText();
		this.l_TimeRemaining2.Text = TextResources.RecycleBinText();
		this.l_PercentageCompletion1.Text = TextResources.SystemText();
		// The label name is inserted into the offer text, and ExtractPartsOfSpecialText then cuts
		// the text with a pattern built from that same name, so the pieces can go to two different
		// labels.
		string specialText = string.Format(TextResources.FullVersionOfferFormat(), Setup.LabelSetup.LabelName);
		string lefText, midText, rigText;
		ExtractPartsOfSpecialText(specialText, out lefText, out midText, out rigText);
		// The left and middle parts share the message label, with Environment.NewLine passed as a
		// third format argument; the right part goes to the label beneath it. If the split failed,
		// the middle and right parts are empty strings.
		this.kryptonWrapLabel_Message.Text = string.Format(StringTable.ul(1015264953), lefText, midText, Environment.NewLine);
		this.kryptonWrapLabel_UpdateInformation.Text = rigText;
		this.button_exit.Text = TextResources.Finish();
		this.button_Clean.Text = TextResources.CleanUp();
		// Three integer divisions by 1024, each one truncating, so 500,107,862,016 becomes
		// 488,386,584, then 476,940, then 465.
		long free = (Setup.Mutual.DriveSize() / 1024 / 1024 / 1024);
		this.driveSizeLabel.Text = string.Format(StringTable.ul(1015259776), free);
		this.driveCaptionLabel.Text = TextResources.DriveCaption();
		//
		var currentCulture = Setup.Mutual.MyCultureInfo();
		// In this else-if chain at most one branch runs, so each listed culture gets only its own
		// overrides, and any culture not listed falls to the final else.
		if (currentCulture == StringTable.ul(1015255720))
		{
			// This keeps the designer's 10 pt bold size for the exit button and changes only the
			// character set argument.
			this.button_exit.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015277925))
		{
			// The Krypton labels are resized through StateCommon.Font, the same property the
			// designer sets next to Font; the plain Label and the buttons use Font.
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 7f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_Clean.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015278632))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_Clean.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015255738))
		{
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015277932))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_CleanLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_Header.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015278789))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
			// This is the only branch that shrinks the count title, from 16 pt to 13 pt.
			this.label.StateCommon.Font = new Font("Segoe UI", 13f, FontStyle.Bold);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 7f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_Clean.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015278807))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_CleanLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_Header.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_exit.Font = new Font("Segoe UI", 7f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015255713))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_CleanLabel.StateCommon.Font = new Font("Segoe UI", 12f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_Header.StateCommon.Font = new Font("Segoe UI", 12f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015277938))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015262147))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015281857))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		else if (currentCulture == StringTable.ul(1015277950))
		{
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 10f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 8f, FontStyle.Regular, GraphicsUnit.Point, 238);
		}
		else
		{
			// Every culture that no branch above names gets only a smaller exit button font.
			this.button_exit.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		// This is a separate if, not part of the chain, so for this culture it runs after
		// whichever branch matched and overrides any font they both set. It is also the only place
		// that replaces the clean caption text, using a fixed string instead of
		// TextResources.CleanUp().
		if (currentCulture == StringTable.ul(1015278814))
		{
			this.kryptonWrapLabel_CleanLabel.Text = StringTable.ul(1015262159);
			this.kryptonWrapLabel_Message.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_UpdateInformation.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_CleanLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
			this.kryptonWrapLabel_Header.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 238);
			this.driveCaptionLabel.Font = new Font("Segoe UI", 7f, FontStyle.Regular, GraphicsUnit.Point, 238);
			this.button_Clean.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
		// This is subscribed after all texts and fonts are set; the handler runs when the form is
		// first shown.
		this.Shown += new System.EventHandler(MainUIFormShown);
	}
	//========================================
	// Private Methods
	//========================================
	/// <summary>
	/// MainUIFormShown.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void MainUIFormShown(object sender, EventArgs e)
	{
	}
	/// <summary>
	/// ShowActivity.
	/// </summary>
	/// <param name="state"></param>
	private void ShowActivity(object state)
	{
		// The (object state) signature fits a thread-pool or timer callback. Invoke runs
		// UpdateMainWindow_UI on the UI thread, and any exception, for example from a form without
		// a handle or one already disposed, is swallowed.
		try { Invoke(new Action(UpdateMainWindow_UI)); } catch (Exception) {}
	}
	/// <summary>
	/// UpdateLink.
	/// </summary>
	/// <param name="link"></param>
	/// <returns></returns>
	private string UpdateLink(string link)
	{
		// A null, empty or whitespace link yields an empty string without reaching the split.
		if (string.IsNullOrWhiteSpace(link)) return string.Empty;
		try {
			var textModelOS = string.Empty;
			var textMemoryInfo = string.Empty;
			// A count of 2 splits only at the first space, so "abc def ghi" becomes "abc" and "def
			// ghi", which are returned joined by a newline.
			var cadenas = link.Split(new[] { ' ' }, 2);
			if (!string.IsNullOrWhiteSpace(cadenas[0])) textModelOS = cadenas[0];
			// With no space there is no second element, so this index throws and the catch returns
			// the link unchanged.
			if (!string.IsNullOrWhiteSpace(cadenas[1])) textMemoryInfo = cadenas[1];
			return textModelOS + Environment.NewLine + textMemoryInfo;
		} catch (Exception) { return link; }
	}
	/// <summary>
	/// ExtractPartsOfSpecialText.
	/// </summary>
	/// <param name="originalText"></param>
	/// <param name="lefText"></param>
	/// <param name="midText"></param>
	/// <param name="rigText"></param>
	static void ExtractPartsOfSpecialText(string originalText, out string lefText, out string midText, out string rigText)
	{
		// All three outputs are set first, so every path, including an empty input or a failed
		// split, leaves them defined.
		lefText = string.Empty; midText = string.Empty; rigText = string.Empty;
		// The label name is formatted into the pattern text before it is compiled, so its
		// characters take part in the regex; the regex is built even when the input turns out to
		// be empty.
		var patternText = new Regex(string.Format(StringTable.ul(1015262080), Setup.LabelSetup.LabelName));
		if (!string.IsNullOrEmpty(originalText))
		{
			try
			{
				// One culture replaces the default pattern with a second one, also built around
				// the label name.
				if (Setup.Mutual.MyCultureInfo() == StringTable.ul(1015277932)) patternText = new Regex(string.Format(StringTable.ul(1015262131), Setup.LabelSetup.LabelName));
				// Regex.Split returns the text between matches plus any captured groups. Three
				// pieces therefore need two matches, or one match with a capture group.
				var parts = patternText.Split(originalText);
				// Assignment is sequential, so a split with a single piece sets lefText to the
				// whole text before parts[1] throws, and the other two outputs stay empty; the
				// failure is logged with its stack trace.
				lefText = parts[0];
				midText = parts[1];
				rigText = parts[2];
			} catch (Exception ex) { Setup.Logger.WriteErrorLog(StringTable.ul(1015262113) + ex.StackTrace); }
		}
	}
	//========================================
	// Public Methods
	//========================================
	/// <summary>
	/// GetHost.
	/// </summary>
	/// <returns></returns>
	private MainForm GetHost() {
		return _mainForm;
	}
	/// <summary>
	/// SetHost.
	/// </summary>
	/// <param name="value"></param>
	public void SetHost(MainForm value) {
		// Public, so a caller can replace the host after construction; Owner is not updated when
		// it does.
		_mainForm = value;
	}
	/// <summary>
	/// GetResult.
	/// </summary>
	/// <returns></returns>
	public CloseResult GetResult() {
		// Read this after the dialog has closed; before PressedTask runs it returns Close.
		return _buttonResult;
	}
	/// <summary>
	/// SetResult.
	/// </summary>
	/// <param name="value"></param>
	private void SetResult(CloseResult value) {
		_buttonResult = value;
	}
	/// <summary>
	/// MainUIFormMouseClick.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void MainUIFormMouseClick(object sender, MouseEventArgs e)
	{
		// The close zone is X from 720 to 750 and Y from 0 to 30 in the 750×450 design layout,
		// multiplied by the RelativeX and RelativeY values computed from the current Size. With
		// both factors at 1, a click at (735, 10) closes the dialog. Both bounds are strict and
		// child controls take their own clicks, so only the form surface counts.
		var relative = new Setup.LabelSetup(Size, new Size(750, 450));
		if (e.Button == MouseButtons.Left && e.Y > relative.RelativeY * 0f && e.Y < relative.RelativeY * 30f
			&& e.X > relative.RelativeX * 720f && e.X < relative.RelativeX * 750f)
		{
			PressedTask(CloseResult.Close);
		}
	}
	/// <summary>
	/// button_Clean_Click.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void button_Clean_Click(object sender, EventArgs e)
	{
		PressedTask(CloseResult.Clean);
	}
	/// <summary>
	/// PressedTask.
	/// </summary>
	/// <param name="buttonResult"></param>
	void PressedTask(CloseResult buttonResult)
	{
		// The result is stored before Close so that closing handlers and the caller reading
		// GetResult already see it, and the host's TopMost flag is cleared before the dialog
		// leaves the screen.
		ActivarVentanaPrincipal();
		this.SetResult(buttonResult);
		this.Close();
	}
	/// <summary>
	/// EnableMainWindows.
	/// </summary>
	private void ActivarVentanaPrincipal()
	{
		// A missing host is skipped, and any exception from setting the flag is ignored so that
		// closing still goes ahead.
		try { if (this.GetHost() != null) this.GetHost().TopMost = false; } catch (Exception) { }
	}
	/// <summary>
	/// button_exit_Click
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void button_exit_Click(object sender, EventArgs e)
	{
		PressedTask(CloseResult.Exit);
	}
	/// <summary>
	/// MainUIFormPaint.
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	void MainUIFormPaint(object sender, System.Windows.Forms.PaintEventArgs e)
	{
		// FormBorderStyle is None, so this one-pixel black line drawn around the client area is
		// the dialog's only frame.
		System.Drawing.Rectangle rc = this.ClientRectangle;
		Graphics g = e.Graphics;
		System.Windows.Forms.ControlPaint.DrawBorder(g, rc, System.Drawing.Color.Black, System.Windows.Forms.ButtonBorderStyle.Solid);
	}
	/// <summary>
	/// Dispose.
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing)
	{
		// The child controls sit in Controls, so base.Dispose releases them; components is
		// disposed only when it has been assigned.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// UpdateMainWindow_UI.
	/// </summary>
	private void UpdateMainWindow_UI() {
		// The handle and disposed checks keep a late callback from touching a form that is not
		// shown or already closed.
		if (this.GetHost() != null && this.IsHandleCreated && !this.IsDisposed) {
			this.GetHost().TopMost = false;
			this.TopMost = false;
		}
	}
}
