/*
 * Shows the first table of a package DataSet in a grid for the select or verify page. The select
 * page binds the whole table and lets only the Action column be edited; each committed tick asks
 * the page view model to recompute NextEnabled and passes that change on. The verify page binds a
 * read-only view of the rows whose Action is true. The title is set when the page is shown, from
 * the view model's mode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Package page: the package table of the view model. The select page checks packages; the
    /// verify page lists the checked ones read-only, with their status while the action runs.
    /// </summary>
    public class SelectPackageUI : BaseUI
    {
        private Label _labelTitle;
        private DataGridView _grid;
        private string _title;
        private bool _isVerify;

        public SelectPackageUI(DataSet packageTableSet, string title, bool isVerify = false)
            : base()
        {
            _title = title;
            _isVerify = isVerify;
            _labelTitle = new Label();
            _labelTitle.Location = new Point(24, 7);
            _labelTitle.Size = new Size(440, 40);
            _grid = new DataGridView();
            _grid.Location = new Point(24, 50);
            _grid.Size = new Size(445, 250);
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.ReadOnly = isVerify;
            DataTable table = packageTableSet.Tables[0];
            // The select page binds the table's default view, so a tick is written into the same
            // table that SelectPackagePageViewModel.OnUpdate queries; the verify page gets a new
            // view filtered to the checked rows.
            _grid.DataSource = isVerify ? new DataView(table, "Action = true", "", DataViewRowState.CurrentRows) : table.DefaultView;
            _grid.DataBindingComplete += OnDataBindingComplete;
            _grid.CurrentCellDirtyStateChanged += OnCurrentCellDirtyStateChanged;
            _grid.CellValueChanged += OnCellValueChanged;
            this.Controls.AddRange(new Control[] { _labelTitle, _grid });
        }

        protected override void OnShowPage()
        {
            bool isRemove = (_pageViewModel != null) && (_pageViewModel.ViewModel.Mode == EnumMode.Remove);
            // Only the verify page in remove mode swaps in the remove title; every other case
            // keeps the title given to the constructor.
            _labelTitle.Text = (_isVerify && isRemove) ? Messages.VerifyReady_Title_Remove : _title;
        }

        /// <summary>
        /// Column captions of the table; only Action is edited.
        /// </summary>
        private void OnDataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataTable table = ((_grid.DataSource as DataView) ?? new DataView()).Table;
            foreach (DataGridViewColumn column in _grid.Columns)
            {
                column.HeaderText = table.Columns[column.DataPropertyName].Caption;
                // Columns whose data property name starts with an underscore stay hidden.
                column.Visible = !column.DataPropertyName.StartsWith("_");
                column.ReadOnly = _isVerify || (column.DataPropertyName != "Action");
            }
        }

        /// <summary>
        /// A check box is written to the row at once, not when the cell is left.
        /// </summary>
        private void OnCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (_grid.IsCurrentCellDirty)
            {
                // Committing while the cell is still dirty raises CellValueChanged at once, so
                // Next follows each tick without leaving the cell.
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_pageViewModel == null || _isVerify)
            {
                return;
            }
            // OnUpdate must run before NotifyUpdate so that the NextEnabled value it reports has
            // already been recomputed from the checked rows.
            _pageViewModel.OnUpdate();
            NotifyUpdate(this, "NextEnabled");
        }
    }
}
