/*
 * Message names the monitor: "Rates" gives "A Monitor called Rates already exists."
 */
using System;

namespace plpkt14.Exceptions
{
	public class DuplicateMonitorException : Exception
	{
		private string message;

		public DuplicateMonitorException(string name)
		{
			message = string.Format("A Monitor called {0} already exists.", name);
		}

		public override string Message
		{
			get
			{
				return message;
			}
		}
	}
}
