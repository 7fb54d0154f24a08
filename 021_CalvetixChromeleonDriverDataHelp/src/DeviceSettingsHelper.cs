/*
 * Takes a package key and module ID and collects one module's device settings into read-only
 * properties. It looks up the module info, creates the module's config interface through
 * RCCreator, and applies that interface's default config XML. It then reads the config options and
 * the trace descriptions. All of this runs once, in the constructor, and nothing is refreshed
 * afterwards. Two static helpers each create a fresh config interface and apply caller-supplied
 * XML, then return either the connection address or the config options.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.CBMNetHelper.PackageDefinitions;


namespace Calvetix.ChromeleonDriver.DataHelper
{
    public class DeviceSettingsHelper
    {
        private string _name;
        private string _id;
        private string _unit;
        private string _type;
        private string _model;
        private string _config;
        private List<ISignalSettings> _signals;

        /// <summary>
        /// Being private, this constructor makes every instance go through CreateDeviceSetting.
        /// </summary>
        private DeviceSettingsHelper() { }
        public DeviceSettingsHelper(string packageKey, string moduleID)
        {
            CreateDeviceSetting(packageKey, moduleID);
        }

        public string Name
        {
            get { return _name; }
        }

        public string ID
        {
            get { return _id; }
        }

        public string Unit
        {
            get { return _unit; }
        }

        public string Type
        {
            get { return _type; }
        }

        public string Model
        {
            get { return _model; }
        }

        public string Config
        {
            get { return _config; }
        }

        public List<ISignalSettings> Signals
        {
            get { return _signals; }
        }

        private void CreateDeviceSetting(string packageKey, string moduleID)
        {
            // The package definition and RCCreator are both keyed on the same packageKey, so the
            // module info and the config interface describe the same moduleID.
            PackageDefinition package = PackageDefinitionFactory.Create(packageKey);
            RCCreator creator = new RCCreator(packageKey);
            ModuleInfo moduleInfo = package.GetModuleInfoFromID(moduleID);
            // The as cast gives null if the created object lacks IUCConfigIFBase, and the
            // following call then throws a NullReferenceException.
            var configIF = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            string configXml = "";
            // The default XML is applied back through SetConfigSettings before GetConfigOptions is
            // called, so the options are read from an interface configured with those defaults.
            // The same XML is also kept as Config.
            configIF.GetDefaultConfigSettings(out configXml);
            configIF.SetConfigSettings(configXml);
            IUCConfigOptions configOption;
            configIF.GetConfigOptions(out configOption);
            _name = moduleInfo.Name;
            _id = moduleInfo.ID;
            _unit = moduleInfo.UnitID;
            // Type gets the module name, the same value as Name.
            _type = moduleInfo.Name;
            // Model comes from the options' ModuleID, not from moduleInfo.
            _model = configOption.ModuleID;
            _config = configXml;
            // Signals stays null when the config interface supports none of the three trace
            // interfaces.
            _signals = this.CreateSignalSettingsList(configIF);
        }

        /// <summary>
        /// Probes the interface for chromatogram, UV spectrum and aux support, in that order. For
        /// each trace that also implements IUCTraceInfoEx, it appends a SignalSettingsFromRC named
        /// by SignalID. The result is null if no cast succeeds. It is empty if the supported kinds
        /// report zero traces or no trace implements IUCTraceInfoEx.
        /// </summary>
        private List<ISignalSettings> CreateSignalSettingsList(IUCConfigIFBase configIF)
        {
            List<ISignalSettings> signalSettingsList = null;

            var chromatogramConfig = configIF as IUCConfigIFChromTrace;
            if (chromatogramConfig != null)
            {
                signalSettingsList = new List<ISignalSettings>();
                int numChromSig = chromatogramConfig.GetTotalNumberOfChromTraces();
                IUCChromTraceInfo chromTraceInfo = null;
                // Trace IDs are 1-based. With three chromatogram traces, IDs 1, 2 and 3 are
                // queried.
                for (int id = 1; id <= numChromSig; id++)
                {
                    chromatogramConfig.GetChromTraceInfo(id, out chromTraceInfo);
                    IUCTraceInfoEx chromTraceInfoEx = chromTraceInfo as IUCTraceInfoEx;
                    // TraceName is only a starting value; it is replaced by SignalID, and traces
                    // without IUCTraceInfoEx are skipped entirely.
                    string name = chromTraceInfo.TraceName;
                    if (chromTraceInfoEx != null)
                    {
                        name = chromTraceInfoEx.SignalID;
                        SignalSettingsFromRC signalSettings = new SignalSettingsFromRC(name, id, SignalType.Chromatogram, chromTraceInfo.TraceName, chromTraceInfo.YAxisTitle, 1);
                        signalSettingsList.Add(signalSettings);
                    }
                }
            }
            var uvSpectrumConfig = configIF as IUCConfigIFUVSpectrumTrace;
            if (uvSpectrumConfig != null)
            {
                // The list is created lazily, so an interface that supports only UV spectra or
                // only aux traces still gets one.
                if (signalSettingsList == null)
                {
                    signalSettingsList = new List<ISignalSettings>();
                }
                int numUVSpetreSig = uvSpectrumConfig.GetTotalNumberOfUVSpectrumTraces();
                IUCUVSpectrumTraceInfo uvspectraraceInfo = null;
                for (int id = 1; id <= numUVSpetreSig; id++)
                {
                    uvSpectrumConfig.GetUVSpectrumTraceInfo(id, out uvspectraraceInfo);
                    IUCTraceInfoEx uvSpectrumTraceInfoEx = uvspectraraceInfo as IUCTraceInfoEx;
                    string name = uvspectraraceInfo.TraceName;
                    if (uvSpectrumTraceInfoEx != null)
                    {
                        name = uvSpectrumTraceInfoEx.SignalID;
                        // Spectrum signals also pass XAxisTitle, unlike chromatogram and aux
                        // signals.
                        SignalSettingsFromRC signalSettings = new SignalSettingsFromRC(name, id, SignalType.Spectrum, uvspectraraceInfo.TraceName, uvspectraraceInfo.YAxisTitle, uvspectraraceInfo.XAxisTitle, 1);
                        signalSettingsList.Add(signalSettings);
                    }
                }
            }
            var auxConfig = configIF as IUCConfigIFAuxTrace;
            if (auxConfig != null)
            {
                if (signalSettingsList == null)
                {
                    signalSettingsList = new List<ISignalSettings>();
                }
                int numAuxSig = auxConfig.GetTotalNumberOfAuxTraces();
                IUCAuxTraceInfo auxTraceInfo = null;
                // Aux IDs restart at 1, so the same id can appear in the list under different
                // SignalTypes.
                for (int id = 1; id <= numAuxSig; id++)
                {
                    auxConfig.GetAuxTraceInfo(id, out auxTraceInfo);
                    IUCTraceInfoEx auxTraceInfoEx = auxTraceInfo as IUCTraceInfoEx;
                    string name = auxTraceInfo.TraceName;
                    if (auxTraceInfoEx != null)
                    {
                        name = auxTraceInfoEx.SignalID;
                        SignalSettingsFromRC signalSettings = new SignalSettingsFromRC(name, id, SignalType.Aux, auxTraceInfo.TraceName, auxTraceInfo.YAxisTitle, 1);
                        signalSettingsList.Add(signalSettings);
                    }
                }
            
            }

            return signalSettingsList;
        }

        /// <summary>
        /// Builds a new config interface on every call and applies configXml to it, then returns
        /// the connection Address. Nothing is cached between calls.
        /// </summary>
        public static string GetRCConnctionInfo(string packageKey, string moduleID, string configXml)
        {
            var rcCreator = new RCCreator(packageKey);
            var configIF = rcCreator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            configIF.SetConfigSettings(configXml);
            IUCConnectionInfo connectInfo;
            configIF.GetConnectionInfo(out connectInfo);
            return connectInfo.Address;
        }

        /// <summary>
        /// Same sequence as GetRCConnctionInfo, but returns the whole options object read after
        /// configXml is applied.
        /// </summary>
        public static IUCConfigOptions GetConfigOptions(string packageKey, string moduleID, string configXml)
        {
            var rcCreator = new RCCreator(packageKey);
            var configIF = rcCreator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            configIF.SetConfigSettings(configXml);
            IUCConfigOptions option;
            configIF.GetConfigOptions(out option);
            return option;
        }
    }
}
