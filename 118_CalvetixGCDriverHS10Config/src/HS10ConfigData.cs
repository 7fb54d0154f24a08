/*
 * Holds the configuration of an HS10 unit as a tree of data items built in Initialize, with
 * optional settings deciding which items are available or editable. The same values are then
 * turned into the objects other layers ask for: injector, connection, module, vial, volume and
 * resource descriptions. Values move to and from the controller through the members that implement
 * IConfigDataHS10Ctrl. XML text is turned back into a value through the base default's XElement
 * creator, and the _defaultIsCurrent flag decides whether GetDefault returns the built-in default
 * or the current value.
 */
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCGenericData.StructAccessor;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Xml.Linq;

namespace Calvetix.GCDriver.HS10Config
{
    public class HS10ConfigData : StructDataBase<HS10ConfigData>, IConfigData, IExtensionConfigData, IExtensionConfigDataHSS, IKeyValueResourceProvider
    {
        public static readonly string UNIQUE_STORAGE_NAME = "CalvetixHS10Driver";
        public static readonly string ROM_VER_ID = "RomVer";
        public static readonly string SERIAL_NO_ID = "SerialNo";

        #region プロパティ
        /// <summary>
        /// These IDs name items built in Initialize; ENABLE_OVERLAP_INJECTION is also handed to
        /// every HS10BatchConfig item, and MODULE_ID is the module part of each injector ID built
        /// here.
        /// </summary>
        public static readonly string MODULE_ID = "CalvetixHS10";
        public static readonly string CONFIG_DATA_ID = "HS10Config";
        public static readonly string IS_USING = "UsingHS";
        public static readonly string ID_LINE_NO = "LineNo";
        public static readonly string PRESSURE_UNIT = "PressureUnit";
        public static readonly string POSSIBLE_APC = "PossibleAPCRange";
        public static readonly string ENABLE_OVERLAP_INJECTION = "EnableOverlapInjection";
        public static readonly string VIAL_PRESSURIZE_APC = "VialPressurizeAPC";

        public EnumData DllID { get; private set; }

        public ConfigStringData SerialNo { get; private set; }
        public ConfigStringData ROMVer { get; private set; }
        public StringData UnitID { get; private set; }
        public ConfigDoubleData SampleLoop { get; private set; }
        public ConfigAPCPortData VialPressurizeAPC { get; private set; }
        public BoolData EnableOverlapInjection { get; private set; }
        public IntData LineNo { get; private set; }
		public BoolData UsingHS { get; private set; }
        public EnumData PressureUnit { get; private set; }
        public StringData PossibleAPCRange { get; private set; }
        public StringData AssociatedGC { get; private set; }
        
        public HS10BatchConfig BatchConfig { get; private set; }

        public HS10SystemCheckSettings SystemCheck { get; private set; }

        public BoolData IsDemoMode { get; private set; }

        public ConfigAPCPortData PurgeAPC { get; private set; }

        /// <summary>
        /// When true, GetDefault returns the current value instead of the built-in default;
        /// CreateChanged carries it into copies.
        /// </summary>
        private bool _defaultIsCurrent;
        #endregion

        #region コンストラクター
        /// <summary>
        /// Available, editable and with a built-in default; the flag can be set after Initialize
        /// because Initialize does not read it.
        /// </summary>
        public HS10ConfigData() : base( CONFIG_DATA_ID, ConfigResource.HS10Config, true, false )
        {
            this.Initialize( true, false );
            this._defaultIsCurrent = false;
        }
        public HS10ConfigData( bool isAvailable, bool isReadonly, bool defaultIsCurrent )
            : base( CONFIG_DATA_ID, ConfigResource.HS10Config, isAvailable, isReadonly )
        {
            this.Initialize( isAvailable, isReadonly );
            this._defaultIsCurrent = defaultIsCurrent;
        }
        #endregion

        #region IStructDataAccessor実装
        /// <summary>
        /// The three flags go in the order of the three-argument constructor; a result that is not
        /// an HS10ConfigData comes back as null.
        /// </summary>
        public override IIDData CreateChanged( IValueAbstruct value )
        {
            HS10ConfigData data = base.CreateChangedWithParams( value, this.IsAvailable(), this.IsReadonly(), this._defaultIsCurrent ) as HS10ConfigData;
            if ( data == null )
            {
                return null;
            }
            return data;
        }
        #endregion

        #region privateメソッド
        private void Initialize( bool isAvailable, bool isReadonly )
        {
            HS10OptionalSettings settings = new HS10OptionalSettings();
            UnitStrings unitStrings = new UnitStrings();
            IEnumResourceProvider provider = new ConfigEnumResourceProvider( ConfigResource.ResourceManager );

            // The driver DLL ID is HS10 and is not editable here.
            this.DllID = new EnumData( "DriverDllID", ConfigResource.DllID, EDllID.HS10.ToString(), typeof( EDllID ), provider, false, true );

            // Serial number and ROM version are always read-only, at most 16 characters, and tied
            // to instrument property IDs.
            this.SerialNo = new ConfigStringData( "SerialNo", ConfigResource.SerialNumber, 16, string.Empty, isAvailable, true, InstPropertyID.SerialNo );
            this.ROMVer = new ConfigStringData( "RomVer", ConfigResource.RomVer, 16, string.Empty, isAvailable, true, InstPropertyID.RomVersion );
            this.UnitID = new StringData( "UnitID", ConfigResource.UnitID, 15, string.Empty, isAvailable, isReadonly );
            // Loop volume defaults to 1.0 with the uL unit string, range 0.0 to 25.4 in steps of
            // 0.1.
            this.SampleLoop = new ConfigDoubleData( "SampleLoop", ConfigResource.SampleLoop, 1.0, unitStrings.Get( UnitStrings.Eid.Unit_uL ), 0.0, 25.4, 0.1, isAvailable, isReadonly, InstPropertyID.LoopVolume );
            this.PurgeAPC = new ConfigAPCPortData("PurgeAPC", ConfigResource.PurgeAPC, provider, isAvailable && settings.EnableGCAssociation, isReadonly);
            // Line number is 1 or 2, default 1; it, both APC ports, the APC range and the
            // associated GC are available only when GC association is enabled.
            this.LineNo = new IntData( HS10ConfigData.ID_LINE_NO, ConfigResource.LineNo, 1, string.Empty, 1, 2, 1, isAvailable && settings.EnableGCAssociation, isReadonly );
            this.UsingHS = new BoolData( HS10ConfigData.IS_USING, ConfigResource.UsingHS, true, isAvailable, isReadonly );
            this.VialPressurizeAPC = new ConfigAPCPortData( HS10ConfigData.VIAL_PRESSURIZE_APC, ConfigResource.VialPressurizeAPC, provider, isAvailable && settings.EnableGCAssociation, isReadonly );
            this.EnableOverlapInjection = new BoolData( HS10ConfigData.ENABLE_OVERLAP_INJECTION, ConfigResource.EnableOverlapInjection, settings.DefaultIsOverlap, isAvailable, isReadonly, ConfigResource.BoolCheck, ConfigResource.BoolNotCheck );
            // With the pressure-unit setting disabled the unit is read-only whatever isReadonly
            // says; otherwise it follows isReadonly.
            bool isReadOnly1 = !settings.EnablePressureUnitSetting ? true : isReadonly;
            this.PressureUnit = new EnumData( HS10ConfigData.PRESSURE_UNIT, ConfigResource.PressureUnit, typeof( EPressureUnit ), provider, isAvailable, isReadOnly1 );
            // The APC range and associated GC are always read-only here; in this file AssociatedGC
            // is written only by SetAssociatedGC.
            this.PossibleAPCRange = new StringData( HS10ConfigData.POSSIBLE_APC, ConfigResource.PossibleAPCRange, "None", isAvailable && settings.EnableGCAssociation, true );
            this.AssociatedGC = new StringData( "AssociatedGC", ConfigResource.AssociatedGC, "RS232C_COM1", isAvailable && settings.EnableGCAssociation, true );

            this.BatchConfig = new HS10BatchConfig( "HS10BatchConfig", true, isAvailable, isReadonly );
            // System check settings use this object's ID, not a fixed one, so their IDs follow the
            // configuration ID.
            this.SystemCheck = new HS10SystemCheckSettings( this.GetID(), isAvailable, isReadonly );
            // Demo mode is read-only; in this file its value is set from the controller in
            // UpdateByHS10Ctrl.
            this.IsDemoMode = new BoolData( "IsDemo", ConfigResource.IsDemo, false, isAvailable, true );

            // Without GC association the purge port is fixed at Apc3 and the APC range text lists
            // None through Apc3, even though both items are then unavailable for editing.
            if (settings.EnableGCAssociation == false) 
            {
                PurgeAPC.Update(HS10APCPort.Apc3);
                PossibleAPCRange.UpdateByStringValue("None, Apc1, Apc2, Apc3");
            }
        }
        #endregion
        #region IConfigData メンバー
        /// <summary>
        /// Whether the HS is in use and the line number are read at call time, so the injector info
        /// reflects the current values.
        /// </summary>
        public IUCInjectorInfo CreateInjInfo()
        {
            HSSInjectorInfoFactory factory = new HSSInjectorInfoFactory( HS10ConfigData.MODULE_ID,
                                                                          this.GetDeviceName(),
                                                                          "Calvetix_HS10",
                                                                          ConfigResource.InjectionLoaction,
                                                                          ConfigResource.AllInjectorName_Single,
                                                                          this.UsingHS.GetBoolValue(), 
                                                                          this.LineNo.GetIntValue() );
            return factory.Create();
        }

        public IUCConfigOptions CreateConfigOptions()
        {
            UCConfigOptions options = new UCConfigOptions( ConfigResource.DeviceName )
            {
                ASTrayLabel = ConfigResource.DeviceName,
                UniqueStorageName = HS10ConfigData.UNIQUE_STORAGE_NAME,
                ModuleID = HS10ConfigData.MODULE_ID,
                SerialNumber = this.SerialNo.GetStringValue(),
                FirmwareRevision = this.ROMVer.GetStringValue(),
                MethodVolumeOption = true
            };

            return options;
        }

        /// <summary>
        /// The connection is described as USB with the serial number as its address, so an empty
        /// serial number gives an empty address.
        /// </summary>
        public IUCConnectionInfo CreateConnectionInfo()
        {
            UCConnectionInfo connectionInfo = new UCConnectionInfo
            {
                Type = "USB",
                Address = this.SerialNo.GetStringValue()
            };
            return connectionInfo;
        }

        /// <summary>
        /// Accepts XML whose root element's local name equals this object's ID; malformed XML makes
        /// XElement.Parse throw to the caller, as nothing here catches it.
        /// </summary>
        public bool IsAcceptable( string configXML )
        {
            XElement keyValue = XElement.Parse( configXML );
            return ( this.GetID() == keyValue.Name.LocalName );
        }

        public string GetDeviceName()
        {
            return ConfigResource.DeviceName;
        }

        /// <summary>
        /// Reads the DeviceName resource in the invariant culture, whereas GetDeviceName returns
        /// the current-culture text.
        /// </summary>
        public string GetDeviceNameInvariant()
        {
            ResourceManager rm = ConfigResource.ResourceManager;
            return rm.GetString( "DeviceName", CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// All three temperature ranges return the same four values, as a new object on each call.
        /// </summary>
        public HS10ConfigRangeInfo GetSampleLineTempRange()
        {
            return new HS10ConfigRangeInfo( 35.0, 225.0, 35.0, 1.0 );
        }

        public HS10ConfigRangeInfo GetOvenTempRange()
        {
            return new HS10ConfigRangeInfo( 35.0, 225.0, 35.0, 1.0 );
        }

        public HS10ConfigRangeInfo GetTransferLineTempRange()
        {
            return new HS10ConfigRangeInfo( 35.0, 225.0, 35.0, 1.0 );
        }

        public IEnumerator GetEnumerator()
        {
            return base.GetEnumerator();
        }        
        #endregion
        #region IDataXMLCompatible メンバー

        public List<string> GetIdentifiers()
        {
            return new List<string>() { IDENTIFER_CONFIG, IDENTIFER_INJ };
        }

        public static readonly string IDENTIFER_CONFIG = "config";
        public static readonly string IDENTIFER_INJ = "injector";

        /// <summary>
        /// "config" exposes this object itself; "injector" exposes a new HS10InjData whose loop
        /// volume is copied from SampleLoop; any other identifier gives null.
        /// </summary>
        public Calvetix.UniversalControl.ResourceInterfaces.IUCResources GetResources( string identifer )
        {
            if ( HS10ConfigData.IDENTIFER_CONFIG == identifer )
            {
                return new UCResources( new DefaultValueConverter(), this );
            }
            else if ( HS10ConfigData.IDENTIFER_INJ == identifer )
            {
                double loopVolume = this.SampleLoop.GetDoubleValue();
                HS10InjData injData = new HS10InjData();
                injData.LoopVolume.UpdateByDoubleValue( loopVolume );

                return new UCResources( new DefaultValueConverter(), injData );
            }
            return null;
        }
        #endregion

        /// <summary>
        /// A new available, editable instance takes this object's value through CreateChanged, so
        /// every item carries changed status. Each controller-aware member of that copy then sends
        /// itself, and this object's system check settings are sent last.
        /// </summary>
        public void SendByHS10Ctrl( IHS10Ctrl hs10Ctrl )
        {
            List<IConfigDataHS10Ctrl> members = base.GetMembers<IConfigDataHS10Ctrl>();

            //変更ステータスに戻す。
            HS10ConfigData dt = new HS10ConfigData( true, false, false );
            HS10ConfigData changedDt = dt.CreateChanged( this.GetValue() ) as HS10ConfigData;
            
            members = changedDt.GetMembers<IConfigDataHS10Ctrl>();
            members.ForEach( ( one ) => one.SendByHSCtrl( hs10Ctrl ) );

            SystemCheck.SendByHSCtrl(hs10Ctrl);
        }

        /// <summary>
        /// With _defaultIsCurrent false the built-in default is returned; with true, the current
        /// value serves as the default.
        /// </summary>
        public override IValueAbstruct GetDefault()
        {
            if ( this._defaultIsCurrent == false )
            {
                return base.GetDefault();
            }
            return this.GetValue();
        }

        #region IExtensionConfigData メンバー

        /// <summary>
        /// Uses the base default rather than the override, so the XML is applied onto the built-in
        /// default. If that default cannot build from XML, the XML fails to parse, or no value is
        /// produced, the result is GetDefault, which is the current value when _defaultIsCurrent is
        /// true.
        /// </summary>
        public IValueAbstruct GetXMLResolved( string configXML )
        {
            IValueXelementCreator creator = base.GetDefault() as IValueXelementCreator;
            if ( creator == null )
            {
                return this.GetDefault();
            }
            try
            {
                XElement xe = XElement.Parse( configXML );
                IValueAbstruct restoreValue;
                // The boolean result is not read; only a non-null out value counts as success.
                creator.TryCreateChanged( xe, out restoreValue );
                return restoreValue != null ? restoreValue : this.GetDefault();
            }
            catch
            {
                return this.GetDefault();
            }      
        }

        #endregion

        public HS10DemoConfigData CreateDemoConfigData()
        {
            return new HS10DemoConfigData( this.IsDemoMode.GetBoolValue() );
        }

        #region IExtensionConfigData メンバー


        public string GetDeviceIdentificationNo()
        {
            return this.SerialNo.GetStringValue();
        }

        #endregion

        public void SetAssociatedGC( string gcID )
        {
            this.AssociatedGC.UpdateByStringValue( gcID );
        }

        #region IConfigData メンバー


        /// <summary>
        /// Each controller-aware member pulls its value from the controller, then the read-only
        /// demo flag is copied from the controller's demo mode.
        /// </summary>
        public void UpdateByHS10Ctrl( IHS10Ctrl hs10Ctrl )
        {
            List<IConfigDataHS10Ctrl> members = base.GetMembers<IConfigDataHS10Ctrl>();
            members.ForEach( ( one ) => one.UpdateByHSCtrl( hs10Ctrl ) );
            this.IsDemoMode.UpdateByBoolValue( hs10Ctrl.IsDemoMode() );
        }

        #endregion

        #region IExtensionConfigData メンバー
        public IVialInfo CreateVialInfo(string injectorID)
        {
            var inj = new HSSInjectorID(HS10ConfigData.MODULE_ID, GetDeviceName(), injectorID);
            bool isThisGCMode = inj.GetLineNo() <= this.LineNo.GetIntValue();

            HS10InjData injData = new HS10InjData();
            return injData.CreateVialInfo(isThisGCMode);
        }

        public IVolumeInfo CreateVolumeInfo(string injectorID)
        {
            // Same mode rule as CreateVialInfo; the volume info combines that vial info with the
            // current sample loop volume.
            var inj = new HSSInjectorID(HS10ConfigData.MODULE_ID, GetDeviceName(), injectorID);
            bool isThisGCMode = inj.GetLineNo() <= this.LineNo.GetIntValue();

            HS10InjData injData = new HS10InjData();
            var vialInfo = injData.CreateVialInfo(isThisGCMode);

            return new HSSVolumeInfo(vialInfo, SampleLoop.GetDoubleValue(), isThisGCMode);
        }

        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            // Model reports the HS10Config resource text next to the serial number and ROM
            // version.
            var keyValues = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("Model", ConfigResource.HS10Config),
                new KeyValuePair<string, string>("SerialNo", this.SerialNo.GetStringValue()),
                new KeyValuePair<string, string>("ROMVersion", this.ROMVer.GetStringValue()),
            };

            var moduleInfo = new ExtSysCheckReportModuleInfo("HSS", keyValues);

            return new ExtSysCheckReportUnifiedModuleInfo(
                "HSS", new List<ExtSysCheckReportModuleInfo>() { moduleInfo });
        }

        public EDllID GetDllID()
        {
            return this.DllID.GetEnumValue<EDllID>();
        }

        public int GetLineNo()
        {
            if (this.UsingHS.GetBoolValue() == false)
            {
                return 0;
            }

            return LineNo.GetIntValue();
        }

        public EExtAPCPort GetVialAPC()
        {
            // The internal port value is mapped to the external APC enum by HS10APCNoConverter.
            var apc = this.VialPressurizeAPC.GetEnumValue<HS10APCPort>();
            var converter = new HS10APCNoConverter();
            return converter.GetExternal(apc);
        }

        public EExtAPCPort GetDryPurgeAPC()
        {
            // HSS is not supported this parameter yet.
            return EExtAPCPort.APC1;
        }
        #endregion

        #region IExtensionConfigDataHSS メンバー


        /// <summary>
        /// Needle check is fixed off, and the matching pressure below is fixed at 0.0.
        /// </summary>
        public bool IsNeedleCheckEnabled()
        {
            return false;
        }

        public double GetNeedleCheckPressureKpa()
        {
            return 0.0;
        }

        #endregion

        #region IExtensionConfigDataHSS メンバー


        /// <summary>
        /// Transfer line type is fixed to Normal.
        /// </summary>
        public EExtHSSTransferLineType GetTransferLineType()
        {
            return EExtHSSTransferLineType.Normal;
        }

        #endregion

        #region IExtensionConfigData メンバー

        public IUCConfigModuleDescription CreateModuleDescription()
        {
            IUCConnectionInfo connectionInfo = this.CreateConnectionInfo();
            string firmwomreVersion = this.ROMVer.GetStringValue();
            // Invariant and localized device names both come from the same resource text, unlike
            // GetDeviceNameInvariant, which reads the invariant culture.
            string deviceNameInvariant = ConfigResource.HS10Config;
            string deviceNameLocalized = ConfigResource.HS10Config;
            string deviceIdentificationNumber = this.SerialNo.GetStringValue();
            string vendorShortNameInvariant = ConfigResource.VendorShortName;

            return new UCConfigModuleDescription( connectionInfo, firmwomreVersion, deviceNameInvariant, deviceNameLocalized, deviceIdentificationNumber, vendorShortNameInvariant );
        }

        #endregion

        /// <summary>
        /// Yields no modules when the unit is not in use; otherwise exactly one.
        /// </summary>
        public List<GCModuleInfo> GetModulesInfo()
        {
            if (this.UsingHS.GetBoolValue() == false)
            {
                return new List<GCModuleInfo>();
            }

            var modules = new List<GCModuleInfo>();

            // Stand-alone only when the associated GC string is null or empty; since AssociatedGC
            // starts as "RS232C_COM1", that takes an explicit empty value.
            bool isStandAlone = string.IsNullOrEmpty(this.AssociatedGC.GetStringValue());

            // Any LineNo other than 2 maps to Line1.
            var lineNumber = (LineNo.GetIntValue() == 2) ? EGCModuleLine.Line2 : EGCModuleLine.Line1;

            string name = "HS10";
            // The module serial number comes from UnitID, not SerialNo.
            string serialNumber = this.UnitID.GetStringValue();
            var module = new GCModuleInfo(
                lineNumber, "HSS", name, serialNumber, isStandAlone, true, false, new List<string>(), new List<string>());

            modules.Add(module);

            return modules;
        }

        public List<GCInjectorInfo> GetInjectorInfo()
        {
            if (this.UsingHS.GetBoolValue() == false)
            {
                return new List<GCInjectorInfo>();
            }

            // UsingHS is true past the guard, so GetLineNo returns LineNo here, not 0.
            HSSInjectorID id = new HSSInjectorID(MODULE_ID, this.GetDeviceName(), this.GetLineNo());

            var gcModuleID = id.ToIDString();

            var lineNumber = (LineNo.GetIntValue() == 2) ? EGCModuleLine.Line2 : EGCModuleLine.Line1;

            HS10InjData injData = new HS10InjData();

            // Vial positions are the defaults of a new HS10InjData, not values from this
            // configuration.
            var position = new GCInjectorPositionInfo(
                injData.VialMin.GetIntValue(),
                injData.VialMax.GetIntValue(),
                injData.VialDefault.GetIntValue());

            // The volume range runs from 0.0 up to the loop volume, with the loop volume also as
            // the default, and reuses its decimal places and unit.
            var volume = new GCInjectorVolumeInfo(
                0.0, SampleLoop.GetDoubleValue(), SampleLoop.GetDoubleValue(), SampleLoop.GetDecimalPlaces(), SampleLoop.GetUnitString());

            var inj = new GCInjectorInfo(lineNumber,gcModuleID, position, volume);
            return new List<GCInjectorInfo>() { inj };
        }
    }
}
