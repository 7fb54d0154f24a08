using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI.Properties;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// Page listing the signals of every device in the configuration. Enabled, name, unit and
    /// factor are edited in place; a cell is kept only when ValidationTools accepts it, and the
    /// accepted value is written into the signal and the configuration at once.
    /// </summary>
    public class SignalsConfigPage : UserControl, IConfigPage
    {
        private const int COL_DEVICE = 0;
        private const int COL_ENABLED = 1;
        private const int COL_NAME = 2;
        private const int COL_UNIT = 3;
        private const int COL_FACTOR = 4;

        private DataGridView _grid;
        private readonly bool _readOnly;
        private bool _filling;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="readOnly">true shows the signals without letting them be edited</param>
        public SignalsConfigPage(bool readOnly)
        {
            _readOnly = readOnly;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this._grid = new DataGridView();
            this.SuspendLayout();
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToDeleteRows = false;
            this._grid.Dock = DockStyle.Fill;
            this._grid.Name = "_grid";
            this._grid.RowHeadersWidth = 24;
            this._grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Device", HeaderText = "Device", ReadOnly = true });
            this._grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Enabled", HeaderText = "Enabled" });
            this._grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Name", HeaderText = "Name" });
            this._grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Unit", HeaderText = "Unit" });
            this._grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Factor", HeaderText = "Factor" });
            this._grid.CellValidating += new DataGridViewCellValidatingEventHandler(this._grid_CellValidating);
            this._grid.CellEndEdit += new DataGridViewCellEventHandler(this._grid_CellEndEdit);
            this._grid.CurrentCellDirtyStateChanged += new EventHandler(this._grid_CurrentCellDirtyStateChanged);
            this.Controls.Add(this._grid);
            this.Name = "SignalsConfigPage";
            this.Size = new System.Drawing.Size(341, 221);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The configuration whose signals are shown; set before Initialize.
        /// </summary>
        public IConfiguration DDKConfiguration { get; set; }

        /// <summary>
        /// Fills the grid again from the configuration, one row per signal.
        /// </summary>
        public void Initialize()
        {
            _filling = true;
            try
            {
                _grid.Rows.Clear();
                _grid.ReadOnly = _readOnly;
                if (DDKConfiguration == null)
                {
                    return;
                }
                foreach (IDeviceSettings device in DDKConfiguration.DeviceSettingsList)
                {
                    if (device.SignalSettingsList == null)
                    {
                        continue;
                    }
                    foreach (ISignalSettings signal in device.SignalSettingsList)
                    {
                        int index = _grid.Rows.Add(device.DeviceName, signal.Enabled, signal.Name, signal.Unit,
                            ValidationTools.GetSignalsFactorString((decimal)signal.Factor));
                        _grid.Rows[index].Tag = signal;
                    }
                }
            }
            finally
            {
                _filling = false;
            }
        }

        #region IConfigPage
        public string Caption
        {
            get { return Resources.CaptionSignalsPage; }
        }

        public bool Skip
        {
            get;
            set;
        }

        /// <summary>
        /// Checks every row's name, unit and factor; each bad row shows its message. A name as its
        /// signal holds it (the product's own or one already accepted) is left alone, as in the cell check.
        /// </summary>
        public bool ValidatePage()
        {
            bool valid = true;
            foreach (DataGridViewRow row in _grid.Rows)
            {
                string message = string.Empty;
                bool rowValid = true;
                object newValue;
                for (int col = COL_NAME; col <= COL_FACTOR && rowValid; col++)
                {
                    rowValid = (col == COL_NAME && Convert.ToString(row.Cells[col].Value) == ((ISignalSettings)row.Tag).Name)
                        || ValidateCell(row.Index, col, row.Cells[col].Value, out message, out newValue);
                }
                row.ErrorText = message;
                valid &= rowValid;
            }
            return valid;
        }
        #endregion

        /// <summary>
        /// Validates one cell's text by its column's rule; names are compared with every other row.
        /// </summary>
        private bool ValidateCell(int rowIndex, int col, object value, out string message, out object newValue)
        {
            string text = value == null ? string.Empty : value.ToString();
            message = string.Empty;
            newValue = value;
            switch (col)
            {
                case COL_NAME:
                    List<string> others = _grid.Rows.Cast<DataGridViewRow>()
                        .Where(row => row.Index != rowIndex)
                        .Select(row => Convert.ToString(row.Cells[COL_NAME].Value)).ToList();
                    newValue = text;
                    return ValidationTools.ValidateSignalsName(text, others, out message);
                case COL_UNIT:
                    return ValidationTools.ValidateSignalsUnit(text, out message, out newValue);
                case COL_FACTOR:
                    return ValidationTools.ValidateSignalsFactor(text, out message, out newValue);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Writes an accepted value into the row's signal and the configuration.
        /// </summary>
        private void Apply(int rowIndex, int col, object value)
        {
            ISignalSettings signal = _grid.Rows[rowIndex].Tag as ISignalSettings;
            switch (col)
            {
                case COL_ENABLED:
                    signal.Enabled = Convert.ToBoolean(value);
                    break;
                case COL_NAME:
                    signal.Name = (string)value;
                    break;
                case COL_UNIT:
                    signal.Unit = (string)value;
                    break;
                case COL_FACTOR:
                    signal.Factor = (double)decimal.Parse((string)value);
                    break;
                default:
                    return;
            }
            IConfigurationUpdatable updatable = DDKConfiguration as IConfigurationUpdatable;
            if (updatable != null)
            {
                updatable.UpdateDeviceSettings(DDKConfiguration.DeviceSettingsList);
            }
        }

        private void _grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // A cell left unchanged is not checked again.
            if (_filling || e.RowIndex < 0
                || Convert.ToString(e.FormattedValue) == Convert.ToString(_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }
            string message;
            object newValue;
            if (!ValidateCell(e.RowIndex, e.ColumnIndex, e.FormattedValue, out message, out newValue))
            {
                // The edit stays open until the value is corrected or cancelled.
                _grid.Rows[e.RowIndex].ErrorText = message;
                e.Cancel = true;
                return;
            }
            _grid.Rows[e.RowIndex].ErrorText = string.Empty;
            Apply(e.RowIndex, e.ColumnIndex, newValue);
        }

        private void _grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || e.RowIndex < 0)
            {
                return;
            }
            // Shows the value as stored, e.g. a factor rounded to its digits or a blank unit emptied.
            ISignalSettings signal = _grid.Rows[e.RowIndex].Tag as ISignalSettings;
            _filling = true;
            try
            {
                if (e.ColumnIndex == COL_UNIT) _grid.Rows[e.RowIndex].Cells[COL_UNIT].Value = signal.Unit;
                if (e.ColumnIndex == COL_FACTOR) _grid.Rows[e.RowIndex].Cells[COL_FACTOR].Value = ValidationTools.GetSignalsFactorString((decimal)signal.Factor);
            }
            finally
            {
                _filling = false;
            }
        }

        private void _grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box takes effect at once, not when the cell is left.
            if (_grid.CurrentCell != null && _grid.CurrentCell.ColumnIndex == COL_ENABLED && _grid.IsCurrentCellDirty)
            {
                _grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                Apply(_grid.CurrentCell.RowIndex, COL_ENABLED, _grid.CurrentCell.Value);
            }
        }
    }
}
