/*
 * Maps an AccessType to the text shown for it. Values with no case fall through to "Unknown": the
 * UNASSIGNED codes, TBA_MORGAGE_SECURITY, and any int cast to the enum outside its range. The
 * private constructor leaves the static method as the only way in.
 */
using plpkt14.DataObjects;

namespace plpkt14.Utils
{
	public class AccessTypeUtils
	{
		public static string AccessTypeToDisplay(AccessType at)
		{
			// Each case returns directly, so no break statements are needed and order does not
			// matter.
			switch (at)
			{
				case AccessType.CINS :
					return "CINS";
				case AccessType.SEDOL1 :
					return "Sedol 1";
				case AccessType.SEDOL2 :
					return "Sedol 2";
				case AccessType.EURO_CLEAR_NUMBER:
					return "Euro Clear Number";
				case AccessType.CEDEL:
					return "Cedel";
				case AccessType.VALOREN:
					return "Valoren";
				case AccessType.WERTPAP:
					return "Wertpap";
				case AccessType.ISIN:
					return "ISIN";
				case AccessType.JAPANESE:
					return "Japanese";
				case AccessType.FRENCH:
					return "French";
				case AccessType.BELGIAN:
					return "Belgian";
				case AccessType.DUTCH:
					return "Dutch";
				case AccessType.DANISH:
					return "Danish";
				case AccessType.AUSTRIAN:
					return "Austrian";
				case AccessType.LUXENBOURG:
					return "Luxenbourg";
				case AccessType.MISC_DOMESTIC:
					return "Misc. Domestic";
				case AccessType.NORWAY:
					return "Norway";
				case AccessType.EURO_COM:
					return "Euro Com";
				case AccessType.ITALY:
					return "Italy";
				case AccessType.SWEDEN:
					return "Sweden";
				case AccessType.JAPAN_COMPANY:
					return "Japan Company";
				case AccessType.CUSIP:
					return "CUSIP";
				case AccessType.SPAIN:
					return "Spain";
				case AccessType.SINGAPORE:
					return "Singapore";
				case AccessType.BELGIAN_LOAN:
					return "Belgian Loan";
				case AccessType.UK_EPIC_CODE:
					return "UK Epic Code";
				case AccessType.HONG_KONG:
					return "Hong Kong";
				case AccessType.EQUITY_TICKER_AND_EXCHANGE:
					return "Equity Ticker & Exchange";
				case AccessType.TICKER:
					return "Ticker";
				case AccessType.TOKYO_SPECIAL:
					return "Tokyo Special";
				case AccessType.NEW_ISIN:
					return "New ISIN";
			}

			// For example (AccessType)35 or (AccessType)99 reaches here.
			return "Unknown";
		}

		/// <summary>
		/// Keeps the class from being instantiated.
		/// </summary>
		private AccessTypeUtils()
		{
		}
	}
}
