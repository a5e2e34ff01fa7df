/*
 * A TabControl that accepts drops and, while something is dragged over it, selects the tab under
 * the pointer. GetTabPageAtPoint asks the native tab control which tab holds a client point by
 * sending TCM_HITTEST. OnDragEnter and OnDragOver turn the drag's screen coordinates into client
 * coordinates before that call.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace plpkt14.UI
{
	public class MonitorTabControl : TabControl
	{
		/// <summary>
		/// Field order and sizes must match the native hit-test structure: a point of two ints
		/// followed by flags.
		/// </summary>
		private struct TCHITTESTINFO
		{
			public Point pt;
			public uint flags;
		}

		[DllImport("user32.dll")]
		private static extern int SendMessage(System.IntPtr hWnd, int Msg, int wParam, ref TCHITTESTINFO tchti);

		private const int TCM_HITTEST = 0x130D;

		public MonitorTabControl()
		{
			this.AllowDrop = true;
		}

		public MonitorTabPage GetTabPageAtPoint(Point p)
		{
			TCHITTESTINFO tchti;
			tchti = new TCHITTESTINFO();
			tchti.pt.X = p.X;
			tchti.pt.Y = p.Y;
			tchti.flags = 0x0;
			// The native control returns -1 when no tab is under the point.
			int idx = MonitorTabControl.SendMessage(this.Handle, TCM_HITTEST, 0, ref tchti);

			// Any index outside TabPages yields null rather than an exception.
			if (idx < 0 || idx >= this.TabPages.Count)
			{
				return null;
			}

			// A tab that is not a MonitorTabPage also gives null.
			return this.TabPages[idx] as MonitorTabPage;
		}

		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			Point P = this.PointToClient(new Point(drgevent.X, drgevent.Y));
			TabPage tp = GetTabPageAtPoint(P);
			// Changing the selection only when it differs avoids reselecting the current tab on
			// every drag event.
			if (tp != null && tp != this.SelectedTab)
			{
				this.SelectedTab = tp;
			}
			base.OnDragEnter(drgevent);
		}

		protected override void OnDragOver(DragEventArgs drgevent)
		{
			Point P = this.PointToClient(new Point(drgevent.X, drgevent.Y));
			TabPage tp = GetTabPageAtPoint(P);
			if (tp != null && tp != this.SelectedTab)
			{
				this.SelectedTab = tp;
			}

			base.OnDragOver(drgevent);
		}

		private void InitializeComponent()
		{
			this.AllowDrop = true;
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MonitorTabControl_DragEnter);
			this.DragLeave += new System.EventHandler(this.MonitorTabControl_DragLeave);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.MonitorTabControl_DragOver);
		}

		#region Event Handlers
		private void MonitorTabControl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		private void MonitorTabControl_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		private void MonitorTabControl_DragLeave(object sender, System.EventArgs e)
		{
		}
		#endregion
	}
}
