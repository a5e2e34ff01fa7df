/*
 * These tests check that a PriceLink session writes each monitor call and each event advise or
 * unadvise as one line in the log file named by PRICELINK_LOG. Each event handler added gets its
 * own numbered cookie, and each removal unadvises one of them.
 */
using System;
using System.IO;
using System.Linq;
using PriceLink;
using Xunit;

namespace Tests
{
    public class PriceLinkTests
    {
        string _log = Path.Combine(Helpers.TempDir(), "session.log");
        PriceLinkSession _session;

        /// <summary>
        /// xUnit builds a new instance for each test, so every test sets the variable and then
        /// creates its session before doing anything else.
        /// </summary>
        public PriceLinkTests()
        {
            Environment.SetEnvironmentVariable("PRICELINK_LOG", _log);
            _session = new PriceLinkSessionClass();
        }

        string[] LogLines()
        {
            // A missing file reads as no lines, so a test in which nothing was logged compares
            // against an empty array.
            return File.Exists(_log) ? File.ReadAllLines(_log) : new string[0];
        }

        [Fact]
        public void MonitorCallReachesTheLogWithItsArguments()
        {
            _session.MonitorBenchmarkSortByMaturity("F", "US912828AA1", 23, "Prices", 12, "U", 8, "UST 2Y", "note", "US912828BB2", 8, "bench");

            // The arguments are joined by single spaces after the method name, so "UST 2Y" shows
            // its inner space unquoted.
            Assert.Equal(new[] { "MonitorBenchmarkSortByMaturity F US912828AA1 23 Prices 12 U 8 UST 2Y note US912828BB2 8 bench" }, LogLines());
        }

        [Fact]
        public void EachHandlerHasItsOwnSinkAndRemovalUnadvisesItsCookie()
        {
            IPriceLinkSessionEvents_SpikeEventHandler spike = delegate { };
            IPriceLinkSessionEvents_ShutdownEventHandler shutdown = delegate { };
            // Removing a handler that was never added logs nothing, which is why the expected log
            // starts at "Advise 1".
            _session.Spike -= spike;
            _session.Spike += spike;
            _session.Shutdown += shutdown;
            _session.Spike -= spike;

            // Cookies count up across event kinds: Spike gets 1, Shutdown gets 2, and removing
            // Spike unadvises cookie 1.
            Assert.Equal(new[] { "Advise 1", "Advise 2", "Unadvise 1" }, LogLines());
        }

        [Fact]
        public void HandlerAddedTwiceNeedsTwoRemovals()
        {
            IPriceLinkSessionEvents_ConnectedEventHandler connected = delegate { };
            _session.Connected += connected;
            _session.Connected += connected;
            _session.Disconnected += delegate { };

            _session.Connected -= connected;
            _session.Connected -= connected;
            // The third removal finds no sink left, so it adds no line.
            _session.Connected -= connected;

            // Skip(3) drops the three advise lines: two for Connected and one for Disconnected.
            Assert.Equal(new[] { "Unadvise 1", "Unadvise 2" }, LogLines().Skip(3));
        }
    }
}
