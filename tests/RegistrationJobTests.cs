using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BackOfficeStandIn;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Setup;
using Xunit;

/// <summary>
/// Registration, the palette menu, window and tray, updates, the crash report and autostart, as MainForm and Program
/// join them, against the back-office server on 127.0.0.1.
/// </summary>
public class RegistrationJobTests : IDisposable
{
    private const string Key = "ABCDE-12345-FGHIJ-67890";

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "RegistrationJobTests-" + Guid.NewGuid().ToString("N"));
    private readonly string _backOfficeUrl = LabelSetup.BackofficeUrl;
    private BackOfficeServer _server;

    public RegistrationJobTests()
    {
        Directory.CreateDirectory(Path.Combine(_folder, "files"));
    }

    public void Dispose()
    {
        _server?.Stop();
        LabelSetup.BackofficeUrl = _backOfficeUrl;
        Directory.Delete(_folder, true);
    }

    private void StartStandIn(string config, string version, string installer = "Setup.exe")
    {
        File.WriteAllText(Path.Combine(_folder, "config.txt"), config);
        SetUpdateVersion(version, installer);
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        _server = new BackOfficeServer(port, _folder, Path.Combine(_folder, "backoffice.log"));
        _server.Start();
        LabelSetup.BackofficeUrl = _server.BaseUrl;
    }

    private void SetUpdateVersion(string version, string installer = "Setup.exe")
    {
        File.WriteAllText(Path.Combine(_folder, "update.txt"), "version=" + version + "\ninstaller={base}files/" + installer + "\n");
    }

    private string StandInLog => File.ReadAllText(Path.Combine(_folder, "backoffice.log"));

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    private static void Call(object owner, string name, params object[] args)
    {
        owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static Control FrontPage(Form form)
    {
        return form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible);
    }

    /// <summary>The texts of the palette menu's visible items; with <paramref name="choose"/>, clicks that item.</summary>
    private static string[] PaletteItems(MainForm form, string choose = null)
    {
        KryptonContextMenuItem[] items = form.PaletteContextMenu.Items.OfType<KryptonContextMenuItems>().SelectMany(g => g.Items)
            .OfType<KryptonContextMenuItem>().Where(i => i.Visible).ToArray();
        if (choose != null)
        {
            items.Single(i => i.Text == choose).PerformClick();
        }
        return items.Select(i => i.Text).ToArray();
    }

    [Fact]
    public void RegisterLabelOpensTheRenewalFormAndTheStandInRefusesAPastedKey()
    {
        StartStandIn("BuyLink={base}page/buy\nBuyRenew={base}page/renew\nNeedsRenewal=true\n", "1.0.0.0");
        string notice = null;
        string buyCaption = null;
        string[] boxes = null;
        Ui.Run(() =>
        {
            MainForm form = Ui.ShowMainForm();
            Ui.Answer<RegistrationForm>(registration =>
            {
                buyCaption = Field<ActionButton3>(registration, "buyButton").Text;
                Clipboard.SetText(Key);
                Ui.Pump(700);
                Field<KryptonTextBox>(registration, "keyPart1Box").Text = "A";
                boxes = new[] { "keyPart1Box", "keyPart2Box", "keyPart3Box", "keyPart4Box" }.Select(b => Field<KryptonTextBox>(registration, b).Text).ToArray();
                Ui.Answer<ExpiryNoticeForm>(n =>
                {
                    notice = Field<KryptonWrapLabel>(n, "messageLabel").Text;
                    n.Close();
                });
                Click(Field<ActionButton>(registration, "registerButton"));
                Ui.PumpUntil(() => notice != null, 10000);
                registration.Close();
            });
            Click(FrontPage(form).Controls[StringTable.Get(1015278751)]);
            Assert.Equal(_server.BaseUrl + "page/renew", form.LabelConfig.BuyLink);
            form.Dispose();
            Clipboard.Clear();
        });

        Assert.Equal(TextResources.RenewText(), buyCaption);
        Assert.Equal(Key.Split('-'), boxes);
        Assert.Contains("POST /key key=" + Key, StandInLog);
        Assert.Equal(TextResources.KeyNotValidMessage(), notice);
        Assert.False(SettingsStore.GetRegged());
        Assert.NotEqual(Key, Mutual.RegisteredKey);
    }

    [Fact]
    public void PaletteMenuChecksForUpdatesOpensAboutAndOptionsAndHidesLicenseForTrial()
    {
        StartStandIn("Support={base}page/support\n", "99.0.0.0");
        bool? offered = null;
        bool? upToDate = null;
        bool about = false;
        Ui.Run(() =>
        {
            MainForm form = Ui.ShowMainForm();
            string[] items = PaletteItems(form);
            Assert.Contains(TextResources.SupportText(), items);
            Assert.DoesNotContain(TextResources.LicenseText(), items);

            Ui.Answer<UpdatePromptForm>(p =>
            {
                offered = Field<KryptonButton>(p, "noButton").Visible;
                Click(Field<KryptonButton>(p, "noButton"));
            });
            PaletteItems(form, TextResources.CheckUpdatesText());
            SetUpdateVersion(Mutual.VersionString);
            Ui.Answer<UpdatePromptForm>(p =>
            {
                upToDate = !Field<KryptonButton>(p, "noButton").Visible;
                Click(Field<KryptonButton>(p, "yesButton"));
            });
            PaletteItems(form, TextResources.CheckUpdatesText());
            Assert.False(form.IsDisposed);

            Ui.Answer<AboutDialog>(d =>
            {
                about = true;
                d.Close();
            });
            PaletteItems(form, TextResources.AboutText());

            PaletteItems(form, TextResources.OptionsText());
            Ui.Pump(300);
            Assert.IsType<OptionsPanel>(FrontPage(form));
            form.Dispose();
        });

        Assert.True(offered);
        Assert.True(upToDate);
        Assert.True(about);
    }

    [Fact]
    public void CloseHidesToTheTrayAndTrayExitAsksATrialUserToBuyThenExitsOnLater()
    {
        StartStandIn(string.Empty, "1.0.0.0");
        bool prompted = false;
        Ui.Run(() =>
        {
            MainForm form = Ui.ShowMainForm();
            Assert.Equal(new System.Drawing.Size(900, 567), form.Size);
            form.OnTitleBarMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 300, 20, 0));

            form.OnTitleBarMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 876, 25, 0));
            Ui.Pump(300);
            Assert.False(form.IsDisposed);
            Assert.False(form.Visible);
            Assert.True(Field<NotifyIcon>(form, "_trayIcon").Visible);

            Call(form, "OnTrayDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Ui.Pump(300);
            Assert.True(form.Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);

            Ui.Answer<PurchasePromptForm>(p =>
            {
                prompted = true;
                Click(Field<PrimaryButton>(p, "laterButton"));
            });
            ContextMenuStrip tray = Field<ContextMenuStrip>(form, "_trayMenu");
            tray.Show(form.Location);
            tray.Close();
            Field<ToolStripMenuItem>(form, "_exitMenuItem").PerformClick();
            Assert.True(Ui.PumpUntil(() => form.IsDisposed, 5000));
        });

        Assert.True(prompted);
    }

    [Fact]
    public void ForcedUpdateAtStartFetchesTheInstallerTheBackOfficeNamesAndCloses()
    {
        string installer = "Setup" + Guid.NewGuid().ToString("N") + ".exe";
        File.WriteAllText(Path.Combine(_folder, "files", installer), "installer");
        StartStandIn("ForceUpdate=true\n", "99.0.0.0", installer);
        string downloaded = Path.Combine(Path.GetTempPath(), installer);
        bool forced = false;
        try
        {
            Ui.Run(() =>
            {
                Ui.Answer<UpdatePromptForm>(p =>
                {
                    forced = Field<KryptonButton>(p, "noButton").Text == TextResources.ExitText();
                    Click(Field<KryptonButton>(p, "yesButton"));
                });
                MainForm form = Ui.ShowMainForm();
                Assert.True(Ui.PumpUntil(() => form.IsDisposed, 10000));
            });

            Assert.True(forced);
            Assert.Contains("GET /files/" + installer, StandInLog);
            Assert.Equal("installer", File.ReadAllText(downloaded));
        }
        finally
        {
            File.Delete(downloaded);
        }
    }

    [Fact]
    public void UnhandledExceptionShowsTheCrashFormAndPostsTheReport()
    {
        StartStandIn(string.Empty, "1.0.0.0");
        Type program = typeof(MainForm).Assembly.GetType("Program");
        string details = null;
        try
        {
            Ui.Run(() =>
            {
                bool thrown = false;
                Ui.Answer<MainForm>(form =>
                {
                    form.Paint += (s, e) =>
                    {
                        if (!thrown)
                        {
                            thrown = true;
                            throw new InvalidOperationException("forced crash");
                        }
                    };
                    form.Invalidate();
                });
                Ui.Answer<ErrorReportForm>(report =>
                {
                    details = Field<RichTextBox>(report, "detailsTextBox").Text;
                    report.Close();
                    System.Windows.Forms.Timer exit = new System.Windows.Forms.Timer { Interval = 200 };
                    exit.Tick += (s, e) =>
                    {
                        exit.Stop();
                        Application.ExitThread();
                    };
                    exit.Start();
                });
                program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            });
        }
        finally
        {
            Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler),
                program.GetMethod("OnThreadException", BindingFlags.Static | BindingFlags.NonPublic));
            AppDomain.CurrentDomain.UnhandledException -= (UnhandledExceptionEventHandler)Delegate.CreateDelegate(typeof(UnhandledExceptionEventHandler),
                program.GetMethod("OnUnhandledException", BindingFlags.Static | BindingFlags.NonPublic));
        }

        Assert.Contains("InvalidOperationException", details);
        Assert.Contains("forced crash", details);
        Assert.Contains("POST /bugreport", StandInLog);
        Assert.Contains("forced crash", StandInLog);
    }

    [Fact]
    public void PopupAndDiscountSchedulingFailGracefullyAtStart()
    {
        StartStandIn("ShowSplash=true\n", "1.0.0.0");
        int logLength = File.Exists(Mutual.LogPath) ? File.ReadAllText(Mutual.LogPath).Length : 0;
        Ui.Run(() => Ui.ShowMainForm().Dispose());

        string log = File.ReadAllText(Mutual.LogPath).Substring(logLength);
        Assert.Contains(LabelSetup.LabelNameNoSpace + "Popup", log);
        Assert.Contains(LabelSetup.LabelNameNoSpace + "Discount", log);
    }
}
