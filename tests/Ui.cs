using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Runs a test body on its own STA thread with a message loop, the way Program runs the window,
/// and answers dialogs the body expects.
/// </summary>
public static class Ui
{
    /// <summary>Runs <paramref name="body"/> on a new STA thread and rethrows what it threw.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        var thread = new Thread(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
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
