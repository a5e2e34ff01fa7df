/*
 * A form that gathers a monitor's name, number, page size, access type, yellow key, slot and sort
 * flag. Given no monitor, it starts from a new Monitor's values, and OK asks
 * MonitorManager.CreateMonitor for one. Given a monitor, it shows that monitor's values and OK
 * writes the edits back onto the same object. Checking relies on parsing and the setters throwing;
 * btnOK_Click catches any exception and leaves DialogResult unset.
 */
namespace plpkt14.UI
{
	// System
	using System;
	using System.Windows.Forms;

	// DataObjects
	using plpkt14.DataObjects;

	/// <summary>
	/// Creates a monitor (File > New Monitor) or edits one (Monitor > Properties). A value that
	/// the monitor or MonitorManager refuses is shown in a message and the dialog stays open.
	/// </summary>
	public class MonitorPropertiesDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Null until OK succeeds for a new monitor; the Monitor property hands the result to the
		/// caller.
		/// </summary>
		private Monitor _monitor;

		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.TextBox txtPageSize;
		private System.Windows.Forms.ComboBox cboAccessType;
		private System.Windows.Forms.ComboBox cboYellowKey;
		private System.Windows.Forms.ComboBox cboSlot;
		private System.Windows.Forms.CheckBox chkSortByMaturity;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public MonitorPropertiesDialog()
		{
			InitializeComponent();

			// The defaults of a new Monitor
			ShowValues(new Monitor());
			// The page size is not taken from the new Monitor; the text box simply starts at 20.
			txtPageSize.Text = "20";
		}

		public MonitorPropertiesDialog(Monitor monitor)
		{
			InitializeComponent();

			_monitor = monitor;
			ShowValues(monitor);
			txtName.Text = monitor.Name;
			txtNumber.Text = monitor.Number.ToString();
			txtPageSize.Text = monitor.PageSize.ToString();
		}

		public Monitor Monitor
		{
			get { return _monitor; }
		}

		private void InitializeComponent()
		{
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.txtPageSize = new System.Windows.Forms.TextBox();
			this.cboAccessType = new System.Windows.Forms.ComboBox();
			this.cboYellowKey = new System.Windows.Forms.ComboBox();
			this.cboSlot = new System.Windows.Forms.ComboBox();
			this.chkSortByMaturity = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			DialogLayout.AddAccessTypes(this.cboAccessType);
			this.cboYellowKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			foreach (YellowKey yk in Enum.GetValues(typeof(YellowKey)))
			{
				this.cboYellowKey.Items.Add(new YellowKeyWrapper(yk));
			}
			// The slots MonitorManager loads: the letters, and ')' to '1' by character code.
			this.cboSlot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSlot.Items.AddRange(new object[] {"F", "C", "O"});
			for (int slot = ')'; slot <= '1'; slot++)
			{
				this.cboSlot.Items.Add(slot.ToString());
			}

			DialogLayout.AddRow(this, 0, "Name", this.txtName);
			DialogLayout.AddRow(this, 1, "Number", this.txtNumber);
			DialogLayout.AddRow(this, 2, "Page Size", this.txtPageSize);
			DialogLayout.AddRow(this, 3, "Access Type", this.cboAccessType);
			DialogLayout.AddRow(this, 4, "Yellow Key", this.cboYellowKey);
			DialogLayout.AddRow(this, 5, "Slot", this.cboSlot);
			DialogLayout.AddRow(this, 6, "Sort By Maturity", this.chkSortByMaturity);
			DialogLayout.AddButtons(this, 7, this.btnOK, this.btnCancel);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

			this.Text = "Monitor Properties";
			this.ResumeLayout(false);
		}

		private void ShowValues(Monitor monitor)
		{
			DialogLayout.SelectAccessType(cboAccessType, monitor.AccessType);
			foreach (YellowKeyWrapper wrapper in cboYellowKey.Items)
			{
				if (wrapper.YellowKey == monitor.YellowKey)
				{
					cboYellowKey.SelectedItem = wrapper;
				}
			}
			// The slot is matched by string value against the items added in InitializeComponent.
			cboSlot.SelectedItem = monitor.Slot;
			chkSortByMaturity.Checked = monitor.SortByMaturity;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (_monitor == null)
				{
					// int.Parse throws on non-numeric text, and the catch below reports that. A
					// null result from MonitorManager is turned into an exception so it is
					// reported the same way.
					_monitor = MonitorManager.CreateMonitor(txtName.Text, int.Parse(txtNumber.Text), int.Parse(txtPageSize.Text));
					if (_monitor == null)
					{
						throw new ArgumentException("The monitor could not be created.");
					}
				}
				else
				{
					// Each assignment goes straight to the monitor, so if a later step throws, the
					// fields set before it keep their new values.
					_monitor.Name = txtName.Text;
					_monitor.Number = int.Parse(txtNumber.Text);
					_monitor.PageSize = int.Parse(txtPageSize.Text);
				}

				// The setters mark the monitor dirty only for a value that changed.
				_monitor.AccessType = ((AccessTypeWrapper)cboAccessType.SelectedItem).AccessType;
				_monitor.YellowKey = ((YellowKeyWrapper)cboYellowKey.SelectedItem).YellowKey;
				_monitor.Slot = (string)cboSlot.SelectedItem;
				_monitor.SortByMaturity = chkSortByMaturity.Checked;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Reached only after every step has succeeded; setting DialogResult closes the modal
			// dialog.
			this.DialogResult = DialogResult.OK;
		}
	}
}
