using System;
using System.Threading;
using System.Windows.Forms;
using NetworkUtilityDLL;

namespace NetworkUtilityExample
{
    /// <summary>
    /// Runs one check (ping, trace, connect or report) against a host and port, prints every
    /// status text as it comes, stops after a few seconds, then stores the host as the primary
    /// config and prints the config summary.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string command = args[0], host = args[1], port = args[2];
            CNetWorkHandler handler = new CNetWorkHandler();
            handler.StatusChange += delegate(object sender, CStatusInfoEventArgs e) { Console.Write(e.strOutput); };

            switch (command)
            {
                case "ping": handler.Ping(host, 128, 1000); break;
                case "trace": handler.TraceRoute(host, 1, 1000); break;
                case "connect": handler.Connect(host, Convert.ToInt32(port)); break;
                case "report": handler.ShowReport(host, "", port, ""); break;
            }

            // The ping timers tick through this thread's message loop.
            DateTime end = DateTime.Now.AddSeconds(4);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            handler.stopProcess();

            CFileHandler fileHandler = new CFileHandler();
            fileHandler.StoreConfig(host, "", port, "");
            Console.WriteLine(fileHandler.GetConfigString());
        }
    }
}
