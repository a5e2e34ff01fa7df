using System;
using System.IO;

namespace PriceLinkExample
{
    /// <summary>
    /// Opens a pricing session, listens to two of its events and stops listening to one, sends
    /// one security to a monitor, then prints the session's log (PRICELINK_LOG).
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            string log = Path.GetFullPath("PriceLinkSession.log");
            Environment.SetEnvironmentVariable("PRICELINK_LOG", log);
            File.Delete(log);

            PriceLink.PriceLinkSession session = new PriceLink.PriceLinkSessionClass();
            PriceLink.IPriceLinkSessionEvents_ConnectedEventHandler connected = delegate { Console.WriteLine("Connected"); };
            session.Connected += connected;
            session.Disconnected += delegate { Console.WriteLine("Disconnected"); };
            session.Connected -= connected;

            session.MonitorFull("US912828AA1", "CUSIP", "Prices", 12, 1, 1, "Govt", "CUSIP");

            Console.Write(File.ReadAllText(log));
        }
    }
}
