using System.Collections;
using plpkt14.Utils;

namespace plpkt14.DataObjects
{
	/// <summary>
	/// Securities kept in line order. In a page's collection every security added is tied to the
	/// page, and adding, removing, clearing or a change of a security in it raises Modified.
	/// </summary>
	public class SecurityCollection
	{
		private ArrayList _securities = new ArrayList();
		private MonitorPage _monitorPage;

		/// <summary>
		/// A collection of no page, such as the unassigned securities.
		/// </summary>
		public SecurityCollection()
		{
		}

		public SecurityCollection( MonitorPage monitorPage )
		{
			_monitorPage = monitorPage;
		}

		/// <summary>
		/// A security on a line that another holds goes before it, and that one and every later one
		/// move down a line, so no two share a line. A security with line 0 goes after the last and
		/// takes the next line.
		/// </summary>
		public void Add( Security security )
		{
			if ( _monitorPage != null )
			{
				security.MonitorPage = _monitorPage;
				security.Modified += new ModifiedDelegate( FireModified );
			}

			int index = _securities.Count;
			if ( security.MonitorLineNumber == 0 )
			{
				security.MonitorLineNumber = ( index == 0 ) ? 1 : ( (Security)_securities[index - 1] ).MonitorLineNumber + 1;
			}
			else
			{
				for ( int i = 0; i < _securities.Count; i++ )
				{
					if ( ( (Security)_securities[i] ).MonitorLineNumber >= security.MonitorLineNumber )
					{
						index = i;
						break;
					}
				}

				if ( index < _securities.Count && ( (Security)_securities[index] ).MonitorLineNumber == security.MonitorLineNumber )
				{
					for ( int i = index; i < _securities.Count; i++ )
					{
						( (Security)_securities[i] ).MonitorLineNumber++;
					}
				}
			}

			_securities.Insert( index, security );
			FireModified( security );
		}

		/// <summary>
		/// The mirror of Add: every security after the one removed moves up a line.
		/// </summary>
		public void Remove( Security security )
		{
			int index = _securities.IndexOf( security );
			if ( index >= 0 )
			{
				_securities.RemoveAt( index );
				for ( int i = index; i < _securities.Count; i++ )
				{
					( (Security)_securities[i] ).MonitorLineNumber--;
				}
			}
			security.Modified -= new ModifiedDelegate( FireModified );
			FireModified( security );
		}

		/// <summary>
		/// Removes the security with this id, if there is one.
		/// </summary>
		public void Remove( string id )
		{
			foreach ( Security security in _securities )
			{
				if ( security.Id == id )
				{
					Remove( security );
					return;
				}
			}
		}

		public void Clear()
		{
			foreach ( Security security in _securities )
			{
				security.Modified -= new ModifiedDelegate( FireModified );
			}

			_securities.Clear();
			FireModified( this );
		}

		public IEnumerator GetEnumerator()
		{
			return _securities.GetEnumerator();
		}

		private void FireModified( object what )
		{
			if ( Modified != null )
				Modified( what );
		}

		public event ModifiedDelegate Modified;
	}
}
