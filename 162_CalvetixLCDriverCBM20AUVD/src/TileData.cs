using System;
using System.ComponentModel;
using Calvetix.LCDriver.CommonData;
using CM = Calvetix.LCDriver.CBM20A.CommonData;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// Class housing the data and staus of the UVD.
    /// </summary>
    internal class TileData : Calvetix.LCDriver.DataHelper.TileDataBase, INotifyPropertyChanged
    {
        // Constant for signal display when out of range
        private const string OVER = "OVER";

        // Constant for cell temperature display when data is invalid
        private const string NA = "N/A";

        // Initial wavelength in nm
        private const int INITIAL_WAVELENGTH = 254;

        // Flag to indicate whether the UVD has VIS source or not
        private bool _hasWLamp;
        // Flag to indicate whether the user has control or not
        private bool _hasControl;
        // Flag to indicate whether current cell has valid data or not
        private bool _valueAvailable;
        // Flag to indicate whether the panel key is locked or not
        private bool _keyLock;
        // Current lamp mode
        private int _lampMode;
        //Cell Temperature displayed value
        private bool _cellTempOn;

        // UVD Model Name
        private string _modelName = string.Empty;
        // Wavelength mode
        private int _wavelengthMode = 1;
        // Wavelength 1 value
        private string _wavelength1 = string.Empty;
        // Wavelength 2 value
        private string _wavelength2 = string.Empty;
        // Signal 1 value
        private string _signal1 = string.Empty;
        // Signal 2 value
        private string _signal2 = string.Empty;
        // Cell temperature value
        private string _cellTemp = string.Empty;
        //Cell Temperature Controller value
        private string _cellTempCtrl = string.Empty;

        // Configuration Data
        private ConfigData _configData;
        // Status Data
        private StatusData _statusData;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public Properties
        /// <summary>
        /// Model name of the UVD
        /// </summary>
        public string ModelName
        {
            get
            {
                return _modelName;
            }
        }

        /// <summary>
        /// Flag to determine whether VIS source is present or not
        /// </summary>
        public bool HasWLamp
        {
            get
            {
                return _hasWLamp;
            }
        }

        /// <summary>
        /// Flag to determine whether user has control of the UVD or not
        /// </summary>
        public bool HasControl
        {
            get
            {
                return _hasControl;
            }
            set
            {
                if (_hasControl != value)
                {
                    _hasControl = value;

                    OnHasControlChanged();
                }
            }
        }

        /// <summary>
        /// Flag to determine whether the UVD is showing valid data or not
        /// </summary>
        public bool ValueAvailable
        {
            get
            {
                return _valueAvailable;
            }
        }

        /// <summary>
        /// Flag to determine whether the UVD panel key is locked or not
        /// </summary>
        public bool KeyLock
        {
            get
            {
                return _keyLock;
            }
        }

        /// <summary>
        /// Flag to determine whether lamp on/off can be controlled or not
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                // All three must hold. Going offline clears _valueAvailable, so control is never
                // offered without live data.
                if ((_hasControl == true)
                    && (_valueAvailable == true)
                    && (_keyLock == false))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Current lamp mode
        /// </summary>
        public int LampMode
        {
            get
            {
                return _lampMode;
            }
        }

        /// <summary>
        /// Current wavelength mode
        /// </summary>
        public int WavelengthMode
        {
            get
            {
                return _wavelengthMode;
            }
        }

        /// <summary>
        /// Flag to determine whether channel 2 is shown or not
        /// </summary>
        public bool Ch2_Visible
        {
            get
            {
                // Mode 1 is single-channel. Any higher mode shows channel 2.
                return _wavelengthMode > 1;
            }
        }

        /// <summary>
        /// Wavelength 1 value
        /// </summary>
        public string Wavelength1
        {
            get
            {
                return _wavelength1;
            }
        }

        /// <summary>
        /// Wavelength 2 value
        /// </summary>
        public string Wavelength2
        {
            get
            {
                return _wavelength2;
            }
        }

        /// <summary>
        /// Signal 1 value
        /// </summary>
        public string Signal1
        {
            get
            {
                return _signal1;
            }
        }

        /// <summary>
        /// Signal 2 value
        /// </summary>
        public string Signal2
        {
            get
            {
                return _signal2;
            }
        }

        /// <summary>
        /// Cell temperature value
        /// </summary>
        public string CellTemp
        {
            get
            {
                return _cellTemp;
            }
        }

        /// <summary>
        /// Cell temperature controller value
        /// </summary>
        public string CellTempCtrl
        {
            get
            {
                return _cellTempCtrl;
            }
        }

        /// <summary>
        /// Get cell temperature control on/off
        /// </summary>
        public bool CellTempOn
        {
            get
            {
                return _cellTempOn;
            }
        }

        /// <summary>
        /// Get wavelength value for control
        /// </summary>
        /// <remarks>
        /// Do not expose as public.
        /// </remarks>
        public int Wavelength1_Value
        {
            get
            {
                // The cast truncates, while Wavelength1 rounds with "F0". For example, 254.9 gives
                // 254 here but shows "255".
                if (_statusData != null)
                    return (int)_statusData.Wavelength1;

                // Used before the first online report and after going offline.
                return INITIAL_WAVELENGTH;
            }
        }

        /// <summary>
        /// Get wavelength value for control
        /// </summary>
        /// <remarks>
        /// Do not expose as public.
        /// </remarks>
        public int Wavelength2_Value
        {
            get
            {
                if (_statusData != null)
                    return (int)_statusData.Wavelength2;

                return INITIAL_WAVELENGTH;
            }
        }

        /// <summary>
        /// True for temperature control/false for no temp. control
        /// </summary>
        /// <remarks>
        /// Do not expose as public.
        /// </remarks>
        public bool UseTemperatureControl
        {
            get
            {
                return (_statusData != null && _statusData.UseTemperatureControl);
            }
        }

        /// <summary>
        /// Get cell temp. control value for control
        /// </summary>
        /// <remarks>
        /// Do not expose as public.
        /// </remarks>
        public double CellTempCtrl_Value
        {
            get
            {
                if (_statusData != null)
                    return _statusData.CellTemperature;

                // No status means 0, which is not a reported target.
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Set the static configuration data to be used by this object
        /// </summary>
        /// <param name="data">Configuration Data</param>
        public void SetConfigData(ConfigData data)
        {
            // Data must not be null. IsSPD20AV and GetResourceDescription read _configData, so
            // this must run before them.
            _configData = data;

            _modelName = _configData.ModelShortName;

            // Only the SPD20AV model reports a VIS lamp.
            if (_configData.Model == EnumUvdType.SPD20AV)
                _hasWLamp = true;
            else
                _hasWLamp = false;

            // Raises every property at once because model and lamp presence change together.
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// Set the dynamic status data to be used by this object
        /// </summary>
        /// <param name="data">Status Data</param>
        public void SetStatusData(StatusData data)
        {
            // Data must not be null. Anything other than Online is handled as offline.
            if (data.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
                OfflineStatusData();
            else
            {
                // A null status means no online report has arrived yet, or the device has just
                // gone offline, so every field is filled in and all bindings are refreshed at
                // once.
                if (_statusData == null) // First time
                {
                    _statusData = data;
                    _valueAvailable = true;

                    _keyLock = data.KeyLock;
                    _lampMode = data.Lamp;

                    _wavelengthMode = data.WavelengthMode;
                    // The wavelength is shown as a whole number of nanometres.
                    _wavelength1 = data.Wavelength1.ToString("F0");
                    _wavelength2 = data.Wavelength2.ToString("F0");

                    _signal1 = FormatSignal(data.Signal1);
                    _signal2 = FormatSignal(data.Signal2);

                    // The actual cell temperature is shown, while _cellTempCtrl holds the target.
                    _cellTemp = FormatCellTemp(data.CellTemperature_Actual);
                    _cellTempCtrl = FormatCellTempCtrl(data.UseTemperatureControl,
                        data.CellTemperature);
                    _cellTempOn = data.UseTemperatureControl;

                    // A null property name tells bindings that every property has changed.
                    NotifyPropertyChanged(null);
                }
                else // Compare old with new
                {
                    UpdateStatusData(data);
                }
            }
        }

        /// <summary>
        /// Update properties with default values when the UVD goes offline
        /// </summary>
        private void OfflineStatusData()
        {
            // Runs only on the first offline report after being online, so repeated offline
            // reports raise no events. Clearing _statusData sends the next online report down the
            // first-time path.
            if (_statusData != null)
            {
                _statusData = null;
                // With this false, CanDirectControl stays false while offline.
                _valueAvailable = false;

                _keyLock = false;
                _lampMode = 0;

                _wavelengthMode = 1;
                _wavelength1 = string.Empty;
                _wavelength2 = string.Empty;

                _signal1 = string.Empty;
                _signal2 = string.Empty;

                _cellTemp = string.Empty;
                _cellTempCtrl = string.Empty;
                _cellTempOn = false;

                NotifyPropertyChanged(null);
            }
        }

        /// <summary>
        /// Update properties only if they have changed
        /// </summary>
        /// <param name="data">latest status data</param>
        private void UpdateStatusData(StatusData data)
        {
            // Key lock is only shown through CanDirectControl, so that is the property raised.
            if (_statusData.KeyLock != data.KeyLock)
            {
                _keyLock = data.KeyLock;
                NotifyPropertyChanged("CanDirectControl");
            }

            if (_statusData.Lamp != data.Lamp)
            {
                _lampMode = data.Lamp;
                NotifyPropertyChanged("LampMode");
            }

            if (_statusData.WavelengthMode != data.WavelengthMode)
            {
                _wavelengthMode = data.WavelengthMode;
                NotifyPropertyChanged("WavelengthMode");
                // Ch2_Visible is derived from the wavelength mode and has no event of its own.
                NotifyPropertyChanged("Ch2_Visible");
            }

            if (_statusData.Wavelength1 != data.Wavelength1)
            {
                _wavelength1 = data.Wavelength1.ToString("F0");
                NotifyPropertyChanged("Wavelength1");
            }

            if (_statusData.Wavelength2 != data.Wavelength2)
            {
                _wavelength2 = data.Wavelength2.ToString("F0");
                NotifyPropertyChanged("Wavelength2");
            }

            if (_statusData.Signal1 != data.Signal1)
            {
                _signal1 = FormatSignal(data.Signal1);
                NotifyPropertyChanged("Signal1");
            }

            if (_statusData.Signal2 != data.Signal2)
            {
                _signal2 = FormatSignal(data.Signal2);
                NotifyPropertyChanged("Signal2");
            }

            if (_statusData.CellTemperature_Actual != data.CellTemperature_Actual)
            {
                _cellTemp = FormatCellTemp(data.CellTemperature_Actual);
                NotifyPropertyChanged("CellTemp");
            }

            // The target is shown only while control is on. A target change while control is off
            // is ignored, so the target is formatted again here with the current value when
            // control is switched on.
            if (_statusData.UseTemperatureControl != data.UseTemperatureControl)
            {
                _cellTempOn = data.UseTemperatureControl;
                NotifyPropertyChanged("CellTempOn");

                _cellTempCtrl = FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
                NotifyPropertyChanged("CellTempCtrl");
            }
            else if (_statusData.UseTemperatureControl)
            {
                // when target temperature has changed
                if (_statusData.CellTemperature != data.CellTemperature)
                {
                    _cellTempCtrl = FormatCellTempCtrl(data.UseTemperatureControl, data.CellTemperature);
                    NotifyPropertyChanged("CellTempCtrl");
                }
            }

            // The setter raises CanDirectControl only when the control right actually flips.
            HasControl = base.UpdateControlRight();

            // This must stay last: every comparison above reads the previous report from
            // _statusData, so assigning it earlier would make them all equal and no change would
            // ever be reported.
            _statusData = data;
        }

        /// <summary>
        /// Notify bindings that this property has changed.
        /// </summary>
        /// <param name="propertyName">Property which has changed</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // Notify the property has changed
            if (PropertyChanged != null)
            {
                PropertyChanged(
                    this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Format a signal for display
        /// </summary>
        /// <param name="value">Signal value</param>
        /// <returns>A formatted string</returns>
        private string FormatSignal(double value)
        {
            // Rounding comes before the range checks, so the bands apply to the shown value. For
            // example, 999.96 rounds to 1000.0 and shows "1000", and -4000.04 rounds to -4000.0
            // and shows "-4000" instead of OVER. NaN, infinity or values outside the decimal range
            // show OVER.
            if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue)
                return OVER;

            decimal result = decimal.Round((decimal)value, 1);

            if (result < (decimal)-4000.0)
                return OVER;

            // From -4000.0 up to below -99.9 the decimal is dropped: -123.45 shows "-123".
            if (result < (decimal)-99.9)
                return result.ToString("F0");

            // From -99.9 to 999.9 one decimal is kept: 12.34 shows "12.3".
            if (result <= (decimal)999.9)
                return result.ToString("F1");

            // From above 999.9 to 4000.0 no decimal is kept. Anything above 4000.0 shows OVER.
            if (result <= (decimal)4000.0)
                return result.ToString("F0");

            return OVER;
        }

        /// <summary>
        /// Format cell temperature for display
        /// </summary>
        /// <param name="value">Cell temperature value</param>
        /// <returns>A formatted string</returns>
        private string FormatCellTemp(double value)
        {
            // A negative reading marks invalid data. For example, -1 shows "N/A", while 0 shows
            // "0.0".
            if (value < 0)
                return NA;

            return value.ToString("F1");
        }

        /// <summary>
        /// Format cell temp controller for display
        /// </summary>
        /// <param name="useTemperatureControl">True for Lower use control/false otherwise</param>
        /// <param name="temperature">Temperature</param>
        /// <returns>A formatted string</returns>
        private string FormatCellTempCtrl(bool useTemperatureControl, double temperature)
        {
            // The target is shown whole: 40.0 shows "40".
            if (useTemperatureControl == true)
                return temperature.ToString("F0");
            else
                return Properties.Resources.CellTempCtrl_Off;
        }

        private void OnHasControlChanged()
        {
            NotifyPropertyChanged("CanDirectControl");
        }

        #region for controlling
        /// <summary>
        /// Returns minimum and maximum values for resource limit checking.
        /// </summary>
        /// <param name="id">Resource ID</param>
        /// <param name="min">Minimum value</param>
        /// <param name="max">Maximum value</param>
        internal void GetResourceDescription(string id, out int min, out int max)
        {
            // Lamp mode (default: off)
            MethodData.EnumLampType lampType = MethodData.EnumLampType.Off;
            // A lamp value outside the enum falls back to Off, so GetLimit always receives a
            // defined lamp type.
            if (Enum.IsDefined(typeof(MethodData.EnumLampType), LampMode))
                lampType = (MethodData.EnumLampType)LampMode;

            // ini -> resource description
            min = 0;
            // Out parameters must be assigned before they can be passed by ref.
            max = 0;
            MethodData.GetLimit(_configData, lampType, WavelengthMode, id, ref min, ref max);
        }

        #endregion

        #region IsSPD20AV
        // --------------------
        /// <summary>
        /// Returns wheather the connected UVD Model is SPD20AV.
        /// </summary>
        /// <returns>
        /// True : current connected UVD is SPD20AV.
        /// False : current connected UVD isnot SPD20AV.
        /// </returns>
        // --------------------
        internal bool IsSPD20AV()
        {
            // This throws NullReferenceException if SetConfigData has not run yet.
            return _configData.Model == EnumUvdType.SPD20AV;
        }
        #endregion
    }
}
