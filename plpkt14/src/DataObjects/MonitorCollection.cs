/*
 * Keys monitors by their Name at the time of Add; a duplicate name makes Hashtable.Add throw, and
 * a renamed monitor stays under its old key.
 */
using System.Collections;

namespace plpkt14.DataObjects
{
	public class MonitorCollection
	{
		private IDictionary _monitors = new Hashtable();

		public MonitorCollection()
		{
		}

		public Monitor this[string name]
		{
			get
			{
				return _monitors[name] as Monitor;
			}
		}

		public void Add(Monitor monitor)
		{
			_monitors.Add(monitor.Name, monitor);
		}


		public void Remove(Monitor monitor)
		{
			_monitors.Remove(monitor.Name);
		}

		public IEnumerator GetEnumerator()
		{
			return _monitors.Values.GetEnumerator();
		}
	}
}
