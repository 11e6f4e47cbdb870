using System;
using System.Drawing;
using System.Windows.Forms;

namespace CymeTec.PBReports {
    /// <summary>
    /// Implements a form that allows the user to edit and delete exclusion values.
    /// </summary>
    public class ExclusionsForm : Form {
        #region Member Fields

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewExcludedApps;
        private DataGridView dataGridViewExcludedPubs;
        private DataGridViewTextBoxColumn ExclusionId;
        private DataGridViewTextBoxColumn ExcludedApps;
        private DataGridViewTextBoxColumn ExcludedPubs;
        private GroupBox grpBxExclusions;
        private Button btnDone;
        private GroupBox grpBxFlaggedApps;
        private DataGridView dataGridViewFlagged;
        private DataGridViewTextBoxColumn AppsExclusionId;
        private DataGridViewTextBoxColumn AppsExcludedApps;
        private DataGridViewTextBoxColumn AppsExcludedPubs;
        private DataGridViewTextBoxColumn FlagExclusionId;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn FlaggedApplications;

        ContextMenu _contextMenuExcludedPubs = new ContextMenu();
        ContextMenu _contextMenuExcludedApps = new ContextMenu();
        ContextMenu _contextMenuFlagged      = new ContextMenu();

        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for the ExclusionsForm form
        /// </summary>
        public ExclusionsForm() {
            InitializeComponent();

            //Set up the delete row context menu.
            _contextMenuExcludedPubs.MenuItems.Add("Delete Publisher", new EventHandler(DeletePublisher));
            // Each grid has its own menu, shown only from that grid's MouseUp, so each delete
            // handler knows which grid to read the selection from.
            _contextMenuExcludedApps.MenuItems.Add("Delete Application", new EventHandler(DeleteApplication));
            _contextMenuFlagged.MenuItems.Add("Delete Flagged Application", new EventHandler(DeleteFlaggedApplication));

            //Set the exclusions if there are exclusions.
            UpdateExclusion(ExcludeType.None);
        }
        #endregion

        #region Event Handlers

        #region Group : Exclude Dataset

        /// <summary>
        /// Writes out the changed values to the dataset
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            // A row Mono's grid added has no id yet (see UserAddedRow): it gets one and is
            // inserted here, as DefaultValuesNeeded and UserAddedRow do on Windows.
            if (Guid.Empty.Equals(dataGridViewExcludedPubs.Rows[e.RowIndex].Cells[0].Value)) {
                DataGridViewExcludedPubs_DefaultValuesNeeded(sender, new DataGridViewRowEventArgs(dataGridViewExcludedPubs.Rows[e.RowIndex]));
                DBExclusions.AddExclusions((Guid)dataGridViewExcludedPubs.Rows[e.RowIndex].Cells[0].Value);
            }
            //Check to see if they are using one of the valid IDs.
            if((dataGridViewExcludedPubs.Rows[e.RowIndex].Cells[0] != null) && (dataGridViewExcludedPubs.Rows[e.RowIndex].Cells[0].Value is Guid)) {
                Guid      exclusionId = (Guid)dataGridViewExcludedPubs.Rows[e.RowIndex].Cells[0].Value;
                // The column is looked up by its designer Name, so renaming ExcludedPubs in
                // InitializeComponent breaks this at run time. A cleared cell gives null here, and
                // that null is passed to SaveExclusions.
                string    publisher   = (string)dataGridViewExcludedPubs.Rows[e.RowIndex].Cells["ExcludedPubs"].Value;
                DBExclusions.SaveExclusions(exclusionId, publisher, ExcludeType.Pub);
            }
        }

        /// <summary>
        /// Writes out the changed values to the dataset
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (Guid.Empty.Equals(dataGridViewExcludedApps.Rows[e.RowIndex].Cells[0].Value)) {
                DataGridViewExcludedApps_DefaultValuesNeeded(sender, new DataGridViewRowEventArgs(dataGridViewExcludedApps.Rows[e.RowIndex]));
                DBExclusions.AddExclusions((Guid)dataGridViewExcludedApps.Rows[e.RowIndex].Cells[0].Value);
            }
            //Check to see if they are using one of the valid IDs.
            if ((dataGridViewExcludedApps.Rows[e.RowIndex].Cells[0] != null) && (dataGridViewExcludedApps.Rows[e.RowIndex].Cells[0].Value is Guid)) {
                Guid exclusionId = (Guid)dataGridViewExcludedApps.Rows[e.RowIndex].Cells[0].Value;
                // Looked up by the designer Name AppsExcludedApps, not by the bound property name
                // Application.
                string application = (string)dataGridViewExcludedApps.Rows[e.RowIndex].Cells["AppsExcludedApps"].Value;
                DBExclusions.SaveExclusions(exclusionId, application, ExcludeType.App);
            }
        }

        /// <summary>
        /// Writes out the changed values to the dataset
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (Guid.Empty.Equals(dataGridViewFlagged.Rows[e.RowIndex].Cells[0].Value)) {
                DataGridViewFlagged_DefaultValuesNeeded(sender, new DataGridViewRowEventArgs(dataGridViewFlagged.Rows[e.RowIndex]));
                DBExclusions.AddExclusions((Guid)dataGridViewFlagged.Rows[e.RowIndex].Cells[0].Value);
            }
            //Check to see if they are using one of the valid IDs.
            if ((dataGridViewFlagged.Rows[e.RowIndex].Cells[0] != null) && (dataGridViewFlagged.Rows[e.RowIndex].Cells[0].Value is Guid)) {
                Guid exclusionId = (Guid)dataGridViewFlagged.Rows[e.RowIndex].Cells[0].Value;
                // Looked up by the designer Name FlaggedApplications; the bound property is
                // Flagged.
                string flagged = (string)dataGridViewFlagged.Rows[e.RowIndex].Cells["FlaggedApplications"].Value;
                DBExclusions.SaveExclusions(exclusionId, flagged, ExcludeType.Flag);
            }
        }

        /// <summary>
        /// Runs from CellValueChanged so the stored cell value is trimmed before CellEndEdit reads
        /// it and saves it. Row -1 is the header, and column 0 holds the Guid id, which must never
        /// be cast to string.
        /// </summary>
        private void TrimSpaces(int rowIndex, int colIndex, DataGridView dataGrid) {
            // Replacing the cell with a new cell containing the trimmed text
            if (rowIndex > -1 && colIndex > 0 && dataGrid.Rows[rowIndex].Cells[colIndex].Value != null) {
                var text = (string) dataGrid.Rows[rowIndex].Cells[colIndex].Value;
                // Setting Value raises CellValueChanged again, which re-enters this method; the
                // trimmed text no longer starts or ends with a space, so the second pass changes
                // nothing and the recursion stops. The test looks only for a space, but Trim
                // removes all surrounding whitespace, so " Foo\t" becomes "Foo" while "Foo\t" is
                // left as is.
                if (text.StartsWith(" ") || text.EndsWith(" ")) {
                    dataGrid.Rows[rowIndex].Cells[colIndex].Value = text.Trim();
                }
            }
        }

        private void DataGridViewExcludedPubs_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            TrimSpaces(e.RowIndex, e.ColumnIndex, dataGridViewExcludedPubs);
        }

        private void DataGridViewExcludedApps_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            TrimSpaces(e.RowIndex, e.ColumnIndex, dataGridViewExcludedApps);
        }

        private void DataGridViewFlagged_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            TrimSpaces(e.RowIndex, e.ColumnIndex, dataGridViewFlagged);
        }

        /// <summary>
        /// adds new rows to the table and creates a referece guid links the child to the parent
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_UserAddedRow(object sender, DataGridViewRowEventArgs e) {
            //Check to see if they are using one of the valid IDs.
            if ((dataGridViewExcludedPubs.Rows[e.Row.Index - 1].Cells[0] != null) && (dataGridViewExcludedPubs.Rows[e.Row.Index - 1].Cells[0].Value is Guid) && !Guid.Empty.Equals(dataGridViewExcludedPubs.Rows[e.Row.Index - 1].Cells[0].Value)) {
                // By the time UserAddedRow fires, the grid has already appended a fresh empty
                // placeholder row as e.Row, so the row the user just started typing in sits one
                // index above it. Its id is the Guid set by DefaultValuesNeeded, and only that id
                // is written here; the text follows later through CellEndEdit.
                Guid ExclusionId = (Guid)dataGridViewExcludedPubs.Rows[e.Row.Index - 1].Cells[0].Value;
                DBExclusions.AddExclusions(ExclusionId);
            } else {
                // Mono's grid raises this twice on entering the new row, never DefaultValuesNeeded,
                // and loses text typed in the new row or fails to commit it: the entry is typed
                // in the row it added above, which CellEndEdit inserts.
                DataGridViewCell cell = dataGridViewExcludedPubs.Rows[e.Row.Index - 1].Cells[dataGridViewExcludedPubs.CurrentCell.ColumnIndex];
                BeginInvoke((MethodInvoker)delegate { dataGridViewExcludedPubs.CurrentCell = cell; });
            }
        }
        /// <summary>
        /// adds new rows to the table and creates a referece guid links the child to the parent
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_UserAddedRow(object sender, DataGridViewRowEventArgs e) {
            //Check to see if they are using one of the valid IDs.
            if ((dataGridViewExcludedApps.Rows[e.Row.Index - 1].Cells[0] != null) && (dataGridViewExcludedApps.Rows[e.Row.Index - 1].Cells[0].Value is Guid) && !Guid.Empty.Equals(dataGridViewExcludedApps.Rows[e.Row.Index - 1].Cells[0].Value)) {
                Guid ExclusionId = (Guid)dataGridViewExcludedApps.Rows[e.Row.Index - 1].Cells[0].Value;
                DBExclusions.AddExclusions(ExclusionId);
            } else {
                DataGridViewCell cell = dataGridViewExcludedApps.Rows[e.Row.Index - 1].Cells[dataGridViewExcludedApps.CurrentCell.ColumnIndex];
                BeginInvoke((MethodInvoker)delegate { dataGridViewExcludedApps.CurrentCell = cell; });
            }
        }

        /// <summary>
        /// adds new rows to the table and creates a referece guid links the child to the parent
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_UserAddedRow(object sender, DataGridViewRowEventArgs e) {
            //Check to see if they are using one of the valid IDs.
            if ((dataGridViewFlagged.Rows[e.Row.Index - 1].Cells[0] != null) && (dataGridViewFlagged.Rows[e.Row.Index - 1].Cells[0].Value is Guid) && !Guid.Empty.Equals(dataGridViewFlagged.Rows[e.Row.Index - 1].Cells[0].Value)) {
                Guid ExclusionId = (Guid)dataGridViewFlagged.Rows[e.Row.Index - 1].Cells[0].Value;
                DBExclusions.AddExclusions(ExclusionId);
            } else {
                DataGridViewCell cell = dataGridViewFlagged.Rows[e.Row.Index - 1].Cells[dataGridViewFlagged.CurrentCell.ColumnIndex];
                BeginInvoke((MethodInvoker)delegate { dataGridViewFlagged.CurrentCell = cell; });
            }
        }

        /// <summary>
        /// Removes the row from the dataset.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
            // Also called directly by DeletePublisher with a synthetic event argument. Canceling
            // is never set, so when the user deletes a row the grid removes it after the database
            // delete.
            if ((e.Row.Cells[0] != null) && (e.Row.Cells[0].Value is Guid)) {
                Guid ExclusionId = (Guid)e.Row.Cells[0].Value;
                DBExclusions.DeleteExclusions(ExclusionId);
            }
        }

        /// <summary>
        /// Removes the row from the dataset.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
            if ((e.Row.Cells[0] != null) && (e.Row.Cells[0].Value is Guid)) {
                Guid ExclusionId = (Guid)e.Row.Cells[0].Value;
                DBExclusions.DeleteExclusions(ExclusionId);
            }
        }

        /// <summary>
        /// Removes the row from the dataset.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
            if ((e.Row.Cells[0] != null) && (e.Row.Cells[0].Value is Guid)) {
                Guid ExclusionId = (Guid)e.Row.Cells[0].Value;
                DBExclusions.DeleteExclusions(ExclusionId);
            }
        }

        /// <summary>
        /// Used to set up the default values for the exclusion
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e) {
            // Every row the user starts gets a new Guid in column 0 before any text is entered.
            // UserAddedRow, CellEndEdit, MouseUp and UserDeletingRow all key on this value, and
            // rows whose column 0 is not a Guid are skipped by them.
            e.Row.Cells[0].Value = Guid.NewGuid();
        }

        /// <summary>
        /// Used to set up the default values for the exclusion
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e) {
            e.Row.Cells[0].Value = Guid.NewGuid();
        }

        /// <summary>
        /// Used to set up the default values for the exclusion
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e) {
            e.Row.Cells[0].Value = Guid.NewGuid();
        }
        #endregion

        #region Group : Custom Delete Code
        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_MouseDown(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {
                // Select the row under the mouse pointer if no selection has be made.
                DataGridView.HitTestInfo hitTestInfo = dataGridViewExcludedApps.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1) {
                    dataGridViewExcludedApps.ClearSelection();
                    // Right-clicking a row replaces the selection with that row alone, so MouseUp
                    // and the delete handlers, which take the first selected row, act on the row
                    // under the pointer. A click on a header or on empty space leaves the
                    // selection as it was.
                    dataGridViewExcludedApps.Rows[hitTestInfo.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedApps_MouseUp(object sender, MouseEventArgs e) {

            // No menu while a cell is being edited, so the right-click reaches the edit box
            // instead.
            if ((e.Button == MouseButtons.Right) && (dataGridViewExcludedApps.IsCurrentCellInEditMode == false)) {

                // Select the first item
                // This indicates a cell 
                int firstRow = dataGridViewExcludedApps.Rows.GetFirstRow(
                    DataGridViewElementStates.Selected);

                // ensure there is a valid item selected.
                if (firstRow > -1) {
                    DataGridViewRow dgvr = dataGridViewExcludedApps.Rows[firstRow];

                    // A row with no id, such as the empty placeholder row the user has not entered
                    // yet, gets no delete menu.
                    if ((dgvr != null) && (dgvr.Cells["AppsExclusionId"].Value != null)) {
                        _contextMenuExcludedApps.Show(dataGridViewExcludedApps, new Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// raised when the user selects delete exclusion on ContextMenuExcluded1 meu listing
        /// this delete the node the user is pointing to
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DeleteApplication(object sender, EventArgs e) {
            //Delete the row that corrisponds to this guid. We will grab the first item.
            int      firstRow   = dataGridViewExcludedApps.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            DataGridViewRow dgvr       = dataGridViewExcludedApps.Rows[firstRow];
            // The delete goes straight to the database through the same handler the grid uses for
            // the Delete key. The grid row itself is not removed; rebinding only this grid is what
            // makes it disappear.
            DataGridViewExcludedApps_UserDeletingRow(sender, new DataGridViewRowCancelEventArgs(dgvr));
            UpdateExclusion(ExcludeType.App);
        }

        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_MouseDown(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {
                // Select the row under the mouse pointer if no selection has be made.
                DataGridView.HitTestInfo hitTestInfo = dataGridViewExcludedPubs.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1) {
                    dataGridViewExcludedPubs.ClearSelection();
                    dataGridViewExcludedPubs.Rows[hitTestInfo.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewExcludedPubs_MouseUp(object sender, MouseEventArgs e) {

            if ((e.Button == MouseButtons.Right) && (dataGridViewExcludedPubs.IsCurrentCellInEditMode == false)) {

                // Select the first item
                // This indicates a cell 
                int firstRow = dataGridViewExcludedPubs.Rows.GetFirstRow(
                    DataGridViewElementStates.Selected);

                // ensure there is a valid item selected.
                if (firstRow > -1) {
                    DataGridViewRow dgvr = dataGridViewExcludedPubs.Rows[firstRow];

                    // Pubs grid id column is named ExclusionId; the other grids use
                    // AppsExclusionId and FlagExclusionId.
                    if ((dgvr != null) && (dgvr.Cells["ExclusionId"].Value != null)) {
                        _contextMenuExcludedPubs.Show(dataGridViewExcludedPubs, new Point(e.X, e.Y));
                    }
                }
            }
        }
        
        /// <summary>
        /// raised when the user selects delete exclusion on ContextMenuExcluded1 meu listing
        /// this delete the node the user is pointing to
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DeletePublisher(object sender, EventArgs e) {
            //Delete the row that corrisponds to this guid. We will grab the first item.
            int      firstRow   = dataGridViewExcludedPubs.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            DataGridViewRow dgvr       = dataGridViewExcludedPubs.Rows[firstRow];
            // Deletes by id in the database, then reloads only the publisher grid so the others
            // keep their scroll position and selection.
            DataGridViewExcludedPubs_UserDeletingRow(sender, new DataGridViewRowCancelEventArgs(dgvr));
            UpdateExclusion(ExcludeType.Pub);
        }

        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_MouseDown(object sender, MouseEventArgs e) {

            if (e.Button == MouseButtons.Right) {
                // Select the row under the mouse pointer if no selection has be made.
                DataGridView.HitTestInfo hitTestInfo = dataGridViewFlagged.HitTest(e.X, e.Y);
                if (hitTestInfo.RowIndex > -1) {
                    dataGridViewFlagged.ClearSelection();
                    dataGridViewFlagged.Rows[hitTestInfo.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Event is fired when the application wants to show the context menu.
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DataGridViewFlagged_MouseUp(object sender, MouseEventArgs e) {

            if ((e.Button == MouseButtons.Right) && (dataGridViewFlagged.IsCurrentCellInEditMode == false)) {

                // Select the first item
                // This indicates a cell 
                int firstRow = dataGridViewFlagged.Rows.GetFirstRow(
                    DataGridViewElementStates.Selected);

                // ensure there is a valid item selected.
                if (firstRow > -1) {
                    DataGridViewRow dgvr = dataGridViewFlagged.Rows[firstRow];

                    if ((dgvr != null) && (dgvr.Cells["FlagExclusionId"].Value != null)) {
                        _contextMenuFlagged.Show(dataGridViewFlagged, new Point(e.X, e.Y));
                    }
                }
            }
        }

        /// <summary>
        /// raised when the user selects delete exclusion on ContextMenuExcluded1 meu listing
        /// this delete the node the user is pointing to
        /// </summary>
        /// <param name="sender">Handle To Grid View Control Calling this function</param>
        /// <param name="e">Event parameters</param>
        private void DeleteFlaggedApplication(object sender, EventArgs e) {
            //Delete the row that corrisponds to this guid. We will grab the first item.
            int firstRow = dataGridViewFlagged.Rows.GetFirstRow(DataGridViewElementStates.Selected);
            DataGridViewRow dgvr = dataGridViewFlagged.Rows[firstRow];
            // Deletes by id in the database, then reloads only the flagged grid.
            DataGridViewFlagged_UserDeletingRow(sender, new DataGridViewRowCancelEventArgs(dgvr));
            UpdateExclusion(ExcludeType.Flag);
        }
        #endregion
        #endregion

        #region Additional Methods

        /// <summary>
        /// Add the exclusion passed to the database.
        /// </summary>
        /// <param name="excludedType">Type of Exclusion to retreive. None retrieves all</param>
	    /// <param name="data">Data containing fields to create excluded/flagged app items</param>
	    public static void AddExclusion(ExcludeType excludedType, string data) {
            // Null or empty data is ignored. A name of only spaces is not, and it is stored
            // untrimmed.
            if (string.IsNullOrEmpty(data)) return;
		    //Add the exclusions if ther is not a current exclusion.
		    if (excludedType != ExcludeType.None) {
			    // Adds nothing when the same data already exists for this type, so calling this
			    // repeatedly with one name leaves a single row. ExcludeType.None never creates a
			    // row.
			    if (!DBExclusions.ExclusionExists(data, excludedType)) {
				    Guid ExclusionId = Guid.NewGuid();
				    DBExclusions.AddExclusions(ExclusionId, data, excludedType);
			    }
		    }
	    }

	    /// <summary>
	    /// Updates the exclusions. This should be called after changes are made to the exlcusions.
	    /// </summary>
	    /// <param name="excludeType">Type of Exclusion to retreive. None retrieves all</param>
	    private void UpdateExclusion(ExcludeType excludeType) {
		    //Get the exclusions.
		    if (excludeType == ExcludeType.None || excludeType == ExcludeType.Pub) {
			    BindingSource bindingSource1 = new BindingSource();
			    // A new BindingSource replaces the previous one on each call, so the grid shows
			    // exactly what the database now holds, including rows removed through the context
			    // menu.
			    bindingSource1.DataSource = DBExclusions.Exclusions(ExcludeType.Pub);
			    dataGridViewExcludedPubs.DataSource = bindingSource1;
			    dataGridViewExcludedPubs.Columns[0].Visible = false;
                dataGridViewExcludedPubs.Columns[1].Visible = false;
                // Index 3 lies past the three designer columns of this grid, so the bound data
                // must supply at least one more property for the binding to generate that column.
                // Only index 2, the publisher, stays visible.
                dataGridViewExcludedPubs.Columns[3].Visible = false;
                dataGridViewExcludedPubs.Columns[2].Width = 350;
		    }
		    if (excludeType == ExcludeType.None || excludeType == ExcludeType.App) {
			    BindingSource bindingSource2 = new BindingSource();
			    bindingSource2.DataSource = DBExclusions.Exclusions(ExcludeType.App);
			    dataGridViewExcludedApps.DataSource = bindingSource2;
			    dataGridViewExcludedApps.Columns[0].Visible = false;
			    // Designer order is id, application, publisher; any generated columns follow. Only
			    // index 1, the application name, stays visible.
			    dataGridViewExcludedApps.Columns[2].Visible = false;
			    dataGridViewExcludedApps.Columns[3].Visible = false;
                dataGridViewExcludedApps.Columns[1].Width = 350;
		    }
		    if (excludeType == ExcludeType.None || excludeType == ExcludeType.Flag) {
			    BindingSource bindingSource3 = new BindingSource();
			    bindingSource3.DataSource = DBExclusions.Exclusions(ExcludeType.Flag);
			    dataGridViewFlagged.DataSource = bindingSource3;
			    dataGridViewFlagged.Columns[0].Visible = false;
			    dataGridViewFlagged.Columns[1].Visible = false;
			    dataGridViewFlagged.Columns[2].Visible = false;
			    // Of the four designer columns only the Flagged one, at index 3, is shown, widened
			    // to span the 651-pixel grid.
			    dataGridViewFlagged.Columns[3].Width = 650;
		    }
	    }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components stays null unless the designer adds container-owned parts, so the null
            // check is required.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column Name values here are looked up by string in the handlers above, and
        /// DataPropertyName values must match the property names of what DBExclusions.Exclusions
        /// returns. Each grid carries the full set of id, application and publisher columns and
        /// hides those it does not edit.
        /// </summary>
        private void InitializeComponent() {
            DataGridViewCellStyle appsAlternatingRowStyle    = new DataGridViewCellStyle();
            DataGridViewCellStyle appsColumnHeaderStyle      = new DataGridViewCellStyle();
            DataGridViewCellStyle appsCellStyle              = new DataGridViewCellStyle();
            DataGridViewCellStyle appsRowHeaderStyle         = new DataGridViewCellStyle();
            DataGridViewCellStyle pubsAlternatingRowStyle    = new DataGridViewCellStyle();
            DataGridViewCellStyle pubsColumnHeaderStyle      = new DataGridViewCellStyle();
            DataGridViewCellStyle pubsCellStyle              = new DataGridViewCellStyle();
            DataGridViewCellStyle pubsRowHeaderStyle         = new DataGridViewCellStyle();
            DataGridViewCellStyle flaggedAlternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle flaggedColumnHeaderStyle   = new DataGridViewCellStyle();
            DataGridViewCellStyle flaggedCellStyle           = new DataGridViewCellStyle();
            DataGridViewCellStyle flaggedRowHeaderStyle      = new DataGridViewCellStyle();
            this.dataGridViewExcludedApps = new DataGridView();
            this.AppsExclusionId = new DataGridViewTextBoxColumn();
            this.AppsExcludedApps = new DataGridViewTextBoxColumn();
            this.AppsExcludedPubs = new DataGridViewTextBoxColumn();
            this.dataGridViewExcludedPubs = new DataGridView();
            this.ExclusionId = new DataGridViewTextBoxColumn();
            this.ExcludedApps = new DataGridViewTextBoxColumn();
            this.ExcludedPubs = new DataGridViewTextBoxColumn();
            this.grpBxExclusions = new GroupBox();
            this.btnDone = new Button();
            this.grpBxFlaggedApps = new GroupBox();
            this.dataGridViewFlagged = new DataGridView();
            this.FlagExclusionId = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.FlaggedApplications = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExcludedApps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExcludedPubs)).BeginInit();
            this.grpBxExclusions.SuspendLayout();
            this.grpBxFlaggedApps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlagged)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewExcludedApps
            // 
            appsAlternatingRowStyle.BackColor = Color.Gainsboro;
            appsAlternatingRowStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            appsAlternatingRowStyle.SelectionForeColor = Color.Black;
            this.dataGridViewExcludedApps.AlternatingRowsDefaultCellStyle = appsAlternatingRowStyle;
            this.dataGridViewExcludedApps.BorderStyle = BorderStyle.Fixed3D;
            appsColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            appsColumnHeaderStyle.BackColor = SystemColors.InactiveCaption;
            appsColumnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            appsColumnHeaderStyle.ForeColor = SystemColors.WindowText;
            appsColumnHeaderStyle.SelectionBackColor = Color.Wheat;
            appsColumnHeaderStyle.SelectionForeColor = Color.Black;
            appsColumnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewExcludedApps.ColumnHeadersDefaultCellStyle = appsColumnHeaderStyle;
            this.dataGridViewExcludedApps.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExcludedApps.Columns.AddRange(new DataGridViewColumn[] {
            this.AppsExclusionId,
            this.AppsExcludedApps,
            this.AppsExcludedPubs});
            appsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            appsCellStyle.BackColor = SystemColors.Window;
            appsCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            appsCellStyle.ForeColor = SystemColors.ControlText;
            appsCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            appsCellStyle.SelectionForeColor = Color.Black;
            appsCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewExcludedApps.DefaultCellStyle = appsCellStyle;
            this.dataGridViewExcludedApps.EnableHeadersVisualStyles = false;
            this.dataGridViewExcludedApps.Location = new Point(337, 24);
            this.dataGridViewExcludedApps.Name = "dataGridViewExcludedApps";
            appsRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            appsRowHeaderStyle.BackColor = SystemColors.InactiveCaption;
            appsRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            appsRowHeaderStyle.ForeColor = SystemColors.WindowText;
            appsRowHeaderStyle.SelectionBackColor = Color.Wheat;
            appsRowHeaderStyle.SelectionForeColor = Color.Black;
            appsRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewExcludedApps.RowHeadersDefaultCellStyle = appsRowHeaderStyle;
            this.dataGridViewExcludedApps.RowHeadersWidth = 24;
            this.dataGridViewExcludedApps.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExcludedApps.Size = new Size(325, 176);
            this.dataGridViewExcludedApps.StandardTab = true;
            this.dataGridViewExcludedApps.TabIndex = 52;
            this.dataGridViewExcludedApps.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewExcludedApps_CellEndEdit);
            this.dataGridViewExcludedApps.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridViewExcludedApps_CellValueChanged);
            this.dataGridViewExcludedApps.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.DataGridViewExcludedApps_DefaultValuesNeeded);
            this.dataGridViewExcludedApps.UserAddedRow += new DataGridViewRowEventHandler(this.DataGridViewExcludedApps_UserAddedRow);
            this.dataGridViewExcludedApps.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.DataGridViewExcludedApps_UserDeletingRow);
            this.dataGridViewExcludedApps.MouseDown += new MouseEventHandler(this.DataGridViewExcludedApps_MouseDown);
            this.dataGridViewExcludedApps.MouseUp += new MouseEventHandler(this.DataGridViewExcludedApps_MouseUp);
            // 
            // AppsExclusionId
            // 
            this.AppsExclusionId.DataPropertyName = "ExclusionId";
            this.AppsExclusionId.HeaderText = "Exclusion Id";
            this.AppsExclusionId.Name = "AppsExclusionId";
            this.AppsExclusionId.Visible = false;
            // 
            // AppsExcludedApps
            // 
            this.AppsExcludedApps.DataPropertyName = "Application";
            this.AppsExcludedApps.HeaderText = "Excluded Applications";
            this.AppsExcludedApps.Name = "AppsExcludedApps";
            this.AppsExcludedApps.Width = 350;
            // 
            // AppsExcludedPubs
            // 
            this.AppsExcludedPubs.DataPropertyName = "Publisher";
            this.AppsExcludedPubs.HeaderText = "Excluded Publishers";
            this.AppsExcludedPubs.Name = "AppsExcludedPubs";
            this.AppsExcludedPubs.Visible = false;
            // 
            // dataGridViewExcludedPubs
            // 
            pubsAlternatingRowStyle.BackColor = Color.Gainsboro;
            pubsAlternatingRowStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            pubsAlternatingRowStyle.SelectionForeColor = Color.Black;
            this.dataGridViewExcludedPubs.AlternatingRowsDefaultCellStyle = pubsAlternatingRowStyle;
            this.dataGridViewExcludedPubs.BorderStyle = BorderStyle.Fixed3D;
            pubsColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            pubsColumnHeaderStyle.BackColor = SystemColors.InactiveCaption;
            pubsColumnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            pubsColumnHeaderStyle.ForeColor = SystemColors.WindowText;
            pubsColumnHeaderStyle.SelectionBackColor = Color.Wheat;
            pubsColumnHeaderStyle.SelectionForeColor = Color.Black;
            pubsColumnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewExcludedPubs.ColumnHeadersDefaultCellStyle = pubsColumnHeaderStyle;
            this.dataGridViewExcludedPubs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewExcludedPubs.Columns.AddRange(new DataGridViewColumn[] {
            this.ExclusionId,
            this.ExcludedApps,
            this.ExcludedPubs});
            pubsCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            pubsCellStyle.BackColor = SystemColors.Window;
            pubsCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            pubsCellStyle.ForeColor = SystemColors.ControlText;
            pubsCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            pubsCellStyle.SelectionForeColor = Color.Black;
            pubsCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewExcludedPubs.DefaultCellStyle = pubsCellStyle;
            this.dataGridViewExcludedPubs.EnableHeadersVisualStyles = false;
            this.dataGridViewExcludedPubs.Location = new Point(11, 24);
            this.dataGridViewExcludedPubs.Name = "dataGridViewExcludedPubs";
            pubsRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            pubsRowHeaderStyle.BackColor = SystemColors.InactiveCaption;
            pubsRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            pubsRowHeaderStyle.ForeColor = SystemColors.WindowText;
            pubsRowHeaderStyle.SelectionBackColor = Color.Wheat;
            pubsRowHeaderStyle.SelectionForeColor = Color.Black;
            pubsRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewExcludedPubs.RowHeadersDefaultCellStyle = pubsRowHeaderStyle;
            this.dataGridViewExcludedPubs.RowHeadersWidth = 24;
            this.dataGridViewExcludedPubs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewExcludedPubs.Size = new Size(325, 176);
            this.dataGridViewExcludedPubs.StandardTab = true;
            this.dataGridViewExcludedPubs.TabIndex = 51;
            this.dataGridViewExcludedPubs.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewExcludedPubs_CellEndEdit);
            this.dataGridViewExcludedPubs.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridViewExcludedPubs_CellValueChanged);
            this.dataGridViewExcludedPubs.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.DataGridViewExcludedPubs_DefaultValuesNeeded);
            this.dataGridViewExcludedPubs.UserAddedRow += new DataGridViewRowEventHandler(this.DataGridViewExcludedPubs_UserAddedRow);
            this.dataGridViewExcludedPubs.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.DataGridViewExcludedPubs_UserDeletingRow);
            this.dataGridViewExcludedPubs.MouseDown += new MouseEventHandler(this.DataGridViewExcludedPubs_MouseDown);
            this.dataGridViewExcludedPubs.MouseUp += new MouseEventHandler(this.DataGridViewExcludedPubs_MouseUp);
            // 
            // ExclusionId
            // 
            this.ExclusionId.DataPropertyName = "ExclusionId";
            this.ExclusionId.HeaderText = "Exclusion Id";
            this.ExclusionId.Name = "ExclusionId";
            this.ExclusionId.Visible = false;
            // 
            // ExcludedApps
            // 
            this.ExcludedApps.DataPropertyName = "Application";
            this.ExcludedApps.HeaderText = "Excluded Applications";
            this.ExcludedApps.Name = "ExcludedApps";
            this.ExcludedApps.Visible = false;
            // 
            // ExcludedPubs
            // 
            this.ExcludedPubs.DataPropertyName = "Publisher";
            this.ExcludedPubs.HeaderText = "Excluded Publishers";
            this.ExcludedPubs.Name = "ExcludedPubs";
            this.ExcludedPubs.Width = 350;
            // 
            // grpBxExclusions
            // 
            this.grpBxExclusions.Controls.Add(this.dataGridViewExcludedPubs);
            this.grpBxExclusions.Controls.Add(this.dataGridViewExcludedApps);
            this.grpBxExclusions.Location = new Point(12, 14);
            this.grpBxExclusions.Name = "grpBxExclusions";
            this.grpBxExclusions.Size = new Size(672, 215);
            this.grpBxExclusions.TabIndex = 53;
            this.grpBxExclusions.TabStop = false;
            this.grpBxExclusions.Text = "Exclusions";
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = DialogResult.OK;
            this.btnDone.Location = new Point(609, 457);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new Size(75, 23);
            this.btnDone.TabIndex = 54;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            // 
            // grpBxFlaggedApps
            // 
            this.grpBxFlaggedApps.Controls.Add(this.dataGridViewFlagged);
            this.grpBxFlaggedApps.Location = new Point(12, 233);
            this.grpBxFlaggedApps.Name = "grpBxFlaggedApps";
            this.grpBxFlaggedApps.Size = new Size(672, 215);
            this.grpBxFlaggedApps.TabIndex = 55;
            this.grpBxFlaggedApps.TabStop = false;
            this.grpBxFlaggedApps.Text = "Flagged Applications";
            // 
            // dataGridViewFlagged
            // 
            flaggedAlternatingRowStyle.BackColor = Color.Gainsboro;
            flaggedAlternatingRowStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            flaggedAlternatingRowStyle.SelectionForeColor = Color.Black;
            this.dataGridViewFlagged.AlternatingRowsDefaultCellStyle = flaggedAlternatingRowStyle;
            this.dataGridViewFlagged.BorderStyle = BorderStyle.Fixed3D;
            flaggedColumnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            flaggedColumnHeaderStyle.BackColor = SystemColors.InactiveCaption;
            flaggedColumnHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            flaggedColumnHeaderStyle.ForeColor = SystemColors.WindowText;
            flaggedColumnHeaderStyle.SelectionBackColor = Color.Wheat;
            flaggedColumnHeaderStyle.SelectionForeColor = Color.Black;
            flaggedColumnHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFlagged.ColumnHeadersDefaultCellStyle = flaggedColumnHeaderStyle;
            this.dataGridViewFlagged.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFlagged.Columns.AddRange(new DataGridViewColumn[] {
            this.FlagExclusionId,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.FlaggedApplications});
            flaggedCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            flaggedCellStyle.BackColor = SystemColors.Window;
            flaggedCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            flaggedCellStyle.ForeColor = SystemColors.ControlText;
            flaggedCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
            flaggedCellStyle.SelectionForeColor = Color.Black;
            flaggedCellStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridViewFlagged.DefaultCellStyle = flaggedCellStyle;
            this.dataGridViewFlagged.EnableHeadersVisualStyles = false;
            this.dataGridViewFlagged.Location = new Point(11, 33);
            this.dataGridViewFlagged.Name = "dataGridViewFlagged";
            flaggedRowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            flaggedRowHeaderStyle.BackColor = SystemColors.InactiveCaption;
            flaggedRowHeaderStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            flaggedRowHeaderStyle.ForeColor = SystemColors.WindowText;
            flaggedRowHeaderStyle.SelectionBackColor = Color.Wheat;
            flaggedRowHeaderStyle.SelectionForeColor = Color.Black;
            flaggedRowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewFlagged.RowHeadersDefaultCellStyle = flaggedRowHeaderStyle;
            this.dataGridViewFlagged.RowHeadersWidth = 24;
            this.dataGridViewFlagged.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFlagged.Size = new Size(651, 176);
            this.dataGridViewFlagged.StandardTab = true;
            this.dataGridViewFlagged.TabIndex = 52;
            this.dataGridViewFlagged.CellEndEdit += new DataGridViewCellEventHandler(this.DataGridViewFlagged_CellEndEdit);
            this.dataGridViewFlagged.CellValueChanged += new DataGridViewCellEventHandler(this.DataGridViewFlagged_CellValueChanged);
            this.dataGridViewFlagged.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.DataGridViewFlagged_DefaultValuesNeeded);
            this.dataGridViewFlagged.UserAddedRow += new DataGridViewRowEventHandler(this.DataGridViewFlagged_UserAddedRow);
            this.dataGridViewFlagged.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.DataGridViewFlagged_UserDeletingRow);
            this.dataGridViewFlagged.MouseDown += new MouseEventHandler(this.DataGridViewFlagged_MouseDown);
            this.dataGridViewFlagged.MouseUp += new MouseEventHandler(this.DataGridViewFlagged_MouseUp);
            // 
            // FlagExclusionId
            // 
            this.FlagExclusionId.DataPropertyName = "ExclusionId";
            this.FlagExclusionId.HeaderText = "Exclusion Id";
            this.FlagExclusionId.Name = "FlagExclusionId";
            this.FlagExclusionId.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Application";
            this.dataGridViewTextBoxColumn2.HeaderText = "Excluded Applications";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Publisher";
            this.dataGridViewTextBoxColumn3.HeaderText = "Excluded Publishers";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 350;
            // 
            // FlaggedApplications
            // 
            this.FlaggedApplications.DataPropertyName = "Flagged";
            this.FlaggedApplications.HeaderText = "Flagged Applications";
            this.FlaggedApplications.Name = "FlaggedApplications";
            this.FlaggedApplications.Width = 650;
            // 
            // ExclusionsForm
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(696, 491);
            this.Controls.Add(this.grpBxFlaggedApps);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.grpBxExclusions);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExclusionsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Excluded and Flagged Applications";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExcludedApps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewExcludedPubs)).EndInit();
            this.grpBxExclusions.ResumeLayout(false);
            this.grpBxFlaggedApps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFlagged)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
