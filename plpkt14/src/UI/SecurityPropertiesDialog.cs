namespace plpkt14.UI
{
	// DataObjects
	using plpkt14.DataObjects;

	/// <summary>
	/// Edits a security's fields through its setters, so each real change marks its monitor
	/// dirty. The id is shown but cannot be changed.
	/// </summary>
	public class SecurityPropertiesDialog : SecurityForm
	{
		public SecurityPropertiesDialog(Security security)
		{
			_security = security;

			txtId.Text = security.Id;
			txtId.ReadOnly = true;
			txtShortName.Text = security.ShortName;
			txtComment.Text = security.Comment;
			txtBenchmarkId.Text = security.BenchmarkId;
			DialogLayout.SelectAccessType(cboBenchmarkAccessType, security.AccessType);
			txtBenchmarkDescription.Text = security.BenchmarkDescription;

			this.Text = "Security Properties";
		}
	}
}
