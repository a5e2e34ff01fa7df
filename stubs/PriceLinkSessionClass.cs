// Stand-in for PriceLinkSessionClass, the pricing session's COM server class. There is no COM
// under Mono, so this plain class takes its place inside PriceLink.dll. Each monitor call appends
// one line (the call's name, then its arguments in order) to the text log named by the
// PRICELINK_LOG environment variable, else PriceLinkSession.log in the working directory. Its
// events go through IPriceLinkSessionEvents_EventProvider with this class as the connection point
// container; the one connection point keeps the advised sinks by cookie and logs each Advise and
// Unadvise.
namespace PriceLink
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Runtime.InteropServices;

    public class PriceLinkSessionClass : PriceLinkSession, UCOMIConnectionPointContainer
    {
        private IPriceLinkSessionEvents_EventProvider _events;
        private ConnectionPoint _connectionPoint = new ConnectionPoint();

        public PriceLinkSessionClass()
        {
            _events = new IPriceLinkSessionEvents_EventProvider(this);
        }

        internal static void Log(params object[] items)
        {
            string path = Environment.GetEnvironmentVariable("PRICELINK_LOG");
            File.AppendAllText(String.IsNullOrEmpty(path) ? "PriceLinkSession.log" : path, String.Join(" ", items) + Environment.NewLine);
        }

        public void SetPageSize(string MonitorId, int MonitorNumber, int PageSize)
        {
            Log("SetPageSize", MonitorId, MonitorNumber, PageSize);
        }

        public void ClearMonitor(string MonitorId, int MonitorNumber)
        {
            Log("ClearMonitor", MonitorId, MonitorNumber);
        }

        public void MonitorFull(string SecurityId, string SecurityIdType, string MonitorId, int MonitorNumber, int PageNumber, int LineNumber, string YellowKey, string AccessType)
        {
            Log("MonitorFull", SecurityId, SecurityIdType, MonitorId, MonitorNumber, PageNumber, LineNumber, YellowKey, AccessType);
        }

        public void MonitorFullSortByMaturity(string SecurityId, string SecurityIdType, string MonitorId, int MonitorNumber, string YellowKey, string AccessType)
        {
            Log("MonitorFullSortByMaturity", SecurityId, SecurityIdType, MonitorId, MonitorNumber, YellowKey, AccessType);
        }

        public void MonitorBenchmark(string Slot, string SecurityId, int AccessType, string MonitorId, int MonitorNumber, int PageNumber, int LineNumber, string LoadIndicator, int YellowKey, string SecurityShortname, string SecurityComment, string BenchmarkSecurityId, int BenchmarkAccessType, string BenchmarkDescription)
        {
            Log("MonitorBenchmark", Slot, SecurityId, AccessType, MonitorId, MonitorNumber, PageNumber, LineNumber, LoadIndicator, YellowKey, SecurityShortname, SecurityComment, BenchmarkSecurityId, BenchmarkAccessType, BenchmarkDescription);
        }

        public void MonitorBenchmarkSortByMaturity(string Slot, string SecurityId, int AccessType, string MonitorId, int MonitorNumber, string LoadIndicator, int YellowKey, string SecurityShortname, string SecurityComment, string BenchmarkSecurityId, int BenchmarkAccessType, string BenchmarkDescription)
        {
            Log("MonitorBenchmarkSortByMaturity", Slot, SecurityId, AccessType, MonitorId, MonitorNumber, LoadIndicator, YellowKey, SecurityShortname, SecurityComment, BenchmarkSecurityId, BenchmarkAccessType, BenchmarkDescription);
        }

        public event IPriceLinkSessionEvents_ShutdownEventHandler Shutdown
        {
            add { _events.add_Shutdown(value); }
            remove { _events.remove_Shutdown(value); }
        }

        public event IPriceLinkSessionEvents_SpikeAutomaticallyDroppedEventHandler SpikeAutomaticallyDropped
        {
            add { _events.add_SpikeAutomaticallyDropped(value); }
            remove { _events.remove_SpikeAutomaticallyDropped(value); }
        }

        public event IPriceLinkSessionEvents_AuthenticationFailureEventHandler AuthenticationFailure
        {
            add { _events.add_AuthenticationFailure(value); }
            remove { _events.remove_AuthenticationFailure(value); }
        }

        public event IPriceLinkSessionEvents_ConnectionFailureEventHandler ConnectionFailure
        {
            add { _events.add_ConnectionFailure(value); }
            remove { _events.remove_ConnectionFailure(value); }
        }

        public event IPriceLinkSessionEvents_SpikeEventHandler Spike
        {
            add { _events.add_Spike(value); }
            remove { _events.remove_Spike(value); }
        }

        public event IPriceLinkSessionEvents_DisconnectedEventHandler Disconnected
        {
            add { _events.add_Disconnected(value); }
            remove { _events.remove_Disconnected(value); }
        }

        public event IPriceLinkSessionEvents_ConnectedEventHandler Connected
        {
            add { _events.add_Connected(value); }
            remove { _events.remove_Connected(value); }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            // The requested interface id is ignored, so every id gets this one connection point
            // back; a COM connection point container answers an id it does not support with
            // CONNECT_E_NOCONNECTION instead.
            ppCP = _connectionPoint;
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        private class ConnectionPoint : UCOMIConnectionPoint
        {
            private Hashtable _sinks = new Hashtable();
            private int _lastCookie;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                pdwCookie = ++_lastCookie;
                _sinks[pdwCookie] = pUnkSink;
                Log("Advise", pdwCookie);
            }

            public void Unadvise(int dwCookie)
            {
                _sinks.Remove(dwCookie);
                Log("Unadvise", dwCookie);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                throw new NotSupportedException();
            }

            public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
            {
                throw new NotSupportedException();
            }

            public void EnumConnections(out UCOMIEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
