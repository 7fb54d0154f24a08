/*
 * Keeps the display state of a pump tile and raises change notifications for a bound view.
 * SetConfigData should run first. It records the component type and model, and for up to three
 * pumps whether a valve is installed and whether blending is on. These values decide which fields
 * later status updates fill. SetStatusData routes each snapshot: offline data clears the tile, the
 * first online snapshot fills every field and asks for a full refresh, and later snapshots are
 * compared with the stored previous one so only changed properties are announced. The tab-label
 * and limit helpers read the same stored configuration.
 */
using System;
using System.ComponentModel;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// Derives from TileDataBase, whose UpdateControlRight supplies the control-right flag after
    /// each later status update. Every public property is read-only except HasControl, so state
    /// changes only through the Set methods and the notifications they raise.
    /// </summary>
    internal class TileData : TileDataBase, INotifyPropertyChanged
    {
        #region [変数宣言]

        //Configで変更があるか判断する
        private bool _pumpA_ValveInstalled = false;

        /// <summary>
        /// SetConfigData sets pump B's flags only for BGE and TGE, and pump C's only for TGE. For
        /// other types they keep their defaults, so status handling skips that pump's solvents B to
        /// D and its valve data.
        /// </summary>
        private bool _pumpB_ValveInstalled = false;
        private bool _pumpC_ValveInstalled = false;

        /// <summary>
        /// Valve models per pump, copied from the module config entries. A pump the component type
        /// does not configure keeps the enum's default value.
        /// </summary>
        private EnumSolenoidValveModel _pumpA_ValveType;
        private EnumSolenoidValveModel _pumpB_ValveType;
        private EnumSolenoidValveModel _pumpC_ValveType;
        /// <summary>
        /// Together with the valve flags, these pick between three mixing percentages and a single
        /// valve position for each pump. They also decide whether solvents B to D are tracked for
        /// that pump.
        /// </summary>
        private bool _pumpA_Blending = false;
        private bool _pumpB_Blending = false;
        private bool _pumpC_Blending = false;

        //StatusUIで変更があるか判断する

        private bool _hasControl = false;

        /// <summary>
        /// Set true only when an online snapshot is first taken in and false again when the tile
        /// goes offline; it is one of the three inputs of CanDirectControl.
        /// </summary>
        private bool _valueAvailable = false;
        private bool _keyLock = false;
        /// <summary>
        /// Integer unit code taken from the configuration. The first online snapshot compares it
        /// with EnumPressureUnit.Unit_MPa to choose one decimal place, and PressureUnit turns it
        /// into text.
        /// </summary>
        private int _pressureUnit = 0;

        /// <summary>
        /// Gradient percentages: B is filled for BGE, TGE, LPGE and BINPUMP, C for TGE and LPGE,
        /// and D only for LPGE. For any other type they stay 0.0.
        /// </summary>
        private double _percentB = 0.0;
        private double _percentC = 0.0;
        private double _percentD = 0.0;

        /// <summary>
        /// Remaining solvent as whole percentages, computed as Remaining * 100 / Capacity in
        /// integer arithmetic, or 0 when the capacity is 0. For example, 333 of 1000 gives 33
        /// because the fraction is dropped.
        /// </summary>
        private int _pumpA_SolventA_RemainingPercent = 0;
        private int _pumpA_SolventB_RemainingPercent = 0;
        private int _pumpA_SolventC_RemainingPercent = 0;
        private int _pumpA_SolventD_RemainingPercent = 0;

        private int _pumpB_SolventA_RemainingPercent = 0;
        private int _pumpB_SolventB_RemainingPercent = 0;
        private int _pumpB_SolventC_RemainingPercent = 0;
        private int _pumpB_SolventD_RemainingPercent = 0;

        private int _pumpC_SolventA_RemainingPercent = 0;
        private int _pumpC_SolventB_RemainingPercent = 0;
        private int _pumpC_SolventC_RemainingPercent = 0;
        private int _pumpC_SolventD_RemainingPercent = 0;

        /// <summary>
        /// Mixing percentages per pump, filled only when that pump has a valve installed and
        /// blending on.
        /// </summary>
        private double _pumpA_MixingPercentB = 0.0;
        private double _pumpA_MixingPercentC = 0.0;
        private double _pumpA_MixingPercentD = 0.0;

        private double _pumpB_MixingPercentB = 0.0;
        private double _pumpB_MixingPercentC = 0.0;
        private double _pumpB_MixingPercentD = 0.0;

        private double _pumpC_MixingPercentB = 0.0;
        private double _pumpC_MixingPercentC = 0.0;
        private double _pumpC_MixingPercentD = 0.0;

        /// <summary>
        /// Mirrors the PumpOn flag of module 0 only.
        /// </summary>
        private bool _pumpOn = false;

        /// <summary>
        /// Null until SetConfigData runs. The tab-label methods and the two limit helpers
        /// dereference it, so they need the configuration set first.
        /// </summary>
        private ConfigData _configData = null;
        /// <summary>
        /// Last online snapshot. Null means no snapshot has arrived yet or the device went offline.
        /// While set, it is the old side of every comparison in UpdateStatusData and
        /// UpdateStatusData_Module.
        /// </summary>
        private StatusData _statusData = null;

        #endregion [変数宣言]

        #region "表示文字列準備用変数"

        private string _modelName = string.Empty;

        /// <summary>
        /// Selects the flow format in FormatFlow. It stays LC20AD until SetConfigData copies module
        /// 0's model, so flow text formatted before that uses four decimals.
        /// </summary>
        private EnumPumpType _model = EnumPumpType.LC20AD;

        /// <summary>
        /// These texts start empty and OfflineStatusData empties them again, so a bound view shows
        /// blanks while no data is held.
        /// </summary>
        private string _flow = string.Empty;
        private string _pressure = string.Empty;
        private string _maximumPressureLimit = string.Empty;
        private string _minimumPressureLimit = string.Empty;

        /// <summary>
        /// -1 means no valve position. It is both the start value and the value OfflineStatusData
        /// restores.
        /// </summary>
        private int _pumpA_ValvePosition = -1;
        private int _pumpB_ValvePosition = -1;
        private int _pumpC_ValvePosition = -1;

        #endregion "表示文字列準備用変数"


        /// <summary>
        /// Numeric format for all three pressure texts: F0 gives whole numbers and F1 one decimal
        /// place. For example, 12.34 becomes 12 or 12.3.
        /// </summary>
        private string _pressureFormat = "F0";
        /// <summary>
        /// Decides which modules and percentages are read. It defaults to ISO, which touches only
        /// module 0, until SetConfigData sets it.
        /// </summary>
        private EnumComponentID _componentType = EnumComponentID.ISO;

        #region [プロパティ]

        public string ModelName
        {
            get { return _modelName; }
        }

        /// <summary>
        /// Copied from module 0 by SetConfigData and read by FormatFlow to choose the flow
        /// decimals.
        /// </summary>
        public EnumPumpType Model
        {
            get { return _model; }
        }

        public bool PumpA_ValveInstalled
        {
            get { return _pumpA_ValveInstalled; }
        }

        public bool PumpB_ValveInstalled
        {
            get { return _pumpB_ValveInstalled; }
        }

        public bool PumpC_ValveInstalled
        {
            get { return _pumpC_ValveInstalled; }
        }

        public EnumSolenoidValveModel PumpA_ValveType
        {
            get { return _pumpA_ValveType; }
        }

        public EnumSolenoidValveModel PumpB_ValveType
        {
            get { return _pumpB_ValveType; }
        }

        public EnumSolenoidValveModel PumpC_ValveType
        {
            get { return _pumpC_ValveType; }
        }

        public bool PumpA_Blending
        {
            get { return _pumpA_Blending; }
        }

        public bool PumpB_Blending
        {
            get { return _pumpB_Blending; }
        }

        public bool PumpC_Blending
        {
            get { return _pumpC_Blending; }
        }

        /// <summary>
        /// The setter notifies only on an actual change, through OnHasControlChanged. That method
        /// announces CanDirectControl, not HasControl itself.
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
        /// True only between the first online snapshot and the next offline one; it changes only in
        /// paths that end with a full-refresh notification.
        /// </summary>
        public bool ValueAvailable
        {
            get { return _valueAvailable; }
        }

        public bool KeyLock
        {
            get { return _keyLock; }
        }

        /// <summary>
        /// True only when control is held, a value is available and the key lock is off. The
        /// non-short-circuit &amp; gives the same result as &amp;&amp; for bools. Any code that
        /// changes one of the three inputs must also raise a CanDirectControl notification, as the
        /// key-lock and HasControl paths do.
        /// </summary>
        public bool CanDirectControl
        {
            get { return (_hasControl & _valueAvailable & !_keyLock); }
        }

        public string Flow
        {
            get { return _flow; }
        }

        public string Pressure
        {
            get { return _pressure; }
        }

        public string MaximumPressureLimit
        {
            get { return _maximumPressureLimit; }
        }

        public string MinimumPressureLimit
        {
            get { return _minimumPressureLimit; }
        }

        /// <summary>
        /// Text comes from UnitConverter.GetPressureUnitText for the stored unit code.
        /// PressureUnit2 wraps the same text in parentheses, so "MPa" from the converter becomes
        /// "(MPa)".
        /// </summary>
        public string PressureUnit
        {
            get
            {
                return UnitConverter.GetPressureUnitText(_pressureUnit);
            }
        }

        public string PressureUnit2
        {
            get
            {
                return string.Format("({0})", PressureUnit);
            }
        }

        /// <summary>
        /// Holds the last value read for the types listed on the field. It is 0.0 for other types,
        /// and after going offline.
        /// </summary>
        public double PercentB
        {
            get { return _percentB; }
        }

        public double PercentC
        {
            get { return _percentC; }
        }

        public double PercentD
        {
            get { return _percentD; }
        }

        /// <summary>
        /// -1 when no position is known. It is set only for a pump with a valve installed and
        /// blending off.
        /// </summary>
        public int PumpA_ValvePosition
        {
            get { return _pumpA_ValvePosition; }
        }

        public int PumpB_ValvePosition
        {
            get { return _pumpB_ValvePosition; }
        }

        public int PumpC_ValvePosition
        {
            get { return _pumpC_ValvePosition; }
        }

        /// <summary>
        /// Meaningful only while the pump has a blending valve. Otherwise it stays at 0.0 from
        /// start or from the last offline reset.
        /// </summary>
        public double PumpA_MixingPercentB
        {
            get { return _pumpA_MixingPercentB; }
        }

        public double PumpA_MixingPercentC
        {
            get { return _pumpA_MixingPercentC; }
        }

        public double PumpA_MixingPercentD
        {
            get { return _pumpA_MixingPercentD; }
        }

        public double PumpB_MixingPercentB
        {
            get { return _pumpB_MixingPercentB; }
        }

        public double PumpB_MixingPercentC
        {
            get { return _pumpB_MixingPercentC; }
        }

        public double PumpB_MixingPercentD
        {
            get { return _pumpB_MixingPercentD; }
        }

        public double PumpC_MixingPercentB
        {
            get { return _pumpC_MixingPercentB; }
        }

        public double PumpC_MixingPercentC
        {
            get { return _pumpC_MixingPercentC; }
        }

        public double PumpC_MixingPercentD
        {
            get { return _pumpC_MixingPercentD; }
        }

        /// <summary>
        /// Percentages can pass 100 if a module reports more remaining than its capacity, since
        /// nothing clamps the quotient.
        /// </summary>
        public int PumpA_SolventA_RemainingPercent
        {
            get { return _pumpA_SolventA_RemainingPercent; }
        }

        public int PumpA_SolventB_RemainingPercent
        {
            get { return _pumpA_SolventB_RemainingPercent; }
        }

        public int PumpA_SolventC_RemainingPercent
        {
            get { return _pumpA_SolventC_RemainingPercent; }
        }

        public int PumpA_SolventD_RemainingPercent
        {
            get { return _pumpA_SolventD_RemainingPercent; }
        }

        public int PumpB_SolventA_RemainingPercent
        {
            get { return _pumpB_SolventA_RemainingPercent; }
        }

        public int PumpB_SolventB_RemainingPercent
        {
            get { return _pumpB_SolventB_RemainingPercent; }
        }

        public int PumpB_SolventC_RemainingPercent
        {
            get { return _pumpB_SolventC_RemainingPercent; }
        }

        public int PumpB_SolventD_RemainingPercent
        {
            get { return _pumpB_SolventD_RemainingPercent; }
        }

        public int PumpC_SolventA_RemainingPercent
        {
            get { return _pumpC_SolventA_RemainingPercent; }
        }

        public int PumpC_SolventB_RemainingPercent
        {
            get { return _pumpC_SolventB_RemainingPercent; }
        }

        public int PumpC_SolventC_RemainingPercent
        {
            get { return _pumpC_SolventC_RemainingPercent; }
        }

        public int PumpC_SolventD_RemainingPercent
        {
            get { return _pumpC_SolventD_RemainingPercent; }
        }

        public bool PumpOn
        {
            get { return _pumpOn; }
        }

        #endregion [プロパティ]
        #region INotifyPropertyChanged メンバ
        /// <summary>
        /// Raised only through NotifyPropertyChanged, either with a single property name or with
        /// null for a full refresh.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region [メソッド]

        /// <summary>
        /// Copies the component type and module 0's name, model and valve settings. Module 1 is
        /// read only for BGE and TGE, and module 2 only for TGE, so the configuration list must
        /// have that many entries for those types or indexing throws.
        /// </summary>
        public void SetConfigData(ConfigData data)
        {
            this._configData = data;

            // The type read here drives every branch in the status methods, so it must be set
            // before the first status snapshot.
            this._componentType = this._configData.Type;

            this._modelName = this._configData.ModuleConfigDataList[0].ModelShortName;
            this._model = this._configData.ModuleConfigDataList[0].Model;
            this._pumpA_ValveInstalled = this._configData.ModuleConfigDataList[0].ValveInstalled;
            this._pumpA_ValveType = this._configData.ModuleConfigDataList[0].Valve_Model;
            this._pumpA_Blending = this._configData.ModuleConfigDataList[0].Valve_MobilePhaseMixingEnabled;

            // BGE and TGE configure a second pump from module entry 1. All other types leave pump
            // B's fields at their current values.
            if (this._componentType == EnumComponentID.BGE || this._componentType == EnumComponentID.TGE)
            {
                this._pumpB_ValveInstalled = this._configData.ModuleConfigDataList[1].ValveInstalled;
                this._pumpB_ValveType = this._configData.ModuleConfigDataList[1].Valve_Model;
                this._pumpB_Blending = this._configData.ModuleConfigDataList[1].Valve_MobilePhaseMixingEnabled;
            }

            if (this._componentType == EnumComponentID.TGE)
            {
                this._pumpC_ValveInstalled = this._configData.ModuleConfigDataList[2].ValveInstalled;
                this._pumpC_ValveType = this._configData.ModuleConfigDataList[2].Valve_Model;
                this._pumpC_Blending = this._configData.ModuleConfigDataList[2].Valve_MobilePhaseMixingEnabled;
            }

            // A null property name in PropertyChangedEventArgs tells bindings that every property
            // may have changed.
            NotifyPropertyChanged(null);

            // The unit code is stored after that notification. The next first online snapshot
            // reads it to choose the pressure format, and PressureUnit reads it on the next
            // refresh.
            this._pressureUnit = _configData.PressureUnit;
        }

        /// <summary>
        /// Routes a snapshot three ways. Any connection state other than eOnline clears the tile.
        /// The first online snapshot after start, or after being offline, fills every field. Later
        /// snapshots go to UpdateStatusData for per-property notifications. The first-fill and
        /// update paths must read the same modules and percentages for each component type, or
        /// updates would compare against fields the first fill never set.
        /// </summary>
        public void SetStatusData(StatusData data)
        {
            if (data.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                // The method returns right after clearing, so offline data is never compared or
                // stored.
                OfflineStatusData();
                return;
            }

            // With no previous snapshot there is nothing to diff against, so every field is set
            // directly from data and one full refresh is raised at the end.
            if (_statusData == null)
            {
                // 初回
                this._statusData = data;

                this._valueAvailable = true;

                // No separate CanDirectControl notice is needed here because the null-name refresh
                // at the end covers it.
                this._keyLock = data.KeyLock;

                // Flow uses the model-based format, so a model set by SetConfigData beforehand
                // matters here.
                this._flow = FormatFlow(data.Flow);

                // The unit code checked here is the one stored by SetConfigData, not the
                // snapshot's own PressureUnit.
                if (this._pressureUnit == (int)EnumPressureUnit.Unit_MPa)
                {
                    //MPaの場合は小数点第一位まで表示する
                    this._pressureFormat = "F1";
                }

                // Pressure comes from module 0 only, while the two limits are snapshot-wide
                // values; all three share one format.
                this._pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                this._maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                this._minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);

                this._pumpOn = data.ModuleStatusDataList[0].PumpOn;

                // These three blocks must keep the same type lists as the %B, %C and %D blocks in
                // UpdateStatusData.
                if (this._componentType == EnumComponentID.BGE
                    || this._componentType == EnumComponentID.TGE
                    || this._componentType == EnumComponentID.LPGE
                    || this._componentType == EnumComponentID.BINPUMP
                    )
                {
                    this._percentB = data.PercentB;
                }

                if (this._componentType == EnumComponentID.TGE
                    || this._componentType == EnumComponentID.LPGE)
                {
                    this._percentC = data.PercentC;
                }

                if (this._componentType == EnumComponentID.LPGE)
                {
                    this._percentD = data.PercentD;
                }

                // LPGE reads all four solvent reservoirs from module 0 whatever the valve flags
                // are. The zero-capacity guard shows 0 instead of letting integer division throw
                // DivideByZeroException. For example, 450 remaining of 600 gives 450 * 100 / 600 =
                // 75.
                if (this._componentType == EnumComponentID.LPGE)
                {
                    this._pumpA_SolventA_RemainingPercent = (data.ModuleStatusDataList[0].SolventA_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[0].SolventA_Remaining * 100 / data.ModuleStatusDataList[0].SolventA_Capacity;
                    this._pumpA_SolventB_RemainingPercent = (data.ModuleStatusDataList[0].SolventB_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[0].SolventB_Remaining * 100 / data.ModuleStatusDataList[0].SolventB_Capacity;
                    this._pumpA_SolventC_RemainingPercent = (data.ModuleStatusDataList[0].SolventC_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[0].SolventC_Remaining * 100 / data.ModuleStatusDataList[0].SolventC_Capacity;
                    this._pumpA_SolventD_RemainingPercent = (data.ModuleStatusDataList[0].SolventD_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[0].SolventD_Remaining * 100 / data.ModuleStatusDataList[0].SolventD_Capacity;
                }

                // For these types, each pump always reports solvent A. Solvents B to D are read
                // only when that pump has a valve with blending on.
                if (this._componentType == EnumComponentID.ISO
                    || this._componentType == EnumComponentID.BGE
                    || this._componentType == EnumComponentID.TGE
                    || this._componentType == EnumComponentID.BINPUMP
                    )
                {
                    this._pumpA_SolventA_RemainingPercent = (data.ModuleStatusDataList[0].SolventA_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[0].SolventA_Remaining * 100 / data.ModuleStatusDataList[0].SolventA_Capacity;

                    if (this._pumpA_ValveInstalled && this._pumpA_Blending)
                    {
                        this._pumpA_SolventB_RemainingPercent = (data.ModuleStatusDataList[0].SolventB_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[0].SolventB_Remaining * 100 / data.ModuleStatusDataList[0].SolventB_Capacity;
                        this._pumpA_SolventC_RemainingPercent = (data.ModuleStatusDataList[0].SolventC_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[0].SolventC_Remaining * 100 / data.ModuleStatusDataList[0].SolventC_Capacity;
                        this._pumpA_SolventD_RemainingPercent = (data.ModuleStatusDataList[0].SolventD_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[0].SolventD_Remaining * 100 / data.ModuleStatusDataList[0].SolventD_Capacity;
                    }

                    // Blending and valve position are exclusive. With blending, the three mixing
                    // percentages are set and the position keeps its earlier value. Without
                    // blending, only the position is set.
                    if (this._pumpA_ValveInstalled)
                    {
                        if (this._pumpA_Blending)
                        {
                            this._pumpA_MixingPercentB = data.ModuleStatusDataList[0].MixingPercentB;
                            this._pumpA_MixingPercentC = data.ModuleStatusDataList[0].MixingPercentC;
                            this._pumpA_MixingPercentD = data.ModuleStatusDataList[0].MixingPercentD;
                        }
                        else
                        {
                            this._pumpA_ValvePosition = data.ModuleStatusDataList[0].ValvePosition;
                        }
                    }
                }

                // Pump B uses module 1. BINPUMP is listed, but SetConfigData does not set pump B's
                // valve flags for it, so as a rule only solvent A of module 1 is read.
                if (this._componentType == EnumComponentID.BGE
                    || this._componentType == EnumComponentID.TGE
                    || this._componentType == EnumComponentID.BINPUMP
                    )
                {
                    this._pumpB_SolventA_RemainingPercent = (data.ModuleStatusDataList[1].SolventA_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[1].SolventA_Remaining * 100 / data.ModuleStatusDataList[1].SolventA_Capacity;

                    if (this._pumpB_ValveInstalled && this._pumpB_Blending)
                    {
                        this._pumpB_SolventB_RemainingPercent = (data.ModuleStatusDataList[1].SolventB_Capacity == 0) ? 0
                                        : data.ModuleStatusDataList[1].SolventB_Remaining * 100 / data.ModuleStatusDataList[1].SolventB_Capacity;
                        this._pumpB_SolventC_RemainingPercent = (data.ModuleStatusDataList[1].SolventC_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[1].SolventC_Remaining * 100 / data.ModuleStatusDataList[1].SolventC_Capacity;
                        this._pumpB_SolventD_RemainingPercent = (data.ModuleStatusDataList[1].SolventD_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[1].SolventD_Remaining * 100 / data.ModuleStatusDataList[1].SolventD_Capacity;
                    }

                    if (this._pumpB_ValveInstalled)
                    {
                        if (this._pumpB_Blending)
                        {
                            this._pumpB_MixingPercentB = data.ModuleStatusDataList[1].MixingPercentB;
                            this._pumpB_MixingPercentC = data.ModuleStatusDataList[1].MixingPercentC;
                            this._pumpB_MixingPercentD = data.ModuleStatusDataList[1].MixingPercentD;
                        }
                        else
                        {
                            this._pumpB_ValvePosition = data.ModuleStatusDataList[1].ValvePosition;
                        }
                    }
                }

                // Pump C uses module 2 and is read only for TGE, the one type whose configuration
                // reads a third module entry.
                if (this._componentType == EnumComponentID.TGE)
                {
                    this._pumpC_SolventA_RemainingPercent = (data.ModuleStatusDataList[2].SolventA_Capacity == 0) ? 0
                        : data.ModuleStatusDataList[2].SolventA_Remaining * 100 / data.ModuleStatusDataList[2].SolventA_Capacity;

                    if (this._pumpC_ValveInstalled && this._pumpC_Blending)
                    {
                        this._pumpC_SolventB_RemainingPercent = (data.ModuleStatusDataList[2].SolventB_Capacity == 0) ? 0
                                        : data.ModuleStatusDataList[2].SolventB_Remaining * 100 / data.ModuleStatusDataList[2].SolventB_Capacity;
                        this._pumpC_SolventC_RemainingPercent = (data.ModuleStatusDataList[2].SolventC_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[2].SolventC_Remaining * 100 / data.ModuleStatusDataList[2].SolventC_Capacity;
                        this._pumpC_SolventD_RemainingPercent = (data.ModuleStatusDataList[2].SolventD_Capacity == 0) ? 0
                            : data.ModuleStatusDataList[2].SolventD_Remaining * 100 / data.ModuleStatusDataList[2].SolventD_Capacity;
                    }

                    if (this._pumpC_ValveInstalled)
                    {
                        if (this._pumpC_Blending)
                        {
                            this._pumpC_MixingPercentB = data.ModuleStatusDataList[2].MixingPercentB;
                            this._pumpC_MixingPercentC = data.ModuleStatusDataList[2].MixingPercentC;
                            this._pumpC_MixingPercentD = data.ModuleStatusDataList[2].MixingPercentD;
                        }
                        else
                        {
                            this._pumpC_ValvePosition = data.ModuleStatusDataList[2].ValvePosition;
                        }
                    }
                }

                // One full refresh replaces per-field notices, since any field may differ from its
                // default.
                NotifyPropertyChanged(null);
            }
            else
            {
                // Every later online snapshot is diffed against the stored one, including the
                // control-right check that the first fill skips.
                UpdateStatusData(data);
            }
        }

        /// <summary>
        /// Does nothing when no snapshot is held, so repeated offline snapshots raise no
        /// notifications. Otherwise it drops the snapshot and resets each status-derived field to
        /// its start value. The next online snapshot then takes the first-fill path. Configuration
        /// fields, _pressureFormat and HasControl are left unchanged.
        /// </summary>
        private void OfflineStatusData()
        {
            if (_statusData != null)
            {
                // Clearing the snapshot first makes the next online call in SetStatusData take the
                // first-fill branch.
                _statusData = null;

                _valueAvailable = false;

                _keyLock = false;

                _flow = string.Empty;
                _pressure = string.Empty;
                _maximumPressureLimit = string.Empty;
                _minimumPressureLimit = string.Empty;

                _percentB = 0.0;
                _percentC = 0.0;
                _percentD = 0.0;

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

                // Positions go back to -1, not 0, matching their start value.
                _pumpA_ValvePosition = -1;
                _pumpB_ValvePosition = -1;
                _pumpC_ValvePosition = -1;

                _pumpA_MixingPercentB = 0.0;
                _pumpA_MixingPercentC = 0.0;
                _pumpA_MixingPercentD = 0.0;

                _pumpB_MixingPercentB = 0.0;
                _pumpB_MixingPercentC = 0.0;
                _pumpB_MixingPercentD = 0.0;

                _pumpC_MixingPercentB = 0.0;
                _pumpC_MixingPercentC = 0.0;
                _pumpC_MixingPercentD = 0.0;

                _pumpOn = false;

                // A single full refresh covers every reset field, including CanDirectControl
                // through _valueAvailable.
                NotifyPropertyChanged(null);
            }
        }

        /// <summary>
        /// Compares each field of the new snapshot with the previous one in _statusData, and
        /// rewrites and announces only what differs. The previous snapshot must stay in place until
        /// UpdateStatusData_Module has run, because that method diffs against it too. It is
        /// replaced only as the last step.
        /// </summary>
        private void UpdateStatusData(StatusData data)
        {
            //タイル表示制御：キーロック
            if (this._statusData.KeyLock != data.KeyLock)
            {
                // Only CanDirectControl is announced. KeyLock gets no notification of its own, so
                // a binding on KeyLock refreshes only through full-refresh notifications.
                this._keyLock = data.KeyLock;
                NotifyPropertyChanged("CanDirectControl");
            }

            //タイル表示制御：単位
            if (this._statusData.PressureUnit != data.PressureUnit)
            {
                // A change in the snapshot's unit triggers reformatting, but the format comes from
                // the unit code stored by SetConfigData. All three pressure texts are rebuilt so
                // none keeps the old number of decimals.
                this._pressureFormat = (this._pressureUnit == (int)EnumPressureUnit.Unit_MPa) ? "F1" : "F0";

                this._pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                this._maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                this._minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);

                // PressureUnit and PressureUnit2 are announced as well, since both derive their
                // text from the stored unit code.
                NotifyPropertyChanged("PressureUnit");
                NotifyPropertyChanged("PressureUnit2");
                NotifyPropertyChanged("Pressure");
                NotifyPropertyChanged("MaximumPressureLimit");
                NotifyPropertyChanged("MinimumPressureLimit");
            }

            //タイル表示制御：流量
            if (this._statusData.Flow != data.Flow)
            {
                // Flow is compared as a raw double. A change below the shown precision still
                // rebuilds the text and announces Flow, even when the visible string stays the
                // same.
                this._flow = FormatFlow(data.Flow);
                NotifyPropertyChanged("Flow");
            }

            //タイル表示制御：圧力
            if (this._statusData.ModuleStatusDataList[0].Pressure != data.ModuleStatusDataList[0].Pressure)
            {
                // Like flow, pressure and the limits are compared as raw values. With F0, a move
                // from 12.3 to 12.4 still announces Pressure while the text stays 12.
                this._pressure = data.ModuleStatusDataList[0].Pressure.ToString(_pressureFormat);
                NotifyPropertyChanged("Pressure");
            }

            if (this._statusData.MaximumPressureLimit != data.MaximumPressureLimit)
            {
                this._maximumPressureLimit = data.MaximumPressureLimit.ToString(_pressureFormat);
                NotifyPropertyChanged("MaximumPressureLimit");
            }

            if (this._statusData.MinimumPressureLimit != data.MinimumPressureLimit)
            {
                this._minimumPressureLimit = data.MinimumPressureLimit.ToString(_pressureFormat);
                NotifyPropertyChanged("MinimumPressureLimit");
            }

            // Only module 0's pump state is tracked, as in the first fill.
            if (this._statusData.ModuleStatusDataList[0].PumpOn != data.ModuleStatusDataList[0].PumpOn)
            {
                this._pumpOn = data.ModuleStatusDataList[0].PumpOn;
                NotifyPropertyChanged("PumpOn");
            }

            //タイル表示制御：%B
            if (this._componentType == EnumComponentID.BGE
                || this._componentType == EnumComponentID.TGE
                || this._componentType == EnumComponentID.LPGE
                || this._componentType == EnumComponentID.BINPUMP
                )
            {
                // Percentages are compared only for the types whose first fill set them, so other
                // types keep 0.0.
                if (this._statusData.PercentB != data.PercentB)
                {
                    this._percentB = data.PercentB;
                    NotifyPropertyChanged("PercentB");
                }
            }

            //タイル表示制御：%C
            if (this._componentType == EnumComponentID.TGE
                || this._componentType == EnumComponentID.LPGE)
            {
                if (this._statusData.PercentC != data.PercentC)
                {
                    this._percentC = data.PercentC;
                    NotifyPropertyChanged("PercentC");
                }
            }

            //タイル表示制御：%D
            if (this._componentType == EnumComponentID.LPGE)
            {
                if (this._statusData.PercentD != data.PercentD)
                {
                    this._percentD = data.PercentD;
                    NotifyPropertyChanged("PercentD");
                }
            }

            // Module comparisons run before the snapshot is replaced, because they read the
            // previous module entries from _statusData.
            UpdateStatusData_Module(data);

            // Control right is refreshed on each later online snapshot but not on the first fill.
            // The setter announces CanDirectControl only when the value flips.
            this.HasControl = base.UpdateControlRight();

            // The new snapshot becomes the baseline for the next call, so this assignment must
            // stay last.
            this._statusData = data;
        }

        /// <summary>
        /// Diffs per-pump values for the same type and flag combinations as the first fill.
        /// Remaining percentages are recomputed and compared with the stored fields. Mixing
        /// percentages and valve positions are compared between the previous and new module
        /// entries.
        /// </summary>
        private void UpdateStatusData_Module(StatusData data)
        {
            ModuleStatusData _old;
            ModuleStatusData _new;

            // LPGE compares the four freshly computed solvent percentages of module 0 with the
            // stored ones. For example, 300 of 400 gives 75 and is announced only if the stored
            // value is not already 75.
            if (this._componentType == EnumComponentID.LPGE)
            {
                _old = this._statusData.ModuleStatusDataList[0];
                _new = data.ModuleStatusDataList[0];

                int val = (_new.SolventA_Capacity == 0) ? 0
                                    : _new.SolventA_Remaining * 100 / _new.SolventA_Capacity;
                if (this._pumpA_SolventA_RemainingPercent != val)
                {
                    this._pumpA_SolventA_RemainingPercent = val;
                    NotifyPropertyChanged("PumpA_SolventA_RemainingPercent");
                }

                val = (_new.SolventB_Capacity == 0) ? 0
                                    : _new.SolventB_Remaining * 100 / _new.SolventB_Capacity;
                if (this._pumpA_SolventB_RemainingPercent != val)
                {
                    this._pumpA_SolventB_RemainingPercent = val;
                    NotifyPropertyChanged("PumpA_SolventB_RemainingPercent");
                }

                val = (_new.SolventC_Capacity == 0) ? 0
                                    : _new.SolventC_Remaining * 100 / _new.SolventC_Capacity;
                if (this._pumpA_SolventC_RemainingPercent != val)
                {
                    this._pumpA_SolventC_RemainingPercent = val;
                    NotifyPropertyChanged("PumpA_SolventC_RemainingPercent");
                }

                val = (_new.SolventD_Capacity == 0) ? 0
                                    : _new.SolventD_Remaining * 100 / _new.SolventD_Capacity;
                if (this._pumpA_SolventD_RemainingPercent != val)
                {
                    this._pumpA_SolventD_RemainingPercent = val;
                    NotifyPropertyChanged("PumpA_SolventD_RemainingPercent");
                }
            }

            // Rounding down happens before the comparison, so a drop from 751 to 750 of 1000 keeps
            // 75 and raises nothing.
            if (this._componentType == EnumComponentID.ISO
                || this._componentType == EnumComponentID.BGE
                || this._componentType == EnumComponentID.TGE
                || this._componentType == EnumComponentID.BINPUMP
                )
            {
                _old = this._statusData.ModuleStatusDataList[0];
                _new = data.ModuleStatusDataList[0];

                // One variable is reused for each solvent in turn. Each result is compared and
                // stored before the next solvent overwrites it.
                int solventModeAndPercentile;

                //タイル表示制御：溶媒残量　Pump A 溶媒A
                solventModeAndPercentile = (_new.SolventA_Capacity == 0) ? 0
                                    : _new.SolventA_Remaining * 100 / _new.SolventA_Capacity;
                if (this._pumpA_SolventA_RemainingPercent != solventModeAndPercentile)
                {
                    this._pumpA_SolventA_RemainingPercent = solventModeAndPercentile;
                    NotifyPropertyChanged("PumpA_SolventA_RemainingPercent");
                }

                // Solvents B to D are checked only with a blending valve, the same condition under
                // which the first fill set them.
                if (this._pumpA_ValveInstalled && this._pumpA_Blending)
                {
                    //タイル表示制御：溶媒残量　Pump A 溶媒B
                    solventModeAndPercentile = (_new.SolventB_Capacity == 0) ? 0
                                                : _new.SolventB_Remaining * 100 / _new.SolventB_Capacity;
                    if (this._pumpA_SolventB_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpA_SolventB_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpA_SolventB_RemainingPercent");
                    }

                    //タイル表示制御：溶媒残量　Pump A 溶媒C
                    solventModeAndPercentile = (_new.SolventC_Capacity == 0) ? 0
                                                : _new.SolventC_Remaining * 100 / _new.SolventC_Capacity;
                    if (this._pumpA_SolventC_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpA_SolventC_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpA_SolventC_RemainingPercent");
                    }
                    //タイル表示制御：溶媒残量　Pump A 溶媒D
                    solventModeAndPercentile = (_new.SolventD_Capacity == 0) ? 0
                                                : _new.SolventD_Remaining * 100 / _new.SolventD_Capacity;
                    if (this._pumpA_SolventD_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpA_SolventD_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpA_SolventD_RemainingPercent");
                    }
                }

                // Mixing values and valve position are compared between the old and new module
                // entries, not against the stored fields.
                if (this._pumpA_ValveInstalled)
                {
                    //タイル表示制御：バルブ位置／混合比率
                    if (this._pumpA_Blending)
                    {
                        //タイル表示制御：混合比率
                        if (_old.MixingPercentB != _new.MixingPercentB)
                        {
                            this._pumpA_MixingPercentB = _new.MixingPercentB;
                            NotifyPropertyChanged("PumpA_MixingPercentB");
                        }
                        if (_old.MixingPercentC != _new.MixingPercentC)
                        {
                            this._pumpA_MixingPercentC = _new.MixingPercentC;
                            NotifyPropertyChanged("PumpA_MixingPercentC");
                        }
                        if (_old.MixingPercentD != _new.MixingPercentD)
                        {
                            this._pumpA_MixingPercentD = _new.MixingPercentD;
                            NotifyPropertyChanged("PumpA_MixingPercentD");
                        }
                    }
                    else
                    {
                        //タイル表示制御：バルブ位置
                        if (_old.ValvePosition != _new.ValvePosition)
                        {
                            this._pumpA_ValvePosition = _new.ValvePosition;
                            NotifyPropertyChanged("PumpA_ValvePosition");
                        }
                    }
                }
            }

            // Mirrors the pump A block on module 1, for the same types as the first fill's pump B
            // block.
            if (this._componentType == EnumComponentID.BGE
                || this._componentType == EnumComponentID.TGE
                || this._componentType == EnumComponentID.BINPUMP
                )
            {
                _old = this._statusData.ModuleStatusDataList[1];
                _new = data.ModuleStatusDataList[1];

                int solventModeAndPercentile;

                //タイル表示制御：溶媒残量　Pump B 溶媒A
                solventModeAndPercentile = (_new.SolventA_Capacity == 0) ? 0
                                    : _new.SolventA_Remaining * 100 / _new.SolventA_Capacity;
                if (this._pumpB_SolventA_RemainingPercent != solventModeAndPercentile)
                {
                    this._pumpB_SolventA_RemainingPercent = solventModeAndPercentile;
                    NotifyPropertyChanged("PumpB_SolventA_RemainingPercent");
                }

                // With pump B's flags false, as for BINPUMP, this block and the valve block are
                // skipped and only solvent A is compared.
                if (this._pumpB_ValveInstalled && this._pumpB_Blending)
                {
                    //タイル表示制御：溶媒残量　Pump B 溶媒B
                    solventModeAndPercentile = (_new.SolventB_Capacity == 0) ? 0
                                                : _new.SolventB_Remaining * 100 / _new.SolventB_Capacity;
                    if (this._pumpB_SolventB_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpB_SolventB_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpB_SolventB_RemainingPercent");
                    }

                    //タイル表示制御：溶媒残量　Pump B 溶媒C
                    solventModeAndPercentile = (_new.SolventC_Capacity == 0) ? 0
                                                : _new.SolventC_Remaining * 100 / _new.SolventC_Capacity;
                    if (this._pumpB_SolventC_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpB_SolventC_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpB_SolventC_RemainingPercent");
                    }
                    //タイル表示制御：溶媒残量　Pump B 溶媒D
                    solventModeAndPercentile = (_new.SolventD_Capacity == 0) ? 0
                                                : _new.SolventD_Remaining * 100 / _new.SolventD_Capacity;
                    if (this._pumpB_SolventD_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpB_SolventD_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpB_SolventD_RemainingPercent");
                    }
                }

                if (this._pumpB_ValveInstalled)
                {
                    //タイル表示制御：バルブ位置／混合比率
                    if (this._pumpB_Blending)
                    {
                        //タイル表示制御：混合比率
                        if (_old.MixingPercentB != _new.MixingPercentB)
                        {
                            this._pumpB_MixingPercentB = _new.MixingPercentB;
                            NotifyPropertyChanged("PumpB_MixingPercentB");
                        }
                        if (_old.MixingPercentC != _new.MixingPercentC)
                        {
                            this._pumpB_MixingPercentC = _new.MixingPercentC;
                            NotifyPropertyChanged("PumpB_MixingPercentC");
                        }
                        if (_old.MixingPercentD != _new.MixingPercentD)
                        {
                            this._pumpB_MixingPercentD = _new.MixingPercentD;
                            NotifyPropertyChanged("PumpB_MixingPercentD");
                        }
                    }
                    else
                    {
                        //タイル表示制御：バルブ位置
                        if (_old.ValvePosition != _new.ValvePosition)
                        {
                            this._pumpB_ValvePosition = _new.ValvePosition;
                            NotifyPropertyChanged("PumpB_ValvePosition");
                        }
                    }
                }
            }

            // Mirrors the pump A block on module 2 and runs only for TGE.
            if (this._componentType == EnumComponentID.TGE)
            {
                _old = this._statusData.ModuleStatusDataList[2];
                _new = data.ModuleStatusDataList[2];

                int solventModeAndPercentile;

                //タイル表示制御：溶媒残量　Pump C 溶媒A
                solventModeAndPercentile = (_new.SolventA_Capacity == 0) ? 0
                                    : _new.SolventA_Remaining * 100 / _new.SolventA_Capacity;
                if (this._pumpC_SolventA_RemainingPercent != solventModeAndPercentile)
                {
                    this._pumpC_SolventA_RemainingPercent = solventModeAndPercentile;
                    NotifyPropertyChanged("PumpC_SolventA_RemainingPercent");
                }

                // Pump C's flags come only from a TGE configuration.
                if (this._pumpC_ValveInstalled && this._pumpC_Blending)
                {
                    //タイル表示制御：溶媒残量　Pump C 溶媒B
                    solventModeAndPercentile = (_new.SolventB_Capacity == 0) ? 0
                                                : _new.SolventB_Remaining * 100 / _new.SolventB_Capacity;
                    if (this._pumpC_SolventB_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpC_SolventB_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpC_SolventB_RemainingPercent");
                    }

                    //タイル表示制御：溶媒残量　Pump C 溶媒C
                    solventModeAndPercentile = (_new.SolventC_Capacity == 0) ? 0
                                                : _new.SolventC_Remaining * 100 / _new.SolventC_Capacity;
                    if (this._pumpC_SolventC_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpC_SolventC_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpC_SolventC_RemainingPercent");
                    }
                    //タイル表示制御：溶媒残量　Pump C 溶媒D
                    solventModeAndPercentile = (_new.SolventD_Capacity == 0) ? 0
                                                : _new.SolventD_Remaining * 100 / _new.SolventD_Capacity;
                    if (this._pumpC_SolventD_RemainingPercent != solventModeAndPercentile)
                    {
                        this._pumpC_SolventD_RemainingPercent = solventModeAndPercentile;
                        NotifyPropertyChanged("PumpC_SolventD_RemainingPercent");
                    }
                }

                if (this._pumpC_ValveInstalled)
                {
                    //タイル表示制御：バルブ位置／混合比率
                    if (this._pumpC_Blending)
                    {
                        //タイル表示制御：混合比率
                        if (_old.MixingPercentB != _new.MixingPercentB)
                        {
                            this._pumpC_MixingPercentB = _new.MixingPercentB;
                            NotifyPropertyChanged("PumpC_MixingPercentB");
                        }
                        if (_old.MixingPercentC != _new.MixingPercentC)
                        {
                            this._pumpC_MixingPercentC = _new.MixingPercentC;
                            NotifyPropertyChanged("PumpC_MixingPercentC");
                        }
                        if (_old.MixingPercentD != _new.MixingPercentD)
                        {
                            this._pumpC_MixingPercentD = _new.MixingPercentD;
                            NotifyPropertyChanged("PumpC_MixingPercentD");
                            return;
                        }
                    }
                    else
                    {
                        //タイル表示制御：バルブ位置
                        if (_old.ValvePosition != _new.ValvePosition)
                        {
                            this._pumpC_ValvePosition = _new.ValvePosition;
                            NotifyPropertyChanged("PumpC_ValvePosition");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name, or with null to mean every property. Nothing
        /// happens when no handler is attached.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Picks the number of flow decimals from the configured model. LC20AT and LC20Ai get three
        /// and every other model gets four, so 1.25 becomes 1.250 or 1.2500.
        /// </summary>
        private string FormatFlow(double value)
        {
            string format;

            switch (_model)
            {
                case EnumPumpType.LC30AD:
                case EnumPumpType.LC20AD:
                    format = "F4";

                    break;
                case EnumPumpType.LC20ADXR:
                case EnumPumpType.LC30AD_OEM2:
                case EnumPumpType.LC20AD_OEM2:
                case EnumPumpType.LC20ADXR_OEM2:
                    format = "F4";

                    break;

                case EnumPumpType.LC20AT:
                case EnumPumpType.LC20Ai:
                    format = "F3";

                    break;

                default:
                    format = "F4";
                    break;
            }

            // ToString with a format string uses the current culture, so the decimal separator
            // follows the system settings.
            return value.ToString(format);
        }


        /// <summary>
        /// CanDirectControl depends on _hasControl, so a change in control right is announced under
        /// that name.
        /// </summary>
        private void OnHasControlChanged()
        {
            NotifyPropertyChanged("CanDirectControl");
        }

        #endregion [メソッド]

        #region タブ表記

        /// <summary>
        /// Builds the tab label for a tile state. A BGEx2 delivery mode always forces the multi
        /// form, and a BGE component outside that mode always forces the single form. Every other
        /// case keeps the caller's isMulti.
        /// </summary>
        internal string GetTabLabel(EnumTileState tileState, bool isMulti)
        {
            if (this._configData.SystemPumpMode == EnumSolventDeliveryMode.BGEx2)
            {
                isMulti = true;
            }
            else
            {
                if (this._configData.Type == EnumComponentID.BGE)
                {
                    isMulti = false;
                }
            }

            // The simple label is the result for any state the switch does not list. It is
            // computed up front even when a case replaces it.
            string rtn = GetSimpleTabLabel(isMulti);
            switch (tileState)
            {
                // Detail, NonVisible and Minimize all share the detail wording.
                case EnumTileState.Detail:
                case EnumTileState.NonVisible:
                case EnumTileState.Minimize:
                    rtn = GetDetailTabLabel(isMulti);

                    break;

                case EnumTileState.Normal:
                    rtn = GetNormalTabLabel(isMulti);

                    break;

                case EnumTileState.Simple:
                    rtn = GetSimpleTabLabel(isMulti);

                    break;
            }

            return rtn;
        }

        /// <summary>
        /// Formats the resource template with the instrument name and the pump number. Without
        /// multi, the template is "{0}", which leaves out the pump number. TGE and LPGE always use
        /// "{0}", so their label never shows a number. BINPUMP shares the BGE text, and an unlisted
        /// type leaves the instrument empty.
        /// </summary>
        private string GetDetailTabLabel(bool isMulti)
        {
            // インスツルメント
            // (構成定義称の方が良さげだが、アイコン表示名に合わせる)
            string instrument = "";

            // The pump number is computed even when the template does not use it.
            int pumpNumber = GetPumpNumber();

            string ModuleTemplate = Properties.Resources.StatusUI_ModuleFormat;

            if (!isMulti)
            {
                ModuleTemplate = "{0}";
            }

            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    instrument = Properties.Resources.StatusUI_ISO_Detail;

                    break;

                case EnumComponentID.BGE:
                    instrument = Properties.Resources.StatusUI_BGE_Detail;

                    break;

                case EnumComponentID.TGE:
                    instrument = Properties.Resources.StatusUI_TGE_Detail;
                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.LPGE:
                    // ConfigUI.QuaternaryEnabled, given module 0's model and valve model, decides
                    // between the QGE and LPGE resource names.
                    if (ConfigUI.QuaternaryEnabled(
                        this._configData.Type,
                        this._configData.ModuleConfigDataList[0].Model,
                        this._configData.ModuleConfigDataList[0].Valve_Model))
                    {
                        instrument = Properties.Resources.StatusUI_QGE_Detail;
                    }
                    else
                    {
                        instrument = Properties.Resources.StatusUI_LPGE_Detail;
                    }

                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.BINPUMP:
                    instrument = Properties.Resources.StatusUI_BGE_Detail;

                    break;
            }

            // string.Format ignores arguments the template does not reference, so passing
            // pumpNumber with "{0}" is harmless.
            string label = string.Format(ModuleTemplate, instrument, pumpNumber);

            return label;
        }

        /// <summary>
        /// Derives the number from module 0's port, using the mapping for the system delivery mode.
        /// Any mode not listed gives 0.
        /// </summary>
        private int GetPumpNumber()
        {
            int pumpNumber = 0;

            switch (this._configData.SystemPumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    pumpNumber = GetIsoPumpNumber(this._configData.ModuleConfigDataList[0].ModulePort);

                    break;

                case EnumSolventDeliveryMode.BGE:
                    pumpNumber = GetBgePumpNumber(this._configData.ModuleConfigDataList[0].ModulePort);

                    break;

                case EnumSolventDeliveryMode.TGE:
                    pumpNumber = GetTgePumpNumber(this._configData.ModuleConfigDataList[0].ModulePort);

                    break;

                case EnumSolventDeliveryMode.LPGE:
                    pumpNumber = GetLpgePumpNumber(this._configData.ModuleConfigDataList[0].ModulePort);

                    break;

                case EnumSolventDeliveryMode.BGEx2:
                    pumpNumber = GetBgex2PumpNumber(this._configData.ModuleConfigDataList[0].ModulePort);

                    break;
            }

            return pumpNumber;
        }

        /// <summary>
        /// Same structure as the detail label, using the Normal resource strings.
        /// </summary>
        private string GetNormalTabLabel(bool isMulti)
        {
            // インスツルメント
            // (構成定義称の方が良さげだが、アイコン表示名に合わせる)
            string instrument = "";

            int pumpNumber = GetPumpNumber();

            string ModuleTemplate = Properties.Resources.StatusUI_ModuleFormat;

            if (!isMulti)
            {
                ModuleTemplate = "{0}";
            }

            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    instrument = Properties.Resources.StatusUI_ISO_Normal;

                    break;

                case EnumComponentID.BGE:
                    instrument = Properties.Resources.StatusUI_BGE_Normal;

                    break;

                case EnumComponentID.TGE:
                    instrument = Properties.Resources.StatusUI_TGE_Normal;
                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.LPGE:
                    if (ConfigUI.QuaternaryEnabled(
                            this._configData.Type,
                            this._configData.ModuleConfigDataList[0].Model,
                            this._configData.ModuleConfigDataList[0].Valve_Model))
                    {
                        instrument = Properties.Resources.StatusUI_QGE_Normal;
                    }
                    else
                    {
                        instrument = Properties.Resources.StatusUI_LPGE_Normal;
                    }

                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.BINPUMP:
                    instrument = Properties.Resources.StatusUI_BGE_Normal;

                    break;
            }

            string label = string.Format(ModuleTemplate, instrument, pumpNumber);

            return label;
        }

        /// <summary>
        /// Uses a literal "{0} {1}" template instead of the resource one. For example, instrument
        /// text X and pump number 2 give "X 2".
        /// </summary>
        private string GetSimpleTabLabel(bool isMulti)
        {
            // インスツルメント
            // (構成定義称の方が良さげだが、アイコン表示名に合わせる)
            string instrument = "";

            int pumpNumber = GetPumpNumber();

            string ModuleTemplate = "{0} {1}";

            if (!isMulti)
            {
                ModuleTemplate = "{0}";
            }

            switch (this._configData.Type)
            {
                case EnumComponentID.ISO:
                    instrument = Properties.Resources.StatusUI_ISO_Simple;

                    break;

                case EnumComponentID.BGE:
                    instrument = Properties.Resources.StatusUI_BGE_Simple;

                    break;

                case EnumComponentID.TGE:
                    instrument = Properties.Resources.StatusUI_TGE_Simple;
                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.LPGE:
                    if (ConfigUI.QuaternaryEnabled(
                            this._configData.Type,
                            this._configData.ModuleConfigDataList[0].Model,
                            this._configData.ModuleConfigDataList[0].Valve_Model))
                    {
                        instrument = Properties.Resources.StatusUI_QGE_Simple;
                    }
                    else
                    {
                        instrument = Properties.Resources.StatusUI_LPGE_Simple;
                    }

                    ModuleTemplate = "{0}";

                    break;

                case EnumComponentID.BINPUMP:
                    instrument = Properties.Resources.StatusUI_BGE_Simple;

                    break;
            }

            string label = string.Format(ModuleTemplate, instrument, pumpNumber);

            return label;
        }

        /// <summary>
        /// Numbers the pump as the port's numeric enum value plus one, unlike the table-based
        /// mappings below.
        /// </summary>
        private static int GetIsoPumpNumber(EnumModulePort port)
        {
            return (int)port + 1;
        }

        /// <summary>
        /// BGE mapping: ports A to C give pump 1 and D gives pump 2. Any other port gives 0.
        /// </summary>
        private static int GetBgePumpNumber(EnumModulePort port)
        {
            switch (port)
            {
                case EnumModulePort.A:
                    return 1;

                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 1;

                case EnumModulePort.D:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// BGEx2 splits ports in pairs: A and B give pump 1, and C and D give pump 2. Any other
        /// port gives 0.
        /// </summary>
        private static int GetBgex2PumpNumber(EnumModulePort port)
        {
            switch (port)
            {
                case EnumModulePort.A:
                    return 1;

                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 2;

                case EnumModulePort.D:
                    return 2;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// TGE mapping: each listed port gives pump 1. Any other port gives 0.
        /// </summary>
        private static int GetTgePumpNumber(EnumModulePort port)
        {
            switch (port)
            {
                case EnumModulePort.A:
                    return 1;

                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 1;

                case EnumModulePort.D:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// LPGE mapping: A and B give 1, C gives 2 and D gives 3. Any other port gives 0.
        /// </summary>
        private static int GetLpgePumpNumber(EnumModulePort port)
        {
            switch (port)
            {
                case EnumModulePort.A:
                    return 1;

                case EnumModulePort.B:
                    return 1;

                case EnumModulePort.C:
                    return 2;

                case EnumModulePort.D:
                    return 3;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Fetches the pressure limits for the configured unit from MethodData.GetPressureLimit and
        /// returns them boxed. Callers get ints with a step of 1 for psi, kgf and bar, and doubles
        /// with a step of 0.1 for MPa and any other unit, so they must unbox to the matching type.
        /// </summary>
        internal void GetPressureDescription(out object min, out object max, out object minLower, out object maxLower, out double step)
        {
            double tempMin = 0.0;
            double tempMax = 0.0;
            double tempMinLower = 0.0;
            double tempMaxLower = 0.0;

            MethodData.GetPressureLimit(_configData, _configData.PressureUnitType, out tempMin, out tempMax, out tempMinLower, out tempMaxLower);

            switch (_configData.PressureUnitType)
            {
                case EnumPressureUnit.Unit_psi:
                case EnumPressureUnit.Unit_kgf:
                case EnumPressureUnit.Unit_bar:
                    // The int cast truncates toward zero, so a limit of 34.9 becomes 34.
                    min = (int)tempMin;
                    max = (int)tempMax;

                    minLower = (int)tempMinLower;
                    maxLower = (int)tempMaxLower;
                    step = 1;

                    break;

                case EnumPressureUnit.Unit_MPa:
                    min = (double)tempMin;
                    max = (double)tempMax;
                    minLower = (double)tempMinLower;
                    maxLower = (double)tempMaxLower;

                    step = 0.1;

                    break;

                default:
                    min = (double)tempMin;
                    max = (double)tempMax;
                    minLower = (double)tempMinLower;
                    maxLower = (double)tempMaxLower;
                    step = 0.1;
                    break;
            }
        }

        /// <summary>
        /// Gets the limits for the given id from MethodData.GetLimit and turns its decimal count
        /// into a step of ten to the power of minus that count. For example, 2 gives 0.01 and 0
        /// gives 1.
        /// </summary>
        internal void GetResourceDescription(string id, out double min, out double max, out double step)
        {
            int decimalPoint;

            MethodData.GetLimit(id, _configData, out min, out max, out decimalPoint);

            step = Math.Pow(10, decimalPoint * -1);
        }

        #endregion タブ表記
    }
}
