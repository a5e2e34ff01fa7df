/*
 * Base form for entering a security. A subclass may set _security before the form is shown, and
 * then OK writes the fields onto that object instead of creating a new one. When creating, OK
 * refuses to close until a non-blank id has been entered.
 */
namespace plpkt14.UI
{
	// System
	using System.Windows.Forms;

	// DataObjects
	using plpkt14.DataObjects;

	/// <summary>
	/// Asks for a new security's fields; OK yields it as Security. SecurityPropertiesDialog uses
	/// the same layout to edit an existing one.
	/// </summary>
	public class SecurityForm : System.Windows.Forms.Form
	{
		protected Security _security;

		protected System.Windows.Forms.TextBox txtId;
		protected System.Windows.Forms.TextBox txtShortName;
		protected System.Windows.Forms.TextBox txtComment;
		protected System.Windows.Forms.TextBox txtBenchmarkId;
		protected System.Windows.Forms.ComboBox cboBenchmarkAccessType;
		protected System.Windows.Forms.TextBox txtBenchmarkDescription;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SecurityForm()
		{
			InitializeComponent();
			// Preselects CUSIP so that btnOK_Click finds a SelectedItem to cast even if the user
			// never opens the list.
			DialogLayout.SelectAccessType(cboBenchmarkAccessType, AccessType.CUSIP);
		}

		public Security Security
		{
			get { return _security; }
		}

		private void InitializeComponent()
		{
			this.txtId = new System.Windows.Forms.TextBox();
			this.txtShortName = new System.Windows.Forms.TextBox();
			this.txtComment = new System.Windows.Forms.TextBox();
			this.txtBenchmarkId = new System.Windows.Forms.TextBox();
			this.cboBenchmarkAccessType = new System.Windows.Forms.ComboBox();
			this.txtBenchmarkDescription = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();

			DialogLayout.AddAccessTypes(this.cboBenchmarkAccessType);
			DialogLayout.AddRow(this, 0, "Security Id", this.txtId);
			DialogLayout.AddRow(this, 1, "Short Name", this.txtShortName);
			DialogLayout.AddRow(this, 2, "Comment", this.txtComment);
			DialogLayout.AddRow(this, 3, "Benchmark Id", this.txtBenchmarkId);
			DialogLayout.AddRow(this, 4, "Bk Access Type", this.cboBenchmarkAccessType);
			DialogLayout.AddRow(this, 5, "Benchmark Description", this.txtBenchmarkDescription);
			DialogLayout.AddButtons(this, 6, this.btnOK, this.btnCancel);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

			this.Text = "Add Security";
			this.ResumeLayout(false);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only a new security is made here; an edited one keeps its id.
			if (_security == null)
			{
				if (txtId.Text.Trim().Length == 0)
				{
					MessageBox.Show(this, "Enter a Security Id.", this.Text);
					return;
				}
				// The id is trimmed, so "  X1 " becomes "X1", while the other text fields are
				// stored exactly as typed.
				_security = new Security(txtId.Text.Trim());
			}

			_security.ShortName = txtShortName.Text;
			_security.Comment = txtComment.Text;
			_security.BenchmarkId = txtBenchmarkId.Text;
			// The benchmark access type combo is written to the security's AccessType property.
			_security.AccessType = ((AccessTypeWrapper)cboBenchmarkAccessType.SelectedItem).AccessType;
			_security.BenchmarkDescription = txtBenchmarkDescription.Text;

			this.DialogResult = DialogResult.OK;
		}
	}
}
