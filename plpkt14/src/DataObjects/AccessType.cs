/*
 * Numeric codes for the kinds of security identifier, sent to Pricelink as ints from Monitor, so
 * the numbers themselves matter.
 */
namespace plpkt14.DataObjects
{
	public enum AccessType
	{
		CINS = 1,
		SEDOL1 = 2,
		SEDOL2 = 3,
		EURO_CLEAR_NUMBER = 4,
		CEDEL = 5,
		VALOREN = 6,
		WERTPAP = 7,
		ISIN = 8,
		JAPANESE = 9,
		FRENCH = 10,
		BELGIAN = 11,
		DUTCH = 12,
		DANISH = 13,
		AUSTRIAN = 14,
		LUXENBOURG = 15,
		MISC_DOMESTIC = 16,
		NORWAY = 17,
		EURO_COM = 18,
		/// <summary>
		/// This code and codes 25, 34 and 35 have no display text and show as "Unknown".
		/// </summary>
		UNASSIGNED19 = 19,
		ITALY = 20,
		SWEDEN = 21,
		JAPAN_COMPANY = 22,
		CUSIP = 23,
		SPAIN = 24,
		UNASSIGNED25 = 25,
		SINGAPORE = 26,
		BELGIAN_LOAN = 27,
		UK_EPIC_CODE = 28,
		HONG_KONG = 29,
		EQUITY_TICKER_AND_EXCHANGE = 30,
		TICKER = 31,
		TOKYO_SPECIAL = 32,
		NEW_ISIN = 33,
		UNASSIGNED34 = 34,
		TBA_MORGAGE_SECURITY = 35,
	}

}
