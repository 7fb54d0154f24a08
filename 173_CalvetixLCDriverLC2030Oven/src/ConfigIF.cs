/*
 * Adapts the oven module's configuration to the host framework's configuration interface.
 * ConfigData can arrive as settings from the base class, or can be built from the device's
 * auto-configuration data, where the valve type is read from option bytes. Whenever the data
 * changes, it is pushed into a shared ConfigResources wrapper and a ConfigTraceInfo, which
 * rebuilds the trace lists. The constructor links ConfigResources to the same _propManager the
 * base class uses, so both read one property description set. Audit trails are made by loading
 * each settings XML into a separate ConfigIF, turning both into reports and comparing them.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.LC2030.Oven
{
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>, ICombinedModuleConfig
    {
        /// <summary>
        /// Uses the same property manager as this instance (set in the constructor), and takes a
        /// new data source on every config change.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Rebuilt from the current configuration in OnConfigDataChanged, and the source for every
        /// trace count and lookup below.
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        public ConfigIF()
        {
            _componentName = CommonData.Resources.ComponentName.OVEN;
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        #region ICombinedModuleConfig メンバ

        /// <summary>
        /// Works on a new ConfigData and a local property manager, so this instance's _configData
        /// and _propManager stay unchanged. The result is XML text.
        /// </summary>
        public string GetDefaultConfigSettings(EnumIntegratedLCModel model)
        {
            ConfigData data = new ConfigData();
            data.Model = model;

            ConfigPropertyManager propManager = new ConfigPropertyManager();
            propManager.Model = model;
            propManager.LoadPropertyDescription();
            propManager.SetDefaultPropertyValue(data);

            // Runs after the defaults are applied, so for MT models it overrides whatever defaults
            // were set for the valve fields.
            if (DeviceType.IsMTModel(model))
            {
                data.Valve_Installed = true;
                data.Valve_Type = ConfigData.EnumOvenValvePositionType.TwoPositionValve;
            }

            data.ModelName = DeviceType.ToModelString(model);

            return XmlUtil.GetSerializedString(ConfigData.Serializer, data);
        }

        public void SetModelName(string modelName)
        {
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
            return Properties.Resources.TabLabel;
        }

        /// <summary>
        /// SharedPort is set to true every time. The other fields are copied only when config data
        /// and its ConnectionInfo exist; otherwise they keep their default values.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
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

        protected override void OnSetConfigData(ConfigData data)
        {
            // Model and valve flag are set on the property manager before its descriptions are
            // reloaded for the new data.
            _propManager.Model = data.Model;
            _propManager.Valve_Installed = data.Valve_Installed;
            _propManager.LoadPropertyDescription();
        }

        protected override void OnConfigDataChanged()
        {
            // The data source and the trace configuration are set before NotifyConfigChange, so
            // the trace rebuild works from the new data.
            _configResources.DataSource = _configData;
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Reads entries 0 and 3, so Configurations must hold at least four entries or an index
            // exception is thrown.
            CbmConfigData config = data.Configurations[0]; //OvenAのコンフィグ読み込み
            CbmConfigData chStart = data.Configurations[3]; //ChStartのコンフィグ読み込む

            EnumIntegratedLCModel model = Calvetix.LCDriver.CbmNet.LCID.GetIntegratedLCType(data.ID);
            Calvetix.LCDriver.CbmNet.LcnfOp option = Calvetix.LCDriver.CbmNet.LcnfOp.FromByteArray(data.Option, 0);

            ConfigData.EnumOvenValvePositionType valveType = GetValveType(option.OvenA_valveL);
            // A valve counts as installed only when the option value maps to a known type. For
            // example, 212 gives SixPositionValve and installed = true, while any unlisted value
            // gives None and false.
            bool valve_Installed = valveType != ConfigData.EnumOvenValvePositionType.None; 

            _propManager.Model = model;
            _propManager.Valve_Installed = valve_Installed;
            _propManager.LoadPropertyDescription();

            // An existing configuration keeps its other user settings, and only the fields below
            // are overwritten. A new one starts from the property manager's defaults.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }
            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Model = model;
            _configData.ModelName = config.Name;
            // When ShortName is null or empty, the short name falls back to the full model name.
            if (!string.IsNullOrEmpty(config.ShortName))
                _configData.ModelShortName = config.ShortName;
            else
                _configData.ModelShortName = _configData.ModelName;

            _configData.SerialNumber = config.SerialNo;
            _configData.ROMVersion = config.RomVersion;

            _configData.ModulePort = EnumModulePort.A;

            _configData.Valve_Installed = valve_Installed;
            _configData.Valve_Type = valveType;

            _configData.HasDeviceConfig = true;
        }

        /// <summary>
        /// Maps only 210 and 212 to valve types. Every other ID, including 0, gives None.
        /// </summary>
        private ConfigData.EnumOvenValvePositionType GetValveType(int deviceID)
        {
            switch (deviceID)
            {
                case 210:
                    return ConfigData.EnumOvenValvePositionType.TwoPositionValve;
                case 212:
                    return ConfigData.EnumOvenValvePositionType.SixPositionValve;

                default:
                    return ConfigData.EnumOvenValvePositionType.None;
            }
        }

        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }
        protected override int NumExpectedTraces
        {
            get { return _traceInfo.NumExpectedTraces; }
        }
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            ConnectionInfo info = new ConnectionInfo();
            info.Address = data.ConnectionInfo.Address;
            info.Type = data.ConnectionInfo.Type;
            info.SharedPort = true;
            info.SubAddress = data.ConnectionInfo.SubAddress;

            return info;
        }
        
        #endregion

        #region 監監査証機能関係

        //監査証作成
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            ConfigIF configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }

        /// <summary>
        /// Both settings are turned into reports and compared by the oven's audit text factory.
        /// This gives the same comparison as GetConfigAuditTrailXML, but returns plain text instead
        /// of XML.
        /// </summary>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldSettingReport = ConvertSettitngToReprot(oldSettings);
            ReportData newSettingReport = ConvertSettitngToReprot(newSettings);

            IAuditTextCreatorFactory auditCreateFactory = new Calvetix.LCDriver.LC2030.Oven.AuditTrail.ConfigAuditCreatorFactory();
            AuditTrailApplication auditApplication = new AuditTrailApplication(auditCreateFactory);
            return auditApplication.GetAuditTrailString(oldSettingReport, newSettingReport);
        }


        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldSettingReport = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newSettingReport = ConvertSettitngToReprot(xmlNewSettings);

            IAuditTextCreatorFactory auditCreateFactory = new Calvetix.LCDriver.LC2030.Oven.AuditTrail.ConfigAuditCreatorFactory();
            AuditTrailApplication auditApplication = new AuditTrailApplication(auditCreateFactory);
            return auditApplication.GetAuditTrailXML(oldSettingReport, newSettingReport);
        }

        #endregion


        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override System.Xml.Serialization.XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }
    }
}
