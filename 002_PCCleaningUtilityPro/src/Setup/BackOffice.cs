using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Setup
{
    public class BackOffice
    {
        private readonly string _key;

        public BackOffice()
        {
        }

        public BackOffice(string key)
        {
            _key = key;
        }

        public LabelConfig RemoteConfig()
        {
            LabelConfig config = new LabelConfig();
            try
            {
                foreach (KeyValuePair<string, string> setting in Query("config?label=" + LabelSetup.LabelId + "&key=" + Uri.EscapeDataString(_key ?? string.Empty), null))
                {
                    config.Set(setting.Key, setting.Value);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
            return config;
        }

        public Tuple<string, double> CheckKey(string key)
        {
            try
            {
                return Answer(Query("key", KeyForm(key)));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
                return new Tuple<string, double>(null, -1.0);
            }
        }

        internal string Register()
        {
            return Answer(Query("register", KeyForm(_key))).Item1;
        }

        private static string KeyForm(string key)
        {
            return "key=" + Uri.EscapeDataString(key ?? string.Empty) + "&label=" + LabelSetup.LabelId + "&mac=" + Uri.EscapeDataString(Mutual.GetMacAddress());
        }

        private static Tuple<string, double> Answer(Dictionary<string, string> reply)
        {
            return new Tuple<string, double>(reply["status"], double.Parse(reply["time"], System.Globalization.CultureInfo.InvariantCulture));
        }

        internal static Dictionary<string, string> Query(string path, string form)
        {
            WebRequest request = WebRequest.Create(LabelSetup.BackofficeUrl + path);
            request.Timeout = 10000;
            if (form != null)
            {
                byte[] data = Encoding.UTF8.GetBytes(form);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            Dictionary<string, string> reply = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && !line.StartsWith("#"))
                    {
                        reply[line.Substring(0, equals).Trim()] = line.Substring(equals + 1).Trim();
                    }
                }
            }
            return reply;
        }
    }
}
