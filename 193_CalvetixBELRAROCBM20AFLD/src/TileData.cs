/*
 * Holds the latest configuration and status of one detector and turns them into the strings,
 * numbers and flags that tile views bind to. SetConfigData and SetStatusData replace the held
 * objects and raise PropertyChanged with a null name, so every bound property is read again. A
 * status that is not online is stored as null, and each getter then falls back to its default.
 * HasControl is set from outside and narrowed on each online status by the base class's
 * control-right check, and CanDirectControl combines it with the status.
 */
using System.ComponentModel;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD
{
    /// <summary>
    /// タイルが表示するドライバーの状態 (6 つのタイルが共有する)。
    /// オフライン中は値を空にし、波長は初期値 (Ex 350 / Em 450) を返す。
    /// </summary>
    internal class TileData : TileDataBase, INotifyPropertyChanged
    {
        private const int INITIAL_EXCITATION = 350;
        private const int INITIAL_EMISSION = 450;
        private const string OVER = "OVER";
        private const string NA = "N/A";

        /// <summary>
        /// Null until the first SetConfigData; ModelName is then empty and CellTemp_Visible is
        /// true.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// Null before the first status and whenever the last status was not online; every status
        /// getter checks it first.
        /// </summary>
        private StatusData _statusData = null;
        private bool _hasControl = false;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ModelName
        {
            get { return (_configData == null) ? string.Empty : _configData.ModelName; }
        }

        public bool HasControl
        {
            get { return _hasControl; }
            set
            {
                // Only a real change raises an event, and that event names CanDirectControl, which
                // is derived from this flag; no event names HasControl itself.
                if (_hasControl != value)
                {
                    _hasControl = value;
                    NotifyPropertyChanged("CanDirectControl");
                }
            }
        }

        /// <summary>
        /// 操作権があり、オンラインの値があり、キーロックされていないときだけ直接操作できる
        /// </summary>
        public bool CanDirectControl
        {
            get { return _hasControl && (_statusData != null) && !_statusData.KeyLock; }
        }

        /// <summary>
        /// Offline defaults: lamp mode 0 and wavelength mode 1.
        /// </summary>
        public int LampMode { get { return (_statusData == null) ? 0 : _statusData.Lamp; } }
        public int WavelengthMode { get { return (_statusData == null) ? 1 : _statusData.WavelengthMode; } }
        /// <summary>
        /// Same value as UseTemperatureControl, so false while offline.
        /// </summary>
        public bool CellTempOn { get { return UseTemperatureControl; } }
        public bool UseTemperatureControl { get { return (_statusData != null) && _statusData.UseTemperatureControl; } }
        public double CellTempCtrl_Value { get { return (_statusData == null) ? 0.0 : _statusData.CellTemperature; } }

        /// <summary>
        /// F0 drops the fraction with rounding, e.g. 350.6 shows 351.
        /// </summary>
        public string Ex1 { get { return (_statusData == null) ? string.Empty : _statusData.ExcitationWavelength1.ToString("F0"); } }
        public string Em1 { get { return (_statusData == null) ? string.Empty : _statusData.EmissionWavelength1.ToString("F0"); } }
        public string Ex2 { get { return (_statusData == null) ? string.Empty : _statusData.ExcitationWavelength2.ToString("F0"); } }
        public string Em2 { get { return (_statusData == null) ? string.Empty : _statusData.EmissionWavelength2.ToString("F0"); } }
        public string Ex3 { get { return (_statusData == null) ? string.Empty : _statusData.ExcitationWavelength3.ToString("F0"); } }
        public string Em3 { get { return (_statusData == null) ? string.Empty : _statusData.EmissionWavelength3.ToString("F0"); } }
        public string Ex4 { get { return (_statusData == null) ? string.Empty : _statusData.ExcitationWavelength4.ToString("F0"); } }
        public string Em4 { get { return (_statusData == null) ? string.Empty : _statusData.EmissionWavelength4.ToString("F0"); } }

        // The int cast truncates while the Ex/Em texts round (F0).
        public int Ex1_Value { get { return (_statusData == null) ? INITIAL_EXCITATION : (int)_statusData.ExcitationWavelength1; } }
        /// <summary>
        /// Example: an emission wavelength of 450.7 shows 451 in Em1 but gives 450 here.
        /// </summary>
        public int Em1_Value { get { return (_statusData == null) ? INITIAL_EMISSION : (int)_statusData.EmissionWavelength1; } }
        public int Ex2_Value { get { return (_statusData == null) ? INITIAL_EXCITATION : (int)_statusData.ExcitationWavelength2; } }
        public int Em2_Value { get { return (_statusData == null) ? INITIAL_EMISSION : (int)_statusData.EmissionWavelength2; } }
        public int Ex3_Value { get { return (_statusData == null) ? INITIAL_EXCITATION : (int)_statusData.ExcitationWavelength3; } }
        public int Em3_Value { get { return (_statusData == null) ? INITIAL_EMISSION : (int)_statusData.EmissionWavelength3; } }
        public int Ex4_Value { get { return (_statusData == null) ? INITIAL_EXCITATION : (int)_statusData.ExcitationWavelength4; } }
        public int Em4_Value { get { return (_statusData == null) ? INITIAL_EMISSION : (int)_statusData.EmissionWavelength4; } }

        /// <summary>
        /// Each signal text comes from FormatSignal; offline it is empty.
        /// </summary>
        public string Signal1 { get { return (_statusData == null) ? string.Empty : FormatSignal(_statusData.Signal1); } }
        public string Signal2 { get { return (_statusData == null) ? string.Empty : FormatSignal(_statusData.Signal2); } }
        public string Signal3 { get { return (_statusData == null) ? string.Empty : FormatSignal(_statusData.Signal3); } }
        public string Signal4 { get { return (_statusData == null) ? string.Empty : FormatSignal(_statusData.Signal4); } }

        /// <summary>
        /// セル温度 (実測)。負の値は N/A
        /// </summary>
        public string CellTemp
        {
            get
            {
                if (_statusData == null)
                {
                    return string.Empty;
                }
                // Example: 40.27 shows 40.3, and any negative reading shows N/A.
                return (_statusData.CellTemperature_Actual < 0) ? NA : _statusData.CellTemperature_Actual.ToString("F1");
            }
        }

        /// <summary>
        /// セル温度 (設定)。温調 OFF のときは OFF 表示
        /// </summary>
        public string CellTempCtrl
        {
            get
            {
                if (_statusData == null)
                {
                    return string.Empty;
                }
                // With control on and a set value of 40.4 this shows 40; with control off it shows
                // the CellTempCtrl_Off resource text whatever the set value.
                return _statusData.UseTemperatureControl ? _statusData.CellTemperature.ToString("F0") : Properties.Resources.CellTempCtrl_Off;
            }
        }

        /// <summary>
        /// 構成が届くまでは表示し、届いた後は温調の有無に従う
        /// </summary>
        public bool CellTemp_Visible
        {
            get { return (_configData == null) ? true : _configData.Attribute_CellTemperatureControlInstalled; }
        }

        public void SetConfigData(ConfigData data)
        {
            _configData = data;
            // A null property name tells listeners that all properties may have changed.
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// オンラインでない状態は値を持たない (オフライン表示)
        /// </summary>
        public void SetStatusData(StatusData data)
        {
            // data is read before anything else, so it must not be null. Any state other than
            // online clears the held status, which switches every getter to its offline value.
            _statusData = (data.ConnectionState == EDeviceConnectionStates.eOnline) ? data : null;
            if (_statusData != null)
            {
                // The && short-circuits, so UpdateControlRight is called only while control is
                // held. A false result keeps control off until HasControl is set true again, and
                // an offline status leaves the flag as it was.
                _hasControl = _hasControl && base.UpdateControlRight();
            }
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// 設定値の範囲 (波長・セル温度)
        /// </summary>
        internal void GetResourceDescription(string id, out int min, out int max)
        {
            // Ids starting with CellTemperature get the cell temperature range from MethodData;
            // any other id, including an unknown one, gets the wavelength range. A null id throws.
            bool isTemperature = id.StartsWith("CellTemperature");
            min = isTemperature ? MethodData.MIN_CELL_TEMPERATURE : MethodData.MIN_WAVELENGTH;
            max = isTemperature ? MethodData.MAX_CELL_TEMPERATURE : MethodData.MAX_WAVELENGTH;
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers nothing happens.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 小数点以下３桁目四捨五入。-9999 未満と 16000 超はオーバー表示、桁数は大きさで変わる
        /// </summary>
        private static string FormatSignal(double value)
        {
            // NaN, infinity and values beyond the decimal range show OVER.
            if (double.IsNaN(value) || value <= (double)decimal.MinValue || value >= (double)decimal.MaxValue)
            {
                return OVER;
            }
            // Rounds to two decimals with midpoints away from zero: 12.345 becomes 12.35.
            decimal roundValue = decimal.Round((decimal)value, 2, System.MidpointRounding.AwayFromZero);
            // The limit applies to the rounded value, so 16000.004 rounds to 16000.00 and is shown
            // as 16000, not OVER.
            if (roundValue < -9999.00m || roundValue > 16000.0m)
            {
                return OVER;
            }
            // Above 999.9 or below -99.9 no decimals are shown: 1234.567 rounds to 1234.57 and
            // shows 1235, and 999.95 shows 1000.
            if (roundValue < -99.9m || roundValue > 999.9m)
            {
                return roundValue.ToString("F0");
            }
            // One decimal between 99.99 and 999.9, or between -99.9 and -9.99: 123.456 rounds to
            // 123.46 and shows 123.5.
            if (roundValue < -9.99m || roundValue > 99.99m)
            {
                return roundValue.ToString("F1");
            }
            // Values from -9.99 to 99.99 keep two decimals, e.g. -5.678 shows -5.68. The decimal
            // separator follows the current culture.
            return roundValue.ToString("F2");
        }
    }
}
