// Stands in for the product's back office: command line `mono BackOfficeStandIn.exe --port 8765 --data DIR [--log FILE]`.
using System;
using System.IO;
using System.Threading;

namespace BackOfficeStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8765;
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            string log = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port":
                        port = int.Parse(args[i + 1]);
                        break;
                    case "--data":
                        data = args[i + 1];
                        break;
                    case "--log":
                        log = args[i + 1];
                        break;
                }
            }
            new BackOfficeServer(port, data, log).Start();
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
