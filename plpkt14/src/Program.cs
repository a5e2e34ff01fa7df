/*
 * Entry point: runs MainForm's message loop on an STA thread.
 */
using System;
using plpkt14.UI;
using System.Windows.Forms;

namespace plpkt14
{
	public class Program
	{
		private Program()
		{
		}

		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
