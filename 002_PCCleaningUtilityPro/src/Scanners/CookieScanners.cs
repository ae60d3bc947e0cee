using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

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

        /// <summary>
        /// The browser: its name, its process and its profiles.
        /// </summary>
        protected virtual ProgramInfo App
        {
            get { return ProgramInfo.Edge; }
        }

        public override string AppName
        {
            get { return App.Name; }
        }

        public override string ProcessToClose
        {
            get { return App.Process; }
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
            foreach (string profile in App.GetFolders())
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
                    foreach (CookieItem cookie in SqlHelper.ReadCookies(database, CookieTable, HostColumn))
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
        protected override ProgramInfo App
        {
            get { return ProgramInfo.Chrome; }
        }
    }

    /// <summary>
    /// Mozilla Firefox cookies: cookies.sqlite of each profile.
    /// </summary>
    public class KolaciciFf : EdgiumKolaciciScanner
    {
        protected override ProgramInfo App
        {
            get { return ProgramInfo.Firefox; }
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
            return App.GetFolders().Select(profile => Path.Combine(profile, "cookies.sqlite"));
        }
    }
}
