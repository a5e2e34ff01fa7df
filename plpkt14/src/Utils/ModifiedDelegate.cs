/*
 * Signature of Monitor's Modified and Saved events; Monitor passes itself.
 */
namespace plpkt14.Utils
{
	public delegate void ModifiedDelegate(object what);
}
