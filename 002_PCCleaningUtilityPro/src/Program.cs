using System;
using System.Threading;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// The main entry point: every unhandled exception is shown on the crash report form.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        Application.ThreadException += OnThreadException;
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        if (SettingsStore.GetInstallDate() == default(DateTime))
        {
            SettingsStore.SetInstallDate(DateTime.Now);
        }
        Application.Run(new MainForm(args));
    }

    private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        new ErrorReportForm(e.Exception).ShowDialog();
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        new ErrorReportForm((Exception)e.ExceptionObject).ShowDialog();
    }
}
