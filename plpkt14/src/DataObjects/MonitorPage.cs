/*
 * Groups a monitor's securities under a fixed page number and re-raises each Modified notification
 * from its security collection as the page's own Modified event.
 */
using Microsoft.Win32;

namespace plpkt14.DataObjects
{
	public class MonitorPage
	{
		private int _pageNumber;
		private SecurityCollection _securities;
		private Monitor _monitor;

		public MonitorPage( int pageNumber, Monitor monitor )
		{
			_pageNumber = pageNumber;
			_monitor = monitor;

			_securities = new SecurityCollection( this );
			// FireModified ignores the argument it is given and passes this page, so listeners on
			// the page always receive the page, never the changed item.
			_securities.Modified += new Utils.ModifiedDelegate( FireModified );
		}

		private void FireModified( object what )
		{
			if ( Modified != null )
				Modified( this );
		}

		public int Number
		{
			get
			{
				return _pageNumber;
			}
		}

		public SecurityCollection Securities
		{
			get
			{
				return _securities;
			}
		}

		internal Monitor Monitor
		{
			get
			{
				return _monitor;
			}
		}

		internal event Utils.ModifiedDelegate Modified;
	}
}
