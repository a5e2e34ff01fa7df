/*
 * Hosts the application's main MDI window. On construction it opens a MonitorForm child for each
 * non-null monitor from MonitorManager, then docks a SecuritiesControl on the left that lists the
 * securities MonitorManager reports as unassigned. The File menu creates further monitors through
 * MonitorPropertiesDialog, sends changes for the active child or for all monitors, and exits.
 * Closing the window is cancelled unless the user confirms with OK.
 */
namespace plpkt14.UI
{
	// System
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	// DataObjects
	using plpkt14.DataObjects;

	public class MainForm : System.Windows.Forms.Form
	{
		#region Windows Designer Generated Data members

		private SecuritiesControl _securitiesControl;

		private System.Windows.Forms.MainMenu mainMenu;

		private System.Windows.Forms.MenuItem mnuFile;

		private System.Windows.Forms.MenuItem mnuFileSeparator;

		private System.Windows.Forms.MenuItem mnuFileExit;

		private System.Windows.Forms.MenuItem mnuFileNew;

		private System.Windows.Forms.MenuItem mnuFileSend;

		private System.Windows.Forms.MenuItem mnuFileSendAll;

		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// InitializeComponent must run before the monitor loop because it sets IsMdiContainer, and
		/// AddMonitorForm makes each new form an MDI child of this one.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Add Monitor to MDI as form for all available monitors
			//
			foreach (Monitor monitor in MonitorManager.GetAllMonitors())
			{
				if (monitor != null)
				{
					AddMonitorForm(monitor);
				}
			}

			//
			// Add securities docked control
			//
			_securitiesControl = new plpkt14.UI.SecuritiesControl(this);
			// Docked left at a fixed 200-pixel width, after the monitor windows have been created.
			_securitiesControl.Dock = DockStyle.Left;
			_securitiesControl.Width = 200;
			this.Controls.Add(_securitiesControl);

			//
			// Add all unassigned securities to list
			//
			foreach (Security security in MonitorManager.GetUnassignedSecurities())
			{
				_securitiesControl.AddSecurity(security);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileNew = new System.Windows.Forms.MenuItem();
			this.mnuFileSend = new System.Windows.Forms.MenuItem();
			this.mnuFileSendAll = new System.Windows.Forms.MenuItem();
			this.mnuFileSeparator = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuFile});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mnuFileNew,
																					this.mnuFileSend,
																					this.mnuFileSendAll,
																					this.mnuFileSeparator,
																					this.mnuFileExit});
			this.mnuFile.Text = "File";
			this.mnuFile.Popup += new System.EventHandler(this.mnuFile_Popup);
			// 
			// mnuFileNew
			// 
			this.mnuFileNew.Index = 0;
			this.mnuFileNew.Text = "New Monitor";
			this.mnuFileNew.Click += new System.EventHandler(this.mnuFileNew_Click);
			// 
			// mnuFileSend
			// 
			this.mnuFileSend.Index = 1;
			this.mnuFileSend.Text = "Send Changes";
			this.mnuFileSend.Click += new System.EventHandler(this.mnuFileSend_Click);
			// 
			// mnuFileSendAll
			// 
			this.mnuFileSendAll.Index = 2;
			this.mnuFileSendAll.Text = "Send All Changes";
			this.mnuFileSendAll.Click += new System.EventHandler(this.mnuFileSendAll_Click);
			// 
			// mnuFileSeparator
			// 
			this.mnuFileSeparator.Index = 3;
			this.mnuFileSeparator.Text = "-";
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 4;
			this.mnuFileExit.Text = "Exit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(864, 509);
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.Text = "Bloomberg Pricelink Layout Utility";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.ResumeLayout(false);

		}

		#endregion

		#region Window event handlers

		private void mnuFileNew_Click(object sender, System.EventArgs e)
		{
			MonitorPropertiesDialog dialog = new MonitorPropertiesDialog();
			if (DialogResult.OK == dialog.ShowDialog(this))
			{
				AddMonitorForm(dialog.Monitor);
			}
			// A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
			// released here whichever button ended it.
			dialog.Dispose();
		}

		/// <summary>
		/// Create and show a new Monitor Form
		/// </summary>
		/// <param name="monitor"></param>
		private void AddMonitorForm(plpkt14.DataObjects.Monitor monitor)
		{
			MonitorForm f = new MonitorForm(monitor);
			f.MdiParent = this;
			f.Show();
		}

		private void mnuFileSendAll_Click(object sender, System.EventArgs e)
		{
			// Does nothing unless at least one child window is open; mnuFile_Popup disables this
			// item in the same case.
			if ((MdiChildren == null) || (MdiChildren.Length == 0))
				return;

			MonitorManager.SendAllChanges();
		}

		private void mnuFileSend_Click(object sender, System.EventArgs e)
		{
			if ((MdiChildren == null) || (MdiChildren.Length == 0))
				return;

			// The active child is cast with as, so nothing is sent when it is not a MonitorForm or
			// its Monitor is null.
			MonitorForm monitorForm = (ActiveMdiChild as MonitorForm);
			if ((monitorForm != null) && (monitorForm.Monitor != null))
			{
				monitorForm.Monitor.SendChanges();
			}
		}

		private void mnuFile_Popup(object sender, System.EventArgs e)
		{
			// Runs each time the File menu opens, so the send items follow whether any child
			// window exists at that moment.
			if ((MdiChildren == null) || (MdiChildren.Length == 0))
			{
				mnuFileSend.Enabled = false;
				mnuFileSendAll.Enabled = false;
				return;
			}
			
			mnuFileSend.Enabled = true;
			mnuFileSendAll.Enabled = true;
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{

			this.Close();
		}

		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only an OK answer lets the close proceed; Cancel, or dismissing the box with Escape,
			// sets e.Cancel.
			if (DialogResult.OK != MessageBox.Show(this, "Exit Monitor Layout?", "Pricelink Monitor Layout", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
			{
				e.Cancel = true;
			}
		}

		#endregion

		private void mnuEdit_Popup(object sender, System.EventArgs e)
		{
		}
	}
}
