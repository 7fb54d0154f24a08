/*
 * Holds a device's configuration as a tree of typed data members built in Initialize, and turns it
 * into the connection, injector, vial, volume and module records that other components ask for.
 * Values come in from the device controller through UpdateByHS20Ctrl. They go back out through
 * SendByHS20Ctrl, which sends from a writable copy that holds the current value. The gcAssociation
 * flag is fixed at construction and decides whether the APC port, line number and associated-GC
 * members are available, and whether the pressure unit is read-only. Update and CreateChanged both
 * call UpdateMetaData afterwards, so the dry-purge APC member and the batch and system-check
 * metadata follow the current model type.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Calvetix.GCDriver.HS20Config
{
    public class HS20ConfigData : StructDataBase<HS20ConfigData>, IConfigData, IExtensionConfigData, IExtensionConfigDataHSS, IKeyValueResourceProvider
    {
        /// <summary>
        /// These IDs name members in the data tree; some are also used as member IDs inside
        /// Initialize and as links between members.
        /// </summary>
        public static readonly string ROM_VER_ID = "RomVer";
        public static readonly string SERIAL_NO_ID = "SerialNo";

        public static readonly string MODULE_ID = "CalvetixHS20";
        public static readonly string UNIQUE_STORAGE_NAME = "CalvetixHS20Driver";
        public static readonly string CONFIG_DATA_ID = "HS20Config";

        /// <summary>
        /// The two threshold-type IDs name the type selectors and are also passed to the matching
        /// percent and value members as the selector they are linked to.
        /// </summary>
        public static readonly string PRESSURE_THRESHOLD_TYPE = "PressThresholdType";
        public static readonly string NEEDLE_THRESHOLD_TYPE = "NeedleThresholdType";
        public static readonly string READY_SIGNAL_POLARITY = "ReadySignalPolarity";
        public static readonly string START_SIGNAL_POLARITY = "StartSignalPolarity";
        public static readonly string PRESSURE_UNIT = "PressureUnit";
        public static readonly string POSSIBLE_APC = "PossibleAPCRange";
        
        public static readonly string ENABLE_OVERLAP_INJECTION = "EnableOverlapInjection";

        public static readonly string VENT_APC = "VentAPC";
        public static readonly string IS_USING = "UsingHS";
        public static readonly string ID_LINE_NO = "LineNo";

        /// <summary>
        /// Both are returned by GetIdentifiers and matched exactly, case-sensitive, in
        /// GetResources.
        /// </summary>
        public static readonly string IDENTIFER_CONFIG = "config";
        public static readonly string IDENTIFER_INJ = "injector";

        public EnumData DllID { get; private set; }
        public ConfigStringData SerialNo { get; private set; }
        public ConfigStringData ROMVer { get; private set; }
        public StringData UnitID { get; private set; }
        public EnumData ModelType { get; private set; }
        public ConfigValveTypeData ValveType { get; private set; }
        public EnumData TransferLine { get; private set; }
        public ConfigUShortDoubleData SampleLoop { get; private set; }
        public ConfigAPCPortData VentAPC { get; private set; }
        public ConfigAPCPortData PurgeAPC { get; private set; }
        public ConfigAPCPortData DryPurgeAPC { get; private set; }
        public BoolData EnableOverlapInjection { get; private set; }

        public ConfigThresholdEnumData PressThresholdType { get; private set; }
        public ConfigThresholdPercentData PressThresholdPrecent { get; private set; }
        public ConfigThresholdValueData PressThresholdValue { get; private set; }

        public ConfigThresholdEnumData NeedleThresholdType { get; private set; }
        public ConfigThresholdPercentData NeedleThresholdPrecent { get; private set; }
        public ConfigThresholdValueData NeedleThresholdValue { get; private set; }

        public ConfigBoolData AlarmOn { get; private set; }
        public ConfigSignalPolarityData ReadySignalPolarity { get; private set; }
        public ConfigSignalPolarityData StartSignalPolarity { get; private set; }

        public ConfigBoolData EnabledBarcode { get; private set; }
        public HS20BatchConfig BatchConfig { get; private set; }
        public HS20SystemCheckSettings SystemCheck { get; private set; }
        public IntData LineNo { get; private set; }
        public BoolData UsingHS { get; private set; }
        public EnumData PressureUnit { get; private set; }
        public StringData PossibleAPCRange { get; private set; }
        public StringData AssociatedGC { get; private set; }
        public BoolData IsDemoMode { get; private set; }

        /// <summary>
        /// When true, GetDefault returns the current value instead of the base default.
        /// </summary>
        private bool _defaultIsCurrent;
        public bool IsGCAssociation
        {
            get { return _gcAssociation; }
        }
        /// <summary>
        /// Starts true, but both constructors overwrite it before Initialize runs.
        /// </summary>
        private bool _gcAssociation = true;
        
        public HS20ConfigData(bool gcAssociation)
            : base(CONFIG_DATA_ID, ConfigResource.HS20Config, true, false)
        {
            // Must be assigned before Initialize, because Initialize reads _gcAssociation to
            // decide whether the APC, line number and associated-GC members are available.
            _gcAssociation = gcAssociation;
            // This constructor always builds an available, writable instance; Initialize does not
            // read _defaultIsCurrent, so setting it afterwards is enough.
            Initialize(true, false);
            _defaultIsCurrent = false;
        }

        public HS20ConfigData(bool isAvailable, bool isReadonly, bool defaultIsCurrent, bool gcAssociation)
            : base(CONFIG_DATA_ID, ConfigResource.HS20Config, isAvailable, isReadonly)
        {
            _gcAssociation = gcAssociation;
            Initialize(isAvailable, isReadonly);
            _defaultIsCurrent = defaultIsCurrent;
        }

        /// <summary>
        /// Creates every member from an ID, a display resource, a default and the flags. Most
        /// members take isAvailable and isReadonly as given. DllID, SerialNo, ROMVer, ModelType,
        /// TransferLine, EnabledBarcode, PossibleAPCRange, AssociatedGC and IsDemoMode are fixed
        /// read-only whatever isReadonly is.
        /// </summary>
        private void Initialize(bool isAvailable, bool isReadonly)
        {
            // The optional settings decide whether the signal polarity and barcode members are
            // available, and give the overlap injection default.
            HS20OptionalSettings hs20OptionalSettings = new HS20OptionalSettings();
            UnitStrings unitStr = new UnitStrings();
            IEnumResourceProvider rs = new ConfigEnumResourceProvider( ConfigResource.ResourceManager );
            
            // Fixed to the HS20 entry of EDllID and created unavailable, whatever isAvailable
            // says.
            DllID = new EnumData("DriverDllID", ConfigResource.DllID,
                                 SupportedDevices.EDllID.HS20.ToString(), typeof(SupportedDevices.EDllID),
                                 rs, false, true);
            // Serial number and ROM version allow at most 16 characters and default to an empty
            // string.
            SerialNo = new ConfigStringData(SERIAL_NO_ID, ConfigResource.SerialNumber, 16, string.Empty,
                                            isAvailable, true, InstPropertyID.kSERIAL_NO);
            ROMVer = new ConfigStringData(ROM_VER_ID, ConfigResource.RomVer, 16, string.Empty,
                                          isAvailable, true, InstPropertyID.kROM_VER);
            UnitID = new StringData("UnitID", ConfigResource.UnitID, 15, string.Empty,
                                    isAvailable, isReadonly);
            ModelType = new EnumData("ModelType", ConfigResource.ModelType, typeof(HS20InstType),
                                     rs, isAvailable, true);
            TransferLine = new EnumData("TransferLine", ConfigResource.TransferLine, typeof(HS20TransferType),
                                        rs, isAvailable, true);
            ValveType = new ConfigValveTypeData("ValveType", ConfigResource.ValveType,
                                                rs, isAvailable, isReadonly);
            PressThresholdType = new ConfigThresholdEnumData(PRESSURE_THRESHOLD_TYPE,
                                                             ConfigResource.PressThresholdType,
                                                             EThresholdType.Value.ToString(), typeof(EThresholdType),
                                                             rs, isAvailable, isReadonly);
            // The percent threshold defaults to 80 with the percent unit and names
            // PRESSURE_THRESHOLD_TYPE as its selector.
            PressThresholdPrecent = new ConfigThresholdPercentData("PressThresholdPercent",
                                                                   ConfigResource.PressThresholdPercent,
                                                                   80, unitStr.Get(UnitStrings.Eid.Unit_Percent),
                                                                   isAvailable, isReadonly, PRESSURE_THRESHOLD_TYPE,
                                                                   InstPropertyID.kPRESSURE_THRESHOLD_PERCENT, 600);
            // The value threshold defaults to 100 kPa, with a range of 0 to 600 and a step of 1.
            PressThresholdValue = new ConfigThresholdValueData("PressThresholdValue",
                                                               ConfigResource.PressThresholdValue,
                                                               100, unitStr.Get(UnitStrings.Eid.Unit_KPa),
                                                               0, 600, 1, isAvailable, isReadonly,
                                                               PRESSURE_THRESHOLD_TYPE,
                                                               InstPropertyID.kPRESSURE_THRESHOLD_PERCENT);
            NeedleThresholdType = new ConfigThresholdEnumData(NEEDLE_THRESHOLD_TYPE,
                                                              ConfigResource.NeedleThresholdType,
                                                              EThresholdType.Value.ToString(), typeof(EThresholdType),
                                                              rs, isAvailable, isReadonly);
            NeedleThresholdPrecent = new ConfigThresholdPercentData("NeedleThresholdPercent",
                                                                    ConfigResource.NeedleThresholdPercent, 80,
                                                                    unitStr.Get(UnitStrings.Eid.Unit_Percent),
                                                                    isAvailable, isReadonly, NEEDLE_THRESHOLD_TYPE,
                                                                    InstPropertyID.kNEEDLE_THRESHOLD_PERCENT, 600);
            NeedleThresholdValue = new ConfigThresholdValueData("NeedleThresholdValue",
                                                                ConfigResource.NeedleThresholdValue,
                                                                100, unitStr.Get(UnitStrings.Eid.Unit_KPa),
                                                                0, 600, 1, isAvailable, isReadonly,
                                                                NEEDLE_THRESHOLD_TYPE,
                                                                InstPropertyID.kNEEDLE_THRESHOLD_PERCENT);
            // The sample loop defaults to 10 µL, with a range of 0 to 6000 and a step of 0.1.
            SampleLoop = new ConfigUShortDoubleData("SampleLoop", ConfigResource.SampleLoop,
                                                    10, unitStr.Get(UnitStrings.Eid.Unit_uL),
                                                    0, 6000, 0.1, isAvailable, isReadonly, InstPropertyID.kSAMPLE_LOOP, 10);
            // The three APC port members are available only when the instance is GC-associated.
            VentAPC = new ConfigAPCPortData(VENT_APC, ConfigResource.VentAPC, rs, isAvailable && _gcAssociation, isReadonly);
            PurgeAPC = new ConfigAPCPortData("PurgeAPC", ConfigResource.PurgeAPC, rs, isAvailable && _gcAssociation, isReadonly);
            DryPurgeAPC = new ConfigAPCPortData("DryPurgeAPC", ConfigResource.DryPurgeAPC, rs, isAvailable && _gcAssociation, isReadonly);
            AlarmOn = new ConfigBoolData("AlarmOn", ConfigResource.AlarmOn,
                                         false, isAvailable, isReadonly, InstPropertyID.kALARM,
                                         ConfigResource.BoolOn, ConfigResource.BoolOff);
            // Both polarity members are available only when the optional settings enable signal
            // polarity.
            ReadySignalPolarity = new ConfigSignalPolarityData(READY_SIGNAL_POLARITY, ConfigResource.ReadySignalPolarity,
                                                               rs, isAvailable && hs20OptionalSettings.EnableSignalPolarity, isReadonly, 
                                                               InstPropertyID.kEXT_IO1_MODE);
            StartSignalPolarity = new ConfigSignalPolarityData(START_SIGNAL_POLARITY, ConfigResource.StartSignalPolarity,
                                                               rs, isAvailable && hs20OptionalSettings.EnableSignalPolarity, isReadonly,
                                                               InstPropertyID.kEXT_IO2_MODE);
            // The barcode member is always read-only and is available only when the optional
            // settings enable the reader; its two states are labelled installed and not installed.
            EnabledBarcode = new ConfigBoolData("EnabledBarcode", ConfigResource.EnabledBarcode,
                                                false, isAvailable && hs20OptionalSettings.EnableBarcodeReader, true, InstPropertyID.kBARCODE_READER,
                                                ConfigResource.BoolInstalled, ConfigResource.BoolNotInstalled);

            // The line number defaults to 1, is limited to 1 through 2 with a step of 1, and is
            // available only with GC association.
            LineNo = new IntData(ID_LINE_NO, ConfigResource.LineNo,
                                 1, string.Empty, 1, 2, 1,
                                 isAvailable && _gcAssociation, isReadonly);
            // SystemCheck is keyed by this object's own ID, taken from the base.
            SystemCheck = new HS20SystemCheckSettings( base.GetID(), isAvailable, isReadonly );
            UsingHS = new BoolData(IS_USING, ConfigResource.UsingHS,
                                   true, isAvailable, isReadonly);

            BatchConfig = new HS20BatchConfig("HS20BatchConfig", isAvailable, isReadonly);

            EnableOverlapInjection = new BoolData( ENABLE_OVERLAP_INJECTION, ConfigResource.EnableOverlapInjection,
                                                   hs20OptionalSettings.DefaultIsOverlap, isAvailable, isReadonly,
                                                   ConfigResource.BoolCheck, ConfigResource.BoolNotCheck );

            // With GC association the pressure unit is forced read-only; otherwise it follows
            // isReadonly.
            bool readOnly = _gcAssociation ? true : isReadonly;

            PressureUnit = new EnumData(PRESSURE_UNIT, ConfigResource.PressureUnit,
                                              typeof(EPressureUnit), rs, isAvailable, readOnly);
            // Both members are read-only and available only with GC association. PossibleAPCRange
            // starts as "None" and AssociatedGC as "RS232C_COM1".
            PossibleAPCRange = new StringData(POSSIBLE_APC, ConfigResource.PossibleAPCRange, "None", isAvailable && _gcAssociation, true);
            AssociatedGC = new StringData("AssociatedGC", ConfigResource.AssociatedGC, "RS232C_COM1", isAvailable && _gcAssociation, true);
            IsDemoMode = new BoolData("IsDemo", ConfigResource.IsDemo_Demomode, false, isAvailable, true );
            // Without a GC association, no GC assigns APC ports, so no port (None) is set and the
            // full choice of APC range is set here.
            if( !_gcAssociation )
            {
                VentAPC.Update( HS20APCPort.None );
                DryPurgeAPC.Update( HS20APCPort.None );
                PurgeAPC.Update( HS20APCPort.None );
                PossibleAPCRange.UpdateByStringValue( "None, Apc1, Apc2, Apc3" );
            }
        }

        /// <summary>
        /// Always returns the same two identifiers, in the order config then injector.
        /// </summary>
        public List<string> GetIdentifiers()
        {
            return new List<string>()
            {
                IDENTIFER_CONFIG,
                IDENTIFER_INJ
            };
        }

        /// <summary>
        /// For "config" it wraps this object. For "injector" it wraps a new HS20InjData whose loop
        /// volume is copied from SampleLoop. Any other string returns null.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifer)
        {
            if (IDENTIFER_CONFIG == identifer)
            {
                return new UCResources(new DefaultValueConverter(), this);
            }
            else if( IDENTIFER_INJ == identifer)
            {
                // Example: a SampleLoop of 10 gives injector data whose LoopVolume is 10.
                double sampleLoop = SampleLoop.GetDoubleValue();
                HS20InjData data = new HS20InjData();
                data.LoopVolume.UpdateByDoubleValue(sampleLoop);
                return new UCResources(new DefaultValueConverter(), data);
            }
            return null;
        }

        /// <summary>
        /// Refreshes in two passes: first each member implementing IConfigHSCtrlConfig pulls its
        /// own value from the controller, then the fields that come from the status object are set.
        /// </summary>
        public void UpdateByHS20Ctrl(IHS20Ctrl hs20Ctrl)
        {
            List<IConfigHSCtrlConfig> members = base.GetMembers<IConfigHSCtrlConfig>();
            members.ForEach(one => one.UpdateByHSCtrl(hs20Ctrl));
            HS20Status hs20Stat = null;
            hs20Ctrl.GetStatus(out hs20Stat);
            // With no status, the model, transfer line, valve, counters and demo flag keep their
            // old values and UpdateMetaData is skipped, although the per-member pulls above have
            // already run.
            if( null == hs20Stat)
            {
                return;
            }
            ModelType.Update(hs20Stat.InstType);
            TransferLine.Update(hs20Stat.TransferType);
            ValveType.Update(hs20Stat.ValveType);

            SystemCheck.UpdateByStatus(hs20Stat.CounterStatus);

            IsDemoMode.UpdateByBoolValue( hs20Ctrl.IsDemoMode() );

            // The model type may have changed, so the metadata that depends on it is rebuilt.
            UpdateMetaData();
        }

        /// <summary>
        /// Sends from a copy instead of from this instance, and the copy's config members each push
        /// their value to the controller.
        /// </summary>
        public void SendByHS20Ctrl(IHS20Ctrl hs20Ctrl)
        {
            List<IConfigHSCtrlConfig> members = base.GetMembers<IConfigHSCtrlConfig>();
            // The copy is built available and writable regardless of this instance's flags.
            HS20ConfigData changedData = new HS20ConfigData(true, false, false,_gcAssociation); //Readonlyにすると送信しないので
            // CreateChanged loads this object's current value into the copy and has already run
            // UpdateMetaData on it; it passes the copy's flags along to the new instance.
            changedData = changedData.CreateChanged(base.GetValue()) as HS20ConfigData;
            members = changedData.GetMembers<IConfigHSCtrlConfig>();
            members.ForEach(one => one.SendByHSCtrl(hs20Ctrl));
            // System-check settings are sent from this instance, not from the copy.
            SystemCheck.SendByHSCtrl(hs20Ctrl);
        }

        /// <summary>
        /// Only the Loop model counts as isAutoSampler. For Loop, dry-purge APC becomes unavailable
        /// and the batch and system-check metadata receive false; for any other model they receive
        /// true.
        /// </summary>
        public void UpdateMetaData()
        {
            bool isAutoSampler = ( ModelType.GetEnumValue<HS20InstType>() == HS20InstType.Loop ) ? true : false ;
            HS20OptionalSettings hs20OptionalSettings = new HS20OptionalSettings();

            if (_gcAssociation)
            {
                // The selected port is read before the member is replaced, so the new member,
                // which has the same ID and this object's read-only flag, gets the same port back.
                HS20APCPort port = DryPurgeAPC.GetEnumValue<HS20APCPort>();
                IEnumResourceProvider rs = new ConfigEnumResourceProvider( ConfigResource.ResourceManager );
                string id = DryPurgeAPC.GetID();
                DryPurgeAPC = new ConfigAPCPortData( id,
                                                     ConfigResource.DryPurgeAPC, rs
                                                     , !isAutoSampler && this.IsAvailable(), this.IsReadonly() );
                DryPurgeAPC.Update(port);
            }

            BatchConfig.UpdateMetadata(!isAutoSampler);
            SystemCheck.UpdateMetadata(!isAutoSampler);
        }

        /// <summary>
        /// Builds the changed copy with this instance's availability, read-only and default-mode
        /// flags, then recomputes the copy's metadata from its model type; returns null if the base
        /// result is not an HS20ConfigData.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            HS20ConfigData data = CreateChangedWithParams(value, this.IsAvailable(), this.IsReadonly(), _defaultIsCurrent,_gcAssociation) as HS20ConfigData;
            if (null == data)
            {
                return null;
            }
            data.UpdateMetaData();
            return data;
        }

        public override EUpdateResult Update(IValueAbstruct value)
        {
            // The base result is returned unchanged, after the metadata has been refreshed to
            // match any new model type.
            EUpdateResult ret = base.Update(value);
            UpdateMetaData();
            return ret; 
        }

        /// <summary>
        /// When _defaultIsCurrent is set, callers asking for the default get the current value.
        /// </summary>
        public override IValueAbstruct GetDefault()
        {
            if (_defaultIsCurrent == false)
            {
                return base.GetDefault();
            }
            return GetValue();
        }

        /// <summary>
        /// The XML is resolved against the base default, not against this override. A null creator,
        /// a parse exception or a null result each fall back to GetDefault, which is the current
        /// value when _defaultIsCurrent is set.
        /// </summary>
        public IValueAbstruct GetXMLResolved(string configXML)
        {
            IValueXelementCreator creator = base.GetDefault() as IValueXelementCreator;
            if (null == creator)
            {
                return GetDefault();
            }
            try
            {
                var configElement = XElement.Parse(configXML);
                IValueAbstruct conf;
                // The boolean result of TryCreateChanged is ignored; only a null conf triggers the
                // fallback.
                creator.TryCreateChanged(configElement, out conf);
                return ( null != conf) ? conf : GetDefault() ;
            }
            catch
            {
                return GetDefault();
            }
        }

        /// <summary>
        /// Takes a snapshot of the demo flag, model, transfer line, valve type and barcode flag as
        /// they are at the time of the call.
        /// </summary>
        public HS20DemoConfigData CreateDemoConfigData()
        {
            return new HS20DemoConfigData(this.IsDemoMode.GetBoolValue(),
                                          this.ModelType.GetEnumValue<HS20InstType>(),
                                          this.TransferLine.GetEnumValue<HS20TransferType>(),
                                          this.ValveType.GetEnumValue<HS20ValveType>(),
                                          this.EnabledBarcode.GetBoolValue());
        }

        /// <summary>
        /// The injector info reflects UsingHS and LineNo as currently set, together with the fixed
        /// module and injector names.
        /// </summary>
        public Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo CreateInjInfo()
        {
            HSSInjectorInfoFactory factory = new HSSInjectorInfoFactory( MODULE_ID, ConfigResource.DeviceName, "Calvetix_HS20",
                                                                         ConfigResource.InjectionLoaction,
                                                                         ConfigResource.AllInjectorName_Single, UsingHS.GetBoolValue(),
                                                                         LineNo.GetIntValue() );
            return factory.Create();
        }

        public IUCConfigOptions CreateConfigOptions()
        {
            // The tray label is the localized device name; the serial number and firmware revision
            // are the current member values, so they are empty until the controller has filled
            // them.
            var options = new UCConfigOptions( ConfigResource.DeviceName)
                              {
                                  ASTrayLabel = GetDeviceName(),
                                  UniqueStorageName = UNIQUE_STORAGE_NAME, 
                                  ModuleID = MODULE_ID, 
                                  SerialNumber = SerialNo.GetStringValue(),
                                  FirmwareRevision = ROMVer.GetStringValue(),
                                  MethodVolumeOption = true
                              };
            return options;
        }

        public IUCConnectionInfo CreateConnectionInfo()
        {
            UCConnectionInfo info = new UCConnectionInfo();
            // The connection type is fixed to USB and the address is the serial number, so an
            // empty serial number gives an empty address.
            info.Type = "USB";
            info.Address = SerialNo.GetStringValue();
            return info;
        }

        public bool IsAcceptable(string configXML)
        {
            // Compares only the local name of the root element with this config's ID, so the
            // namespace is ignored; malformed XML throws from XElement.Parse instead of returning
            // false.
            var configElement = XElement.Parse(configXML);
            return this.GetID() == configElement.Name.LocalName;
        }

        public string GetDeviceName()
        {
            return ConfigResource.DeviceName;
        }

        public string GetDeviceNameInvariant()
        {
            // Reads the same resource key as GetDeviceName, but with the invariant culture, so the
            // result does not change with the UI language.
            return ConfigResource.ResourceManager.GetString("DeviceName", System.Globalization.CultureInfo.InvariantCulture);
        }

        public IVialInfo CreateVialInfo(string injectorID)
        {
            HSSInjectorID id = new HSSInjectorID(MODULE_ID, ConfigResource.DeviceName, injectorID);

           bool usingLine1 = id.GetLineNo() <= LineNo.GetIntValue();
            HS20InjData injData = new HS20InjData();
            return injData.CreateVialInfo( usingLine1 );
        }

        public IVolumeInfo CreateVolumeInfo(string injectorID)
        {
            HSSInjectorID id = new HSSInjectorID(MODULE_ID, ConfigResource.DeviceName, injectorID);
            // Uses the same line test as CreateVialInfo, then pairs the vial info with the sample
            // loop volume.
            bool usingLine1 = id.GetLineNo() <= LineNo.GetIntValue();
            HS20InjData injData = new HS20InjData();
            HSSVialInfo vialInfo = injData.CreateVialInfo(usingLine1);
            return new HSSVolumeInfo(vialInfo, SampleLoop.GetDoubleValue(), usingLine1 );
        }

        /// <summary>
        /// Middle-temperature valves allow 0 to 220 with default 25; otherwise 150 to 300 with default 150; step
        /// 0.1 in both cases.
        /// </summary>
        public HS20ConfigRangeInfo GetValveTempRange()
        {
            bool isAir = ValveType.GetEnumValue<HS20ValveType>() == HS20ValveType.MiddleTemp ? true : false;
            double defaultVal = isAir ? 25 : 150;
            double min = isAir ? 0 : 150;
            double max = isAir ? 220 : 300;
            return new HS20ConfigRangeInfo(min, max, defaultVal, 0.1);
        }

        public HS20ConfigRangeInfo GetOvenTempRange()
        {
            // Oven range is 0 to 300, with a default of 25 and a step of 0.1.
            return new HS20ConfigRangeInfo(0, 300, 25, 0.1);
        }

        public HS20ConfigRangeInfo GetTransferLineTempRange()
        {
            // The upper limit is 350 for the normal transfer line and 200 otherwise; the default
            // stays 25.
            bool isHeated = TransferLine.GetEnumValue<HS20TransferType>() == HS20TransferType.Normal;
            double defaultVal = isHeated ? 350 : 200; 
            return new HS20ConfigRangeInfo(0, defaultVal, 25, 0.1);
        }

        public HS20ConfigRangeInfo GetTrapTempRange()
        {
            // The trap range goes below zero, from -30 to 80, with a default of 25.
            return new HS20ConfigRangeInfo( -30, 80, 25, 0.1);
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Exposes the base enumerator through the non-generic IEnumerator.
            return base.GetEnumerator();
        }


        public string GetDeviceIdentificationNo()
        {
            // The serial number doubles as the identification number.
            return SerialNo.GetStringValue();
        }

        public void SetAssociatedGC(string gcID)
        {
            // The stored value is read by GetModulesInfo, where an empty string marks the module
            // as virtually connected.
            AssociatedGC.UpdateByStringValue(gcID);
        }

        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            // A single module under the "HSS" category, listing model, serial number and ROM
            // version as key-value pairs.
            var modelInfo = new List<KeyValuePair<string, string>>()
             {
                new KeyValuePair<string,string>("Model",ConfigResource.HS20Config),
                new KeyValuePair<string,string>("SerialNo",SerialNo.GetStringValue()),
                new KeyValuePair<string,string>("ROMVersion",ROMVer.GetStringValue()),
             };
            ExtSysCheckReportModuleInfo moduleInfo = new ExtSysCheckReportModuleInfo("HSS", modelInfo );
            return new ExtSysCheckReportUnifiedModuleInfo("HSS", new List<ExtSysCheckReportModuleInfo>() { moduleInfo });
        }

        public SupportedDevices.EDllID GetDllID()
        {
            return DllID.GetEnumValue<SupportedDevices.EDllID>();
        }

        public int GetLineNo()
        {
            // Returns 0 when the device is not in use; otherwise returns the configured line,
            // limited to 1 or 2 by the LineNo member.
            if (!UsingHS.GetBoolValue())
            {
                return 0;
            }
            return LineNo.GetIntValue();
        }

        public EExtAPCPort GetVialAPC()
        {
            // The vial APC is read from VentAPC and mapped to the external port enum by the
            // converter.
            HS20APCPort port = VentAPC.GetEnumValue<HS20APCPort>();
            HS20APCNoConverter conv = new HS20APCNoConverter();
            return conv.GetExternal(port);
        }

        public EExtAPCPort GetDryPurgeAPC()
        {
            HS20APCPort port = DryPurgeAPC.GetEnumValue<HS20APCPort>();
            HS20APCNoConverter conv = new HS20APCNoConverter();
            return conv.GetExternal(port);
        }

        public bool IsNeedleCheckEnabled()
        {
            // Reports the needle check as enabled unconditionally.
            return true;
        }

        public double GetNeedleCheckPressureKpa()
        {
            // Returns the system-check value as it is; no unit conversion happens here.
            return SystemCheck.NeedleCheckPressure.GetDoubleValue();
        }

        public EExtHSSTransferLineType GetTransferLineType()
        {
            // Any transfer type other than Normal maps to Long.
            if (TransferLine.GetEnumValue<HS20TransferType>() == HS20TransferType.Normal)
            {
                return EExtHSSTransferLineType.Normal;
            }
            return EExtHSSTransferLineType.Long;
        }


        public IUCConfigModuleDescription CreateModuleDescription()
        {
            IUCConnectionInfo connectionInfo = CreateConnectionInfo();
            string version = ROMVer.GetStringValue();
            string type = ConfigResource.HS20Config;
            string displayName = ConfigResource.HS20Config;
            // Here the unique storage name is the serial number, while GetModulesInfo uses UnitID.
            string uniqueStorageName = SerialNo.GetStringValue();
            string vendor = ConfigResource.VendorShortName;
            return new UCConfigModuleDescription(connectionInfo, version, type, displayName, uniqueStorageName, vendor);
        }


        public List<GCModuleInfo> GetModulesInfo()
        {
            // Returns an empty list when the device is not in use; otherwise the list holds
            // exactly one module.
            if (!UsingHS.GetBoolValue())
            {
                return new List<GCModuleInfo>();
            }
            List<GCModuleInfo> retList = new List<GCModuleInfo>();

            // An empty AssociatedGC marks the connection as virtual.
            bool virtualConnection = string.IsNullOrEmpty(AssociatedGC.GetStringValue());
            // Only a LineNo of exactly 2 maps to Line2; any other value maps to Line1.
            EGCModuleLine line = (LineNo.GetIntValue() == 2) 
                                     ? EGCModuleLine.Line2
                                     : EGCModuleLine.Line1;
            string tray = "HSS";
            string name = "HS20";
            string uniqueStorageName = UnitID.GetStringValue();
            retList.Add( new GCModuleInfo(line, tray, name, uniqueStorageName, 
                                          virtualConnection, true, false, new List<string>(), new List<string>() ) );

            return retList;
        }


        public List<GCInjectorInfo> GetInjectorInfo()
        {
            if (!UsingHS.GetBoolValue())
            {
                return new List<GCInjectorInfo>();
            }
            // Uses the same UsingHS check and line mapping as GetModulesInfo; GetLineNo cannot
            // return 0 here because UsingHS is already known to be true.
            HSSInjectorID id = new HSSInjectorID(MODULE_ID, GetDeviceName(), GetLineNo());
            string injectorID = id.ToIDString();

            EGCModuleLine line = (LineNo.GetIntValue() == 2) ?
                                 EGCModuleLine.Line2 :
                                 EGCModuleLine.Line1;
            HS20InjData injData = new HS20InjData();
            // The vial minimum, maximum and default come from a fresh HS20InjData, not from this
            // configuration.
            GCInjectorPositionInfo positionInfo = new GCInjectorPositionInfo(injData.VialMin.GetIntValue(),
                                                                             injData.VialMax.GetIntValue(),
                                                                             injData.VialDefault.GetIntValue());

            // The minimum is 0, and the maximum and default are both the loop volume: a loop of 10
            // gives 0 to 10 with a default of 10, using the loop's decimal places and unit.
            GCInjectorVolumeInfo volumeInfo = new GCInjectorVolumeInfo(0, SampleLoop.GetDoubleValue(), SampleLoop.GetDoubleValue(),
                                                                       SampleLoop.GetDecimalPlaces(), SampleLoop.GetUnitString());
            GCInjectorInfo info = new GCInjectorInfo(line, injectorID, positionInfo, volumeInfo);
            return new List<GCInjectorInfo> { info };
        }
    }
}
