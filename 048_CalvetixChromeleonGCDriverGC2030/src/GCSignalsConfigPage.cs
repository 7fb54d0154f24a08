/*
 * Lists every signal of every configured device in one grid bound to a SignalDataTable, then
 * checks the edited rows and copies them back. Initialize must run before ValidatePage, because it
 * fills the table and the parallel _rows list in the same order. That makes table row i and
 * _rows[i] refer to the same signal. UpdateConfiguration depends on this index match to write each
 * row into its signal. It then regroups the signals per device and hands the devices back to
 * GCConfig.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.ConfigUI;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    /// <summary>
    /// Signals page: one row per signal of every device in the configuration (enabled, name, unit,
    /// factor). The values are checked by ValidationTools and, when all rows are valid, written
    /// back into the devices' signal settings and the configuration.
    /// </summary>
    public class GCSignalsConfigPage : UserControl, IConfigPage
    {
        private readonly GCConfig _config;
        /// <summary>
        /// The table is bound as the grid's DataSource in InitializeComponent, so rows added to it
        /// appear in the grid without further calls.
        /// </summary>
        private SignalDataTable _table = new SignalDataTable("Signals", true);
        private readonly List<IDeviceSettings> _devices = new List<IDeviceSettings>();
        /// <summary>
        /// Holds, by table row index, the device and signal each row came from; UpdateConfiguration
        /// writes row i back into _rows[i].Value.
        /// </summary>
        private readonly List<KeyValuePair<IDeviceSettings, ISignalSettings>> _rows = new List<KeyValuePair<IDeviceSettings, ISignalSettings>>();
        private DataGridView _grid;

        public GCSignalsConfigPage(GCConfig config)
        {
            _config = config;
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
            this._grid.DataSource = this._table;
            this.Controls.Add(this._grid);
            this.Name = "GCSignalsConfigPage";
            this.Size = new System.Drawing.Size(341, 221);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the table again from the current configuration.
        /// </summary>
        public void Initialize()
        {
            // All three lists are cleared together, so repeated calls rebuild from scratch and the
            // row indexes stay aligned.
            _table.Rows.Clear();
            _devices.Clear();
            _rows.Clear();
            foreach (IDeviceSettings device in _config.DeviceSettingsList)
            {
                _devices.Add(device);
                foreach (ISignalSettings signal in device.GetSignalSettingsList())
                {
                    _table.AddData(signal, device.DeviceName);
                    _rows.Add(new KeyValuePair<IDeviceSettings, ISignalSettings>(device, signal));
                }
            }
            // Columns are looked up by name before use, so a missing column is skipped rather than
            // throwing; ID is hidden and Device cannot be edited.
            if (_grid.Columns.Contains("ID")) _grid.Columns["ID"].Visible = false;
            if (_grid.Columns.Contains("Device")) _grid.Columns["Device"].ReadOnly = true;
        }

        #region IConfigPage
        public string Caption
        {
            get { return Properties.Resources.SignalsPageCaption; }
        }

        public bool Skip { get; set; }

        /// <summary>
        /// Checks every row's name (unique among the signals), unit and factor; each bad row shows
        /// its message. When all are valid, the values are written into the configuration.
        /// </summary>
        public bool ValidatePage()
        {
            // Commits a cell that is still being edited, so its value is in the table before any
            // row is read.
            if (_grid.IsCurrentCellInEditMode) _grid.EndEdit();
            bool valid = true;
            for (int i = 0; i < _table.Rows.Count; i++)
            {
                // The names of all other rows are built anew for each row, so the uniqueness check
                // spans the signals of every device. For n rows this means n×(n−1) lookups.
                var others = new List<string>();
                for (int j = 0; j < _table.Rows.Count; j++)
                {
                    if (j != i) others.Add(_table.GetName(j));
                }
                string message;
                object newValue;
                // The && chain stops at the first failing check, so message holds that check's
                // text; newValue is not used here.
                bool rowValid = ValidationTools.ValidateSignalsName(_table.GetName(i), others, out message)
                    && ValidationTools.ValidateSignalsUnit(_table.GetUnit(i), out message, out newValue)
                    && ValidationTools.ValidateSignalsFactor(System.Convert.ToString(_table.Rows[i]["Factor"]), out message, out newValue);
                // An empty RowError clears a message left by an earlier failed attempt.
                _table.Rows[i].RowError = rowValid ? string.Empty : message;
                valid &= rowValid;
            }
            // Nothing is written unless every row passes; an empty table returns true without
            // touching the configuration.
            if (valid && _rows.Count > 0)
            {
                UpdateConfiguration();
            }
            return valid;
        }
        #endregion

        private void UpdateConfiguration()
        {
            foreach (IDeviceSettings device in _devices)
            {
                var signals = new List<ISignalSettings>();
                for (int i = 0; i < _rows.Count; i++)
                {
                    if (_rows[i].Key != device) continue;
                    ISignalSettings signal = _rows[i].Value;
                    object unit;
                    string message;
                    // The unit goes through validation again only to get its converted value,
                    // which is cast to string below; it already passed in ValidatePage.
                    ValidationTools.ValidateSignalsUnit(_table.GetUnit(i), out message, out unit);
                    signal.Enabled = _table.GetEnabled(i);
                    signal.Name = _table.GetName(i);
                    signal.Unit = (string)unit;
                    signal.Factor = _table.GetFactor(i);
                    signals.Add(signal);
                }
                // Each device receives only its own rows, in table order; a device with no signals
                // receives an empty list.
                device.UpdateSignalSettingsList(signals);
            }
            _config.UpdateDeviceSettings(_devices);
        }
    }
}
