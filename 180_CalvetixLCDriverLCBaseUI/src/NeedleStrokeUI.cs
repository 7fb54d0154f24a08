/*
 * Shows a NeedleStrokeTable in a grid for editing. SetTable binds a table to the grid and then
 * styles it, and GetData reads results back from whichever table is currently bound. Category
 * label rows are painted gray with white text, and their needle stroke cell is read-only. When a
 * user types an invalid value, the typed value and focus stay in the cell, and the grid's data
 * error event is not raised.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LCBaseUI
{
    public partial class NeedleStrokeUI : UserControl
    {
        /// <summary>
        /// Starts as a new table so GetData has a table to read before SetTable is first called.
        /// </summary>
        private NeedleStrokeTable _table = new NeedleStrokeTable();

        public NeedleStrokeUI()
        {
            InitializeComponent();
           // Runs after InitializeComponent so the designer-built grid already exists when the
           // style is applied.
           AppStyleProcedure.SetStyle((Control)this);

        }

        public void SetTable(NeedleStrokeTable table)
        {
            _table = table;
            // The data source is set before InitializeGrid because the column and row lookups
            // there need the bound table's columns and rows.
            _calvetixGrid.DataSource = _table;

            InitializeGrid();
        }

        public List<NeedleStrokeUIData> GetData()
        {
            return _table.GetData();
        }

        private void InitializeGrid()
        {
            // Passes an empty list, so no custom grid operations are supplied.
            _calvetixGrid.Initialize(new List<CalvetixGridCustomOperation>());

            // Column keys come from resources and must match the bound table's column names for
            // these lookups to find them.
            _calvetixGrid.Rows.Band.Columns[Properties.Resources.ColumnName_IsCategoryLabel].Hidden = true;
            _calvetixGrid.Rows.Band.Columns[Properties.Resources.ColumnName_Category].Hidden = true;

            _calvetixGrid.Rows.Band.Columns[Properties.Resources.ColumnName_RackType].Width = 150;
            // Two header lines give the column captions room to wrap.
            _calvetixGrid.DisplayLayout.Bands[0].ColHeaderLines = 2;

            // Rack type is shown as a label only; users can edit only the needle stroke column.
            _calvetixGrid.Rows.Band.Columns[Properties.Resources.ColumnName_RackType].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _calvetixGrid.Rows.Band.Columns[Properties.Resources.ColumnName_NeedleStroke].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            // Grid row r is paired with table row r by index, which holds because this runs right
            // after binding, before any user sorting.
            for (int r = 0; r < _table.Rows.Count; r++)
            {
                if (((NeedleStrokeDataRow)_table.Rows[r]).IsCategoryLabel)
                {
                    // Both cells get the gray and white colors in their normal and active
                    // appearances, so a label row keeps its look even when selected.
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_NeedleStroke].Activation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_RackType].Appearance.BackColor = Color.Gray;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_NeedleStroke].Appearance.BackColor = Color.Gray;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_RackType].ActiveAppearance.BackColor = Color.Gray;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_NeedleStroke].ActiveAppearance.BackColor = Color.Gray;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_RackType].Appearance.ForeColor = Color.White;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_NeedleStroke].Appearance.ForeColor = Color.White;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_RackType].ActiveAppearance.ForeColor = Color.White;
                    _calvetixGrid.Rows[r].Cells[Properties.Resources.ColumnName_NeedleStroke].ActiveAppearance.ForeColor = Color.White;
                }
            }
        }

        private void _calvetixGrid_CellDataError(object sender, Infragistics.Win.UltraWinGrid.CellDataErrorEventArgs e)
        {
            // Suppresses the grid's own error event for bad cell input.
            e.RaiseErrorEvent = false;
        }

        private void _calvetixGrid_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // A rejected value stays in the cell and keeps focus, so the user can correct it.
            _calvetixGrid.DisplayLayout.Override.InvalidValueBehavior = Infragistics.Win.UltraWinGrid.InvalidValueBehavior.RetainValueAndFocus;
        }

    }
}
