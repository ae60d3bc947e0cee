/*
 * A borderless dialog that collects an email address, checks it, and posts it to a backoffice
 * address along with machine, culture, label, version and key details. When the server replies
 * with the expected text, the form shows a confirmation and closes itself after a timer. The
 * constructor first builds the controls in InitializeComponent and then replaces their placeholder
 * texts with localized resources. A submit runs ValidateEmail, then BuildRequestData, then a
 * blocking web request, and any failure is only logged. A left click in a small area near the top
 * right edge closes the form.
 */
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Setup;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;

public sealed class ActivationForm : Form
{
	/// <summary>
	/// Set by ValidateEmail when parsing succeeds; no other member of this class reads it.
	/// </summary>
	private MailAddress emailAddress;

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private MainForm context;

	private KryptonWrapLabel messageLabel;

	private Button submitButton;

	private FlowPanel linkPanel;

	private KryptonWrapLabel linkLabel;

	private KryptonWrapLabel infoLabel;

	private KryptonTextBox emailTextBox;

	private ErrorProvider errorProvider;

	private System.Windows.Forms.Timer closeTimer;

	private System.ComponentModel.IContainer components = null;

	public ActivationForm()
	{
		this.InitializeComponent();
		this.StartPosition = FormStartPosition.CenterParent;
		this.Icon = ImageResources.AppIcon();
		// The window caption and the link label show the same resource text.
		this.Text = this.linkLabel.Text = TextResources.MobileAppTitle();
		this.linkLabel.Cursor = Cursors.Hand;
		this.messageLabel.Text = TextResources.MobileAppPrompt();
		this.submitButton.Text = TextResources.SendText();
		this.infoLabel.Text = TextResources.EmailPrivacyNote();
	}

	public MainForm Context()
	{
		return this.context;
	}

	public void Context(MainForm context)
	{
		this.context = context;
	}

	private void OnFormMouseClick(object sender, MouseEventArgs args)
	{
		// The hit box is written in the 500x414 design coordinates and scaled by LabelSetup's
		// RelativeX/RelativeY. With both factors at 1, a left click at x 471–499 and y 6–24 closes
		// the form, because the bounds are strict.
		LabelSetup labelSetup = new LabelSetup(this.Size, new Size?(new Size(500, 414)));
		if (args.Button == MouseButtons.Left && args.Y > labelSetup.RelativeY * 5f && args.Y < labelSetup.RelativeY * 25f && args.X > labelSetup.RelativeX * 470f && args.X < labelSetup.RelativeX * 500f)
		{
			this.Close();
		}
	}

	private void OnLinkClick(object sender, EventArgs args)
	{
		Mutual.GotoWebConditional(LabelSetup.MobileLink, false, false);
	}

	private void OnSubmitClick(object sender, EventArgs args)
	{
		// An empty box does nothing at all, and no error icon is shown.
		bool flag = string.IsNullOrEmpty(this.emailTextBox.Text);
		if (!flag)
		{
			// ValidateEmail sets or clears the error icon itself, so this method only acts on a
			// true result.
			bool flag2 = this.ValidateEmail();
			if (flag2)
			{
				string data = this.BuildRequestData();
				WebRequest webRequest = WebRequest.Create(LabelSetup.BackofficeLink);
				byte[] bytes = Encoding.UTF8.GetBytes(data);
				webRequest.Method = StringTable.ul(1015278397);
				// The timeout is in milliseconds, so the request waits up to 10 seconds.
				webRequest.Timeout = 10000;
				webRequest.ContentType = StringTable.ul(1015278378);
				// This is the UTF-8 byte count, not the character count, so an address with
				// non-ASCII characters still matches the body that is sent.
				webRequest.ContentLength = (long)bytes.Length;
				try
				{
					Stream requestStream;
					// The body has to be fully written and its stream closed before GetResponse is
					// called.
					using (requestStream = webRequest.GetRequestStream())
					{
						requestStream.Write(bytes, 0, bytes.Length);
					}
					string text;
					using (WebResponse response = webRequest.GetResponse())
					{
						using (requestStream = response.GetResponseStream())
						{
							StreamReader streamReader = new StreamReader(requestStream);
							try
							{
								text = streamReader.ReadToEnd();
							}
							finally
							{
								if (streamReader != null)
								{
									((IDisposable)streamReader).Dispose();
								}
							}
						}
					}
					// Success needs an exact match of the whole response body. Any other reply
					// leaves the form unchanged and shows no message.
					bool flag3 = text == StringTable.ul(1015278578);
					if (flag3)
					{
						this.messageLabel.Text = TextResources.LinkSentMessage();
						// With the input and the button hidden, there is no way to submit again
						// while the confirmation is showing.
						this.emailTextBox.Visible = (this.submitButton.Visible = false);
						// The timer interval is 5000 ms, so the confirmation stays visible for 5
						// seconds before OnCloseTimerTick closes the form.
						this.closeTimer.Enabled = true;
						this.closeTimer.Start();
					}
				}
				catch (Exception ex)
				{
					// Network and server errors only reach the log, and the user sees no change.
					Logger.WriteErrorLog(ex.Message, 0);
				}
			}
		}
	}

	private string BuildRequestData()
	{
		// The six values are passed in this order, so placeholder index 0 is the MAC address and
		// index 5 is the typed email.
		string value = string.Format(StringTable.ul(1015278591), new object[]
		{
			Mutual.GetMacAddress(),
			Mutual.MyCultureInfo(),
			LabelSetup.LabelId,
			Mutual.VersionString,
			LabelSetup.GetCustom1Key(),
			this.emailTextBox.Text
		});
		return value;
	}

	private bool ValidateEmail()
	{
		try
		{
			// The MailAddress constructor throws ArgumentException for empty input and
			// FormatException for a malformed address. Those exceptions are the whole validation.
			this.emailAddress = new MailAddress(this.emailTextBox.Text);
			this.errorProvider.SetError(this.emailTextBox, string.Empty);
			return true;
		}
		catch (ArgumentException)
		{
			// This path returns false without showing an error icon.
			return false;
		}
		catch (FormatException)
		{
			string text = TextResources.InvalidEmailMessage();
			this.errorProvider.SetError(this.emailTextBox, text);
			return false;
		}
	}

	private void OnEmailTextChanged(object sender, EventArgs args)
	{
		// Any edit clears the error icon left by a failed validation.
		this.errorProvider.SetError(this.emailTextBox, string.Empty);
	}

	private void OnCloseTimerTick(object sender, EventArgs args)
	{
		if (this.closeTimer != null)
		{
			// Stopping the timer first keeps it from ticking again while the form closes.
			this.closeTimer.Stop();
			try
			{
				this.Close();
			}
			catch (Exception ex)
			{
				Logger.WriteErrorLog(ex.Message, 0);
			}
		}
	}

	private void OnFormShown(object sender, EventArgs args)
	{
		// Focus is set on Shown because a control cannot take focus before the form is visible.
		this.emailTextBox.Focus();
	}

	protected override void Dispose(bool disposing)
	{
		// components owns errorProvider and closeTimer, so disposing it releases both.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Layout uses 500x414 client pixels. The texts set here are overwritten by the constructor,
	/// and AcceptButton makes Enter run OnSubmitClick.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.messageLabel = new KryptonWrapLabel();
		this.submitButton = new Button();
		this.emailTextBox = new KryptonTextBox();
		this.errorProvider = new ErrorProvider(this.components);
		this.closeTimer = new System.Windows.Forms.Timer(this.components);
		this.linkPanel = new FlowPanel();
		this.linkLabel = new KryptonWrapLabel();
		this.infoLabel = new KryptonWrapLabel();
		((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
		this.linkPanel.SuspendLayout();
		base.SuspendLayout();
		this.messageLabel.AutoEllipsis = true;
		this.messageLabel.AutoSize = false;
		this.messageLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.messageLabel.ForeColor = Color.Black;
		this.messageLabel.Location = new Point(20, 181);
		this.messageLabel.Name = StringTable.ul(1015278509);
		this.messageLabel.Size = new Size(460, 38);
		this.messageLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.messageLabel.StateCommon.TextColor = Color.Black;
		this.messageLabel.Text = StringTable.ul(1015277634);
		this.messageLabel.TextAlign = ContentAlignment.BottomCenter;
		this.submitButton.BackColor = Color.FromArgb(74, 164, 226);
		this.submitButton.FlatAppearance.BorderSize = 0;
		this.submitButton.FlatAppearance.MouseDownBackColor = Color.FromArgb(40, 125, 184);
		this.submitButton.FlatAppearance.MouseOverBackColor = Color.FromArgb(106, 194, 255);
		this.submitButton.FlatStyle = FlatStyle.Flat;
		this.submitButton.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.submitButton.ForeColor = Color.White;
		this.submitButton.Location = new Point(190, 275);
		this.submitButton.Name = StringTable.ul(1015277579);
		this.submitButton.Size = new Size(120, 30);
		this.submitButton.TabIndex = 1;
		this.submitButton.Text = StringTable.ul(1015277621);
		this.submitButton.UseVisualStyleBackColor = false;
		this.submitButton.Click += this.OnSubmitClick;
		this.emailTextBox.Location = new Point(65, 230);
		this.emailTextBox.Margin = new Padding(0);
		this.emailTextBox.MaxLength = 60;
		this.emailTextBox.Multiline = true;
		this.emailTextBox.Name = StringTable.ul(1015277602);
		this.emailTextBox.PaletteMode = PaletteMode.ProfessionalSystem;
		this.emailTextBox.Size = new Size(370, 23);
		this.emailTextBox.StateCommon.Back.Color1 = Color.White;
		this.emailTextBox.StateCommon.Border.Color1 = Color.FromArgb(64, 64, 64);
		this.emailTextBox.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
		this.emailTextBox.StateCommon.Border.Rounding = 0;
		this.emailTextBox.StateCommon.Content.Color1 = Color.Black;
		this.emailTextBox.StateCommon.Content.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.emailTextBox.TabIndex = 4;
		this.emailTextBox.TextChanged += this.OnEmailTextChanged;
		this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		this.errorProvider.ContainerControl = this;
		this.closeTimer.Interval = 5000;
		this.closeTimer.Tick += this.OnCloseTimerTick;
		this.linkPanel.BackColor = Color.Transparent;
		this.linkPanel.Controls.Add(this.linkLabel);
		this.linkPanel.Controls.Add(this.infoLabel);
		this.linkPanel.Location = new Point(75, 370);
		this.linkPanel.Margin = new Padding(0);
		this.linkPanel.Name = StringTable.ul(1015277612);
		this.linkPanel.Size = new Size(350, 19);
		this.linkPanel.TabIndex = 3;
		this.linkLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Underline, GraphicsUnit.Point, (byte)238);
		this.linkLabel.ForeColor = Color.FromArgb(74, 164, 226);
		this.linkLabel.Location = new Point(0, 0);
		this.linkLabel.Margin = new Padding(0);
		this.linkLabel.Name = StringTable.ul(1015277786);
		this.linkLabel.Size = new Size(148, 19);
		this.linkLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Underline, GraphicsUnit.Point, (byte)238);
		this.linkLabel.StateCommon.TextColor = Color.FromArgb(74, 164, 226);
		this.linkLabel.Text = StringTable.ul(1015277812);
		this.linkLabel.Click += this.OnLinkClick;
		this.infoLabel.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.infoLabel.ForeColor = Color.White;
		this.infoLabel.Location = new Point(148, 0);
		this.infoLabel.Margin = new Padding(0);
		this.infoLabel.Name = StringTable.ul(1015277718);
		this.infoLabel.Size = new Size(200, 19);
		this.infoLabel.StateCommon.Font = new Font(StringTable.ul(1015269184), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)238);
		this.infoLabel.StateCommon.TextColor = Color.White;
		this.infoLabel.Text = StringTable.ul(1015277703);
		base.AcceptButton = this.submitButton;
		this.AutoScaleDimensions = new SizeF(6f, 13f);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.ActivationBackground();
		this.BackgroundImageLayout = ImageLayout.Stretch;
		base.ClientSize = new Size(500, 414);
		base.Controls.Add(this.emailTextBox);
		base.Controls.Add(this.linkPanel);
		base.Controls.Add(this.submitButton);
		base.Controls.Add(this.messageLabel);
		this.DoubleBuffered = true;
		base.FormBorderStyle = FormBorderStyle.None;
		this.Name = StringTable.ul(1015277732);
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.Shown += this.OnFormShown;
		base.MouseClick += this.OnFormMouseClick;
		((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
		this.linkPanel.ResumeLayout(false);
		this.linkPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
