// Stands in for the product's back office: serves the label config and update files, refuses every key, logs activation e-mails and bug reports.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace BackOfficeStandIn
{
    public class BackOfficeServer
    {
        public const string Refused = "invalid";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dataDir;
        private readonly string _logFile;
        private readonly object _logLock = new object();
        private Thread _thread;

        public BackOfficeServer(int port, string dataDir, string logFile = null)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            _dataDir = dataDir;
            _logFile = logFile;
            _listener.Prefixes.Add(BaseUrl);
        }

        public string BaseUrl { get; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
            Log("listening on " + BaseUrl + ", data " + Path.GetFullPath(_dataDir));
        }

        public void Stop()
        {
            _listener.Close();
            _thread.Join(5000);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Log("error: " + ex.Message);
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            Log(request.HttpMethod + " " + request.Url.PathAndQuery + (body.Length > 0 ? " " + body : string.Empty));
            string path = request.Url.AbsolutePath.Trim('/');
            switch (path)
            {
                case "config":
                    Reply(context, ReadData("config.txt"), "text/plain");
                    break;
                case "key":
                case "register":
                    Reply(context, "status=" + Refused + "\ntime=0\n", "text/plain");
                    break;
                case "update":
                    Reply(context, ReadData("update.txt"), "text/plain");
                    break;
                case "activate":
                case "bugreport":
                    Reply(context, "OK", "text/plain");
                    break;
                default:
                    if (path.StartsWith("page/"))
                    {
                        Reply(context, "<html><body><h1>" + WebUtility.HtmlEncode(path.Substring(5)) + "</h1></body></html>", "text/html");
                    }
                    else if (path.StartsWith("files/") && File.Exists(Path.Combine(_dataDir, "files", Path.GetFileName(path))))
                    {
                        byte[] file = File.ReadAllBytes(Path.Combine(_dataDir, "files", Path.GetFileName(path)));
                        context.Response.ContentType = System.Web.MimeMapping.GetMimeMapping(path);
                        context.Response.OutputStream.Write(file, 0, file.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    break;
            }
        }

        private string ReadData(string name)
        {
            return File.ReadAllText(Path.Combine(_dataDir, name)).Replace("{base}", BaseUrl);
        }

        private static void Reply(HttpListenerContext context, string text, string contentType)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.OutputStream.Write(data, 0, data.Length);
        }

        private void Log(string line)
        {
            line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line;
            lock (_logLock)
            {
                Console.WriteLine(line);
                if (_logFile != null)
                {
                    File.AppendAllText(_logFile, line + Environment.NewLine);
                }
            }
        }
    }
}
