/*
 * Drives CNetWorkHandler's ping, trace route, connect and report jobs against loopback hosts and
 * listeners. The handler reports its progress through StatusChange events, which are gathered into
 * _status under a lock. Each test pumps the message loop until the expected text appears, then
 * checks the gathered output. Dispose stops any job still running, such as the repeating ping. The
 * later tests cover CFileHandler's configuration file, registry mode, data and log files, and
 * FormResizer's scaling.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NetworkUtilityDLL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test has its own handler and status
    /// list, and Dispose runs when that test ends.
    /// </summary>
    public class NetworkUtilityTests : IDisposable
    {
        CNetWorkHandler _handler = new CNetWorkHandler();
        List<CStatusInfoEventArgs> _status = new List<CStatusInfoEventArgs>();

        public NetworkUtilityTests()
        {
            // Additions take the same lock on _status that Output and Count take, so a read never
            // sees the list while it is being changed.
            _handler.StatusChange += delegate(object sender, CStatusInfoEventArgs e) { lock (_status) _status.Add(e); };
        }

        public void Dispose()
        {
            _handler.stopProcess();
        }

        string Output
        {
            // Joins every event's text in arrival order, so an assertion can match text that spans
            // several events, such as the multi-line ping statistics.
            get { lock (_status) return string.Concat(_status.ConvertAll(s => s.strOutput)); }
        }

        bool Has(string text)
        {
            return Output.Contains(text);
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener stops at once, so nothing
            // listens on the returned port afterwards.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void PingRepliesEverySecondAndReportsStatisticsWhenStopped()
        {
            _handler.Ping("127.0.0.1", 128, 1000);
            // The ping repeats until it is stopped; stopping right after the second successful
            // TYPE_PING event makes the statistics report Sent = 2 and Received = 2.
            Helpers.PumpUntil(() => _status.FindAll(s => s.type == NetworkUtilityDLL.Type.TYPE_PING && s.status).Count == 2, 5);
            _handler.stopProcess();

            Assert.Contains("26 bytes from 127.0.0.1 :  ttl=", Output);
            Assert.Contains("Ping statistics for  127.0.0.1:\n\tPackets:  Sent = 2, Received = 2, Lost = 0", Output);
        }

        [Fact]
        public void PingOfAHostThatCannotBeResolvedEndsAtOnce()
        {
            // A label over 63 characters fails in the resolver itself, so no name server is asked.
            string host = new string('a', 64) + ".invalid";
            _handler.Ping(host, 128, 1000);
            Helpers.PumpUntil(() => Has("Ping statistics"), 5);
            // The count is taken once the statistics appear; pumping for 1.5 seconds more and
            // finding the same count shows the ping ended instead of trying again.
            int count = _status.Count;
            Helpers.Pump(1.5);

            Assert.Contains("Failed to ping  " + host, Output);
            Assert.Contains("Packets:  Sent = 0, Received = 0, Lost = 0", Output);
            Assert.Equal(count, _status.Count);
        }

        [Fact]
        public void TraceRouteReachesTheLoopbackHost()
        {
            _handler.TraceRoute("127.0.0.1", 1, 1000);
            Helpers.PumpUntil(() => Has("Trace complete for  127.0.0.1."), 10);

            CStatusInfoEventArgs hop = _status.Find(s => s.type == NetworkUtilityDLL.Type.TYPE_TRACEROUTE);
            // The first hop line starts with hop number 1 and a tab; for loopback that hop is the
            // target itself, which is why the trace completes.
            Assert.StartsWith("1\t", hop.strOutput);
            Assert.True(hop.status);
        }

        [Fact]
        public void ConnectSendsTheSystemInfo()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _handler.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            string received;
            using (TcpClient client = listener.AcceptTcpClient())
            {
                // ReadToEnd returns only when the handler closes its side, so received holds the
                // whole message it sent.
                received = new StreamReader(client.GetStream()).ReadToEnd();
            }
            listener.Stop();
            Helpers.PumpUntil(() => Has("System Info sent."), 10);

            Assert.Contains("  OSName\t\t: " + Environment.OSVersion.Platform, received);
            Assert.Contains("  OSbits\t\t\t: ", received);
            Assert.Contains("  Date\t\t\t: ", received);
            // The text the listener received also appears in the status output, after the Sending
            // system info heading and a blank line.
            Assert.Contains("Sending system info:\n\n" + received, Output);
        }

        [Fact]
        public void ConnectToARefusedPortReportsTheFailure()
        {
            // Nothing listens on this port, so the connection is refused and the TYPE_CONNECT
            // event carries status false.
            int port = FreePort();
            _handler.Connect("127.0.0.1", port);
            Helpers.PumpUntil(() => Has("Could not connect to  127.0.0.1  :  " + port), 10);

            Assert.False(_status.Find(s => s.type == NetworkUtilityDLL.Type.TYPE_CONNECT).status);
        }

        int Count(string text)
        {
            // Counts events rather than occurrences, so text repeated inside a single event counts
            // once.
            lock (_status) return _status.FindAll(s => s.strOutput.Contains(text)).Count;
        }

        [Fact]
        public void ShowReportPingsTracesAndConnectsEachHostOnItsOwnPort()
        {
            TcpListener primary = new TcpListener(IPAddress.Loopback, 0), secondary = new TcpListener(IPAddress.Loopback, 0);
            primary.Start();
            secondary.Start();
            // Ports are passed as strings, one per host; both hosts are loopback, but each has its
            // own listener, so a pending connection on each listener shows that each host was
            // contacted on its own port.
            _handler.ShowReport("127.0.0.1", "127.0.0.1", ((IPEndPoint)primary.LocalEndpoint).Port.ToString(), ((IPEndPoint)secondary.LocalEndpoint).Port.ToString());
            // Pending turns true once a client is waiting to be accepted; each client is accepted
            // and closed straight away.
            Helpers.PumpUntil(() => primary.Pending() && secondary.Pending(), 10);
            primary.AcceptTcpClient().Close();
            secondary.AcceptTcpClient().Close();
            // The ping count uses at least 2 because pings keep repeating until stopped, while
            // each host gets exactly one completed trace and one system info send.
            Helpers.PumpUntil(() => Count("26 bytes from 127.0.0.1") >= 2 && Count("Trace complete for  127.0.0.1.") == 2 && Count("System Info sent.") == 2, 10);
            primary.Stop();
            secondary.Stop();
            _handler.stopProcess();

            // A report sends each trace as one summary and no ping statistics; both traces had
            // finished, so none is aborted.
            Assert.Equal(2, _status.FindAll(s => s.type == NetworkUtilityDLL.Type.TYPE_TRACEROUTE).Count);
            Assert.DoesNotContain("Ping statistics", Output);
            Assert.DoesNotContain("aborted", Output);
        }

        [Fact]
        public void ConfigFileKeepsTheStoredHosts()
        {
            CFileHandler files = new CFileHandler();
            // The arguments run primary IP, secondary IP, primary port, secondary port; in the
            // second call empty strings leave the stored secondary values as they were, which is
            // why the secondary entries still read localhost and 11012.
            files.StoreConfig("", "localhost", "", "11012");
            files.StoreConfig("127.0.0.1", "", "11011", "");

            Assert.Equal("127.0.0.1", files.GetHost('P'));
            Assert.Equal("localhost", files.GetHost('S'));
            // The display string and the stored file differ: the display uses CRLF and padded
            // labels, while the file read back through GetFilePath('C') holds Key:value lines,
            // each ending in LF.
            Assert.Equal("Primary IP      : 127.0.0.1\r\nPrimary Port    : 11011\r\nSecondary IP : localhost\r\nSecondary Port    :11012\r\n", files.GetConfigString());
            Assert.Equal("PrimaryIp:127.0.0.1\nPrimaryPort:11011\nSecondaryIp:localhost\nSecondaryPort:11012\n", files.ReadData(files.GetFilePath('C')));
        }

        [Fact]
        public void RegistryModeSplitsEachValueIntoIpAndPort()
        {
            CFileHandler files = new CFileHandler();
            // registryPath is private and written with forward slashes, so it is read by
            // reflection and turned into a backslash path for Registry.
            string path = (string)typeof(CFileHandler).GetField("registryPath", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(files);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path.Replace('/', '\\')))
            {
                key.SetValue("PrimaryDataDriver", "127.0.0.1:11011");
                key.SetValue("BackupDataDriver", "localhost");
            }

            files.SetInputType(true);
            files.LoadConfig();

            Assert.Equal("127.0.0.1", files.GetHost('P'));
            Assert.Equal("11011", CUIHandler.PrimaryRegistryPort);
            Assert.Equal("localhost", CUIHandler.SecondaryRegistryIP);
            Assert.Equal("", CUIHandler.SecondaryRegistryPort);
        }

        [Fact]
        public void FormResizerGivesEachControlItsRecordedSlotOnce()
        {
            using (Form form = new Form())
            {
                Button kept = new Button(), removed = new Button();
                kept.Width = 100;
                removed.Width = 40;
                form.Controls.Add(kept);
                form.Controls.Add(removed);
                FormResizer resizer = new FormResizer();
                // Positions are recorded while both buttons are present; the removed button must
                // not disturb the slot recorded for the one that stays, which scales from 100 to
                // 200 when the form's width doubles.
                resizer.GetCurrentPositions(form);
                form.Controls.Remove(removed);
                form.Width *= 2;
                resizer.AutoScale(form);

                Assert.Equal(200, kept.Width);
            }
        }

        [Fact]
        public void LogAndDataFilesAreWrittenAndReadBack()
        {
            CFileHandler files = new CFileHandler();
            string data = Path.Combine(Helpers.TempDir(), "data.txt");
            files.WriteData("first", data, FileMode.Truncate);
            files.WriteData("second\r\nthird", data, FileMode.Append);
            files.Log("checked");
            // FileShare.None keeps the log locked, and a Log call made meanwhile must not throw;
            // the final check shows its line never reaches the file.
            using (new FileStream(files.GetFilePath('L'), FileMode.Open, FileAccess.Read, FileShare.None))
            {
                files.Log("while the log is locked");
            }

            // ReadData gives every line back ending in LF, so the CRLF written inside the second
            // entry becomes two LF-ended lines.
            Assert.Equal("first\nsecond\nthird\n", files.ReadData(data));
            Assert.EndsWith(" : checked\n", files.ReadData(files.GetFilePath('L')));
        }
    }
}
