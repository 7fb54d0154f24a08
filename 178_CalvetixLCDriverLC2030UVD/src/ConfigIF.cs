/*
 * Adapts the UV detector configuration to the UCConfigIFBase framework, supplying identity
 * strings, connection data, trace descriptions, resources and serializers through its overrides.
 * Saved ConfigData reloads property descriptions for its stored type and model. AutoConfigData
 * read from the device creates or updates _configData from the port A CBM record.
 * OnConfigDataChanged points the resource object and trace info at the current _configData. Audit
 * trails load the old and new XML into throwaway ConfigIF instances, turn each into report data
 * and compare the two reports.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.LC2030.UVD.AuditTrail;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// UVConfigurationクラス。IConfigurationのインスタンス。
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>, ICombinedModuleConfig
    {
        private ConfigResources _configResources;

        private ConfigTraceInfo _traceInfo;

        public ConfigIF()
            : base()
        {
            _componentName = ComponentName.UV;

            _configResources = new ConfigResources();
            // The resources share this instance's property manager, so whatever model is later
            // loaded into _propManager also governs them.
            _configResources.PropertyManager = _propManager;

            _traceInfo = new ConfigTraceInfo();
        }

        public string GetDefaultConfigSettings(EnumIntegratedLCModel model)
        {
            // Works only on a fresh ConfigData and a fresh property manager, so producing defaults
            // for a model leaves this instance's state unchanged.
            ConfigData configData = new ConfigData() { Model = model };

            ConfigPropertyManager propManager = new ConfigPropertyManager() { Model = model };
            propManager.LoadPropertyDescription();

            propManager.SetDefaultPropertyValue(configData);
            // Assigned after the defaults are applied, so the model string from ToModelString is
            // what ends up serialized.
            configData.ModelName = Calvetix.LCDriver.CommonData.DeviceType.ToModelString(model);

            return Calvetix.LCDriver.DataHelper.XmlUtil.GetSerializedString(ConfigData.Serializer, configData);
        }

        #region ICombinedModuleConfig メンバ
        public void SetModelName(string modelName)
        {
            // These setters write straight into _configData, assume it already exists and do not
            // call OnConfigDataChanged.
            _configData.ModelName = modelName;
        }

        public void SetRomVersion(string romVersion)
        {
            _configData.ROMVersion = romVersion;
        }

        public void SetSerialNumber(string serialNumber)
        {
            _configData.SerialNumber = serialNumber;
        }

        #endregion
		#region Implementation of UCConfigIFBase abstract methods.

        protected override string GetModelName()
        {
            return _configData.ModelName;
        }

        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }

        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }

        protected override string GetTabLabel()
        {
            return Calvetix.LCDriver.LC2030.UVD.Properties.Resources.TabLabel;
        }

        protected override ConnectionInfo GetConnectionInfo()
        {   
            // Always returns a new object with SharedPort set. Without config or connection data,
            // every other field keeps ConnectionInfo's own defaults.
            ConnectionInfo con = new ConnectionInfo();

            con.SharedPort = true;

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                con.Address = _configData.ConnectionInfo.Address;
                con.Details = _configData.ConnectionInfo.Details;
                con.SubAddress = _configData.ConnectionInfo.SubAddress;
                con.Type = _configData.ConnectionInfo.Type;
            }

            return con;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Property descriptions depend on both component type and model, so both are set
            // before LoadPropertyDescription.
            _propManager.ComponentType = data.Type;
            _propManager.Model = data.Model;
            _propManager.LoadPropertyDescription();
		}

        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;

            // Trace info is given the new data before NotifyConfigChange, so it sees the current
            // configuration when notified.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the record for port A is read, indexed by the enum value cast to int.
            CbmConfigData cbmConfig = data.Configurations[(int)EnumModulePort.A];
            var model = LCID.GetIntegratedLCType(data.ID);
			// Any nonzero DetA_sv value in the decoded option bytes counts as a recycle valve
			// being installed.
			bool recycle = LcnfOp.FromByteArray(data.Option).DetA_sv != 0;

			// プロパティ値のDefault値をロードし直す
			_propManager.Model = model;
			_propManager.LoadPropertyDescription();
            
            // Defaults are applied only when no configuration exists yet. An existing one keeps
            // its other settings, and only the device-derived fields below are overwritten.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

			// 主な接続情報(接続が無い場合は用いられない)
			_configData.ConnectionInfo = GetConnectionInfo(data);

			_configData.Model = model;
            _configData.ModelName = cbmConfig.Name;
			// If the device reports a null or empty short name, ModelShortName falls back to the
			// full name taken from cbmConfig.Name.
			if (!string.IsNullOrEmpty(cbmConfig.ShortName)) {
				_configData.ModelShortName = cbmConfig.ShortName;
			} else {
				_configData.ModelShortName = _configData.ModelName;
			}
			_configData.SerialNumber = cbmConfig.SerialNo;
            _configData.ROMVersion = cbmConfig.RomVersion;
            _configData.ModulePort = EnumModulePort.A;
			_configData.RecycleValveInstalled = recycle;
			_configData.HasDeviceConfig = true;
        }

        #region IUCConfigIFBase molular data members.

        /// <summary>
        /// All trace counts and trace lookups are answered by _traceInfo, which was given the
        /// current configuration in OnConfigDataChanged.
        /// </summary>
        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }

        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        protected override int NumExpectedTraces
        {
            get { return _traceInfo.NumExpectedTraces; }
        }

        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        #endregion

        //CBMネット接続情報
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Unlike the parameterless overload, this one does not copy Details from the
            // auto-config data.
            ConnectionInfo con = new ConnectionInfo();

            con.Address = data.ConnectionInfo.Address;
            con.Type = data.ConnectionInfo.Type;
            con.SharedPort = true;
            con.SubAddress = data.ConnectionInfo.SubAddress;

            return con;
        }

		#endregion

        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate ConfigIF is used so that parsing old or new settings never replaces this
            // instance's _configData.
            ConfigIF settingData = new ConfigIF();
            settingData.SetConfigSettings(settingXML);
            return settingData.GetReportData();
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReport = ConvertSettitngToReprot(oldSettings);
            ReportData newReport = ConvertSettitngToReprot(newSettings);

            // Both audit methods build the same pair of reports. They differ only in asking for a
            // text or an XML result.
            AuditTrailApplication app = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return app.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication app = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return app.GetAuditTrailXML(oldReport, newReport);
        }

        /// <summary>
        /// Hands the base class the static serializers owned by ConfigData and AutoConfigData, not
        /// new instances.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }

    }
}
