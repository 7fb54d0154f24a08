/*
 * Holds the complete configuration of one GC2030-class gas chromatograph as a tree of sub-objects
 * (device information, communication settings, general settings, GC settings and the module
 * collections) and serves it to several consumers. Construction builds the tree in a fixed order
 * because later parts take IDs from earlier ones. Every mutation path (Update, CreateChanged, the
 * NCBM3 import) ends in UpdateMetaData, which refreshes the cross-links between injectors,
 * detectors and heaters. Everything else reads the tree to build connection data, NCBM3 export
 * data, chromatogram, status and expected trace lists, module descriptions for the plugin
 * interface, and a category lookup that returns sub-structures by logical ID.
 */
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using static Calvetix.TalleDex.DALTENIX.GCDevice.Z.GCAcquiredData;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// Root data structure for the driver's configuration. Its value behaviour (Update, GetDefault,
    /// enumeration) comes from StructDataBase, and the other interfaces add XML resolution,
    /// resource lookup by identifier, metadata refresh and lookup of sub-structures by category
    /// string.
    /// </summary>
    public class GCZConfigData :
       StructDataBase< GCZConfigData> ,
       IConfigData,
       IDataXMLCompatible,
       IKeyValueResourceProvider,
       IUpdatableRootMetaData,
       IIDDataStructCategory
    {
        /// <summary>
        /// configdataのID。ECFのID という趣旨。不変。
        /// </summary>
        public static readonly string DATA_ID = "GCZConfig";

        /// <summary>
        /// Storage name handed to the UC layer through CreateConfigOptions.
        /// </summary>
        public static readonly string UNIQUE_STORAGE_NAME = "CalvetixGC2030Driver";
        /// <summary>
        /// Module ID handed to the UC layer through CreateConfigOptions.
        /// </summary>
        public static readonly string MODULE_ID = "CalvetixGC2030";

        /// <summary>
        /// The three identifiers below are the complete list returned by GetIdentifiers, and each
        /// one is the key GetResources accepts to pick which data it wraps.
        /// </summary>
        public static readonly string IDENTIFER_CONFIG = "config";
        /// <summary>
        /// Resolves in GetResources to the vial and volume data of Line1.
        /// </summary>
        public static readonly string IDENTIFER_PRI_INJECTOR = "pri_injector";
        /// <summary>
        /// Resolves in GetResources to the vial and volume data of Line2.
        /// </summary>
        public static readonly string IDENTIFER_SEC_INJECTOR = "sec_injector";

        /// <summary>
        /// Identity of the connected unit (model, serial number, ROM version). Its model drives the
        /// display name, the DLL ID and the NCBM3 unit ID.
        /// </summary>
        public DeviceInformation<EGCZModel> GCInfo { get; private set; }
        /// <summary>
        /// Connection type plus the address fields (IP address, serial identifier, association key)
        /// that the connection-related methods choose between.
        /// </summary>
        public GCCommunicationSettings CommunicationSettings { get; private set; }
        /// <summary>
        /// General settings. Its pressure unit ID is passed to Modules during Initialize, and its
        /// pressure unit display value labels the pressure traces.
        /// </summary>
        public GCGeneral GCGeneral { get; private set; }
        /// <summary>
        /// GC-level settings. They are built last in Initialize because they need an ID taken from
        /// Modules.
        /// </summary>
        public GCConfig GCConfig { get; private set; }
        /// <summary>
        /// Collections of injectors, detectors, auto samplers, AFTs, heaters and APCs, plus line
        /// count and gas flow calculation number. Most of the query methods below read from here.
        /// </summary>
        public GCModules Modules { get; private set; }

        /// <summary>
        /// When true, GetDefault returns the current value rather than the base default, which
        /// makes the current configuration the reset target. Both constructors pass it on, and so
        /// does CreateChanged.
        /// </summary>
        private bool _defaultIsCurrent = false;
        //trace設定
        private readonly string SIGNAL_ID_OVEN = "OvenTemp";

        /// <summary>
        /// Editable instance with the normal base default, because the base receives isReadonly
        /// false and _defaultIsCurrent stays false.
        /// </summary>
        public GCZConfigData( ) :
            base(DATA_ID, ConfigResource.GCZSystemConfig, true, false)
        {
            // Builds the sub-object tree. This must run after the base constructor so that
            // IsReadonly() already reflects the flag passed to base.
            this.Initialize();
        }

        /// <summary>
        /// Lets the caller choose read-only mode and whether the current value counts as the
        /// default.
        /// </summary>
        public GCZConfigData(bool isReadonly, bool defaultIsCurrent) :
            base(DATA_ID, ConfigResource.GCZSystemConfig, true, isReadonly)
        {
            // Set before Initialize. Initialize does not read this flag, but GetDefault may be
            // called on the finished object.
            _defaultIsCurrent = defaultIsCurrent;
            // Same tree construction as the parameterless constructor, with the read-only flag now
            // coming from the caller.
            this.Initialize();
        }

        /// <summary>
        /// Produces a new configuration holding the given value. It goes through
        /// CreateChangedWithParams so the copy keeps this instance's read-only and
        /// default-is-current flags.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The "as" cast yields null when the base helper returns a different type or nothing
            // at all.
            var changed = this.CreateChangedWithParams(value, IsReadonly(), _defaultIsCurrent) as GCZConfigData;
            if (null == changed)
            {
                // A null result is passed straight back to the caller instead of throwing.
                return null;
            }
            // The new tree has the new value but stale cross-links, so heater IDs and dependent
            // metadata are refreshed before it is returned.
            changed.UpdateMetaData();
            return changed;
        }


        /// <summary>
        /// Builds the sub-objects in a dependency order. GCGeneral must exist before Modules, which
        /// takes the pressure unit ID from it. Modules must exist before GCConfig, which takes the
        /// ID of injector 2's Name.
        /// </summary>
        private void Initialize()
        {
            var resouceProvider = new GCZEnumResourceProvider();
            var nameGetter = new PropertyNameGetter();

            // The device info is named after the property itself through PropertyNameGetter. It
            // starts at EGCZModel.NONE, and the (int)EGCZModel.GC2030 argument is passed
            // alongside.
            GCInfo = new DeviceInformation<EGCZModel>(nameGetter.GetName(() => GCInfo), this.IsReadonly(), EGCZModel.NONE, (int)EGCZModel.GC2030);
            CommunicationSettings = new GCCommunicationSettings();
            GCGeneral = new GCGeneral(this.IsReadonly());
            // The ID passed here links module values to the general pressure unit, so swapping
            // this line with the GCGeneral line would dereference null.
            Modules = new GCModules(this.IsReadonly(), GCGeneral.PressUnitMax.PressUnit.GetID());
            // Reads Modules.GCInjs.Inj2, so Modules has to be assigned first.
            GCConfig = new GCConfig(this.IsReadonly(), Modules.GCInjs.Inj2.Name.GetID());
        }


        /// <summary>
        /// The model currently stored in GCInfo's unit type.
        /// </summary>
        public EGCZModel GetGCmodel()
        {
            return this.GCInfo.UnitType.GetEnumValue();
        }
        /// <summary>
        /// Maps the model to a DLL ID. Only GC2030 gives EDllID.GCZ; every other value, NONE
        /// included, falls to the default branch and gives EDllID.Other.
        /// </summary>
        public EDllID GetGCDllID()
        {
            EGCZModel gczModel = GetGCmodel();
            switch (gczModel)
            {
                default:
                    return EDllID.Other;
                case EGCZModel.GC2030:
                    return EDllID.GCZ;
            }
        }

        /// <summary>
        /// Applies the value through the base class and then rebuilds the derived metadata, so
        /// callers never see stale heater links after an update. The base result is returned
        /// unchanged, whether or not anything changed.
        /// </summary>
        public override EUpdateResult Update(IValueAbstruct value)
        {
            var result = base.Update(value);
            UpdateMetaData();
            return result;
        }

        /// <summary>
        /// With _defaultIsCurrent false the base default is returned. Otherwise the current value
        /// is returned, so resetting to default leaves the configuration as it is.
        /// </summary>
        public override IValueAbstruct GetDefault()
        {
            if (false == _defaultIsCurrent)
            {
                return base.GetDefault();
            }
            return GetValue();
        }

        /// <summary>
        /// Turns an XML string into a value of this structure. It always returns something: on any
        /// failure it falls back to GetDefault(), which may be the current value when
        /// _defaultIsCurrent is set.
        /// </summary>
        public IValueAbstruct GetXMLResolved(string configXML)
        {
            // base.GetDefault() is used on purpose as the template here instead of the overridden
            // GetDefault, so parsing always starts from the structural default and not from the
            // current value.
            var converter = base.GetDefault() as IValueXelementCreator;
            if (null == converter)
            {
                // A default that cannot build values from XElements cannot parse anything, so the
                // default is returned.
                return GetDefault();
            }
            try
            {
                // PreserveWhitespace keeps whitespace-only text nodes, so string values that
                // contain only spaces survive parsing.
                var element = XElement.Parse(configXML, LoadOptions.PreserveWhitespace);
                IValueAbstruct changed;
                // The bool result is not checked. Only the out value matters, and a null out value
                // falls through to GetDefault on the next line.
                converter.TryCreateChanged(element, out changed);

                return changed ?? GetDefault();
            }
            catch
            {
                // Any exception, such as malformed XML from XElement.Parse or a failure inside the
                // converter, is absorbed and the default is returned.
                return GetDefault();
            }
        }

        /// <summary>
        /// Builds the UC configuration options from the current model, identity and module state.
        /// The display name comes from the model through the enum resource provider and is used
        /// both as the options name and as the tray label.
        /// </summary>
        public IUCConfigOptions CreateConfigOptions()
        {
            var resouceProvider = new GCZEnumResourceProvider();
            var model = GetGCmodel();
            string name = resouceProvider.Get(model);
            var ucConfigOption = new UCConfigOptions(name);

            ucConfigOption.ASTrayLabel = name;
            ucConfigOption.UniqueStorageName = UNIQUE_STORAGE_NAME;
            ucConfigOption.ModuleID = MODULE_ID;


            // Serial number and ROM version are copied as strings at this moment, so later changes
            // to GCInfo are not reflected in an options object already created.
            ucConfigOption.SerialNumber = GCInfo.SerialNumber.GetStringValue();
            ucConfigOption.FirmwareRevision = GCInfo.RomVersion.GetStringValue();

            var gcZOptionalSettings = new GC2030OptionalSettings();
            var deviceTypeService = new DllIDDeviceTypeService();
            // Upload method support is turned off only when both conditions hold: the optional
            // setting DisableUploadMethodWithHSS is on, and the external sampler's extension ID is
            // recognised as an HSS. For example, setting on with a non-HSS extension gives true,
            // and setting on with an HSS gives false.
            bool wantUploadMethodSupport = !(gcZOptionalSettings.DisableUploadMethodWithHSS
                                             && deviceTypeService.IsHSS(Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue()));
            ucConfigOption.WantUploadMethodSupport = wantUploadMethodSupport;
            // Volume options in methods are offered when an AOC exists on either Line1 or Line2.
            // Without any AOC this is false.
            ucConfigOption.MethodVolumeOption = Modules.GCAutoSamplers.AOCExists(ELineNo.Line1) || Modules.GCAutoSamplers.AOCExists(ELineNo.Line2);
            return ucConfigOption;
        }

        /// <summary>
        /// Reports the connection type as its enum name and picks the address field that matches
        /// that type.
        /// </summary>
        public IUCConnectionInfo CreateConnectionInfo()
        {
            var connectionType = CommunicationSettings.CommunicationType.GetEnumValue();
            return new UCConnectionInfo()
            {
                Type = connectionType.ToString(),
                Address = GetAddressString(connectionType)
            };
        }

        /// <summary>
        /// 通信方式によって設定する文字列を分ける
        /// </summary>
        /// <param name="connectionType"></param>
        /// <returns></returns>
        private string GetAddressString(EGCCommunicationType connectionType)
        {
            // シリアル通信
            if (connectionType == EGCCommunicationType.USB)
            {
                // USB connections are addressed by the serial identifier, not by an IP address.
                return CommunicationSettings.IdentifySerialNo.GetStringValue();
            }
            // TCP/IP通信
            if (connectionType == EGCCommunicationType.TCPIP)
            {
                // TCP/IP connections use the configured IP address. Any other connection type gets
                // an empty address, unlike GetConnectionPort, which treats every non-TCP/IP type
                // as serial.
                return CommunicationSettings.IPAddress.GetStringValue();
            }
            // unknow
            return string.Empty;
        }

        /// <summary>
        /// Accepts an XML string only when its root element's local name equals this structure's
        /// ID, so namespaces on the root are ignored. There is no try/catch here, so malformed XML
        /// reaches the caller as an exception from XElement.Parse.
        /// </summary>
        public bool IsAcceptable(string configXML)
        {
            var root = XElement.Parse(configXML);
            return (this.GetID() == root.Name.LocalName);
        }

        /// <summary>
        /// The model's display text serves as the device name. GetModuleType returns the same text.
        /// </summary>
        public string GetDeviceName()
        {
            return this.GCInfo.UnitType.GetDisplayValue();
        }

        public string GetModuleType()
        {
            return this.GCInfo.UnitType.GetDisplayValue();
        }

        /// <summary>
        /// Exposes the base structure's enumeration through the non-generic IEnumerator signature.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return (base.GetEnumerator());
        }

        /// <summary>
        /// Returns a new list each call, holding the three identifiers GetResources understands.
        /// </summary>
        public List<string> GetIdentifiers()
        {
            return new List<string>() { IDENTIFER_CONFIG, IDENTIFER_PRI_INJECTOR, IDENTIFER_SEC_INJECTOR };
        }

        /// <summary>
        /// Each known identifier gets a UCResources with a fresh DefaultValueConverter. The config
        /// identifier wraps this whole object, and the injector identifiers wrap vial and volume
        /// data built for Line1 or Line2 at call time. Any other string, null included, returns
        /// null.
        /// </summary>
        public IUCResources GetResources(string identifer)
        {
            if (IDENTIFER_CONFIG == identifer)
            {
                return new UCResources(new DefaultValueConverter(), this);
            }
            if (IDENTIFER_PRI_INJECTOR == identifer)
            {
                return new UCResources(new DefaultValueConverter(), CreateVialVolumeData(ELineNo.Line1));
            }
            if (IDENTIFER_SEC_INJECTOR == identifer)
            {
                return new UCResources(new DefaultValueConverter(), CreateVialVolumeData(ELineNo.Line2));
            }

            return null;
        }


        /// <summary>
        /// Builds the injector information from the current Modules through GCInjectorInfoFactory.
        /// A new factory is created on every call.
        /// </summary>
        public IUCInjectorInfo CreateInjInfo()
        {
            var factory = new GCInjectorInfoFactory( Modules);
            return factory.Create( );
        }

        /// <summary>
        /// NCBM3のデータクラスから変換して取り込む
        /// </summary>
        /// <param name="ncbm3Config"></param>
        public void UpDateByNCBM3data(GCZConfig ncbm3Config)
        {

            // Imports an NCBM3 data object into this tree. The model is converted first, then
            // general settings, modules, GC settings and line information, and metadata is rebuilt
            // at the end so cross-links match the imported state.
            GCZGeneralConfig ncbm3GC;
            ncbm3Config.GetGCConfig(out ncbm3GC);

            var converter = new ModelTypeConverter();
            //機種名変換
            var model = converter.ToGCZModel(ncbm3GC.GCType.UnitID);
            // GCInfo takes both the converted model and the raw NCBM3 type record, so the unit ID
            // is translated once here instead of inside GCInfo.
            GCInfo.UpdateBy(model, ncbm3GC.GCType);
            GCGeneral.UpdateBy(ncbm3GC);
            //Module側を先に読んでおく。GC設定をあとに読むと各モジュールの装着テストの再実行処理が走ってしまう
            //Moduleはライン情報やSATやスプリット排気装置の情報をもっており、それに依存するため
            Modules.UpdateByNCBM(ncbm3Config);
            // GCConfig has to run after Modules (see the comment above), because applying it
            // before would trigger the modules' mounting tests again.
            GCConfig.UpdateBy(ncbm3GC);
            GCZLineInfo lineinfo;
            ncbm3Config.GetLineInfo(out lineinfo);
            // Line information is applied to the modules only after module and GC settings are
            // loaded, so it is not overwritten by the module import.
            Modules.UpdateLineInfo(lineinfo);

            // Without this final refresh the heater-to-injector and heater-to-detector temperature
            // links would still point to the pre-import state.
            UpdateMetaData();
        }

        /// <summary>
        /// Builds a new NCBM3 data object from this tree, the reverse of UpDateByNCBM3data. The
        /// general record is filled first and stored with SetGCConfig, then each module collection
        /// is written address by address.
        /// </summary>
        public GCZConfig CreateNCBM3Config()
        {
            //機名称データの変換
            var converter = new ModelTypeConverter();
            // The NCBM3 unit ID is derived from the model and used twice: once for the result's
            // constructor and once for the device record inside the general config.
            var unitID = converter.ToNCBMUnitID(GCInfo.UnitType.GetEnumValue());
            var result = new GCZConfig(unitID);

            // The general record starts from GCGeneral's data. GCConfig then merges into the same
            // struct by ref, so both contributions end up in one record.
            GCZGeneralConfig ncbm3GC = GCGeneral.CreateNCBMData();
            GCConfig.MergeNCBMDataTo(ref ncbm3GC);
            // The ECD maximum temperature lives with the detectors in this tree but with the
            // general record in NCBM3, so it is copied across here.
            ncbm3GC.ECDMaxTemp = Modules.GCDets.ECDMaxTemp.GetEnumValue();

            var ncbm3Device = GCInfo.CreateGCZNCBMData();
            // The device record from GCInfo gets the unit ID just computed before being attached.
            ncbm3Device.UnitID = unitID;
            ncbm3GC.GCType = ncbm3Device;

            var lineInfo = Modules.CreateNCBMLineInfo();
            ncbm3GC.LineInfo = lineInfo;

            // The gas flow calculation number is narrowed from int to short to fit the NCBM3
            // field.
            ncbm3GC.GasFlowCalcType = (short)Modules.GasFlowCalcTypeNo.GetIntValue();

            // The general record is stored before the module loops. The loops below only add
            // per-address entries and do not touch it.
            result.SetGCConfig(ncbm3GC);

            //モジュールはアドレスごとに設定する
            //AOC
            var ncbm3AOCs = Modules.GCAutoSamplers.CreateNCBMData();
            // Each key/value pair is one address and its NCBM3 record. The injector, detector,
            // AFT, heater and APC loops below follow the same pattern.
            foreach (var ncbm3AOC in ncbm3AOCs)
            {
                result.SetAOC(ncbm3AOC.Key, ncbm3AOC.Value);
            }
            //インジェクタ
            var ncbm3Injs = Modules.GCInjs.CreateNCBMData();
            foreach (var ncbm3Inj in ncbm3Injs)
            {
                result.SetInjectionPort(ncbm3Inj.Key, ncbm3Inj.Value);
            }
            //検出器
            var ncbm3Dets = Modules.GCDets.CreateNCBMData();
            foreach (var ncbm3Det in ncbm3Dets)
            {
                result.SetDetector(ncbm3Det.Key, ncbm3Det.Value);
            }
            //AFT
            var ncbm3Afts = Modules.GCAFTs.CreateNCBMData();
            foreach (var ncbm3Aft in ncbm3Afts)
            {
                result.SetAFT(ncbm3Aft.Key, ncbm3Aft.Value);
            }
            //Heater
            var ncbm3Heaters = Modules.GCHeaters.CreateNCBMData();
            foreach (var ncbm3Heater in ncbm3Heaters)
            {
                result.SetHeater(ncbm3Heater.Key, ncbm3Heater.Value);
            }
            //APC フロー制御
            var ncbm3Flows = Modules.GCAPCs.CreateNCBMData();
            foreach (var ncbm3Flow in ncbm3Flows)
            {
                result.SetAPCFlow(ncbm3Flow.Key, ncbm3Flow.Value);
            }

            return result;
        }


        /// <summary>
        /// Rebuilds derived metadata. Device info and modules go first, then GCConfig, which reads
        /// the injector and detector collections, then the heater links for injectors 1 to 4 and
        /// detectors 1 to 4.
        /// </summary>
        public void UpdateMetaData()
        {
            GCInfo.UpdateMetaData();
            Modules.UpdateMetaData();
            // Must run after Modules.UpdateMetaData because it reads the injector and detector
            // collections that call just refreshed.
            this.GCConfig.UpdateMetaData(Modules.GCInjs, Modules.GCDets);

            // Each injector's main heater and pre-column heater are linked separately, so a heater
            // module matched by either port gets its MaxTemp tied to that injector's MaxTemp ID.
            SetInjHeaterID(Modules.GCInjs.Inj1.Heater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj1.PreColumnHeater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj2.Heater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj2.PreColumnHeater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj3.Heater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj3.PreColumnHeater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj4.Heater, Modules.GCHeaters);
            SetInjHeaterID(Modules.GCInjs.Inj4.PreColumnHeater, Modules.GCHeaters);

            // Detector main heaters go to the DetHeaterSettings overload and pre-heaters to the
            // DetPreHeaterSettings overload. Overload resolution picks the method from the
            // argument's static type.
            SetDetHeaterID(Modules.GCDets.Det1.Heater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det1.PreHeater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det2.Heater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det2.PreHeater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det3.Heater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det3.PreHeater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det4.Heater, Modules.GCHeaters);
            SetDetHeaterID(Modules.GCDets.Det4.PreHeater, Modules.GCHeaters);
        }

        #region INJ/DETにヒーターIDを設定
        /// <summary>
        /// Injヒータにのみ適応OK、ヒータがない場合は何もしない
        /// </summary>
        /// <param name="injHeater"></param>
        /// <param name="heaterModules"></param>
        private void SetInjHeaterID(InjHeaterSettings injHeater, GCHeaterModules heaterModules)
        {
            // Picks the first heater module whose port is set and equals the injector heater's
            // port. A None port on either side never matches, so unassigned injectors link
            // nothing.
            var heater = heaterModules.OfType<HeaterModuleConfig>()
                 .FirstOrDefault(one => (one.Port.GetEnumValue() != HeaterPort.None)
                                        && (one.Port.GetEnumValue() == injHeater.Port.GetEnumValue()));
            // A missing heater leaves everything unchanged. A heater marked as an additional
            // heater is also skipped, so its temperature limit stays its own.
            if (null == heater || heater.Purpose.GetEnumValue() == HeaterUseType.AddHeater)
            {
                return; //ヒータが存在しない場合は何もしない
            }
            string maxTempID = injHeater.Port.GetEnumValue() != HeaterPort.None ? injHeater.MaxTemp.GetID() : string.Empty;
            // Ties the heater module's maximum temperature to the injector heater's MaxTemp ID, so
            // the heater's limit follows that value.
            heater.MaxTemp.SetModuleTempID(maxTempID);
        }

        /// <summary>
        /// カラムオーブンのみ適応OK、ヒータがない場合は何もしない
        /// </summary>
        /// <param name="detHeater"></param>
        /// <param name="heaterModules"></param>
        private void SetDetHeaterID(DetHeaterSettings detHeater, GCHeaterModules heaterModules)
        {
            // Same matching as SetInjHeaterID, applied to a detector's main heater port.
            var heater = heaterModules.OfType<HeaterModuleConfig>()
                 .FirstOrDefault(one => (one.Port.GetEnumValue() != HeaterPort.None)
                                        && (one.Port.GetEnumValue() == detHeater.Port.GetEnumValue()));
            // Additional heaters are excluded here too, so only heaters whose purpose is not
            // AddHeater get linked to a detector.
            if (null == heater || heater.Purpose.GetEnumValue() == HeaterUseType.AddHeater)
            {
                return; //ヒータが存在しない場合は何もしない
            }
            string maxTempID = detHeater.Port.GetEnumValue() != HeaterPort.None ? detHeater.MaxTemp.GetID() : string.Empty;
            // The heater's MaxTemp now refers to the detector heater's MaxTemp ID.
            heater.MaxTemp.SetModuleTempID(maxTempID);
        }

        /// <summary>
        /// プレカラムオーブンのみ適応OK、ヒータがない場合は何もしない
        /// </summary>
        /// <param name="detPreHeater"></param>
        /// <param name="heaterModules"></param>
        private void SetDetHeaterID(DetPreHeaterSettings detPreHeater, GCHeaterModules heaterModules)
        {
            // Same matching for a detector's pre-heater port. An AddHeater-purpose heater on that
            // port is likewise skipped below.
            var heater = heaterModules.OfType<HeaterModuleConfig>()
                 .FirstOrDefault(one => (one.Port.GetEnumValue() != HeaterPort.None)
                                        && (one.Port.GetEnumValue() == detPreHeater.Port.GetEnumValue()));
            if (null == heater || heater.Purpose.GetEnumValue() == HeaterUseType.AddHeater)
            {
                return; //ヒータが存在しない場合は何もしない
            }
            string maxTempID = detPreHeater.Port.GetEnumValue() != HeaterPort.None ? detPreHeater.MaxTemp.GetID() : string.Empty;
            // The heater's MaxTemp now refers to the pre-heater's MaxTemp ID.
            heater.MaxTemp.SetModuleTempID(maxTempID);
        }
        #endregion

        #region 構成情報設定--------------------
        /// <summary>
        /// Collects the modules assigned to one line: the first AOC, the first injector, every
        /// detector and the first AFT whose LineNo matches. A line with nothing assigned gives
        /// nulls for the single modules and an empty detector list.
        /// </summary>
        public GCLineModuleConfigData GetLineConfigData(ELineNo lineNo)
        {
            if (ELineNo.NotInLine == lineNo)
            {
                // NotInLine gets an object built only from the line number, so modules that are
                // not on any line are never grouped together.
                return new GCLineModuleConfigData(lineNo);
            }
            var aoc = Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                            .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            var inj = Modules.GCInjs.OfType<InjModuleConfig>()
                            .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            // Detectors are the only module kind where a line can hold several, so a list is built
            // instead of FirstOrDefault.
            var detList = Modules.GCDets.OfType<DetModuleConfig>().
                Where(one => one.LineNo.GetEnumValue() == lineNo).ToList();
            var aft = Modules.GCAFTs.OfType<AFTModuleConfig>()
                            .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            return new GCLineModuleConfigData(lineNo, aoc, inj, detList, aft);
        }
        #endregion

        #region  vial設定・ vial関連取り出し
        /// <summary>
        /// Vial and volume limits for one line's sampler. A line outside the configured line count,
        /// or NotInLine, gives data built with false. A line in range with no AOC config gives data
        /// built with true. Otherwise the AOC builds it.
        /// </summary>
        public GC2030VialVolumeData CreateVialVolumeData(ELineNo lineNo)
        {
            // The line enum is compared by its numeric value with NumberOfLines, so the enum's
            // values must follow the line count. A single-line setup rejects any line whose value
            // is above 1.
            if (Modules.NumberOfLines.GetIntValue() < (int)lineNo
                || ELineNo.NotInLine == lineNo)
            {
                return new GC2030VialVolumeData(false);
            }

            var aoc = Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            //オートサンプラコンフィグがない場合は使用できないコンフィグが返ってくる
            if (null == aoc)
            {
                return new GC2030VialVolumeData(true);
            }
            return aoc.CreateVialVolumeData();
        }
        /// <summary>
        /// Same three-way split as CreateVialVolumeData, but it returns volume info. Both fallbacks
        /// wrap a value of 1.0 uL ranging from 0 to float.MaxValue and differ only in the eighth
        /// DoubleData argument. The DisableVolumeCheckInNoAOC option is read fresh on every call
        /// and passed with either fallback.
        /// </summary>
        public IVolumeInfo GetVolumeInfo(ELineNo lineNo)
        {
            var unitString = new UnitStrings();
            var gcZOptionalSettings = new GC2030OptionalSettings();
            bool disableVolumeInfo = gcZOptionalSettings.DisableVolumeCheckInNoAOC;
            if ((Modules.NumberOfLines.GetIntValue() < (int)lineNo)
                || (ELineNo.NotInLine == lineNo))
            {
                // The ID doubles as name and ID. float.MaxValue widens to double as the upper
                // bound, so volume is effectively unbounded above.
                var volumeData = new DoubleData(AutoSamplerModuleConfig.VOLUME_INFO_DATA_ID, AutoSamplerModuleConfig.VOLUME_INFO_DATA_ID,
                                                1.0, unitString.Get(UnitStrings.Eid.Unit_uL), 0.0, float.MaxValue,
                                                DecimalPlacesService.DOUBLE_EPSILON, false, true);
                return new GCVolumeInfo(volumeData, disableVolumeInfo);
            }
            var aoc = Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                .FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            if (null == aoc)
            {
                var volumeData = new DoubleData(AutoSamplerModuleConfig.VOLUME_INFO_DATA_ID, AutoSamplerModuleConfig.VOLUME_INFO_DATA_ID,
                                                1.0, unitString.Get(UnitStrings.Eid.Unit_uL), 0.0, float.MaxValue,
                                                DecimalPlacesService.DOUBLE_EPSILON, true, true);
                return new GCVolumeInfo(volumeData, disableVolumeInfo);
            }
            // With an AOC on the line, the sampler's own volume info replaces the generic
            // fallback.
            return aoc.GetVolumeInfo();
        }
        #endregion

        #region  CHROM
        /// <summary>
        /// The detector collection builds the chromatogram trace list. The second-line store is
        /// used only when more than one line is configured: NumberOfLines 2 gives true, and 1 gives
        /// false.
        /// </summary>
        public List<GCZChromTraceInfo> GetChromTraceInfoList()
        {
            //ストアに入る最大数は100
            //ライン2が存在するときだけLINE2ストアにデータ記録が入る
            bool useSecondLineStore = (1 < this.Modules.NumberOfLines.GetIntValue());
            return Modules.GCDets.CreateChromTraceInfoList(useSecondLineStore);
        }
        #endregion
        #region STATUS
        /// <summary>
        /// Builds status traces numbered from startIndex: the oven first, then the Line1 injector's
        /// traces, then the Line2 injector's. For example, startIndex 5 gives the oven index 5, and
        /// if Line1 adds three traces they take 6 to 8 and Line2's start at 9.
        /// </summary>
        public List<GCZStatusTraceInfo> GetStatusTraceInfoList(int startIndex)
        {
            //補機情報欠損が有効な場合は、ここで対象を空とし、ステータストレースを有効化しない
            if (!this.GCGeneral.AUXTrace.EnableAUXTraces.GetBoolValue())
            {
                // When AUX traces are disabled an empty list is returned, so no status trace is
                // enabled. GetModulesInfo then finds no oven or injector signal IDs.
                return new List<GCZStatusTraceInfo>();
            }

            var unitString = new UnitStrings();
            var statusTraceInfoList = new List<GCZStatusTraceInfo>();

            // The model's display text is passed in the slot the trace constructors call unit. The
            // actual physical units come from UnitStrings and the pressure unit.
            var unit = this.GCInfo.UnitType.GetDisplayValue();
            //オーブン温度
            var statusTraceIDOven = new GCZStatusTraceID(StatusDataID.OvenTemperature, SIGNAL_ID_OVEN);
            var statusTraceInfoOven = new GCZStatusTraceInfo(startIndex, TraceResource.AUX_OvenTemp, unitString.Get(UnitStrings.Eid.Unit_Celsius), unit, statusTraceIDOven);
            statusTraceInfoList.Add(statusTraceInfoOven);

            GCLineModuleConfigData firstLineConfigData = GetLineConfigData(ELineNo.Line1);
            // Each injector numbers its traces starting right after those already collected, so
            // the numbers run on with no gaps or overlaps.
            List<GCZStatusTraceInfo> firstInjStatusTraceList = firstLineConfigData.Inj.CreateStatusTraceInfoList(startIndex + statusTraceInfoList.Count(), unit, this.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue());
            statusTraceInfoList.AddRange(firstInjStatusTraceList);

            GCLineModuleConfigData secondLineConfigData = GetLineConfigData(ELineNo.Line2);
            List<GCZStatusTraceInfo> secondInjStatusTraceList = secondLineConfigData.Inj.CreateStatusTraceInfoList(startIndex + statusTraceInfoList.Count(), unit, this.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue());
            statusTraceInfoList.AddRange(secondInjStatusTraceList);

            return statusTraceInfoList;
        }
        #endregion

        /// <summary>
        /// 分析開始可能かどうか
        /// </summary>
        /// <returns></returns>
        public bool CanStartRun()
        {
            // A run can start only when Line1's module set is valid and at least one detector is
            // available. Line2 is not checked.
            GCLineModuleConfigData firstLineConfigData = GetLineConfigData(ELineNo.Line1);
            List<DetModuleConfig> availableDets = Modules.GCDets.GetAvailableDets();
            return firstLineConfigData.IsValid() && 0 < availableDets.Count();
        }

        /// <summary>
        /// システム監視用サマリ情報
        /// </summary>
        /// <returns></returns>
        public List<ExtSysCheckReportUnifiedModuleInfo> CreateModuleInfoList()
        {
            // The device's own summary comes first, followed by whatever the module collections
            // report, in their order.
            var infoList = new List<ExtSysCheckReportUnifiedModuleInfo>();
            infoList.Add(GCInfo.CreateModuleInfo());
            //Info以外は実装を共通化できないと思うので一旦コンポジット
            infoList.AddRange(Modules.CreateModuleInfoList());
            return infoList;
        }

    /// <summary>
    /// Association ID is the GC key, an underscore, then the HSS serial made file-name-safe. For
    /// example, key "K1" and HSS serial "S/2" give "K1_" followed by the sanitized form of "S/2".
    /// </summary>
    public string GetAssociationID()
    {
        var replacer = new PathInvalidCharReplacer();
        // Only the HSS serial is sanitized here. The GC key part is used as returned by
        // GetAssociationGCKey.
        string hssSerial = replacer.CreateFileName(Modules.GCAutoSamplers.ExtHSS.HSSSerialNo.GetStringValue());
        string id = this.GetAssociationGCKey() + "_" + hssSerial;
        return id;
    }

    /// <summary>
    /// Uses the configured association key and falls back to the unit's serial number when the key
    /// is null or empty.
    /// </summary>
    public string GetAssociationGCKey()
    {
        string key = CommunicationSettings.AssociationKey.GetStringValue();
        if (string.IsNullOrEmpty(key))
        {
            return GCInfo.SerialNumber.GetStringValue();
        }
        return key;
    }


    /// <summary>
    /// Everything that is not TCP/IP, not just USB, resolves to the serial identifier.
    /// </summary>
    public string GetConnectionPort()
    {
        if (CommunicationSettings.CommunicationType.GetEnumValue() != EGCCommunicationType.TCPIP)
        {
            return CommunicationSettings.IdentifySerialNo.GetStringValue();
        }
        return CommunicationSettings.IPAddress.GetStringValue();
    }

    /// <summary>
    /// Same field choice as GetConnectionPort, made file-name-safe, so it can serve as a
    /// per-connection file or folder name.
    /// </summary>
    public string GetConnectionID()
    {
        string rawID = CommunicationSettings.CommunicationType.GetEnumValue() == EGCCommunicationType.TCPIP
                        ? CommunicationSettings.IPAddress.GetStringValue() : CommunicationSettings.IdentifySerialNo.GetStringValue();
        var replacer = new PathInvalidCharReplacer();
        return replacer.CreateFileName(rawID);
    }


    /// <summary>
    /// 検出器ポート番号を返す
    /// </summary>
    /// <param name="traceNo">trace index, 1始まり</param>
    /// <returns>Det No</returns>
    public DetNo GetDetPortNo(int traceNo)
    {
        // The trace list is rebuilt on every call, so the mapping follows the current detector and
        // line configuration. traceNo is 1-based: traceNo 2 reads index 1, and with three traces
        // any traceNo above 3 returns DetNo.None.
        List<GCZChromTraceInfo> chromTraceInfoList = GetChromTraceInfoList( );
        if (chromTraceInfoList.Count() < traceNo)
        {
            return DetNo.None;
        }
        GCZChromTraceID traceID = chromTraceInfoList[traceNo - 1].GetTraceID( );
        return traceID.GetDetID( );
    }

    /// <summary>
    /// 接続するHSSの情報を設定する
    /// </summary>
    /// <param name="hssConfig"></param>
    public void SetAssociatedHSS(IExtensionConfigData hssConfig)
    {
        // Records which HSS is attached by storing its identification number and its DLL ID as the
        // extension ID. CreateConfigOptions and GetAssociationID read these values later.
        this.Modules.GCAutoSamplers.ExtHSS.HSSSerialNo.UpdateByStringValue(hssConfig.GetDeviceIdentificationNo());
        this.Modules.GCAutoSamplers.ExtHSS.ExtensionID.UpdateByEnum(hssConfig.GetDllID());
    }

    /// <summary>
    /// Converts an int line number by comparing it with the numeric values of Line1 and Line2. Any
    /// other number maps to NotInLine.
    /// </summary>
    private ELineNo GetLineNo(int lineNo)
    {
        if (lineNo == (int)ELineNo.Line1)
        {
            return ELineNo.Line1;
        }
        if (lineNo == (int)ELineNo.Line2)
        {
            return ELineNo.Line2;
        }
        return ELineNo.NotInLine;
    }

    /// <summary>
    /// HSSの情報の更新をする
    /// </summary>
    /// <param name="hssConfig"></param>
    public void UpdateExtHSSInfo(IExtensionConfigDataHSS hssConfig)
    {
        // An HSS reporting a line number outside Line1/Line2 is stored as NotInLine.
        ELineNo hssConnectedLine = GetLineNo(hssConfig.GetLineNo());
        this.Modules.GCAutoSamplers.ExtHSS.LineNo.UpdateByEnum(hssConnectedLine);

        // Records which APC ports serve the vial and the dry purge. GetExpectedTraceInfoList later
        // leaves out traces for APCs on these ports.
        this.Modules.GCAutoSamplers.ExtHSS.SetAPCNo(hssConfig.GetVialAPC(), EExtAPCPurpose.HSS_Vial);
        this.Modules.GCAutoSamplers.ExtHSS.SetAPCNo(hssConfig.GetDryPurgeAPC(), EExtAPCPurpose.HSS_DryPurge);

        this.Modules.GCAutoSamplers.ExtHSS.EnableNeedleCheck.UpdateByBoolValue(hssConfig.IsNeedleCheckEnabled());
        // The pressure is passed as reported by the HSS, in kPa.
        this.Modules.GCAutoSamplers.ExtHSS.NeedleCheckPressure.UpdateByDoubleValue(hssConfig.GetNeedleCheckPressureKpa());

        // Only Normal maps to Normal. Every other transfer line type reported by the HSS is stored
        // as Long.
        EHSSTransferLineType transferLineType = (hssConfig.GetTransferLineType() == EExtHSSTransferLineType.Normal) ?
                                                EHSSTransferLineType.Normal : EHSSTransferLineType.Long;
        this.Modules.GCAutoSamplers.ExtHSS.TransferLineType.UpdateByEnum(transferLineType);
    }

    #region  ExpectedTrace

    /// <summary>
    /// 期待信号情報リストを作成を生成する
    /// </summary>
    /// <returns></returns>
    public List<GCZExpectedTraceInfo> GetExpectedTraceInfoList()
    {
        // Builds the expected trace list in a fixed order: oven, then per line the injector and
        // detector traces, then the SAT heater, then the additional APCs. Each trace number is the
        // list count plus one when it is created, so numbering runs 1, 2, 3 and so on with no
        // gaps.
        var expectedTraceInfoList = new List<GCZExpectedTraceInfo>();
        var unitString = new UnitStrings( );

        GCZExpectedTraceInfo ovenTempTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.OvenTemp,
                                                                    new GCZExpectedTraceDeviceID(),                   //デバイスID
                                                                    expectedTraceInfoList.Count() + 1,     //trace no.
                                                                    TraceResource.AUX_OvenTemp,          //tratceディスプレイ名
                                                                unitString.Get(UnitStrings.Eid.Unit_Celsius),         //単位
                                                                this.GCInfo.UnitType.GetDisplayValue());          //デバイス名
        // The oven trace is always first and so always gets trace number 1.
        expectedTraceInfoList.Add(ovenTempTrace);

        // Enum.GetValues returns the lines sorted by value, so lower-numbered lines add their
        // traces first. NotInLine has no traces of its own and is skipped.
        foreach (ELineNo lineNo in Enum.GetValues(typeof(ELineNo)))
        {
            if (ELineNo.NotInLine == lineNo)
            {
                continue;
            }
            //インジェクタ温調
            SetInjExpectedTrace(lineNo, expectedTraceInfoList);
            //FID温調
            SetDetExpectedTrace(lineNo, expectedTraceInfoList);
        }
        //SAT温調の温度
        if (Modules.GCHeaters.HeaterSAT.IsAvailable())
        {
            // The SAT trace is added only while its heater is available. The model's display text
            // goes in the device-name slot, as elsewhere.
            string unitC = this.GCInfo.UnitType.GetDisplayValue();
            GCZExpectedTraceInfo heaterTempTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.AddHeaterTemp,
                                                                            new GCZExpectedTraceDeviceID(Modules.GCHeaters.HeaterSAT.Port.GetEnumValue()),           //デバイスID
                                                                            expectedTraceInfoList.Count() + 1,           //trace no.
                                                                    string.Format(TraceResource.AUX_InjTemp_FORMAT, Modules.GCHeaters.HeaterSAT.Name.GetStringValue()),           //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_Celsius),                 //単位
                                                                        unitC        //デバイス名
                                                                        );
            expectedTraceInfoList.Add(heaterTempTrace);
        }

        //アドオン圧力センサーの情報
        foreach (APCModuleConfig apc in Modules.GCAPCs.GetAPCConfigList())
        {
            // APCs that are unavailable or not in use add nothing.
            if (!apc.IsAvailable() || !apc.Use.GetBoolValue())
            {
                continue;
            }
            // APCs that serve the HSS as vial or dry-purge APC are left out. An APC whose port is
            // None passes this test even if the HSS fields are None too.
            if (apc.Port.GetEnumValue() == FlowPort_General.None
                || (Modules.GCAutoSamplers.ExtHSS.DryPurgeAPC.GetEnumValue() != apc.Port.GetEnumValue()
                && Modules.GCAutoSamplers.ExtHSS.VialAPC.GetEnumValue() != apc.Port.GetEnumValue()))
            {
                //制御モードによってはトレースを表示しない
                if (apc.ControlMode.GetEnumValue() == AuxAPCControlMode.Press)
                {
                    // Pressure traces use the configured pressure unit, not a fixed one.
                    GCZExpectedTraceInfo addFlowPressure = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.AddFlowPressure,
                                                                                        new GCZExpectedTraceDeviceID(apc.Port.GetEnumValue()),                   //デバイスID
                                                                                        expectedTraceInfoList.Count() + 1,           //trace no.
                                                                                string.Format(TraceResource.AUX_AddFlowPress_FORMAT, apc.Name.GetStringValue()),           //tratceディスプレイ名
                                                                                this.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue(),                 //単位
                                                                                this.GCInfo.UnitType.GetDisplayValue()        //デバイス名
                                                                                                                              );
                    expectedTraceInfoList.Add(addFlowPressure);
                }
                else if (apc.ControlMode.GetEnumValue() == AuxAPCControlMode.Flow)
                {
                    // Flow-mode APCs get a flow trace in mL/min.
                    GCZExpectedTraceInfo addFlow = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.AddFlow,
                                                                                        new GCZExpectedTraceDeviceID(apc.Port.GetEnumValue()),                   //デバイスID
                                                                                        expectedTraceInfoList.Count() + 1,           //trace no.
                                                                                string.Format(TraceResource.AUX_AddFlow_FORMAT, apc.Name.GetStringValue()),           //tratceディスプレイ名
                                                                                unitString.Get(UnitStrings.Eid.Unit_mL_min),                 //単位
                                                                                this.GCInfo.UnitType.GetDisplayValue()        //デバイス名
                                                                                                                                );
                    expectedTraceInfoList.Add(addFlow);
                }
            }
        }

        return expectedTraceInfoList;
    }

    /// <summary>
    /// Adds one injector's traces for the given line. A line without an injector adds nothing. For
    /// example, a non-SPL injector with a heater and a flow port adds seven traces: temperature,
    /// carrier flow, carrier pressure, linear velocity, column flow, purge flow and split ratio.
    /// </summary>
    private void SetInjExpectedTrace(ELineNo lineNo, List<GCZExpectedTraceInfo> expectedInfoFactoryList)
    {
        var inj = Modules.GCInjs.GetModuleConfig(lineNo);
        if (null == inj)
        {
            return;
        }
        var unitString = new UnitStrings( );
        // Display names carry 1 for Line1 and 2 for any other line, so these strings always show
        // one of those two numbers.
        int lineFlg = (lineNo == ELineNo.Line1) ? 1 : 2;
        string injName = inj.Name.GetStringValue();
        string unit = this.GCInfo.UnitType.GetDisplayValue();

        //インジェクタ温調
        if (HeaterPort.None != inj.Heater.Port.GetEnumValue())
        {
            GCZExpectedTraceInfo injTempTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjTemp,
                                                                            new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                            expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                    string.Format(TraceResource.AUX_InjTemp_FORMAT, injName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_Celsius),          //単位
                                                                        unit);     //デバイス名
            // The temperature trace is named after the injector, while the flow traces below are
            // named with the line number.
            expectedInfoFactoryList.Add(injTempTrace);
        }
        //キャリアガス流量
        if (CARPort.None != inj.InjFlowCtrl.FlowPort.GetEnumValue())
        {
            GCZExpectedTraceInfo carFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.CarrierGasFlow,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_CarFlow_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                            unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                            unit);     //デバイス名
            // Carrier flow needs an assigned flow port.
            expectedInfoFactoryList.Add(carFlowTrace);
        }
        //キャリアガス圧力
        if (CARPort.None != inj.InjFlowCtrl.FlowPort.GetEnumValue()
            && Inj_ID.SPL != inj.UnitType.GetEnumValue())
        {
            GCZExpectedTraceInfo carPressureTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.CarrierGasPressure,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                            string.Format(TraceResource.AUX_CarPress_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                            this.GCGeneral.PressUnitMax.PressUnit.GetDisplayValue(),          //単位
                                                                            unit);     //デバイス名
            // Carrier pressure needs a flow port and is left out for SPL injectors.
            expectedInfoFactoryList.Add(carPressureTrace);
        }
        //リニア流速
        GCZExpectedTraceInfo linearVelocityTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjLinearVerocity,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_InjLinearVerocity_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_cm_s),          //単位
                                                                        unit);     //デバイス名
        expectedInfoFactoryList.Add(linearVelocityTrace);
        //カラム流量
        GCZExpectedTraceInfo injColFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjColumnFlow,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                                string.Format(TraceResource.AUX_CarColumnFlow_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        unit);     //デバイス名
        expectedInfoFactoryList.Add(injColFlowTrace);
        //スプリット排気流量
        GCZExpectedTraceInfo injPurgeFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjPurgeFlow,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                                string.Format(TraceResource.AUX_InjPurgeFlow_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                                unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                                unit);     //デバイス名
        expectedInfoFactoryList.Add(injPurgeFlowTrace);
        //リファレンスフロー 
        if (CARPort.None != inj.InjFlowCtrl.FlowPort.GetEnumValue()
            && Inj_ID.SPL == inj.UnitType.GetEnumValue()
            && DualMode.SingleL == inj.InjDualMode.GetEnumValue()
            )
        {
            // The reference flow trace appears only for an SPL injector in SingleL dual mode that
            // has a flow port.
            GCZExpectedTraceInfo injColFlowLVLiTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjReferenceFlow,
                                                                                    new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                    expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                                string.Format(TraceResource.AUX_InjReferenceFlow_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                                unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                                unit);     //デバイス名
            expectedInfoFactoryList.Add(injColFlowLVLiTrace);
        }
        //スプリット比
        GCZExpectedTraceInfo injSplitRatioTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.InjSplitRatio,
                                                                                new GCZExpectedTraceDeviceID(lineNo, inj.InjPortNo.GetEnumValue()),           //デバイスID
                                                                                expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                                string.Format(TraceResource.AUX_InjSplitRatio_FORMAT, lineFlg),  //tratceディスプレイ名
                                                                                string.Empty,          //単位
                                                                                unit);     //デバイス名
        expectedInfoFactoryList.Add(injSplitRatioTrace);
    }

    /// <summary>
    /// Adds gas flow traces for each available detector on the line, in the detector collection's
    /// order. For example, an FID with a DAPC_FID flow unit adds four traces: makeup, reference, H2
    /// and air. A BID adds one, and so does an ECD.
    /// </summary>
    private void SetDetExpectedTrace(ELineNo lineNo, List<GCZExpectedTraceInfo> expectedInfoFactoryList)
    {
        var unitString = new UnitStrings( );
        foreach (var det in this.Modules.GCDets.GetAvailableDets())
        {
            if (det.LineNo.GetEnumValue() != lineNo)
            {
                // Detectors on other lines are handled when the caller's loop reaches their line.
                continue;
            }
            string detName = det.Name.GetStringValue();

            //メークアップ流量
            if (Det_ID.FID == det.UnitType.GetEnumValue()
                || Det_ID.FPD == det.UnitType.GetEnumValue()
                || Det_ID.FID == det.UnitType.GetEnumValue()
                || Det_ID.FTD == det.UnitType.GetEnumValue()
                )
            {
                GCZExpectedTraceInfo detMakeUpFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetMakeupFlow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                    string.Format(TraceResource.AUX_DetMakeup_FORMAT, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detMakeUpFlowTrace);
            }

            //リファレンスフロー(Shared時は出力する)

            if (Det_ID.FID == det.UnitType.GetEnumValue() && FlowUnitType.DAPC_FID == det.Flow.APCType.GetEnumValue())
            {
                GCZExpectedTraceInfo detReferenceFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetReferenceFlow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_DetReferenceFlow, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detReferenceFlowTrace);
            }
            //H2流量
            if (Det_ID.FPD == det.UnitType.GetEnumValue()
                || Det_ID.FID == det.UnitType.GetEnumValue()
                || Det_ID.FTD == det.UnitType.GetEnumValue()
                )
            {
                GCZExpectedTraceInfo detH2FlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetH2Flow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_DetH2Flow_FORMAT, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detH2FlowTrace);
            }
            //空気流量
            if (Det_ID.FPD == det.UnitType.GetEnumValue()
                || Det_ID.FID == det.UnitType.GetEnumValue()
                || Det_ID.FTD == det.UnitType.GetEnumValue()
                )
            {
                GCZExpectedTraceInfo detAirFlowTrace = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetAirFlow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_DetAirFlow_FORMAT, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detAirFlowTrace);
            }
            //排気流量
            if (Det_ID.BID == det.UnitType.GetEnumValue())
            {
                GCZExpectedTraceInfo detDischargeGasFlow = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetDischargeGasFlow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_DetDischargeFlow_FORMAT, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detDischargeGasFlow);
            }
            //ECD補助ガス流量
            if (Det_ID.ECD == det.UnitType.GetEnumValue())
            {
                GCZExpectedTraceInfo detEcdGasFlow = new GCZExpectedTraceInfo(GCZExpectedTraceInfo.ETraceType.DetEcdGasFlow,
                                                                        new GCZExpectedTraceDeviceID(det.LineNo.GetEnumValue(), det.Port.GetEnumValue()),           //デバイスID
                                                                        expectedInfoFactoryList.Count() + 1,     //trace no.
                                                                        string.Format(TraceResource.AUX_DetEcdGasFlow_FORMAT, detName),  //tratceディスプレイ名
                                                                        unitString.Get(UnitStrings.Eid.Unit_mL_min),          //単位
                                                                        this.GCInfo.UnitType.GetDisplayValue());     //デバイス名
                expectedInfoFactoryList.Add(detEcdGasFlow);
            }
        }
    }

    #endregion

        /// <summary>
        /// 情報作成の入り口
        /// </summary>
        /// <returns></returns>
        public IUCConfigModuleDescription CreateModuleDescription()
        {
            // The main module description: connection info, ROM version, model display text, model
            // enum name, serial number and the vendor short name resource.
            var rtnD = new UCConfigModuleDescription(CreateConnectionInfo(),
                                                   GCInfo.RomVersion.GetStringValue(),
                                                   GCInfo.UnitType.GetDisplayValue(),
                                                   GCInfo.UnitType.GetEnumValue().ToString(),
                                                   GCInfo.SerialNumber.GetStringValue(), ConfigResource.VendorShortName);
            return rtnD;
        }

        /// <summary>
        /// Lists one description per available auto sampler from its AOCInfo, and a second one from
        /// SamplerInfo when UseAOC20s is set. Sub-modules get an empty connection info because they
        /// are reached through the main unit.
        /// </summary>
        public List<IUCConfigModuleDescription> CreateSubModuleDescription()
        {
            var rtnD = new List<IUCConfigModuleDescription>();
            foreach (var aoc in this.Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>())
            {
                if (!aoc.IsAvailableModule())
                {
                    continue;
                }
                var rtnSamp = new UCConfigModuleDescription(new UCConnectionInfo(),
                                                          aoc.AOCInfo.RomVersion.GetStringValue(),
                                                          aoc.AOCInfo.DeviceName.GetStringValue(),
                                                          aoc.AOCInfo.UnitType.GetEnumValue().ToString(),
                                                          aoc.AOCInfo.SerialNumber.GetStringValue(), ConfigResource.VendorShortName);
                rtnD.Add(rtnSamp);
                if (aoc.UseAOC20s.GetBoolValue())
                {
                    var rtnAoc = new UCConfigModuleDescription(new UCConnectionInfo(),
                                                             aoc.SamplerInfo.RomVersion.GetStringValue(),
                                                             aoc.SamplerInfo.DeviceName.GetStringValue(),
                                                             aoc.SamplerInfo.UnitType.GetEnumValue().ToString(),
                                                             aoc.SamplerInfo.SerialNumber.GetStringValue(), ConfigResource.VendorShortName);
                    rtnD.Add(rtnAoc);
                }
            }
            return rtnD;
        }

        #region PluginSupportIFへの情報提供

        /// <summary>
        /// Builds the module list for the plugin interface: one shared oven entry, then in-use
        /// injectors with their column entries, in-use detectors, available AOCs, in-use AFTs, and
        /// heaters and APCs that are both in use and visible. Status traces are generated from
        /// index 0 only to collect signal IDs.
        /// </summary>
        public List<GCModuleInfo> GetModulesInfo()
        {
            var infos = new List<GCModuleInfo>();
            var chromTraceList = GetChromTraceInfoList();
            var statusTraceList = GetStatusTraceInfoList(0);

            //HDT用
            var ovenTraces = statusTraceList.Where(oneInfo => oneInfo.GetTraceID().IsOven());
            var ovenSignalNos = new List<string>();
            foreach (var ovenTrace in ovenTraces)
            {
                ovenSignalNos.Add(ovenTrace.GetTraceID().GetSignalID());
            }
            // The oven entry uses one logical ID for its ID, type and name, is the only entry with
            // the first flag true, and is marked Shared.
            infos.Add(new GCModuleInfo(EGCModuleLine.Shared, GCModuleInfoIDs.GC_SYSTEM_OVEN, GCModuleInfoIDs.GC_SYSTEM_OVEN, GCModuleInfoIDs.GC_SYSTEM_OVEN,
                      true, false, false, new List<string>(), ovenSignalNos));


            var gcmoduleIDs = new GCModuleInfoIDs();
            //Inj
            foreach (var one in this.Modules.GCInjs.GetInjs().Where(inj => inj.IsUsing()))
            {
                // Only Line2 maps to Line2. Line1 and NotInLine both map to Line1, and the same
                // mapping repeats for detectors, AOCs and AFTs.
                EGCModuleLine gCModuleLine = one.LineNo.GetEnumValue() == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Line1;
                // An injector's status signals are the status traces whose injector ID matches its
                // port.
                var statusTraces = statusTraceList.Where(oneInfo => (oneInfo.GetTraceID().GetInjID() == one.InjPortNo.GetEnumValue()));
                var statusSignalNos = new List<string>();
                foreach (var statusTrace in statusTraces)
                {
                    statusSignalNos.Add(statusTrace.GetTraceID().GetSignalID());
                }

                //injのGC-Jニーモ表示名を、コンフィグから取得して表示する
                var logicalID = gcmoduleIDs.CreateInjLogicalDeviceID(one.InjPortNo.GetEnumValue());
                var unitType = one.UnitType.GetEnumValue().ToString();
                var deviceName = one.Name.GetStringValue();
                infos.Add(new GCModuleInfo(gCModuleLine, logicalID, unitType, deviceName,
                                           false, false, false, new List<string>(), statusSignalNos));
                //インジェクタのカラム冷却ファンがあれば追加
                EGCModuleLine gcModuleLine = one.LineNo.GetEnumValue() == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Line1;
                // Each enabled column side adds an entry whose ID, type and name are the same
                // fixed column ID for that line, with no signals.
                if (one.EnableLColumn())
                {
                    var columnID = one.LineNo.GetEnumValue() == ELineNo.Line2 ? GCModuleInfoIDs.LINE2_COLUMN_L : GCModuleInfoIDs.LINE1_COLUMN_L;
                    infos.Add(new GCModuleInfo(gcModuleLine, columnID, columnID, columnID,
                                               false, false, false, new List<string>(), new List<string>()));
                }
                if (one.EnableRColumn())
                {
                    var columnID = one.LineNo.GetEnumValue() == ELineNo.Line2 ? GCModuleInfoIDs.LINE2_COLUMN_R : GCModuleInfoIDs.LINE1_COLUMN_R;
                    infos.Add(new GCModuleInfo(gcModuleLine, columnID, columnID, columnID,
                                               false, false, false, new List<string>(), new List<string>()));
                }
            }
            //Det
            foreach (var one in this.Modules.GCDets.GetDets().Where(det => det.IsUsing()))
            {
                EGCModuleLine gCModuleLine = one.LineNo.GetEnumValue() == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Line1;
                // A detector's chromatogram signals are the chromatogram traces whose detector ID
                // matches its port.
                var chromTraces = chromTraceList.Where(oneInfo => (oneInfo.GetTraceID().GetDetID() == one.Port.GetEnumValue()));
                var chromSignalNos = new List<string>();
                foreach (var chromTrace in chromTraces)
                {
                    chromSignalNos.Add(chromTrace.GetTraceID().GetSignalID());
                }

                //detのGC-Jニーモ表示名を、コンフィグから取得して表示する
                var logicalID = gcmoduleIDs.CreateDetLogicalDeviceID(one.Port.GetEnumValue());
                var unitType = one.UnitType.GetEnumValue().ToString();
                var deviceName = one.Name.GetStringValue();
                infos.Add(new GCModuleInfo(gCModuleLine, logicalID, unitType, deviceName,
                                           false, false, false, chromSignalNos, new List<string>()));
            }
            //AOC
            foreach (var one in this.Modules.GCAutoSamplers.GetAOCs().Where(aoc => aoc.IsAvailableModule()))
            {
                EGCModuleLine gCModuleLine = one.LineNo.GetEnumValue() == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Line1;

                var logicalID = gcmoduleIDs.CreateAOCLogicalDeviceID(one.AOCInfo.UnitType.GetEnumValue());
                var unitType = one.AOCInfo.UnitType.GetEnumValue().ToString();
                var deviceName = one.AOCInfo.DeviceName.GetStringValue();
                // AOC entries are the only ones with the second flag true.
                infos.Add(new GCModuleInfo(gCModuleLine, logicalID, unitType, deviceName,
                                           false, true, false, new List<string>(), new List<string>()));
            }
            //AFT
            foreach (var one in this.Modules.GCAFTs.GetAfts().Where(aft => aft.IsUsing()))
            {
                EGCModuleLine gCModuleLine = one.LineNo.GetEnumValue() == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Line1;

                var logicalID = gcmoduleIDs.CreateAFTLogicalDeviceID(one.AFTNo.GetEnumValue());
                var unitType = one.UnitType.GetEnumValue().ToString();
                var deviceName = one.Name.GetStringValue();
                infos.Add(new GCModuleInfo(gCModuleLine, logicalID, unitType, deviceName,
                                           false, false, false, new List<string>(), new List<string>()));
            }
            //Heater
            foreach (var one in this.Modules.GCHeaters.GetHeaters().Where(heater => (heater.IsUsing() && heater.IsVisible())))
            {
                // Heaters and APCs are not tied to a line and are always reported as Shared.
                var logicalID = gcmoduleIDs.CreateHeaterLogicalDeviceID(one.Port.GetEnumValue());
                var unitType = one.UnitType.GetEnumValue().ToString();
                var deviceName = one.Name.GetStringValue();
                infos.Add(new GCModuleInfo(EGCModuleLine.Shared, logicalID, unitType, deviceName,
                                    false, false, false, new List<string>(), new List<string>()));
            }
            //APC
            foreach (var one in this.Modules.GCAPCs.GetAPCConfigList().Where(apc => (apc.IsUsing() && apc.IsVisible())))
            {
                var logicalID = gcmoduleIDs.CreateAPCLogicalDeviceID(one.Port.GetEnumValue());
                var unitType = one.UnitType.GetEnumValue().ToString();
                var deviceName = one.Name.GetStringValue();
                infos.Add(new GCModuleInfo(EGCModuleLine.Shared, logicalID, unitType, deviceName,
                                    false, false, false, new List<string>(), new List<string>()));
            }

            return infos;
        }



        /// <summary>
        /// Builds one injector info per entry in the factory's line table. Each one pairs the vial
        /// position range and the volume range of that line's sampler data with the table's value.
        /// </summary>
        public List<GCInjectorInfo> GetInjectorInfo()
        {
            var rtnD = new List<GCInjectorInfo>();

            var factory = new GCInjectorInfoFactory( Modules);
            var table = factory.CreateTable();
            foreach (var one in table)
            {
                // The volume data is created per line, so an out-of-range line or one without an
                // AOC gets CreateVialVolumeData's fallback data.
                var sampler = CreateVialVolumeData(one.Key);

                var posInfo = new GCInjectorPositionInfo(sampler.VialMin.GetIntValue(), sampler.VialMax.GetIntValue(), sampler.VialDefault.GetIntValue());
                var decimaService = new DecimalPlacesService();
                // The number of decimal places comes from the volume step, so the volume display
                // precision follows the step size.
                int digit = decimaService.GetDecimalPlaces(sampler.VolumeStep.GetDoubleValue());

                var volInfo = new GCInjectorVolumeInfo(sampler.MinVolume.GetDoubleValue(), sampler.MaxVolume.GetDoubleValue(), sampler.DefaultVolume.GetDoubleValue(),
                                                       digit, sampler.DefaultVolume.GetUnitString());

                // Line1 and Line2 map directly, and any other key, NotInLine included, maps to
                // Shared.
                EGCModuleLine eGCModuleLine = one.Key == ELineNo.Line1 ? EGCModuleLine.Line1
                                              : one.Key == ELineNo.Line2 ? EGCModuleLine.Line2 : EGCModuleLine.Shared;

                var injInfo = new GCInjectorInfo(eGCModuleLine, one.Value, posInfo, volInfo);
                rtnD.Add(injInfo);
            }
            return rtnD;
        }

        #endregion

        #region IIDDataStrcategy
        /// <summary>
        /// Looks up a sub-structure by category string. The oven ID gives an aggregate of the
        /// system-level parts, and column IDs give an empty structure. Then the injector, detector,
        /// AOC, APC, AFT and heater parsers are tried in that order, and the first one that
        /// recognises the string decides. If nothing matches, null is returned.
        /// </summary>
        public IIDDataStruct Find(string category)
        {
            if (GCModuleInfoIDs.GC_SYSTEM_OVEN == category)
            {
                // The oven category wraps the system-level parts: device info, communication,
                // general and GC settings, plus the line count and gas flow calculation number
                // from Modules.
                var structData = new StructData(category, category, true, false, this.GCInfo, this.CommunicationSettings, this.GCGeneral, this.GCConfig,
                                                                        this.Modules.NumberOfLines, this.Modules.GasFlowCalcTypeNo);
                return structData;
            }
            if (GCModuleInfoIDs.LINE1_COLUMN_L == category
                || GCModuleInfoIDs.LINE1_COLUMN_R == category
                || GCModuleInfoIDs.LINE2_COLUMN_L == category
                || GCModuleInfoIDs.LINE2_COLUMN_R == category)
            {
                // Column categories exist as logical IDs in GetModulesInfo but carry no data, so
                // an empty structure is returned.
                var structData = new StructData(category, category, false, false);
                return (structData);
            }
            var idData = new GCModuleInfoIDs();
            //INJ,DET,AOC,AFT,HEATER,APC
            var injPort = idData.IsInj(category);
            // Once the string is recognised as an injector category, a port with no configured
            // injector returns null. The later parsers are not tried.
            if (injPort != null && null != injPort)
            {
                return Modules.GCInjs.OfType<InjModuleConfig>()
                 .FirstOrDefault(one => one.InjPortNo.GetEnumValue() == injPort);
            }
            var detPort = idData.IsDet(category);
            if (detPort != null && null != detPort)
            {
                return Modules.GCDets.OfType<DetModuleConfig>()
                 .FirstOrDefault(one => one.Port.GetEnumValue() == detPort);
            }
            var aocType = idData.IsAOC(category);
            if (aocType != null && null != aocType)
            {
                return Modules.GCAutoSamplers.OfType<AutoSamplerModuleConfig>()
                 .FirstOrDefault(one => one.AOCInfo.UnitType.GetEnumValue() == aocType);
            }
            var apcPort = idData.IsAPC(category);
            if (apcPort != null && null != apcPort)
            {
                // APCs compare against apcPort.Value. The other branches compare with the nullable
                // directly.
                return Modules.GCAPCs.OfType<APCModuleConfig>()
                 .FirstOrDefault(one => one.Port.GetEnumValue() == apcPort.Value);
            }
            var aftPort = idData.IsAFT(category);
            if (aftPort != null && null != aftPort)
            {
                return Modules.GCAFTs.OfType<AFTModuleConfig>()
                 .FirstOrDefault(one => one.AFTNo.GetEnumValue() == aftPort);
            }
            var heaterPort = idData.IsHeater(category);
            if (heaterPort != null && null != heaterPort)
            {
                return Modules.GCHeaters.OfType<HeaterModuleConfig>()
                 .FirstOrDefault(one => one.Port.GetEnumValue() == heaterPort);
            }

            // No parser recognised the category.
            return (null);
        }
        #endregion
    }
}
