/*
 * Lists the securities under the Securities key that have no MonitorName value. Returns null when
 * that key can't be opened, and an empty collection when every security has a monitor.
 */
using plpkt14.Configuration;

using Microsoft.Win32;

namespace plpkt14.DataObjects
{
	public class SecurityManager
	{
		public SecurityManager()
		{
		}

		public static SecurityCollection GetUnassignedSecurities()
		{
			RegistryKey securities = Settings.GetSecuritiesKey();
			if (securities == null)
			{
				return null;
			}

			SecurityCollection rtn = new SecurityCollection();
			
			foreach (string securityId in securities.GetSubKeyNames())
			{
				RegistryKey security = securities.OpenSubKey(securityId);
				
				try
				{
					if (security.GetValue("MonitorName") == null)
					{
						rtn.Add(new Security(securityId));
					}
				}
				
				finally
				{
					// Each subkey handle is released even if reading its value throws.
					if (security != null)
					{
						security.Dispose();
					}
				}
			}

			return rtn;
		}
	}
}
