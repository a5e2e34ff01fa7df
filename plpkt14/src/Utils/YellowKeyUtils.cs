/*
 * Turns each YellowKey value into its display text. The constructor is private, so
 * YellowKeyToDisplay is called on the type itself.
 */
namespace plpkt14.Utils
{
	public class YellowKeyUtils
	{
		private YellowKeyUtils()
		{
		}

		public static string YellowKeyToDisplay( DataObjects.YellowKey yk )
		{
			switch( yk )
			{
				case DataObjects.YellowKey.CMDTY:
					return "CMDTY";
				case DataObjects.YellowKey.EQUITY:
					return "EQUITY";
				case DataObjects.YellowKey.MUNI:
					return "MUNI";
				case DataObjects.YellowKey.PFD:
					return "PFD";
				case DataObjects.YellowKey.CLIENT:
					return "CLIENT";
				// This is the only case whose text differs from its member name: a hyphen replaces
				// the underscore.
				case DataObjects.YellowKey.M_MKT:
					return "M-MKT";
				case DataObjects.YellowKey.GOVT:
					return "GOVT";
				case DataObjects.YellowKey.CORP:
					return "CORP";
				case DataObjects.YellowKey.INDEX:
					return "INDEX";
				case DataObjects.YellowKey.CRNCY:
					return "CRNCY";
				case DataObjects.YellowKey.MTGE:
					return "MTGE";
			}

			// Any value without a case ends here, such as a registry integer cast to YellowKey
			// that matches no member.
			return "Unknown";
		}
	}
}
