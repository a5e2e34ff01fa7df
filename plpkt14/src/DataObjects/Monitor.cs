/*
 * Holds a monitor's settings and pages and tracks whether anything changed since the last
 * successful clear or send. The setters store a value only when it differs, then call SetDirty,
 * which sets the flag and raises Modified. Changes in the page collection reach SetDirty through
 * FireModified. Clear and SendChanges call Pricelink and, on success, ClearDirty marks the monitor
 * clean and raises Saved.
 */
using System;
using plpkt14.Backend;
using plpkt14.Utils;

namespace plpkt14.DataObjects
{
	public class Monitor
	{
		bool _dirty = false;
		bool _sortByMaturity = false;
		string _name = null;
		int _number;
		int _pageSize;
		MonitorPageCollection _pages;
		AccessType _accessType = AccessType.CUSIP;
		YellowKey _yellowKey = YellowKey.CORP;
		string _slot = null;

		/// <summary>
		/// Name stays null and number and page size stay 0 here, values the setters would reject.
		/// </summary>
		public Monitor()
		{
			_pages = new MonitorPageCollection(this);

			_pages.Modified += new ModifiedDelegate(FireModified);
		}

		/// <summary>
		/// Values are set without flagging, so a new monitor starts clean and raises no Modified,
		/// but bad input still throws.
		/// </summary>
		public Monitor(string name, int number, int pageSize)
		{
			SetName(name, false);
			SetNumber(number, false);
			SetPageSize(pageSize, false);

			_pages = new MonitorPageCollection(this);

			_pages.Modified += new ModifiedDelegate(FireModified);
		}

		public int PageSize
		{
			get
			{
				return _pageSize;
			}

			set
			{
				SetPageSize(value, true);
			}
		}

		void SetPageSize(int pageSize, bool flagAsDirty)
		{
			// Accepted range is 1 to 40 inclusive: 40 is stored, 0 and 41 throw.
			if (pageSize <= 0 || pageSize > 40)
			{
				throw new ArgumentException("PageSize can only be in the series [1, 40]", "PageSize");
			}

			if (pageSize != _pageSize)
			{
				_pageSize = pageSize;
				if (flagAsDirty)
				{
					SetDirty();
				}
			}
		}

		public int Number
		{
			get
			{
				return _number;
			}

			set
			{
				SetNumber(value, true);
			}
		}

		private void SetNumber(int number, bool flagAsDirty)
		{
			// Any positive number is accepted; 0 or less throws.
			if (number <= 0) 
			{
				throw new ArgumentException("Invalid Monitor Number", "Number");
			}

			if (number != _number)
			{
				_number = number;
				if (flagAsDirty)
				{
					SetDirty();
				}
			}
		}

		public string Name
		{
			get
			{
				return _name;
			}

			set
			{
				SetName(value, true);
			}
		}

		public string Slot
		{
			get
			{
				// Reading a never-set slot stores "F", so a later set to "F" is no change.
				if (_slot == null)
				{
					_slot = "F";
				}

				return _slot;
			}

			set
			{
				if (value != _slot)
				{
					_slot = value;
					SetDirty();
				}
			}
		}

		public bool SortByMaturity
		{
			get
			{
				return _sortByMaturity;
			}

			set
			{
				if (_sortByMaturity != value)
				{
					_sortByMaturity = value;
					SetDirty();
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
				if (_accessType != value)
				{
					_accessType = value;
					SetDirty();
				}
			}
		}

		public YellowKey YellowKey
		{
			get
			{
				return _yellowKey;
			}

			set
			{
				if (_yellowKey != value)
				{
					_yellowKey = value;
					SetDirty();
				}
			}
		}

		public MonitorPageCollection Pages
		{
			get
			{
				return _pages;
			}
		}

		private void SetName(string name, bool flagAsDirty)
		{
			if (name == null || "".Equals(name))
			{
				throw new ArgumentException("Invalid Monitor Name", "Name");
			}

			// The comparison ignores case: renaming "abc" to "ABC" keeps the old text and does not
			// mark the monitor dirty.
			if (String.Compare(_name, name, true) != 0)
			{
				_name = name;
				if (flagAsDirty)
				{
					SetDirty();
				}
			}
		}

		public bool IsDirty
		{
			get
			{
				return _dirty;
			}
		}

		/// <summary>
		/// Clears the monitor in PriceLink. Only when the clear succeeds is the monitor marked clean
		/// and are the local securities removed.
		/// </summary>
		public bool Clear()
		{
			bool rtn = Pricelink.ClearMonitor(Name, Number);
			if (rtn)
			{
				ClearDirty();
				foreach (MonitorPage page in Pages)
				{
					if (page != null)
					{
						page.Securities.Clear();
					}
				}
			}
			
			return rtn;
		}

		/// <summary>
		/// Replaces the remote layout: the monitor is cleared first, then every page is re-sent in
		/// full. Only when every call succeeds is the monitor marked clean and true returned.
		/// </summary>
		public bool SendChanges()
		{
            // Results are combined with &, not &&, so every page and security is still sent after
            // a failure, but one false result keeps the monitor dirty.
            bool rtn = Pricelink.ClearMonitor(Name, Number);
			foreach (MonitorPage mp in Pages)
			{
				if (mp != null)
				{
                    // Each page gets the monitor's page size.
                    rtn &= Pricelink.SetPageSize(Name, Number, mp.Number, PageSize);
                    foreach (Security s in mp.Securities)
					{
						if (s != null)
						{
                            // The Slot property gives the "F" default to a slot never set.
                            rtn &= Pricelink.SendMonitorBenchmark(s.Id, s.MonitorName, s.MonitorNumber, Slot, s.MonitorPageNumber,
							                    s.MonitorLineNumber, s.ShortName, s.Comment, s.BenchmarkId, (int) AccessType,
							                    s.BenchmarkDescription, mp.Monitor.SortByMaturity, (int) s.AccessType, (int) YellowKey);
						}
					}
				}
			}

			if (rtn)
			{
				ClearDirty();
			}
			return rtn;
		}

		internal void SetDirty()
		{
			_dirty = true;
			// With no subscribers only the flag changes.
			if (Modified != null)
			{
				Modified(this);
			}
		}

		internal void ClearDirty()
		{
			_dirty = false;
			if (Saved != null)
			{
				Saved(this);
			}
		}

		/// <summary>
		/// The sender is ignored; listeners see the monitor itself.
		/// </summary>
		private void FireModified(object what)
		{
			// SetDirty raises Modified, once for each change.
			SetDirty();
		}

		public event ModifiedDelegate Modified;
		public event ModifiedDelegate Saved;
	}
}
