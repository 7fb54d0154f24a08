using System;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.PDA.AuditTrail;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.PDA.Properties;

namespace Calvetix.LCDriver.LC2030.PDA
{
    /// <summary>
    /// ConfigIF Class
    /// </summary>
    /// <remarks>Internal variables declared in this class will be serialized in an XML string.</remarks>
    public class ConfigIF 
        : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>, 
        ICombinedModuleConfig,
        IUCConfigIFUVSpectrumTrace,
        IUCConfigIFSpectraMonitorTrace
    {
        #region Private Fields
        private ConfigResources _configResources;
        private ConfigTraceInfo _traceInfo;
        #endregion Private Fields

        #region Override methods
        public ConfigIF()
            : base()
        {
            // The component name is set before anything else, because the base class and the
            // resources use it to identify this detector.
            this._componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.PDA;
            _configResources = new ConfigResources();
            // The resources share the property manager, so descriptions loaded later by
            // OnSetConfigData or OnSetAutoConfigData are visible to them.
            _configResources.PropertyManager = this._propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        /// <summary>
        /// Builds defaults for the given model and returns them as XML. A fresh property manager is
        /// used, so the state of this instance is not touched.
        /// </summary>
        public string GetDefaultConfigSettings(EnumIntegratedLCModel model)
        {
            ConfigData config = new ConfigData();
            config.Model = model;

            var propMngr = new ConfigPropertyManager()
            {
                Model = model
            };
            // Property descriptions must be loaded for the model before default values can be
            // applied from them.
            propMngr.LoadPropertyDescription();
            propMngr.SetDefaultPropertyValue(config);
            config.ModelName = Calvetix.LCDriver.CommonData.DeviceType.ToModelString(model);

            return Calvetix.LCDriver.DataHelper.XmlUtil.GetSerializedString(ConfigData.Serializer, config);
        }

        /// <summary>
        /// Sets ModelName to configData
        /// </summary>
        /// <param name="modelName">Model name string to be set to configData.ModelName</param>
        public void SetModelName(string modelName)
        {
            _configData.ModelName = modelName;
        }

        /// <summary>
        /// Sets ROMVersion to configData
        /// </summary>
        /// <param name="romVersion">ROM version string to be set to configData.ROMVersion</param>
        public void SetRomVersion(string romVersion)
        {
            _configData.ROMVersion = romVersion;
        }

        /// <summary>
        /// Sets SerialNumber to configData
        /// </summary>
        /// <param name="serialNumber">Serial number string to be set to configData.SerialNumber</param>
        public void SetSerialNumber(string serialNumber)
        {
            _configData.SerialNumber = serialNumber;
        }

        /// <summary>
        /// Overridden getter method of ModelName property
        /// </summary>
        /// <returns>Model name string in configData</returns>
        protected override string GetModelName()
        {
            return _configData.ModelName;
        }

        /// <summary>
        /// Overridden getter method of ROMVersion property
        /// </summary>
        /// <returns>ROM version string in configData</returns>
        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }

        /// <summary>
        /// Overridden getter method of SerialNumber property
        /// </summary>
        /// <returns>Serial number in configData</returns>
        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }

        /// <summary>
        /// Overridden method to get tab label
        /// </summary>
        /// <returns>Tab label</returns>
        protected override string GetTabLabel()
        {
            return Calvetix.LCDriver.LC2030.PDA.Properties.Resources.TabLabel;
        }

        /// <summary>
        /// Overridden method to set ConfigOption object required to get configuration tab
        /// </summary>
        /// <param name="configOptions">ConfigOptions object on which required options will be set</param>
        protected override void OnGetConfigOptions(ConfigOptions configOptions)
        {
            configOptions.EnablePDA = true;
        }


        /// <summary>
        /// Overriden method to set ConnectionInfo class required for serialization
        /// </summary>
        /// <returns>ConnectionInfo class containing required connection info</returns>
        protected override ConnectionInfo GetConnectionInfo()
        {
            // SharedPort is always true, even when no configuration is loaded. In that case
            // Address, Details, SubAddress and Type keep the defaults of a new ConnectionInfo.
            ConnectionInfo info = new ConnectionInfo();

            info.SharedPort = true;

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                info.Address = _configData.ConnectionInfo.Address;
                info.Details = _configData.ConnectionInfo.Details;
                info.SubAddress = _configData.ConnectionInfo.SubAddress;
                info.Type = _configData.ConnectionInfo.Type;
            }

            return info;
        }

        /// <summary>
        /// Overridden method to operate based on the new configuration data. This method is called when a new configuration data object is set.
        /// </summary>
        /// <param name="data">configuration data object</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // The descriptions depend on component type and model, so they are reloaded each time
            // new data is set.
            _propManager.ComponentType = data.Type;
            _propManager.Model = data.Model;
            _propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// Overridden method to set the configuration data. This method is called when the configurations has been obtained.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // Resources and trace info are pointed at the current data, then all trace
            // descriptions are rebuilt from it.
            _configResources.DataSource = _configData;
            _traceInfo.Config = _configData;

            _traceInfo.NotifyConfigChange();
        }


        /// <summary>
        /// Overridden method to set configuration data with AutoConfigData object.
        /// </summary>
        /// <param name="data">AutoConfigData object containing the required data</param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Index 0 of Configurations holds the main unit identity used below. The data must
            // hold at least five entries, or the indexing throws.
            CbmConfigData configData = data.Configurations[0];
            CbmConfigData wavelengthData = data.Configurations[4];

            // The model comes from the device ID and decides which property descriptions are
            // loaded.
            EnumIntegratedLCModel model = LCID.GetIntegratedLCType(data.ID);

            int moduleConfiguration = 0;

            _propManager.Model = model;
            _propManager.LoadPropertyDescription();
            // Defaults are applied only when no configuration exists yet. Values the user set
            // earlier are kept, and only the hardware fields below are overwritten.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Model = model;
            _configData.ModelName = configData.Name;

            // When the short name is null or empty, the full model name is used in its place.
            if (!String.IsNullOrEmpty(configData.ShortName))
                _configData.ModelShortName = configData.ShortName;
            else
                _configData.ModelShortName = _configData.ModelName;

            _configData.SerialNumber = configData.SerialNo;
            _configData.ROMVersion = configData.RomVersion;

            // Get moduleConfiguration from some auxiliary environments.
            // Value type is float actually!
            for (int i = 0; i < data.AuxEnv.Length; i++)
            {
                // Every PDALAMP entry is parsed, so if several exist the last one wins. If there
                // is none, moduleConfiguration stays 0 and no W lamp is reported.
                if (data.AuxEnv[i].Command == "PDALAMP")
                {
                    float moduleConfigurationFloatValue;

                    CBMCommand.ParseText(data.AuxEnv[i].Value, out moduleConfigurationFloatValue);
                    // The cast truncates toward zero. For example, "3.0" gives 3 and "1.9" gives
                    // 1.
                    moduleConfiguration = (int)moduleConfigurationFloatValue;
                }
            }

            // Only bit 0 is checked. A value of 3 means installed, and a value of 2 means not
            // installed.
            _configData.WLampInstalled = ((moduleConfiguration & 0x1) == 0x1);
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }
        #endregion Override methods

        #region Override properties & methods
        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }
        #endregion

        #region Private Methods For AutoConfig

        private ConnectionInfo GetConnectionInfo(Calvetix.LCDriver.CommonData.AutoConfigData data)
        {
            // SharedPort is forced to true here as well. Details is not taken from the detected
            // data.
            return new ConnectionInfo
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress,
            };
        }
        #endregion Private Methods For AutoConfig

        #region Private Methods For Report
        /// <summary>
        /// Overridden method to convert the setting string by losing data to the report data.
        /// </summary>
        /// <param name="settingXML">The setting string by losing data.</param>
        /// <returns>Converted report data.</returns>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate instance parses each settings string, so converting a report leaves this
            // instance's configuration untouched.
            var configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }
        #endregion Private Methods For Report

        #region Official API: Configuration Management

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings are converted in the same way, so the audit trail compares like with
            // like.
            var oldReport = ConvertSettitngToReprot(oldSettings);
            var newReport = ConvertSettitngToReprot(newSettings);
            return new AuditTrailApplication(new ConfigAuditCreatorFactory()).GetAuditTrailString(oldReport, newReport);
        }
        #endregion Official API: Configuration Management

        #region Official API: Configuration Management (XML string)

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldReport = ConvertSettitngToReprot(xmlOldSettings);
            var newReport = ConvertSettitngToReprot(xmlNewSettings);
            return new AuditTrailApplication(new ConfigAuditCreatorFactory()).GetAuditTrailXML(oldReport, newReport);
        }

        #endregion Official API: Configuration Management (XML string)

        #region Override XML Serializer
        /// <summary>
        /// Overridden method to return the serializer to serialize/deserialize configuration data.
        /// </summary>
        /// <returns>serializer</returns>
        /// <remarks>
        /// If child class has its own data format for configuration data, it must return the object of System.Xml.Serialization.XmlSerializer, which can serialize/deserialize the data format.
        /// </remarks>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// Overridden method to return the serializer to serialize/deserialize automatic configuration data.
        /// </summary>
        /// <returns>serializer</returns>
        /// <remarks>
        /// If child class has its own data format for automatic configuration data, it must return the object of System.Xml.Serialization.XmlSerializer, which can serialize/deserialize the data format
        /// </remarks>
        protected override System.Xml.Serialization.XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }
        #endregion Override XML Serializer

        #region IUCConfigIFUVSpectrumTrace Members

        public void GetSpectraMonitorTraceInfo(int traceNumber, out IUCTraceInfoBase traceConfig)
        {
            // Spectrum and spectrum monitor traces are rebuilt only by NotifyConfigChange. Before
            // the first configuration is set, these arrays hold nulls.
            traceConfig = _traceInfo.GetSpectrumMonitorTraceInfo(traceNumber);
        }

        public int GetTotalNumberOfSpectraMonitorTraces()
        {
            return _traceInfo.NumSpectrumMonitorTraces;
        }

        public int GetTotalNumberOfUVSpectrumTraces()
        {
            return _traceInfo.NumSpectrumTraces;
        }

        public void GetUVSpectrumTraceInfo(int traceNumber, out IUCUVSpectrumTraceInfo traceConfig)
        {
            traceConfig = _traceInfo.GetSpectrumTraceInfo(traceNumber);
        }

        #endregion
    }
}
