using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Microsoft.Win32;

namespace DuplicateScan
{
    /// <summary>
    /// History lists kept in registry keys under HKEY_CURRENT_USER: the named values of each key or, when no names are
    /// given, all its values and each of its subkeys (taken whole). A "*" part of a key stands for each subkey there.
    /// </summary>
    public class RegistryListScanner : ProgramScanner
    {
        private readonly string[] names;
        private readonly string[] keys;

        protected RegistryListScanner(ProgramInfo app, string[] names, params string[] keys)
            : base(app)
        {
            this.names = names;
            this.keys = keys;
            Content = true;
        }

        protected virtual RegistryKey Hive
        {
            get { return Registry.CurrentUser; }
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string key in keys)
            {
                ScanKey(key, worker);
            }
        }

        private void ScanKey(string path, BackgroundWorker worker)
        {
            int star = path.IndexOf(@"\*", StringComparison.Ordinal);
            try
            {
                using (RegistryKey key = Hive.OpenSubKey(star < 0 ? path : path.Substring(0, star)))
                {
                    if (key == null || IsCancelled(worker))
                    {
                        return;
                    }
                    if (star >= 0)
                    {
                        foreach (string sub in key.GetSubKeyNames())
                        {
                            ScanKey(path.Substring(0, star) + "\\" + sub + path.Substring(star + 2), worker);
                        }
                        return;
                    }
                    foreach (string name in key.GetValueNames())
                    {
                        if (name.Length > 0 && (names == null || names.Contains(name, StringComparer.OrdinalIgnoreCase)))
                        {
                            Report(new EntryItem(path, name, Describe(key.GetValue(name), path + "\\" + name)));
                        }
                    }
                    if (names == null)
                    {
                        foreach (string sub in key.GetSubKeyNames())
                        {
                            Report(new EntryItem(path + "\\" + sub, null, path + "\\" + sub));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + path + " " + ex.Message);
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            EntryItem entry = item as EntryItem;
            if (entry == null)
            {
                return base.DeleteItem(item);
            }
            try
            {
                if (entry.Key == null)
                {
                    Hive.DeleteSubKeyTree(entry.Source);
                    return true;
                }
                using (RegistryKey key = Hive.OpenSubKey(entry.Source, true))
                {
                    if (key == null || key.GetValue(entry.Key) == null)
                    {
                        return false;
                    }
                    key.DeleteValue(entry.Key);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Setup.Logger.WriteErrorLog(GetType().Name + ": " + entry.Source + " " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The text of a value: a string, the strings of a list, or the text a binary value starts with.
        /// </summary>
        private static string Describe(object data, string fallback)
        {
            string text = data as string;
            if (data is string[])
            {
                text = string.Join(" ", (string[])data);
            }
            else if (data is byte[])
            {
                text = Encoding.Unicode.GetString((byte[])data);
                int end = text.IndexOf('\0');
                text = end > 0 ? text.Substring(0, end) : string.Empty;
                if (text.Any(char.IsControl) || text.Any(char.IsSurrogate))
                {
                    text = string.Empty;
                }
            }
            return string.IsNullOrEmpty(text) ? fallback : text;
        }
    }
}
