using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;

namespace DuplicateScan
{
    /// <summary>
    /// Shortcuts (.lnk) under the folders whose local target no longer exists.
    /// </summary>
    public abstract class BrokenShortcutScanner : Scanner
    {
        protected abstract IEnumerable<string> Folders { get; }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string folder in Folders)
            {
                if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                {
                    continue;
                }
                try
                {
                    foreach (string link in Directory.GetFiles(folder, "*.lnk", SearchOption.AllDirectories))
                    {
                        if (IsCancelled(worker))
                        {
                            return;
                        }
                        if (IsBroken(link))
                        {
                            Report(new FileItem(link));
                        }
                    }
                }
                catch (Exception ex)
                {
                    Setup.Logger.WriteErrorLog(GetType().Name + ": " + folder + " " + ex.Message);
                }
            }
        }

        /// <summary>
        /// True when the local path a shell link points to (its LinkInfo) is missing on a drive that is there; false for
        /// links without one (network, shell items) or unreadable ones.
        /// </summary>
        private static bool IsBroken(string link)
        {
            try
            {
                byte[] data = File.ReadAllBytes(link);
                int flags = BitConverter.ToInt32(data, 20);
                int pos = BitConverter.ToInt32(data, 0);
                if ((flags & 1) != 0)
                {
                    pos += 2 + BitConverter.ToUInt16(data, pos);
                }
                if ((flags & 2) == 0 || (BitConverter.ToInt32(data, pos + 8) & 1) == 0)
                {
                    return false;
                }
                string target;
                if (BitConverter.ToInt32(data, pos + 4) >= 0x24 && BitConverter.ToInt32(data, pos + 28) != 0)
                {
                    target = Text(data, pos + BitConverter.ToInt32(data, pos + 28), true) + Text(data, pos + BitConverter.ToInt32(data, pos + 32), true);
                }
                else
                {
                    target = Text(data, pos + BitConverter.ToInt32(data, pos + 16), false) + Text(data, pos + BitConverter.ToInt32(data, pos + 24), false);
                }
                return Directory.Exists(Path.GetPathRoot(target)) && !File.Exists(target) && !Directory.Exists(target);
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string Text(byte[] data, int start, bool unicode)
        {
            Encoding encoding = unicode ? Encoding.Unicode : Encoding.Default;
            int width = unicode ? 2 : 1;
            int end = start;
            while (data[end] != 0 || (width == 2 && data[end + 1] != 0))
            {
                end += width;
            }
            return encoding.GetString(data, start, end - start);
        }
    }
}
