/*
 * Numeric yellow key codes; Monitor sends the value as an int.
 */
namespace plpkt14.DataObjects
{
	public enum YellowKey
	{
		CMDTY = 1,
		EQUITY = 2,
		MUNI = 3,
		PFD = 4,
		CLIENT = 5,
		M_MKT = 6,
		GOVT = 7,
		CORP = 8,
		INDEX = 9,
		CRNCY = 10,
		MTGE = 11
	}
}
