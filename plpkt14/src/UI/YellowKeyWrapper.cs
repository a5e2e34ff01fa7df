/*
 * Pairs a YellowKey with its display text: ToString gives the text from YellowKeyUtils, and the
 * property returns the key.
 */
using plpkt14.DataObjects;
using plpkt14.Utils;

namespace plpkt14.UI
{
	public class YellowKeyWrapper
	{
		private YellowKey _yk = YellowKey.EQUITY;

		public YellowKeyWrapper(YellowKey yk)
		{
			_yk = yk;
		}

		public YellowKey YellowKey
		{
			get
			{
				return _yk;
			}
		}

		public override string ToString()
		{
			return YellowKeyUtils.YellowKeyToDisplay(_yk);
		}
	}
}
