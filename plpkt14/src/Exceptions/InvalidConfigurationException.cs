/*
 * Thrown by Settings when the Traders key is missing or empty.
 */
using System;

namespace plpkt14.Exceptions
{
	public class InvalidConfigurationException : Exception
	{
		public InvalidConfigurationException()
		{
		}
	}
}
