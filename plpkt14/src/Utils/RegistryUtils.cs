/*
 * Reads registry values with a fallback default when the key or value name is null or the read or
 * cast fails.
 */
using System;

using Microsoft.Win32;

namespace plpkt14.Utils
{
	public class RegistryUtils
	{
		private RegistryUtils()
		{
		}

		public static int SafeReadInt(RegistryKey key, string valueName, int def)
		{
			if (key == null || valueName == null)
			{
				return def;
			}

			int rtn = def;
			
			try
			{
				// Unboxing a missing (null) or non-int value throws, so both give def.
				rtn = (int)key.GetValue(valueName);
			}
			catch (Exception)
			{
				rtn = def;
			}

			return rtn;
		}

		public static string SafeReadString(RegistryKey key, string valueName, string def)
		{
			if (key == null || valueName == null)
			{
				return def;
			}

			string rtn = def;
			
			try
			{
				// A missing value yields null, not def, since casting null to string succeeds;
				// only a non-string value falls back.
				rtn = (string)key.GetValue(valueName);
			}
			catch (Exception)
			{
				rtn = def;
			}

			return rtn;
		}
	}
}
