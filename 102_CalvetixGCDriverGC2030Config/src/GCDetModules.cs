/*
 * Groups four detector configurations into one config structure and keeps their line assignment in
 * step with the instrument's line layout. It copies device-side detector data into these
 * configurations and builds device data, packed line words and 1-based chromatogram trace lists
 * back out of them. All four detectors share one ECD maximum temperature setting. The smaller
 * classes cover three things: detector pre-heater settings, a string setting enabled by a related
 * value, and converters that turn status and expected traces into trace-info objects. A read-only
 * set of vial and volume limits completes the file.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using System.Linq;
using System.IO;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// Enumerating this object yields its member data items. The methods below filter them to
    /// DetModuleConfig and find a detector by its Port value, not by which Det property holds it.
    /// </summary>
    public class GCDetModules : StructDataBase<GCDetModules>, IModulesConfig
    {
        /// <summary>
        /// Passed to the base constructor as this structure's id.
        /// </summary>
        public static readonly string DATA_ID = "Dets";

        public DetModuleConfig Det1
        {
            get;
            private set;
        }

        public DetModuleConfig Det2
        {
            get;
            private set;
        }

        public DetModuleConfig Det3
        {
            get;
            private set;
        }

        public DetModuleConfig Det4
        {
            get;
            private set;
        }

        /// <summary>
        /// One instance is built in the constructor and handed to all four detector constructors.
        /// UpdateBy refreshes it from the device's general configuration.
        /// </summary>
        public EnumDataSimple<ECDMaxTempSetting> ECDMaxTemp { get; private set; }

        /// <summary>
        /// Kept so CreateChanged can rebuild this object with the same constructor arguments.
        /// </summary>
        string _maxNumberOfLinesID;

        /// <summary>
        /// The base is always created available. ECDMaxTemp must be created before the detectors,
        /// because each detector constructor receives it; reordering would pass null.
        /// </summary>
        public GCDetModules( bool isReadOnly, string maxNumberOfLinesID )
            : base( DATA_ID, ConfigResource.DetModules, true, isReadOnly )
        {
            _maxNumberOfLinesID = maxNumberOfLinesID;
            PropertyNameGetter nameGetter = new PropertyNameGetter();
            GCZEnumResourceProvider resource = new GCZEnumResourceProvider();

            ECDMaxTemp = new EnumDataSimple<ECDMaxTempSetting>( nameGetter.GetName( () => ECDMaxTemp ),
                                                                "ECD Max Temperature", resource, false, true );

            // Display names are formatted with 1 to 4, and each name is paired with the matching
            // DetNo value.
            Det1 = new DetModuleConfig( nameGetter.GetName( () => Det1 ), string.Format( GCDriver.GC2030Config.ConfigResource.DetConfigFormat, 1 ),
                                        IsAvailable(), isReadOnly, _maxNumberOfLinesID, ECDMaxTemp, DetNo.Det1 );
            Det2 = new DetModuleConfig( nameGetter.GetName( () => Det2 ), string.Format( GCDriver.GC2030Config.ConfigResource.DetConfigFormat, 2 ),
                                        IsAvailable(), isReadOnly, _maxNumberOfLinesID, ECDMaxTemp, DetNo.Det2 );
            Det3 = new DetModuleConfig( nameGetter.GetName( () => Det3 ), string.Format( GCDriver.GC2030Config.ConfigResource.DetConfigFormat, 3 ),
                                        IsAvailable(), isReadOnly, _maxNumberOfLinesID, ECDMaxTemp, DetNo.Det3 );
            Det4 = new DetModuleConfig( nameGetter.GetName( () => Det4 ), string.Format( GCDriver.GC2030Config.ConfigResource.DetConfigFormat, 4 ),
                                        IsAvailable(), isReadOnly, _maxNumberOfLinesID, ECDMaxTemp, DetNo.Det4 );
        }

        /// <summary>
        /// The arguments follow the constructor's order (isReadOnly, maxNumberOfLinesID), so the
        /// changed copy keeps the same read-only state and line-count id.
        /// </summary>
        public override IIDData CreateChanged( IValueAbstruct value )
        {
            return CreateChangedWithParams( value, IsReadonly(), _maxNumberOfLinesID );
        }

        /// <summary>
        /// Returns the first detector whose Port equals detNo, or null when none matches.
        /// </summary>
        public DetModuleConfig GetModuleConfig( DetNo detNo )
        {
            List<DetModuleConfig> dets = this.OfType<DetModuleConfig>().ToList();
            return dets.FirstOrDefault( ( one ) => one.Port.GetEnumValue() == detNo );
        }
        /// <summary>
        /// Walks every detector slot of one line item. Empty slots (DetNo.None) and ports with no
        /// matching detector are skipped without error.
        /// </summary>
        private void UpdateLineNo( ELineNo lineNo, GCZLineItem lineItem )
        {
            for( int i = 0 ; i < lineItem.Det.Count() ; i++ ) {
                DetNo detNo = lineItem.GetDetNo( i );
                if( detNo != DetNo.None ) {
                    DetModuleConfig detConfig = GetModuleConfig( detNo );
                    if( detConfig != null ) {
                        detConfig.LineNo.UpdateByEnum( lineNo );
                    }
                }
            }
        }

        /// <summary>
        /// Every detector is first reset to NotInLine, so one dropped from the layout does not keep
        /// an old line. Line1 is then applied before Line2, so a port listed in both lines ends up
        /// on Line2.
        /// </summary>
        public void UpdateLineInfo( GCZLineInfo lineInfo )
        {
            List<DetModuleConfig> dets = this.OfType<DetModuleConfig>().ToList();
            dets.ForEach( ( one ) => {
                one.LineNo.UpdateByEnum( ELineNo.NotInLine );
            } );

            if( lineInfo.ExistLine( LineNo.Line1 ) ) {
                UpdateLineNo( ELineNo.Line1, lineInfo.Line1Item );
            }
            if( lineInfo.ExistLine( LineNo.Line2 ) ) {
                UpdateLineNo( ELineNo.Line2, lineInfo.Line2Item );
            }
        }

        /// <summary>
        /// Pulls each detector's data from the device config by its port. A BaseRate of exactly 0
        /// is treated as no data for that port, and that detector is left unchanged.
        /// </summary>
        internal void UpdateBy( GCZConfig ncbm3Config )
        {
            List<DetModuleConfig> dets = this.OfType<DetModuleConfig>().ToList();
            foreach( DetModuleConfig one in dets ) {
                DetNo port = one.Port.GetEnumValue();
                GCZDetectorConfig detConfig;
                ncbm3Config.GetDetector( port, out detConfig );
                if( detConfig.BaseRate != 0.0f ) {
                    one.UpdateBy( detConfig );
                }
            }

            GCZGeneralConfig generalConfig;
            ncbm3Config.GetGCConfig( out generalConfig );
            // Runs after the detector loop, refreshing the shared ECD maximum temperature from the
            // general config.
            ECDMaxTemp.UpdateByEnum( generalConfig.ECDMaxTemp );
        }

        /// <summary>
        /// True when at least one detector has both a port and a unit type set.
        /// </summary>
        public bool ExistDet()
        {
            return( GetMembers<DetModuleConfig>().Exists( ( one ) => one.Port.GetEnumValue() != DetNo.None && one.UnitType.GetEnumValue() != Det_ID.None ) );
        }

        public bool ExistReadyCheckDet()
        {
            // True when any detector reports a ready check.
            return ( GetMembers<DetModuleConfig>().Exists( ( one ) => one.HasDetReadyCheck() ) );
        }

        public bool ExistUsing()
        {
            // True when any detector is in use.
            return( GetMembers<DetModuleConfig>().Exists( ( one ) => one.IsUsing() ) );
        }

        /// <summary>
        /// Keeps the member order given by GetMembers and filters only on IsAvailableModule; line
        /// assignment is not checked here.
        /// </summary>
        public List<DetModuleConfig> GetAvailableDets()
        {
            return( GetMembers<DetModuleConfig>().FindAll( ( one ) => one.IsAvailableModule() ) );
        }

        /// <summary>
        /// Ｄｅｔのトレース作成に必要な情報のリストを取得。
        /// ！！！注！！！：並び順はトレースのシグナルインデックスに影響するため、変更してはいけない。
        /// </summary>
        private List<DetModuleConfig> GetTraceAvailableOrderedDets()
        {
            // Available detectors on Line1 come first, sorted by port, then those on Line2, sorted
            // by port. NotInLine detectors are dropped. Example: Det2 and Det3 on Line1, Det1 and
            // Det4 on Line2 give Det2, Det3, Det1, Det4.
            List<DetModuleConfig> avails = GetAvailableDets();
            List<DetModuleConfig> r1 = avails.FindAll( ( one ) => one.LineNo.GetEnumValue() == ELineNo.Line1 ).OrderBy( ( one ) => one.Port.GetEnumValue() ).ToList();

            // A fresh options object is read on each call. When Line2 data is ignored, the result
            // holds only the Line1 part.
            GC2030OptionalSettings op = new GC2030OptionalSettings();
            if( op.IgnoreLine2Data ) {
                return r1;
            }

            List<DetModuleConfig> r2 = avails.FindAll( ( one ) => one.LineNo.GetEnumValue() == ELineNo.Line2 ).OrderBy( ( one ) => one.Port.GetEnumValue() ).ToList();

            List<DetModuleConfig> rs = new List<DetModuleConfig>();
            rs.AddRange( r1 );
            rs.AddRange( r2 );

            return rs;
        }

        /// <summary>
        /// Each trace gets its 1-based position in the ordered list as its index. With the order
        /// Det2, Det3, Det1, Det4 the indexes are 1, 2, 3, 4; with Line2 ignored only Det2=1 and
        /// Det3=2 remain.
        /// </summary>
        public List<GCZChromTraceInfo> CreateChromTraceInfoList( bool isDual )
        {
            List<GCZChromTraceInfo> result = new List<GCZChromTraceInfo>();

            List<DetModuleConfig> avails = GetTraceAvailableOrderedDets();

            for( int i = 0 ; i < avails.Count ; i++ ) {
                result.Add( avails[i].CreateChromTraceInfo( i + 1, isDual ) );
            }

            return result;
        }

        /// <summary>
        /// Lets every detector refresh its own metadata.
        /// </summary>
        internal void UpdateMetaData()
        {
            GetMembers<DetModuleConfig>().ForEach( ( one ) => {
                one.UpdateMetaData();
            } );
        }

        /// <summary>
        /// Builds one word per detector assigned to lineNo, sorted by port. The port value fills
        /// the low 16 bits and the unit type value is shifted into the high 16 bits. Example: port
        /// value 2 and unit type value 3 give 2 | (3 &lt;&lt; 16) = 196610. Unused entries stay 0.
        /// </summary>
        public uint[] CreateNCBMLineInfo( ELineNo lineNo )
        {
            List<DetModuleConfig> dets = GetMembers<DetModuleConfig>();
            List<DetModuleConfig> sortedDets = new List<DetModuleConfig>();
            // Sized 4 to match the four detector members, so every detector on the line has a
            // slot.
            uint[] detInfos = new uint[4];
            foreach( DetModuleConfig one in dets ) {
                if( one.LineNo.GetEnumValue() == lineNo ) {
                    sortedDets.Add( one );
                }
            }

            // Sorting by port numeric value makes the array order independent of member order.
            sortedDets.Sort( ( x, y ) => {
                return (int)x.Port.GetEnumValue() - (int)y.Port.GetEnumValue();
            } );

            for( int i = 0 ; i < sortedDets.Count() ; i++ ) {
                int portValue = (int)sortedDets[i].Port.GetEnumValue();
                int detValue = (int)sortedDets[i].UnitType.GetEnumValue();
                detInfos[i] = ( (uint)portValue | ( (uint)detValue << 16 ) );
            }

            return detInfos;
        }

        /// <summary>
        /// Keys the device data by port value. Port values must be distinct across the detectors,
        /// since Dictionary.Add throws on a repeated key.
        /// </summary>
        public Dictionary<DetNo, GCZDetectorConfig> CreateNCBMData()
        {
            Dictionary<DetNo, GCZDetectorConfig> results = new Dictionary<DetNo, GCZDetectorConfig>();

            List<DetModuleConfig> dets = GetMembers<DetModuleConfig>();
            foreach( DetModuleConfig one in dets ) {
                results.Add( one.Port.GetEnumValue(), one.CreateNCBMData() );
            }

            return results;
        }

        /// <summary>
        /// Collects report info only for available detectors. Returns null rather than an empty
        /// group when none qualifies, so callers must handle null.
        /// </summary>
        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            List<ExtSysCheckReportModuleInfo> moduleList = new List<ExtSysCheckReportModuleInfo>();
            foreach( DetModuleConfig one in this.OfType<DetModuleConfig>() ) {
                if( one.IsAvailableModule() ) {
                    moduleList.Add( one.CreateModuleInfo() );
                }
            }
            if( moduleList.Count <= 0 ) {
                return null;
            }

            return( new ExtSysCheckReportUnifiedModuleInfo( "Det", moduleList ) );
        }

        /// <summary>
        /// Returns all four detectors whatever their availability or line.
        /// </summary>
        public List<DetModuleConfig> GetDets()
        {
            return this.OfType<DetModuleConfig>().ToList();
        }
    }

    /// <summary>
    /// One detector pre-heater: port, heater type, maximum temperature and a name bound to the port
    /// and type entries.
    /// </summary>
    public class DetPreHeaterSettings : StructDataBase<DetPreHeaterSettings>
    {
        public EnumDataSimple<HeaterPort> Port { get; private set; }

        public EnumDataSimple<HeaterType> UnitType { get; private set; }

        public DoubleData MaxTemp { get; private set; }

        public DetHeaterName Name { get; private set; }

        public DetPreHeaterSettings(string id, bool available, bool isReadonly)
            : base(id, ConfigResource.DetPreHeater, available, isReadonly)
        {
            Initialize();
        }
        /// <summary>
        /// The arguments follow the constructor's order (id, available, isReadonly), so the changed
        /// copy keeps this heater's identity and state.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, GetID(), IsAvailable(), IsReadonly());
        }
        /// <summary>
        /// Each child id comes from EntryIDCreator, which combines this instance's id with the
        /// property.
        /// </summary>
        private void Initialize()
        {
            EntryIDCreator idCreator = new EntryIDCreator(GetID());
            GCZEnumResourceProvider resource = new GCZEnumResourceProvider();
            Unit.UnitStrings unitString = new Unit.UnitStrings();

            Port = new EnumDataSimple<HeaterPort>(
                idCreator.Create( () => Port ),
                ConfigResource.HeaterPort,
                resource,
                true,
                true );

            UnitType = new EnumDataSimple<HeaterType>(
                idCreator.Create( () => UnitType ),
                ConfigResource.HeaterUnitType,
                resource,
                true,
                true );

            // Must follow Port and UnitType because it receives their ids; creating it earlier
            // would dereference null.
            Name = new DetHeaterName(
                idCreator.Create( () => Name ),
                ConfigResource.HeaterName,
                true,
                IsReadonly(),
                Port.GetID(),
                UnitType.GetID() );

            // Celsius value from 10 to 470 in steps of 0.1. The default of 470 sits at the upper
            // limit.
            MaxTemp = new DoubleData(
                idCreator.Create( () => MaxTemp ),
                ConfigResource.HeaterUnitMaxTemp,
                470,
                unitString.Get( Unit.UnitStrings.Eid.Unit_Celsius ),
                10,
                470,
                0.1,
                true,
                IsReadonly() );
        }

        /// <summary>
        /// Checks only the heater type. UpdateMetaData also needs a port, so a heater with a type
        /// but no port counts as available here while its MaxTemp is marked unavailable.
        /// </summary>
        public bool IsAvailableModule()
        {
            return( UnitType.GetEnumValue() != HeaterType.None );
        }

        internal void UpdateMetaData()
        {
            bool isAvailable = ( Port.GetEnumValue() != HeaterPort.None && UnitType.GetEnumValue() != HeaterType.None );
            MaxTemp.SetAvailable( isAvailable );
        }
    }

    /// <summary>
    /// A string setting whose enabled state depends on one other value, found by id.
    /// </summary>
    public class CommunicationInfoStringData : StringData, IMetaDataDependentValidate, IMetaDataDependent
    {
        /// <summary>
        /// Empty until set by a constructor. _relatedValueID names the value to watch, and
        /// _valueOnEnable is the value it must hold for this setting to be enabled.
        /// </summary>
        string _relatedValueID = string.Empty;
        string _valueOnEnable = string.Empty;

        public CommunicationInfoStringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, string relatedValueID, string valueOnEnable)
            : base(id, displayName, defaultValue, available, isReadonly)
        {
            _relatedValueID = relatedValueID;
            _valueOnEnable = valueOnEnable;
        }

        public CommunicationInfoStringData(string id, string displayName, string defaultValue, bool available, bool isReadonly, string value, string relatedValueID, string valueOnEnable)
            : base(id, displayName, defaultValue, available, isReadonly, value)
        {
            _relatedValueID = relatedValueID;
            _valueOnEnable = valueOnEnable;
        }

        /// <summary>
        /// A new value that is not a string keeps the current value. Default, availability,
        /// read-only flag and the related-value rule are carried over to the new instance.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            string def = GetDefaultStringValue();
            string old = GetStringValue();
            IValueString str = value as IValueString;
            string newValue =  (str != null) ? str.GetValue() : old;

            return new CommunicationInfoStringData(GetID(), GetDisplayName(), def, IsAvailable(), IsReadonly(), newValue, _relatedValueID, _valueOnEnable);
        }

        /// <summary>
        /// Always exactly one id: the watched value.
        /// </summary>
        public List<string> GetRelatedIDs()
        {
            return new List<string>() { _relatedValueID };
        }

        /// <summary>
        /// Related values are ignored; only this value's own validation applies.
        /// </summary>
        public IValidationResult Validate(List<IValueAbstruct> relatedValues, IValueAbstruct value)
        {
            return base.Validate(value);
        }

        /// <summary>
        /// Returns false when the watched value is present as a string and differs from
        /// _valueOnEnable (watched "B", required "A"). When it matches, or is missing or not a
        /// string, the result falls back to IsAvailable.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> relatedValues)
        {            
            IValueString relatedValue = relatedValues.FirstOrDefault((one) => one.GetID() == _relatedValueID) as IValueString;
            if (relatedValue != null && relatedValue.GetValue() != _valueOnEnable)
            {
                return false;
            }

            return IsAvailable();
        }
    }

    /// <summary>
    /// Fixed description of one status trace. Each conversion reuses the same name, unit, signal id
    /// and index, with multiplier 1.0 and empty position and device names.
    /// </summary>
    public class GCZStatusTraceInfo
    {
        private GCZStatusTraceID _traceID;
        /// <summary>
        /// -1 is only the field default; the constructor always overwrites it.
        /// </summary>
        private int _signalIndex = -1;
        private string _traceName = string.Empty;
        private string _unit = string.Empty;
        private string _gcName = string.Empty;

        public GCZStatusTraceInfo(int signalIndex, string traceName, string unit, string gcName, GCZStatusTraceID traceID)
        {
            _signalIndex = signalIndex;
            _traceName = traceName;
            _unit = unit;
            _gcName = gcName;
            _traceID = traceID;
        }

        public int GetSignalIndex()
        {
            return _signalIndex;
        }

        public UniversalControl.DataInterfaces.IUCAuxTraceInfo ToUCAUXInfo()
        {
            return new GCUCInformation.UCAuxTraceInfo()
            {
                TraceName = _traceName,
                YAxisTitle = _unit,
                DetectorName = _gcName,
                YAxisMult = 1.0,
                SignalID = _traceID.GetSignalID(),
                SignalIndex = _signalIndex,
                DetectorPositionID = string.Empty,
                DeviceShortName = string.Empty,
            };
        }

        /// <summary>
        /// Runtime and sample frequency pass straight to the run-info constructor along with name
        /// and unit.
        /// </summary>
        public UniversalControl.DataInterfaces.IUCAuxTraceRunInfo ToUCAUXRunInfo(double runtime, double sampleFreq)
        {
            return new GCUCInformation.UCAuxTraceRunInfo(runtime, sampleFreq, _traceName, _unit)
            {
                SignalID = _traceID.GetSignalID(),
                SignalIndex = _signalIndex,
                DetectorPositionID = string.Empty,
                DeviceShortName = string.Empty,
            };
        }

        public UniversalControl.DataInterfaces.IUCMonitorTraceInfo ToUCMonitorInfo()
        {
            return new GCUCInformation.UCMonitorTraceInfo()
            {
                TraceName = _traceName,
                YAxisTitle = _unit,
                DetectorName = _gcName,
                YAxisMult = 1.0,
                SignalID = _traceID.GetSignalID(),
                SignalIndex = _signalIndex,
                DetectorPositionID = string.Empty,
                DeviceShortName = string.Empty
            };
        }

        public GCZStatusTraceID GetTraceID()
        {
            return _traceID;
        }

        /// <summary>
        /// ResetData is always false. Whether the data contains the start, and the start index,
        /// come from the caller.
        /// </summary>
        public UniversalControl.DataInterfaces.IUCMonitorTraceDataInfo ToUCMonitorDataInfo(bool containtsStart, int startIndex)
        {
            return new GCUCInformation.UCMonitorTraceDataInfo()
            {
                ContainsStart = containtsStart,
                ResetData = false,
                StartIndex = startIndex,
                TraceName = _traceName,
                YAxisMult = 1.0,
                YAxisTitle = _unit
            };
        }
    }

    /// <summary>
    /// Description of one expected trace, identified by trace type and device id.
    /// </summary>
    public class GCZExpectedTraceInfo
    {
        /// <summary>
        /// The member names become part of the signal id through ToString, so renaming a member
        /// changes the ids it produces.
        /// </summary>
        public enum ETraceType
        {
            None = 0,

            OvenTemp,     // ｵｰﾌﾞ温度
            InjTemp,      // 注入口温度
            CarrierGasFlow,   // キャリアガス流量
            CarrierGasPressure,   // キャリアガス圧力
            InjLinearVerocity,    // 線速度
            InjColumnFlow,        // カラム流量
            InjPurgeFlow,         // パージガス流量
            InjReferenceFlow,     // スプリットベントガス(ﾘﾌｧﾚﾝｽ)流量
            InjSplitRatio,        // スプリット比

            DetMakeupFlow,        // Ｄｅｔメイクアップガス流量
            DetReferenceFlow,     // Ｄｅｔリファレンスガス流量
            DetH2Flow,            // Ｄｅｔ水素ガス流量
            DetAirFlow,           // ＨＩＤ：空気ガス流量
            DetDischargeGasFlow,  // FID排ガス流量
            DetEcdGasFlow,        // ＥＣＤガス流量

            AddHeaterTemp,    // 追加ヒータ温度
            AddFlowPressure,  // 追加流量・圧力
            AddFlow,          // 追加流量
        }

        ETraceType _traceType;
        GCZExpectedTraceDeviceID _deviceID;

        public ETraceType TraceType
        {
            get { return _traceType; }
        }

        public GCZExpectedTraceDeviceID DeviceID
        {
            get { return _deviceID; }
        }

        private int _signalIndex = -1;
        private string _traceName = string.Empty;
        private string _unit = string.Empty;
        private string _gcName = string.Empty;

        public GCZExpectedTraceInfo(ETraceType traceType, GCZExpectedTraceDeviceID deviceID, int signalIndex, string traceName, string unit, string gcName)
        {
            _traceType = traceType;
            _deviceID = deviceID;
            _signalIndex = signalIndex;
            _traceName = traceName;
            _unit = unit;
            _gcName = gcName;
        }

        public GCUCInformation.UCExpectedTraceInfo ToUCExpectedTraceInfo()
        {
            return new GCUCInformation.UCExpectedTraceInfo()
            {
                TraceName = _traceName,
                YAxisTitle = _unit,
                DetectorName = _gcName,
                YAxisMult = 1.0,
                SignalID = GetSignalID(),
                SignalIndex = _signalIndex,
                DetectorPositionID = string.Empty,
                DeviceShortName = string.Empty,
            };
        }

        /// <summary>
        /// Builds the device id string, an underscore, then the trace type name. Example: device id
        /// "D1" with DetH2Flow gives "D1_DetH2Flow". An empty device id gives just the type name,
        /// such as "OvenTemp".
        /// </summary>
        private string GetSignalID()
        {
            string detID = _deviceID.ToIDString();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if ( !string.IsNullOrEmpty( detID )) {
                sb.Append(detID);
                sb.Append("_");         // FID等のＤｅｔの場合はセパレートが必要。オーブンの場合はセパレートが不要だが、つけてもらう。
            }

            sb.Append(_traceType.ToString());

            return (sb.ToString());
        }
    }

    /// <summary>
    /// Vial number and volume limits. This structure and every child are created read-only.
    /// </summary>
    public class GC2030VialVolumeData : StructDataBase<GC2030VialVolumeData>
    {
        public IntData VialDefault { get; private set; }

        public IntData VialMax { get; private set; }

        public IntData VialMin { get; private set; }

        public DoubleData MaxVolume { get; private set; }

        public DoubleData MinVolume { get; private set; }

        public DoubleData DefaultVolume { get; private set; }

        public DoubleData VolumeStep { get; private set; }

        /// <summary>
        /// Used both as the default and as the lower limit for vial numbers.
        /// </summary>
        private readonly int DEFAULT_NO = 1;

        public GC2030VialVolumeData( bool available ) :
            base( "VialVolumeData", VialVolumeResource.VialVolumeData, available, true )
        {
            Initialize();
        }

        public override IIDData CreateChanged( IValueAbstruct value )
        {
            return CreateChangedWithParams( value, IsAvailable() );
        }

        private void Initialize()
        {
            GCDriver.Unit.UnitStrings unitString = new GCDriver.Unit.UnitStrings();
            
            // Vial numbers range from 1 to int.MaxValue in steps of 1. The default and minimum
            // start at 1 and the maximum starts at int.MaxValue.
            VialDefault = new IntData( "VialDefault", VialVolumeResource.VialDefault, DEFAULT_NO, string.Empty, DEFAULT_NO, int.MaxValue, 1, IsAvailable(), true );
            VialMax = new IntData( "VialMax", VialVolumeResource.VialMax, int.MaxValue, string.Empty, DEFAULT_NO, int.MaxValue, 1, IsAvailable(), true );
            VialMin = new IntData( "VialMin", VialVolumeResource.VialMin, DEFAULT_NO, string.Empty, DEFAULT_NO, int.MaxValue, 1, IsAvailable(), true );

            // Volumes are in µL, range from 0 to float.MaxValue and step by DOUBLE_EPSILON. This
            // one defaults to double.MaxValue.
            MaxVolume = new DoubleData(
                "MaxVolume",
                VialVolumeResource.MaxVolume,
                double.MaxValue,
                unitString.Get( GCDriver.Unit.UnitStrings.Eid.Unit_uL ),
                0,
                float.MaxValue,
                DecimalPlacesService.DOUBLE_EPSILON,
                IsAvailable(), true );

            MinVolume = new DoubleData(
                "MinVolume",
                VialVolumeResource.MinVolume,
                0,
                unitString.Get( GCDriver.Unit.UnitStrings.Eid.Unit_uL ),
                0,
                float.MaxValue,
                DecimalPlacesService.DOUBLE_EPSILON,
                IsAvailable(), true );
            DefaultVolume = new DoubleData(
                "DefaultVolume",
                VialVolumeResource.DefaultVolume,
                1,
                unitString.Get( GCDriver.Unit.UnitStrings.Eid.Unit_uL ),
                0,
                float.MaxValue,
                DecimalPlacesService.DOUBLE_EPSILON,
                IsAvailable(), true );
            // Its default equals its own step size, DOUBLE_EPSILON.
            VolumeStep = new DoubleData(
                "VolumeStep",
                VialVolumeResource.VolumeStep,
                DecimalPlacesService.DOUBLE_EPSILON,
                unitString.Get( GCDriver.Unit.UnitStrings.Eid.Unit_uL ),
                0,
                float.MaxValue,
                DecimalPlacesService.DOUBLE_EPSILON,
                IsAvailable(), true );
        }
    }

}
