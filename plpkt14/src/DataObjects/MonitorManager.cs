using System;
using System.Collections;
using Microsoft.Win32;

namespace plpkt14.DataObjects
{
	public class MonitorManager
	{
		static MonitorManager()
		{
			// Unassigned securities load first, so loading each monitor can then remove the
			// securities it claims from that list.
			monitors = new Hashtable();
			_unassignedSecurities = new SecurityCollection();
			
			LoadUnassignedSecurities();
			LoadExistingMonitors();
		}
		
		private MonitorManager()
		{
		}

		/// <summary>
		/// Create a new monitor.  Call SendChanges on the monitor to create it in PriceLink.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="number"></param>
		/// <param name="pageSize"></param>
		/// <returns></returns>
		/// <exception cref="Exceptions.DuplicateMonitorException">
		/// 	if the monitor already exists.
		/// </exception>
		public static Monitor CreateMonitor( string name, int number, int pageSize )
		{
			// A null name or a page size of zero or less gives null instead of an exception.
			if ( name == null || pageSize <= 0 )
				return null;

			// This lookup uses the bare name, while monitors are stored under "name:number", so
			// AddMonitor is where a real duplicate is caught.
			if ( GetMonitor( name ) != null )
				throw new Exceptions.DuplicateMonitorException( name );

			Monitor m = new Monitor();
			m.Name = name;
			m.Number = number;
			m.PageSize = pageSize;

			AddMonitor( m );

			return m;
		}

		/// <summary>
		/// Add a monitor.
		/// </summary>
		/// <param name="monitor"></param>
		/// <exception cref="Exceptions.DuplicateMonitorException">
		/// 	If monitor already exists.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// 	If monitor is null.
		/// </exception>
		public static void AddMonitor( Monitor monitor )
		{
			if ( monitor == null )
				throw new ArgumentNullException( "monitor" );

			try
			{
				// The key is "name:number", the same form as the registry subkey names, so one
				// name can hold several monitor numbers.
				monitors.Add( monitor.Name + ":" + monitor.Number, monitor );
			}
			catch ( ArgumentNullException )
			{
				throw;
			}
			catch ( ArgumentException )
			{
				// Hashtable.Add throws ArgumentException for a key already present; that case is
				// reported as a duplicate monitor.
				throw new Exceptions.DuplicateMonitorException( monitor.Name + ":" + monitor.Number );
			}
		}

		/// <summary>
		/// Get a monitor from the list.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentNullException">
		/// 	If name is null.
		/// </exception>
		public static Monitor GetMonitor( string name )
		{
			if ( name == null )
				throw new ArgumentNullException( "name" );

			return monitors[name] as Monitor;
		}

		private static void LoadUnassignedSecurities()
		{
			// Add all the CUSIPs registered in the registry, too
			try
			{
				RegistryKey key = plpkt14.Configuration.Settings.GetSecuritiesKey();
				if ( key != null )
				{
					// Every subkey name under the securities key becomes one security ID; the
					// whole load is skipped if any registry call fails.
					string[] subkeys = key.GetSubKeyNames();
					foreach ( string subkey in subkeys )
					{
						_unassignedSecurities.Add( new Security( subkey ) );
					}
				}
			}
			catch ( Exception )
			{
				// ignore, this is just a safety measure
			}
		}

		/// <summary>
		/// All the existing unassigned securities, as registered in the
		/// registry.
		/// </summary>
		/// <returns></returns>
		public static SecurityCollection GetUnassignedSecurities()
		{
			return _unassignedSecurities;
		}

		/// <summary>
		/// Gets all the monitors.
		/// </summary>
		/// <returns></returns>
		public static ICollection GetAllMonitors()
		{
			return monitors.Values;
		}

		public static bool SendAllChanges()
		{
			foreach ( Monitor m in monitors.Values )
			{
				m.SendChanges();
			}

			return true;
		}

		/// <summary>
		/// Loads existing monitors from the registry
		/// </summary>
		private static void LoadExistingMonitors()
		{
			try
			{
				RegistryKey key = plpkt14.Configuration.Settings.GetMonitorsKey();
				if ( key != null )
				{
					string[] subkeyNames = key.GetSubKeyNames();

					RegistryKey subKey;
					Monitor m;
					foreach ( string subkeyName in subkeyNames )
					{
						subKey = null;
						try
						{
							subKey = key.OpenSubKey( subkeyName );

							// LoadMonitor opens its own subkey from the parent key and the name.
							m = LoadMonitor( key, subkeyName );
							if ( m != null )
								AddMonitor( m );
						}
						catch ( Exception )
						{
							// ignore, move on to the next one
						}
						finally
						{
							if ( subKey != null )
								subKey.Dispose();
						}
					}
				}
			}
			catch ( Exception )
			{
				// ignore
			}
		}

		/// <summary>
		/// Loads a single monitor.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="subKeyName"></param>
		/// <returns></returns>
		private static Monitor LoadMonitor( RegistryKey key, string subKeyName )
		{
			Monitor m = null;
			RegistryKey subKey = null;

			try
			{
				subKey = key.OpenSubKey( subKeyName );

				// A name without ':' makes the index 1 lookup throw, so that monitor is skipped
				// and null is returned.
				string name = subKeyName.Split( ':' )[0];
				int number = int.Parse( subKeyName.Split( ':' )[1] );

				int pageSize = Utils.RegistryUtils.SafeReadInt( subKey, "PageSize", 20 );
				// Any nonzero stored value means sort by maturity.
				bool sortByMaturity = Utils.RegistryUtils.SafeReadInt( subKey, "SortByMaturity", 0 ) == 0 ? false : true;
				char slot = (char)Utils.RegistryUtils.SafeReadInt( subKey, "Slot", 70 );
				AccessType at = (AccessType)Utils.RegistryUtils.SafeReadInt( subKey, "AccessType", (int)AccessType.CUSIP );
				YellowKey yk = (YellowKey)Utils.RegistryUtils.SafeReadInt( subKey, "YellowKey", (int)YellowKey.CORP );

				// Slot values outside F, C, O and the range ')' to '1' fall back to 'F'.
				if ( !( slot == 'F' || slot == 'C' || slot == 'O' || ( slot >= ')' && slot <= '1' ) ) )
					slot = 'F';
				
				m = new Monitor( name, number, pageSize );
				m.SortByMaturity = sortByMaturity;
				m.AccessType = at;
				m.YellowKey = yk;

				// Letter slots are stored as the letter; any other slot is stored as its character
				// code in decimal, so ')' becomes "41".
				if ( slot == 'F' || slot == 'C' || slot == 'O' )
					m.Slot = slot.ToString();
				else
					m.Slot = String.Format( "{0}", (int)slot );

				LoadSecuritiesForMonitor( subKey, m );

				// Loading sets properties that mark the monitor dirty; clearing afterwards means a
				// fresh load sends nothing.
				m.ClearDirty();
			}
			catch ( Exception )
			{
				// ignore
			}
			finally
			{
				if ( subKey != null ) subKey.Dispose();
			}

			return m;
		}

		private static void LoadSecuritiesForMonitor( RegistryKey key, Monitor m )
		{
			try
			{
				string[] subkeyNames = key.GetSubKeyNames();
				RegistryKey subKey;
				int pageNumber, lineNumber;
				Security s;
				MonitorPage page;

				foreach ( string subkeyName in subkeyNames )
				{
					subKey = null;
					// A security found under a monitor is no longer unassigned, even if reading
					// its values fails below.
					_unassignedSecurities.Remove( subkeyName );

					try
					{
						subKey = key.OpenSubKey( subkeyName );
						pageNumber = Utils.RegistryUtils.SafeReadInt( subKey, "PageNumber", 0 );
						lineNumber = Utils.RegistryUtils.SafeReadInt( subKey, "LineNumber", 0 );

						// A security with neither page nor line set switches the whole monitor to
						// maturity sorting.
						if ( pageNumber == 0 && lineNumber == 0 )
							m.SortByMaturity = true;

						if ( pageNumber == 0 )
							pageNumber = 1; // assume first page

						s = new Security( subkeyName, m.Name, m.Number, pageNumber, lineNumber );
						s.ShortName = Utils.RegistryUtils.SafeReadString( subKey, "ShortName", "" );
						s.Comment = Utils.RegistryUtils.SafeReadString( subKey, "Comment", "" );
						s.BenchmarkId = Utils.RegistryUtils.SafeReadString( subKey, "BenchMarkId", "" );
						s.AccessType = (AccessType)Utils.RegistryUtils.SafeReadInt( subKey, "BkAccessType", (int)AccessType.CUSIP );
						s.BenchmarkDescription = Utils.RegistryUtils.SafeReadString( subKey, "Description", "" );

						// find/add page
						page = m.Pages[pageNumber];
						if ( page == null )
						{
							page = new MonitorPage( pageNumber, m );
							m.Pages.Add( page );
						}

						// Added after every field is set, so those setters raise no Modified while
						// loading.
						page.Securities.Add( s );
					}
					catch ( Exception )
					{
						// ignore
					}
					finally
					{
						if ( subKey != null ) subKey.Dispose();
					}
				}
			}
			catch ( Exception )
			{
				// ignore
			}
		}

		private static void LoadMonitorPagesForMonitor( Monitor monitor )
		{
		}

		private static Hashtable monitors;
		private static SecurityCollection _unassignedSecurities;
	}
}
