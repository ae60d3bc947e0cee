using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test bodies on one STA thread with a message loop, the way Program runs the window,
/// and answers dialogs the bodies expect.
/// </summary>
public static class Ui
{
    private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();
    private static Thread uiThread;

    /// <summary>
    /// Runs <paramref name="body"/> on the one STA thread all window tests share (worker completions are posted
    /// to the first UI thread of the process) and rethrows what it threw.
    /// </summary>
    public static void Run(Action body)
    {
        lock (work)
        {
            if (uiThread == null)
            {
                uiThread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
                uiThread.SetApartmentState(ApartmentState.STA);
                uiThread.Start();
            }
        }
        Exception error = null;
        var done = new ManualResetEventSlim();
        work.Add(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
            finally { done.Set(); }
        });
        if (!done.Wait(TimeSpan.FromMinutes(2)))
            throw new TimeoutException("The window test did not finish: a dialog may be waiting for an answer.");
        if (error != null)
            throw new Exception("UI thread failed: " + error.Message, error);
    }

    /// <summary>Builds and shows the main window as Program does.</summary>
    public static MainForm ShowMainForm()
    {
        var form = new MainForm(new string[0]);
        form.Show();
        Pump(500);
        return form;
    }

    /// <summary>Processes window messages for the given time.</summary>
    public static void Pump(int milliseconds)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>Processes window messages until <paramref name="done"/> holds or the time runs out.</summary>
    public static bool PumpUntil(Func<bool> done, int milliseconds = 20000)
    {
        var end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!done())
        {
            if (DateTime.Now > end)
                return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>
    /// When a form of type <typeparamref name="T"/> opens (a modal dialog included), hands it to
    /// <paramref name="answer"/> on the UI thread; the returned timer stops after the first answer.
    /// </summary>
    public static System.Windows.Forms.Timer Answer<T>(Action<T> answer) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null)
                return;
            timer.Stop();
            answer(form);
        };
        timer.Start();
        return timer;
    }
}
