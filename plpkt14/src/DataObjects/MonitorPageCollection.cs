using System.Collections;
using plpkt14.Utils;

namespace plpkt14.DataObjects
{
	/// <summary>
	/// A monitor's pages in page number order. Adding a page, or a change a page reports, raises
	/// Modified.
	/// </summary>
	public class MonitorPageCollection
	{
		private SortedList _pages = new SortedList();
		private Monitor _monitor;

		public MonitorPageCollection( Monitor monitor )
		{
			_monitor = monitor;
		}

		/// <summary>
		/// The page with this number, or null when there is none.
		/// </summary>
		public MonitorPage this[int pageNumber]
		{
			get
			{
				return _pages[pageNumber] as MonitorPage;
			}
		}

		public void Add( MonitorPage page )
		{
			_pages.Add( page.Number, page );
			page.Modified += new ModifiedDelegate( FireModified );
			FireModified( page );
		}

		/// <summary>
		/// Makes, adds and returns the page numbered one past the highest.
		/// </summary>
		public MonitorPage AddNew()
		{
			int number = ( _pages.Count == 0 ) ? 1 : (int)_pages.GetKey( _pages.Count - 1 ) + 1;
			MonitorPage page = new MonitorPage( number, _monitor );
			Add( page );
			return page;
		}

		public IEnumerator GetEnumerator()
		{
			return _pages.Values.GetEnumerator();
		}

		private void FireModified( object what )
		{
			if ( Modified != null )
				Modified( what );
		}

		public event ModifiedDelegate Modified;
	}
}
