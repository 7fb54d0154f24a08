/*
 * Builds a snapshot of one device's settings from a package key and a module ID. It creates the UC
 * configuration interface, applies the caller's configuration XML or the interface's default, and
 * reads the model from the config options. It takes name, ID and unit from the matching combined
 * module or plain module, then collects a signal entry for each chromatogram, UV spectrum and aux
 * trace the interface reports. Both public constructors do all of this through
 * CreateDeviceSetting, and the properties cannot be set from outside afterwards. The two static
 * helpers each create a new config interface per call, apply the given XML and return one piece of
 * information.
 */
namespace Calvetix.ChromeleonLCDriver.DataHelper
{
    using System.Collections.Generic;

    using Calvetix.ChromeleonLCDriver.AbstructInstrument;
    using Calvetix.ChromeleonLCDriver.Infrastructure;
    using Calvetix.UniversalControl.ConfigInterfaces;
    using Calvetix.UniversalControl.DataInterfaces;
    
    /// <summary>
    /// This class helps to get information from UC's ConfigIF class.
    /// </summary>
    public class DeviceSettingsHelper
    {
        /// <summary>
        /// Set once, at the end of CreateDeviceSetting. It stays null when the config interface
        /// implements none of the three trace interfaces.
        /// </summary>
        List<ISignalSettings> _signals = null;

        /// <summary>
        /// Initializes a new instance of the DeviceSettingsHelper class.
        /// </summary>
        private DeviceSettingsHelper()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DeviceSettingsHelper class.
        /// </summary>
        /// <param name="packageKey"> key of package definition. </param>
        /// <param name="moduleID"> moduleID of ModuleCategory or CombinedModuleCategory. </param>
        public DeviceSettingsHelper(string packageKey, string moduleID)
        {
            // Passing an empty string makes CreateDeviceSetting use the interface's default
            // configuration settings.
            this.CreateDeviceSetting(packageKey, moduleID, string.Empty);
        }

        /// <summary>
        /// Initializes a new instance of the DeviceSettingsHelper class.
        /// </summary>
        /// <param name="packageKey"> key of package definition. </param>
        /// <param name="moduleID"> moduleID of ModuleCategory or CombinedModuleCategory. </param>
        /// <param name="configXml"> configXML. </param>
        public DeviceSettingsHelper(string packageKey, string moduleID, string configXml)
        {
            this.CreateDeviceSetting(packageKey, moduleID, configXml);
        }

        /// <summary>
        /// Gets Name property.
        /// </summary>
        public string Name
        {
            get;
            // Stays null when moduleID matches neither a combined module nor a plain module in the
            // package.
            private set;
        }

        /// <summary>
        /// Gets ID property.
        /// </summary>
        public string ID
        {
            get;
            // Each SignalSettingsFromUC is given this value as its module ID.
            private set;
        }

        /// <summary>
        /// Gets Unit property.
        /// </summary>
        public string Unit
        {
            get;
            // Empty for a combined module. For a plain module it holds that module's RoleID.
            private set;
        }

        /// <summary>
        /// Gets Model property.
        /// </summary>
        public string Model
        {
            // Read from the config options' ModuleID after the configuration XML has been applied.
            get;
            private set;
        }

        /// <summary>
        /// Gets ConfigXML property.
        /// </summary>
        public string Config
        {
            // Holds the XML that was actually applied: the caller's string, or the default
            // settings when the caller passed null or empty.
            get;
            private set;
        }

        /// <summary>
        /// Gets Signals.
        /// </summary>
        public List<ISignalSettings> Signals
        {
            get
            {
                // Returns the list itself, not a copy, so a caller that adds or removes entries
                // changes this instance's list. It can be null.
                return this._signals;
            }
        }

        private void CreateDeviceSetting(string packageKey, string moduleID, string configXml)
        {
            IPackageDefinition pkg = PackageDefinitionFactory.GetPackage(packageKey);
            // The result is cast with "as". If the created object is not an IUCConfigIFBase,
            // config is null and the next call on it throws.
            IUCConfigIFBase config = new UCCreator(pkg).CreateConfigIForCombinedConfigIF(moduleID) as IUCConfigIFBase;

            if (string.IsNullOrEmpty(configXml))
            {
                // The default XML is written back into configXml, so SetConfigSettings and the
                // Config property both use the same string.
                config.GetDefaultConfigSettings(out configXml);
            }

            config.SetConfigSettings(configXml);

            // Getting OptionInfo.
            IUCConfigOptions optionInfo;
            // Runs after SetConfigSettings, so the options are read from the interface configured
            // with this XML.
            config.GetConfigOptions(out optionInfo);
            this.Model = optionInfo.ModuleID;
            this.Config = configXml;

            // Getting Module setting.
            var combinedModuleCategory = PackageDefinisionHelper.FindCombinedModule(pkg, moduleID);
            if (combinedModuleCategory != null)
            {
                this.Name = combinedModuleCategory != null ? combinedModuleCategory.Name : string.Empty;
                this.ID = combinedModuleCategory != null ? combinedModuleCategory.ID : string.Empty;
                this.Unit = string.Empty;
            }
            else
            {
                var moduleCategory = PackageDefinisionHelper.FindModule(pkg, moduleID);
                if (moduleCategory != null)
                {
                    this.Name = moduleCategory != null ? moduleCategory.Name : string.Empty;
                    this.ID = moduleCategory != null ? moduleCategory.ID : string.Empty;
                    this.Unit = moduleCategory != null ? moduleCategory.RoleID : string.Empty;
                }
            }

            // Must run after ID is assigned above, because every signal entry copies this.ID as
            // its module ID. Running it earlier would give entries with a null module ID.
            this._signals = CreateSignalSettingsList(config);
        }

        /// <summary>
        /// Create SignalSettings List.
        /// </summary>
        /// <param name="configIF">ConfigInterface.</param>
        /// <returns>SignalSettings List.</returns>
        private List<ISignalSettings> CreateSignalSettingsList(IUCConfigIFBase configIF)
        {
            // Stays null unless the interface implements at least one trace interface. A trace
            // interface that reports zero traces still gives an empty list.
            List<ISignalSettings> ret = null;

            // One interface can implement several trace interfaces. Entries are then appended in
            // the order chromatogram, UV spectrum, aux.
            IUCConfigIFChromTrace configChrom = configIF as IUCConfigIFChromTrace;
            if (configChrom != null)
            {
                ret = new List<ISignalSettings>();
                int nums = configChrom.GetTotalNumberOfChromTraces();
                IUCChromTraceInfo chromInfo = null;
                // Trace numbers run from 1 to nums inclusive, and each number is stored as the
                // entry's TraceNum. For example, three chromatogram traces give TraceNum 1, 2 and
                // 3.
                for (int i = 1; i <= nums; i++)
                {
                    configChrom.GetChromTraceInfo(i, out chromInfo);
                    IUCTraceInfoEx info = chromInfo as IUCTraceInfoEx;
                    string sigID = chromInfo.TraceName;
                    // Traces whose info does not implement IUCTraceInfoEx are left out of the
                    // list, so the list can be shorter than nums.
                    if (info != null)
                    {
                        sigID = info.SignalID;
                        SignalSettingsFromUC signalSettings = new SignalSettingsFromUC(
                            sigID, this.ID, i, SignalType.Chromatogram, chromInfo.TraceName, chromInfo.YAxisTitle, 1.0);
                        ret.Add(signalSettings);
                    }
                }
            }

            IUCConfigIFUVSpectrumTrace configUVSpec = configIF as IUCConfigIFUVSpectrumTrace;
            if (configUVSpec != null)
            {
                // Created only if the chromatogram step did not create it, so entries from earlier
                // steps are kept and extended.
                if (ret == null)
                {
                    ret = new List<ISignalSettings>();
                }

                int nums = configUVSpec.GetTotalNumberOfUVSpectrumTraces();
                IUCUVSpectrumTraceInfo specInfo = null;
                for (int i = 1; i <= nums; i++)
                {
                    configUVSpec.GetUVSpectrumTraceInfo(i, out specInfo);
                    IUCTraceInfoEx info = specInfo as IUCTraceInfoEx;
                    string sigID = specInfo.TraceName;
                    if (info != null)
                    {
                        sigID = info.SignalID;
                        SignalSettingsFromUC signalSettings = new SignalSettingsFromUC(
                            sigID, this.ID, i, SignalType.Spectrum, specInfo.TraceName, specInfo.YAxisTitle, specInfo.XAxisTitle, 1.0);
                        ret.Add(signalSettings);
                    }
                }
            }

            IUCConfigIFAuxTrace configAux = configIF as IUCConfigIFAuxTrace;
            if (configAux != null)
            {
                if (ret == null)
                {
                    ret = new List<ISignalSettings>();
                }

                int nums = configAux.GetTotalNumberOfAuxTraces();
                IUCAuxTraceInfo auxInfo = null;
                for (int i = 1; i <= nums; i++)
                {
                    configAux.GetAuxTraceInfo(i, out auxInfo);
                    IUCTraceInfoEx info = auxInfo as IUCTraceInfoEx;
                    string sigID = auxInfo.TraceName;
                    if (info != null)
                    {
                        sigID = info.SignalID;
                        SignalSettingsFromUC signalSettings = new SignalSettingsFromUC(
                            sigID, this.ID, i, SignalType.Aux, auxInfo.TraceName, auxInfo.YAxisTitle, 1.0);
                        ret.Add(signalSettings);
                    }
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Builds a new config interface with CreateConfigIF, not the combined variant, applies
        /// configXml and returns the connection info's Address. Unlike the constructors, it does
        /// not fall back to default settings for empty XML.
        /// </summary>
        public static string GetUCConnctionInfo(string packageKey, string moduleID, string configXml)
        {
            var ucCreator = new UCCreator(packageKey);
            var config = ucCreator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            config.SetConfigSettings(configXml);


            IUCConnectionInfo connectionInfo;
            config.GetConnectionInfo(out connectionInfo);


            return connectionInfo.Address;
        }
        

        /// <summary>
        /// Same sequence as GetUCConnctionInfo, but returns the whole config options object read
        /// after configXml has been applied.
        /// </summary>
        public static IUCConfigOptions GetConfigOptions(string packageKey, string moduleID, string configXml)
        {
            var ucCreator = new UCCreator(packageKey);
            var config = ucCreator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            config.SetConfigSettings(configXml);


            IUCConfigOptions configOpt;
            config.GetConfigOptions(out configOpt);

            return configOpt;
        }
    }
}
