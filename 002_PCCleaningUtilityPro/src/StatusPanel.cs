/*
 * Builds the home status panel that shows the last scan date, the number of objects found and a
 * coloured health banner. When the product is not registered, a purchase panel takes the banner's
 * place. The constructor fills texts from TextResources and adjusts fonts for the current culture.
 * RefreshErrorStatus reads saved scan results through Mutual.DecryptFile, sums their counters and
 * passes the total to UpdateStatusDisplay, which picks a level for SetStatusLevel. Buttons and
 * links forward to the owning MainForm, so SetMainForm has to be called before the user can click
 * anything, and OnPanelLoad rescales most direct children once through LabelSetup.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Setup;

public sealed class StatusPanel : UserControl
{
	/// <summary>
	/// InitializeComponent must run first so every field exists before its text and font are
	/// replaced. The registered flag from SettingsStore decides both the scan button text and
	/// whether the purchase panel starts visible.
	/// </summary>
	public StatusPanel()
	{
		this.InitializeComponent();
		this.detailsButton.Text = TextResources.DetailsButtonText();
		((Control)this.resultCaptionLabel).Text = TextResources.ResultLabelText();
		this.scanButton.Text = SettingsStore.GetRegged() ? TextResources.ScanButtonText() : TextResources.FreeScanButtonText();
		((Control)this.thankYouLabel).Text = TextResources.ThankYouText();
		((Control)this.resultCaptionLabel).Text = TextResources.ResultLabelText();
		((Control)this.errorCountLabel).Text = TextResources.NoScanDateText();
		((Control)this.lastScanCaptionLabel).Text = TextResources.LastScanDateText();
		((Control)this.lastScanDateLabel).Text = TextResources.NeverScannedText();
		((Control)this.objectsCaptionLabel).Text = TextResources.ObjectsDiscoveredText();
		((Control)this.noteLabel).Text = TextResources.ScanNoteText();
		((Control)this.helpLink).Text = TextResources.HelpText();
		((Control)this.footerLabel).Text = TextResources.ResultLabelText();
		this.statusLabel.Text = TextResources.StatusGoodText();
		((Control)this.purchaseTitleLabel).Text = "You can get a Lifetime Registration or an Annual Subscription by purchasing our product:";
		((Control)this.purchaseNoteLabel).Text = TextResources.PurchaseNoteText();
		// The purchase panel has the same bounds as the status label, (249,133) and 611x102, so
		// its visibility decides which of the two the user sees.
		this.purchasePanel.Visible = !SettingsStore.GetRegged();
		((Control)this.fixNowLabel).Text = TextResources.FixNowText();
		// Any culture other than en-US takes the localized text, while en-US keeps a fixed English
		// string.
		bool flag = Mutual.MyCultureInfo() != "en-US";
		if (flag)
		{
			((Control)this.notRegisteredLabel).Text = TextResources.NotRegisteredText();
		}
		else
		{
			((Control)this.notRegisteredLabel).Text = "Did not register?";
		}
		// In en-US only the scan button changes, to 17pt, and only for unregistered users. Each
		// other listed culture shrinks the purchase title and note from their designer sizes of
		// 17pt and 14pt, and some also resize the details button (designer 11pt) or the scan
		// button (designer 13pt). A culture missing from the chain keeps the designer fonts.
		bool flag2 = Mutual.MyCultureInfo() == "en-US";
		if (flag2)
		{
			bool flag15 = !SettingsStore.GetRegged();
			if (flag15)
			{
				this.scanButton.Font = new Font("Segoe UI", 17f, FontStyle.Bold, GraphicsUnit.Point, 204);
			}
		}
		else
		{
			bool flag3 = Mutual.MyCultureInfo() == "ar-SA";
			if (flag3)
			{
				this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
				this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
				this.detailsButton.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
			}
			else
			{
				bool flag4 = Mutual.MyCultureInfo() == "pt-BR";
				if (flag4)
				{
					this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
					this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
					this.detailsButton.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
				}
				else
				{
					bool flag5 = Mutual.MyCultureInfo() == "ru-RU";
					if (flag5)
					{
						this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
						this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
						this.detailsButton.Font = new Font("Segoe UI", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
					}
					else
					{
						bool flag6 = Mutual.MyCultureInfo() == "de-DE";
						if (flag6)
						{
							this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
							this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
							this.detailsButton.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 204);
						}
						else
						{
							// fr-FR changes only the details button and the title, so the note
							// keeps its 14pt designer font.
							bool flag7 = Mutual.MyCultureInfo() == "fr-FR";
							if (flag7)
							{
								this.detailsButton.Font = new Font("Segoe UI", 8f, FontStyle.Bold, GraphicsUnit.Point, 204);
								this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 14f, FontStyle.Bold, GraphicsUnit.Point, 0);
							}
							else
							{
								// es-ES gives the details button its smallest size, 7pt, and drops
								// the scan button from 13pt to 11pt.
								bool flag8 = Mutual.MyCultureInfo() == "es-ES";
								if (flag8)
								{
									this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
									this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
									this.detailsButton.Font = new Font("Segoe UI", 7f, FontStyle.Bold, GraphicsUnit.Point, 204);
									this.scanButton.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
								}
								else
								{
									bool flag9 = Mutual.MyCultureInfo() == "it-IT";
									if (flag9)
									{
										this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
										this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
										this.scanButton.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
									}
									else
									{
										bool flag10 = Mutual.MyCultureInfo() == "ja-JP";
										if (flag10)
										{
											this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
											this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
										}
										else
										{
											bool flag11 = Mutual.MyCultureInfo() == "ko-KR";
											if (flag11)
											{
												this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
												this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
											}
											else
											{
												bool flag12 = Mutual.MyCultureInfo() == "zh-CN";
												if (flag12)
												{
													this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
													this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 11f, FontStyle.Regular, GraphicsUnit.Point, 0);
												}
												else
												{
													bool flag13 = Mutual.MyCultureInfo() == "zh-TW";
													if (flag13)
													{
														this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
														this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
													}
													else
													{
														// nl-NL is the only culture that gets larger
														// purchase fonts than the others: 16pt and 12pt.
														bool flag14 = Mutual.MyCultureInfo() == "nl-NL";
														if (flag14)
														{
															this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 16f, FontStyle.Bold, GraphicsUnit.Point, 0);
															this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
															this.scanButton.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs the default constructor first, then appends the eleven given labels to Controls, with
	/// label6 added last. Because they become direct children, ScaleControls will also scale them
	/// on Load unless their names are on its exclusion list.
	/// </summary>
	public StatusPanel(KryptonWrapLabel label1, KryptonWrapLabel label2, KryptonWrapLabel label3, KryptonWrapLabel label4, KryptonWrapLabel label5, KryptonWrapLabel label6, KryptonWrapLabel label7, KryptonWrapLabel label8, KryptonWrapLabel label9, KryptonWrapLabel label10, KryptonWrapLabel label11) : this()
	{
		this.Controls.Add(label1);
		this.Controls.Add(label2);
		this.Controls.Add(label3);
		this.Controls.Add(label4);
		this.Controls.Add(label5);
		this.Controls.Add(label7);
		this.Controls.Add(label8);
		this.Controls.Add(label9);
		this.Controls.Add(label10);
		this.Controls.Add(label11);
		this.Controls.Add(label6);
	}

	/// <summary>
	/// Returns whatever SetMainForm stored, which is null until it has been called.
	/// </summary>
	private MainForm GetMainForm()
	{
		return this.mainForm;
	}

	public void SetMainForm(MainForm value)
	{
		this.mainForm = value;
	}

	/// <summary>
	/// Pressing on the panel background is passed on as if the press had happened on MainForm's
	/// title bar. OnPanelMouseClick sends the matching release.
	/// </summary>
	private void OnPanelMouseDown(object sender, MouseEventArgs e)
	{
		this.GetMainForm().OnTitleBarMouseDown(e);
	}

	private void OnPanelMouseClick(object sender, MouseEventArgs e)
	{
		this.GetMainForm().OnTitleBarMouseUp(e);
	}

	/// <summary>
	/// The scan button always opens MainForm's scan page with false.
	/// </summary>
	private void OnScanButtonClick(object sender, EventArgs e)
	{
		this.GetMainForm().ShowScanPage(false);
	}

	/// <summary>
	/// Recomputes the objects count and the last scan date label from the encrypted result files.
	/// Registered users get the registry count plus ten file counters. Unregistered users get only
	/// three of the file counters and never have the registry file opened. A read that throws drops
	/// that source, while a missing file is not treated as a failure and simply contributes 0.
	/// </summary>
	public void RefreshErrorStatus()
	{
		// The button text is refreshed here because the registered state may have changed since
		// construction.
		this.scanButton.Text = SettingsStore.GetRegged() ? TextResources.ScanButtonText() : TextResources.FreeScanButtonText();
		int errorCount = 0;
		int registryErrors = 0;
		int fileErrors = 0;
		DateTime registryScanDate = DateTime.MinValue;
		DateTime fileScanDate = DateTime.MinValue;
		bool registryReadFailed = false;
		bool fileReadFailed = false;
		// If neither result file exists, the else branch shows the stored last scan date when it
		// is later than DateTime.MinValue, plus the never-scanned text, and passes a count of 0.
		if (File.Exists(Mutual.XmlRegistryErrorsPath) || File.Exists(Mutual.XmlFileErrorsPath))
		{
			bool flag4 = SettingsStore.GetRegged();
			if (flag4)
			{
				if (File.Exists(Mutual.XmlRegistryErrorsPath))
				{
					try
					{
						// Only the first row of the first table is read. An empty table, a missing
						// column or a non-numeric value throws and marks the registry source as
						// failed.
						DataSet dataSet = Mutual.DecryptFile(Mutual.XmlRegistryErrorsPath);
						DataTable dataTable = dataSet.Tables[0];
						registryErrors = Convert.ToInt32(dataTable.Rows[0][StringTable.Get(1015255157)]);
						registryScanDate = Convert.ToDateTime(dataTable.Rows[0]["DATESCAN"]);
					}
					catch (Exception ex)
					{
						registryReadFailed = true;
					}
				}
				if (File.Exists(Mutual.XmlFileErrorsPath))
				{
					try
					{
						DataSet dataSet2 = Mutual.DecryptFile(Mutual.XmlFileErrorsPath);
						DataTable dataTable2 = dataSet2.Tables[0];
						// The file total is the sum of ten counters from the first row. If any
						// single conversion throws, the whole sum is discarded and fileReadFailed
						// is set.
						fileErrors = Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255922)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255907)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255826)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255814)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255867)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255848)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015256031)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015256014)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015256033)]) + Convert.ToInt32(dataTable2.Rows[0][StringTable.Get(1015255963)]);
						fileScanDate = Convert.ToDateTime(dataTable2.Rows[0]["DATESCAN"]);
					}
					catch (Exception ex2)
					{
						fileReadFailed = true;
					}
				}
				// For example, registry 12 and file 30, both read, give 42. If the registry read
				// throws and the file gives 30, the result is 30. A missing registry file leaves
				// registryReadFailed false, so 0 + 30 also gives 30.
				if (!registryReadFailed && !fileReadFailed)
				{
					errorCount = registryErrors + fileErrors;
				}
				else
				{
					if (!registryReadFailed)
					{
						errorCount = registryErrors;
					}
					else
					{
						if (!fileReadFailed)
						{
							errorCount = fileErrors;
						}
						else
						{
							((Control)this.lastScanDateLabel).Text = TextResources.NoScanDateText();
							((Control)this.errorCountLabel).Text = TextResources.NeverScannedText();
							// Both sources failed: fallback texts are shown and a count of 0 still
							// reaches UpdateStatusDisplay so the banner or purchase panel is set.
							this.UpdateStatusDisplay(errorCount);
							return;
						}
					}
				}
				((Control)this.errorCountLabel).Text = errorCount.ToString();
				((Control)this.lastScanDateLabel).Text = (DateTime.Compare(SettingsStore.GetLastScan(), DateTime.MinValue) > 0) ? SettingsStore.GetLastScan().ToShortDateString() : TextResources.NoScanDateText();
				this.UpdateStatusDisplay(errorCount);
			}
			else
			{
				// This is the unregistered path. It sums only the last three of the ten file
				// counters used above.
				bool flag10 = !SettingsStore.GetRegged();
				if (flag10)
				{
					if (File.Exists(Mutual.XmlFileErrorsPath))
					{
						try
						{
							DataSet dataSet3 = Mutual.DecryptFile(Mutual.XmlFileErrorsPath);
							DataTable dataTable3 = dataSet3.Tables[0];
							fileErrors = Convert.ToInt32(dataTable3.Rows[0][StringTable.Get(1015256014)]) + Convert.ToInt32(dataTable3.Rows[0][StringTable.Get(1015256033)]) + Convert.ToInt32(dataTable3.Rows[0][StringTable.Get(1015255963)]);
							fileScanDate = Convert.ToDateTime(dataTable3.Rows[0]["DATESCAN"]);
						}
						catch (Exception ex3)
						{
							fileReadFailed = true;
						}
					}
					if (!fileReadFailed)
					{
						errorCount = fileErrors;
					}
					else
					{
						((Control)this.lastScanDateLabel).Text = TextResources.NoScanDateText();
						((Control)this.errorCountLabel).Text = TextResources.NeverScannedText();
						this.UpdateStatusDisplay(errorCount);
						return;
					}
					((Control)this.errorCountLabel).Text = errorCount.ToString();
					((Control)this.lastScanDateLabel).Text = (DateTime.Compare(SettingsStore.GetLastScan(), DateTime.MinValue) > 0) ? SettingsStore.GetLastScan().ToShortDateString() : TextResources.NoScanDateText();
					this.UpdateStatusDisplay(errorCount);
				}
			}
		}
		else
		{
			((Control)this.lastScanDateLabel).Text = ((DateTime.Compare(SettingsStore.GetLastScan(), DateTime.MinValue) > 0) ? SettingsStore.GetLastScan().ToShortDateString() : TextResources.NoScanDateText());
			((Control)this.errorCountLabel).Text = TextResources.NeverScannedText();
			// With no result files the count stays 0, so registered users see level 0.
			this.UpdateStatusDisplay(errorCount);
		}
	}

	/// <summary>
	/// For unregistered users, the status label is hidden and the purchase panel is brought to the
	/// front over the same area. For registered users, the count maps to a level in steps of 20:
	/// 0–19 gives 0, 20–39 gives 1, 40–59 gives 2 and 60 or more gives 3. For example, 45 gives
	/// level 2. A negative count matches no range and leaves the label unchanged.
	/// </summary>
	private void UpdateStatusDisplay(int value)
	{
		bool flag = !SettingsStore.GetRegged();
		if (flag)
		{
			this.statusLabel.Visible = false;
			this.purchasePanel.Visible = true;
			this.purchasePanel.BringToFront();
		}
		else
		{
			this.statusLabel.Visible = true;
			this.purchasePanel.Visible = false;
			this.purchasePanel.SendToBack();
			if (value >= 0 && value < 20)
			{
				this.SetStatusLevel(0);
			}
			else
			{
				if (value >= 20 && value < 40)
				{
					this.SetStatusLevel(1);
				}
				else
				{
					if (value >= 40 && value < 60)
					{
						this.SetStatusLevel(2);
					}
					else
					{
						if (value >= 60)
						{
							this.SetStatusLevel(3);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Sets the background, foreground and text of the status label for the given level. Levels 2
	/// and 3 produce the same orange colour and poor text, and any value outside 0–3 changes
	/// nothing.
	/// </summary>
	private void SetStatusLevel(int value)
	{
		switch (value)
		{
		case 0:
			this.statusLabel.BackColor = Color.FromArgb(112, 173, 71);
			this.statusLabel.ForeColor = Color.White;
			this.statusLabel.Text = TextResources.StatusGoodText();
			break;
		case 1:
			this.statusLabel.BackColor = Color.FromArgb(255, 229, 153);
			this.statusLabel.ForeColor = Color.Black;
			this.statusLabel.Text = TextResources.StatusFairText();
			break;
		case 2:
			this.statusLabel.BackColor = Color.FromArgb(253, 150, 2);
			this.statusLabel.ForeColor = Color.Black;
			this.statusLabel.Text = TextResources.StatusPoorText();
			break;
		case 3:
			this.statusLabel.BackColor = Color.FromArgb(253, 150, 2);
			this.statusLabel.ForeColor = Color.Black;
			this.statusLabel.Text = TextResources.StatusPoorText();
			break;
		}
	}

	/// <summary>
	/// For registered users, MainForm refreshes its results view with the registry tree and all ten
	/// scanners, passing false, if either loader returns non-zero; otherwise MainForm switches to
	/// the home page. For unregistered users, the saved error count is read only when a result file
	/// exists, and its sign chooses which dialog is shown.
	/// </summary>
	private void OnDetailsButtonClick(object sender, EventArgs e)
	{
		bool flag = SettingsStore.GetRegged();
		if (flag)
		{
			bool flag2 = Mutual.LoadRegErrorsFromFile() != 0 || Mutual.LoadFileErrorsFromFile() != 0;
			if (flag2)
			{
				this.GetMainForm().RefreshScanResults(MainForm.BuildRegistryTree(), this.GetMainForm().RecycleBinScanner, this.GetMainForm().SystemTempScanner, this.GetMainForm().InternetTempScanner, this.GetMainForm().SystemLogScanner, this.GetMainForm().MemoryDumpScanner, this.GetMainForm().ThumbCacheScanner, this.GetMainForm().WinSearchScanner, this.GetMainForm().ChromeCookieScanner, this.GetMainForm().FirefoxCookieScanner, this.GetMainForm().EdgeCookieScanner, new bool?(false));
			}
			else
			{
				this.GetMainForm().SwitchPage(ActionKind.Home, MainForm.BuildRegistryTree(), new bool?(false), false);
			}
		}
		else
		{
			try
			{
				int num = 0;
				bool flag3 = File.Exists(Mutual.XmlRegistryErrorsPath) || File.Exists(Mutual.XmlFileErrorsPath);
				if (flag3)
				{
					// If neither file exists, num stays 0 and the dialog for a non-positive count
					// is shown.
					num = Mutual.LoadErrors;
				}
				// A count of zero or less shows ErrorReviewDialog, and choosing Register there
				// opens RegistrationForm bound to MainForm.
				bool flag4 = num <= 0;
				if (flag4)
				{
					ErrorReviewDialog errorReviewDialog = new ErrorReviewDialog(num, false, this.GetMainForm());
					bool flag5 = this.GetMainForm() != null;
					if (flag5)
					{
						this.GetMainForm().TopMost = false;
						this.GetMainForm().ShowWaitDialog();
						errorReviewDialog.ShowDialog(this.GetMainForm());
						if (errorReviewDialog.GetResult() == ErrorReviewDialog.RenewalDialogResult.Register)
						{
							RegistrationForm registrationForm = new RegistrationForm(this.GetMainForm().LabelConfig.NeedsRenewal);
							registrationForm.SetModel(this.GetMainForm());
							registrationForm.ShowDialog(this);
							this.GetMainForm()?.HideWaitDialog();
						}
						else
						{
							this.GetMainForm()?.HideWaitDialog();
						}
						this.GetMainForm()?.HideWaitDialog();
					}
				}
				// A positive count shows SystemInfoDialog. Register, Purchase and Renew all open
				// RegistrationForm built with the renewal flag. FixNow refreshes the results with
				// true as the last argument. Every path hides the wait dialog afterwards.
				bool flag6 = num > 0;
				if (flag6)
				{
					bool flag7 = this.GetMainForm() != null;
					if (flag7)
					{
						this.GetMainForm().ShowWaitDialog();
						SystemInfoDialog systemInfoDialog = new SystemInfoDialog(num, this.GetMainForm().LabelConfig.NeedsRenewal, this.GetMainForm());
						systemInfoDialog.ShowDialog(this.GetMainForm());
						switch (systemInfoDialog.GetResult())
						{
						case SystemInfoDialog.CloseResult.Register:
						case SystemInfoDialog.CloseResult.Purchase:
						{
							RegistrationForm registrationForm2 = new RegistrationForm(this.GetMainForm().LabelConfig.NeedsRenewal);
							registrationForm2.SetModel(this.GetMainForm());
							registrationForm2.ShowDialog(this.GetMainForm());
							this.GetMainForm()?.HideWaitDialog();
							break;
						}
						case SystemInfoDialog.CloseResult.Renew:
						{
							RegistrationForm registrationForm3 = new RegistrationForm(this.GetMainForm().LabelConfig.NeedsRenewal);
							registrationForm3.SetModel(this.GetMainForm());
							registrationForm3.ShowDialog(this.GetMainForm());
							this.GetMainForm()?.HideWaitDialog();
							break;
						}
						case SystemInfoDialog.CloseResult.FixNow:
							this.GetMainForm().RefreshScanResults(MainForm.BuildRegistryTree(), this.GetMainForm().RecycleBinScanner, this.GetMainForm().SystemTempScanner, this.GetMainForm().InternetTempScanner, this.GetMainForm().SystemLogScanner, this.GetMainForm().MemoryDumpScanner, this.GetMainForm().ThumbCacheScanner, this.GetMainForm().WinSearchScanner, this.GetMainForm().ChromeCookieScanner, this.GetMainForm().FirefoxCookieScanner, this.GetMainForm().EdgeCookieScanner, new bool?(true));
							this.GetMainForm()?.HideWaitDialog();
							break;
						case SystemInfoDialog.CloseResult.Closed:
							this.GetMainForm()?.HideWaitDialog();
							break;
						default:
							this.GetMainForm()?.HideWaitDialog();
							break;
						}
					}
					this.GetMainForm()?.HideWaitDialog();
				}
			}
			catch (Exception ex)
			{
				// Any exception in the unregistered flow hides the wait dialog, falls back to the
				// scan page and logs the stack trace.
				bool flag8 = this.GetMainForm() != null;
				if (flag8)
				{
					this.GetMainForm().HideWaitDialog();
					this.GetMainForm().ShowScanPage(false);
				}
				Logger.WriteErrorLog(ex.StackTrace);
			}
		}
	}

	/// <summary>
	/// Returns true when the registry tree cannot be built, when the data file was last written
	/// seven or more whole days ago, or when anything throws. For example, a file written 6 days 23
	/// hours ago gives Days of 6, so the result is false. FileInfo reports a year-1601 write time
	/// for a missing file, so a missing file also counts as stale.
	/// </summary>
	private static bool IsRegistryDataStale()
	{
		bool result;
		try
		{
			bool flag = MainForm.BuildRegistryTree() == null;
			if (flag)
			{
				result = true;
			}
			else
			{
				FileInfo fileInfo = new FileInfo(Mutual.XmlRegistryErrorsDataPath);
				bool flag2 = DateTime.Now.Subtract(fileInfo.LastWriteTime).Days >= 7;
				if (flag2)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
		}
		catch (Exception ex)
		{
			result = true;
		}
		return result;
	}

	private void OnHelpLinkClicked(object sender, EventArgs e)
	{
		// Opens MainForm's context menu anchored on the help link.
		this.GetMainForm().PaletteContextMenu.Show(this.helpLink);
	}

	private void OnBannerClick(object sender, EventArgs e)
	{
		this.GetMainForm().OpenBannerLink();
	}

	/// <summary>
	/// Brings the label to the front so it draws over the existing controls. It is rescaled by
	/// ScaleControls only if it is added before Load.
	/// </summary>
	public void AddOverlayLabel(KryptonLabel label)
	{
		this.Controls.Add(label);
		((Control)label).BringToFront();
	}

	private void OnPanelLoad(object sender, EventArgs e)
	{
		// Scaling happens once on Load, so later size changes do not rescale the children.
		this.ScaleControls();
	}

	/// <summary>
	/// Takes the RelativeX and RelativeY factors from a LabelSetup built on the current size. Only
	/// direct children are visited, so controls inside resultPanel and purchasePanel keep their
	/// table layout.
	/// </summary>
	private void ScaleControls()
	{
		LabelSetup labelSetup = new LabelSetup(this.Size);
		float relativeX = labelSetup.RelativeX;
		float relativeY = labelSetup.RelativeY;
		foreach (object obj in this.Controls)
		{
			Control control = (Control)obj;
			// Controls whose Name matches one of these strings are left at their designer position
			// and size. The literal is the name given to lastScanDateLabel.
			bool flag = control.Name == StringTable.Get(1015278796) || control.Name == StringTable.Get(1015278843) || control.Name == StringTable.Get(1015278818) || control.Name == StringTable.Get(1015278825) || control.Name == StringTable.Get(1015278736) || control.Name == StringTable.Get(1015278751) || control.Name == StringTable.Get(1015278733) || control.Name == StringTable.Get(1015278754) || control.Name == StringTable.Get(1015278935) || control.Name == StringTable.Get(1015278919) || control.Name == StringTable.Get(1015278970) || control.Name == "clc_2t1eefl2";
			if (!flag)
			{
				// Each coordinate is multiplied and then cast to int, so fractions are dropped,
				// not rounded. For example, a factor of 1.5 moves (250,447) to (375,670), and
				// 611x64 becomes 916x96.
				control.Location = new Point((int)(relativeX * control.Location.X), (int)(relativeY * control.Location.Y));
				control.Size = new Size((int)(relativeX * control.Size.Width), (int)(relativeY * control.Size.Height));
			}
		}
	}

	private void OnFixNowClick(object sender, EventArgs e)
	{
		bool flag = this.GetMainForm() != null;
		if (flag)
		{
			// Opens the buy link from MainForm's LabelConfig through Reviver. Nothing happens
			// before SetMainForm has been called.
			Reviver.OpenReviverUrl(ReviverType.DCP, this.GetMainForm().LabelConfig.BuyLink, false, false);
		}
	}

	private void OnNotRegisteredClick(object sender, EventArgs e)
	{
		// Layout stays suspended while MainForm switches to the home page, with a null tree and a
		// null flag, and then runs its register handler.
		this.GetMainForm().SuspendLayout();
		bool? flag = default(bool?);
		this.GetMainForm()?.SwitchPage(ActionKind.Home, null, flag, true);
		this.GetMainForm()?.OnRegisterClick(sender, e);
		this.GetMainForm()?.ResumeLayout();
	}

	protected override void Dispose(bool disposing)
	{
		// Releases the designer container only on explicit disposal. The shown code never assigns
		// components, so it may still be null.
		bool flag = disposing && this.components != null;
		if (flag)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates every child, suspends layout on the containers, applies designer positions for a
	/// 900x567 panel, adds the children and wires the events, then ends initialization and resumes
	/// layout.
	/// </summary>
	private void InitializeComponent()
	{
		this.thankYouLabel = new KryptonLabel();
		this.lastScanCaptionLabel = new KryptonWrapLabel();
		this.lastScanDateLabel = new KryptonWrapLabel();
		this.objectsCaptionLabel = new KryptonWrapLabel();
		this.noteLabel = new KryptonWrapLabel();
		this.helpLink = new KryptonLinkLabel();
		this.footerLabel = new KryptonLabel();
		this.actionBanner = new PictureBox();
		this.calendarPicture = new PictureBox();
		this.arrowPicture = new PictureBox();
		this.languagePicture = new PictureBox();
		this.headerLabel = new Label();
		this.statusLabel = new Label();
		this.subtitleLabel = new Label();
		this.resultPanel = new TransparentTablePanel();
		this.notRegisteredLabel = new KryptonWrapLabel();
		this.resultPicture = new PictureBox();
		this.resultCaptionLabel = new KryptonWrapLabel();
		this.errorCountLabel = new KryptonLabel();
		this.purchasePanel = new TransparentTablePanel();
		this.fixNowLabel = new KryptonWrapLabel();
		this.purchaseFlowPanel = new FlowPanel();
		this.purchaseTitleLabel = new KryptonWrapLabel();
		this.purchaseNoteLabel = new KryptonWrapLabel();
		this.scanButton = new PrimaryButton();
		this.detailsButton = new ActionButton3();
		((ISupportInitialize)this.actionBanner).BeginInit();
		((ISupportInitialize)this.calendarPicture).BeginInit();
		((ISupportInitialize)this.arrowPicture).BeginInit();
		((ISupportInitialize)this.languagePicture).BeginInit();
		this.resultPanel.SuspendLayout();
		((ISupportInitialize)this.resultPicture).BeginInit();
		this.purchasePanel.SuspendLayout();
		this.purchaseFlowPanel.SuspendLayout();
		base.SuspendLayout();
		((Control)this.thankYouLabel).Location = new Point(244, 87);
		((Control)this.thankYouLabel).Name = "clc_2t131112z";
		((Control)this.thankYouLabel).Size = new Size(122, 32);
		this.thankYouLabel.StateCommon.ShortText.Color1 = Color.Black;
		this.thankYouLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((Control)this.thankYouLabel).TabIndex = 0;
		this.thankYouLabel.Values.Text = TextResources.ThankYouText();
		((Label)this.lastScanCaptionLabel).AutoEllipsis = true;
		((Control)this.lastScanCaptionLabel).AutoSize = false;
		((Control)this.lastScanCaptionLabel).Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((Control)this.lastScanCaptionLabel).ForeColor = Color.Black;
		((Control)this.lastScanCaptionLabel).Location = new Point(281, 248);
		((Control)this.lastScanCaptionLabel).Name = "clc_2t12eefl";
		((Control)this.lastScanCaptionLabel).Size = new Size(125, 50);
		this.lastScanCaptionLabel.StateCommon.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.lastScanCaptionLabel.StateCommon.TextColor = Color.Black;
		((Control)this.lastScanCaptionLabel).Text = "Last Scan Date:";
		((Label)this.lastScanCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Label)this.lastScanDateLabel).AutoEllipsis = true;
		((Control)this.lastScanDateLabel).AutoSize = false;
		((Control)this.lastScanDateLabel).Font = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
		((Control)this.lastScanDateLabel).ForeColor = Color.Black;
		((Control)this.lastScanDateLabel).Location = new Point(406, 248);
		((Control)this.lastScanDateLabel).Name = "clc_2t1eefl2";
		((Control)this.lastScanDateLabel).Size = new Size(130, 50);
		this.lastScanDateLabel.StateCommon.Font = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.lastScanDateLabel.StateCommon.TextColor = Color.Black;
		((Control)this.lastScanDateLabel).Text = "Never Scanned";
		((Label)this.lastScanDateLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Label)this.objectsCaptionLabel).AutoEllipsis = true;
		((Control)this.objectsCaptionLabel).AutoSize = false;
		((Control)this.objectsCaptionLabel).Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((Control)this.objectsCaptionLabel).ForeColor = Color.Black;
		((Control)this.objectsCaptionLabel).Location = new Point(554, 248);
		((Control)this.objectsCaptionLabel).Name = "clc_2t1ee63l";
		((Control)this.objectsCaptionLabel).Size = new Size(165, 50);
		this.objectsCaptionLabel.StateCommon.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.objectsCaptionLabel.StateCommon.TextColor = Color.Black;
		((Control)this.objectsCaptionLabel).Text = "Objects discovered:";
		((Label)this.objectsCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Label)this.noteLabel).AutoEllipsis = true;
		((Control)this.noteLabel).AutoSize = false;
		((Control)this.noteLabel).Font = new Font("Segoe UI", 9.25f, FontStyle.Bold);
		((Control)this.noteLabel).ForeColor = Color.Black;
		((Control)this.noteLabel).Location = new Point(264, 378);
		((Control)this.noteLabel).Name = "clc_2t1ee662";
		((Control)this.noteLabel).Size = new Size(310, 59);
		this.noteLabel.StateCommon.Font = new Font("Segoe UI", 9.25f, FontStyle.Bold);
		this.noteLabel.StateCommon.TextColor = Color.Black;
		((Control)this.noteLabel).Text = "Please Note: As this report is generated by scanning your systems folders, applications and drivers, it is advised that you run this scan just before performing your scheduled maintenance.";
		((Label)this.noteLabel).TextAlign = ContentAlignment.TopCenter;
		((Control)this.helpLink).Location = new Point(830, 536);
		((Control)this.helpLink).Name = "clc_2t151l";
		this.helpLink.OverrideFocus.DrawFocus = InheritBool.False;
		this.helpLink.OverrideNotVisited.ShortText.Color1 = Color.White;
		this.helpLink.OverridePressed.ShortText.Color1 = Color.White;
		this.helpLink.OverrideVisited.ShortText.Color1 = Color.White;
		((Control)this.helpLink).Size = new Size(36, 20);
		this.helpLink.StateCommon.DrawFocus = InheritBool.False;
		this.helpLink.StateCommon.ShortText.Color1 = Color.White;
		this.helpLink.StateCommon.ShortText.Color2 = Color.White;
		((Control)this.helpLink).TabIndex = 106;
		this.helpLink.Values.Text = TextResources.HelpText();
		this.helpLink.LinkClicked += this.OnHelpLinkClicked;
		((Control)this.footerLabel).Location = new Point(278, 536);
		((Control)this.footerLabel).Name = "clc_2t122txt";
		((Control)this.footerLabel).Size = new Size(67, 21);
		this.footerLabel.StateCommon.ShortText.Color1 = Color.White;
		this.footerLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 238);
		((Control)this.footerLabel).TabIndex = 107;
		this.footerLabel.Values.Text = TextResources.ResultLabelText();
		this.actionBanner.BackColor = Color.Transparent;
		this.actionBanner.Location = new Point(250, 447);
		this.actionBanner.Name = "clc_2t122tx";
		this.actionBanner.Size = new Size(611, 64);
		this.actionBanner.SizeMode = PictureBoxSizeMode.StretchImage;
		this.actionBanner.TabIndex = 108;
		this.actionBanner.TabStop = false;
		this.actionBanner.Click += this.OnBannerClick;
		this.calendarPicture.BackColor = Color.Transparent;
		this.calendarPicture.Image = ImageResources.CalendarImage();
		this.calendarPicture.Location = new Point(258, 263);
		this.calendarPicture.Name = "clc_2t1829l";
		this.calendarPicture.Size = new Size(22, 22);
		this.calendarPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this.calendarPicture.TabIndex = 6;
		this.calendarPicture.TabStop = false;
		this.arrowPicture.BackColor = Color.Transparent;
		this.arrowPicture.Image = ImageResources.ArrowImage();
		this.arrowPicture.Location = new Point(537, 267);
		this.arrowPicture.Name = "clc_2t1ee12z";
		this.arrowPicture.Size = new Size(16, 12);
		this.arrowPicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this.arrowPicture.TabIndex = 122;
		this.arrowPicture.TabStop = false;
		this.languagePicture.Image = ImageResources.GlobeImage();
		this.languagePicture.Location = new Point(813, 538);
		this.languagePicture.Name = "clc_2t1512s";
		this.languagePicture.Size = new Size(15, 15);
		this.languagePicture.SizeMode = PictureBoxSizeMode.AutoSize;
		this.languagePicture.TabIndex = 0;
		this.languagePicture.TabStop = false;
		this.headerLabel.BackColor = Color.Transparent;
		this.headerLabel.Font = new Font("Segoe UI", 15f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.headerLabel.ForeColor = Color.Black;
		this.headerLabel.Location = new Point(645, 25);
		this.headerLabel.Name = "clc_2t13rx751";
		this.headerLabel.Size = new Size(185, 32);
		this.headerLabel.TabIndex = 136;
		this.headerLabel.TabStop = true;
		this.headerLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.statusLabel.BackColor = Color.Transparent;
		this.statusLabel.Font = new Font("Segoe UI", 17.25f, FontStyle.Bold, GraphicsUnit.Point, 238);
		this.statusLabel.ForeColor = SystemColors.ActiveCaption;
		this.statusLabel.Location = new Point(249, 133);
		this.statusLabel.Name = "clc_2t12243f";
		this.statusLabel.Size = new Size(611, 102);
		this.statusLabel.TabIndex = 150;
		this.statusLabel.Text = "Searching in progress...";
		this.statusLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.subtitleLabel.BackColor = Color.Transparent;
		this.subtitleLabel.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
		this.subtitleLabel.ForeColor = Color.White;
		this.subtitleLabel.Location = new Point(540, 60);
		this.subtitleLabel.Name = "clc_2eb662l";
		this.subtitleLabel.Size = new Size(360, 17);
		this.subtitleLabel.TabIndex = 156;
		this.subtitleLabel.TabStop = true;
		this.subtitleLabel.TextAlign = ContentAlignment.MiddleCenter;
		this.resultPanel.AutoSize = true;
		this.resultPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.resultPanel.ColumnCount = 4;
		this.resultPanel.ColumnStyles.Add(new ColumnStyle());
		this.resultPanel.ColumnStyles.Add(new ColumnStyle());
		this.resultPanel.ColumnStyles.Add(new ColumnStyle());
		this.resultPanel.ColumnStyles.Add(new ColumnStyle());
		this.resultPanel.Controls.Add(this.notRegisteredLabel, 3, 0);
		this.resultPanel.Controls.Add(this.resultPicture, 0, 0);
		this.resultPanel.Controls.Add(this.resultCaptionLabel, 1, 0);
		this.resultPanel.Controls.Add(this.errorCountLabel, 2, 0);
		this.resultPanel.Location = new Point(261, 307);
		this.resultPanel.Margin = new Padding(0);
		this.resultPanel.Name = "clc_2t1aa";
		this.resultPanel.RowCount = 1;
		this.resultPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		this.resultPanel.Size = new Size(248, 24);
		this.resultPanel.TabIndex = 168;
		((Control)this.notRegisteredLabel).Anchor = AnchorStyles.Left;
		((Label)this.notRegisteredLabel).AutoEllipsis = true;
		((Control)this.notRegisteredLabel).Font = new Font("Segoe UI", 9f, FontStyle.Underline, GraphicsUnit.Point, 0);
		((Control)this.notRegisteredLabel).ForeColor = Color.Black;
		((Control)this.notRegisteredLabel).Location = new Point(171, 4);
		((Control)this.notRegisteredLabel).Margin = new Padding(5, 0, 0, 0);
		((Control)this.notRegisteredLabel).Name = "clc_2t12sec";
		((Control)this.notRegisteredLabel).Size = new Size(77, 15);
		this.notRegisteredLabel.StateCommon.Font = new Font("Segoe UI", 9f, FontStyle.Underline, GraphicsUnit.Point, 0);
		this.notRegisteredLabel.StateCommon.TextColor = Color.Black;
		((Control)this.notRegisteredLabel).Text = "Did not register?";
		((Label)this.notRegisteredLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Control)this.notRegisteredLabel).Click += this.OnNotRegisteredClick;
		this.resultPicture.BackColor = Color.Transparent;
		this.resultPicture.Image = ImageResources.InfoImage();
		this.resultPicture.Location = new Point(0, 3);
		this.resultPicture.Margin = new Padding(0, 3, 0, 0);
		this.resultPicture.Name = "clc_2t12dcrx";
		this.resultPicture.Size = new Size(16, 16);
		this.resultPicture.SizeMode = PictureBoxSizeMode.StretchImage;
		this.resultPicture.TabIndex = 119;
		this.resultPicture.TabStop = false;
		((Label)this.resultCaptionLabel).AutoEllipsis = true;
		((Control)this.resultCaptionLabel).Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)this.resultCaptionLabel).ForeColor = Color.Black;
		((Control)this.resultCaptionLabel).Location = new Point(19, 0);
		((Control)this.resultCaptionLabel).Margin = new Padding(3, 0, 0, 0);
		((Control)this.resultCaptionLabel).Name = "clc_2t12dc1txt";
		((Control)this.resultCaptionLabel).Size = new Size(71, 20);
		this.resultCaptionLabel.StateCommon.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.resultCaptionLabel.StateCommon.TextColor = Color.Black;
		((Control)this.resultCaptionLabel).Text = "Result:";
		((Label)this.resultCaptionLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Control)this.errorCountLabel).Location = new Point(90, 0);
		((Control)this.errorCountLabel).Margin = new Padding(0);
		((Control)this.errorCountLabel).Name = "clc_2t90eefl";
		((Control)this.errorCountLabel).Size = new Size(76, 24);
		this.errorCountLabel.StateCommon.ShortText.Color1 = Color.Black;
		this.errorCountLabel.StateCommon.ShortText.Font = new Font("Segoe UI", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((Control)this.errorCountLabel).TabIndex = 2;
		this.errorCountLabel.Values.Text = TextResources.NoScanDateText();
		this.purchasePanel.BackColor = Color.FromArgb(255, 229, 153);
		this.purchasePanel.ColumnCount = 1;
		this.purchasePanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.purchasePanel.Controls.Add(this.fixNowLabel, 0, 2);
		this.purchasePanel.Controls.Add(this.purchaseFlowPanel, 0, 0);
		this.purchasePanel.Location = new Point(249, 133);
		this.purchasePanel.Margin = new Padding(0);
		this.purchasePanel.Name = "clc_2t122eefl";
		this.purchasePanel.RowCount = 3;
		this.purchasePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60f));
		this.purchasePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10f));
		this.purchasePanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30f));
		this.purchasePanel.Size = new Size(611, 102);
		this.purchasePanel.TabIndex = 162;
		((Control)this.fixNowLabel).Anchor = AnchorStyles.Top;
		((Label)this.fixNowLabel).AutoEllipsis = true;
		((Control)this.fixNowLabel).Cursor = Cursors.Hand;
		((Control)this.fixNowLabel).Font = new Font("Segoe UI", 13f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
		((Control)this.fixNowLabel).ForeColor = Color.Black;
		((Control)this.fixNowLabel).Location = new Point(239, 71);
		((Control)this.fixNowLabel).Margin = new Padding(0);
		((Control)this.fixNowLabel).Name = "clc_2t23611";
		((Control)this.fixNowLabel).Size = new Size(133, 25);
		this.fixNowLabel.StateCommon.Font = new Font("Segoe UI", 13f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 238);
		this.fixNowLabel.StateCommon.TextColor = Color.Black;
		((Control)this.fixNowLabel).Text = "Fix your system now! >>";
		((Label)this.fixNowLabel).TextAlign = ContentAlignment.MiddleLeft;
		((Control)this.fixNowLabel).Click += this.OnFixNowClick;
		this.purchaseFlowPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
		this.purchaseFlowPanel.AutoSize = true;
		this.purchaseFlowPanel.Controls.Add(this.purchaseTitleLabel);
		this.purchaseFlowPanel.Controls.Add(this.purchaseNoteLabel);
		this.purchaseFlowPanel.FlowDirection = FlowDirection.TopDown;
		this.purchaseFlowPanel.Location = new Point(20, 0);
		this.purchaseFlowPanel.Margin = new Padding(0);
		this.purchaseFlowPanel.Name = "clc_2t1290b";
		this.purchaseFlowPanel.Size = new Size(570, 61);
		this.purchaseFlowPanel.TabIndex = 173;
		((Control)this.purchaseTitleLabel).Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		((Label)this.purchaseTitleLabel).AutoEllipsis = true;
		((Control)this.purchaseTitleLabel).Font = new Font("Segoe UI", 17f, FontStyle.Bold, GraphicsUnit.Point, 0);
		((Control)this.purchaseTitleLabel).ForeColor = Color.Black;
		((Control)this.purchaseTitleLabel).Location = new Point(0, 0);
		((Control)this.purchaseTitleLabel).Margin = new Padding(0);
		((Control)this.purchaseTitleLabel).Name = "clc_2t120742";
		((Control)this.purchaseTitleLabel).Size = new Size(570, 31);
		this.purchaseTitleLabel.StateCommon.Font = new Font("Segoe UI", 17f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.purchaseTitleLabel.StateCommon.TextColor = Color.Black;
		((Control)this.purchaseTitleLabel).Text = "You can get a Lifetime Registration or an Annual Subscription by purchasing our product:";
		((Label)this.purchaseTitleLabel).TextAlign = ContentAlignment.MiddleCenter;
		((Control)this.purchaseNoteLabel).Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
		((Label)this.purchaseNoteLabel).AutoEllipsis = true;
		((Control)this.purchaseNoteLabel).Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
		((Control)this.purchaseNoteLabel).ForeColor = Color.Black;
		((Control)this.purchaseNoteLabel).Location = new Point(0, 31);
		((Control)this.purchaseNoteLabel).Margin = new Padding(0);
		((Control)this.purchaseNoteLabel).Name = "clc_2t1200725";
		((Control)this.purchaseNoteLabel).Size = new Size(570, 25);
		this.purchaseNoteLabel.StateCommon.Font = new Font("Segoe UI", 14f, FontStyle.Regular, GraphicsUnit.Point, 0);
		this.purchaseNoteLabel.StateCommon.TextColor = Color.Black;
		((Control)this.purchaseNoteLabel).Text = "Remember: Pay once and use inside your organisation on all PC’s";
		((Label)this.purchaseNoteLabel).TextAlign = ContentAlignment.TopCenter;
		this.scanButton.BackColor = Color.Transparent;
		this.scanButton.Font = new Font("Segoe UI", 13f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.scanButton.SetDrawFocusRectangle(false);
		this.scanButton.Location = new Point(583, 372);
		this.scanButton.Name = "clc_2t2ledbt";
		this.scanButton.SetDrawBorder(false);
		this.scanButton.Size = new Size(278, 56);
		this.scanButton.TabIndex = 116;
		this.scanButton.SetTextColor(Color.White);
		this.scanButton.AddClickHandler(this.OnScanButtonClick);
		this.detailsButton.BackColor = Color.Transparent;
		this.detailsButton.Font = new Font("Segoe UI", 11f, FontStyle.Bold, GraphicsUnit.Point, 204);
		this.detailsButton.SetDrawFocusRectangle(false);
		this.detailsButton.Location = new Point(722, 258);
		this.detailsButton.Name = "clc_2trefnbt";
		this.detailsButton.SetDrawBorder(false);
		this.detailsButton.Size = new Size(135, 30);
		this.detailsButton.TabIndex = 113;
		this.detailsButton.SetTextColor(Color.White);
		this.detailsButton.AddClickHandler(this.OnDetailsButtonClick);
		this.AutoScaleMode = AutoScaleMode.None;
		this.BackColor = Color.Transparent;
		this.BackgroundImage = ImageResources.PanelBackground();
		base.Controls.Add(this.resultPanel);
		base.Controls.Add(this.purchasePanel);
		base.Controls.Add(this.subtitleLabel);
		base.Controls.Add(this.statusLabel);
		base.Controls.Add(this.headerLabel);
		base.Controls.Add(this.languagePicture);
		base.Controls.Add(this.arrowPicture);
		base.Controls.Add(this.scanButton);
		base.Controls.Add(this.detailsButton);
		base.Controls.Add(this.actionBanner);
		base.Controls.Add(this.footerLabel);
		base.Controls.Add(this.helpLink);
		base.Controls.Add(this.noteLabel);
		base.Controls.Add(this.objectsCaptionLabel);
		base.Controls.Add(this.calendarPicture);
		base.Controls.Add(this.lastScanDateLabel);
		base.Controls.Add(this.lastScanCaptionLabel);
		base.Controls.Add(this.thankYouLabel);
		base.DoubleBuffered = true;
		base.Name = "clc_2tsoftware";
		base.Size = new Size(900, 567);
		base.Load += this.OnPanelLoad;
		base.MouseClick += this.OnPanelMouseClick;
		base.MouseDown += this.OnPanelMouseDown;
		((ISupportInitialize)this.actionBanner).EndInit();
		((ISupportInitialize)this.calendarPicture).EndInit();
		((ISupportInitialize)this.arrowPicture).EndInit();
		((ISupportInitialize)this.languagePicture).EndInit();
		this.resultPanel.ResumeLayout(false);
		this.resultPanel.PerformLayout();
		((ISupportInitialize)this.resultPicture).EndInit();
		this.purchasePanel.ResumeLayout(false);
		this.purchasePanel.PerformLayout();
		this.purchaseFlowPanel.ResumeLayout(false);
		this.purchaseFlowPanel.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}

	/// <summary>
	/// The owning form, stored by SetMainForm. Every handler reaches it through GetMainForm.
	/// </summary>
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private MainForm mainForm;

	private KryptonLabel thankYouLabel;

	private KryptonWrapLabel resultCaptionLabel;

	/// <summary>
	/// Holds either the objects count or a fallback text written by RefreshErrorStatus.
	/// </summary>
	private KryptonLabel errorCountLabel;

	private KryptonWrapLabel lastScanCaptionLabel;

	/// <summary>
	/// Excluded from ScaleControls by its Name, so it keeps its designer bounds.
	/// </summary>
	private KryptonWrapLabel lastScanDateLabel;

	private PictureBox calendarPicture;

	private KryptonWrapLabel objectsCaptionLabel;

	private KryptonWrapLabel noteLabel;

	public KryptonLinkLabel helpLink;

	public PictureBox actionBanner;

	private ActionButton3 detailsButton;

	private PrimaryButton scanButton;

	private PictureBox resultPicture;

	private PictureBox arrowPicture;

	private PictureBox languagePicture;

	public Label headerLabel;

	/// <summary>
	/// Visible only for registered users. Its colours and text come from SetStatusLevel.
	/// </summary>
	private Label statusLabel;

	public Label subtitleLabel;

	public KryptonLabel footerLabel;

	/// <summary>
	/// Overlaps statusLabel exactly. UpdateStatusDisplay toggles between the two and changes their
	/// z-order.
	/// </summary>
	private TransparentTablePanel purchasePanel;

	private KryptonWrapLabel purchaseTitleLabel;

	private KryptonWrapLabel purchaseNoteLabel;

	private TransparentTablePanel resultPanel;

	private KryptonWrapLabel fixNowLabel;

	private FlowPanel purchaseFlowPanel;

	private KryptonWrapLabel notRegisteredLabel;

	private IContainer components = null;
}
