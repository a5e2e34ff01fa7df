using System;
using plpkt14.DataObjects;
using PriceLink;

namespace plpkt14.Backend
{
	public class Pricelink
	{
		private static PriceLink.PriceLinkSession _session;

		private Pricelink()
		{
		}

		public static bool SetPageSize( string monitorId, int monitorNumber, int pageNumber, int pageSize )
        {
            // Each call opens a new session and drops the one held from the previous call.
            _session = new PriceLinkSessionClass();
            try
            {
                // The pageNumber argument is taken but never passed to the session.
                _session.SetPageSize( monitorId, monitorNumber, pageSize );
            }
            catch ( Exception )
            {
                // Any COM error is reported only as false; the exception itself is discarded.
                return false;
            }

            return true;
        }

		/// <summary>
		/// Clears a monitor.
		/// </summary>
		/// <param name="monitorId"></param>
		/// <param name="monitorNumber"></param>
		/// <returns></returns>
		public static bool ClearMonitor( string monitorId, int monitorNumber )
		{
			_session = new PriceLinkSessionClass();
			
			try
			{
				_session.ClearMonitor( monitorId, monitorNumber );
			}
			catch ( Exception )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Send a security to the monitor.
		/// </summary>
		/// <param name="securityId"></param>
		/// <param name="securityIdType"></param>
		/// <param name="monitorId"></param>
		/// <param name="monitorNumber"></param>
		/// <param name="pageNumber"></param>
		/// <param name="lineNumber"></param>
		/// <param name="yellowKey"></param>
		/// <param name="accessType"></param>
		/// <param name="sortByMaturity"></param>
		/// <returns></returns>
		public static bool SendMonitor
			(
			string securityId,
			string securityIdType,
			string monitorId,
			int monitorNumber,
			int pageNumber,
			int lineNumber,
			string yellowKey,
			string accessType,
			bool sortByMaturity
			)
		{
			_session = new PriceLinkSessionClass();

			try
			{
				// Sorting by maturity lets the terminal choose positions, so page and line are not
				// sent in that case.
				if ( sortByMaturity )
					_session.MonitorFullSortByMaturity( securityId, securityIdType, monitorId, monitorNumber,
						yellowKey, accessType );
				else
					_session.MonitorFull( securityId, securityIdType, monitorId, monitorNumber,
						pageNumber, lineNumber,
						yellowKey, accessType );
			}
			catch ( Exception )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Send a security to the monitor.
		/// </summary>
		/// <param name="securityId"></param>
		/// <param name="monitorId"></param>
		/// <param name="monitorNumber"></param>
		/// <param name="slot"></param>
		/// <param name="pageNumber"></param>
		/// <param name="lineNumber"></param>
		/// <param name="shortName"></param>
		/// <param name="comment"></param>
		/// <param name="benchmarkId"></param>
		/// <param name="accessType"></param>
		/// <param name="description"></param>
		/// <param name="benchMarkAccessType"></param>
		/// <param name="yellowKey"></param>
		/// <returns></returns>
		public static bool SendMonitorBenchmark
			(
			string securityId,
			string monitorId,
			int monitorNumber,
			string slot,
			int pageNumber,
			int lineNumber,
			string shortName,
			string comment,
			string benchmarkId,
			int accessType,
			string description,
			bool sortByMaturity,
			int benchMarkAccessType,
			int yellowKey
			)
		{
			_session = new PriceLink.PriceLinkSessionClass();

			try
			{
				// Without maturity sorting the security goes to a fixed page and line; otherwise
				// those two are left out and the terminal orders the page.
				if ( !sortByMaturity )
				{
					_session.MonitorBenchmark
						(
						slot,
						securityId,
						accessType,
						monitorId,
						monitorNumber,
						pageNumber,
						lineNumber,
						"U",
						yellowKey,
						shortName,
						comment,
						benchmarkId,
						benchMarkAccessType,
						description
						);
				}
				else
				{
					_session.MonitorBenchmarkSortByMaturity
						(
						slot,
						securityId,
						accessType,
						monitorId,
						monitorNumber,
						"U",
						yellowKey,
						shortName,
						comment,
						benchmarkId,
						benchMarkAccessType,
						description
						);
				}
			}
			catch ( Exception )
			{
				return false;
			}

			return true;
		}
	}
}
