/*
 * Shows a borderless dialog where the user types or pastes a four-part license key and sends it to
 * BackOffice for checking on a BackgroundWorker. A 500 ms timer copies the clipboard text into a
 * field, and a change in the first box tries to split that text across all four boxes. Clicking
 * Register runs the worker and pumps messages until it finishes, so OnCheckKeyCompleted runs while
 * OnRegisterClick is still waiting. After a successful check and save, subscribers get the result,
 * MainForm's settings and layout are updated, and the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed class RegistrationForm : Form
{
	// Events
	public delegate void RegistrationResultHandler(bool success);

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private RegistrationForm.RegistrationResultHandler registrationCompleted;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private bool isRegistered;
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private MainForm model;
	private KryptonWrapLabel haveKeyDescriptionLabel;
	private KryptonLabel enterKeyLabel;
	private BackgroundWorker keyWorker;
	private KryptonWrapLabel titleLabel;
	private KryptonWrapLabel noKeyDescriptionLabel;
	private ActionButton registerButton;
	private ActionButton3 buyButton;
	private KryptonWrapLabel noKeyHeaderLabel;
	private KryptonWrapLabel haveKeyHeaderLabel;
	private System.Windows.Forms.Timer progressTimer;
	private KryptonTextBox keyPart4Box;
	private KryptonTextBox keyPart3Box;
	private KryptonTextBox keyPart2Box;
	private KryptonTextBox keyPart1Box;
	private System.Windows.Forms.Timer clipboardTimer;

	// Fields
	private string clipboardText = null;
	/// <summary>
	/// Set only after a successful save; OnProgressTimerTick checks it for null before closing it.
	/// </summary>
	private ProgressForm progressForm = null;
	private IContainer components = null;

	// Constructors
	public RegistrationForm(bool isOffer)
	{
		this.InitializeComponent();
		base.Icon = ImageResources.AppIcon();
		this.registerButton.Text = TextResources.RegisterButtonText();

		if (isOffer)
		{
			this.buyButton.Text = TextResources.RenewText();
		}
		else
		{
			this.buyButton.Text = TextResources.BuyButtonText();
		}

		((Control)this.titleLabel).Text = string.Format(TextResources.RegistrationTitle(), new object[]
		{
			LabelSetup.LabelName
		});
		((Control)this.haveKeyHeaderLabel).Text = TextResources.HaveKeyHeader();
		((Control)this.haveKeyDescriptionLabel).Text = TextResources.HaveKeyDescription();
		((Control)this.enterKeyLabel).Text = TextResources.EnterKeyLabel();
		((Control)this.noKeyHeaderLabel).Text = TextResources.NoKeyHeader();
		((Control)this.noKeyDescriptionLabel).Text = string.Format(TextResources.NoKeyDescription(), new object[]
		{
			LabelSetup.LabelName
		});

		// Two culture values get font adjustments; every other culture keeps the fonts set in
		// InitializeComponent.
		string culture = Mutual.MyCultureInfo();
		if (culture == StringTable.Get(1015278814))
		{
			this.registerButton.Font = new Font(StringTable.Get(1015269184), 9f);
		}
		else if (culture == StringTable.Get(1015278632))
		{
			this.AdjustBuyButtonFont(isOffer);
		}

		this.registerButton.SetTextColor(Color.White);
		this.clipboardTimer.Start();
	}

	// Events & Handlers
	public void AddRegistrationHandler(RegistrationForm.RegistrationResultHandler handler)
	{
		RegistrationForm.RegistrationResultHandler current = this.registrationCompleted;
		RegistrationForm.RegistrationResultHandler value;
		do
		{
			value = current;
			// Lock-free add: if another thread swaps the delegate between the read and the
			// CompareExchange, the loop rereads it and combines again.
			RegistrationForm.RegistrationResultHandler value2 = (RegistrationForm.RegistrationResultHandler)Delegate.Combine(value, handler);
			current = Interlocked.CompareExchange<RegistrationForm.RegistrationResultHandler>(ref this.registrationCompleted, value2, value);
		}
		while (current != value);
	}

	public void RemoveRegistrationHandler(RegistrationForm.RegistrationResultHandler handler)
	{
		RegistrationForm.RegistrationResultHandler current = this.registrationCompleted;
		RegistrationForm.RegistrationResultHandler value;
		do
		{
			value = current;
			RegistrationForm.RegistrationResultHandler value2 = (RegistrationForm.RegistrationResultHandler)Delegate.Remove(value, handler);
			current = Interlocked.CompareExchange<RegistrationForm.RegistrationResultHandler>(ref this.registrationCompleted, value2, value);
		}
		while (current != value);
	}
	// Methods
	private void AdjustBuyButtonFont(bool isOffer)
	{
		// For a non-offer dialog, the buy button keeps its 13pt font from InitializeComponent.
		if (isOffer)
		{
			this.buyButton.Font = new Font(StringTable.Get(1015269184), 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
		}
	}

	private bool FillKeyFields(string key, bool showError)
	{
		bool flag = Mutual.CheckKey(key);
		bool result;
		if (flag)
		{
			// Indexes four groups, so it relies on any key that passes CheckKey having at least
			// four dash-separated groups.
			string[] array = key.Split(new char[]
			{
				'-'
			});
			((Control)this.keyPart1Box).Text = array[0];
			((Control)this.keyPart2Box).Text = array[1];
			((Control)this.keyPart3Box).Text = array[2];
			((Control)this.keyPart4Box).Text = array[3];
			result = true;
		}
		else
		{
			bool flag2 = showError;
			if (flag2)
			{
				MessageBox.Show(TextResources.InvalidKeyMessage());
			}

			result = false;
		}

		return result;
	}

	public bool IsRegistered()
	{
		return this.isRegistered;
	}

	private void SetRegistered(bool value)
	{
		this.isRegistered = value;
	}

	public MainForm GetModel()
	{
		return this.model;
	}

	public void SetModel(MainForm value)
	{
		this.model = value;
	}

	private void OnFormMouseClick(object sender, MouseEventArgs e)
	{
		LabelSetup labelSetup = new LabelSetup(this.Size, new Size?(new Size(473, 391)));
		// The hit box is x 450–464 and y 7–21 on the 473x391 design size, scaled by
		// RelativeX/RelativeY; at a scale of 1, a click at x 455, y 10 matches.
		bool flag = e.Button == MouseButtons.Left && (float)e.Y > labelSetup.RelativeY * 7f && (float)e.Y < labelSetup.RelativeY * 21f && (float)e.X > labelSetup.RelativeX * 450f && (float)e.X < labelSetup.RelativeX * 464f;
		if (flag)
		{
			this.ClearClipboard();
			// The form has no border and so no system close button; this region is the only way to
			// dismiss it without registering.
			base.Close();
			this.SetRegistered(false);
		}
	}

	private void ClearClipboard()
	{
		try
		{
			// The clipboard can be held by another process and throw; failure is ignored.
			Clipboard.Clear();
		}
		catch (Exception)
		{
		}
	}

	private void OnBuyClick(object sender, EventArgs e)
	{
		Reviver.OpenReviverUrl(default(ReviverType), this.GetModel().LabelConfig.BuyLink, false, false);
	}

	private void OnClipboardTimerTick(object sender, EventArgs e)
	{
		try
		{
			// The text is only cached here; TryFillKeyFromClipboard uses it the next time the
			// first box changes.
			this.clipboardText = Clipboard.GetText();
		}
		catch (Exception)
		{
		}
	}

	private void OnRegisterClick(object sender, EventArgs e)
	{
		bool isBusy = this.keyWorker.IsBusy;
		if (isBusy)
		{
			return;
		}

		try
		{
			this.Cursor = Cursors.WaitCursor;
			this.keyWorker.RunWorkerAsync(this.ComposeKey());
			// Pumps messages until the worker finishes, so the RunWorkerCompleted handler runs
			// before the cursor is reset.
			while (this.keyWorker.IsBusy)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}
		finally
		{
			this.Cursor = Cursors.Default;
		}
	}

	private string ComposeKey()
	{
		string text = string.Format(StringTable.Get(1015235411), new object[]
		{
			((Control)this.keyPart1Box).Text,
			((Control)this.keyPart2Box).Text,
			((Control)this.keyPart3Box).Text,
			((Control)this.keyPart4Box).Text
		});
		return text;
	}

	private void OnCheckKeyWork(object sender, DoWorkEventArgs e)
	{
		// With a null or empty key, BackOffice is not contacted and this default tuple with -1.0
		// goes to the completion handler.
		Tuple<string, double> tuple = new Tuple<string, double>(null, -1.0);
		string text = e.Argument as string;
		bool flag = !string.IsNullOrEmpty(text);
		if (flag)
		{
			BackOffice backOffice = new BackOffice();
			tuple = backOffice.CheckKey(text);
		}

		e.Result = tuple;
	}

	private void OnCheckKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		Tuple<string, double> tuple = (Tuple<string, double>)e.Result;
		// Item1 other than the expected success value is shown, together with Item2, as a notice,
		// and nothing is saved.
		bool flag = tuple.Item1 != StringTable.Get(1015235397);
		if (flag)
		{
			ExpiryNoticeForm notice = new ExpiryNoticeForm(false, tuple.Item1, tuple.Item2);
			notice.ShowDialog();
			notice.Dispose();
			return;
		}

		bool flag2 = Mutual.SaveRegistrationLocalAndRemote(this.ComposeKey());
		// The saved flag is stored whether the save succeeded or failed.
		SettingsStore.SetRegged(flag2);
		bool flag3 = flag2;
		if (flag3)
		{
			this.progressForm = new ProgressForm();
			this.progressTimer.Enabled = true;
			this.progressTimer.Start();
			// Blocks until the progress timer closes the form, five seconds after it starts.
			this.progressForm.ShowDialog();
			this.progressForm.Dispose();
		}
		else
		{
			ExpiryNoticeForm notice2 = new ExpiryNoticeForm(false, StringTable.Get(1015259725), -1.0);
			notice2.ShowDialog();
			notice2.Dispose();
			return;
		}

		bool flag4 = this.registrationCompleted != null;
		if (flag4)
		{
			// flag2 is always true here, because the failure branch has already returned.
			this.registrationCompleted(flag2);
		}

		Mutual.GetReviverConfig();
		((Control)this.GetModel().SettingsPage.SplashCheckBox).Enabled = false;
		this.GetModel().SettingsPage.SplashCheckBox.Checked = true;
		SettingsStore.SetShowSplash(false);
		((Control)this.GetModel().SettingsPage.DiscountCheckBox).Enabled = false;
		this.GetModel().SettingsPage.DiscountCheckBox.Checked = true;
		SettingsStore.SetShowOffer(false);
		this.GetModel().RefreshLayout();
		this.GetModel().RefreshMenuText();
		base.Close();
		this.progressTimer.Stop();
		this.GetModel().SwitchPage(default(ActionKind), null, null, false);
	}

	private void OnProgressTimerTick(object sender, EventArgs e)
	{
		bool flag = this.progressForm != null;
		if (flag)
		{
			// Stops itself first, so the progress form is closed only once.
			this.progressTimer.Stop();
			this.progressForm.Close();
		}
	}

	[STAThread]
	private void OnKeyPart1Changed(object sender, EventArgs e)
	{
		// If the cached clipboard text is a valid key, all four boxes are filled and the focus is
		// not moved.
		bool flag = this.TryFillKeyFromClipboard();
		if (flag)
		{
			return;
		}

		bool flag2 = ((Control)this.keyPart1Box).Text.Length == 5;
		if (flag2)
		{
			this.keyPart2Box.Focus();
		}
	}

	private bool TryFillKeyFromClipboard()
	{
		bool flag = this.clipboardText != null;
		bool result;
		if (flag)
		{
			// The trimmed text is written back, so later calls check the trimmed value.
			this.clipboardText = this.clipboardText.Trim();
			bool flag2 = Mutual.CheckKey(this.clipboardText);
			if (flag2)
			{
				bool flag3 = this.FillKeyFields(this.clipboardText, false);
				bool flag4 = flag3;
				if (flag4)
				{
					result = true;
					return result;
				}
			}
		}

		result = false;
		return result;
	}

	private void OnKeyPart2Changed(object sender, EventArgs e)
	{
		// Each box holds at most five characters, so reaching five moves the focus to the next
		// box.
		bool flag = ((Control)this.keyPart2Box).Text.Length == 5;
		if (flag)
		{
			this.keyPart3Box.Focus();
		}
	}

	private void OnKeyPart3Changed(object sender, EventArgs e)
	{
		bool flag = ((Control)this.keyPart3Box).Text.Length == 5;
		if (flag)
		{
			this.keyPart4Box.Focus();
		}
	}

	private void OnKeyPart4Changed(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// The four key boxes take five characters each and move the focus through their TextChanged
	/// handlers. The progress timer has a 5000 ms interval, and the clipboard timer is enabled at
	/// 500 ms. The 473x391 client size is the design size used for OnFormMouseClick's hit box.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new Container();
		this.haveKeyHeaderLabel = new KryptonWrapLabel();
		this.haveKeyDescriptionLabel = new KryptonWrapLabel();
		this.enterKeyLabel = new KryptonLabel();
		this.noKeyHeaderLabel = new KryptonWrapLabel();
		this.keyWorker = new BackgroundWorker();
		this.titleLabel = new KryptonWrapLabel();
		this.noKeyDescriptionLabel = new KryptonWrapLabel();
		this.progressTimer = new System.Windows.Forms.Timer(this.components);
		this.keyPart4Box = new KryptonTextBox();
		this.keyPart3Box = new KryptonTextBox();
		this.keyPart2Box = new KryptonTextBox();
		this.keyPart1Box = new KryptonTextBox();
		this.clipboardTimer = new System.Windows.Forms.Timer(this.components);
		this.buyButton = new ActionButton3();
		this.registerButton = new ActionButton();
		base.SuspendLayout();
		((Control)this.haveKeyHeaderLabel).AutoSize = false;
		((Control)this.haveKeyHeaderLabel).Font = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
		((Control)this.haveKeyHeaderLabel).ForeColor = Color.FromArgb(61, 133, 218);
		((Control)this.haveKeyHeaderLabel).Location = new Point(0, 58);
		((Control)this.haveKeyHeaderLabel).Name = StringTable.Get(1015235445);
		((Control)this.haveKeyHeaderLabel).Size = new Size(234, 39);
		this.haveKeyHeaderLabel.StateCommon.Font = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
		this.haveKeyHeaderLabel.StateCommon.TextColor = Color.FromArgb(61, 133, 218);
		((Control)this.haveKeyHeaderLabel).Text = StringTable.Get(1015235433);
		((Label)this.haveKeyHeaderLabel).TextAlign = ContentAlignment.TopCenter;
		((Control)this.haveKeyDescriptionLabel).AutoSize = false;
		((Control)this.haveKeyDescriptionLabel).Font = new Font(StringTable.Get(1015269184), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((Control)this.haveKeyDescriptionLabel).ForeColor = Color.Black;
		((Control)this.haveKeyDescriptionLabel).Location = new Point(8, 100);
		((Control)this.haveKeyDescriptionLabel).Name = StringTable.Get(1015255765);
		((Control)this.haveKeyDescriptionLabel).Size = new Size(220, 80);
		this.haveKeyDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(1015269184), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.haveKeyDescriptionLabel.StateCommon.TextColor = Color.Black;
		((Control)this.haveKeyDescriptionLabel).Text = StringTable.Get(1015235343);
		((Label)this.haveKeyDescriptionLabel).TextAlign = ContentAlignment.TopCenter;
		((Control)this.enterKeyLabel).AutoSize = false;
		((Control)this.enterKeyLabel).Location = new Point(0, 185);
		((Control)this.enterKeyLabel).Name = StringTable.Get(1015235564);
		((Control)this.enterKeyLabel).Size = new Size(235, 22);
		this.enterKeyLabel.StateCommon.ShortText.Color1 = Color.Black;
		this.enterKeyLabel.StateCommon.ShortText.Font = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
		this.enterKeyLabel.StateCommon.ShortText.TextH = PaletteRelativeAlign.Center;
		((Control)this.enterKeyLabel).TabIndex = 6;
		this.enterKeyLabel.Values.Text = TextResources.EnterKeyLabel();
		((Control)this.noKeyHeaderLabel).AutoSize = false;
		((Control)this.noKeyHeaderLabel).Font = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
		((Control)this.noKeyHeaderLabel).ForeColor = Color.FromArgb(255, 128, 0);
		((Control)this.noKeyHeaderLabel).Location = new Point(238, 58);
		((Control)this.noKeyHeaderLabel).Name = StringTable.Get(1015235457);
		((Control)this.noKeyHeaderLabel).Size = new Size(234, 39);
		this.noKeyHeaderLabel.StateCommon.Font = new Font(StringTable.Get(1015269184), 10f, FontStyle.Bold);
		this.noKeyHeaderLabel.StateCommon.TextColor = Color.FromArgb(255, 128, 0);
		((Control)this.noKeyHeaderLabel).Text = StringTable.Get(1015235508);
		((Label)this.noKeyHeaderLabel).TextAlign = ContentAlignment.TopCenter;
		this.keyWorker.DoWork += new DoWorkEventHandler(this.OnCheckKeyWork);
		this.keyWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.OnCheckKeyCompleted);
		((Control)this.titleLabel).AutoSize = false;
		((Control)this.titleLabel).Font = new Font(StringTable.Get(1015269184), 12f, FontStyle.Bold);
		((Control)this.titleLabel).ForeColor = Color.Black;
		((Control)this.titleLabel).Location = new Point(16, 9);
		((Control)this.titleLabel).Margin = new Padding(0);
		((Control)this.titleLabel).Name = StringTable.Get(1015281403);
		((Control)this.titleLabel).Size = new Size(433, 46);
		this.titleLabel.StateCommon.Font = new Font(StringTable.Get(1015269184), 12f, FontStyle.Bold);
		this.titleLabel.StateCommon.TextColor = Color.Black;
		((Control)this.titleLabel).Text = StringTable.Get(1015234642);
		((Label)this.titleLabel).TextAlign = ContentAlignment.TopCenter;
		((Control)this.noKeyDescriptionLabel).AutoSize = false;
		((Control)this.noKeyDescriptionLabel).Font = new Font(StringTable.Get(1015269184), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((Control)this.noKeyDescriptionLabel).ForeColor = Color.Black;
		((Control)this.noKeyDescriptionLabel).Location = new Point(244, 100);
		((Control)this.noKeyDescriptionLabel).Name = StringTable.Get(1015234675);
		((Control)this.noKeyDescriptionLabel).Size = new Size(220, 120);
		this.noKeyDescriptionLabel.StateCommon.Font = new Font(StringTable.Get(1015269184), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.noKeyDescriptionLabel.StateCommon.TextColor = Color.Black;
		((Control)this.noKeyDescriptionLabel).Text = StringTable.Get(1015234659);
		((Label)this.noKeyDescriptionLabel).TextAlign = ContentAlignment.TopCenter;
		this.progressTimer.Interval = 5000;
		this.progressTimer.Tick += new EventHandler(this.OnProgressTimerTick);
		((Control)this.keyPart4Box).Location = new Point(174, 209);
		this.keyPart4Box.MaxLength = 5;
		this.keyPart4Box.Multiline = true;
		((Control)this.keyPart4Box).Name = StringTable.Get(1015234700);
		((Control)this.keyPart4Box).Size = new Size(50, 22);
		this.keyPart4Box.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart4Box.StateCommon.Border.Draw = InheritBool.True;
		this.keyPart4Box.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.keyPart4Box.StateCommon.Content.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart4Box.StateCommon.Content.Font = new Font(StringTable.Get(1015268514), 10f);
		((Control)this.keyPart4Box).TabIndex = 29;
		this.keyPart4Box.TextAlign = HorizontalAlignment.Center;
		this.keyPart4Box.WordWrap = false;
		((Control)this.keyPart4Box).TextChanged += new EventHandler(this.OnKeyPart4Changed);
		((Control)this.keyPart3Box).Location = new Point(120, 209);
		this.keyPart3Box.MaxLength = 5;
		this.keyPart3Box.Multiline = true;
		((Control)this.keyPart3Box).Name = StringTable.Get(1015234720);
		((Control)this.keyPart3Box).Size = new Size(50, 22);
		this.keyPart3Box.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart3Box.StateCommon.Border.Draw = InheritBool.True;
		this.keyPart3Box.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.keyPart3Box.StateCommon.Content.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart3Box.StateCommon.Content.Font = new Font(StringTable.Get(1015268514), 10f);
		((Control)this.keyPart3Box).TabIndex = 28;
		this.keyPart3Box.TextAlign = HorizontalAlignment.Center;
		this.keyPart3Box.WordWrap = false;
		((Control)this.keyPart3Box).TextChanged += new EventHandler(this.OnKeyPart3Changed);
		((Control)this.keyPart2Box).Location = new Point(66, 209);
		this.keyPart2Box.MaxLength = 5;
		this.keyPart2Box.Multiline = true;
		((Control)this.keyPart2Box).Name = StringTable.Get(1015234900);
		((Control)this.keyPart2Box).Size = new Size(50, 22);
		this.keyPart2Box.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart2Box.StateCommon.Border.Draw = InheritBool.True;
		this.keyPart2Box.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.keyPart2Box.StateCommon.Content.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart2Box.StateCommon.Content.Font = new Font(StringTable.Get(1015268514), 10f);
		((Control)this.keyPart2Box).TabIndex = 27;
		this.keyPart2Box.TextAlign = HorizontalAlignment.Center;
		this.keyPart2Box.WordWrap = false;
		((Control)this.keyPart2Box).TextChanged += new EventHandler(this.OnKeyPart2Changed);
		((Control)this.keyPart1Box).Location = new Point(12, 209);
		this.keyPart1Box.MaxLength = 5;
		this.keyPart1Box.Multiline = true;
		((Control)this.keyPart1Box).Name = StringTable.Get(1015234888);
		((Control)this.keyPart1Box).Size = new Size(50, 22);
		this.keyPart1Box.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart1Box.StateCommon.Border.Draw = InheritBool.True;
		this.keyPart1Box.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.keyPart1Box.StateCommon.Content.Color1 = Color.FromArgb(64, 64, 64);
		this.keyPart1Box.StateCommon.Content.Font = new Font(StringTable.Get(1015268514), 10f);
		((Control)this.keyPart1Box).TabIndex = 26;
		this.keyPart1Box.TextAlign = HorizontalAlignment.Center;
		this.keyPart1Box.WordWrap = false;
		((Control)this.keyPart1Box).TextChanged += new EventHandler(this.OnKeyPart1Changed);
		this.clipboardTimer.Enabled = true;
		this.clipboardTimer.Interval = 500;
		this.clipboardTimer.Tick += new EventHandler(this.OnClipboardTimerTick);
		this.buyButton.BackColor = Color.Transparent;
		this.buyButton.Font = new Font(StringTable.Get(1015269184), 13f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.buyButton.SetDrawFocusRectangle(false);
		this.buyButton.Location = new Point(258, 249);
		this.buyButton.Name = StringTable.Get(1015234941);
		this.buyButton.SetDrawBorder(false);
		this.buyButton.Size = new Size(191, 40);
		this.buyButton.TabIndex = 16;
		this.buyButton.SetTextColor(Color.White);
		this.buyButton.AddClickHandler(new EventHandler(this.OnBuyClick));
		this.registerButton.BackColor = Color.Transparent;
		this.registerButton.Font = new Font(StringTable.Get(1015269184), 13f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.registerButton.Location = new Point(21, 249);
		this.registerButton.Name = StringTable.Get(1015234925);
		this.registerButton.Size = new Size(191, 40);
		this.registerButton.TabIndex = 15;
		this.registerButton.SetTextColor(Color.White);
		this.registerButton.AddClickHandler(new EventHandler(this.OnRegisterClick));
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.RegistrationBackground();
		this.BackgroundImageLayout = ImageLayout.Stretch;
		base.ClientSize = new Size(473, 391);
		base.Controls.Add(this.keyPart4Box);
		base.Controls.Add(this.keyPart3Box);
		base.Controls.Add(this.keyPart2Box);
		base.Controls.Add(this.keyPart1Box);
		base.Controls.Add(this.buyButton);
		base.Controls.Add(this.registerButton);
		base.Controls.Add(this.noKeyDescriptionLabel);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.noKeyHeaderLabel);
		base.Controls.Add(this.enterKeyLabel);
		base.Controls.Add(this.haveKeyDescriptionLabel);
		base.Controls.Add(this.haveKeyHeaderLabel);
		base.DoubleBuffered = true;
		base.FormBorderStyle = FormBorderStyle.None;
		base.Name = StringTable.Get(1015234844);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		this.Text = StringTable.Get(1015234864);
		base.MouseClick += new MouseEventHandler(this.OnFormMouseClick);
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
