/*
 * Shows one Monitor as an MDI child window, with each non-null page of the monitor wrapped in a
 * MonitorTabPage inside a tab control that fills the form. The title shows the monitor's name and
 * number, plus a "(Not Sent)" marker while the monitor is dirty. The Monitor setter subscribes to
 * the Modified and Saved events to keep that title current, and Dispose removes the handlers. The
 * Monitor menu adds a security to the selected tab, appends a page, clears every tab and the
 * monitor, or opens the properties dialog.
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
	using plpkt14.Utils;

	public class MonitorForm : System.Windows.Forms.Form
	{
		private enum ViewState
		{
			Basic,
			Advanced
		};

		#region Windows Designer Generated Data members

		private ViewState _viewState;
		private Monitor _monitor;

		private System.Windows.Forms.MainMenu mainMenu;

		private System.Windows.Forms.MenuItem mnuMonitor;

		private System.Windows.Forms.MenuItem mnuMonitorProperties;

		private MonitorTabControl _monitorPages;

		private System.Windows.Forms.MenuItem mnuMonitorInsertSecurity;

		private System.Windows.Forms.MenuItem mnuMonitorSeparator;

		private System.Windows.Forms.MenuItem mnuMonitorInsertPage;

		private System.Windows.Forms.MenuItem mnuMonitorClear;
		private System.ComponentModel.IContainer components;

		#endregion

		public MonitorForm(Monitor monitor)
		{
			Monitor = monitor;
			InitializeComponent();

			//
			// Add monitor pages to the main view
			//
			_monitorPages = new MonitorTabControl();
			_monitorPages.Dock = DockStyle.Fill;

			foreach (MonitorPage page in _monitor.Pages)
			{
				if (page != null)
				{
					_monitorPages.TabPages.Add(new MonitorTabPage(page));
				}
			}

			this.Controls.Add(_monitorPages);
			// With Name "Rates", Number 3 and IsDirty true the title reads "Monitor: Rates/3 (Not
			// Sent)"; when clean it ends with a trailing space from the empty third argument.
			this.Text = string.Format("Monitor: {0}/{1} {2}", Monitor.Name, Monitor.Number, (Monitor.IsDirty?"(Not Sent)":""));
		}

		public Monitor Monitor
		{
			get { return _monitor; }
			set 
			{
				// Rejects null before storing, so the constructor can read _monitor.Pages and the
				// handlers below are never attached to a missing monitor.
				if (value == null)
				{
					throw new System.ArgumentNullException("Monitor");
				}

				_monitor = value;
				_monitor.Modified += new ModifiedDelegate(MonitorModified);
				_monitor.Saved += new ModifiedDelegate(MonitorSaved);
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
			// A closed window no longer follows its monitor, which lives on in MonitorManager.
			if( disposing && _monitor != null )
			{
				// Removing a newly created delegate works because delegates compare equal when
				// they wrap the same method on the same instance.
				_monitor.Modified -= new ModifiedDelegate(MonitorModified);
				_monitor.Saved -= new ModifiedDelegate(MonitorSaved);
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
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.mnuMonitor = new System.Windows.Forms.MenuItem();
			this.mnuMonitorInsertSecurity = new System.Windows.Forms.MenuItem();
			this.mnuMonitorInsertPage = new System.Windows.Forms.MenuItem();
			this.mnuMonitorClear = new System.Windows.Forms.MenuItem();
			this.mnuMonitorSeparator = new System.Windows.Forms.MenuItem();
			this.mnuMonitorProperties = new System.Windows.Forms.MenuItem();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuMonitor});
			// 
			// mnuMonitor
			// 
			this.mnuMonitor.Index = 0;
			this.mnuMonitor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.mnuMonitorInsertSecurity,
																					   this.mnuMonitorInsertPage,
																					   this.mnuMonitorClear,
																					   this.mnuMonitorSeparator,
																					   this.mnuMonitorProperties});
			this.mnuMonitor.Text = "Monitor";
			// 
			// mnuMonitorInsertSecurity
			// 
			this.mnuMonitorInsertSecurity.Index = 0;
			this.mnuMonitorInsertSecurity.Text = "Add Security";
			this.mnuMonitorInsertSecurity.Click += new System.EventHandler(this.mnuMonitorInsertSecurity_Click);
			// 
			// mnuMonitorInsertPage
			// 
			this.mnuMonitorInsertPage.Index = 1;
			this.mnuMonitorInsertPage.Text = "Insert Page";
			this.mnuMonitorInsertPage.Click += new System.EventHandler(this.mnuMonitorInsertPage_Click);
			// 
			// mnuMonitorClear
			// 
			this.mnuMonitorClear.Index = 2;
			this.mnuMonitorClear.Text = "Clear";
			this.mnuMonitorClear.Click += new System.EventHandler(this.mnuMonitorClear_Click);
			// 
			// mnuMonitorSeparator
			// 
			this.mnuMonitorSeparator.Index = 3;
			this.mnuMonitorSeparator.Text = "-";
			// 
			// mnuMonitorProperties
			// 
			this.mnuMonitorProperties.Index = 4;
			this.mnuMonitorProperties.Text = "Properties";
			this.mnuMonitorProperties.Click += new System.EventHandler(this.mnuMonitorProperties_Click);
			// 
			// MonitorForm
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 273);
			this.Menu = this.mainMenu;
			this.Name = "MonitorForm";
			this.Text = "Monitor:";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MonitorForm_Closing);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MonitorForm_DragEnter);

		}

		#endregion

		#region Window event handlers

		private void mnuMonitorProperties_Click(object sender, System.EventArgs e)
		{
			MonitorPropertiesDialog dialog = new MonitorPropertiesDialog(Monitor);
			dialog.ShowDialog(this);
		}

		private void MonitorModified(object what)
		{
			this.Text = string.Format("Monitor: {0}/{1} {2}", Monitor.Name, Monitor.Number, (Monitor.IsDirty?"(Not Sent)":""));
		}

		private void MonitorSaved(object what)
		{
			// Unlike MonitorModified, this title gets no dirty marker at all, not even the
			// trailing space.
			this.Text = string.Format("Monitor: {0}/{1}", Monitor.Name, Monitor.Number);
		}

		private void MonitorForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ((_monitor != null) && _monitor.IsDirty)
			{
				// Only a No answer keeps the window open; Yes closes it with the monitor still
				// dirty.
				if (DialogResult.No == MessageBox.Show(this, "Discard changes?", _monitor.Name, MessageBoxButtons.YesNo))
				{
					e.Cancel = true;
				}
			}
		}

		private void mnuMonitorInsertPage_Click(object sender, System.EventArgs e)
		{
			// The page is created in the monitor's Pages collection first, and the new tab wraps
			// the page that AddNew returns.
			_monitorPages.TabPages.Add(new MonitorTabPage(_monitor.Pages.AddNew()));
		}

		private void MonitorForm_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;

			if (item != null)
			{
				// Only a ListViewItem payload is accepted, and it is offered as a move.
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void mnuMonitorInsertSecurity_Click(object sender, System.EventArgs e)
		{
			SecurityForm dialog = new SecurityForm();
			if (DialogResult.OK == dialog.ShowDialog(this))
			{
				// If no tab is selected or the selected tab is not a MonitorTabPage, the chosen
				// security is not added anywhere.
				MonitorTabPage page = (_monitorPages.SelectedTab as MonitorTabPage);

				if (page != null)
				{
					page.AddSecurity(dialog.Security);
				}
			}
		}

		private void mnuMonitorClear_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == MessageBox.Show(this, "Delete all securities from this monitor?", _monitor.Name, MessageBoxButtons.YesNo))
			{
				foreach (TabPage tabPage in _monitorPages.TabPages)
				{
					MonitorTabPage monitorTabPage = tabPage as MonitorTabPage;
					if (monitorTabPage != null)
					{
						// Each tab's list view is emptied before Monitor.Clear is called on the
						// data object.
						monitorTabPage.ClearListView();
					}
				}

				Monitor.Clear();
			}
		}
		#endregion
	}
}
