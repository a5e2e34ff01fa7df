/*
 * Holds one security's id, display and benchmark fields, and where it sits on a monitor. The
 * ShortName, Comment, BenchmarkId, AccessType and BenchmarkDescription setters raise Modified only
 * when the value actually changes. Placement is kept as a MonitorPage reference, as monitor name,
 * number and page number copied from that page, or as those values passed straight in.
 */
using Microsoft.Win32;

namespace plpkt14.DataObjects
{
	public class Security
	{
		private string _id;
		private string _shortName;
		private string _comment;
		private string _benchmarkId;
		private AccessType _accessType = AccessType.CUSIP;
		private string _benchmarkDescription;

		private MonitorPage _monitorPage;
		private int _monitorLineNumber;

		/// <summary>
		/// These three are set by the internal constructor or copied by the MonitorPage setter, and
		/// MonitorLineNumber sits alongside them.
		/// </summary>
		private string _monitorName;
		private int _monitorNumber;
		private int _monitorPageNumber;

		/// <summary>
		/// Create a security with the specified Id.  Its monitorId will be unset.
		/// </summary>
		/// <param name="id">Required Id string.</param>
		public Security( string id )
		{
			// Only Id is set, so MonitorPage stays null and the monitor name, number and page
			// number stay null or zero.
			Id = id;
		}

		/// <summary>
		/// Create a security with the specified Id and MonitorPage.
		/// </summary>
		/// <param name="id">Required Id string.</param>
		/// <param name="monitorPage">Required MonitorPage.</param>
		/// <param name="monitorLineNumber">Required monitorLineNumber</param>
		public Security( string id, MonitorPage monitorPage, int monitorLineNumber )
		{
			Id = id;
			// This goes through the MonitorPage setter, so a non-null page must have a Monitor, or
			// reading its Name there throws.
			MonitorPage = monitorPage;
			_monitorLineNumber = monitorLineNumber;
		}
		
		/// <summary>
		/// Internal!!!
		/// Create a security with the specified Id and MonitorPage data.
		/// </summary>
		/// <param name="id">Required id</param>
		/// <param name="monitorName">Required monitorName</param>
		/// <param name="monitorNumber">Required monitorNumber</param>
		/// <param name="monitorPageNumber">Required monitorPageNumber</param>
		/// <param name="monitorLineNumber">Required monitorLineNumber</param>
		internal Security( string id, string monitorName, int monitorNumber, int monitorPageNumber, int monitorLineNumber )
		{
			// Placement is given only as values and MonitorPage is left null; MonitorManager uses
			// this while reading each security's registry key.
			Id = id;
			_monitorName = monitorName;
			_monitorNumber = monitorNumber;
			_monitorPageNumber = monitorPageNumber;
			_monitorLineNumber = monitorLineNumber;
		}
		
		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string ShortName
		{
			get
			{
				// A null field reads as "" and stays stored as "", so a later set to null raises
				// Modified. Setting "" before any read also raises it, because "" differs from
				// null.
				if ( _shortName == null )
					_shortName = "";
				return _shortName;
			}
			set
			{
				// String equality is used here, so assigning the same text again changes nothing
				// and raises no event.
				if ( value != _shortName )
				{
					_shortName = value;
					if ( Modified != null ) Modified( this );
				}
			}
		}

		public string Comment
		{
			get
			{
				if ( _comment == null )
					_comment = "";
				return _comment;
			}
			set
			{
				if ( value != _comment )
				{
					_comment = value;
					if ( Modified != null ) Modified( this );
				}
			}
		}

		public string BenchmarkId
		{
			get
			{
				if ( _benchmarkId == null )
					_benchmarkId = "";
				return _benchmarkId;
			}
			set
			{
				if ( value != _benchmarkId )
				{
					_benchmarkId = value;
					if ( Modified != null ) Modified( this );
				}
			}
		}

		public AccessType AccessType
		{
			get
			{
				return _accessType;
			}
			set
			{
				if ( value != _accessType )
				{
					_accessType = value;
					if ( Modified != null ) Modified( this );
				}
			}
		}

		public string BenchmarkDescription
		{
			get
			{
				if ( _benchmarkDescription == null )
					_benchmarkDescription = "";
				return _benchmarkDescription;
			}
			set
			{
				if ( value != _benchmarkDescription )
				{
					_benchmarkDescription = value;
					if ( Modified != null ) Modified( this );
				}
			}
		}
		
		public MonitorPage MonitorPage
		{
			get
			{
				return _monitorPage;
			}
			set
			{
				// The copies are refreshed only for a non-null page, so setting null keeps the
				// previous monitor name, number and page number.
				_monitorPage = value;
				if ( _monitorPage != null )
				{
					MonitorPageNumber = _monitorPage.Number;
					MonitorName = _monitorPage.Monitor.Name;
					MonitorNumber = _monitorPage.Monitor.Number;
				}
			}
		}
		
		public int MonitorLineNumber
		{
			get
			{
				return _monitorLineNumber;
			}
			set
			{
				// Unlike the display fields, changing the line number raises no Modified event,
				// and neither does setting Id.
				_monitorLineNumber = value;
			}
		}
		
		internal string MonitorName
		{
			get
			{
				return _monitorName;
			}
			set
			{
				_monitorName = value;
			}
		}

		internal int MonitorNumber
		{
			get
			{
				return _monitorNumber;
			}
			set
			{
				_monitorNumber = value;
			}
		}
		
		internal int MonitorPageNumber
		{
			get
			{
				return _monitorPageNumber;
			}
			set
			{
				_monitorPageNumber = value;
			}
		}
		
		internal event Utils.ModifiedDelegate Modified;
	}
}
