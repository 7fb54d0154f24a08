/*
 * Builds a read-only description of one device module from a package key, a module ID and
 * configuration XML. It creates the module's configuration interface, applies the given XML or the
 * default XML, then fills name, ID, unit, type, model and signals from the package lookup and from
 * the interface. Combined modules are looked up first and win over plain modules. Two static
 * helpers repeat the apply-then-query steps to read a connection address or the configuration
 * options without building an instance.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper
{
    public class DeviceSettingsHelper

    {
        /// <summary>
        /// All fields are set only in CreateDeviceSetting. When the module is found in neither
        /// lookup, name, ID, unit, type and signals stay null.
        /// </summary>
        private string _name;

        private string _id;

        private string _unit;

        private string _type;

        private string _model;

        /// <summary>
        /// Keeps the XML that was actually applied, which is the default XML when the caller passed
        /// none.
        /// </summary>
        private string _config;

        /// <summary>
        /// Null when the config interface supports none of the three trace interfaces, or when the
        /// module wasn't found. Otherwise it is a list that may be empty.
        /// </summary>
        private List<ISignalSettings> _signals;

        private DeviceSettingsHelper()
        {
        }

        public DeviceSettingsHelper(string packageKey, string moduleID)
        {
            // Empty XML makes CreateDeviceSetting ask the config interface for its default
            // settings.
            CreateDeviceSetting(packageKey, moduleID, string.Empty);
        }

        public DeviceSettingsHelper(string packageKey, string moduleID, string configXml)
        {
            CreateDeviceSetting(packageKey, moduleID, configXml);
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string ID
        {
            get
            {
                return _id;
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
        }

        public string Type
        {
            get
            {
                return _type;
            }
        }

        public string Model
        {
            get
            {
                return _model;
            }
        }

        public string Config
        {
            get
            {
                return _config;
            }
        }

        public List<ISignalSettings> Signals
        {
            get
            {
                return _signals;
            }
        }

        private void CreateDeviceSetting(string packageKey, string moduleID, string configXml)
        {
            PackageDefinition package = PackageDefinitionFactory.GetPackage(packageKey);
            UCCreator creator = new UCCreator(packageKey);
            // The as-cast yields null for an object that isn't an IUCConfigIFBase, and every later
            // step needs it non-null.
            var configIF = creator.CreateConfigIForCombinedConfigIF(moduleID) as IUCConfigIFBase;

            if (string.IsNullOrEmpty(configXml))
            {
                // The default XML replaces the argument, so the same text is applied below and
                // stored in _config.
                configIF.GetDefaultConfigSettings(out configXml);
            }
            // Settings are applied before the options are read, so ModuleID is taken from the
            // interface after this XML is set.
            configIF.SetConfigSettings(configXml);
            IUCConfigOptions options;
            configIF.GetConfigOptions(out options);

            _model = options.ModuleID;
            _config = configXml;

            // Combined modules are checked first and their branch returns early. A module ID found
            // in both lookups therefore takes the combined values, with an empty unit.
            var combinedModuleCategoryType = PackageDefinisionHelper.FindCombinedModule(package, moduleID);
            if (combinedModuleCategoryType != null)
            {
                // Name and Type are both filled from NameResource.
                _name = combinedModuleCategoryType != null ? combinedModuleCategoryType.NameResource : string.Empty;
                _id = combinedModuleCategoryType != null ? combinedModuleCategoryType.ID : string.Empty;
                _unit = string.Empty;
                _type = combinedModuleCategoryType != null ? combinedModuleCategoryType.NameResource : string.Empty;

                // Signals are built after _id is set because each signal entry stores _id as its
                // device ID.
                _signals = CreateSignalSettingsList(configIF);
                return;
            }

            var moduleCategoryType = PackageDefinisionHelper.FindModule(package, moduleID);
            if (moduleCategoryType != null)
            {
                _name = moduleCategoryType != null ? moduleCategoryType.NameResource : string.Empty;
                _id = moduleCategoryType != null ? moduleCategoryType.ID : string.Empty;
                // Plain modules, unlike combined ones, take their unit from RoleID.
                _unit = moduleCategoryType != null ? moduleCategoryType.RoleID : string.Empty;
                _type = moduleCategoryType != null ? moduleCategoryType.NameResource : string.Empty;

                _signals = CreateSignalSettingsList(configIF);
            }
        }

        /// <summary>
        /// Collects signals from up to three trace interfaces, in the order chromatogram, UV
        /// spectrum, aux. The list is created lazily, so it stays null only when none of the
        /// interfaces is implemented. Indexes run from 1 to the reported total inclusive. A trace
        /// is added only if its info also implements IUCTraceInfoEx, whose SignalID becomes the
        /// signal ID. Example: three chromatogram traces where the second lacks IUCTraceInfoEx
        /// yield two entries, with indexes 1 and 3.
        /// </summary>
        private List<ISignalSettings> CreateSignalSettingsList(IUCConfigIFBase configIF)
        {
            List<ISignalSettings> signals = null;

            var chromTraceIF = configIF as IUCConfigIFChromTrace;
            if (chromTraceIF != null)
            {
                signals = new List<ISignalSettings>();
                var totalNumberOfChromTraces = chromTraceIF.GetTotalNumberOfChromTraces();
                IUCChromTraceInfo traceInfo = null;
                for (var index = 1; index <= totalNumberOfChromTraces; index++)
                {
                    chromTraceIF.GetChromTraceInfo(index, out traceInfo);
                    var traceEx = traceInfo as IUCTraceInfoEx;
                    var id = traceInfo.TraceName;
                    if (traceEx != null)
                    {
                        id = traceEx.SignalID;
                        var signal = new SignalSettingsFromUC(
                            id, _id,
                            index,
                            SignalType.Chromatogram,
                            traceInfo.TraceName,
                            traceInfo.YAxisTitle,
                            1);

                        signals.Add(signal);
                    }
                }
            }

            // One configuration object can implement several trace interfaces, so the list from
            // the chromatogram step is reused, not replaced.
            var uvSpectrumTrace = configIF as IUCConfigIFUVSpectrumTrace;
            if (uvSpectrumTrace != null)
            {
                if (signals == null)
                {
                    signals = new List<ISignalSettings>();
                }

                var totalNumberOfUVSpectrumTraces = uvSpectrumTrace.GetTotalNumberOfUVSpectrumTraces();
                IUCUVSpectrumTraceInfo traceInfo = null;
                for (var index = 1; index <= totalNumberOfUVSpectrumTraces; index++)
                {
                    uvSpectrumTrace.GetUVSpectrumTraceInfo(index, out traceInfo);
                    var traceInfoEx = traceInfo as IUCTraceInfoEx;
                    var id = traceInfo.TraceName;
                    if (traceInfoEx != null)
                    {
                        id = traceInfoEx.SignalID;

                        // Spectrum signals use the overload that also takes the X-axis title.
                        var signal = new SignalSettingsFromUC(
                            id, _id,
                            index,
                            SignalType.Spectrum,
                            traceInfo.TraceName,
                            traceInfo.YAxisTitle,
                            traceInfo.XAxisTitle,
                            1);

                        signals.Add(signal);
                    }
                }
            }

            var auxTraceIF = configIF as IUCConfigIFAuxTrace;
            if (auxTraceIF != null)
            {
                if (signals == null)
                {
                    signals = new List<ISignalSettings>();
                }

                var totalNumberOfAuxTraces = auxTraceIF.GetTotalNumberOfAuxTraces();
                IUCAuxTraceInfo traceInfo = null;
                for (var index = 1; index <= totalNumberOfAuxTraces; index++)
                {
                    auxTraceIF.GetAuxTraceInfo(index, out traceInfo);
                    var traceEx = traceInfo as IUCTraceInfoEx;
                    var id = traceInfo.TraceName;
                    if (traceEx != null)
                    {
                        id = traceEx.SignalID;
                        var signal = new SignalSettingsFromUC(
                            id, _id,
                            index,
                            SignalType.Aux,
                            traceInfo.TraceName,
                            traceInfo.YAxisTitle,
                            1);

                        signals.Add(signal);
                    }

                }
            }

            return signals;
        }

        /// <summary>
        /// Builds a fresh config interface on each call, using CreateConfigIF rather than the
        /// CreateConfigIForCombinedConfigIF call used by the constructors. It applies the XML and
        /// returns only the connection address.
        /// </summary>
        public static string GetUCConnctionInfo(string packageKey, string moduleID, string configXml)
        {
            UCCreator creator = new UCCreator(packageKey);
            var configIF = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            configIF.SetConfigSettings(configXml);
            IUCConnectionInfo conectioninfo;
            configIF.GetConnectionInfo(out conectioninfo);

            return conectioninfo.Address;
        }

        /// <summary>
        /// Same steps as GetUCConnctionInfo, but returns the whole options object. Nothing is
        /// cached between calls.
        /// </summary>
        public static IUCConfigOptions GetConfigOptions(string packageKey, string moduleID, string configXml)
        {
            UCCreator creator = new UCCreator(packageKey);
            var configIF = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            configIF.SetConfigSettings(configXml);
            IUCConfigOptions options;
            configIF.GetConfigOptions(out options);

            return options;
        }
    }
}
