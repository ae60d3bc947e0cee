using System;
using System.IO;

namespace Setup
{
    public class Logger
    {
        private static readonly object Sync = new object();

        private readonly string _path;

        public Logger(string path)
        {
            _path = path;
        }

        public void WriteLog(string message)
        {
            Append(_path, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, message));
        }

        public void WriteLine(string message)
        {
            Append(_path, message);
        }

        public static void WriteErrorLog(string message)
        {
            WriteErrorLog(message, 0);
        }

        public static void WriteErrorLog(string message, int code)
        {
            Append(Mutual.LogPath, string.Format("{0:yyyy-MM-dd HH:mm:ss} error {1}: {2}", DateTime.Now, code, message));
        }

        private static void Append(string path, string line)
        {
            lock (Sync)
            {
                try
                {
                    File.AppendAllText(path, line + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}

namespace Util
{
    public static class Logger
    {
        public static void Write(string title, string message)
        {
            Setup.Logger.WriteErrorLog(title + ": " + message);
        }
    }
}
