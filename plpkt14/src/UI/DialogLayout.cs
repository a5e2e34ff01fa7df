/*
 * Static helpers that place controls on a form at fixed pixel positions, each row RowHeight pixels
 * below the one before. AddButtons is called with the row after the last field. It places OK and
 * Cancel there and sizes the form to fit. The access type helpers fill and select a combo box
 * through AccessTypeWrapper items.
 */
namespace plpkt14.UI
{
	// System
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	// DataObjects
	using plpkt14.DataObjects;

	/// <summary>
	/// Lays out the property dialogs: one labelled field a row, then OK and Cancel.
	/// </summary>
	internal class DialogLayout
	{
		/// <summary>
		/// Vertical spacing of the rows. For example, row 2 puts its label at y 15+56 = 71 and its
		/// control at y 68.
		/// </summary>
		private const int RowHeight = 28;

		private DialogLayout()
		{
		}

		public static void AddRow(Form form, int row, string label, Control control)
		{
			Label lbl = new Label();
			lbl.Text = label;
			lbl.Location = new Point(12, 15 + row * RowHeight);
			lbl.Size = new Size(130, 20);
			control.Location = new Point(150, 12 + row * RowHeight);
			control.Size = new Size(200, 20);
			form.Controls.Add(lbl);
			form.Controls.Add(control);
		}

		public static void AddButtons(Form form, int row, Button ok, Button cancel)
		{
			ok.Text = "OK";
			ok.Location = new Point(194, 12 + row * RowHeight);
			cancel.Text = "Cancel";
			cancel.Location = new Point(275, 12 + row * RowHeight);
			// Only Cancel closes the dialog by itself. OK gets no DialogResult here, so the form's
			// own Click handler decides whether to close.
			cancel.DialogResult = DialogResult.Cancel;
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			// The height leaves room for the button row. With row 7 the client area is 45+196 =
			// 241 pixels tall.
			form.ClientSize = new Size(362, 45 + row * RowHeight);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Fills a list with every access type, shown by its display name.
		/// </summary>
		public static void AddAccessTypes(ComboBox list)
		{
			list.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (AccessType at in Enum.GetValues(typeof(AccessType)))
			{
				list.Items.Add(new AccessTypeWrapper(at));
			}
		}

		public static void SelectAccessType(ComboBox list, AccessType at)
		{
			foreach (AccessTypeWrapper wrapper in list.Items)
			{
				// There is no break, so the last matching wrapper is the one selected. With no
				// match, the current selection is left as it was.
				if (wrapper.AccessType == at)
				{
					list.SelectedItem = wrapper;
				}
			}
		}
	}
}
