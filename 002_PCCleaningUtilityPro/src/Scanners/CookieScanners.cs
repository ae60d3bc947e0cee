using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace DuplicateScan
{
    /// <summary>
    /// Cookies of a browser kept in SQLite databases; by default Microsoft Edge (Chromium).
    /// </summary>
    public class EdgiumKolaciciScanner : FileScanner
    {
        public override bool RequireClosing
        {
            get { return true; }
        }

        public override string AppName
        {
            get { return "Microsoft Edge"; }
        }

        public override string ProcessToClose
        {
            get { return "msedge"; }
        }

        protected virtual string CookieTable
        {
            get { return "cookies"; }
        }

        protected virtual string HostColumn
        {
            get { return "host_key"; }
        }

        /// <summary>
        /// The cookie databases: "Cookies" and "Network\Cookies" of each profile.
        /// </summary>
        protected virtual IEnumerable<string> GetDatabases()
        {
            return ChromiumDatabases(EdgiumPaths.GetProfileFolders());
        }

        protected static IEnumerable<string> ChromiumDatabases(string[] profiles)
        {
            foreach (string profile in profiles)
            {
                yield return Path.Combine(profile, "Cookies");
                yield return Path.Combine(profile, "Network", "Cookies");
            }
        }

        public override void Analyse(BackgroundWorker worker, DoWorkEventArgs ea)
        {
            OnScanStarted(this);
            foreach (string database in GetDatabases())
            {
                if (IsCancelled(worker))
                {
                    return;
                }
                if (File.Exists(database))
                {
                    foreach (CookieItem cookie in SqlHelper.ReadCookies(database, CookieTable, HostColumn, ProcessToClose))
                    {
                        Report(cookie);
                    }
                }
            }
        }

        protected override bool DeleteItem(IItem item)
        {
            CookieItem cookie = item as CookieItem;
            return cookie != null && SqlHelper.DeleteRow(cookie.DatabasePath, CookieTable, cookie.Id);
        }
    }

    /// <summary>
    /// Google Chrome cookies.
    /// </summary>
    public class KolaciciCh : EdgiumKolaciciScanner
    {
        public override string AppName
        {
            get { return "Google Chrome"; }
        }

        public override string ProcessToClose
        {
            get { return "chrome"; }
        }

        protected override IEnumerable<string> GetDatabases()
        {
            return ChromiumDatabases(EdgiumPaths.GetProfileFolders(GetFolder("LOCALAPPDATA", Environment.SpecialFolder.LocalApplicationData, "Google", "Chrome", "User Data")));
        }
    }

    /// <summary>
    /// Mozilla Firefox cookies: cookies.sqlite of each profile.
    /// </summary>
    public class KolaciciFf : EdgiumKolaciciScanner
    {
        public override string AppName
        {
            get { return "Mozilla Firefox"; }
        }

        public override string ProcessToClose
        {
            get { return "firefox"; }
        }

        protected override string CookieTable
        {
            get { return "moz_cookies"; }
        }

        protected override string HostColumn
        {
            get { return "host"; }
        }

        protected override IEnumerable<string> GetDatabases()
        {
            string profiles = GetFolder("APPDATA", Environment.SpecialFolder.ApplicationData, "Mozilla", "Firefox", "Profiles");
            if (string.IsNullOrEmpty(profiles) || !Directory.Exists(profiles))
            {
                yield break;
            }
            foreach (string profile in Directory.GetDirectories(profiles))
            {
                yield return Path.Combine(profile, "cookies.sqlite");
            }
        }
    }
}
