/*
 * ListView subclass whose WndProc passes every message through unchanged.
 */
using System.Windows.Forms;

namespace plpkt14.UI
{
	public class SecurityListView : ListView
	{
		public SecurityListView()
		{
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
		}
	}
}
