/*
 * Backs the pump method editor. Each setting is kept as the text the UI binds to and, for numbers,
 * a parsed nullable value. Each setter validates its text against per-model limits, reformats it,
 * and raises property-change and preview-trace notifications. SetConfiguration parses
 * configuration XML into _configData, rebuilds the mobile phase and autopurge selection tables,
 * and loads limits. Set parses a method XML into _data and replays its values through the setters,
 * and Get copies the state back into _data and serializes it. _configData decides which valve
 * lines exist, the pressure unit and whether gradient adjustment applies, so the tables must be
 * assigned before configuration is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.Pump.Properties;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// Validation errors are kept in _errorDict, keyed either by property name or by a section
    /// prefix plus a grid row id. The section lists and prefixes below map each key to the label
    /// shown with its message in OnGetErrorText and to its sort position in GetErrorIndex.
    /// </summary>
    public class MethodUIData : BindingUIDataBase, IBindingMethodUIData
    {

        /// <summary>
        /// Error keys shown with their bare message, without a section name. In GetErrorIndex they
        /// take positions 0 to 10 in exactly this order, so reordering the list changes which error
        /// is reported first.
        /// </summary>
        private static readonly List<string> GeneralSection = new List<string>(
            new string[] {
                  "StopTime"
                , "Flow"
                , "PercentA"
                , "PercentB", "CurveB"
                , "PercentC", "CurveC"
                , "PercentD", "CurveD"
                , "MinimumPressureLimit", "MaximumPressureLimit"
                }
            );

        /// <summary>
        /// Error key prefix for advanced gradient program rows; the key is prefix plus row id, so
        /// id 3 gives "__ID__FlowProgram_3". Keys are matched by substring, so any key containing
        /// the prefix counts as this section.
        /// </summary>
        private static readonly string FlowProgramSection = "__ID__FlowProgram_";

        /// <summary>
        /// Same key scheme for the simple gradient grid. OnGetErrorText labels both prefixes with
        /// FlowProgramSectionName, but ClearSimpleFlowProgram and ClearFlowProgram clear the two
        /// separately, because only one of the two editors is active at a time.
        /// </summary>
        private static readonly string SimpleFlowProgramSection = "__ID__SimpleFlowProgram_";

        /// <summary>
        /// Holds no keys, so no error is ever labelled with MobilePhaseSwichingValveSectionName. In
        /// GetErrorIndex its count of 0 adds nothing to the running offset.
        /// </summary>
        private static readonly List<string> MobilePhaseSwichingValveSection = new List<string>(
            new string[] {
                }
            );

        /// <summary>
        /// Mobile phase names and compressibility values, 16 keys in name-value pairs per line.
        /// They take positions 431 to 446 in GetErrorIndex and are labelled with
        /// MobilePhaseSectionName.
        /// </summary>
        private static readonly List<string> MobilePhaseSection = new List<string>(
            new string[] {
                  "MobilePhaseA1", "CompressA1_Value"
                , "MobilePhaseA2", "CompressA2_Value"
                , "MobilePhaseB1", "CompressB1_Value"
                , "MobilePhaseB2", "CompressB2_Value"
                , "MobilePhaseC1", "CompressC1_Value"
                , "MobilePhaseC2", "CompressC2_Value"
                , "MobilePhaseD1", "CompressD1_Value"
                , "MobilePhaseD2", "CompressD2_Value"
                }
            );

        /// <summary>
        /// A single key, placed at position 447 in GetErrorIndex and labelled with
        /// GradientAdjustmentSectionName.
        /// </summary>
        private static readonly List<string> GradientAdjustmentSection = new List<string>(
            new string[] {
                  "GradientAdjustVolume"
                }
            );

        /// <summary>
        /// The four purge step times and the concentration replacement time, placed at positions
        /// 448 to 452 in GetErrorIndex.
        /// </summary>
        private static readonly List<string> AutopurgeSection = new List<string>(
            new string[] {
                   "PurgeTime1st", "PurgeTime2nd", "PurgeTime3rd", "PurgeTime4th", "InitConcReplacementTime"
                }
            );

        /// <summary>
        /// Error key prefix for time program rows. GetErrorIndex adds the row id to a base of 453,
        /// so these sort after every other section.
        /// </summary>
        private static readonly string TimeProgramSection = "__ID__TimeProgram_";
        #region Consts

        /// <summary>
        /// Values of the Port time program command, which CreatePortValveCommand offers only
        /// outside gradient mode. Each entry doubles as its own display name, and "A" is the
        /// initial value.
        /// </summary>
        private static readonly string[] PossibleValuesPort
            = new string[]  { "A", "B", "C", "D" };

        /// <summary>
        /// Settings of the three-valve model: one A or B per valve, dash-joined, covering all 8
        /// combinations. The first entry becomes the command's initial value, and ConvertReportText
        /// turns each into text that names the ports.
        /// </summary>
        private static readonly string[] PossibleValuesFCV11ALS
            = new string[] { "A-A-A", "B-A-A", "A-B-A", "A-A-B", "B-B-A", "B-A-B", "A-B-B", "B-B-B" };

        /// <summary>
        /// Settings of the single-valve model. "A" is listed first and so becomes the initial
        /// value.
        /// </summary>
        private static readonly string[] PossibleValuesFCV11AL
            = new string[] { "A", "B" };

        /// <summary>
        /// Serves as both the initial and the default value of the degassing unit time program
        /// command, which CreateTimeProgramResource adds in every configuration.
        /// </summary>
        private static readonly int InitTimeProgramDegassingUnit = 0;

        /// <summary>
        /// The two values the degassing unit command accepts.
        /// </summary>
        private static readonly int[] PossibleValuesDegassingUnit = new int[] { 0, 1 };

        public static double MinLCStopTime = 0.01;

        /// <summary>
        /// Cap on the computed gradient adjust time: a computed 150.0 is returned as 99.99, so the
        /// field never shows more than four digits.
        /// </summary>
        private static readonly double _maxGradientAdjustTime = 99.99;
        #endregion
        #region Enums

        /// <summary>
        /// Bottle lines: the letter is the pump port and the digit is the side of that port's
        /// switching valve. None (0) is offered only in the autopurge tables. Enum.GetValues
        /// returns members sorted by value, so built tables list A1, A2, B1, B2 and so on.
        /// </summary>
        public enum EnumMobilePhase
        {
            None = 0,
            A1 = 1,
            A2 = 2,
            B1 = 3,
            B2 = 4,
            C1 = 5,
            C2 = 6,
            D1 = 7,
            D2 = 8,
        }

        /// <summary>
        /// Values equal the integer Channel stored in MethodData. Convert2EnumFlowLine and
        /// Convert2IntFlowLine map between them, and any other integer reads as Line1.
        /// GetDelayVolume picks the channel's delay volume from this value.
        /// </summary>
        public enum EnumFlowLine
        {
            Line1 = 0,
            Line2 = 1,
        }

        /// <summary>
        /// Each member's value equals its cycle count, which GetLPGEMode depends on when it casts
        /// an int back, e.g. 10 becomes Cycle10. Convert2UIData and Convert2Data map to and from
        /// MethodData.EnumLPGEMode member by member.
        /// </summary>
        public enum EnumLPGEMode
        {
            Auto = 0,
            Cycle1 = 1,
            Cycle2 = 2,
            Cycle4 = 4,
            Cycle8 = 8,
            Cycle10 = 10,
        }

        /// <summary>
        /// Isocratic maps to EnumPumpMode.ISO and Gradient to LPGE in OperationMode, GetPumpMode
        /// and GetPumpOperationMode. The field starts as Gradient.
        /// </summary>
        public enum EnumPumpOperationMode
        {
            Isocratic = 0,
            Gradient = 1,
        }

        /// <summary>
        /// Mapped to and from MethodData.EnumGradientAdjustmentUnit, with any unknown value read as
        /// Volume in both directions.
        /// </summary>
        public enum EnumGradientAdjustUnit
        {
            Volume,
            Time,
        }

        /// <summary>
        /// Only BeforeInjection and AfterInjection show the adjust value field (see
        /// OnGradientAdjustModeChanged). Only BeforeInjection can raise the delay volume warning
        /// (see UpdateAdjustVolumeWarningVisible).
        /// </summary>
        public enum EnumGradientAdjustMode
        {
            None,
            Auto,
            BeforeInjection,
            AfterInjection,
        }
        #endregion
        #region config

        /// <summary>
        /// Starts as an empty ConfigData so the getters and guards that read it work before any
        /// configuration arrives. It is replaced only when SetConfiguration parses its XML
        /// successfully.
        /// </summary>
        private ConfigData _configData = new ConfigData();
        #endregion
        #region magaged vriables
        /// <summary>
        /// Holds the MethodData last parsed by Set. Get writes into this same object, so any member
        /// Get doesn't assign keeps the value Set loaded, and the isocratic branch of Get leaves
        /// its FlowProgram as loaded.
        /// </summary>
        private MethodData _data = new MethodData();

        /// <summary>
        /// Numeric settings follow one pattern. The text field is what the UI shows, even when
        /// invalid. The nullable holds the last value ValidateDoubleData or ValidateIntData
        /// produced, and the UIKeyDescription holds limits and decimal places, which
        /// SetConfiguration overwrites by ref through GetLimit for the configured model.
        /// </summary>
        private double? _stopTime = 0.0;
        private string _stopTimeText = "";
        private UIKeyDescription<double> _stopTimeIdentification = new UIKeyDescription<double>(0.01, 9999.9, 10.0, 2, "");

        /// <summary>
        /// After Set this is the same list instance as _data.FlowProgram. The FlowProgram setter
        /// compares references, so editing rows inside the list raises nothing.
        /// </summary>
        private List<FlowProgramData> _flowProgram = new List<FlowProgramData>();

        private double? _flow = 0.0;
        private string _flowText = "";
        private UIKeyDescription<double> _flowIdentification = new UIKeyDescription<double>(0.0, 15.0, 15.0, 4, "");

        private double? _percentA = 0.0;
        private string _percentAText = "";
        private UIKeyDescription<double> _percentAIdentification = new UIKeyDescription<double>(0.0d, 100.0d, 0.0d, 1, "");

        private double? _percentB = 0.0;
        private string _percentBText = "";
        private UIKeyDescription<double> _percentBIdentification = new UIKeyDescription<double>(0.0d, 100.0d, 0.0d, 1, "");

        private double? _percentC = 0.0;
        private string _percentCText = "";
        private UIKeyDescription<double> _percentCIdentification = new UIKeyDescription<double>(0.0d, 100.0d, 0.0d, 1, "");

        private double? _percentD = 0.0;
        private string _percentDText = "";
        private UIKeyDescription<double> _percentDIdentification = new UIKeyDescription<double>(0.0d, 100.0d, 0.0d, 1, "");

        private int? _curveB = 0;
        private string _curveBText = "";
        private UIKeyDescription<int> _curveBIdentification = new UIKeyDescription<int>(-10, 10, 0, 0, "");

        private int? _curveC = 0;
        private string _curveCText = "";
        private UIKeyDescription<int> _curveCIdentification = new UIKeyDescription<int>(-10, 10, 0, 0, "");

        private int? _curveD = 0;
        private string _curveDText = "";
        private UIKeyDescription<int> _curveDIdentification = new UIKeyDescription<int>(-10, 10, 0, 0, "");

        /// <summary>
        /// Both pressure limit descriptions start empty and take their ranges and decimals from
        /// SetConfiguration, for the configured model and pressure unit.
        /// </summary>
        private double? _minimumPressureLimitDbl = 0.0;
        private string _minimumPressureLimitText = "";
        private UIKeyDescription<double> _minimumPressureLimitDblIdentification = new UIKeyDescription<double>();

        private double? _maximumPressureLimitDbl = 0.0;
        private string _maximumPressureLimitText = "";
        private UIKeyDescription<double> _maximumPressureLimitDblIdentification = new UIKeyDescription<double>();

        private bool _useAdvancedGradientSetting;

        private string _solenoidValveModel = "";

        //Compressibilitysetting/p
        private bool _useCompressibilitySetting;

        /// <summary>
        /// Compressibility values have no text field and no nullable. The setter stores the double
        /// before validating, so a value outside the range is still kept and saved by Get. All
        /// eight values are checked against the single _compress_ValueIdentification.
        /// </summary>
        private double _compressA1_Value = 0.0d;

        private UIKeyDescription<double> _compress_ValueIdentification = new UIKeyDescription<double>();

        private MethodData.EnumCompressibilityComposition _compressA1_Type;

        private double _compressA2_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressA2_Type;

        private double _compressB1_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressB1_Type;

        private double _compressB2_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressB2_Type;

        private double _compressC1_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressC1_Type;

        private double _compressC2_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressC2_Type;

        private double _compressD1_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressD1_Type;

        public double _compressD2_Value = 0.0d;

        private MethodData.EnumCompressibilityComposition _compressD2_Type;

        private EnumPumpOperationMode _operationMode = EnumPumpOperationMode.Gradient;

        //Degassing unit/p
        private bool _useDegassingUnit;

        private EnumLPGEMode _LPGEMode = EnumLPGEMode.Auto;

        /// <summary>
        /// User-entered bottle names by line. A missing key or an empty string means no custom
        /// name, in which case the *_Text properties and the selection tables fall back to the
        /// generated label.
        /// </summary>
        private Dictionary<EnumMobilePhase, string> _mobilePhaseDict
            = new Dictionary<EnumMobilePhase, string>();

        /// <summary>
        /// Starts as Line1 (value 0) and is changed through FlowLine, which Set drives from the
        /// saved channel number.
        /// </summary>
        private EnumFlowLine _flowLine;

        //M/P/p
        private DataTable _mobilePhaseDataTable;

        //M/P_A/p
        private DataTable _mobilePhaseDataTableA;

        //M/P_B/p
        private DataTable _mobilePhaseDataTableB;

        //M/P_C/p
        private DataTable _mobilePhaseDataTableC;

        //M/P_D/p
        private DataTable _mobilePhaseDataTableD;

        /// <summary>
        /// Bottle selected for isocratic mode. InitializeMobilePhase resets it to A1 when the
        /// configured valves no longer offer it.
        /// </summary>
        private EnumMobilePhase _mobilePhase_Iso = EnumMobilePhase.A1;

        /// <summary>
        /// Side chosen for each port in gradient mode. Get turns each into a valve position with
        /// Convert2Data, port numbers 1 to 4 standing for A to D.
        /// </summary>
        private EnumMobilePhase _mobilePhase_A = EnumMobilePhase.A1;

        private EnumMobilePhase _mobilePhase_B = EnumMobilePhase.B1;

        private EnumMobilePhase _mobilePhase_C = EnumMobilePhase.C1;

        private EnumMobilePhase _mobilePhase_D = EnumMobilePhase.D1;

        /// <summary>
        /// Starts as None and stays None when the configuration lacks gradient adjustment support,
        /// because the GradientAdjustMode setter then ignores every write.
        /// </summary>
        private EnumGradientAdjustMode _gradientAdjustMode;

        //GradientAdjustment/p
        private double? _gradientAdjustVolume = 0.0;
        /// <summary>
        /// Starts null, so the first assignment of any text, even "0", passes the equality check in
        /// GradientAdjustVolume and runs validation.
        /// </summary>
        private string _gradientAdjustVolumeText;

        /// <summary>
        /// Volume limits, loaded only when the configuration supports gradient adjustment.
        /// Otherwise they keep the empty default description.
        /// </summary>
        private UIKeyDescription<double> _gradientAdjustVolumeDesc = new UIKeyDescription<double>();

        private UIKeyDescription<double> _gradientAdjustTimeDesc = new UIKeyDescription<double>();

        private bool _adjustVolumeWarningVisible;

        /// <summary>
        /// Computed time as text with two decimals, written by UpdateGradientAdjustTime.
        /// OnGradientAdjustModeChanged parses it with double.Parse, so it must hold a number before
        /// the mode switches to Before or After injection.
        /// </summary>
        private string _gradientAdjustTime;

        private bool _gradientAdjustTimeVisible;

        private bool _gradientAdjustValueVisible;

        private bool _gradientAdjustSettingsVisible;

        //Autopurge/p
        private DataTable _autopurgeDataTable1st;

        private DataTable _autopurgeDataTable2nd;

        private DataTable _autopurgeDataTable3rd;

        private DataTable _autopurgeDataTable4th;

        /// <summary>
        /// One line per autopurge step. SyncPurgeLines keeps any line other than None in at most
        /// one step by swapping, and None may repeat.
        /// </summary>
        private EnumMobilePhase _purgeLine1st;

        private EnumMobilePhase _purgeLine2nd;

        private EnumMobilePhase _purgeLine3rd;

        private EnumMobilePhase _purgeLine4th;

        /// <summary>
        /// Purge times follow the numeric pattern with int values. The text is normalized from the
        /// parsed int only when validation succeeds.
        /// </summary>
        private int? _purgeTime1st = 0;
        private string _purgeTime1stText = "";

        private int? _purgeTime2nd = 0;
        private string _purgeTime2ndText = "";

        private int? _purgeTime3rd = 0;
        private string _purgeTime3rdText = "";

        private int? _purgeTime4th = 0;
        private string _purgeTime4thText = "";

        /// <summary>
        /// One set of limits for all four purge times, loaded from the PurgeTime1st description.
        /// </summary>
        private UIKeyDescription<int> _purgetime_ValueIdentification = new UIKeyDescription<int>();

        //Conc. Replacement/p
        private bool _initConcReplacement;

        /// <summary>
        /// The int is set even when the feature is off: ValidateInitConcReplacementTime falls back
        /// to the description's Init value for unparsable text.
        /// </summary>
        private int? _initConcReplacementTime = 0;
        private string _initConcReplacementTimeText = "";

        private UIKeyDescription<int> _initConcReplacementTimeIdentification = new UIKeyDescription<int>();

        /// <summary>
        /// Created on the first CreateTimeProgramResource call, then cleared and refilled on every
        /// later call, so earlier resource objects that hold it see the new contents.
        /// </summary>
        private KeyValueCollection _timeProgramCommandList;

        public delegate void UpdateIsoPortDelegate();
        /// <summary>
        /// Callback a hosting control can assign. MobilePhase_Iso invokes it after storing the new
        /// bottle and before raising MobilePhase_Iso, so the callback already reads the new
        /// selection.
        /// </summary>
        public UpdateIsoPortDelegate UpdateIsoPort;
        #endregion
        #region Constructor

        public MethodUIData()
        {
        }
        #endregion

        #region common

        /// <summary> XX/p </summary>
        public string PressureUnit
        {
            get
            {
                // Text for the configured pressure unit. PressureUnitType falls back to the enum's
                // default value when _configData is null.
                return UnitConverter.GetPressureUnitType(PressureUnitType);
            }
        }

        /// <summary>
        /// SectionName for Advanced and Simple Gradient Settings.
        /// </summary>
        public string FlowProgramSectionName { get; set; }

        /// <summary>
        /// SectionName for "Mobile Phase Switching Valves Settings".
        /// </summary>
        public string MobilePhaseSwichingValveSectionName { get; set; }

        /// <summary>
        /// SectionName for "Mobile Phase Settings".
        /// </summary>
        public string MobilePhaseSectionName { get; set; }

        /// <summary>
        /// SectionName for "Gradient Adjustment Settings".
        /// </summary>
        public string GradientAdjustmentSectionName { get; set; }

        /// <summary>
        /// SectionName for "Autopurge Settings".
        /// </summary>
        public string AutopurgeSectionName { get; set; }

        /// <summary>
        /// Changing the channel changes which delay volume the adjust volume warning compares
        /// against, so the warning is recomputed before FlowLine is raised.
        /// </summary>
        public EnumFlowLine FlowLine
        {
            get
            {
                return _flowLine;
            }
            set
            {
                if (_flowLine == value)
                {
                    return;
                }

                _flowLine = value;
                UpdateAdjustVolumeWarningVisible();
                NotifyPropertyChanged("FlowLine");
            }
        }

        public EnumPressureUnit PressureUnitType
        {
            get
            {
                if (_configData == null)
                {
                    return default(EnumPressureUnit);
                }

                return _configData.PressureUnit;
            }
        }

        /// <summary>
        /// Switching between the simple and advanced gradient editors refreshes every preview
        /// trace, since the program that drives the traces changes. Set assigns the field directly
        /// and so skips these notifications.
        /// </summary>
        public bool UseAdvancedGradientSetting
        {
            get
            {
                return _useAdvancedGradientSetting;
            }
            set
            {
                if (_useAdvancedGradientSetting == value)
                {
                    return;
                }
                _useAdvancedGradientSetting = value;
                NotifyPropertyChanged("UseAdvancedGradientSetting");
                NotifyAllUpdateExpectedTraceData();
            }
        }

        /// <summary>
        /// Int view for index-bound controls: 1 selects advanced, and every other value, e.g. 2,
        /// selects simple.
        /// </summary>
        public int UseAdvancedGradientSettngIndex
        {
            get { return UseAdvancedGradientSetting ? 1 : 0; }
            set { UseAdvancedGradientSetting = value == 1 ? true : false; }
        }

        /// <summary>
        /// Reads the nullable directly, so it throws InvalidOperationException when _stopTime holds
        /// no value.
        /// </summary>
        internal double StopTimeValue { get { return _stopTime.Value; } }

        /// <summary>
        /// The text is stored before validation, so invalid input stays visible for correction and
        /// its error can be shown. Only valid input is reformatted to the configured decimals and
        /// refreshes the traces. ValidateStopTime may raise StopTime itself when the error state
        /// flips, so one assignment can raise it twice.
        /// </summary>
        public string StopTime
        {
            get
            {
                return _stopTimeText;
            }
            set
            {
                if (_stopTimeText == value)
                {
                    return;
                }

                _stopTimeText = value;
                if (ValidateStopTime())
                {
                    _stopTimeText = GetDoubleFormat(_stopTime, _stopTimeIdentification.DecimalPoint);
                    NotifyAllUpdateExpectedTraceData();
                }

                NotifyPropertyChanged("StopTime");
            }
        }

        /// <summary>
        /// A mode change refreshes only the concentration traces 0 to 3, not the flow trace. It
        /// also shows or hides the adjustment settings through OnGradientModeChanged.
        /// </summary>
        public EnumPumpOperationMode GradientMode
        {
            get
            {
                return _operationMode;
            }
            set
            {
                if (_operationMode == value)
                {
                    return;
                }

                _operationMode = value;
                OnGradientModeChanged();

                NotifyAllConcUpdateExpectedTraceData();
                NotifyPropertyChanged("GradientMode");
            }
        }

        /// <summary>
        /// Does nothing without gradient adjustment support, matching the guard in
        /// GradientAdjustSettingsVisible. Isocratic hides the adjustment settings, and gradient or
        /// any other value shows them.
        /// </summary>
        private void OnGradientModeChanged()
        {
            if (!_configData.Attribute_GradientAdjustmentSupported)
            {
                return;
            }

            switch (_operationMode)
            {
                case EnumPumpOperationMode.Isocratic:
                    GradientAdjustSettingsVisible = false;
                    break;
                case EnumPumpOperationMode.Gradient:
                default:
                    GradientAdjustSettingsVisible = true;
                    break;
            }
        }

        /// <summary> XXX.XXXX/p </summary>
        public string Flow
        {
            get
            {
                return _flowText;
            }
            set
            {
                if (_flowText == value)
                {
                    return;
                }

                // The adjust time is recomputed from _flow as validation left it, whether or not
                // the text was valid. A missing or zero flow makes the time 0 and hides it.
                _flowText = value;
                if (ValidateDoubleData("Flow", _flowText, _flowIdentification, out _flow))
                {
                    _flowText = GetDoubleFormat(_flow, _flowIdentification.DecimalPoint);
                }

                UpdateGradientAdjustTime();
                NotifyPropertyChanged("Flow");
                // Flow changes refresh only trace 4, the flow trace; composition changes refresh
                // traces 0 to 3.
                NotifyFlowUpdateExpectedTraceData();
            }
        }

        public double FlowMax
        {
            get
            {
                return _flowIdentification.Max;
            }

        }

        public int FlowDecimalPoint
        {
            get
            {
                return _flowIdentification.DecimalPoint;
            }
        }

        /// <summary>
        /// Reads the nullable directly and throws when _flow holds no value.
        /// </summary>
        public double Flow_D { get { return _flow.Value; } }
        #region %A %B %C %D

        /// <summary> XXX.X/p </summary>
        public string PercentA
        {
            get
            {
                return _percentAText;
            }
            set
            {
                if (_percentAText == value)
                {
                    return;
                }

                // %A is written here and by CalcPercentA but never recalculated in this setter, so
                // CalcPercentA assigning PercentA can't loop back into another recalculation.
                _percentAText = value;
                if (ValidateDoubleData("PercentA", _percentAText, _percentAIdentification, out _percentA))
                {
                    _percentAText = GetDoubleFormat(_percentA, _percentAIdentification.DecimalPoint);
                }

                NotifyPropertyChanged("PercentA");
                // The matching *Error property reads the error stored under the same name, so it
                // is raised alongside the value to refresh the message.
                NotifyPropertyChanged("PercentAError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public double PercentA_D { get { return _percentA.Value; } }

        /// <summary> XXX.X/p </summary>
        public string PercentB
        {
            get
            {
                return _percentBText;
            }
            set
            {
                if (_percentBText == value)
                {
                    return;
                }

                _percentBText = value;
                if (ValidateDoubleData("PercentB", _percentBText, _percentBIdentification, out _percentB))
                {
                    _percentBText = GetDoubleFormat(_percentB, _percentBIdentification.DecimalPoint);
                    // Only valid input updates %A. An invalid B leaves A at its last value until
                    // B, C or D next validates.
                    CalcPercentA();
                }

                NotifyPropertyChanged("PercentB");
                NotifyPropertyChanged("PercentBError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public double PercentB_D { get { return _percentB.Value; } }

        /// <summary> XXX.X/p </summary>
        public string PercentC
        {
            get
            {
                return _percentCText;
            }
            set
            {
                if (_percentCText == value)
                {
                    return;
                }

                _percentCText = value;
                if (ValidateDoubleData("PercentC", _percentCText, _percentCIdentification, out _percentC))
                {
                    _percentCText = GetDoubleFormat(_percentC, _percentCIdentification.DecimalPoint);
                    CalcPercentA();
                }

                NotifyPropertyChanged("PercentC");
                NotifyPropertyChanged("PercentCError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public double PercentC_D { get { return _percentC.Value; } }

        /// <summary> XXX.X/p </summary>
        public string PercentD
        {
            get
            {
                return _percentDText;
            }
            set
            {
                if (_percentDText == value)
                {
                    return;
                }

                _percentDText = value;
                if (ValidateDoubleData("PercentD", _percentDText, _percentDIdentification, out _percentD))
                {
                    _percentDText = GetDoubleFormat(_percentD, _percentDIdentification.DecimalPoint);
                    CalcPercentA();
                }

                NotifyPropertyChanged("PercentD");
                NotifyPropertyChanged("PercentDError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public double PercentD_D { get { return _percentD.Value; } }

        /// <summary>
        /// Derives %A as the remainder to 100, e.g. B 30.0, C 20.0 and D 10.0 give A 40.0. If any
        /// of B, C or D holds no value, A is left as it is.
        /// </summary>
        private void CalcPercentA()
        {
            if (!_percentB.HasValue || !_percentC.HasValue || !_percentD.HasValue)
            {
                return;
            }

            // The result goes through the PercentA setter, so it is formatted and checked against
            // %A's limits like typed input. B+C+D of 110 gives -10 for that check.
            double? value = 100.0 - (_percentB.Value + _percentC.Value + _percentD.Value);
            PercentA = GetDoubleFormat(value, _percentAIdentification.DecimalPoint);
        }

        /// <summary> X/p </summary>
        public string CurveB
        {
            get
            {
                return _curveBText;
            }
            set
            {
                if (_curveBText == value)
                {
                    return;
                }

                // Curve text is never reformatted. The parsed int, which Get and the traces use,
                // changes only through ValidateIntData.
                _curveBText = value;
                ValidateIntData("CurveB", _curveBText, _curveBIdentification, out _curveB);
                NotifyPropertyChanged("CurveB");
                NotifyPropertyChanged("CurveBError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public int CurveB_I { get { return _curveB.Value; } }

        /// <summary> X/p </summary>
        public string CurveC
        {
            get
            {
                return _curveCText;
            }
            set
            {
                if (_curveCText == value)
                {
                    return;
                }

                _curveCText = value;
                ValidateIntData("CurveC", _curveCText, _curveCIdentification, out _curveC);
                NotifyPropertyChanged("CurveC");
                NotifyPropertyChanged("CurveCError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public int CurveC_I { get { return _curveC.Value; } }

        /// <summary> X/p </summary>
        public string CurveD
        {
            get
            {
                return _curveDText;
            }
            set
            {
                if (_curveDText == value)
                {
                    return;
                }

                _curveDText = value;
                ValidateIntData("CurveD", _curveDText, _curveDIdentification, out _curveD);
                NotifyPropertyChanged("CurveD");
                NotifyPropertyChanged("CurveDError");

                NotifyAllConcUpdateExpectedTraceData();
            }
        }

        public int CurveD_I { get { return _curveD.Value; } }

        /// <summary>
        /// Error texts for binding, read by property name. Each is raised together with its value
        /// so a cleared error disappears at once.
        /// </summary>
        public string PercentAError
        {
            get
            {
                return GetErrorText("PercentA");
            }
        }

        public string PercentBError
        {
            get
            {
                return GetErrorText("PercentB");
            }
        }

        public string PercentCError
        {
            get
            {
                return GetErrorText("PercentC");
            }
        }

        public string PercentDError
        {
            get
            {
                return GetErrorText("PercentD");
            }
        }

        public string CurveBError
        {
            get
            {
                return GetErrorText("CurveB");
            }
        }

        public string CurveCError
        {
            get
            {
                return GetErrorText("CurveC");
            }
        }

        public string CurveDError
        {
            get
            {
                return GetErrorText("CurveD");
            }
        }
        #endregion
        #region Pressure

        /// <summary> XXXX.X/p </summary>
        public string MinimumPressureLimit
        {
            get
            {
                return _minimumPressureLimitText;
            }
            set
            {
                if (_minimumPressureLimitText == value)
                {
                    return;
                }

                _minimumPressureLimitText = value;
                if (ValidateDoubleData("MinimumPressureLimit", _minimumPressureLimitText, _minimumPressureLimitDblIdentification, out _minimumPressureLimitDbl))
                {
                    _minimumPressureLimitText = GetDoubleFormat(_minimumPressureLimitDbl, _minimumPressureLimitDblIdentification.DecimalPoint);

                    // After a valid minimum, the maximum is revalidated because its lower bound is
                    // the minimum. Lowering the minimum can therefore clear an earlier error on
                    // the maximum.
                    ValidateMaximumPressureUnit();
                }

                NotifyPropertyChanged("MinimumPressureLimit");
            }
        }

        /// <summary> XXXX.X/p </summary>
        public string MaximumPressureLimit
        {
            get
            {
                return _maximumPressureLimitText;
            }
            set
            {
                if (_maximumPressureLimitText == value)
                {
                    return;
                }

                // Only the text is stored here. ValidateMaximumPressureUnit parses and reformats
                // it and raises MaximumPressureLimit even when the text is invalid.
                _maximumPressureLimitText = value;
                ValidateMaximumPressureUnit();
            }
        }

        /// <summary>
        /// The lower bound is the larger of the described minimum and the parsed minimum limit.
        /// With a described range of 0 to 40.0 and a minimum limit of 5.0, a maximum of 3.0 fails
        /// and 5.0 passes. When the minimum holds no value, the described minimum is used.
        /// </summary>
        private bool ValidateMaximumPressureUnit()
        {
            double min = _maximumPressureLimitDblIdentification.Min;
            if (_minimumPressureLimitDbl.HasValue && _minimumPressureLimitDbl.Value > _maximumPressureLimitDblIdentification.Min)
            {
                min = _minimumPressureLimitDbl.Value;
            }

            bool retValue = ValidateDoubleData("MaximumPressureLimit", _maximumPressureLimitText,
                min, _maximumPressureLimitDblIdentification.Max,
                _maximumPressureLimitDblIdentification.DecimalPoint, out _maximumPressureLimitDbl);

            if (retValue)
            {
                _maximumPressureLimitText = GetDoubleFormat(_maximumPressureLimitDbl, _maximumPressureLimitDblIdentification.DecimalPoint);
            }

            NotifyPropertyChanged("MaximumPressureLimit");

            return retValue;
        }
        #endregion
        #region From Flow

        /// <summary>
        /// Reference comparison: assigning the same list instance raises nothing, even if rows were
        /// added or changed inside it.
        /// </summary>
        public List<FlowProgramData> FlowProgram
        {
            get
            {
                return _flowProgram;
            }
            set
            {
                if (_flowProgram == value)
                {
                    return;
                }
                _flowProgram = value;
                NotifyPropertyChanged("FlowProgram");
            }
        }
        #endregion

        public List<TimeProgramData> TimeProgram { get; set; }
        #endregion common
        #region for Advanced
        #region Compressibilitysetting/p
        /// <summary>
        /// Use Compressibilitysetting
        /// </summary>
        public bool UseCompressibilitySetting
        {
            get
            {
                return _useCompressibilitySetting;
            }
            set
            {
                if (_useCompressibilitySetting == value)
                {
                    return;
                }
                _useCompressibilitySetting = value;
                NotifyPropertyChanged("UseCompressibilitySetting");
            }
        }

        public double CompressA1_Value
        {
            get
            {
                return _compressA1_Value;
            }
            set
            {
                if (_compressA1_Value == value)
                {
                    return;
                }
                _compressA1_Value = value;
                // The value is already stored before this check and the result is ignored. An
                // out-of-range value therefore records an error but stays in the field and is
                // saved by Get.
                ValidateDoubleData("CompressA1_Value", _compressA1_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressA1_Value");
            }
        }


        /// <summary>
        /// Exposes the shared limits so the UI can configure its numeric editors. The setter raises
        /// no change and doesn't revalidate the stored values.
        /// </summary>
        public UIKeyDescription<double> Compress_ValueIdentification
        {
            get
            {
                return _compress_ValueIdentification;
            }
            set
            {
                _compress_ValueIdentification = value;
            }
        }

        public MethodData.EnumCompressibilityComposition CompressA1_Type
        {
            get
            {
                return _compressA1_Type;
            }
            set
            {
                if (_compressA1_Type == value)
                {
                    return;
                }
                _compressA1_Type = value;
                NotifyPropertyChanged("CompressA1_Type");
            }
        }

        public double CompressA2_Value
        {
            get
            {
                return _compressA2_Value;
            }
            set
            {
                if (_compressA2_Value == value)
                {
                    return;
                }
                _compressA2_Value = value;
                ValidateDoubleData("CompressA2_Value", _compressA2_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressA2_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressA2_Type
        {
            get
            {
                return _compressA2_Type;
            }
            set
            {
                if (_compressA2_Type == value)
                {
                    return;
                }
                _compressA2_Type = value;
                NotifyPropertyChanged("CompressA2_Type");
            }
        }

        public double CompressB1_Value
        {
            get
            {
                return _compressB1_Value;
            }
            set
            {
                if (_compressB1_Value == value)
                {
                    return;
                }
                _compressB1_Value = value;
                ValidateDoubleData("CompressB1_Value", _compressB1_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressB1_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressB1_Type
        {
            get
            {
                return _compressB1_Type;
            }
            set
            {
                if (_compressB1_Type == value)
                {
                    return;
                }
                _compressB1_Type = value;
                NotifyPropertyChanged("CompressB1_Type");
            }
        }

        public double CompressB2_Value
        {
            get
            {
                return _compressB2_Value;
            }
            set
            {
                if (_compressB2_Value == value)
                {
                    return;
                }
                _compressB2_Value = value;
                ValidateDoubleData("CompressB2_Value", _compressB2_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressB2_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressB2_Type
        {
            get
            {
                return _compressB2_Type;
            }
            set
            {
                if (_compressB2_Type == value)
                {
                    return;
                }
                _compressB2_Type = value;
                NotifyPropertyChanged("CompressB2_Type");
            }
        }

        public double CompressC1_Value
        {
            get
            {
                return _compressC1_Value;
            }
            set
            {
                if (_compressC1_Value == value)
                {
                    return;
                }
                _compressC1_Value = value;
                ValidateDoubleData("CompressC1_Value", _compressC1_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressC1_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressC1_Type
        {
            get
            {
                return _compressC1_Type;
            }
            set
            {
                if (_compressC1_Type == value)
                {
                    return;
                }
                _compressC1_Type = value;
                NotifyPropertyChanged("CompressC1_Type");
            }
        }

        public double CompressC2_Value
        {
            get
            {
                return _compressC2_Value;
            }
            set
            {
                if (_compressC2_Value == value)
                {
                    return;
                }
                _compressC2_Value = value;
                ValidateDoubleData("CompressC2_Value", _compressC2_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressC2_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressC2_Type
        {
            get
            {
                return _compressC2_Type;
            }
            set
            {
                if (_compressC2_Type == value)
                {
                    return;
                }
                _compressC2_Type = value;
                NotifyPropertyChanged("CompressC2_Type");
            }
        }

        public double CompressD1_Value
        {
            get
            {
                return _compressD1_Value;
            }
            set
            {
                if (_compressD1_Value == value)
                {
                    return;
                }
                _compressD1_Value = value;
                ValidateDoubleData("CompressD1_Value", _compressD1_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressD1_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressD1_Type
        {
            get
            {
                return _compressD1_Type;
            }
            set
            {
                if (_compressD1_Type == value)
                {
                    return;
                }
                _compressD1_Type = value;
                NotifyPropertyChanged("CompressD1_Type");
            }
        }

        public double CompressD2_Value
        {
            get
            {
                return _compressD2_Value;
            }
            set
            {
                if (_compressD2_Value == value)
                {
                    return;
                }
                _compressD2_Value = value;
                ValidateDoubleData("CompressD2_Value", _compressD2_Value, _compress_ValueIdentification);
                NotifyPropertyChanged("CompressD2_Value");
            }
        }

        public MethodData.EnumCompressibilityComposition CompressD2_Type
        {
            get
            {
                return _compressD2_Type;
            }
            set
            {
                if (_compressD2_Type == value)
                {
                    return;
                }
                _compressD2_Type = value;
                NotifyPropertyChanged("CompressD2_Type");
            }
        }

        /// <summary>
        /// Display text for the configured switching valve model, or for None when there is no
        /// configuration.
        /// </summary>
        public string SolenoidValveName
        {
            get
            {
                if (_configData == null)
                {
                    return ValveType.GetSolenoidValveText(EnumSolenoidValveModel.None);
                }

                return ValveType.GetSolenoidValveText(_configData.Valve_Model);
            }
        }
        #endregion Compressibilitysetting/p
        #region M/P

        public bool IsIsocratic { get { return _operationMode == EnumPumpOperationMode.Isocratic; } }

        /// <summary>
        /// Unlike IsIsocratic, this returns false when _configData is null; otherwise it is the
        /// inverse of IsIsocratic. CreatePortValveCommand relies on it to decide whether to offer
        /// the Port command.
        /// </summary>
        public bool IsGradient
        {
            get
            {
                if (_configData == null)
                {
                    return false;
                }

                return _operationMode != EnumPumpOperationMode.Isocratic;
            }
        }

        /// <summary>
        /// True when a switching valve feeds port A. For the three-valve model any of its three
        /// valves connected to A counts, for the single-valve model only valve 1 counts, and every
        /// other model has none. The result decides whether A2 exists and whether labels read with
        /// a side number.
        /// </summary>
        public bool HasValvePortA
        {
            get
            {
                if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.A
                        || _configData.Valve2_ConnectedPort == ConfigData.EnumMobilePhasePort.A
                        || _configData.Valve3_ConnectedPort == ConfigData.EnumMobilePhasePort.A);
                }
                else if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.A);
                }

                return false;
            }
        }

        /// <summary>
        /// Same rule as HasValvePortA for port B, deciding whether B2 exists and whether the B
        /// labels carry a side number.
        /// </summary>
        public bool HasValvePortB
        {
            get
            {

                if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.B
                        || _configData.Valve2_ConnectedPort == ConfigData.EnumMobilePhasePort.B
                        || _configData.Valve3_ConnectedPort == ConfigData.EnumMobilePhasePort.B);
                }
                else if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.B);
                }

                return false;
            }
        }

        /// <summary>
        /// Same rule as HasValvePortA for port C.
        /// </summary>
        public bool HasValvePortC
        {
            get
            {
                if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.C
                        || _configData.Valve2_ConnectedPort == ConfigData.EnumMobilePhasePort.C
                        || _configData.Valve3_ConnectedPort == ConfigData.EnumMobilePhasePort.C);
                }
                else if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.C);
                }

                return false;
            }
        }

        /// <summary>
        /// Same rule as HasValvePortA for port D.
        /// </summary>
        public bool HasValvePortD
        {
            get
            {
                if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11ALS)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.D
                        || _configData.Valve2_ConnectedPort == ConfigData.EnumMobilePhasePort.D
                        || _configData.Valve3_ConnectedPort == ConfigData.EnumMobilePhasePort.D);
                }
                else if (_configData.Valve_Model == EnumSolenoidValveModel.FCV11AL)
                {
                    return (_configData.Valve1_ConnectedPort == ConfigData.EnumMobilePhasePort.D);
                }

                return false;
            }
        }

        public EnumMobilePhase MobilePhase_Iso
        {
            get
            {
                return _mobilePhase_Iso;
            }
            set
            {
                if (System.Nullable.Equals(_mobilePhase_Iso, value))
                {
                    return;
                }

                _mobilePhase_Iso = value;
                // Invoked only after the field holds the new value and only when a callback is
                // assigned, before the property change is raised.
                if (UpdateIsoPort != null)
                {
                    UpdateIsoPort();
                }

                NotifyPropertyChanged("MobilePhase_Iso");
            }
        }

        public EnumMobilePhase MobilePhase_A
        {
            get
            {
                return _mobilePhase_A;
            }
            set
            {
                if (System.Nullable.Equals(_mobilePhase_A, value))
                {
                    return;
                }

                _mobilePhase_A = value;
                NotifyPropertyChanged("MobilePhase_A");
            }
        }

        public EnumMobilePhase MobilePhase_B
        {
            get
            {
                return _mobilePhase_B;
            }
            set
            {
                if (System.Nullable.Equals(_mobilePhase_B, value))
                {
                    return;
                }

                _mobilePhase_B = value;
                NotifyPropertyChanged("MobilePhase_B");
            }
        }

        public EnumMobilePhase MobilePhase_C
        {
            get
            {
                return _mobilePhase_C;
            }
            set
            {
                if (System.Nullable.Equals(_mobilePhase_C, value))
                {
                    return;
                }

                _mobilePhase_C = value;
                NotifyPropertyChanged("MobilePhase_C");
            }
        }

        public EnumMobilePhase MobilePhase_D
        {
            get
            {
                return _mobilePhase_D;
            }
            set
            {
                if (System.Nullable.Equals(_mobilePhase_D, value))
                {
                    return;
                }

                _mobilePhase_D = value;
                NotifyPropertyChanged("MobilePhase_D");
            }
        }

        /// <summary>
        /// Each port's text always uses its side 1 name, falling back to the generated label when
        /// no name was entered. The side 2 name never appears here.
        /// </summary>
        public string MobilePhase_A_Text { get { return GetMobilePhaseName(EnumMobilePhase.A1, true); } }

        public string MobilePhase_B_Text { get { return GetMobilePhaseName(EnumMobilePhase.B1, true); } }

        public string MobilePhase_C_Text { get { return GetMobilePhaseName(EnumMobilePhase.C1, true); } }

        public string MobilePhase_D_Text { get { return GetMobilePhaseName(EnumMobilePhase.D1, true); } }

        /// <summary>
        /// The host supplies these tables, and they must exist before SetConfiguration. The code
        /// writes columns DataValue and DataText and finds rows by the enum value with Rows.Find
        /// and Rows.Contains, which need a primary key on the table.
        /// </summary>
        public DataTable MobilePhaseTable { get { return _mobilePhaseDataTable; } set { _mobilePhaseDataTable = value; } }

        public DataTable MobilePhaseTableA { get { return _mobilePhaseDataTableA; } set { _mobilePhaseDataTableA = value; } }

        public DataTable MobilePhaseTableB { get { return _mobilePhaseDataTableB; } set { _mobilePhaseDataTableB = value; } }

        public DataTable MobilePhaseTableC { get { return _mobilePhaseDataTableC; } set { _mobilePhaseDataTableC = value; } }

        public DataTable MobilePhaseTableD { get { return _mobilePhaseDataTableD; } set { _mobilePhaseDataTableD = value; } }

        /// <summary>
        /// The plain name properties return the entered name, or "" when there is none, with no
        /// generated fallback. Get saves exactly these values, so unnamed lines are stored blank.
        /// </summary>
        public string MobilePhaseA1 { get { return GetMobilePhaseName(EnumMobilePhase.A1); } set { SetMobilePhaseName(EnumMobilePhase.A1, value); } }

        public string MobilePhaseA2 { get { return GetMobilePhaseName(EnumMobilePhase.A2); } set { SetMobilePhaseName(EnumMobilePhase.A2, value); } }

        public string MobilePhaseB1 { get { return GetMobilePhaseName(EnumMobilePhase.B1); } set { SetMobilePhaseName(EnumMobilePhase.B1, value); } }

        public string MobilePhaseB2 { get { return GetMobilePhaseName(EnumMobilePhase.B2); } set { SetMobilePhaseName(EnumMobilePhase.B2, value); } }

        public string MobilePhaseC1 { get { return GetMobilePhaseName(EnumMobilePhase.C1); } set { SetMobilePhaseName(EnumMobilePhase.C1, value); } }

        public string MobilePhaseC2 { get { return GetMobilePhaseName(EnumMobilePhase.C2); } set { SetMobilePhaseName(EnumMobilePhase.C2, value); } }

        public string MobilePhaseD1 { get { return GetMobilePhaseName(EnumMobilePhase.D1); } set { SetMobilePhaseName(EnumMobilePhase.D1, value); } }

        public string MobilePhaseD2 { get { return GetMobilePhaseName(EnumMobilePhase.D2); } set { SetMobilePhaseName(EnumMobilePhase.D2, value); } }

        /// <summary>
        /// Stores the name and pushes it into every table that lists the line, then raises the
        /// properties whose display depends on it. Renaming B2 in gradient mode raises
        /// MobilePhase_B and MobilePhase_B_Text.
        /// </summary>
        private void SetMobilePhaseName(EnumMobilePhase id, string value)
        {
            _mobilePhaseDict[id] = value;
            UpdateMobilePhaseName(id, value);

            // In isocratic mode only the single bottle selection can show the name, so only
            // MobilePhase_Iso is raised whatever the line.
            if (IsIsocratic)
            {
                NotifyPropertyChanged("MobilePhase_Iso");
                return;
            }

            switch (id)
            {
                case EnumMobilePhase.A1:
                case EnumMobilePhase.A2:
                    NotifyPropertyChanged("MobilePhase_A");
                    NotifyPropertyChanged("MobilePhase_A_Text");
                    break;
                case EnumMobilePhase.B1:
                case EnumMobilePhase.B2:
                    NotifyPropertyChanged("MobilePhase_B");
                    NotifyPropertyChanged("MobilePhase_B_Text");
                    break;
                case EnumMobilePhase.C1:
                case EnumMobilePhase.C2:
                    NotifyPropertyChanged("MobilePhase_C");
                    NotifyPropertyChanged("MobilePhase_C_Text");
                    break;
                case EnumMobilePhase.D1:
                case EnumMobilePhase.D2:
                    NotifyPropertyChanged("MobilePhase_D");
                    NotifyPropertyChanged("MobilePhase_D_Text");
                    break;
            }
        }

        /// <summary>
        /// With useInitialText, a missing or empty name becomes the generated label. Without it, a
        /// missing key gives "" and an empty stored name is returned as stored.
        /// </summary>
        private string GetMobilePhaseName(EnumMobilePhase id, bool useInitialText = false)
        {
            if (!_mobilePhaseDict.ContainsKey(id))

            {
                if (useInitialText)
                {
                    return GetInitialMobilePhaseName(id);
                }

                return "";
            }

            string value = _mobilePhaseDict[id];
            if (string.IsNullOrEmpty(value) && useInitialText)
            {
                value = GetInitialMobilePhaseName(id);
            }

            return value;
        }

        /// <summary>
        /// Nine tables can show a line's name: the isocratic list, the four per-port lists and the
        /// four autopurge lists. The table-level overload skips any table that is null or lacks the
        /// row.
        /// </summary>
        private void UpdateMobilePhaseName(EnumMobilePhase id, string value)
        {
            //M/P/p
            UpdateMobilePhaseName(_mobilePhaseDataTable, id, value);

            //M/P_A/p
            UpdateMobilePhaseName(_mobilePhaseDataTableA, id, value);

            //M/P_B/p
            UpdateMobilePhaseName(_mobilePhaseDataTableB, id, value);

            //M/P_C/p
            UpdateMobilePhaseName(_mobilePhaseDataTableC, id, value);

            //M/P_D/p
            UpdateMobilePhaseName(_mobilePhaseDataTableD, id, value);

            //Autopurge 1st - 4th
            UpdateMobilePhaseName(_autopurgeDataTable1st, id, value);
            UpdateMobilePhaseName(_autopurgeDataTable2nd, id, value);
            UpdateMobilePhaseName(_autopurgeDataTable3rd, id, value);
            UpdateMobilePhaseName(_autopurgeDataTable4th, id, value);
        }

        /// <summary>
        /// An empty name writes the generated label instead, so clearing a name restores the
        /// default in the lists while the dictionary keeps the empty string.
        /// </summary>
        private void UpdateMobilePhaseName(DataTable table, EnumMobilePhase id, string value)
        {
            if (table == null || table.Rows == null)
            {
                return;
            }

            DataRow row = table.Rows.Find(id);
            if (row == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(value))
            {
                row["DataText"] = GetInitialMobilePhaseName(id);
                return;
            }
            row["DataText"] = value;
        }

        /// <summary>
        /// Rebuilds the isocratic list from the current configuration, excluding None and keeping a
        /// second-side line only when its port has a valve. With a valve only on port A, the list
        /// is A1, A2, B1, C1, D1.
        /// </summary>
        private void InitializeMobilePhase()
        {
            _mobilePhaseDataTable.Clear();

            foreach (EnumMobilePhase item in Enum.GetValues(typeof(EnumMobilePhase)))
            {
                if (item == EnumMobilePhase.None)
                {
                    continue;
                }

                if (!ExistLine(item))
                {
                    continue;
                }

                DataRow row = _mobilePhaseDataTable.NewRow();
                row["DataValue"] = item;
                row["Datatext"] = GetInitialMobilePhaseName(item);
                _mobilePhaseDataTable.Rows.Add(row);
            }

            // A selection the new layout no longer offers, such as B2 after the valve on B is
            // removed, returns to A1, which is always listed. This goes through the setter, so
            // UpdateIsoPort runs.
            if (!_mobilePhaseDataTable.Rows.Contains(_mobilePhase_Iso))
            {
                MobilePhase_Iso = EnumMobilePhase.A1;
            }
        }

        /// <summary>
        /// Per-port lists always hold both sides, whether or not the port has a valve. A port
        /// outside A to D gives a null table from GetTable, and Clear then throws
        /// NullReferenceException.
        /// </summary>
        private void InitializeMobilePhase(ConfigData.EnumMobilePhasePort port)
        {
            DataTable table = GetTable(port);
            table.Clear();

            EnumMobilePhase[] items = GetPossibleValue(port);
            foreach (EnumMobilePhase item in items)
            {
                DataRow row = table.NewRow();
                row["DataValue"] = item;
                row["Datatext"] = GetInitialMobilePhaseName(item);
                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// The two sides of the given port's valve, in side order; null for a port outside A to D.
        /// </summary>
        private EnumMobilePhase[] GetPossibleValue(ConfigData.EnumMobilePhasePort port)
        {
            switch (port)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    return new EnumMobilePhase[] { EnumMobilePhase.A1, EnumMobilePhase.A2 };
                case ConfigData.EnumMobilePhasePort.B:
                    return new EnumMobilePhase[] { EnumMobilePhase.B1, EnumMobilePhase.B2 };
                case ConfigData.EnumMobilePhasePort.C:
                    return new EnumMobilePhase[] { EnumMobilePhase.C1, EnumMobilePhase.C2 };
                case ConfigData.EnumMobilePhasePort.D:
                    return new EnumMobilePhase[] { EnumMobilePhase.D1, EnumMobilePhase.D2 };
            }

            return null;
        }

        /// <summary>
        /// Maps a port to its own selection table; only the four gradient tables are reachable
        /// here.
        /// </summary>
        private DataTable GetTable(ConfigData.EnumMobilePhasePort port)
        {
            switch (port)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    return _mobilePhaseDataTableA;
                case ConfigData.EnumMobilePhasePort.B:
                    return _mobilePhaseDataTableB;
                case ConfigData.EnumMobilePhasePort.C:
                    return _mobilePhaseDataTableC;
                case ConfigData.EnumMobilePhasePort.D:
                    return _mobilePhaseDataTableD;
            }

            return null;
        }

        /// <summary>
        /// The generated label is the AutoPurge_MobilePhase resource text, a space and the key from
        /// GetMobilePhaseKey. None uses its own resource text instead.
        /// </summary>
        private string GetInitialMobilePhaseName(EnumMobilePhase item)
        {
            if (item == EnumMobilePhase.None)
            {
                return Properties.Resources.AutoPurge_MobilePhaseNone;
            }

            string subMP = GetMobilePhaseKey(item);
            string MP = Properties.Resources.AutoPurge_MobilePhase;
            return string.Format("{0} {1}", MP, subMP);
        }

        /// <summary>
        /// Builds letter-dash-side when the port has a valve and the letter alone otherwise. B2
        /// with a valve on B gives "B-2", and B1 without one gives "B". None matches no case and
        /// gives "".
        /// </summary>
        private string GetMobilePhaseKey(EnumMobilePhase item)
        {
            string retValue = "";
            string s = "{0}-{1}";
            if (!ExistSubLine(item))
            {
                s = "{0}";
            }

            switch (item)
            {
                case EnumMobilePhase.A1:
                    retValue = string.Format(s, "A", 1);
                    break;
                case EnumMobilePhase.A2:
                    retValue = string.Format(s, "A", 2);
                    break;
                case EnumMobilePhase.B1:
                    retValue = string.Format(s, "B", 1);
                    break;
                case EnumMobilePhase.B2:
                    retValue = string.Format(s, "B", 2);
                    break;
                case EnumMobilePhase.C1:
                    retValue = string.Format(s, "C", 1);
                    break;
                case EnumMobilePhase.C2:
                    retValue = string.Format(s, "C", 2);
                    break;
                case EnumMobilePhase.D1:
                    retValue = string.Format(s, "D", 1);
                    break;
                case EnumMobilePhase.D2:
                    retValue = string.Format(s, "D", 2);
                    break;
            }

            return retValue;
        }
        #endregion M/P
        #region Gradient Adjustment
        /// <summary>
        /// The whole setter is ignored when the configuration lacks gradient adjustment support, so
        /// the mode keeps its last value and nothing is raised.
        /// </summary>
        public EnumGradientAdjustMode GradientAdjustMode
        {
            get
            {
                return _gradientAdjustMode;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustMode == value)
                {
                    return;
                }

                _gradientAdjustMode = value;
                OnGradientAdjustModeChanged();
                NotifyPropertyChanged("GradientAdjustMode");
            }
        }

        /// <summary>
        /// Every mode change first resets the volume to "0". When that changes the text, the time
        /// is recomputed from a zero volume before it is parsed below. Before and After injection
        /// show the value field, and show the time only when its text parses to a nonzero number.
        /// </summary>
        private void OnGradientAdjustModeChanged()
        {
            GradientAdjustVolume = "0";
            if (_gradientAdjustMode == EnumGradientAdjustMode.AfterInjection
                || _gradientAdjustMode == EnumGradientAdjustMode.BeforeInjection)
            {
                GradientAdjustValueVisible = true;
                // double.Parse reads the text written by UpdateGradientAdjustTime with two
                // decimals, e.g. "0.00", which hides the time.
                GradientAdjustTimeVisible = double.Parse(GradientAdjustTime) == 0 ? false : true;
            }
            else
            {
                GradientAdjustValueVisible = false;
                GradientAdjustTimeVisible = false;
            }

            AdjustVolumeWarningVisible = false;
        }

        /// <summary>
        /// Validation runs first so _gradientAdjustVolume holds the new number before the warning
        /// and the time, both of which read it, are recomputed. Ignored without gradient adjustment
        /// support.
        /// </summary>
        public string GradientAdjustVolume
        {
            get
            {
                return _gradientAdjustVolumeText;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustVolumeText == value)
                {
                    return;
                }

                _gradientAdjustVolumeText = value;
                ValidateGradientAdjustVolume();
                OnGradientAdjustVolumeChanged();
            }
        }

        private void OnGradientAdjustVolumeChanged()
        {
            UpdateAdjustVolumeWarningVisible();
            UpdateGradientAdjustTime();
        }

        /// <summary>
        /// Warns only in BeforeInjection mode when the volume exceeds the selected channel's delay
        /// volume and the value field is visible. With a delay volume of 500, a volume of 600 warns
        /// and 500 doesn't, since the test is strictly greater.
        /// </summary>
        private void UpdateAdjustVolumeWarningVisible()
        {
            if (_gradientAdjustMode != EnumGradientAdjustMode.BeforeInjection)
            {
                AdjustVolumeWarningVisible = false;
                return;
            }

            bool exceedsDelayVolume = _gradientAdjustVolume.Value > GetDelayVolume();
            AdjustVolumeWarningVisible = exceedsDelayVolume && _gradientAdjustValueVisible;
        }

        /// <summary>
        /// Line2 uses channel 2's delay volume; Line1 and any other value use channel 1's.
        /// </summary>
        private double GetDelayVolume()
        {
            switch (_flowLine)
            {
                case EnumFlowLine.Line2:
                    return this._configData.Channel2_DelayVolume;
            }

            return _configData.Channel1_DelayVolume;
        }

        public bool AdjustVolumeWarningVisible
        {
            get
            {
                return _adjustVolumeWarningVisible;
            }
            set
            {
                if (_adjustVolumeWarningVisible == value)
                {
                    return;
                }

                _adjustVolumeWarningVisible = value;
                NotifyPropertyChanged("AdjustVolumeWarningVisible");
            }
        }

        public string GradientAdjustTime
        {
            get
            {
                return _gradientAdjustTime;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustTime == value)
                {
                    return;
                }

                _gradientAdjustTime = value;
                NotifyPropertyChanged("GradientAdjustTime");
            }
        }

        public bool GradientAdjustTimeVisible
        {
            get
            {
                return _gradientAdjustTimeVisible;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustTimeVisible == value)
                {
                    return;
                }

                _gradientAdjustTimeVisible = value;
                NotifyPropertyChanged("GradientAdjustTimeVisible");
            }
        }

        /// <summary>
        /// Shows the time only when it is nonzero and stores it with two decimals, e.g. 0.5 becomes
        /// "0.50". The time text is rewritten on every call, even when unchanged in value.
        /// </summary>
        private void UpdateGradientAdjustTime()
        {
            double seconds = CalculateGradientAdjustTime();
            if (seconds == 0)
            {
                GradientAdjustTimeVisible = false;
            }
            else
            {
                GradientAdjustTimeVisible = true;
            }

            GradientAdjustTime = string.Format("{0:f2}", seconds);
        }

        private double CalculateGradientAdjustTime()
        {
            // A missing or zero flow, or a zero volume, returns 0, which also avoids dividing by
            // zero. A result of 0 hides the time field.
            if (!_flow.HasValue || _flow.Value == 0 || _gradientAdjustVolume.Value == 0)
            {
                return 0;
            }

            // Divides the volume by the flow times 1000 and rounds half up to hundredths by adding
            // 0.5 before truncating. Volume 125 and flow 0.8 give 125/800 = 0.15625, then 15.625 +
            // 0.5 = 16.125, truncated to 16, so 0.16.
            double seconds = ((int)(_gradientAdjustVolume.Value / (_flow.Value * 1000.0) * 100.0 + 0.5));
            seconds = seconds / 100.0;

            if (seconds > _maxGradientAdjustTime)
            {
                seconds = _maxGradientAdjustTime;
            }

            return seconds;
        }

        /// <summary>
        /// Parses into a temporary, so invalid text keeps the previous number in
        /// _gradientAdjustVolume. The warning and the time then stay based on the last valid volume
        /// while the text shows the invalid input with its error.
        /// </summary>
        private void ValidateGradientAdjustVolume()
        {
            double? tempValue;
            if (ValidateDoubleData("GradientAdjustVolume", _gradientAdjustVolumeText, _gradientAdjustVolumeDesc, out tempValue))
            {
                _gradientAdjustVolume = tempValue;
            }

            NotifyPropertyChanged("GradientAdjustVolume");
        }

        public bool GradientAdjustValueVisible
        {
            get
            {
                return _gradientAdjustValueVisible;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustValueVisible == value)
                {
                    return;
                }

                _gradientAdjustValueVisible = value;
                NotifyPropertyChanged("GradientAdjustValueVisible");
            }
        }

        /// <summary>
        /// Set derives this from the gradient mode, and OnGradientModeChanged updates it on every
        /// mode change. Writes are ignored without gradient adjustment support.
        /// </summary>
        public bool GradientAdjustSettingsVisible
        {
            get
            {
                return _gradientAdjustSettingsVisible;
            }
            set
            {
                if (!_configData.Attribute_GradientAdjustmentSupported)
                {
                    return;
                }

                if (_gradientAdjustSettingsVisible == value)
                {
                    return;
                }

                _gradientAdjustSettingsVisible = value;
                NotifyPropertyChanged("GradientAdjustSettingsVisible");
            }
        }
        #endregion Gradient Adjustment

        /// <summary>
        /// Use Degassing unit
        /// </summary>
        public bool UseDegassingUnit
        {
            get
            {
                return _useDegassingUnit;
            }
            set
            {
                if (_useDegassingUnit == value)
                {
                    return;
                }
                _useDegassingUnit = value;
                NotifyPropertyChanged("UseDegassingUnit");
            }
        }

        public EnumLPGEMode LPGEMode
        {
            get
            {
                return _LPGEMode;
            }
            set
            {
                if (_LPGEMode == value)
                {
                    return;
                }

                _LPGEMode = value;
                NotifyPropertyChanged("LPGEMode");
            }
        }
        #endregion for Advanced
        #region for Autopurge/p
        public DataTable AutopurgeTable1st { get { return _autopurgeDataTable1st; } set { _autopurgeDataTable1st = value; } }
        public DataTable AutopurgeTable2nd { get { return _autopurgeDataTable2nd; } set { _autopurgeDataTable2nd = value; } }
        public DataTable AutopurgeTable3rd { get { return _autopurgeDataTable3rd; } set { _autopurgeDataTable3rd = value; } }
        public DataTable AutopurgeTable4th { get { return _autopurgeDataTable4th; } set { _autopurgeDataTable4th = value; } }

        /// <summary>
        /// The field isn't written here. SyncPurgeLines assigns it as step index 0 and may swap the
        /// old line into another step.
        /// </summary>
        public EnumMobilePhase PurgeLine1st
        {
            get
            {
                return _purgeLine1st;
            }
            set
            {
                if (_purgeLine1st == value)
                {
                    return;
                }
                SyncPurgeLines(0, value, _purgeLine1st);
            }
        }

        /// <summary>
        /// Step index 1 in SyncPurgeLines, which may give this step's old line to whichever step
        /// held the new one.
        /// </summary>
        public EnumMobilePhase PurgeLine2nd
        {
            get
            {
                return _purgeLine2nd;
            }
            set
            {
                if (_purgeLine2nd == value)
                {
                    return;
                }
                SyncPurgeLines(1, value, _purgeLine2nd);
            }
        }

        public EnumMobilePhase PurgeLine3rd
        {
            get
            {
                return _purgeLine3rd;
            }
            set
            {
                if (_purgeLine3rd == value)
                {
                    return;
                }
                SyncPurgeLines(2, value, _purgeLine3rd);
            }
        }

        public EnumMobilePhase PurgeLine4th
        {
            get
            {
                return _purgeLine4th;
            }
            set
            {
                if (_purgeLine4th == value)
                {
                    return;
                }
                SyncPurgeLines(3, value, _purgeLine4th);
            }
        }

        public string PurgeTime1st
        {
            get
            {
                return _purgeTime1stText;
            }
            set
            {
                if (_purgeTime1stText == value)
                {
                    return;
                }

                _purgeTime1stText = value;
                if (ValidateIntData("PurgeTime1st", _purgeTime1stText, _purgetime_ValueIdentification, out _purgeTime1st))
                {
                    // The text is rebuilt from the parsed int, so any input that parses to 7 shows
                    // as "7". Invalid text stays as typed.
                    _purgeTime1stText = _purgeTime1st.Value.ToString();
                }

                NotifyPropertyChanged("PurgeTime1st");
            }
        }

        public string PurgeTime2nd
        {
            get
            {
                return _purgeTime2ndText;
            }
            set
            {
                if (_purgeTime2ndText == value)
                {
                    return;
                }

                _purgeTime2ndText = value;
                if (ValidateIntData("PurgeTime2nd", _purgeTime2ndText, _purgetime_ValueIdentification, out _purgeTime2nd))
                {
                    _purgeTime2ndText = _purgeTime2nd.Value.ToString();
                }

                NotifyPropertyChanged("PurgeTime2nd");
            }
        }

        public string PurgeTime3rd
        {
            get
            {
                return _purgeTime3rdText;
            }
            set
            {
                if (_purgeTime3rdText == value)
                {
                    return;
                }

                _purgeTime3rdText = value;
                if (ValidateIntData("PurgeTime3rd", _purgeTime3rdText, _purgetime_ValueIdentification, out _purgeTime3rd))
                {
                    _purgeTime3rdText = _purgeTime3rd.Value.ToString();
                }

                NotifyPropertyChanged("PurgeTime3rd");
            }
        }

        public string PurgeTime4th
        {
            get
            {
                return _purgeTime4thText;
            }
            set
            {
                if (_purgeTime4thText == value)
                {
                    return;
                }

                _purgeTime4thText = value;
                if (ValidateIntData("PurgeTime4th", _purgeTime4thText, _purgetime_ValueIdentification, out _purgeTime4th))
                {
                    _purgeTime4thText = _purgeTime4th.Value.ToString();
                }

                NotifyPropertyChanged("PurgeTime4th");
            }
        }

        #region Conc. Replacement/p

        /// <summary>
        /// Toggling revalidates the time, because whether an unparsable time counts as an error
        /// depends on this flag.
        /// </summary>
        public bool InitConcReplacement
        {
            get
            {
                return _initConcReplacement;
            }
            set
            {
                if (_initConcReplacement == value)
                {
                    return;
                }
                _initConcReplacement = value;
                ValidateInitConcReplacementTime();
                NotifyPropertyChanged("InitConcReplacement");
            }
        }

        /// <summary>
        /// No equality check, so every assignment revalidates. InitConcReplacementTime is raised
        /// twice, once inside ValidateInitConcReplacementTime and once here.
        /// </summary>
        public string InitConcReplacementTime
        {
            get
            {
                return _initConcReplacementTimeText;
            }
            set
            {
                _initConcReplacementTimeText = value;
                ValidateInitConcReplacementTime();
                NotifyPropertyChanged("InitConcReplacementTime");
            }
        }

        /// <summary>
        /// When the feature is off, the error is cleared and the time becomes the parsed text if it
        /// parsed, else the description's Init value, and the result is always true. Off with text
        /// "abc" gives Init and no error; on with "abc" keeps the error and returns false.
        /// </summary>
        private bool ValidateInitConcReplacementTime()
        {
            bool ret = true;

            ret = ValidateIntData("InitConcReplacementTime", _initConcReplacementTimeText,
                _initConcReplacementTimeIdentification, out _initConcReplacementTime);

            if (!_initConcReplacement)   //if not use,then can be arbitrarily set
            {
                ClearErrorDict("InitConcReplacementTime");
                _initConcReplacementTime = ret ? Convert.ToInt32(_initConcReplacementTimeText) : _initConcReplacementTimeIdentification.Init;
                ret = true;
            }

            NotifyPropertyChanged("InitConcReplacementTime");

            return ret;
        }
        #endregion

        /// <summary>
        /// Unlike the isocratic list, this list includes None as a choice, since ExistLine treats
        /// None as existing. A step whose line no longer exists becomes None through the ref,
        /// bypassing SyncPurgeLines and notifications; SetConfiguration raises everything
        /// afterwards.
        /// </summary>
        private void InitializeAutopurgeMobilePhase(DataTable dataTable, ref EnumMobilePhase currentMobilePhase)
        {
            dataTable.Clear();

            foreach (EnumMobilePhase item in Enum.GetValues(typeof(EnumMobilePhase)))
            {
                if (!ExistLine(item))
                {
                    if (currentMobilePhase == item)
                    {
                        currentMobilePhase = EnumMobilePhase.None;
                    }

                    continue;
                }

                DataRow row = dataTable.NewRow();
                row["DataValue"] = item;
                row["Datatext"] = GetInitialMobilePhaseName(item);
                dataTable.Rows.Add(row);
            }
        }
        #endregion for Autopurge/p

        /// <summary>
        /// Only second-side lines depend on the configuration: A2 exists when port A has a valve,
        /// and likewise for B2, C2 and D2. First-side lines and None always exist.
        /// </summary>
        private bool ExistLine(EnumMobilePhase item)
        {
            bool retValue = true;
            switch (item)
            {
                case EnumMobilePhase.A2:
                    retValue = HasValvePortA;
                    break;
                case EnumMobilePhase.B2:
                    retValue = HasValvePortB;
                    break;
                case EnumMobilePhase.C2:
                    retValue = HasValvePortC;
                    break;
                case EnumMobilePhase.D2:
                    retValue = HasValvePortD;
                    break;

                default:
                    retValue = true;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Whether a line's port has a valve, so its label needs a side number. Both sides of a
        /// port give the same answer, and None gives false.
        /// </summary>
        private bool ExistSubLine(EnumMobilePhase item)
        {
            bool retValue = true;
            switch (item)
            {
                case EnumMobilePhase.A1:
                case EnumMobilePhase.A2:
                    retValue = HasValvePortA;
                    break;
                case EnumMobilePhase.B1:
                case EnumMobilePhase.B2:
                    retValue = HasValvePortB;
                    break;
                case EnumMobilePhase.C1:
                case EnumMobilePhase.C2:
                    retValue = HasValvePortC;
                    break;
                case EnumMobilePhase.D1:
                case EnumMobilePhase.D2:
                    retValue = HasValvePortD;
                    break;

                default:
                    retValue = false;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// A line missing from the first autopurge table becomes None. All four autopurge tables
        /// are built from the same configuration, so one check covers them. None is written without
        /// a uniqueness check, so several steps can be None.
        /// </summary>
        private void SyncPurgeLines(int index, EnumMobilePhase newLine, EnumMobilePhase oldLine)
        {
            if (_autopurgeDataTable1st.Rows.Find(newLine) == null)
            {
                newLine = EnumMobilePhase.None;
            }

            if (newLine == EnumMobilePhase.None)
            {
                UpdateLine(index, newLine);
                return;
            }

            List<EnumMobilePhase> lines = new List<EnumMobilePhase>(new EnumMobilePhase[] { _purgeLine1st, _purgeLine2nd, _purgeLine3rd, _purgeLine4th });
            // This step's own slot is blanked before searching, so the search finds only another
            // step holding the new line. If 1st is A1 and 2nd is B1, setting 1st to B1 moves A1 to
            // the 2nd step and B1 to the 1st.
            lines[index] = EnumMobilePhase.None;

            // Check if newLine already exists, if so swap with oldLine (which could be None if newly shown)
            bool lineInUse = lines.Exists(m => m == newLine);
            if (lineInUse)
            {
                int result = lines.FindIndex(m => m == newLine);
                UpdateLine(result, oldLine);
            }

            UpdateLine(index, newLine);
        }

        /// <summary>
        /// Writes the field and raises its property. An index outside 0 to 3 is ignored.
        /// </summary>
        private void UpdateLine(int index, EnumMobilePhase newLine)
        {
            switch (index)
            {
                case 0:
                    _purgeLine1st = newLine;
                    NotifyPropertyChanged("PurgeLine1st");
                    break;
                case 1:
                    _purgeLine2nd = newLine;
                    NotifyPropertyChanged("PurgeLine2nd");
                    break;
                case 2:
                    _purgeLine3rd = newLine;
                    NotifyPropertyChanged("PurgeLine3rd");
                    break;
                case 3:
                    _purgeLine4th = newLine;
                    NotifyPropertyChanged("PurgeLine4th");
                    break;
            }
        }
        #region IBindingUIData Members

        /// <summary>
        /// Set replaces this with a new instance, and Get reads its TimeProgram, so Get needs a Set
        /// to have run first.
        /// </summary>
        public Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData TimeProgramUIData { get; set; }

        /// <summary>
        /// エラー情報
        /// </summary>
        public string Error
        {
            get
            {
                return "";
            }

        }

        /// <summary>
        /// エラー情報
        /// </summary>
        /// <param name="columnName">プロパティ名</param>
        /// <returns>取得したエラー情報</returns>
        public string this[string columnName]
        {
            get
            {
                // Returns null rather than "" when the property has no entry, so a cleared key and
                // a never-validated key look the same.
                return _errorDict.ContainsKey(columnName) ? _errorDict[columnName] : null;
            }
        }
        #endregion
        #region Set, Get Conf
        /// <summary>
        /// set configuration
        /// </summary>
        /// <param name="configXml">config string</param>
        public void SetConfiguration(string configXml)
        {
            // XML that fails to parse, or that parses to something other than ConfigData, returns
            // here and leaves the previous configuration, tables and limits in place.
            object result = null;
            bool convert = XmlUtil.TryParse(configXml, ConfigData.Serializer, out result);
            ConfigData configData = result as ConfigData;
            if (!convert || configData == null)
            {
                return;
            }
            _configData = configData;

            _setConfiguartion = true;

            _configXml = configXml;

            // Tables are rebuilt for the new valve layout. All nine tables (isocratic, four per
            // port, four autopurge) must already be assigned, since each is cleared without a null
            // check.
            InitializeMobilePhase();

            InitializeMobilePhase(ConfigData.EnumMobilePhasePort.A);
            InitializeMobilePhase(ConfigData.EnumMobilePhasePort.B);
            InitializeMobilePhase(ConfigData.EnumMobilePhasePort.C);
            InitializeMobilePhase(ConfigData.EnumMobilePhasePort.D);

            InitializeAutopurgeMobilePhase(_autopurgeDataTable1st, ref _purgeLine1st);
            InitializeAutopurgeMobilePhase(_autopurgeDataTable2nd, ref _purgeLine2nd);
            InitializeAutopurgeMobilePhase(_autopurgeDataTable3rd, ref _purgeLine3rd);
            InitializeAutopurgeMobilePhase(_autopurgeDataTable4th, ref _purgeLine4th);
            NotifyAllParameters();

            // Limits come from property descriptions for the configured model and pressure unit,
            // so every later validation uses the new ranges. One description serves all
            // compressibility values and one serves all purge times.
            MethodPropertyManager propManager = new MethodPropertyManager();
            propManager.Model = _configData.Model;
            propManager.PressureUnitType = _configData.PressureUnit;
            propManager.LoadPropertyDescription();
            GetLimit(propManager.GetDescription("StopTime"), ref _stopTimeIdentification);
            GetLimit(propManager.GetDescription("Flow"), ref _flowIdentification);
            GetLimit(propManager.GetDescription("PercentA"), ref _percentAIdentification);
            GetLimit(propManager.GetDescription("PercentB"), ref _percentBIdentification);
            GetLimit(propManager.GetDescription("PercentC"), ref _percentCIdentification);
            GetLimit(propManager.GetDescription("PercentD"), ref _percentDIdentification);
            GetLimit(propManager.GetDescription("CurveB"), ref _curveBIdentification);
            GetLimit(propManager.GetDescription("CurveC"), ref _curveCIdentification);
            GetLimit(propManager.GetDescription("CurveD"), ref _curveDIdentification);
            GetLimit(propManager.GetDescription("MinimumPressureLimit"), ref _minimumPressureLimitDblIdentification);
            GetLimit(propManager.GetDescription("MaximumPressureLimit"), ref _maximumPressureLimitDblIdentification);
            GetLimit(propManager.GetDescription("CompressA1_Value"), ref _compress_ValueIdentification);
            GetLimit(propManager.GetDescription("PurgeTime1st"), ref _purgetime_ValueIdentification);
            GetLimit(propManager.GetDescription("InitConcReplacementTime"), ref _initConcReplacementTimeIdentification);

            // Gradient adjustment limits are loaded only when supported; otherwise both
            // descriptions keep their empty defaults.
            if (_configData.Attribute_GradientAdjustmentSupported)
            {
                GetLimit(propManager.GetDescription("GradientAdjustmentValue_Volume"), ref _gradientAdjustVolumeDesc);
                GetLimit(propManager.GetDescription("GradientAdjustmentValue_Time"), ref _gradientAdjustTimeDesc);
            }

            // Rebuilds the preview trace list for the new configuration, which
            // GetExpectedTraceData indexes by trace number.
            CreateTraceInfo();

            return;
        }
        #region AddErrorInfo
        /// <summary>
        /// set error information
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="id">error id</param>
        /// <param name="message">error message</param>
        public void AddErrorInforamtion(object sender, int id, string message)
        {
            // Errors from a gradient editor that is not active are dropped, and that editor's
            // whole section is cleared instead. The simple gradient UI reporting while advanced is
            // on clears every simple program error key. Senders of any other type are ignored.
            if (sender is Calvetix.LCDriver.LCBaseUI.TimeProgramUI)
            {
                AddTimeProgramUIError(id, message);
                return;
            }
            if (sender is AdvancedGradientSettingsUI)
            {
                if (!UseAdvancedGradientSetting)
                {
                    ClearFlowProgram();
                    return;
                }

                AddFlowProgramUIError(id, message);
                return;
            }

            if (sender is SimpleGradientSettingsUI)
            {
                if (UseAdvancedGradientSetting)
                {
                    ClearSimpleFlowProgram();
                    return;
                }
                AddSimpleFlowProgramUIError(id, message);
                return;
            }
        }
        #endregion
        public string TimeProgramSectionName { get; set; }

        /// <summary>
        /// Get/Set Tab Label.
        /// </summary>
        public string TabLabel
        {
            get
            {
                if (_configData == null)
                {
                    return "";
                }

                return _configData.ModelName;
            }
        }


        /// <summary>
        /// Notify from LC information setting UI
        /// </summary>
        public void SetTimeProgramDirty()
        {
            SetDirty();
        }

        /// <summary>
        /// Create time program resource.
        /// </summary>
        /// <returns>true : success / false : error</returns>
        public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port)
        {
            // Module name, ID and port are set before any check, so callers receive them even when
            // false is returned.
            timeProgramResources = new MethodUIResources();
            moduleName = Properties.Resources.TabLabel_Pump;
            moduleID = ResourcePropertyConst.MODULE_TYPE_PUMP;
            port = ResourcePropertyConst.MODULE_PORT_A;
            // Created once with its fixed ID, then reused; the Clear below empties it on every
            // call.
            if (_timeProgramCommandList == null)
            {
                _timeProgramCommandList = new KeyValueCollection();
                _timeProgramCommandList.ID = ResourcePropertyConst.ID_TIME_PROGRAM_COMMAND;
            }

            _timeProgramCommandList.Clear();

            // Without configuration the list stays empty, and nothing is added to the resources.
            if (_configData == null)
            {
                return false;
            }

            // The valve command is null without an installed valve or for an unknown model, and
            // the port command is null in gradient mode. Either way it is skipped, while the
            // degassing unit command is always added.
            KeyValueString_Identification_Default_PossibleValue valveCommand = CreateSolenoidValveCommand(_configData.ValveInstalled, _configData.Valve_Model,
                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_SV_A, Properties.Resources.TimeProgram_SV_A);

            KeyValueString_Identification_Default_PossibleValue portCommand = CreatePortValveCommand();

            if (valveCommand != null)
            {
                _timeProgramCommandList.Add(valveCommand);
            }
            if (portCommand != null)
            {
                _timeProgramCommandList.Add(portCommand);
            }

            KeyValueInt_Identification_Default_PossibleValue degassingUnitCommand = new KeyValueInt_Identification_Default_PossibleValue(ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_DEGASSING_UNIT,
                MethodUIData.InitTimeProgramDegassingUnit, Properties.Resources.TimeProgram_Command_SystemController_DegassingUnit, MethodUIData.InitTimeProgramDegassingUnit, MethodUIData.PossibleValuesDegassingUnit);
            _timeProgramCommandList.Add(degassingUnitCommand);


            if (_timeProgramCommandList.Entries == null || _timeProgramCommandList.Entries.Length == 0)
            {
                return false;
            }

            timeProgramResources.AddKeyValue(_timeProgramCommandList);
            return true;
        }
        #endregion
        #region Set/Get Data
        /// <summary>
        /// set method data
        /// </summary>
        public void Set(string settingsXml)
        {
            // Errors from the previously loaded method are cleared before the new values run
            // through the validating setters.
            ClearAllErrorDict();

            object result = null;
            bool convert = XmlUtil.TryParse(settingsXml, MethodData.Serializer, out result);
            _data = result as MethodData;
            if (!convert || result == null)
            {
                return;
            }

            // The method's embedded configuration XML is handed over before any value is set, so
            // the values are checked with the method's own layout and limits.
            SetConfiguration(_data.ConfigurationXml, this);

            // The mode is set first because it decides adjustment settings visibility and which
            // traces the later setters refresh.
            GradientMode = GetPumpOperationMode(_data.OperationMode);
            Flow = string.Format("{0:f4}", _data.Flow);
            // Assigned to the field, so the list is shared with _data and no FlowProgram change is
            // raised until NotifyAllParameters.
            _flowProgram = _data.FlowProgram;

            // The stop time minimum becomes the latest flow program time, so a stop time earlier
            // than the last step fails validation. Step times 2.0 and 15.5 make 15.5 the minimum.
            _stopTimeIdentification.Min = GetMaxFlowStopTime();
            StopTime = string.Format("{0:f2}", _data.StopTime);

            // The texts use %B to %D's one decimal. Each valid share recomputes %A, and the final
            // CalcPercentA covers texts equal to those already shown, for which the setters
            // returned early.
            PercentB = string.Format("{0:f1}", _data.PercentB);
            PercentC = string.Format("{0:f1}", _data.PercentC);
            PercentD = string.Format("{0:f1}", _data.PercentD);
            // %A is never read from the saved data; it is always the remainder of B, C and D.
            CalcPercentA();

            CurveB = string.Format("{0}", _data.CurveB);
            CurveC = string.Format("{0}", _data.CurveC);
            CurveD = string.Format("{0}", _data.CurveD);

            // MPa limits use one decimal and other units none, e.g. 12.34 MPa shows "12.3". The
            // minimum is set first because it is the maximum's lower bound.
            if (_data.PressureUnit == EnumPressureUnit.Unit_MPa)
            {
                MinimumPressureLimit = string.Format("{0:f1}", _data.MinimumPressureLimit);
                MaximumPressureLimit = string.Format("{0:f1}", _data.MaximumPressureLimit);
            }
            else
            {
                MinimumPressureLimit = string.Format("{0:f0}", _data.MinimumPressureLimit);
                MaximumPressureLimit = string.Format("{0:f0}", _data.MaximumPressureLimit);
            }

            // Assigned directly, so no trace refresh runs until the notifications at the end.
            _useAdvancedGradientSetting = _data.UseAdvancedGradientSetting;
            _solenoidValveModel = _data.SolenoidValveModel;

            // The isocratic bottle is decoded from the stored port and that port's valve side. The
            // per-port sides below are decoded separately for gradient mode from the same valve
            // positions.
            MobilePhase_Iso = ConvertIso2UIData(_data.MobilePhasePort,
                _data.PortA_ValvePosition, _data.PortB_ValvePosition,
                _data.PortC_ValvePosition, _data.PortD_ValvePosition);

            MobilePhase_A = Convert2UIData(_data.PortA_ValvePosition, 1);
            MobilePhase_B = Convert2UIData(_data.PortB_ValvePosition, 2);
            MobilePhase_C = Convert2UIData(_data.PortC_ValvePosition, 3);
            MobilePhase_D = Convert2UIData(_data.PortD_ValvePosition, 4);

            UseDegassingUnit = _data.UseDegassingUnit;
            LPGEMode = Convert2UIData(_data.LPGEMode);

            // Compressibility values go straight to the fields, bypassing validation and
            // notifications.
            _compressA1_Value = _data.CompressA1_Value;
            _compressA1_Type = _data.CompressA1_Type;
            _compressA2_Value = _data.CompressA2_Value;
            _compressA2_Type = _data.CompressA2_Type;
            _compressB1_Value = _data.CompressB1_Value;
            _compressB1_Type = _data.CompressB1_Type;
            _compressB2_Value = _data.CompressB2_Value;
            _compressB2_Type = _data.CompressB2_Type;
            _compressC1_Value = _data.CompressC1_Value;
            _compressC1_Type = _data.CompressC1_Type;
            _compressC2_Value = _data.CompressC2_Value;
            _compressC2_Type = _data.CompressC2_Type;
            _compressD1_Value = _data.CompressD1_Value;
            _compressD1_Type = _data.CompressD1_Type;
            _compressD2_Value = _data.CompressD2_Value;
            _compressD2_Type = _data.CompressD2_Type;

            MobilePhaseA1 = _data.MobilePhaseA1Name;
            MobilePhaseA2 = _data.MobilePhaseA2Name;
            MobilePhaseB1 = _data.MobilePhaseB1Name;
            MobilePhaseB2 = _data.MobilePhaseB2Name;
            MobilePhaseC1 = _data.MobilePhaseC1Name;
            MobilePhaseC2 = _data.MobilePhaseC2Name;
            MobilePhaseD1 = _data.MobilePhaseD1Name;
            MobilePhaseD2 = _data.MobilePhaseD2Name;

            _useCompressibilitySetting = _data.UseCompressibilitySetting;

            // Purge lines are assigned directly, bypassing the swap in SyncPurgeLines. A line
            // missing from the configuration becomes None in Convert2UIData.
            _purgeLine1st = Convert2UIData(_data.PurgeLine1st);
            _purgeLine2nd = Convert2UIData(_data.PurgeLine2nd);
            _purgeLine3rd = Convert2UIData(_data.PurgeLine3rd);
            _purgeLine4th = Convert2UIData(_data.PurgeLine4th);

            // "{0:d}" writes the stored ints as plain digits, which the purge time setters then
            // validate and normalize.
            PurgeTime1st = string.Format("{0:d}", _data.PurgeTime1st);
            PurgeTime2nd = string.Format("{0:d}", _data.PurgeTime2nd);
            PurgeTime3rd = string.Format("{0:d}", _data.PurgeTime3rd);
            PurgeTime4th = string.Format("{0:d}", _data.PurgeTime4th);

            // The flag is set before the time, so the time is validated with the right rule for an
            // unused feature.
            InitConcReplacement = _data.InitConcReplacement;
            InitConcReplacementTime = _data.InitConcReplacementTime.ToString();

            TimeProgramUIData = new Calvetix.LCDriver.LCBaseUI.TimeProgramUI.TimeProramUIData();
            TimeProgramUIData.TimeProgram = _data.TimeProgram;

            // The channel is set before the adjustment mode and volume, so the delay volume
            // warning compares against the right channel.
            FlowLine = Convert2EnumFlowLine(_data.Channel);

            if (_configData.Attribute_GradientAdjustmentSupported)
            {
                // Mode before volume, because every mode change resets the volume to "0"; the
                // reverse order would lose the stored volume. The volume is truncated to an int,
                // so 12.7 loads as "12".
                GradientAdjustMode = Convert2EnumAdjustMode(_data.GradientAdjustmentMode);
                GradientAdjustVolume = ((int)_data.GradientAdjustmentValue_Volume).ToString();
                GradientAdjustSettingsVisible = (GradientMode == EnumPumpOperationMode.Gradient);
            }

            // ClearDirty follows every setter, so replaying the values leaves the editor
            // unmodified. ValidatePresssureValue runs last and may rewrite the pressure limits
            // when the method was saved in another unit.
            NotifyAllParameters();
            ClearDirty();
            ValidatePresssureValue();
        }

        /// <summary>
        /// Converts only when the method's unit differs from the configured one. The stored
        /// MethodData numbers are converted, not the texts, with each description's maximum passed
        /// to the converter. _data then carries the configured unit, so a second call returns at
        /// once.
        /// </summary>
        private void ValidatePresssureValue()
        {
            if (_data == null)
            {
                return;
            }

            if (_data.PressureUnit == this.PressureUnitType)
            {
                return;
            }

            double value = 0;
            if (_minimumPressureLimitDbl.HasValue)
            {
                value = UnitConverter.ConvertPressureUnit(_data.MinimumPressureLimit,
                    _data.PressureUnit, _configData.PressureUnit, true, _minimumPressureLimitDblIdentification.Max);
                MinimumPressureLimit = FormatPressureValue(value, _configData.PressureUnit);
            }

            if (_maximumPressureLimitDbl.HasValue)
            {
                value = UnitConverter.ConvertPressureUnit(_data.MaximumPressureLimit,
                   _data.PressureUnit, _configData.PressureUnit, true, _maximumPressureLimitDblIdentification.Max);
                MaximumPressureLimit = FormatPressureValue(value, _configData.PressureUnit);
            }

            _data.PressureUnit = _configData.PressureUnit;
        }

        /// <summary>
        /// Same decimal rule as Set: one decimal for MPa and none otherwise, so 1500.6 in another
        /// unit shows "1501".
        /// </summary>
        private static string FormatPressureValue(double value, EnumPressureUnit unitType)
        {
            string retValue = "";
            if (unitType == EnumPressureUnit.Unit_MPa)
            {
                retValue = string.Format("{0:f1}", value);
            }
            else
            {
                retValue = string.Format("{0:f0}", value);
            }

            return retValue;
        }

        /// <summary>
        /// Unknown stored values fall back to A1. Any line missing from the configuration becomes
        /// None, e.g. a saved B2 on a pump without a valve on port B.
        /// </summary>
        private EnumMobilePhase Convert2UIData(MethodData.EnumPurgeLine purgeLine)
        {
            EnumMobilePhase retValue = EnumMobilePhase.A1;

            switch (purgeLine)
            {
                case MethodData.EnumPurgeLine.None:
                    retValue = EnumMobilePhase.None;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_A1:
                    retValue = EnumMobilePhase.A1;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_B1:
                    retValue = EnumMobilePhase.B1;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_C1:
                    retValue = EnumMobilePhase.C1;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_D1:
                    retValue = EnumMobilePhase.D1;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_A2:
                    retValue = EnumMobilePhase.A2;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_B2:
                    retValue = EnumMobilePhase.B2;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_C2:
                    retValue = EnumMobilePhase.C2;
                    break;
                case MethodData.EnumPurgeLine.MobilePhase_D2:
                    retValue = EnumMobilePhase.D2;
                    break;
            }

            if (!ExistLine(retValue))
            {
                retValue = EnumMobilePhase.None;
            }

            return retValue;
        }

        /// <summary>
        /// Decodes only the valve position of the stored port. An unknown port leaves A1.
        /// </summary>
        private EnumMobilePhase ConvertIso2UIData(
            ConfigData.EnumMobilePhasePort port,
            MethodData.EnumValvePosition valveA,
            MethodData.EnumValvePosition valveB,
            MethodData.EnumValvePosition valveC,
            MethodData.EnumValvePosition valveD)
        {
            EnumMobilePhase retValue = EnumMobilePhase.A1;
            switch (port)
            {
                case ConfigData.EnumMobilePhasePort.A:
                    retValue = Convert2UIData(valveA, 1);
                    break;
                case ConfigData.EnumMobilePhasePort.B:
                    retValue = Convert2UIData(valveB, 2);
                    break;
                case ConfigData.EnumMobilePhasePort.C:
                    retValue = Convert2UIData(valveC, 3);
                    break;
                case ConfigData.EnumMobilePhasePort.D:
                    retValue = Convert2UIData(valveD, 4);
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Ports 1 to 4 stand for A to D. Side_1 gives the first line and every other position the
        /// second. A second line without a valve, and any unknown port, give A1 whatever the port.
        /// </summary>
        private EnumMobilePhase Convert2UIData(MethodData.EnumValvePosition valvePos, int port)
        {
            EnumMobilePhase retValue = EnumMobilePhase.A1;
            switch (port)
            {
                case 1:
                    if (valvePos == MethodData.EnumValvePosition.Side_1)
                    {
                        retValue = EnumMobilePhase.A1;
                    }
                    else
                    {
                        retValue = EnumMobilePhase.A2;
                    }
                    break;
                case 2:
                    if (valvePos == MethodData.EnumValvePosition.Side_1)
                    {
                        retValue = EnumMobilePhase.B1;
                    }
                    else
                    {
                        retValue = EnumMobilePhase.B2;
                    }
                    break;
                case 3:
                    if (valvePos == MethodData.EnumValvePosition.Side_1)
                    {
                        retValue = EnumMobilePhase.C1;
                    }
                    else
                    {
                        retValue = EnumMobilePhase.C2;
                    }
                    break;
                case 4:
                    if (valvePos == MethodData.EnumValvePosition.Side_1)
                    {
                        retValue = EnumMobilePhase.D1;
                    }
                    else
                    {
                        retValue = EnumMobilePhase.D2;
                    }
                    break;
            }

            if (!ExistLine(retValue))
            {
                retValue = EnumMobilePhase.A1;
            }

            return retValue;
        }

        /// <summary>
        /// Stored modes outside the listed ones read as Auto.
        /// </summary>
        private EnumLPGEMode Convert2UIData(MethodData.EnumLPGEMode LPGEMode)
        {
            EnumLPGEMode retValue = EnumLPGEMode.Auto;
            switch (LPGEMode)
            {
                case MethodData.EnumLPGEMode.Auto:
                    retValue = EnumLPGEMode.Auto;
                    break;
                case MethodData.EnumLPGEMode.cycle_1:
                    retValue = EnumLPGEMode.Cycle1;
                    break;
                case MethodData.EnumLPGEMode.cycle_2:
                    retValue = EnumLPGEMode.Cycle2;
                    break;
                case MethodData.EnumLPGEMode.cycle_4:
                    retValue = EnumLPGEMode.Cycle4;
                    break;
                case MethodData.EnumLPGEMode.cycle_8:
                    retValue = EnumLPGEMode.Cycle8;
                    break;
                case MethodData.EnumLPGEMode.cycle_10:
                    retValue = EnumLPGEMode.Cycle10;
                    break;
            }

            return retValue;
        }

        /// <summary>
        /// Channel 1 maps to Line2; 0 and every other value map to Line1.
        /// </summary>
        private EnumFlowLine Convert2EnumFlowLine(int line)
        {
            switch (line)
            {
                case 0:
                    return EnumFlowLine.Line1;
                case 1:
                    return EnumFlowLine.Line2;
                default:
                    return EnumFlowLine.Line1;
            }
        }

        private EnumGradientAdjustUnit Convert2EnumAdjustUnit(MethodData.EnumGradientAdjustmentUnit unit)
        {
            switch (unit)
            {
                case MethodData.EnumGradientAdjustmentUnit.Volume:
                    return EnumGradientAdjustUnit.Volume;
                case MethodData.EnumGradientAdjustmentUnit.Time:
                    return EnumGradientAdjustUnit.Time;
                default:
                    return EnumGradientAdjustUnit.Volume;

            }
        }

        private EnumGradientAdjustMode Convert2EnumAdjustMode(MethodData.EnumGradientAdjustmentMode mode)
        {
            switch (mode)
            {
                case MethodData.EnumGradientAdjustmentMode.None:
                    return EnumGradientAdjustMode.None;
                case MethodData.EnumGradientAdjustmentMode.Auto:
                    return EnumGradientAdjustMode.Auto;
                case MethodData.EnumGradientAdjustmentMode.BeforeInjection:
                    return EnumGradientAdjustMode.BeforeInjection;
                case MethodData.EnumGradientAdjustmentMode.AfterInjection:
                    return EnumGradientAdjustMode.AfterInjection;
                default:
                    return EnumGradientAdjustMode.None;
            }
        }

        /// <summary>
        /// Get method data
        /// </summary>
        public void Get(out string settingsXml)
        {
            // Each .Value read in Get throws InvalidOperationException when its nullable holds no
            // value, so every numeric field must hold a parsed value before Get is called.
            _data.OperationMode = GetPumpMode(GradientMode);
            _data.StopTime = _stopTime.Value;
            _data.Flow = _flow.Value;
            _data.MinimumPressureLimit = _minimumPressureLimitDbl.Value;
            _data.MaximumPressureLimit = _maximumPressureLimitDbl.Value;
            _data.UseAdvancedGradientSetting = _useAdvancedGradientSetting;

            // Isocratic saves the chosen bottle as a port plus valve sides, zeroes the composition
            // and forces LPGE mode to Auto. The gradient branch saves one side per port and the
            // composition, with the stored port fixed to A.
            if (GradientMode == EnumPumpOperationMode.Isocratic)
            {
                ConvertIso2Data();
                // Zeroes the B, C and D percentages and curves both in _data and in every row of
                // _flowProgram, changing the rows in place, so the UI's flow program rows change
                // too.
                ConvertFlowProgramData2Iso();
                _data.LPGEModeValue = (int)MethodData.EnumLPGEMode.Auto;
            }
            else
            {
                // The LPGE mode is stored as its MethodData enum cast to int.
                _data.LPGEModeValue = (int)Convert2Data(LPGEMode);

                _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.A;
                _data.PortA_ValvePosition = Convert2Data(MobilePhase_A, 1);
                _data.PortB_ValvePosition = Convert2Data(MobilePhase_B, 2);
                _data.PortC_ValvePosition = Convert2Data(MobilePhase_C, 3);
                _data.PortD_ValvePosition = Convert2Data(MobilePhase_D, 4);

                _data.FlowProgram = _flowProgram;
                _data.PercentB = _percentB.Value;
                _data.PercentC = _percentC.Value;
                _data.PercentD = _percentD.Value;
                _data.CurveB = _curveB.Value;
                _data.CurveC = _curveC.Value;
                _data.CurveD = _curveD.Value;
            }

            _data.UseDegassingUnit = UseDegassingUnit;

            _data.CompressA1_Value = _compressA1_Value;
            _data.CompressA1_Type = _compressA1_Type;
            _data.CompressA2_Value = _compressA2_Value;
            _data.CompressA2_Type = _compressA2_Type;

            _data.CompressB1_Value = _compressB1_Value;
            _data.CompressB1_Type = _compressB1_Type;
            _data.CompressB2_Value = _compressB2_Value;
            _data.CompressB2_Type = _compressB2_Type;

            _data.CompressC1_Value = _compressC1_Value;
            _data.CompressC1_Type = _compressC1_Type;
            _data.CompressC2_Value = _compressC2_Value;
            _data.CompressC2_Type = _compressC2_Type;

            _data.CompressD1_Value = _compressD1_Value;
            _data.CompressD1_Type = _compressD1_Type;
            _data.CompressD2_Value = _compressD2_Value;
            _data.CompressD2_Type = _compressD2_Type;

            // The names are saved raw, without the generated fallback, so unnamed lines stay
            // blank.
            _data.MobilePhaseA1Name = MobilePhaseA1;
            _data.MobilePhaseA2Name = MobilePhaseA2;
            _data.MobilePhaseB1Name = MobilePhaseB1;
            _data.MobilePhaseB2Name = MobilePhaseB2;
            _data.MobilePhaseC1Name = MobilePhaseC1;
            _data.MobilePhaseC2Name = MobilePhaseC2;
            _data.MobilePhaseD1Name = MobilePhaseD1;
            _data.MobilePhaseD2Name = MobilePhaseD2;

            _data.UseCompressibilitySetting = _useCompressibilitySetting;

            // Purge lines map one to one; None is saved as the purge line None.
            _data.PurgeLine1st = Convert2Data(_purgeLine1st);
            _data.PurgeLine2nd = Convert2Data(_purgeLine2nd);
            _data.PurgeLine3rd = Convert2Data(_purgeLine3rd);
            _data.PurgeLine4th = Convert2Data(_purgeLine4th);

            _data.PurgeTime1st = _purgeTime1st.Value;
            _data.PurgeTime2nd = _purgeTime2nd.Value;
            _data.PurgeTime3rd = _purgeTime3rd.Value;
            _data.PurgeTime4th = _purgeTime4th.Value;

            _data.InitConcReplacement = InitConcReplacement;
            _data.InitConcReplacementTime = _initConcReplacementTime.Value;

            // Needs TimeProgramUIData, which only Set creates.
            _data.TimeProgram = TimeProgramUIData.TimeProgram;

            _data.Channel = Convert2IntFlowLine(_flowLine);
            _data.GradientAdjustmentMode = Convert2Data(_gradientAdjustMode);
            _data.GradientAdjustmentValue_Volume = _gradientAdjustVolume.Value;

            // The current configuration is embedded, so the next Set restores the same layout and
            // limits.
            _data.ConfigurationXml = GetConfiguration();

            settingsXml = XmlUtil.GetSerializedString(MethodData.Serializer, _data);
            // Clears the dirty flag only after serialization, so a Get counts as saving the
            // current state.
            ClearDirty();
        }

        private MethodData.EnumGradientAdjustmentUnit Convert2Data(EnumGradientAdjustUnit unit)
        {
            switch (unit)
            {
                case EnumGradientAdjustUnit.Volume:
                    return MethodData.EnumGradientAdjustmentUnit.Volume;
                case EnumGradientAdjustUnit.Time:
                    return MethodData.EnumGradientAdjustmentUnit.Time;
            }

            return MethodData.EnumGradientAdjustmentUnit.Volume;
        }

        private MethodData.EnumGradientAdjustmentMode Convert2Data(EnumGradientAdjustMode mode)
        {
            switch (mode)
            {
                case EnumGradientAdjustMode.None:
                    return MethodData.EnumGradientAdjustmentMode.None;
                case EnumGradientAdjustMode.Auto:
                    return MethodData.EnumGradientAdjustmentMode.Auto;
                case EnumGradientAdjustMode.BeforeInjection:
                    return MethodData.EnumGradientAdjustmentMode.BeforeInjection;
                case EnumGradientAdjustMode.AfterInjection:
                    return MethodData.EnumGradientAdjustmentMode.AfterInjection;
            }

            return MethodData.EnumGradientAdjustmentMode.None;
        }

        private int Convert2IntFlowLine(MethodUIData.EnumFlowLine line)
        {
            switch (line)
            {
                case EnumFlowLine.Line1:
                    return 0;
                case EnumFlowLine.Line2:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Clears composition for isocratic saving. The foreach writes through each row reference,
        /// so the list's own objects are changed.
        /// </summary>
        private void ConvertFlowProgramData2Iso()
        {
            _data.PercentB = 0;
            _data.PercentC = 0;
            _data.PercentD = 0;
            _data.CurveB = 0;
            _data.CurveC = 0;
            _data.CurveD = 0;

            foreach (FlowProgramData item in _flowProgram)
            {
                item.PercentB = 0;
                item.PercentC = 0;
                item.PercentD = 0;
                item.CurveB = 0;
                item.CurveC = 0;
                item.CurveD = 0;
            }
        }

        /// <summary>
        /// Every port starts at Side_1 and only the chosen port may move to Side_2. C2 gives port C
        /// with C on Side_2 and A, B and D on Side_1.
        /// </summary>
        private void ConvertIso2Data()
        {
            _data.PortA_ValvePosition = MethodData.EnumValvePosition.Side_1;
            _data.PortB_ValvePosition = MethodData.EnumValvePosition.Side_1;
            _data.PortC_ValvePosition = MethodData.EnumValvePosition.Side_1;
            _data.PortD_ValvePosition = MethodData.EnumValvePosition.Side_1;

            switch (MobilePhase_Iso)
            {
                case EnumMobilePhase.A1:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.A;
                    break;
                case EnumMobilePhase.A2:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.A;
                    _data.PortA_ValvePosition = MethodData.EnumValvePosition.Side_2;
                    break;
                case EnumMobilePhase.B1:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.B;
                    break;
                case EnumMobilePhase.B2:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.B;
                    _data.PortB_ValvePosition = MethodData.EnumValvePosition.Side_2;
                    break;
                case EnumMobilePhase.C1:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.C;
                    break;
                case EnumMobilePhase.C2:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.C;
                    _data.PortC_ValvePosition = MethodData.EnumValvePosition.Side_2;
                    break;
                case EnumMobilePhase.D1:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.D;
                    break;
                case EnumMobilePhase.D2:
                    _data.MobilePhasePort = ConfigData.EnumMobilePhasePort.D;
                    _data.PortD_ValvePosition = MethodData.EnumValvePosition.Side_2;
                    break;
            }
        }

        /// <summary>
        /// Returns Side_2 only when the selection is the given port's second line, e.g. port 2 with
        /// B2. A selection belonging to another port, or any unknown port paired with a non-A
        /// selection, gives Side_1.
        /// </summary>
        private MethodData.EnumValvePosition Convert2Data(MethodUIData.EnumMobilePhase uiValvePos, int port)
        {
            EnumMobilePhase side_1 = EnumMobilePhase.A1;
            EnumMobilePhase side_2 = EnumMobilePhase.A2;
            switch (port)
            {
                case 1:
                    side_1 = EnumMobilePhase.A1;
                    side_2 = EnumMobilePhase.A2;
                    break;
                case 2:
                    side_1 = EnumMobilePhase.B1;
                    side_2 = EnumMobilePhase.B2;
                    break;
                case 3:
                    side_1 = EnumMobilePhase.C1;
                    side_2 = EnumMobilePhase.C2;
                    break;
                case 4:
                    side_1 = EnumMobilePhase.D1;
                    side_2 = EnumMobilePhase.D2;
                    break;
            }

            if (uiValvePos == side_1)
            {
                return MethodData.EnumValvePosition.Side_1;
            }

            if (uiValvePos == side_2)
            {
                return MethodData.EnumValvePosition.Side_2;
            }

            return MethodData.EnumValvePosition.Side_1;
        }

        /// <summary>
        /// Maps one to one; values outside the enum fall back to MobilePhase_A1.
        /// </summary>
        private MethodData.EnumPurgeLine Convert2Data(MethodUIData.EnumMobilePhase uiPurgeLine)
        {
            MethodData.EnumPurgeLine retValue = MethodData.EnumPurgeLine.MobilePhase_A1;
            switch (uiPurgeLine)
            {
                case EnumMobilePhase.None:
                    retValue = MethodData.EnumPurgeLine.None;
                    break;
                case EnumMobilePhase.A1:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_A1;
                    break;
                case EnumMobilePhase.A2:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_A2;
                    break;
                case EnumMobilePhase.B1:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_B1;
                    break;
                case EnumMobilePhase.B2:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_B2;
                    break;
                case EnumMobilePhase.C1:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_C1;
                    break;
                case EnumMobilePhase.C2:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_C2;
                    break;
                case EnumMobilePhase.D1:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_D1;
                    break;
                case EnumMobilePhase.D2:
                    retValue = MethodData.EnumPurgeLine.MobilePhase_D2;
                    break;
            }

            return retValue;
        }

        private MethodData.EnumLPGEMode Convert2Data(MethodUIData.EnumLPGEMode uiLPGEMode)
        {
            MethodData.EnumLPGEMode retValue = MethodData.EnumLPGEMode.Auto;
            switch (uiLPGEMode)
            {
                case EnumLPGEMode.Auto:
                    retValue = MethodData.EnumLPGEMode.Auto;
                    break;
                case EnumLPGEMode.Cycle1:
                    retValue = MethodData.EnumLPGEMode.cycle_1;
                    break;
                case EnumLPGEMode.Cycle2:
                    retValue = MethodData.EnumLPGEMode.cycle_2;
                    break;
                case EnumLPGEMode.Cycle4:
                    retValue = MethodData.EnumLPGEMode.cycle_4;
                    break;
                case EnumLPGEMode.Cycle8:
                    retValue = MethodData.EnumLPGEMode.cycle_8;
                    break;
                case EnumLPGEMode.Cycle10:
                    retValue = MethodData.EnumLPGEMode.cycle_10;
                    break;
            }

            return retValue;

        }

        /// <summary>
        /// Return whether valid.
        /// </summary>
        public bool Validate()
        {
            return ValidateError();
        }
        #endregion
        #region Misc Method

        /// <summary>
        /// Return Dirty flag.
        /// </summary>
        public bool IsDirty()
        {
            return Dirty;
        }

        /// <summary>
        /// Set UI enables flag.
        /// </summary>
        /// <param name="isReadOnly">true:read only false:enabled</param>
        public void SetReadonlyMode(bool isReadOnly)
        {
            this.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// Get help ID.
        /// </summary>
        public string GetHelpID()
        {
            return HelpProcedure.GetHelpID(HelpProcedure.EnumIntegratedLCHelpID.UC_Method_Pump);
        }

        /// <summary>
        /// Get LC type.
        /// </summary>
        /// <returns>LC type</returns>
        public EnumIntegratedLCModel GetModel()
        {
            return _configData.Model;
        }

        /// <summary>
        /// Values 0 to 11 are cast directly; anything else, e.g. 12 or -1, becomes Water.
        /// </summary>
        private MethodData.EnumCompressibilityComposition ConvertCompressibilityComposition(int value)
        {
            MethodData.EnumCompressibilityComposition retValue = MethodData.EnumCompressibilityComposition.Water;

            if (0 <= value && value <= 11)
            {
                retValue = (MethodData.EnumCompressibilityComposition)value;
            }

            return retValue;
        }
        #endregion
        #region Data access

        /// <summary>
        /// The mode in the shared pump mode enum: gradient reports LPGE, and isocratic or any other
        /// value reports ISO.
        /// </summary>
        public EnumPumpMode OperationMode
        {
            get
            {
                switch (_operationMode)
                {
                    case EnumPumpOperationMode.Isocratic:
                        return EnumPumpMode.ISO;
                    case EnumPumpOperationMode.Gradient:
                        return EnumPumpMode.LPGE;
                    default:
                        return EnumPumpMode.ISO;
                }
            }
        }

        /// <summary>
        /// Unknown pump modes load as isocratic.
        /// </summary>
        private EnumPumpOperationMode GetPumpOperationMode(EnumPumpMode pumpmode)
        {
            switch (pumpmode)
            {
                case EnumPumpMode.ISO:
                    return EnumPumpOperationMode.Isocratic;
                case EnumPumpMode.LPGE:
                    return EnumPumpOperationMode.Gradient;
                default:
                    return EnumPumpOperationMode.Isocratic;
            }
        }

        private EnumPumpMode GetPumpMode(EnumPumpOperationMode gradientMode)
        {
            switch (gradientMode)
            {
                case EnumPumpOperationMode.Isocratic:
                    return EnumPumpMode.ISO;
                case EnumPumpOperationMode.Gradient:
                    return EnumPumpMode.LPGE;
                default:
                    return EnumPumpMode.ISO;
            }
        }

        public EnumSolenoidValveModel SolenoidValveType
        {
            get
            {
                if (_configData == null)
                {
                    return EnumSolenoidValveModel.None;
                }

                return _configData.Valve_Model;
            }
        }

        /// <summary>
        /// Without configuration, valves 1 to 3 default to ports A, B and C.
        /// </summary>
        public ConfigData.EnumMobilePhasePort Valve1ConnectPort
        {
            get
            {
                if (_configData == null)
                {
                    return ConfigData.EnumMobilePhasePort.A;
                }

                return _configData.Valve1_ConnectedPort;
            }
        }

        public ConfigData.EnumMobilePhasePort Valve2ConnectPort
        {
            get
            {
                if (_configData == null)
                {
                    return ConfigData.EnumMobilePhasePort.B;
                }

                return _configData.Valve2_ConnectedPort;
            }
        }

        public ConfigData.EnumMobilePhasePort Valve3ConnectPort
        {
            get
            {
                if (_configData == null)
                {
                    return ConfigData.EnumMobilePhasePort.C;
                }

                return _configData.Valve3_ConnectedPort;
            }
        }

        /// <summary>
        /// The key is the section prefix plus the row id, so a later report for the same row
        /// replaces the earlier message.
        /// </summary>
        private void AddFlowProgramUIError(int id, string errorMessage)
        {
            string key = CreateFlowProgramErrorKey(id);
            UdpateErrorMessage(key, errorMessage);
        }

        private void AddSimpleFlowProgramUIError(int id, string errorMessage)
        {
            string key = CreateSimpleFlowProgramErrorKey(id);
            UdpateErrorMessage(key, errorMessage);
        }

        private void AddTimeProgramUIError(int id, string errorMessage)
        {
            string key = CreateTimeProgramErrorKey(id);
            UdpateErrorMessage(key, errorMessage);
        }

        /// <summary>
        /// Matching keys are gathered first and cleared in a second loop, so _errorDict.Keys isn't
        /// being enumerated while ClearErrorDict changes the dictionary.
        /// </summary>
        private void ClearSimpleFlowProgram()
        {
            List<string> list = new List<string>();
            foreach (var item in _errorDict.Keys)
            {
                if (item.Contains(SimpleFlowProgramSection))
                {
                    list.Add(item);
                }
            }

            foreach (var item in list)
            {
                ClearErrorDict(item);
            }
        }

        private void ClearFlowProgram()
        {
            List<string> list = new List<string>();
            foreach (var item in _errorDict.Keys)
            {
                if (item.Contains(FlowProgramSection))
                {
                    list.Add(item);
                }
            }

            foreach (var item in list)
            {
                ClearErrorDict(item);
            }
        }

        /// <summary>
        /// Row 12 of the advanced grid gives "__ID__FlowProgram_12", which GetErrorIndex and
        /// OnGetErrorText find by substring.
        /// </summary>
        private string CreateFlowProgramErrorKey(int id)
        {
            return string.Format("{0}{1}", FlowProgramSection, id);
        }

        private string CreateSimpleFlowProgramErrorKey(int id)
        {
            return string.Format("{0}{1}", SimpleFlowProgramSection, id);
        }

        private string CreateTimeProgramErrorKey(int id)
        {
            return string.Format("{0}{1}", TimeProgramSection, id);
        }

        /// <summary>
        /// Builds a choice command whose values are the raw valve settings and whose names are
        /// their report texts, with the first setting as the default. Returns null when no valve is
        /// installed or for a model other than the two handled here.
        /// </summary>
        private KeyValueString_Identification_Default_PossibleValue CreateSolenoidValveCommand(bool valveInstalled, EnumSolenoidValveModel model,
            string commandID, string commandText)
        {
            KeyValueString_Identification_Default_PossibleValue command = null;
            string initVal = string.Empty;
            string[] possibleValue = null;
            KeyValueString_Named[] names = null;

            if (!valveInstalled || model == EnumSolenoidValveModel.None)
            {
                return null;
            }

            bool isAssignValue = false;
            switch (model)
            {
                case EnumSolenoidValveModel.FCV11ALS:
                    isAssignValue = true;
                    possibleValue = PossibleValuesFCV11ALS;
                    break;
                case EnumSolenoidValveModel.FCV11AL:
                    isAssignValue = true;
                    possibleValue = PossibleValuesFCV11AL;
                    break;
            }

            if (isAssignValue)
            {
                names = new KeyValueString_Named[possibleValue.Length];
                for (int index = 0; index < possibleValue.Length; index++)
                {
                    names[index] = new KeyValueString_Named(possibleValue[index], ConvertReportText(possibleValue[index], _configData));
                }

                initVal = possibleValue[0];
                command = new KeyValueString_Identification_Default_PossibleValue(commandID,
                    initVal, commandText, initVal, names);
            }

            return command;
        }

        /// <summary>
        /// Rewrites valve sides A and B as 1 and 2, then prefixes port letters taken from the
        /// configuration. Single-valve model with valve 1 on port C: "B" becomes "C-2". Without an
        /// installed known valve the digits alone come back, so "B-A-A" gives "2-1-1".
        /// </summary>
        public static string ConvertReportText(string valveDirection, ConfigData configData)
        {
            // The replacement runs before any port letter is added, so port letters A and B in the
            // result are never turned into digits.
            valveDirection = valveDirection.Replace("A", "1");
            valveDirection = valveDirection.Replace("B", "2");

            string retText = valveDirection;
            if (configData == null || !configData.ValveInstalled)
            {
                return retText;
            }

            if (configData.Valve_Model != EnumSolenoidValveModel.FCV11ALS
                && configData.Valve_Model != EnumSolenoidValveModel.FCV11AL)
            {
                return retText;
            }

            switch (configData.Valve_Model)
            {
                case EnumSolenoidValveModel.FCV11ALS:
                    retText = CreateFCV11ALReportText(valveDirection,
                        configData.Valve1_ConnectedPort, configData.Valve2_ConnectedPort,
                        configData.Valve3_ConnectedPort);
                    break;
                case EnumSolenoidValveModel.FCV11AL:
                    retText = string.Format("{0}-{1}", configData.Valve1_ConnectedPort.ToString(), valveDirection);
                    break;
            }

            return retText;
        }

        /// <summary>
        /// Pairs each port with the side of the valve connected to it, listed in port order A to D.
        /// Valves on ports B, A and D with "1-2-1" give "A-2, B-1, D-1", because A is the second
        /// valve.
        /// </summary>
        private static string CreateFCV11ALReportText(string valveDirection,
            ConfigData.EnumMobilePhasePort port1, ConfigData.EnumMobilePhasePort port2, ConfigData.EnumMobilePhasePort port3)
        {
            string[] values = valveDirection.Split('-');
            List<ConfigData.EnumMobilePhasePort> ports = new List<ConfigData.EnumMobilePhasePort>(new ConfigData.EnumMobilePhasePort[] { port1, port2, port3 });

            List<string> texts = new List<string>();

            int index = ports.IndexOf(ConfigData.EnumMobilePhasePort.A);
            if (0 <= index)
            {
                texts.Add(string.Format("{0}-{1}", ConfigData.EnumMobilePhasePort.A.ToString(), values[index]));
            }

            index = ports.IndexOf(ConfigData.EnumMobilePhasePort.B);
            if (0 <= index)
            {
                texts.Add(string.Format("{0}-{1}", ConfigData.EnumMobilePhasePort.B.ToString(), values[index]));
            }

            index = ports.IndexOf(ConfigData.EnumMobilePhasePort.C);
            if (0 <= index)
            {
                texts.Add(string.Format("{0}-{1}", ConfigData.EnumMobilePhasePort.C.ToString(), values[index]));
            }

            index = ports.IndexOf(ConfigData.EnumMobilePhasePort.D);
            if (0 <= index)
            {
                texts.Add(string.Format("{0}-{1}", ConfigData.EnumMobilePhasePort.D.ToString(), values[index]));
            }

            // IndexOf finds only the first valve on a port, so two valves on one port yield fewer
            // than three texts. The digit string is then returned unchanged.
            if (texts.Count != 3)
            {
                return valveDirection;
            }

            return string.Format("{0}, {1}, {2}",
                texts[0], texts[1], texts[2]);
        }

        /// <summary>
        /// Offered only outside gradient mode, with ports A to D as both values and names and A as
        /// the default. IsGradient is false without configuration, so the command would be built
        /// then too.
        /// </summary>
        private KeyValueString_Identification_Default_PossibleValue CreatePortValveCommand()
        {
            if (IsGradient)
            {
                return null;
            }

            string initVal = string.Empty;
            string[] possibleValue = null;
            KeyValueString_Named[] names = null;

            possibleValue = PossibleValuesPort;
            names = new KeyValueString_Named[possibleValue.Length];
            for (int index = 0; index < possibleValue.Length; index++)
            {
                names[index] = new KeyValueString_Named(possibleValue[index], possibleValue[index]);
            }

            initVal = possibleValue[0];

            return new KeyValueString_Identification_Default_PossibleValue(
                ResourcePropertyConst.ID_TIME_PROGRAM_PUMP_Port,
                initVal, "Port", initVal, names);
        }

        #endregion
        #region Notify

        /// <summary>
        /// A null property name is the usual property-change signal that every bound property
        /// changed.
        /// </summary>
        internal void NotifyAllParameters()
        {
            NotifyPropertyChanged(null);
        }
        #endregion

        /// <summary>
        /// Formats the first error by its key's section. General fields show the bare message,
        /// other sections get their name through AddSectionName, and a key outside every section
        /// gives "". The checks run in sequence, so a key matching several takes the last match's
        /// format.
        /// </summary>
        protected override string OnGetErrorText()
        {
            KeyValuePair<string, string> pair = GetFirstError();
            if (string.IsNullOrEmpty(pair.Value))
            {
                return "";
            }

            string retValue = "";
            if (GeneralSection.Contains(pair.Key))
            {
                retValue = pair.Value;
            }

            if (pair.Key.Contains(SimpleFlowProgramSection))
            {
                retValue = AddSectionName(pair.Value, FlowProgramSectionName);
            }

            if (pair.Key.Contains(FlowProgramSection))
            {
                retValue = AddSectionName(pair.Value, FlowProgramSectionName);
            }

            if (MobilePhaseSwichingValveSection.Contains(pair.Key))
            {
                retValue = AddSectionName(pair.Value, MobilePhaseSwichingValveSectionName);
            }

            if (MobilePhaseSection.Contains(pair.Key))
            {
                retValue = AddSectionName(pair.Value, MobilePhaseSectionName);
            }

            if (GradientAdjustmentSection.Contains(pair.Key))
            {
                retValue = AddSectionName(pair.Value, GradientAdjustmentSectionName);
            }

            if (AutopurgeSection.Contains(pair.Key))
            {
                retValue = AddSectionName(pair.Value, AutopurgeSectionName);
            }

            if (pair.Key.Contains(TimeProgramSection))
            {
                retValue = AddSectionName(pair.Value, TimeProgramSectionName);
            }

            return retValue;
        }

        /// <summary>
        /// Gives each key a position by section: general 0 to 10, simple program rows from 11 with
        /// 20 slots, advanced rows from 31 with 400 slots, then mobile phase 431 to 446, gradient
        /// adjustment 447, autopurge 448 to 452 and time program rows from 453. Unknown keys get
        /// int.MaxValue, which places them last.
        /// </summary>
        protected override int GetErrorIndex(string key)
        {
            int indexBase = 0;
            if (GeneralSection.Contains(key))
            {
                return GeneralSection.FindIndex(m => m == key);
            }

            indexBase += GeneralSection.Count;
            if (key.Contains(SimpleFlowProgramSection))
            {
                return GetIndexNumber(key, SimpleFlowProgramSection) + indexBase;
            }

            indexBase += 20;
            if (key.Contains(FlowProgramSection))
            {
                return GetIndexNumber(key, FlowProgramSection) + indexBase;
            }

            indexBase += 100 * 4;
            if (MobilePhaseSwichingValveSection.Contains(key))
            {
                return MobilePhaseSwichingValveSection.FindIndex(m => m == key) + indexBase;
            }

            indexBase += MobilePhaseSwichingValveSection.Count;
            if (MobilePhaseSection.Contains(key))
            {
                return MobilePhaseSection.FindIndex(m => m == key) + indexBase;
            }

            indexBase += MobilePhaseSection.Count;
            if (GradientAdjustmentSection.Contains(key))
            {
                return GradientAdjustmentSection.FindIndex(m => m == key) + indexBase;
            }

            indexBase += GradientAdjustmentSection.Count;
            if (AutopurgeSection.Contains(key))
            {
                return AutopurgeSection.FindIndex(m => m == key) + indexBase;
            }

            indexBase += AutopurgeSection.Count;
            if (key.Contains(TimeProgramSection))
            {
                return GetIndexNumber(key, TimeProgramSection) + indexBase;
            }
            return int.MaxValue;
        }

        /// <summary>
        /// Gives each item a bottle image: a port with a valve uses the numbered side images, and a
        /// port without one uses the plain letter image. None items get no image.
        /// </summary>
        public static void SetMobilePhaseIcon(UltraComboEditor combo, MethodUIData data)
        {
            if (combo == null || combo.Items == null)
            {
                return;
            }

            foreach (Infragistics.Win.ValueListItem item in combo.Items)
            {
                // The first item that already has an image, or whose value isn't an
                // EnumMobilePhase, ends the whole loop, treating the list as already done.
                if (item.Appearance.Image != null)
                {
                    return;
                }

                if (!(item.DataValue is MethodUIData.EnumMobilePhase))
                {
                    return;
                }

                switch ((MethodUIData.EnumMobilePhase)item.DataValue)
                {
                    case MethodUIData.EnumMobilePhase.A1:
                        if (data.HasValvePortA)
                        {
                            item.Appearance.Image = Properties.Resources.BottleA_1;
                        }
                        else
                        {
                            item.Appearance.Image = Properties.Resources.BottleA;
                        }
                        break;
                    case MethodUIData.EnumMobilePhase.A2:
                        item.Appearance.Image = Properties.Resources.BottleA_2;
                        break;
                    case MethodUIData.EnumMobilePhase.B1:
                        if (data.HasValvePortB)
                        {
                            item.Appearance.Image = Properties.Resources.BottleB_1;
                        }
                        else
                        {
                            item.Appearance.Image = Properties.Resources.BottleB;
                        }
                        break;
                    case MethodUIData.EnumMobilePhase.B2:
                        item.Appearance.Image = Properties.Resources.BottleB_2;
                        break;
                    case MethodUIData.EnumMobilePhase.C1:
                        if (data.HasValvePortC)
                        {
                            item.Appearance.Image = Properties.Resources.BottleC_1;
                        }
                        else
                        {
                            item.Appearance.Image = Properties.Resources.BottleC;
                        }
                        break;
                    case MethodUIData.EnumMobilePhase.C2:
                        item.Appearance.Image = Properties.Resources.BottleC_2;
                        break;
                    case MethodUIData.EnumMobilePhase.D1:
                        if (data.HasValvePortD)
                        {
                            item.Appearance.Image = Properties.Resources.BottleD_1;
                        }
                        else
                        {
                            item.Appearance.Image = Properties.Resources.BottleD;
                        }
                        break;
                    case MethodUIData.EnumMobilePhase.D2:
                        item.Appearance.Image = Properties.Resources.BottleD_2;
                        break;
                }
            }
        }

        /// <summary>
        /// Only defined values are cast, so 8 gives Cycle8 while 3 gives Auto.
        /// </summary>
        public EnumLPGEMode GetLPGEMode(int lpge)
        {
            if (Enum.IsDefined(typeof(MethodUIData.EnumLPGEMode), lpge))
            {
                return (MethodUIData.EnumLPGEMode)lpge;
            }

            return MethodUIData.EnumLPGEMode.Auto;
        }


        /// <summary>
        /// Raises the stop time minimum to the flow program's last time and revalidates the current
        /// text, so a stop time now shorter than the program shows an error.
        /// </summary>
        internal void UpdateMaxFlowProgramTime(double flowProgramMaxTime)
        {
            _stopTimeIdentification.Min = flowProgramMaxTime;
            ValidateStopTime();
        }

        /// <summary>
        /// With stop time editing disabled in optional settings, the stop time is forced to the
        /// current minimum and counts as valid. Otherwise StopTime is raised only when the error
        /// state flips, e.g. from error to valid after the minimum drops.
        /// </summary>
        private bool ValidateStopTime()
        {
            bool hadError = false;
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                _stopTime = _stopTimeIdentification.Min;
                return true;
            }

            // A key with an empty message counts as no error, so only a non-empty message marks a
            // prior error.
            if (_errorDict.ContainsKey("StopTime"))
            {
                hadError = !string.IsNullOrEmpty(_errorDict["StopTime"]);
            }

            bool valid = ValidateDoubleData("StopTime", _stopTimeText, _stopTimeIdentification, out _stopTime);

            bool errorStateFlipped = false;
            if (hadError)
            {
                errorStateFlipped = valid;
            }
            else
            {
                errorStateFlipped = !valid;
            }

            if (errorStateFlipped)
            {
                NotifyPropertyChanged("StopTime");
            }

            return valid;
        }

        /// <summary>
        /// Largest step time in the loaded program, never below 0.01. An empty program gives 0.01,
        /// null rows are skipped, and times 0, 5.5 and 12 give 12.
        /// </summary>
        private double GetMaxFlowStopTime()
        {
            double time = 0.01;
            foreach (var item in _data.FlowProgram)
            {
                if (item == null)
                {
                    continue;
                }

                if (time < item.Time)
                {
                    time = item.Time;
                }
            }

            return time;
        }

        #region Graph
        #region TraceInfo

        /// <summary>
        /// Trace numbers passed to the configuration start at 1. Numbers that throw
        /// ArgumentException are skipped, so later entries move down and list index i can hold a
        /// higher trace.
        /// </summary>
        private void CreateTraceInfo()
        {
            ConfigTraceInfo configInfo = new ConfigTraceInfo();
            configInfo.Config = this._configData;
            configInfo.NotifyConfigChange();

            int totalNumTrace = configInfo.NumExpectedTraces;
            _traceInfoList = new List<Calvetix.UniversalControl.DataInterfaces.IUCExpectedTraceInfo>();
            for (int i = 0; i < totalNumTrace; i++)
            {
                try
                {
                    _traceInfoList.Add(configInfo.GetExpectedTraceInfo(i + 1));
                }
                catch (ArgumentException)
                {
                    continue;
                }
            }
        }

        /// <summary>
        /// Builds one preview trace. It fails, and returns false, when the trace number is out of
        /// range, when the trace info is not the expected helper type, when flow, stop time, a
        /// percentage or a curve has not parsed, or when the trace creator throws.
        /// </summary>
        public bool GetExpectedTraceData(int traceNumber, List<TimeProgramData> timeProgramData, List<FlowProgramData> flowProgram, out double[] time, out double[] data)
        {
            time = null;
            data = null;

            if (_traceInfoList == null || _traceInfoList.Count == 0 || _traceInfoList.Count <= traceNumber)
            {
                return false;
            }

            ExpectedTraceInfoHelper traceInfo = _traceInfoList[traceNumber] as ExpectedTraceInfoHelper;
            if (traceInfo == null)
            {
                return false;
            }

            if (!_flow.HasValue || !_stopTime.HasValue
                || !_percentB.HasValue || !_percentC.HasValue || !_percentD.HasValue
                || !_curveB.HasValue || !_curveC.HasValue || !_curveD.HasValue)
            {
                return false;
            }

            TraceDataCreator.ExpectedTraceParameter parameter = new TraceDataCreator.ExpectedTraceParameter();
            parameter.Flow = _flow.Value;
            parameter.PercentB = _percentB.Value;
            parameter.PercentC = _percentC.Value;
            parameter.PercentD = _percentD.Value;
            parameter.CurveB = _curveB.Value;
            parameter.CurveC = _curveC.Value;
            parameter.CurveD = _curveD.Value;
            parameter.StopTime = _stopTime.Value;
            parameter.OperateMode = _operationMode;
            // A new list holds the same row objects, minus null rows and rows at time exactly 0.0.
            parameter.FlowProgram = new List<FlowProgramData>();
            foreach (var item in flowProgram)
            {
                if (item == null)
                {
                    continue;
                }

                // Equals(0.0) drops only rows at exactly zero; a row at 0.001 is kept.
                if (item.Time.Equals(0.0))
                {
                    continue;
                }

                parameter.FlowProgram.Add(item);
            }

            // Any exception from the trace creator becomes a false result, so a preview failure
            // can't propagate into the editor.
            try
            {
                TraceDataCreator.CreateExpectedTraceData(this._configData, parameter, traceInfo, out time, out data);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refreshes every trace the base class counts, for changes such as stop time or the
        /// gradient editor that affect all traces.
        /// </summary>
        private void NotifyAllUpdateExpectedTraceData()
        {
            for (int i = 0; i < TotalExpectedTraceNumber; i++)
            {
                NotifyUpdateExpectedTraceData(i);
            }
        }

        /// <summary>
        /// Composition changes refresh traces 0 to 3 only.
        /// </summary>
        private void NotifyAllConcUpdateExpectedTraceData()
        {
            NotifyUpdateExpectedTraceData(0);
            NotifyUpdateExpectedTraceData(1);
            NotifyUpdateExpectedTraceData(2);
            NotifyUpdateExpectedTraceData(3);
        }

        /// <summary>
        /// Flow changes refresh trace 4 only.
        /// </summary>
        private void NotifyFlowUpdateExpectedTraceData()
        {
            NotifyUpdateExpectedTraceData(4);
        }

        internal bool IsValidStopTime()
        {
            return _errorDict.Keys.Contains("StopTime");
        }

        /// <summary>
        /// Set calls this before parsing, so errors of the previous method don't survive into the
        /// new one.
        /// </summary>
        internal void ClearAllErrorDict()
        {
            ClearErrorDict(null);
        }
        #endregion
        #endregion
    }
}
