/*
 * Shows the securities of one monitor page as rows in a details list view and keeps that view in
 * step with the page's Securities list. Most edits change the list first and then call
 * UpdateListView, which rebuilds every row from it. Dragging a row to this page or within it takes
 * the security off its old page, gives it a new line number here and rebuilds both views. Delete
 * removes the selected security, while Enter or a double-click opens a properties dialog and
 * refreshes that row in place. Column widths are recomputed on each layout pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using plpkt14.DataObjects;
using plpkt14.Utils;

namespace plpkt14.UI
{
    public class MonitorTabPage : TabPage
    {
        /// <summary>
        /// The page whose Securities list is the model for this tab; each list view item's Tag
        /// points back to the Security it shows.
        /// </summary>
        private MonitorPage _monitorPage;
        private System.Windows.Forms.ColumnHeader chSecurityId;
        private System.Windows.Forms.ColumnHeader chRowNumber;
        private System.Windows.Forms.ColumnHeader chShortName;
        private System.Windows.Forms.ColumnHeader chComment;
        private System.Windows.Forms.ColumnHeader chBenchMarkId;
        private System.Windows.Forms.ColumnHeader chAccessType;
        private System.Windows.Forms.ColumnHeader chBenchMarkDescription;
        private System.Windows.Forms.ListView lstSecurities;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lstSecurities = new System.Windows.Forms.ListView();
            this.chRowNumber = new System.Windows.Forms.ColumnHeader();
            this.chSecurityId = new System.Windows.Forms.ColumnHeader();
            this.chShortName = new System.Windows.Forms.ColumnHeader();
            this.chComment = new System.Windows.Forms.ColumnHeader();
            this.chBenchMarkId = new System.Windows.Forms.ColumnHeader();
            this.chAccessType = new System.Windows.Forms.ColumnHeader();
            this.chBenchMarkDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            //
            // lstSecurities
            //
            this.lstSecurities.AllowDrop = true;
            this.lstSecurities.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                              this.chRowNumber,
                                                                                              this.chSecurityId,
                                                                                              this.chShortName,
                                                                                              this.chComment,
                                                                                              this.chBenchMarkId,
                                                                                              this.chAccessType,
                                                                                              this.chBenchMarkDescription});
            this.lstSecurities.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSecurities.FullRowSelect = true;
            this.lstSecurities.Location = new System.Drawing.Point(17, 17);
            this.lstSecurities.MultiSelect = false;
            this.lstSecurities.Name = "lstSecurities";
            this.lstSecurities.Size = new System.Drawing.Size(200, 100);
            this.lstSecurities.TabIndex = 0;
            this.lstSecurities.View = System.Windows.Forms.View.Details;
            this.lstSecurities.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSecurities_KeyDown);
            this.lstSecurities.ItemActivate += new System.EventHandler(this.lstSecurities_ItemActivate);
            this.lstSecurities.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstSecurities_KeyPress);
            this.lstSecurities.DoubleClick += new System.EventHandler(this.lstSecurities_DoubleClick);
            this.lstSecurities.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lstSecurities_KeyUp);
            this.lstSecurities.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstSecurities_DragDrop);
            this.lstSecurities.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstSecurities_DragEnter);
            this.lstSecurities.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lstSecurities_ItemDrag);
            this.lstSecurities.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lstSecurities_BeforeLabelEdit);
            this.lstSecurities.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(lstSecurities_GiveFeedback);            

            //
            // chRowNumber
            //
            this.chRowNumber.Text = "Row";
            //
            // chSecurityId
            //
            this.chSecurityId.Text = "Security Id";
            //
            // chShortName
            //
            this.chShortName.Text = "Short Name";
            this.chShortName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // chComment
            //
            this.chComment.Text = "Comment";
            this.chComment.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // chBenchMarkId
            //
            this.chBenchMarkId.Text = "Benchmark Id";
            this.chBenchMarkId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // chAccessType
            //
            this.chAccessType.Text = "Bk Access Type";
            this.chAccessType.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // chBenchMarkDescription
            //
            this.chBenchMarkDescription.Text = "Benchmark Description";
            this.chBenchMarkDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // self
            //
            this.AllowDrop = true;
            this.Controls.Add(this.lstSecurities);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MonitorTabPage_DragEnter);
            this.DragLeave += new System.EventHandler(this.MonitorTabPage_DragLeave);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MonitorTabPage_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MonitorTabPage_DragOver);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorTabPage_MouseMove);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MonitorTabPage_Layout);

            ResumeLayout(false);            

        }
        #endregion

        /// <summary>
        /// InitializeComponent has to run before UpdateListView, because lstSecurities is only
        /// created there.
        /// </summary>
        public MonitorTabPage(MonitorPage monitorPage)
        {
            this._monitorPage = monitorPage;
            InitializeComponent();
            this.Text = "Page " + monitorPage.Number;            
            UpdateListView();
        }

        /// <summary>
        /// Appends the security to the page list and adds one row directly instead of rebuilding,
        /// using the security's line number as it stands; no page size check is made here.
        /// </summary>
        internal void AddSecurity(Security s) 
        {
            _monitorPage.Securities.Add(s);
            ListViewItem item = new ListViewItem(new string[] {s.MonitorLineNumber.ToString(), s.Id, s.ShortName, s.Comment, s.BenchmarkId, AccessTypeUtils.AccessTypeToDisplay(s.AccessType), s.BenchmarkDescription});            
            item.Tag = s;
            lstSecurities.Items.Add(item);            
        }
        /// <summary>
        /// The ListViewItem itself is the drag payload, so drop targets read it back with
        /// GetData(typeof(ListViewItem)), reach the Security through its Tag and the source list
        /// through item.ListView.
        /// </summary>
        private void lstSecurities_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            ListViewItem item = e.Item as ListViewItem;
            if (item != null)
            {
                this.DoDragDrop(item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Example: with PageSize 10 and 10 rows, an item dragged from another page gets None,
        /// while an item from this same list gets Move so it can be reordered.
        /// </summary>
        private void lstSecurities_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;

            if (item != null)
            {
                // Bring the owner form to front
                Form ownerForm = this.Parent.Parent as Form;
                ownerForm.Activate();

                // Do not allow drag new items into full monitor page
                // But allow reorder items on currently filled page
                if (lstSecurities.Items.Count >= _monitorPage.Monitor.PageSize && lstSecurities != item.ListView)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The order matters: the item is first taken out of its source list view and old page list
        /// and that page is rebuilt, and only then is the drop row looked up, so row indexes here
        /// never count the dragged item.
        /// </summary>
        private void lstSecurities_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;

            if (item != null)
            {
                Security security = item.Tag as Security;
                if (security == null)
                {
                    return;
                }

                // Delete item from previous page

                ListView sourceListView = item.ListView;
                // Removing the ListViewItem from its own list also frees it, since the row later
                // shown here is a new item built by UpdateListView.
                sourceListView.Items.Remove(item);

                if (security.MonitorPage != null)
                {
                    security.MonitorPage.Securities.Remove(security);
                }

                // When the drag started on this same page, previousTabPage is this, and the
                // rebuild below already leaves out the dragged security.
                MonitorTabPage previousTabPage = sourceListView.Parent as MonitorTabPage;

                if (previousTabPage != null)
                {
                    previousTabPage.UpdateListView();
                }

                // Insert item before (or after) item where it was released

                Point clientPoint = this.PointToClient(new Point(e.X, e.Y));
                ListViewItem targetItem = lstSecurities.GetItemAt(clientPoint.X, clientPoint.Y);

                if (targetItem != null)
                {
                    // Drop somewhere in filled items area: the security takes the line after the
                    // row above, so it goes before the row it was released on, and that row's
                    // position is the one selected after the rebuild.
                    int row = targetItem.Index;
                    // Example: rows with line numbers 3, 5 and 8 and a drop on index 1 give 3 + 1
                    // = 4; a drop on index 0 gives 1. No other security's line number is changed,
                    // so the new number may equal an existing one.
                    security.MonitorLineNumber = (row == 0) ? 1 : ((Security)lstSecurities.Items[row - 1].Tag).MonitorLineNumber + 1;
                    // The security is appended to the page list and the rebuild shows rows in that
                    // list's order.
                    _monitorPage.Securities.Add(security);
                    this.UpdateListView();

                    lstSecurities.Items[row].Selected = true;
                }
                else
                {
                    // Drop item in blank items area
                    security.MonitorLineNumber = lstSecurities.Items.Count + 1; // Add new element
                    // In the blank area the line number is the row count plus one after the
                    // dragged item was removed, e.g. 4 rows give 5.
                    _monitorPage.Securities.Add(security);
                    this.UpdateListView();

                    // At least one row exists here because the security was just added, so the
                    // last index is valid.
                    lstSecurities.Items[lstSecurities.Items.Count - 1].Selected = true;
                }
            }


        }

        /// <summary>
        /// Only the rows are cleared; the page's Securities list stays as it is, so a later rebuild
        /// brings them back.
        /// </summary>
        internal void ClearListView() 
        {
            lstSecurities.BeginUpdate();
            lstSecurities.Items.Clear();
            lstSecurities.EndUpdate();
        }
        
        /// <summary>
        /// BeginUpdate and EndUpdate hold off repainting while all rows are cleared and recreated
        /// from Securities in list order; null entries get no row.
        /// </summary>
        private void UpdateListView()
        {
            lstSecurities.BeginUpdate();
            lstSecurities.Items.Clear();

            foreach (Security security in _monitorPage.Securities)
            {
                if (security == null) 
                {
                    continue;
                }

                ListViewItem securityItem = new ListViewItem();
                
                // A new ListViewItem starts with one subitem for its own text, so this pads it to
                // seven, one per column, before indexes 0 to 6 are written.
                while (securityItem.SubItems.Count != 7) 
                {
                    securityItem.SubItems.Add("");
                }

                securityItem.SubItems[0].Text = security.MonitorLineNumber.ToString();
                securityItem.SubItems[1].Text = security.Id;
                // Null text fields are shown as empty strings.
                securityItem.SubItems[2].Text = (security.ShortName == null) ? "" : security.ShortName;
                securityItem.SubItems[3].Text = (security.Comment == null) ? "" : security.Comment;
                securityItem.SubItems[4].Text = (security.BenchmarkId == null) ? "" : security.BenchmarkId;
                securityItem.SubItems[5].Text = AccessTypeUtils.AccessTypeToDisplay(security.AccessType);
                securityItem.SubItems[6].Text = (security.BenchmarkDescription);
                securityItem.Tag = security;
                lstSecurities.Items.Add(securityItem);
            }

            lstSecurities.EndUpdate();
        }

        /// <summary>
        /// Walks up the Parent chain starting at the control itself and returns the first
        /// MonitorForm found, or null when the control is null or no ancestor is one.
        /// </summary>
        private MonitorForm GetMonitorFormParentForControl(Control control) 
        {            
            if (control == null) 
            {
                return null;
            }

            Control parent = control;
            MonitorForm frmMonitor = null;
            while (parent != null) 
            {
                if (parent is MonitorForm) 
                {
                    frmMonitor = parent as MonitorForm;
                    break;
                }

                
                parent = parent.Parent;
            }

            return frmMonitor;
        }

        private void lstSecurities_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
        }

        private void MonitorTabPage_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            
        }

        /// <summary>
        /// Same acceptance rule as the list's DragEnter, used when the drag enters the page itself;
        /// unlike it, this does not activate the owner form.
        /// </summary>
        private void MonitorTabPage_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            ListViewItem item = e.Data.GetData(typeof(ListViewItem)) as ListViewItem;

            if (item != null)
            {
                // Do not allow drag new items into full monitor page
                // But allow reorder items on currently filled page
                if (lstSecurities.Items.Count >= _monitorPage.Monitor.PageSize && lstSecurities != item.ListView)
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void MonitorTabPage_DragLeave(object sender, System.EventArgs e)
        {
            
        }

        private void MonitorTabPage_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            
        }

        private void MonitorTabPage_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
        }

        /// <summary>
        /// Every selected security is removed from the page list before one rebuild; the remaining
        /// rows keep their line numbers, so gaps can appear.
        /// </summary>
        private void lstSecurities_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (lstSecurities.SelectedItems == null || lstSecurities.SelectedItems.Count == 0)
                {
                    return;
                }

                // Removing from Securities while looping over SelectedItems is fine because they
                // are different collections and the rows are only rebuilt afterwards.
                foreach (ListViewItem securityItem in lstSecurities.SelectedItems)
                {
                    Security security = securityItem.Tag as Security;
                    if (security != null)
                    {
                        _monitorPage.Securities.Remove(security);
                    }
                }

                UpdateListView();
            }
        }

        private void lstSecurities_ItemActivate(Object sender, EventArgs e)
        {            
        }

        private void lstSecurities_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
        }

        /// <summary>
        /// Edits the first selected security in a modal dialog; on OK only columns 2 to 6 are
        /// refreshed in place, so the row number and Id cells keep their text.
        /// </summary>
        private void lstSecurities_DoubleClick(object sender, System.EventArgs e)
        {
            if (lstSecurities.SelectedItems == null || lstSecurities.SelectedItems.Count == 0) 
            {
                return;
            }

            ListViewItem securityItem = lstSecurities.SelectedItems[0];
            Security security = securityItem.Tag as Security;
            if (security == null)
            {
                return;
            }
            
            SecurityPropertiesDialog dialog = new SecurityPropertiesDialog(security);
            if (DialogResult.OK == dialog.ShowDialog(this))
            {
                // Pads the row to seven subitems first so the indexed writes below cannot go out
                // of range on a shorter item.
                while (securityItem.SubItems.Count != 7) 
                {
                    securityItem.SubItems.Add("");
                }

                securityItem.SubItems[2].Text = (security.ShortName == null) ? "" : security.ShortName;
                securityItem.SubItems[3].Text = (security.Comment == null) ? "" : security.Comment;
                securityItem.SubItems[4].Text = (security.BenchmarkId == null) ? "" : security.BenchmarkId;
                securityItem.SubItems[5].Text = AccessTypeUtils.AccessTypeToDisplay(security.AccessType);
                securityItem.SubItems[6].Text = (security.BenchmarkDescription);
            }
            // The dialog is disposed whether it returned OK or not.
            dialog.Dispose();
        }                      

        /// <summary>
        /// Example: a client width of 640 gives (640 - 40) / 6 = 100 for each of the six data
        /// columns and 40 for the row column; with 645 the integer division still gives 100,
        /// leaving 5 pixels unused.
        /// </summary>
        private void MonitorTabPage_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            //  Stretch columns evenly
            int colWidth = (this.lstSecurities.ClientRectangle.Width - 40) / 6;
            this.chRowNumber.Width = 40;
            this.chSecurityId.Width = colWidth;
            this.chShortName.Width = colWidth;
            this.chComment.Width = colWidth;
            this.chBenchMarkId.Width = colWidth;
            this.chAccessType.Width = colWidth;
            this.chBenchMarkDescription.Width = colWidth;            
        }

        private void lstSecurities_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Return runs the same edit-and-refresh steps as a double-click on the selected row.
        /// </summary>
        private void lstSecurities_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) 
            {
                if (lstSecurities.SelectedItems == null || lstSecurities.SelectedItems.Count == 0)
                {
                    return;
                }

                ListViewItem securityItem = lstSecurities.SelectedItems[0];
                Security security = securityItem.Tag as Security;
                if (security == null)
                {
                    return;
                }

                SecurityPropertiesDialog dialog = new SecurityPropertiesDialog(security);
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    while (securityItem.SubItems.Count != 7)
                    {
                        securityItem.SubItems.Add("");
                    }

                    securityItem.SubItems[2].Text = (security.ShortName == null) ? "" : security.ShortName;
                    securityItem.SubItems[3].Text = (security.Comment == null) ? "" : security.Comment;
                    securityItem.SubItems[4].Text = (security.BenchmarkId == null) ? "" : security.BenchmarkId;
                    securityItem.SubItems[5].Text = AccessTypeUtils.AccessTypeToDisplay(security.AccessType);
                    securityItem.SubItems[6].Text = (security.BenchmarkDescription);
                }
                dialog.Dispose();
            }                                           
        }

    }
}
