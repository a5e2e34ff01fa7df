/*
 * Pairs an AccessType with ToString text from AccessTypeUtils, so anything listing it shows that
 * display text.
 */
using plpkt14.DataObjects;

namespace plpkt14.UI
{
	public class AccessTypeWrapper
	{
		private AccessType _at = AccessType.CUSIP;

		public AccessTypeWrapper( AccessType at )
		{
			_at = at;
		}

		public AccessType AccessType
		{
			get
			{
				return _at;
			}
		}

		public override string ToString()
		{
			return Utils.AccessTypeUtils.AccessTypeToDisplay( _at );
		}
	}
}
