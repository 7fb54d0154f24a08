/*
 * Turns one GCConfig, filled from system configuration XML by UpdateConfigXML, into the lookups
 * and factories the driver needs: instrument and line IDs, module and injector info, method
 * converters and validators, resources, input ports and sequence validators. Every member reads
 * the same _configuration instance, so anything that depends on the XML returns
 * configuration-derived results only after UpdateConfigXML has run. The two line values Line1 and
 * Line2 drive much of the behaviour: they form the instrument ID used in logger and thread names,
 * map instrument IDs to logical device sets, and decide between the single-instrument and
 * dual-line port layouts. Converters and validators are picked by module ID, each with its own
 * property map file. Most lookups that find no match return null, an empty string or a default
 * object rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverData;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Converter;
using Calvetix.ChromeleonGCDriver.GC2030.Validator;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;
using System.ComponentModel.Design.Serialization;

namespace Calvetix.ChromeleonGCDriver.GC2030.Driver
{
    internal class GCDriverConfig
         : IConfigSampleEntriesFactory
         , IConfigMethodValidator
         , IConfigMethodConverter
         , IConfigDriverData
    {
        /// <summary>
        /// Name passed to every DriverLogger built by CreateLogger, paired with the instrument ID.
        /// </summary>
        readonly string LOGGER_NAME = "Calvetix.CMGC2030.Driver";

        /// <summary>
        /// Sole source of configuration state; nearly every member below delegates to or queries
        /// it.
        /// </summary>
        private GCConfig _configuration = new GCConfig();

        /// <summary>
        /// Property map file used by converters and validators for every module ID other than HS20
        /// and HS10.
        /// </summary>
        private readonly string GC_MAP_FILE_NAME = "GC2030MethodPropertyMap.xml";
        private readonly string HS10_MAP_FILE_NAME = "HS10MethodPropertyMap.xml";
        private readonly string HS20_MAP_FILE_NAME = "HS20MethodPropertyMap.xml";

        /// <summary>
        /// Builds an ID of the form "&lt;Line1&gt;_&lt;Line2&gt;" from the two line values cast to
        /// InstrumentID, so an enum member prints its name and an undefined value prints its
        /// number. A null configuration or an exception while building it is logged and yields an
        /// empty string, which then flows into logger and thread names.
        /// </summary>
        public string GetInstrumentInfoID()
        {
            if (this._configuration == null)
            {
                DriverLogger logger = DriverLogger.CreateErrorLogger();
                logger.LogMessage(EAuditLevel.Error, "Configuration was null.");
                return string.Empty;
            }

            try
            {
                // Both lines are read as InstrumentID even though the local names suggest specific
                // modules; in a single-instrument setup both hold the same value, giving e.g.
                // "X_X".
                InstrumentID pumpNo = (InstrumentID)this._configuration.Line1;
                InstrumentID detNo = (InstrumentID)this._configuration.Line2;

                StringBuilder sb = new StringBuilder();
                sb.Append(pumpNo.ToString());
                sb.Append("_");
                sb.Append(detNo.ToString());
                return sb.ToString();
            }
            catch (Exception e)
            {
                var logger = DriverLogger.CreateErrorLogger();
                logger.LogMessage(EAuditLevel.Error,
                    string.Format("Instrument vector error. Line1:{0} Line2:{1}",
                        this._configuration.Line1.ToString(), this._configuration.Line2.ToString()), e);

                return string.Empty;
            }
        }

        /// <summary>
        /// Update by system configuration XML.
        /// This should be called first of the XML interface.
        /// </summary>
        public void UpdateConfigXML(string systemConfigXML)
        {
            this._configuration.UpdateByXML(systemConfigXML);
        }

        /// <summary>
        /// Serializes the current configuration; SkipOnConsumableOutOfRange re-parses this output
        /// on every read.
        /// </summary>
        public string GetConfigXML()
        {
            return this._configuration.CrateXML();
        }

        public string DriverName
        {
            get
            {
                return this._configuration.DriverName;
            }
        }

        public string DeviceName
        {
            get
            {
                return this._configuration.DeviceName;
            }
        }

        /// <summary>
        /// Whether a sample is skipped (audited, not failed) when a consumable is out of range.
        /// Read from the element of the same name in the configuration XML; absent means false.
        /// </summary>
        public bool? SkipOnConsumableOutOfRange
        {
            // Recomputed on each access from freshly generated XML, so it tracks later
            // UpdateConfigXML calls without caching.
            get
            {
                bool skip;
                // Matches by local name anywhere in the document, ignoring namespaces; if several
                // elements share the name, the first in document order wins.
                XElement setting = XDocument.Parse(GetConfigXML()).Descendants().FirstOrDefault(one => one.Name.LocalName == "SkipOnConsumableOutOfRange");
                // bool.TryParse accepts "true" in any letter case after trimming; any other text,
                // such as "1" or "yes", gives false. The result is therefore never null despite
                // the nullable type.
                return setting != null && bool.TryParse(setting.Value.Trim(), out skip) && skip;
            }
        }

        /// <summary>
        /// Audit trail text for a sample skipped because the instrument cannot work.
        /// </summary>
        public string FormatSkippedMessage(string injectorName, string reason)
        {
            return string.Format("The sample on {0} was skipped: {1}", injectorName, reason);
        }

        /// <summary>
        /// Hands the raw Line1 and Line2 values to the DDK side unchanged.
        /// </summary>
        public DDKLineInfo GetDDKLineInfo()
        {
            return new DDKLineInfo
                (
                this._configuration.Line1, 
                this._configuration.Line2 
                ); 
        }

        /// <summary>
        /// Provides a function that which device names to connect.
        /// </summary>
        public string GetDDKDeviceName(string logicalDeviceID)
        {
            return this._configuration.GetDDKDeviceName(logicalDeviceID);
        }

        public string GetDDKSignalName(string signalID)
        {
            return this._configuration.GetDDKSignalName(signalID);
        }


        /// <summary>
        /// Wraps each configured module with the device order and module ID taken from its
        /// UCIFUniqueID key, keeping the order the configuration returns.
        /// </summary>
        public List<CMGCModuleInfo> GetModulesInfo()
        {
            List<CMGCModuleInfo> cmGcModuleInfos = new List<CMGCModuleInfo>();
            CMGCModuleInfo cmGcModuleInfo;
            foreach (KeyValuePair<UCIFUniqueID, GCModuleInfo> pair in _configuration.GetGCModuleInfoList())
            {
                cmGcModuleInfo = new CMGCModuleInfo(pair.Key.GetDeviceOrder(), pair.Key.GetModuleID(), pair.Value);
                cmGcModuleInfos.Add(cmGcModuleInfo);
            }
            return cmGcModuleInfos;
        }

        /// <summary>
        /// Thin wrapper so the injector lookups below read injector info from one place.
        /// </summary>
        private List<GCInjectorInfo> GetInjectorInfo()
        {


            return _configuration.GetGCInjectorInfo();

        }







        #region Create Interfaces

        /// <summary>
        /// Registers every configured control interface under a (ModuleID, DeviceOrder) ID, with
        /// the collection logging through a logger tagged with the current instrument ID.
        /// </summary>
        public ControlIFCollection CreateControlIFCollection()
        {
            var logger = CreateLogger();

            var ret = new ControlIFCollection(logger);

            var configuredUCIFs = _configuration.CreateConfiguredControlIF();
            foreach (ConfiguredUCIF<IUCControlIFBase> one in configuredUCIFs)
            {
                ret.Add(new UCIFUniqueID(one.ModuleID, one.DeviceOrder), one.UCIF);
            }
            return ret;
        }

        /// <summary>
        /// Creates one state ID per extracted device settings entry, in list order, so the state
        /// tracks exactly the devices the configuration extracted.
        /// </summary>
        public UnifiedControlState CreateInitialState(IStatusChangeHandler handler)
        {
            var ids = new List<UCIFUniqueID>();
            foreach (IDeviceSettings elem in _configuration.GetExtractedDeviceSettingsList())
            {
                ids.Add(new UCIFUniqueID(elem.ModuleID, elem.DeviceOrder));
            }
            return new UnifiedControlState(ids, handler);
        }

        /// <summary>
        /// Maps Instrument1 to Line1 and Instrument2 to Line2; any other set, such as NoUse, yields
        /// Shared and false so callers can bail out.
        /// </summary>
        private bool TryGetLineNo(ELogicalDeviceSet logicalDeviceSetID, out EGCModuleLine line)
        {
            if (logicalDeviceSetID == ELogicalDeviceSet.Instrument1)
            {
                line = EGCModuleLine.Line1;
                return true;
            }
            if (logicalDeviceSetID == ELogicalDeviceSet.Instrument2)
            {
                line = EGCModuleLine.Line2;
                return true;
            }

            line = EGCModuleLine.Shared;
            return false;
        }

        /// <summary>
        /// Line1 is checked first, so in a single-instrument setup where Line1 equals Line2 a
        /// matching ID always maps to Instrument1. An ID matching neither line gives NoUse.
        /// </summary>
        public ELogicalDeviceSet GetLogicalDeviceSetID(long instrumentID)
        {
            if (instrumentID == _configuration.Line1)
            {
                return ELogicalDeviceSet.Instrument1;
            }
            if (instrumentID == _configuration.Line2)
            {
                return ELogicalDeviceSet.Instrument2;
            }

            return ELogicalDeviceSet.NoUse;
        }

        /// <summary>
        /// Returns the type of the first injector on the line for this device set, or an empty
        /// string when the set maps to no line or no injector sits on that line.
        /// </summary>
        public string GetInjectorTypeID(ELogicalDeviceSet logicalDeviceSetID)
        {
            EGCModuleLine lineNo;
            if (!TryGetLineNo(logicalDeviceSetID, out lineNo))
            {
                return string.Empty;
            }

            var injectors = GetInjectorInfo();
            var injector = injectors.FirstOrDefault(one => (one.Line == lineNo));
            if (injector == null)
            {
                return string.Empty;
            }

            return injector.InjectorTypeID;
        }

        /// <summary>
        /// Collects the lines that host a sampler module and returns the first injector on a line
        /// without one. Example: a sampler on Line1 and injectors on Line1 and Line2 gives the
        /// Line2 injector's type. "External" is returned when every injector shares a line with a
        /// sampler or there are no injectors.
        /// </summary>
        public string GetNoSamplerInjectorTypeID()
        {
            var modules = GetModulesInfo();
            var samplerModules = modules.FindAll(one => one.ModuleInfo.IsSampler);
            var samplerlines = new List<EGCModuleLine>();
            samplerModules.ForEach(one => samplerlines.Add(one.ModuleInfo.Line));

            var injectors = GetInjectorInfo();
            var noSamplerInjector = injectors.FirstOrDefault(one => (!samplerlines.Contains(one.Line)));
            if (noSamplerInjector == null)
            {
                return "External";
            }

            return noSamplerInjector.InjectorTypeID;
        }


        /// <summary>
        /// Uses the first injector on the given line for position and volume limits; with no
        /// injector there, a factory built with its parameterless constructor is returned instead.
        /// </summary>
        internal PositionVolumeDDKTypeFactory
            CretaePositionVolumeTypeFactory(EGCModuleLine lineNo)
        {
            var injectors = GetInjectorInfo();
            var injector = injectors.FirstOrDefault(one => (one.Line == lineNo));
            if (injector == null)
            {
                return new PositionVolumeDDKTypeFactory();
            }

            var vol = injector.Volume;
            var pos = injector.Position;

            var factory = new PositionVolumeDDKTypeFactory(pos.MinPosition, pos.MaxPosition, pos.DefaultPosition,
                vol.MinVolume, vol.MaxVolume, vol.DefaultVolume, vol.DecimalPlaces, vol.Unit);
            return factory;
        }

        /// <summary>
        /// Scans device settings in order and wraps the first signal setting whose SignalID
        /// matches; settings with a null signal list are skipped, and null is returned when nothing
        /// matches.
        /// </summary>
        internal SignalInfo CreateSignalTypeFactory(string signalID)
        {
            var extractedDeviceSettingsList = _configuration.GetExtractedDeviceSettingsList();
            foreach (IDeviceSettings elem in extractedDeviceSettingsList)
            {
                var sigSettingList = elem.GetSignalSettingsList();
                if (sigSettingList != null)
                {
                    var ss = sigSettingList.FirstOrDefault(one => one.SignalID == signalID);
                    if (ss != null)
                    {
                        var si = new SignalInfo(ss);
                        return si;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Position and volume pass through unchanged; the injector type and sample type arguments
        /// do not affect the result, and both remaining result fields are empty strings.
        /// </summary>
        public PosVolConvertResult ConvertToUCInject(string injectorTypeID,
            string ddkPosition, double ddkVolume, Dionex.Chromeleon.Symbols.SampleType ddkSampleType)
        {
            var pos = ddkPosition;
            return new PosVolConvertResult(pos, ddkVolume, string.Empty, string.Empty);
        }



        #endregion







        #region Property converter, Validator
        /// <summary>
        /// A new logger per call; its instrument ID is recomputed each time, so it reflects the
        /// configuration at call time.
        /// </summary>
        public DriverLogger CreateLogger()
        {
            var logger = new DriverLogger(this.LOGGER_NAME, this.GetInstrumentInfoID());
            return logger;
        }

        /// <summary>
        /// The sender/receiver is keyed by the configuration's PackageKey and logs under the
        /// current instrument ID.
        /// </summary>
        public SendReceivePerformer CreateSendReceivePerformer()
        {
            DriverLogger logger = this.CreateLogger();
            return new SendReceivePerformer(this._configuration.PackageKey, logger);
        }

        /// <summary>
        /// If GetInstrumentInfoID returns an empty string, the name contains two adjacent dots
        /// before StatusEngine.
        /// </summary>
        internal string CreateStatusThreadName()
        {
            // Thread name example: an instrument ID "A_B" gives
            // "Calvetix.ChromeleonGCDriver.A_B.StatusEngine".
            return "Calvetix.ChromeleonGCDriver." + this.GetInstrumentInfoID() + ".StatusEngine";
        }

        /// <summary>
        /// Returns null when no device settings entry has both the requested device order and
        /// module ID.
        /// </summary>
        public IMethodConverter CreateMethodConverter(UCIFUniqueID uid)
        {
            var elements = _configuration.GetExtractedDeviceSettingsList();
            IDeviceSettings elem = elements.FirstOrDefault(one =>
                (one.DeviceOrder == uid.GetDeviceOrder()) && (one.ModuleID == uid.GetModuleID()));
            if (elem == null)
            {
                return null;
            }

            // HS20 and HS10 use their own map files and a single logical device ID "HSS", skipping
            // the module-info gathering below.
            if (uid.GetModuleID() == "HS20")
            {
                return new GCConverter(elem, HS20_MAP_FILE_NAME, new List<string> { "HSS" });
            }
            if (uid.GetModuleID() == "HS10")
            {
                return new GCConverter(elem, HS10_MAP_FILE_NAME, new List<string> { "HSS" });
            }
            // Gathers every module sharing this UCIF ID; their logical device IDs keep module
            // order, and the dictionary maps each logical device ID to its chrom signal IDs.
            var infos = GetModulesInfo().Where(one => uid.AreSame(new UCIFUniqueID(one.ModuleID, one.DeviceOrder))).ToList();
            var logicalDevcieIDs = new List<string>();
            infos.ForEach(one => logicalDevcieIDs.Add(one.ModuleInfo.LogicalDeviceID));
            var dict = new Dictionary<string, List<string>>();
            foreach (CMGCModuleInfo info in infos)
            {
                // Dictionary.Add throws ArgumentException if two modules under the same UCIF ID
                // report the same logical device ID.
                dict.Add(info.ModuleInfo.LogicalDeviceID, info.ModuleInfo.ChromSignalIDs);
            }

            var pressureExtension = elem as IGCDeviceSettings;
            // Pressure digits default to 2 when the settings object does not implement
            // IGCDeviceSettings.
            int digits = pressureExtension != null ? pressureExtension.PressureUnitDigits : 2;

            var factory = new GC2030CustomConverterFactory(elem, digits, logicalDevcieIDs, dict);

            return new GCConverter(elem, GC_MAP_FILE_NAME, logicalDevcieIDs, factory);
        }

        /// <summary>
        /// Mirrors CreateMethodConverter step for step, so a converter and a validator built for
        /// the same ID share the map file, logical device list and custom converter setup.
        /// </summary>
        public IMethodValidator CreateMethodValidator(UCIFUniqueID ucIFId)
        {
            var elements = _configuration.GetExtractedDeviceSettingsList();
            IDeviceSettings elem = elements.FirstOrDefault(one =>
                (one.DeviceOrder == ucIFId.GetDeviceOrder()) && (one.ModuleID == ucIFId.GetModuleID()));
            if (elem == null)
            {
                return null;
            }

            // HS20 and HS10 get an HSSMethodValidator instead of GCMethodValidator, with the same
            // map files and "HSS" ID as their converters.
            if (ucIFId.GetModuleID() == "HS20")
            {
                return new HSSMethodValidator(elem, HS20_MAP_FILE_NAME, new List<string> { "HSS" });
            }
            if (ucIFId.GetModuleID() == "HS10")
            {
                return new HSSMethodValidator(elem, HS10_MAP_FILE_NAME, new List<string> { "HSS" });
            }
            var infos = GetModulesInfo().Where(one => ucIFId.AreSame(new UCIFUniqueID(one.ModuleID, one.DeviceOrder))).ToList();
            var logicalDevcieIDs = new List<string>();
            infos.ForEach(one => logicalDevcieIDs.Add(one.ModuleInfo.LogicalDeviceID));

            var dict = new Dictionary<string, List<string>>();
            foreach (CMGCModuleInfo info in infos)
            {
                dict.Add(info.ModuleInfo.LogicalDeviceID, info.ModuleInfo.ChromSignalIDs);
            }

            var pressureExtension = elem as IGCDeviceSettings;
            int digits = pressureExtension != null ? pressureExtension.PressureUnitDigits : 2;

            var factory = new GC2030CustomConverterFactory(elem, digits, logicalDevcieIDs, dict);

            return new GCMethodValidator(elem, GC_MAP_FILE_NAME, logicalDevcieIDs, factory);
        }

        /// <summary>
        /// Delegates to the process interface executer for this UCIF, which produces one run-info
        /// entry per requested channel from the method XML.
        /// </summary>
        public List<KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>> CreateTraceRunInfoList(UCIFUniqueID uid, string methodXML, List<ControlChannelID> channelIDs)
        {
            var pie = _configuration.GetProcessIFExecuter(uid);

            List<KeyValuePair<ControlChannelID, IUCTraceRunInfoBase>> traceRunInfoList = pie.GetMethodRunInfo<ControlChannelID>(methodXML, channelIDs);
            return traceRunInfoList;
        }

        /// <summary>
        /// A run time of 0 is returned when no executer is configured for the ID.
        /// </summary>
        public double GetMethodRunTime(UCIFUniqueID uid, string methodXML)
        {
            var pie = _configuration.GetProcessIFExecuter(uid);

            if (pie == null) return 0;

            return pie.GetMethodRunTime(methodXML);
        }

        public List<SequenceProcessInfo> GetSequenceProcessInfos()
        {
            var ret = _configuration.GetSequenceProcessInfos();
            return ret;
        }

        public int GetInitializeDeviceForRunTimeoutSec()
        {
            return _configuration.GetInitializeDeviceForRunTimeoutSec();
        }

        public List<GCSymbolAddInfo> GetExtractedDeviceSettingsInSymbol()
        {
            return _configuration.GetExtractedDeviceSettingsInSymbol();
        }



        #endregion




        #region Data sources for Chromeleon Configuration UI
        /// <summary>
        /// Finds the extracted config interface for this ID and asks it for the "config" resource
        /// set; null when there is no match or the interface is not a resource provider.
        /// </summary>
        public IUCResources CreateConfigResources(UCIFUniqueID uid)
        {
            var configs = _configuration.CreateConfiguredExtractedConfigIF();
            var one = configs.FirstOrDefault(i => uid.AreSame(new UCIFUniqueID(i.ModuleID, i.DeviceOrder)));
            if (one == null) return null;
            var provider = one.UCIF as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resources;
            provider.GetResourceInterface("config", out resources);
            return resources;
        }

        /// <summary>
        /// Same pattern as CreateConfigResources but with the process interface and the "method"
        /// resource key.
        /// </summary>
        public IUCResources CreateMethodResources(UCIFUniqueID uid)
        {
            var provider = _configuration.CreateConfiguredProcessIF(uid) as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resource;
            provider.GetResourceInterface("method", out resource);
            return resource;
        }

        /// <summary>
        /// Fetches the "status" resource from the matching control interface, then disposes every
        /// entry of the list that implements IDisposable; the resource reference is obtained before
        /// that disposal runs.
        /// </summary>
        public IUCResources CreateStatusResources(UCIFUniqueID uid)
        {
            var configs = _configuration.CreateConfiguredControlIF();
            var one = configs.FirstOrDefault(i => uid.AreSame(new UCIFUniqueID(i.ModuleID, i.DeviceOrder)));
            if (one == null) return null;
            var provider = one.UCIF as IUCResourcesProvider;
            if (provider == null) return null;

            IUCResources resource;
            provider.GetResourceInterface("status", out resource);

            foreach (var oneUCIF in  configs.OfType<IDisposable>())
            {
                oneUCIF.Dispose();
            }

            return resource;
        }


        /// <summary>
        /// Returns the first generic interface whose module ID and device order match, or null.
        /// </summary>
        public IUCGenericIF CreateGenericIF(UCIFUniqueID uid)
        {
            var configs = _configuration.CreateConfiguredGenericIF();
            var one = configs.FirstOrDefault(i => uid.AreSame(new UCIFUniqueID(i.ModuleID, i.DeviceOrder)));
            if (one == null) return null;
            return one.UCIF;
        }
        #endregion






#region Create Chromeleon port.
        /// <summary>
        /// Decides which external input ports the driver exposes, creating a port only for lines
        /// that lack a sampler module.
        /// </summary>
        public GCInputPortList CreateInputPortList(IPortProvidingDriver driver, IDDK ddk)
        {
            var infos = GetModulesInfo();

            // In the case of a single instrument.
            if (_configuration.Line1 == _configuration.Line2)
            {
                // Samplers are counted against injectors, not matched by line, so equal counts
                // alone lead to an empty port list.
                var samplerInfos = infos.Where(one => one.ModuleInfo.IsSampler).ToList();
                var injectorInfos = GetInjectorInfo();

                // [All] The injectors of all are samplers, A port ia created per sample.
                if (samplerInfos.Count() == injectorInfos.Count())
                {
                    return new GCInputPortList(new List<GCInputPortProvider>());
                }
                // [Single] The injectors includes samplers.
                else
                {

                    var portLine = new List<ERemotePortLineNo>();
                    // One shared port named "CalvetixGC" serves Line1 and, if no sampler sits on
                    // Line2, Line2 as well.
                    var samplerPort = ddk.CreateInputPort(driver, "CalvetixGC");
                    portLine.Add(ERemotePortLineNo.Line1);
                    // In case of no line2 sampler, 
                    if (samplerInfos.All(one => (one.ModuleInfo.Line != EGCModuleLine.Line2)))
                    {
                        portLine.Add(ERemotePortLineNo.Line2);
                    }
                    var providerInfo = new GCInputPortProvider(samplerPort, portLine);
                    return new GCInputPortList(new List<GCInputPortProvider>(){providerInfo});
                }
            }
            // In the case of a dual line instrument.
            else
            {
                List<GCInputPortProvider> providers = new List<GCInputPortProvider>();
                // A line set to InstrumentID.Unused gets no port; each other line gets its own
                // port only when no sampler module sits on it.
                if (_configuration.Line1 != Convert.ToInt64(((long) InstrumentID.Unused)))
                {
                    if (!infos.Exists(one => one.ModuleInfo.IsSampler && one.ModuleInfo.Line == EGCModuleLine.Line1))
                    {
                        var samplerPort = ddk.CreateInputPort(driver, "CalvetixGC_Line1");
                        var providerInfo = new GCInputPortProvider(samplerPort, new List<ERemotePortLineNo>(){ERemotePortLineNo.Line1});
                        providers.Add(providerInfo);
                    }
                }

                if (_configuration.Line2 != Convert.ToInt64(((long) InstrumentID.Unused)))
                {
                    // Example: Line1 with a sampler and Line2 without one yields a single
                    // provider, for the Line2 port.
                    if (!infos.Exists(one => one.ModuleInfo.IsSampler && one.ModuleInfo.Line == EGCModuleLine.Line2))
                    {
                        var samplerPort = ddk.CreateInputPort(driver, "CalvetixGC_Line2");
                        var providerInfo = new GCInputPortProvider(samplerPort, new List<ERemotePortLineNo>() { ERemotePortLineNo.Line2 });
                        providers.Add(providerInfo);
                    }
                }
                return new GCInputPortList(providers);
            }
        }

        /// <summary>
        /// Uses the same Line1 == Line2 test that CreateInputPortList uses to pick its
        /// single-instrument branch.
        /// </summary>
        public bool IsSingleInstrument()
        {
            return _configuration.Line1 == _configuration.Line2;
        }

        public bool IsSimulationMode()
        {
            return _configuration.IsSimulationMode;
        }
#endregion


        #region Sequence
        /// <summary>
        /// The finally block logs function exit on every path, including the early return that
        /// yields an empty validator when the configuration is null.
        /// </summary>
        public SequenceValidator CreateSequenceValidator()
        {
            var logger = DriverLogger.CreateErrorLogger();
            logger.LogFunctionEnter();
            try
            {
                if (this._configuration == null)
                {
                    logger.LogMessage(EAuditLevel.Abort, "_configuration was null.");
                    return new SequenceValidator(new List<SequenceValidatorElement>());
                }

                var ifs = _configuration.CreateConfiguredSequenceValidatorIFs();
                var ves = new List<SequenceValidatorElement>();
                foreach (var set in ifs)
                {
                    // Each element ties a UCIF ID and its interface to the injector IDs it can
                    // validate.
                    ves.Add(new SequenceValidatorElement(set.UCID, set.UCIF, set.InjectorIDs));
                }
                return new SequenceValidator(ves);
            }
            finally
            {
                logger.LogFunctionExit();
            }
        }

        /// <summary>
        /// Passes the configuration's list straight through; callers receive whatever list
        /// GetPossibleInjectorIDs returns.
        /// </summary>
        public List<string> GetPossibleInjectorID(UCIFUniqueID ucID)
        {
            var ids = _configuration.GetPossibleInjectorIDs(ucID);
            return ids;
        }

        #endregion
    }
}
