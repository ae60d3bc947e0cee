using System;
using System.Diagnostics;

namespace Setup
{
    public enum ReviverType
    {
        DefaultBrowser,
        Support,
        Uninstall,
        Banner,
        Renew,
        DCP
    }

    public static class Reviver
    {
        public static void OpenReviverUrl(ReviverType type, string url, bool addSource, bool wait)
        {
            try
            {
                if (addSource)
                {
                    url += (url.Contains("?") ? "&" : "?") + "src=" + type + "&label=" + LabelSetup.LabelId;
                }
                using (Process browser = Process.Start(url))
                {
                    if (wait && browser != null)
                    {
                        browser.WaitForExit();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(url + ": " + ex.Message);
            }
        }
    }
}
