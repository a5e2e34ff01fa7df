/*
 * Opens registry keys under the local machine hive and keeps them in static fields: the first
 * trader subkey beneath the Traders key, and its Monitors and Securities subkeys. GetMonitorsKey
 * and GetSecuritiesKey both go through GetBaseTraderKey, so they read from the same trader key.
 * Only a non-null result is cached, so a failed lookup is retried on the next call.
 */
using System;
using plpkt14.Exceptions;
using Microsoft.Win32;

namespace plpkt14.Configuration
{
	public class Settings
	{
		private const string BASE_KEY_NAME = @"SOFTWARE\Bloomberg L.P.\Pricelink\Traders";

		private static RegistryKey baseTraderKey;
		private static RegistryKey monitorsKey;
		private static RegistryKey securitiesKey;
		private static object _lock = new object();

		private Settings()
		{
		}

		public static RegistryKey GetBaseTraderKey()
		{
			if (baseTraderKey != null)
			{
				return baseTraderKey;
			}

			// Opened read-only. A missing base key is a configuration without traders too.
			RegistryKey baseKey = Registry.LocalMachine.OpenSubKey(BASE_KEY_NAME, false);
			// Throws when the key is missing or has no subkeys at all.
			if (baseKey == null || baseKey.SubKeyCount == 0)
			{
				throw new InvalidConfigurationException();
			}

			// The first subkey that opens wins; if none opens, null is returned.
			foreach (string name in baseKey.GetSubKeyNames())
			{
				try
				{
					baseTraderKey = baseKey.OpenSubKey(name, false);
					if (baseTraderKey != null)
					{
						break;
					}
				}
				catch (Exception)
				{
					//didn't find this one, move on
				}
			}
			baseKey.Close();

			return baseTraderKey;
		}

		public static RegistryKey GetMonitorsKey()
		{
			if (monitorsKey != null)
			{
				return monitorsKey;
			}
			
			try
			{
				// An InvalidConfigurationException or null base key is swallowed here, so callers
				// get null instead.
				monitorsKey = GetBaseTraderKey().OpenSubKey("Monitors");
			}
			catch (Exception)
			{
				//didn't find this one, move on
			}

			return monitorsKey;
		}

		public static RegistryKey GetSecuritiesKey()
		{
			if (securitiesKey != null)
			{
				return securitiesKey;
			}

			try
			{
				securitiesKey = GetBaseTraderKey().OpenSubKey("Securities");
			}
			catch (Exception)
			{
				//didn't find this one, move on
			}

			return securitiesKey;
		}
	}
}
