/*
 * Holds the display state for one pump tile. SetConfigData copies in the fixed configuration and
 * SetStatusData applies live device status; both are exposed as read-only, mostly preformatted
 * properties with change notifications for data binding. SetConfigData has to run first, because
 * the component type and the per-pump valve and blending flags it stores decide which entries of
 * the status module list are read and which fields get filled. The first online status fills every
 * field and raises one all-properties notification. Later online statuses are compared with the
 * stored previous snapshot and raise one notification per changed property, and an offline status
 * clears everything back to its starting values. The remaining methods derive tab labels from the
 * pump modes and module port, and numeric input ranges from helper lookups.
 */
using System;
using System.ComponentModel;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// Pumps A, B and C map to entries 0, 1 and 2 of the module config and status lists. The
    /// component type decides how many of them are used, and entry 0 is always read.
    /// </summary>
    internal class TileData : TileDataBase, INotifyPropertyChanged
    {
        private string _modelName = string.Empty;
        /// <summary>
        /// Keeps this default until SetConfigData copies the first module's model. It is read by
        /// the Model property and by FormatFlow to choose how many flow decimals to show.
        /// </summary>
        private EnumPumpType _model = EnumPumpType.LC30AD;
        /// <summary>
        /// Per-pump valve and blending flags, copied from configuration. Together they decide
        /// whether status updates fill mixing percentages, a valve position or neither, and whether
        /// solvents B to D are tracked.
        /// </summary>
        private bool _pumpA_ValveInstalled;
        private bool _pumpB_ValveInstalled;
        private bool _pumpC_ValveInstalled;
        private EnumSolenoidValveType _pumpA_ValveType;
        private EnumSolenoidValveType _pumpB_ValveType;
        private EnumSolenoidValveType _pumpC_ValveType;
        private bool _pumpA_Blending;
        private bool _pumpB_Blending;
        private bool _pumpC_Blending;

        /// <summary>
        /// Changed through the HasControl setter, which also raises CanDirectControl because that
        /// value depends on it.
        /// </summary>
        private bool _hasControl;
        /// <summary>
        /// True only while an online status has been applied; the offline reset clears it.
        /// </summary>
        private bool _valueAvailable;
        private bool _keyLock;
        /// <summary>
        /// Preformatted display strings. They are empty before the first online status and again
        /// after an offline reset.
        /// </summary>
        private string _flow = string.Empty;
        private string _pressure = string.Empty;
        private string _maximumPressureLimit = string.Empty;
        private string _minimumPressureLimit = string.Empty;
        /// <summary>
        /// Raw unit code from the last config or status. Code 2 switches pressure text to one
        /// decimal place.
        /// </summary>
        private int _pressureUnit;
        private double _percentB;
        private double _percentC;
        private double _percentD;
        /// <summary>
        /// Solvent levels as whole percentages, computed as remaining * 100 / capacity with integer
        /// division, or 0 when capacity is 0.
        /// </summary>
        private int _pumpA_SolventA_RemainingPercent;
        private int _pumpA_SolventB_RemainingPercent;
        private int _pumpA_SolventC_RemainingPercent;
        private int _pumpA_SolventD_RemainingPercent;
        private int _pumpB_SolventA_RemainingPercent;
        private int _pumpB_SolventB_RemainingPercent;
        private int _pumpB_SolventC_RemainingPercent;
        private int _pumpB_SolventD_RemainingPercent;
        private int _pumpC_SolventA_RemainingPercent;
        private int _pumpC_SolventB_RemainingPercent;
        private int _pumpC_SolventC_RemainingPercent;
        private int _pumpC_SolventD_RemainingPercent;
        /// <summary>
        /// -1 is the value before any status arrives and again after an offline reset. Only pumps
        /// with a valve installed and blending off ever receive a real position.
        /// </summary>
        private int _pumpA_ValvePosition = -1;
        private int _pumpB_ValvePosition = -1;
        private int _pumpC_ValvePosition = -1;
        /// <summary>
        /// Filled only for pumps whose valve is installed and whose blending is enabled; otherwise
        /// they stay 0.
        /// </summary>
        private double _pumpA_MixingPercentB;
        private double _pumpA_MixingPercentC;
        private double _pumpA_MixingPercentD;
        private double _pumpB_MixingPercentB;
        private double _pumpB_MixingPercentC;
        private double _pumpB_MixingPercentD;
        private double _pumpC_MixingPercentB;
        private double _pumpC_MixingPercentC;
        private double _pumpC_MixingPercentD;
        private bool _pumpOn;

        /// <summary>
        /// _configData is required by every label and range method, so none of them may run before
        /// SetConfigData. _statusData is the last applied online status: null selects the full
        /// first-time fill in SetStatusData, and otherwise it is the old side of every comparison.
        /// </summary>
        private ConfigData _configData;
        private StatusData _statusData;
        /// <summary>
        /// Numeric format for pressure and both pressure limits. "F0" prints 12.6 as "13"; "F1"
        /// prints it as "12.6".
        /// </summary>
        private string _pressureFormat = "F0";
        /// <summary>
        /// Stays ISO until SetConfigData copies the real type, so a status applied before that
        /// would read only module entry 0.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;

        #region INotifyPropertyChanged メンバ

        /// <summary>
        /// Raised with one property name per changed value, or with null to tell bindings that
        /// every property may have changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region public プロパティ

        /// <summary>
        /// モジュール名
        /// </summary>
        public string ModelName { get { return _modelName; } }

        /// <summary>
        /// IMPD型
        /// </summary>
        public EnumPumpType Model { get { return _model; } }

        /// <summary>
        /// Copied from configuration. For pumps B and C they are only set when the component type
        /// uses that pump.
        /// </summary>
        public bool PumpA_ValveInstalled { get { return _pumpA_ValveInstalled; } }
        public bool PumpB_ValveInstalled { get { return _pumpB_ValveInstalled; } }
        public bool PumpC_ValveInstalled { get { return _pumpC_ValveInstalled; } }

        public EnumSolenoidValveType PumpA_ValveType { get { return _pumpA_ValveType; } }
        public EnumSolenoidValveType PumpB_ValveType { get { return _pumpB_ValveType; } }
        public EnumSolenoidValveType PumpC_ValveType { get { return _pumpC_ValveType; } }

        public bool PumpA_Blending { get { return _pumpA_Blending; } }
        public bool PumpB_Blending { get { return _pumpB_Blending; } }
        public bool PumpC_Blending { get { return _pumpC_Blending; } }

        /// <summary>
        /// ユニット制御権限保有の有無
        /// </summary>
        public bool HasControl
        {
            get { return _hasControl; }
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
        /// Has no notification of its own. It changes only together with an all-properties
        /// notification, on the first online status or on the offline reset.
        /// </summary>
        public bool ValueAvailable { get { return _valueAvailable; } }

        public bool KeyLock { get { return _keyLock; } }

        /// <summary>
        /// 直接操作できるかどうか
        /// </summary>
        public bool CanDirectControl
        {
            get
            {
                // All three conditions must hold. For example, holding control with values present
                // but the key lock on gives false.
                if (_hasControl && _valueAvailable && !_keyLock)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 送液流量設定値
        /// </summary>
        public string Flow { get { return _flow; } }

        /// <summary>
        /// Pressure of module 0 only, formatted with _pressureFormat.
        /// </summary>
        public string Pressure { get { return _pressure; } }

        /// <summary>
        /// 圧力上限値
        /// </summary>
        public string MaximumPressureLimit { get { return _maximumPressureLimit; } }

        /// <summary>
        /// 圧力下限値
        /// </summary>
        public string MinimumPressureLimit { get { return _minimumPressureLimit; } }

        /// <summary>
        /// 圧力単位
        /// </summary>
        public string PressureUnit
        {
            // The text comes from UnitConverter for the stored code and is recomputed on every
            // read, so bindings see a new unit only after a PressureUnit notification.
            get { return UnitConverter.GetPressureUnitText(_pressureUnit); }
        }

        /// <summary>
        /// 圧力単位(カッコ付き)
        /// </summary>
        public string PressureUnit2
        {
            // Wraps the unit text in parentheses, so "X" becomes "(X)". It is notified together
            // with PressureUnit whenever the unit changes.
            get { return string.Format("({0})", PressureUnit); }
        }

        /// <summary>
        /// %B
        /// </summary>
        public double PercentB { get { return _percentB; } }

        /// <summary>
        /// %C
        /// </summary>
        public double PercentC { get { return _percentC; } }

        /// <summary>
        /// %D
        /// </summary>
        public double PercentD { get { return _percentD; } }

        /// <summary>
        /// -1 until a status supplies a position for a pump that has a valve installed and blending
        /// off.
        /// </summary>
        public int PumpA_ValvePosition { get { return _pumpA_ValvePosition; } }
        public int PumpB_ValvePosition { get { return _pumpB_ValvePosition; } }
        public int PumpC_ValvePosition { get { return _pumpC_ValvePosition; } }

        /// <summary>
        /// Zero unless the pump has a valve installed with blending enabled.
        /// </summary>
        public double PumpA_MixingPercentB { get { return _pumpA_MixingPercentB; } }
        public double PumpA_MixingPercentC { get { return _pumpA_MixingPercentC; } }
        public double PumpA_MixingPercentD { get { return _pumpA_MixingPercentD; } }
        public double PumpB_MixingPercentB { get { return _pumpB_MixingPercentB; } }
        public double PumpB_MixingPercentC { get { return _pumpB_MixingPercentC; } }
        public double PumpB_MixingPercentD { get { return _pumpB_MixingPercentD; } }
        public double PumpC_MixingPercentB { get { return _pumpC_MixingPercentB; } }
        public double PumpC_MixingPercentC { get { return _pumpC_MixingPercentC; } }
        public double PumpC_MixingPercentD { get { return _pumpC_MixingPercentD; } }

        /// <summary>
        /// Pump B and C values are only filled for BGE and TGE, and only pump A's values are filled
        /// for LPGE.
        /// </summary>
        public int PumpA_SolventA_RemainingPercent { get { return _pumpA_SolventA_RemainingPercent; } }
        public int PumpA_SolventB_RemainingPercent { get { return _pumpA_SolventB_RemainingPercent; } }
        public int PumpA_SolventC_RemainingPercent { get { return _pumpA_SolventC_RemainingPercent; } }
        public int PumpA_SolventD_RemainingPercent { get { return _pumpA_SolventD_RemainingPercent; } }
        public int PumpB_SolventA_RemainingPercent { get { return _pumpB_SolventA_RemainingPercent; } }
        public int PumpB_SolventB_RemainingPercent { get { return _pumpB_SolventB_RemainingPercent; } }
        public int PumpB_SolventC_RemainingPercent { get { return _pumpB_SolventC_RemainingPercent; } }
        public int PumpB_SolventD_RemainingPercent { get { return _pumpB_SolventD_RemainingPercent; } }
        public int PumpC_SolventA_RemainingPercent { get { return _pumpC_SolventA_RemainingPercent; } }
        public int PumpC_SolventB_RemainingPercent { get { return _pumpC_SolventB_RemainingPercent; } }
        public int PumpC_SolventC_RemainingPercent { get { return _pumpC_SolventC_RemainingPercent; } }
        public int PumpC_SolventD_RemainingPercent { get { return _pumpC_SolventD_RemainingPercent; } }

        /// <summary>
        /// Reflects module 0 only.
        /// </summary>
        public bool PumpOn { get { return _pumpOn; } }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TileData()
            : base()
        {
        }

        /// <summary>
        /// ConfigDataを反映する
        /// </summary>
        /// <param name="data">モジュールの情報が入ったデータ</param>
        public void SetConfigData(ConfigData data)
        {
            // Stores the config for later label and range lookups, then copies per-pump settings:
            // pump A always from entry 0, pump B from entry 1 only for BGE and TGE, and pump C
            // from entry 2 only for TGE. The list must be at least that long for those types.
            _configData = data;
            _componentType = _configData.Type;
            _modelName = _configData.ModuleConfigDataList[0].ModelName;
            _model = _configData.ModuleConfigDataList[0].Model;
            _pumpA_ValveInstalled = _configData.ModuleConfigDataList[0].ValveInstalled;
            _pumpA_ValveType = _configData.ModuleConfigDataList[0].Valve_Model;
            _pumpA_Blending = _configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;
            // For other types the pump B and C fields are not cleared and keep whatever values
            // they held before.
            if (_componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE)
            {
                _pumpB_ValveInstalled = _configData.ModuleConfigDataList[1].ValveInstalled;
                _pumpB_ValveType = _configData.ModuleConfigDataList[1].Valve_Model;
                _pumpB_Blending = _configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
            }
            if (_componentType == EnumComponentID.TGE)
            {
                _pumpC_ValveInstalled = _configData.ModuleConfigDataList[2].ValveInstalled;
                _pumpC_ValveType = _configData.ModuleConfigDataList[2].Valve_Model;
                _pumpC_Blending = _configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
            }
            // A null name tells listeners that every property may have changed.
            NotifyPropertyChanged(null);
            // Config unit code; the next online status replaces it.
            _pressureUnit = _configData.PressureUnit;
        }

        /// <summary>
        /// StatusDataを反映する
        /// </summary>
        /// <param name="data">モジュールの情報が入ったデータ</param>
        public void SetStatusData(StatusData data)
        {
            // Any state other than online clears the tile and returns without reading the rest of
            // the status.
            if (data.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                OfflineStatusData();
                return;
            }

            // A missing snapshot means this is the first online status since construction or since
            // the last offline reset. Every field is therefore filled directly instead of being
            // compared.
            if (_statusData == null)
            {
                // Storing the snapshot first makes the next call take the comparison path.
                _statusData = data;

                // キープロパティの反映
                _valueAvailable = true;
                _keyLock = data.KeyLock;
                _flow = FormatFlow(data.Flow);
                _pressureUnit = data.PressureUnit;
                // Unit code 2 selects one decimal place for pressure text, so 12.34 prints as
                // "12.3".
                if (_pressureUnit == 2)
                {
                    _pressureFormat = "F1";
                }
                // Pressure and pump-on state come from module 0; the two limits come from the
                // top-level status.
                _pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                _maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                _minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);
                _pumpOn = data.ModuleStatusDataList[0].PumpOn;

                #region グラデステ情報
                // Gradient percentages: %B for BGE, TGE and LPGE, %C for TGE and LPGE, and %D for
                // LPGE only. The ones a type does not use stay 0.
                if (_componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE
                    || _componentType == EnumComponentID.LPGE)
                {
                    _percentB = data.PercentB;
                }
                if (_componentType == EnumComponentID.TGE || _componentType == EnumComponentID.LPGE)
                {
                    _percentC = data.PercentC;
                }
                if (_componentType == EnumComponentID.LPGE)
                {
                    _percentD = data.PercentD;
                }
                #endregion

                #region ID3充填情報
                // For LPGE, all four solvent levels of pump A are computed from module 0 without
                // checking the valve flags. Example: remaining 37 with capacity 50 gives 37 * 100
                // / 50 = 74, and remaining 1 with capacity 3 gives 33 after integer division.
                if (_componentType == EnumComponentID.LPGE)
                {
                    ModuleStatusData sd = data.ModuleStatusDataList[0];
                    _pumpA_SolventA_RemainingPercent = sd.SolventA_Capacity == 0 ? 0 : sd.SolventA_Remaining * 100 / sd.SolventA_Capacity;
                    _pumpA_SolventB_RemainingPercent = sd.SolventB_Capacity == 0 ? 0 : sd.SolventB_Remaining * 100 / sd.SolventB_Capacity;
                    _pumpA_SolventC_RemainingPercent = sd.SolventC_Capacity == 0 ? 0 : sd.SolventC_Remaining * 100 / sd.SolventC_Capacity;
                    _pumpA_SolventD_RemainingPercent = sd.SolventD_Capacity == 0 ? 0 : sd.SolventD_Remaining * 100 / sd.SolventD_Capacity;
                }
                #endregion

                #region IO3情報
                // For ISO, BGE and TGE, solvent A is always tracked, while solvents B to D are
                // tracked only when the pump has a valve installed and blending enabled.
                if (_componentType == EnumComponentID.ISO ||
                    _componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE)
                {
                    ModuleStatusData sd = data.ModuleStatusDataList[0];
                    _pumpA_SolventA_RemainingPercent = sd.SolventA_Capacity == 0 ? 0 : sd.SolventA_Remaining * 100 / sd.SolventA_Capacity;
                    if (_pumpA_ValveInstalled && _pumpA_Blending)
                    {
                        _pumpA_SolventB_RemainingPercent = sd.SolventB_Capacity == 0 ? 0 : sd.SolventB_Remaining * 100 / sd.SolventB_Capacity;
                        _pumpA_SolventC_RemainingPercent = sd.SolventC_Capacity == 0 ? 0 : sd.SolventC_Remaining * 100 / sd.SolventC_Capacity;
                        _pumpA_SolventD_RemainingPercent = sd.SolventD_Capacity == 0 ? 0 : sd.SolventD_Remaining * 100 / sd.SolventD_Capacity;
                    }
                    // With a valve installed, the blending flag chooses between three mixing
                    // percentages and a single valve position. Without a valve, both keep their
                    // starting values.
                    if (_pumpA_ValveInstalled)
                    {
                        if (_pumpA_Blending)
                        {
                            _pumpA_MixingPercentB = sd.MixingPercentB;
                            _pumpA_MixingPercentC = sd.MixingPercentC;
                            _pumpA_MixingPercentD = sd.MixingPercentD;
                        }
                        else
                        {
                            _pumpA_ValvePosition = sd.ValvePosition;
                        }
                    }
                }
                // Pump B reads module entry 1, so the status list needs at least two entries for
                // BGE and TGE.
                if (_componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE)
                {
                    ModuleStatusData sd = data.ModuleStatusDataList[1];
                    _pumpB_SolventA_RemainingPercent = sd.SolventA_Capacity == 0 ? 0 : sd.SolventA_Remaining * 100 / sd.SolventA_Capacity;
                    if (_pumpB_ValveInstalled && _pumpB_Blending)
                    {
                        _pumpB_SolventB_RemainingPercent = sd.SolventB_Capacity == 0 ? 0 : sd.SolventB_Remaining * 100 / sd.SolventB_Capacity;
                        _pumpB_SolventC_RemainingPercent = sd.SolventC_Capacity == 0 ? 0 : sd.SolventC_Remaining * 100 / sd.SolventC_Capacity;
                        _pumpB_SolventD_RemainingPercent = sd.SolventD_Capacity == 0 ? 0 : sd.SolventD_Remaining * 100 / sd.SolventD_Capacity;
                    }
                    if (_pumpB_ValveInstalled)
                    {
                        if (_pumpB_Blending)
                        {
                            _pumpB_MixingPercentB = sd.MixingPercentB;
                            _pumpB_MixingPercentC = sd.MixingPercentC;
                            _pumpB_MixingPercentD = sd.MixingPercentD;
                        }
                        else
                        {
                            _pumpB_ValvePosition = sd.ValvePosition;
                        }
                    }
                }
                // Pump C reads entry 2, so a TGE status needs three entries.
                if (_componentType == EnumComponentID.TGE)
                {
                    ModuleStatusData sd = data.ModuleStatusDataList[2];
                    _pumpC_SolventA_RemainingPercent = sd.SolventA_Capacity == 0 ? 0 : sd.SolventA_Remaining * 100 / sd.SolventA_Capacity;
                    if (_pumpC_ValveInstalled && _pumpC_Blending)
                    {
                        _pumpC_SolventB_RemainingPercent = sd.SolventB_Capacity == 0 ? 0 : sd.SolventB_Remaining * 100 / sd.SolventB_Capacity;
                        _pumpC_SolventC_RemainingPercent = sd.SolventC_Capacity == 0 ? 0 : sd.SolventC_Remaining * 100 / sd.SolventC_Capacity;
                        _pumpC_SolventD_RemainingPercent = sd.SolventD_Capacity == 0 ? 0 : sd.SolventD_Remaining * 100 / sd.SolventD_Capacity;
                    }
                    if (_pumpC_ValveInstalled)
                    {
                        if (_pumpC_Blending)
                        {
                            _pumpC_MixingPercentB = sd.MixingPercentB;
                            _pumpC_MixingPercentC = sd.MixingPercentC;
                            _pumpC_MixingPercentD = sd.MixingPercentD;
                        }
                        else
                        {
                            _pumpC_ValvePosition = sd.ValvePosition;
                        }
                    }
                }
                #endregion

                // A single all-properties notification covers every field set above, including
                // ValueAvailable and CanDirectControl.
                NotifyPropertyChanged(null);
            }
            else
            {
                // Every later online status is compared against the stored snapshot.
                UpdateStatusData(data);
            }
        }

        #region Offline処理

        /// <summary>
        /// StatusDataを初期化
        /// </summary>
        private void OfflineStatusData()
        {
            // Acts only once per outage. With no snapshot stored, nothing is reset or raised, so
            // repeated offline statuses stay quiet.
            if (_statusData != null)
            {
                // Clearing the snapshot makes the next online status take the full fill path
                // again.
                _statusData = null;
                _valueAvailable = false;
                _keyLock = false;
                _flow = string.Empty;
                _pressure = string.Empty;
                _maximumPressureLimit = string.Empty;
                _minimumPressureLimit = string.Empty;
                _pressureUnit = 0;
                _percentB = 0;
                _percentC = 0;
                _percentD = 0;
                _pumpA_SolventA_RemainingPercent = 0;
                _pumpA_SolventB_RemainingPercent = 0;
                _pumpA_SolventC_RemainingPercent = 0;
                _pumpA_SolventD_RemainingPercent = 0;
                _pumpB_SolventA_RemainingPercent = 0;
                _pumpB_SolventB_RemainingPercent = 0;
                _pumpB_SolventC_RemainingPercent = 0;
                _pumpB_SolventD_RemainingPercent = 0;
                _pumpC_SolventA_RemainingPercent = 0;
                _pumpC_SolventB_RemainingPercent = 0;
                _pumpC_SolventC_RemainingPercent = 0;
                _pumpC_SolventD_RemainingPercent = 0;
                // Restores the same -1 starting valve position that the field initializers use.
                _pumpA_ValvePosition = -1;
                _pumpB_ValvePosition = -1;
                _pumpC_ValvePosition = -1;
                _pumpA_MixingPercentB = 0;
                _pumpA_MixingPercentC = 0;
                _pumpA_MixingPercentD = 0;
                _pumpB_MixingPercentB = 0;
                _pumpB_MixingPercentC = 0;
                _pumpB_MixingPercentD = 0;
                _pumpC_MixingPercentB = 0;
                _pumpC_MixingPercentC = 0;
                _pumpC_MixingPercentD = 0;
                _pumpOn = false;

                // Config-derived fields, _pressureFormat and HasControl are not touched here. One
                // null-name notification refreshes all bindings.
                NotifyPropertyChanged(null);
            }
        }

        #endregion

        #region Online処理

        /// <summary>
        /// モジュールのデータを更新する
        /// </summary>
        /// <param name="data">モジュールの情報が入ったデータ</param>
        private void UpdateStatusData(StatusData data)
        {
            #region ステータス情報
            // Each check compares the new status with the previous raw snapshot rather than with
            // the formatted strings, and raises only what changed. A key lock change raises
            // CanDirectControl, not KeyLock.
            if (_statusData.KeyLock != data.KeyLock)
            {
                _keyLock = data.KeyLock;
                NotifyPropertyChanged("CanDirectControl");
            }
            // A unit change has to reformat pressure and both limits with the new format even when
            // their raw values did not move. For example, 12.0 shown as "12" becomes "12.0" after
            // switching to code 2.
            if (_statusData.PressureUnit != data.PressureUnit)
            {
                _pressureUnit = data.PressureUnit;
                _pressureFormat = (_pressureUnit == 2) ? "F1" : "F0";
                _pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                _maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                _minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);
                NotifyPropertyChanged("PressureUnit");
                NotifyPropertyChanged("PressureUnit2");
                NotifyPropertyChanged("Pressure");
                NotifyPropertyChanged("MaximumPressureLimit");
                NotifyPropertyChanged("MinimumPressureLimit");
            }
            if (_statusData.Flow != data.Flow)
            {
                _flow = FormatFlow(data.Flow);
                NotifyPropertyChanged("Flow");
            }
            // Runs after the unit check, so a raw change is formatted with the already updated
            // format. When both unit and pressure change, Pressure is raised twice.
            if (_statusData.ModuleStatusDataList[0].Pressure != data.ModuleStatusDataList[0].Pressure)
            {
                _pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                NotifyPropertyChanged("Pressure");
            }
            if (_statusData.MaximumPressureLimit != data.MaximumPressureLimit)
            {
                _maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                NotifyPropertyChanged("MaximumPressureLimit");
            }
            if (_statusData.MinimumPressureLimit != data.MinimumPressureLimit)
            {
                _minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);
                NotifyPropertyChanged("MinimumPressureLimit");
            }
            if (_statusData.ModuleStatusDataList[0].PumpOn != data.ModuleStatusDataList[0].PumpOn)
            {
                _pumpOn = data.ModuleStatusDataList[0].PumpOn;
                NotifyPropertyChanged("PumpOn");
            }
            #endregion

            #region グラデステ情報
            // Uses the same type gates as the first fill, so unused gradient percentages are never
            // compared or raised.
            if (_componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE
                || _componentType == EnumComponentID.LPGE)
            {
                if (_statusData.PercentB != data.PercentB)
                {
                    _percentB = data.PercentB;
                    NotifyPropertyChanged("PercentB");
                }
            }
            if (_componentType == EnumComponentID.TGE || _componentType == EnumComponentID.LPGE)
            {
                if (_statusData.PercentC != data.PercentC)
                {
                    _percentC = data.PercentC;
                    NotifyPropertyChanged("PercentC");
                }
            }
            if (_componentType == EnumComponentID.LPGE)
            {
                if (_statusData.PercentD != data.PercentD)
                {
                    _percentD = data.PercentD;
                    NotifyPropertyChanged("PercentD");
                }
            }
            #endregion

            // Module-level values are compared next. This must run before the snapshot is
            // replaced, because it reads _statusData as the old values; storing the new data
            // earlier would make every comparison see no change.
            UpdateStatusData_Module(data);

            #region ユニット制御権取得
            // The control right is recomputed on every comparison update with UpdateControlRight.
            // The setter raises CanDirectControl only when the result differs.
            HasControl = UpdateControlRight();
            #endregion

            // Stored last, so that from here on this status is the old side of the next
            // comparison.
            _statusData = data;
        }

        private void UpdateStatusData_Module(StatusData data)
        {
            ModuleStatusData oldSD, newSD;

            #region ID3充填情報
            // Solvent levels are compared with the stored percentages rather than with the old
            // module data. A raw change that keeps the same whole percent therefore raises
            // nothing: 149 or 148 remaining out of 200 both give 74.
            if (_componentType == EnumComponentID.LPGE)
            {
                oldSD = _statusData.ModuleStatusDataList[0];
                newSD = data.ModuleStatusDataList[0];
                int value = newSD.SolventA_Capacity == 0 ? 0 : newSD.SolventA_Remaining * 100 / newSD.SolventA_Capacity;
                if (_pumpA_SolventA_RemainingPercent != value)
                {
                    _pumpA_SolventA_RemainingPercent = value;
                    NotifyPropertyChanged("PumpA_SolventA_RemainingPercent");
                }
                value = newSD.SolventB_Capacity == 0 ? 0 : newSD.SolventB_Remaining * 100 / newSD.SolventB_Capacity;
                if (_pumpA_SolventB_RemainingPercent != value)
                {
                    _pumpA_SolventB_RemainingPercent = value;
                    NotifyPropertyChanged("PumpA_SolventB_RemainingPercent");
                }
                value = newSD.SolventC_Capacity == 0 ? 0 : newSD.SolventC_Remaining * 100 / newSD.SolventC_Capacity;
                if (_pumpA_SolventC_RemainingPercent != value)
                {
                    _pumpA_SolventC_RemainingPercent = value;
                    NotifyPropertyChanged("PumpA_SolventC_RemainingPercent");
                }
                value = newSD.SolventD_Capacity == 0 ? 0 : newSD.SolventD_Remaining * 100 / newSD.SolventD_Capacity;
                if (_pumpA_SolventD_RemainingPercent != value)
                {
                    _pumpA_SolventD_RemainingPercent = value;
                    NotifyPropertyChanged("PumpA_SolventD_RemainingPercent");
                }
            }
            #endregion

            #region IO3情報
            // For ISO, BGE and TGE the valve rules of the first fill apply. Mixing percentages and
            // valve position are compared against the old module entry, while solvent levels are
            // compared against the stored percentages.
            if (_componentType == EnumComponentID.ISO ||
                _componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE)
            {
                oldSD = _statusData.ModuleStatusDataList[0];
                newSD = data.ModuleStatusDataList[0];
                int value = newSD.SolventA_Capacity == 0 ? 0 : newSD.SolventA_Remaining * 100 / newSD.SolventA_Capacity;
                if (_pumpA_SolventA_RemainingPercent != value)
                {
                    _pumpA_SolventA_RemainingPercent = value;
                    NotifyPropertyChanged("PumpA_SolventA_RemainingPercent");
                }
                // Solvents B to D are skipped entirely when the pump has no valve or blending is
                // off, so their values stay as the first fill left them.
                if (_pumpA_ValveInstalled && _pumpA_Blending)
                {
                    value = newSD.SolventB_Capacity == 0 ? 0 : newSD.SolventB_Remaining * 100 / newSD.SolventB_Capacity;
                    if (_pumpA_SolventB_RemainingPercent != value)
                    {
                        _pumpA_SolventB_RemainingPercent = value;
                        NotifyPropertyChanged("PumpA_SolventB_RemainingPercent");
                    }
                    value = newSD.SolventC_Capacity == 0 ? 0 : newSD.SolventC_Remaining * 100 / newSD.SolventC_Capacity;
                    if (_pumpA_SolventC_RemainingPercent != value)
                    {
                        _pumpA_SolventC_RemainingPercent = value;
                        NotifyPropertyChanged("PumpA_SolventC_RemainingPercent");
                    }
                    value = newSD.SolventD_Capacity == 0 ? 0 : newSD.SolventD_Remaining * 100 / newSD.SolventD_Capacity;
                    if (_pumpA_SolventD_RemainingPercent != value)
                    {
                        _pumpA_SolventD_RemainingPercent = value;
                        NotifyPropertyChanged("PumpA_SolventD_RemainingPercent");
                    }
                }
                if (_pumpA_ValveInstalled)
                {
                    if (_pumpA_Blending)
                    {
                        if (oldSD.MixingPercentB != newSD.MixingPercentB)
                        {
                            _pumpA_MixingPercentB = newSD.MixingPercentB;
                            NotifyPropertyChanged("PumpA_MixingPercentB");
                        }
                        if (oldSD.MixingPercentC != newSD.MixingPercentC)
                        {
                            _pumpA_MixingPercentC = newSD.MixingPercentC;
                            NotifyPropertyChanged("PumpA_MixingPercentC");
                        }
                        if (oldSD.MixingPercentD != newSD.MixingPercentD)
                        {
                            _pumpA_MixingPercentD = newSD.MixingPercentD;
                            NotifyPropertyChanged("PumpA_MixingPercentD");
                        }
                    }
                    else
                    {
                        if (oldSD.ValvePosition != newSD.ValvePosition)
                        {
                            _pumpA_ValvePosition = newSD.ValvePosition;
                            NotifyPropertyChanged("PumpA_ValvePosition");
                        }
                    }
                }
            }
            // Pump B compares entry 1 of both the old and the new status, so both snapshots need
            // at least two module entries.
            if (_componentType == EnumComponentID.BGE || _componentType == EnumComponentID.TGE)
            {
                oldSD = _statusData.ModuleStatusDataList[1];
                newSD = data.ModuleStatusDataList[1];
                int value = newSD.SolventA_Capacity == 0 ? 0 : newSD.SolventA_Remaining * 100 / newSD.SolventA_Capacity;
                if (_pumpB_SolventA_RemainingPercent != value)
                {
                    _pumpB_SolventA_RemainingPercent = value;
                    NotifyPropertyChanged("PumpB_SolventA_RemainingPercent");
                }
                if (_pumpB_ValveInstalled && _pumpB_Blending)
                {
                    value = newSD.SolventB_Capacity == 0 ? 0 : newSD.SolventB_Remaining * 100 / newSD.SolventB_Capacity;
                    if (_pumpB_SolventB_RemainingPercent != value)
                    {
                        _pumpB_SolventB_RemainingPercent = value;
                        NotifyPropertyChanged("PumpB_SolventB_RemainingPercent");
                    }
                    value = newSD.SolventC_Capacity == 0 ? 0 : newSD.SolventC_Remaining * 100 / newSD.SolventC_Capacity;
                    if (_pumpB_SolventC_RemainingPercent != value)
                    {
                        _pumpB_SolventC_RemainingPercent = value;
                        NotifyPropertyChanged("PumpB_SolventC_RemainingPercent");
                    }
                    value = newSD.SolventD_Capacity == 0 ? 0 : newSD.SolventD_Remaining * 100 / newSD.SolventD_Capacity;
                    if (_pumpB_SolventD_RemainingPercent != value)
                    {
                        _pumpB_SolventD_RemainingPercent = value;
                        NotifyPropertyChanged("PumpB_SolventD_RemainingPercent");
                    }
                }
                if (_pumpB_ValveInstalled)
                {
                    if (_pumpB_Blending)
                    {
                        if (oldSD.MixingPercentB != newSD.MixingPercentB)
                        {
                            _pumpB_MixingPercentB = newSD.MixingPercentB;
                            NotifyPropertyChanged("PumpB_MixingPercentB");
                        }
                        if (oldSD.MixingPercentC != newSD.MixingPercentC)
                        {
                            _pumpB_MixingPercentC = newSD.MixingPercentC;
                            NotifyPropertyChanged("PumpB_MixingPercentC");
                        }
                        if (oldSD.MixingPercentD != newSD.MixingPercentD)
                        {
                            _pumpB_MixingPercentD = newSD.MixingPercentD;
                            NotifyPropertyChanged("PumpB_MixingPercentD");
                        }
                    }
                    else
                    {
                        if (oldSD.ValvePosition != newSD.ValvePosition)
                        {
                            _pumpB_ValvePosition = newSD.ValvePosition;
                            NotifyPropertyChanged("PumpB_ValvePosition");
                        }
                    }
                }
            }
            // Pump C compares entry 2 of both snapshots.
            if (_componentType == EnumComponentID.TGE)
            {
                oldSD = _statusData.ModuleStatusDataList[2];
                newSD = data.ModuleStatusDataList[2];
                int value = newSD.SolventA_Capacity == 0 ? 0 : newSD.SolventA_Remaining * 100 / newSD.SolventA_Capacity;
                if (_pumpC_SolventA_RemainingPercent != value)
                {
                    _pumpC_SolventA_RemainingPercent = value;
                    NotifyPropertyChanged("PumpC_SolventA_RemainingPercent");
                }
                if (_pumpC_ValveInstalled && _pumpC_Blending)
                {
                    value = newSD.SolventB_Capacity == 0 ? 0 : newSD.SolventB_Remaining * 100 / newSD.SolventB_Capacity;
                    if (_pumpC_SolventB_RemainingPercent != value)
                    {
                        _pumpC_SolventB_RemainingPercent = value;
                        NotifyPropertyChanged("PumpC_SolventB_RemainingPercent");
                    }
                    value = newSD.SolventC_Capacity == 0 ? 0 : newSD.SolventC_Remaining * 100 / newSD.SolventC_Capacity;
                    if (_pumpC_SolventC_RemainingPercent != value)
                    {
                        _pumpC_SolventC_RemainingPercent = value;
                        NotifyPropertyChanged("PumpC_SolventC_RemainingPercent");
                    }
                    value = newSD.SolventD_Capacity == 0 ? 0 : newSD.SolventD_Remaining * 100 / newSD.SolventD_Capacity;
                    if (_pumpC_SolventD_RemainingPercent != value)
                    {
                        _pumpC_SolventD_RemainingPercent = value;
                        NotifyPropertyChanged("PumpC_SolventD_RemainingPercent");
                    }
                }
                if (_pumpC_ValveInstalled)
                {
                    if (_pumpC_Blending)
                    {
                        if (oldSD.MixingPercentB != newSD.MixingPercentB)
                        {
                            _pumpC_MixingPercentB = newSD.MixingPercentB;
                            NotifyPropertyChanged("PumpC_MixingPercentB");
                        }
                        if (oldSD.MixingPercentC != newSD.MixingPercentC)
                        {
                            _pumpC_MixingPercentC = newSD.MixingPercentC;
                            NotifyPropertyChanged("PumpC_MixingPercentC");
                        }
                        if (oldSD.MixingPercentD != newSD.MixingPercentD)
                        {
                            _pumpC_MixingPercentD = newSD.MixingPercentD;
                            NotifyPropertyChanged("PumpC_MixingPercentD");
                        }
                    }
                    else
                    {
                        if (oldSD.ValvePosition != newSD.ValvePosition)
                        {
                            _pumpC_ValvePosition = newSD.ValvePosition;
                            NotifyPropertyChanged("PumpC_ValvePosition");
                        }
                    }
                }
            }
            #endregion
        }

        #endregion

        #region Type

        /// <summary>
        /// Raises PropertyChanged with the given name, or does nothing when no handler is attached.
        /// A null name means all properties.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 送液流量の文字列表記に変換
        /// </summary>
        private string FormatFlow(double value)
        {
            // Starts at four decimals. The first case group keeps four, the second uses three, and
            // any other model falls back to four. For example, 0.25 becomes "0.2500" with four
            // decimals and "0.250" with three.
            string format = "F4";
            switch (_model)
            {
                case EnumPumpType.LC20AD:
                case EnumPumpType.LC30AD:
                    format = "F4";
                    break;
                case EnumPumpType.LC20AT:
                    format = "F3";
                    break;
            }
            return value.ToString(format);
        }

        /// <summary>
        /// ユニット制御権変更時の反映処理
        /// </summary>
        private void OnHasControlChanged()
        {
            // Only CanDirectControl is raised; HasControl itself gets no notification.
            NotifyPropertyChanged("CanDirectControl");
        }

        #endregion

        #region Resources

        #region TabLabel 取得

        internal string GetTabLabel(EnumTileState tileState, bool isMulti)
        {
            // The system pump mode can override the caller's isMulti. BGEx2 always shows the multi
            // form, and BGE as both system and operation mode always shows the single form.
            if (_configData.SystemPumpMode == PumpMode.BGEx2)
            {
                isMulti = true;
            }
            else if ((_configData.SystemPumpMode == PumpMode.BGE) && (_configData.OperationMode == PumpMode.BGE))
            {
                isMulti = false;
            }
            string tabLabel = GetSimpleTabLabel(isMulti);
            // Normal uses the normal text; Minimize, NonVisible and Detail use the detail text;
            // Simple and any other state use the simple text.
            switch (tileState)
            {
                case EnumTileState.Normal:
                    tabLabel = GetNormalTabLabel(isMulti);
                    break;
                case EnumTileState.Minimize:
                case EnumTileState.NonVisible:
                case EnumTileState.Detail:
                    tabLabel = GetDetailTabLabel(isMulti);
                    break;
                case EnumTileState.Simple:
                default:
                    tabLabel = GetSimpleTabLabel(isMulti);
                    break;
            }
            return tabLabel;
        }

        private string GetDetailTabLabel(bool isMulti)
        {
            string strPump = "";
            // The operation mode picks the text, while GetPumpNumber, driven by the system mode,
            // picks the number.
            int pumpNumber = GetPumpNumber();
            // デフォルト文言はIO3
            string format = Properties.Resources.StatusUI_ModuleFormat;
            // The single form "{0}" drops the number, since string.Format ignores extra arguments.
            if (!isMulti)
            {
                format = "{0}";
            }
            switch (_configData.OperationMode)
            {
                case PumpMode.ISO:
                    strPump = Properties.Resources.StatusUI_ISO_Detail;
                    break;
                case PumpMode.BGE:
                    strPump = Properties.Resources.StatusUI_BGE_Detail;
                    break;
                case PumpMode.BGEx2:
                    strPump = Properties.Resources.StatusUI_BGE_Detail;
                    break;
                // TGE always drops the number, even when isMulti is true.
                case PumpMode.TGE:
                    strPump = Properties.Resources.StatusUI_TGE_Detail;
                    format = "{0}";
                    break;
                case PumpMode.LPGE:
                    // Inside this case the operation mode test always holds. The choice therefore
                    // rests on whether the first module's model and valve type match the pair
                    // named in the condition: QGE text if they do, LPGE text otherwise.
                    if ((_configData.OperationMode == PumpMode.LPGE)
                        && (_configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD)
                        && (_configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.FCV15AL))
                    {
                        strPump = Properties.Resources.StatusUI_QGE_Detail;
                    }
                    else
                    {
                        strPump = Properties.Resources.StatusUI_LPGE_Detail;
                    }
                    format = "{0}";
                    break;
            }
            // For example, multi BGE with pump number 2 fills the resource format with the BGE
            // text and 2.
            string label = string.Format(format, strPump, pumpNumber);
            return label;
        }

        private int GetPumpNumber()
        {

            // Stays 0 for a system mode not listed. Only module 0's port is used.
            int pumpNumber = 0;

            // Each mode has its own port-to-number table, so the same port can give different
            // numbers under different modes.
            switch (_configData.SystemPumpMode)
            {
                case PumpMode.ISO:
                    pumpNumber = GetIsoPumpNumber(_configData.ModuleConfigDataList[0].ModulePort);
                    break;
                case PumpMode.BGE:
                    pumpNumber = GetBgePumpNumber(_configData.ModuleConfigDataList[0].ModulePort);
                    break;
                case PumpMode.TGE:
                    pumpNumber = GetTgePumpNumber(_configData.ModuleConfigDataList[0].ModulePort);
                    break;
                case PumpMode.LPGE:
                    pumpNumber = GetLpgePumpNumber(_configData.ModuleConfigDataList[0].ModulePort);
                    break;
                case PumpMode.BGEx2:
                    pumpNumber = GetBgex2PumpNumber(_configData.ModuleConfigDataList[0].ModulePort);
                    break;
            }

            return pumpNumber;
        }

        /// <summary>
        /// Follows the same rules as the detail label but uses the normal resource texts.
        /// </summary>
        private string GetNormalTabLabel(bool isMulti)
        {
            string strPump = "";
            int pumpNumber = GetPumpNumber();
            // デフォルト文言はIO3
            string format = Properties.Resources.StatusUI_ModuleFormat;
            if (!isMulti)
            {
                format = "{0}";
            }
            switch (_configData.OperationMode)
            {
                case PumpMode.ISO:
                    strPump = Properties.Resources.StatusUI_ISO_Normal;
                    break;
                case PumpMode.BGE:
                    strPump = Properties.Resources.StatusUI_BGE_Normal;
                    break;
                case PumpMode.BGEx2:
                    strPump = Properties.Resources.StatusUI_BGE_Normal;
                    break;
                case PumpMode.TGE:
                    strPump = Properties.Resources.StatusUI_TGE_Normal;
                    format = "{0}";
                    break;
                case PumpMode.LPGE:
                    if ((_configData.OperationMode == PumpMode.LPGE)
                        && (_configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD)
                        && (_configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.FCV15AL))
                    {
                        strPump = Properties.Resources.StatusUI_QGE_Normal;
                    }
                    else
                    {
                        strPump = Properties.Resources.StatusUI_LPGE_Normal;
                    }
                    format = "{0}";
                    break;
            }
            string label = string.Format(format, strPump, pumpNumber);
            return label;
        }

        private string GetSimpleTabLabel(bool isMulti)
        {
            string strPump = "";
            int pumpNumber = GetPumpNumber();
            // デフォルト文言はIO3
            string format = "{0} {1}";
            if (!isMulti)
            {
                format = "{0}";
            }
            switch (_configData.OperationMode)
            {
                case PumpMode.ISO:
                    strPump = Properties.Resources.StatusUI_ISO_Simple;
                    break;
                case PumpMode.BGE:
                    strPump = Properties.Resources.StatusUI_BGE_Simple;
                    break;
                case PumpMode.BGEx2:
                    strPump = Properties.Resources.StatusUI_BGE_Simple;
                    break;
                case PumpMode.TGE:
                    strPump = Properties.Resources.StatusUI_TGE_Simple;
                    format = "{0}";
                    break;
                case PumpMode.LPGE:
                    if ((_configData.OperationMode == PumpMode.LPGE)
                        && (_configData.ModuleConfigDataList[0].Model == EnumPumpType.LC30AD)
                        && (_configData.ModuleConfigDataList[0].Valve_Model == EnumSolenoidValveType.FCV15AL))
                    {
                        strPump = Properties.Resources.StatusUI_QGE_Simple;
                    }
                    else
                    {
                        strPump = Properties.Resources.StatusUI_LPGE_Simple;
                    }
                    format = "{0}";
                    break;
            }
            string label = string.Format(format, strPump, pumpNumber);
            return label;
        }

        #endregion

        #region タブ名、表示番号用_番号取得

        /// <summary>
        /// 表示番号用ポート取得処理
        /// </summary>
        private static int GetIsoPumpNumber(EnumModulePort port)
        {
            // Numbers by the port's underlying value, so a port whose value is 2 becomes 3.
            return (int)port + 1;
        }

        /// <summary>
        /// 表示番号用ポート取得処理
        /// </summary>
        private static int GetBgePumpNumber(EnumModulePort port)
        {
            #region BGEについて

            //D(1):B(1):B(2):D(2)

            #endregion
            switch (port)
            {
                #region BGEパターン

                // A, B and C give 1, D gives 2, and any other port gives 0.
                case EnumModulePort.A:
                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 1;

                case EnumModulePort.D:
                    return 2;

                #endregion

                default:
                    return 0;
            }
        }

        /// <summary>
        /// 表示番号用ポート取得処理
        /// </summary>
        private static int GetBgex2PumpNumber(EnumModulePort port)
        {
            # region BGEx2について

            //B(1):B(1):B(2):B(2)

            #endregion

            switch (port)
            {
                #region BGE(SE)パターン

                // A and B give 1, C and D give 2, and any other port gives 0.
                case EnumModulePort.A:
                case EnumModulePort.B:
                    return 1;


                case EnumModulePort.C:
                case EnumModulePort.D:
                    return 2;

                #endregion

                default:
                    return 0;
            }
        }

        /// <summary>
        /// 表示番号用ポート取得処理
        /// </summary>
        private static int GetTgePumpNumber(EnumModulePort port)
        {
            #region TGEについて
            //D(1):D(1):D(1):B(1)
            #endregion

            switch (port)
            {
                #region TGEパターン
                // Every known port gives 1, so TGE never shows a higher number.
                case EnumModulePort.A:
                case EnumModulePort.B:
                case EnumModulePort.C:
                    return 1;

                case EnumModulePort.D:
                    return 1;

                #endregion

                default:
                    return 0;
            }
        }

        /// <summary>
        /// 表示番号用ポート取得処理
        /// </summary>
        private static int GetLpgePumpNumber(EnumModulePort port)
        {
            #region LPGEについて
            //D(1):D(1):D(2):D(3)
            #endregion

            switch (port)
            {
                #region LPGEパターン
                // A and B give 1, C gives 2, D gives 3, and any other port gives 0.
                case EnumModulePort.A:
                    return 1;
                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 2;

                case EnumModulePort.D:
                    return 3;

                #endregion
                default:
                    return 0;
            }
        }

        #endregion

        /// <summary>
        /// Limits come from MethodData.GetPressureLimit for the config's unit type. The out values
        /// are boxed, so their runtime type, int or double, is what the caller receives.
        /// </summary>
        internal void GetPressureDescription(out object min, out object max, out object minLower, out double step)
        {
            double dMin = 0, dMax = 0, dMinLower = 0;
            MethodData.GetPressureLimit(_configData, _configData.PressureUnitType, out dMin, out dMax, out dMinLower);
            switch (_configData.PressureUnitType)
            {
                // Whole-number units: limits are truncated to int rather than rounded, and the
                // step is 1. For example, a maximum of 49.9 becomes 49.
                case EnumPressureUnitType.Unit_MPa:
                case EnumPressureUnitType.Unit_bar:
                case EnumPressureUnitType.Unit_psi:
                    min = (int)dMin;
                    max = (int)dMax;
                    minLower = (int)dMinLower;
                    step = 1;
                    break;
                // kgf and any unit not listed keep double limits with a step of 0.1.
                case EnumPressureUnitType.Unit_kgf:
                    min = (double)dMin;
                    max = (double)dMax;
                    minLower = (double)dMinLower;
                    step = 0.1;
                    break;
                default:
                    min = (double)dMin;
                    max = (double)dMax;
                    minLower = (double)dMinLower;
                    step = 0.1;
                    break;
            }
        }

        internal void GetResourceDescription(string id, out double min, out double max, out double step)
        {
            int decimalLimit = 0;
            // The step is 10 raised to minus the decimal limit: 0 decimals gives 1, and 2 decimals
            // gives 0.01.
            MethodData.GetLimit(id, _configData, out min, out max, out decimalLimit);
            step = Math.Pow(10, -1 * decimalLimit);
        }

        #endregion
    }
}
