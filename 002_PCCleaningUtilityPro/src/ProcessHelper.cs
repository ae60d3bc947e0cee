/*
 * Closes running processes by name after asking the user, and lets a borderless window be dragged
 * by a mouse press. ConfirmAndCloseProcesses and CloseProcessesWithPrompt each check whether
 * matching processes exist and ask one question through the main form's shared ChoicePrompt via
 * ShowMessageOnForm. If the user agrees, they ask processes that have a main window to close, then
 * call Kill repeatedly until AreProcessesRunning reports none left or 200 rounds pass. The outcome
 * is reported as a DialogResult, whose meaning differs slightly between the two entry points.
 */
using Setup;

/// <summary>
/// Finds, closes and kills running processes; drags a window.
/// </summary>
public static class ProcessHelper
{
    #region Extern Utils...

    [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
    private static extern System.IntPtr FindWindow(string strClassName, string strWindowName);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern int SendMessage(System.IntPtr hWnd, int nMsg, int wParam, int lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern System.IntPtr SendMessage(System.IntPtr hWnd, int wMsg, System.IntPtr wParam, System.IntPtr lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    public static extern bool ReleaseCapture();

    /// <summary>
    /// Frees any mouse capture, then sends the window a mouse message whose lParam packs x into the
    /// low 16 bits and y into the high bits, so that the system takes over moving the window; for
    /// example, x=5 and y=3 give 5 | 196608 = 196613.
    /// </summary>
    public static void DragWindow(System.IntPtr Hw, int x, int y)
    {
        ReleaseCapture();
        SendMessage(Hw, 0xA1, 2, x | (y << 0x10));
    }

    /// <summary>
    /// Same as the overload above, but with both coordinates packed as 0.
    /// </summary>
    public static void DragWindow(System.IntPtr Hw)
    {
        ReleaseCapture();
        SendMessage(Hw, 0xA1, 2, 0);
    }
    #endregion

    /// <summary>
    /// Returns None when no listed process runs or when any survives killing, No when the user
    /// declines, and Yes when all listed processes are gone.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ConfirmAndCloseProcesses(System.Collections.Generic.List<string> chromeProcessNames, MainForm v)
    {
        bool chromeProcessExists = false;
        // Stops at the first running name, so a single question covers the whole list.
        foreach (string item in chromeProcessNames)
        {
            if (AreProcessesRunning(item) == true)
            {
                chromeProcessExists = true;
                break;
            }
        }

        System.Windows.Forms.DialogResult res;
        if (chromeProcessExists == false)
        {
            res = System.Windows.Forms.DialogResult.None;
        }
        else
        {
            System.Windows.Forms.DialogResult result = ShowMessageOnForm(TextResources.CloseBrowserQuestion(), v);

            if (result != System.Windows.Forms.DialogResult.Yes)
            {
                res = System.Windows.Forms.DialogResult.No;
            }
            else
            {
                bool killing = true;
                foreach (string item in chromeProcessNames)
                {
                    // KillProcess is evaluated first so that every name is processed even after an
                    // earlier failure; with the operands reversed, && would skip the remaining
                    // names.
                    killing = KillProcess(item) && killing;
                }
                if (killing == true)
                {
                    res = System.Windows.Forms.DialogResult.Yes;
                }
                else
                {
                    res = System.Windows.Forms.DialogResult.None;
                }
            }
        }
        return res;
    }
    /// <summary>
    /// Returns true when no process with this name is left after a graceful close followed by
    /// forced kills.
    /// </summary>
    private static bool KillProcess(string processName)
    {
        System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcessesByName(processName);
        foreach (System.Diagnostics.Process proc in procs)
        {
            try
            {
                // Only processes that have a main window get a close request; reading
                // MainWindowHandle can throw for processes that have exited or cannot be accessed,
                // and the catch skips them.
                bool hasWindow = proc != null && (proc.MainWindowHandle != System.IntPtr.Zero);
                if (hasWindow == true)
                {
                    proc.EnableRaisingEvents = true;
                    proc.CloseMainWindow();
                    // Waits up to 3 seconds per windowed process, so three windowed processes can
                    // take up to 9 seconds here.
                    proc.WaitForExit(3000);
                }
            }
            catch { }
        }

        try
        {
            // Takes a new snapshot because the close phase may already have ended some processes;
            // the loop below kills only the processes in this array.
            procs = System.Diagnostics.Process.GetProcessesByName(processName);
            bool res = procs.Length > 0;

            if (res == true)
            {
                int attempts = 0;
                // At most 200 rounds with a 250 ms pause each, which is about 50 seconds in the
                // worst case before giving up.
                while (attempts < 200)
                {
                    foreach (System.Diagnostics.Process proc in procs)
                    {
                        try
                        {
                            proc.Kill();
                        }
                        catch { }
                    }
                    System.Threading.Thread.Sleep(250);
                    if (AreProcessesRunning(processName) == false)
                    {
                        break;
                    }
                    attempts++;
                }
            }
        }
        catch (System.Exception)
        {
        }

        // The result comes from a fresh lookup rather than from the loop, so processes that exited
        // on their own also count as success.
        return !AreProcessesRunning(processName);
    }
    /// <summary>
    /// Returns None when the lookup throws or processes survive, OK without asking when none are
    /// running, No when the user declines, and Yes when all are gone.
    /// </summary>
    internal static System.Windows.Forms.DialogResult CloseProcessesWithPrompt(string browserName, string browserDisPlayName, MainForm v)
    {
        System.Diagnostics.Process[] procs = null;
        try
        {
            procs = System.Diagnostics.Process.GetProcessesByName(browserName);
        }
        catch (System.Exception ex)
        {
            Logger.WriteErrorLog(StringTable.ul(1015204202) + ex.StackTrace);
            return System.Windows.Forms.DialogResult.None;
        }

        System.Windows.Forms.DialogResult result;
        bool hasProcesses = procs.Length > 0;
        if (hasProcesses == true)
        {
            // The display name fills the placeholder in the localized question, so the prompt can
            // name the program differently from its process name.
            result = ShowMessageOnForm(string.Format(TextResources.CloseProgramQuestion(), browserDisPlayName), v);
            bool declined = result != System.Windows.Forms.DialogResult.Yes;
            if (declined == true)
            {
                return System.Windows.Forms.DialogResult.No;
            }
        }
        else
        {
            return System.Windows.Forms.DialogResult.OK;
        }

        foreach (System.Diagnostics.Process proc in procs)
        {
            try
            {
                bool hasWindow = proc != null && (proc.MainWindowHandle != System.IntPtr.Zero);
                if (hasWindow == true)
                {
                    proc.EnableRaisingEvents = true;
                    proc.CloseMainWindow();
                    proc.WaitForExit(3000);
                }
            }
            catch { }
            // Pauses 250 ms after every process, including those without a window, which adds to
            // the total time.
            System.Threading.Thread.Sleep(250);
        }

        bool leftRunning = AreProcessesRunning(browserName);
        if (leftRunning == true)
        {
            int attempts = 0;
            while (attempts < 200)
            {
                // Reuses the first snapshot, so a process with this name that started after the
                // lookup is not killed here.
                foreach (System.Diagnostics.Process proc in procs)
                {
                    try
                    {
                        proc.Kill();
                    }
                    catch { }
                }
                System.Threading.Thread.Sleep(250);
                bool stillRunning = AreProcessesRunning(browserName);
                if (stillRunning == false)
                {
                    break;
                }
                attempts++;
            }
        }

        // A final check decides the result, because the loop can end either through success or by
        // reaching the attempt limit.
        return AreProcessesRunning(browserName) ? System.Windows.Forms.DialogResult.None : System.Windows.Forms.DialogResult.Yes;
    }
    /// <summary>
    /// True when at least one process has this name; if the lookup throws, the method reports
    /// false, as if nothing were running.
    /// </summary>
    public static bool AreProcessesRunning(string processName)
    {
        System.Diagnostics.Process[] processList1 = null;
        try
        {
            processList1 = System.Diagnostics.Process.GetProcessesByName(processName);
        }
        catch (System.Exception)
        {
            return false;
        }

        bool running;
        if (processList1.Length == 0)
        {
            running = false;
        }
        else
        {
            running = true;
        }

        return running;
    }
    /// <summary>
    /// Returns true as soon as one matching process has a main window; an exception while reading
    /// any process ends the search with false, even if a later process has a window.
    /// </summary>
    public static bool HasProcessWindow(string processName)
    {
        System.Diagnostics.Process[] processList1 = null;
        try
        {
            processList1 = System.Diagnostics.Process.GetProcessesByName(processName);
        }
        catch (System.Exception)
        {
            return false;
        }

        bool hasWindow;
        if (processList1.Length == 0)
        {
            hasWindow = false;
        }
        else
        {
            foreach (System.Diagnostics.Process proc in processList1)
            {
                try
                {
                    if (proc != null && (proc.MainWindowHandle != System.IntPtr.Zero))
                    {
                        return true;
                    }
                }
                catch
                {
                    return false;
                }
            }
            hasWindow = false;
        }

        return hasWindow;
    }

    /// <summary>
    /// Invoke runs ShowDialog on the thread that owns v, with v as the owner, and blocks the caller
    /// until the dialog closes; the result comes back boxed and is cast back to DialogResult.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowMessageOnForm(string InfoText, MainForm v)
    {
        v.ChoicePrompt.SetMessage(InfoText);
        System.Windows.Forms.DialogResult result = (System.Windows.Forms.DialogResult)v.Invoke(new System.Func<System.Windows.Forms.DialogResult>(() => v.ChoicePrompt.ShowDialog(v)));
        return result;
    }

    #region 结构体(私有)
    private struct NativeHandleInfo
    {
        public uint Flags;
        public int Offset;
        public System.IntPtr Handle;
    }
    #endregion
}
