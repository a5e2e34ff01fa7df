namespace PriceLink
{
    using System;

    /// <summary>
    /// The monitor calls of the pricing session. Page and line are left out of the
    /// SortByMaturity variants, because the terminal places those securities itself.
    /// </summary>
    public interface IPriceLinkSession
    {
        void SetPageSize(string MonitorId, int MonitorNumber, int PageSize);

        void ClearMonitor(string MonitorId, int MonitorNumber);

        void MonitorFull(string SecurityId, string SecurityIdType, string MonitorId, int MonitorNumber, int PageNumber, int LineNumber, string YellowKey, string AccessType);

        void MonitorFullSortByMaturity(string SecurityId, string SecurityIdType, string MonitorId, int MonitorNumber, string YellowKey, string AccessType);

        void MonitorBenchmark(string Slot, string SecurityId, int AccessType, string MonitorId, int MonitorNumber, int PageNumber, int LineNumber, string LoadIndicator, int YellowKey, string SecurityShortname, string SecurityComment, string BenchmarkSecurityId, int BenchmarkAccessType, string BenchmarkDescription);

        void MonitorBenchmarkSortByMaturity(string Slot, string SecurityId, int AccessType, string MonitorId, int MonitorNumber, string LoadIndicator, int YellowKey, string SecurityShortname, string SecurityComment, string BenchmarkSecurityId, int BenchmarkAccessType, string BenchmarkDescription);
    }
}
