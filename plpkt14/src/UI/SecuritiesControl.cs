namespace plpkt14.UI
{
	// System
	using System.Windows.Forms;

	// DataObjects
	using plpkt14.DataObjects;

	/// <summary>
	/// The panel of securities that no monitor holds. Each row shows a security's Id and keeps the
	/// Security as its Tag; a row dragged out is dropped on a MonitorTabPage.
	/// </summary>
	public class SecuritiesControl : System.Windows.Forms.UserControl
	{
		private SecurityListView lstSecurities;

		private System.Windows.Forms.ColumnHeader chSecurityId;

		public SecuritiesControl(MainForm mainForm)
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lstSecurities = new SecurityListView();
			this.chSecurityId = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			//
			// lstSecurities
			//
			this.lstSecurities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.chSecurityId});
			this.lstSecurities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstSecurities.FullRowSelect = true;
			this.lstSecurities.MultiSelect = false;
			this.lstSecurities.Name = "lstSecurities";
			this.lstSecurities.View = System.Windows.Forms.View.Details;
			this.lstSecurities.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstSecurities_ItemDrag);
			//
			// chSecurityId
			//
			this.chSecurityId.Text = "Security Id";
			this.chSecurityId.Width = 180;
			//
			// SecuritiesControl
			//
			this.Controls.Add(this.lstSecurities);
			this.Name = "SecuritiesControl";
			this.ResumeLayout(false);
		}

		public void AddSecurity(Security security)
		{
			ListViewItem item = new ListViewItem(security.Id);
			item.Tag = security;
			lstSecurities.Items.Add(item);
		}

		private void lstSecurities_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			ListViewItem item = e.Item as ListViewItem;
			if (item != null)
			{
				// The row itself is the drag data; the drop removes it from this list.
				this.DoDragDrop(item, DragDropEffects.Move);
			}
		}
	}
}
