/*
 * Turns the column oven's configuration data into what the base configuration interface needs:
 * identity and connection fields, trace information, resources and audit trail text. Data from the
 * device arrives through OnSetAutoConfigData. The first configuration entry there picks the oven
 * model, and the option bytes give left and right valve device IDs by port. These values are
 * pushed into the property manager, which reloads descriptions when they change, and then merged
 * into a ConfigData that is created with defaults when none exists. OnConfigDataChanged points the
 * resources and trace info at the current ConfigData, and both are used to answer trace and
 * resource queries.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System;
    using System.Xml.Serialization;
    using Calvetix.UniversalControl.DataInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Calvetix.BELRARO.CBM20A.CbmNet;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.Oven.AuditTrail;
    using Calvetix.BELRARO.CBM20A.Oven.Report;
    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.ValDat;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.DataHelper.AuditTrail;


    /// <summary>
    /// Interface for the Column Oven configuration read/write.
    /// </summary>
    public class ConfigIF : RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        /// <summary>
        /// Device IDs reported by the device. The first four choose the oven model in GetModelType
        /// and the last two choose the valve type in GetOvenValveType. Any other ID falls back to
        /// CTO30A for the oven and to None for a valve.
        /// </summary>
        private const int DEVICEID_CTO20A = 181;
        private const int DEVICEID_CTO20AC = 182;
        private const int DEVICEID_CTO30A = 184;
        private const int DEVICEID_CTO30AS = 185;
        private const int DEVICEID_FCV12AH = 210;
        private const int DEVICEID_FCV14AH = 212;

        /// <summary>
        /// Returned to the base through ConfigResources. Its PropertyManager is set in the
        /// constructor, and its DataSource follows _configData in OnConfigDataChanged.
        /// </summary>
        private ConfigResources _configResources;
        private ConfigTraceInfo _traceInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        public ConfigIF()
        {
            _componentName = Calvetix.BELRARO.CBM20A.CommonData.Resources.ComponentName.OVEN;
            _configResources = new ConfigResources();
            // Gives the inherited _propManager reference to the resources object. Later
            // description reloads in OnSetConfigData and OnSetAutoConfigData act on this same
            // reference.
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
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
            return _configData.GetTabLabel();
        }

        protected override void GetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // SharedPort is set to true in every case. The address fields are copied only when
            // both _configData and its ConnectionInfo exist; otherwise they keep what the caller
            // passed in.
            connectionInfo.SharedPort = true;

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        /// <summary>
        /// The model and both valve states must be in the manager before the reload, because they
        /// decide which description resources and rotation properties it loads. The reload always
        /// runs here, while OnSetAutoConfigData reloads only on a change.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            // use same model, for changing descriptions
            _propManager.Model = data.Model;
            // Valve state is taken from the incoming data, like the model, before descriptions
            // reload.
            _propManager.ValveL_Installed = data.ValveL_Installed;
            _propManager.ValveL_Model = data.ValveL_Model;
            _propManager.ValveR_Installed = data.ValveR_Installed;
            _propManager.ValveR_Model = data.ValveR_Model;

            _propManager.LoadPropertyDescription();
        }

        protected override void OnConfigDataChanged()
        {
            // Both consumers get the current object, so resource lookups and trace queries read
            // the same data.
            _configResources.DataSource = _configData;

            // trace update
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the first configuration entry is used, so Configurations must hold at least
            // one.
            CbmConfigData cfg = data.Configurations[0];
            EnumOvenType modelType = GetModelType(cfg.ID);
            LENV envPar = LENV.FromByteArray(data.EnvPar);
            // Option bytes are parsed from offset 0. The valve device IDs for every oven port are
            // read from the result.
            LcnfOp cnfOp = LcnfOp.FromByteArray(data.Option, 0);
            // Index 0 selects the left valve and index 1 the right valve. For example, port 1 with
            // index 1 reads OvenB_valveR; a value of 212 gives FCV14AH and installed = true, while
            // 0 or any unknown ID gives None and not installed.
            int lValveDeviceID = GetOvenValveDeviceID(cnfOp, cfg.Port, 0);
            EnumOvenValveType lValveModel = GetOvenValveType(lValveDeviceID);
            bool lValveInstalled = lValveModel != EnumOvenValveType.None;
            int rValveDeviceID = GetOvenValveDeviceID(cnfOp, cfg.Port, 1);
            EnumOvenValveType rValveModel = GetOvenValveType(rValveDeviceID);
            bool rValveInstalled = rValveModel != EnumOvenValveType.None;

            // The descriptions are reloaded only if none have been loaded yet or if the model or
            // either valve's installed flag or type differs. The manager must match the device
            // before SetDefaultPropertyValue below, because the defaults include the rotation
            // descriptions chosen from valve state.
            if (!_propManager.DescriptionLoaded ||
                modelType != _propManager.Model ||
                lValveInstalled != _propManager.ValveL_Installed ||
                rValveInstalled != _propManager.ValveR_Installed ||
                lValveModel != _propManager.ValveL_Model ||
                rValveModel != _propManager.ValveR_Model)
            {
                _propManager.Model = modelType;
                _propManager.ValveL_Installed = lValveInstalled;
                _propManager.ValveL_Model = lValveModel;
                _propManager.ValveR_Installed = rValveInstalled;
                _propManager.ValveR_Model = rValveModel;
                _propManager.LoadPropertyDescription();
            }
            // A new ConfigData with defaults is built only when none exists. An existing one keeps
            // its user settings, and only the device fields below are overwritten.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // The connection info is replaced on every auto-config.
            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Model = modelType;
            // Name, serial number and ROM version are overwritten only when the device reports a
            // non-empty value. Otherwise the earlier or default value stays.
            if (!string.IsNullOrEmpty(cfg.Name))
            {
                _configData.ModelName = cfg.Name;
            }
            if (!string.IsNullOrEmpty(cfg.SerialNo))
            {
                _configData.SerialNumber = cfg.SerialNo;
            }
            if (!string.IsNullOrEmpty(cfg.RomVersion))
            {
                _configData.ROMVersion = cfg.RomVersion;
            }
            // The port (0–3 selects oven A–D) is stored so the module position is kept with the
            // settings.
            _configData.ModulePortNumber = cfg.Port;
            _configData.ValveL_Model = lValveModel;
            _configData.ValveL_Installed = lValveInstalled;
            _configData.ValveR_Model = rValveModel;
            _configData.ValveR_Installed = rValveInstalled;
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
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

        /// <summary>
        /// Builds a fresh connection object from the auto-config data. SharedPort is forced to
        /// true, and Details is not copied.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress,
            };
        }

        /// <summary>
        /// Maps a device ID to an oven model, with CTO30A for anything unlisted. For example, 182
        /// gives CTO20AC, and 183 or 0 gives CTO30A.
        /// </summary>
        private EnumOvenType GetModelType(int id)
        {
            EnumOvenType type = EnumOvenType.CTO30A;
            switch (id)
            {
                case DEVICEID_CTO20A:
                    type = EnumOvenType.CTO20A;
                    break;
                case DEVICEID_CTO20AC:
                    type = EnumOvenType.CTO20AC;
                    break;
                case DEVICEID_CTO30AS:
                    type = EnumOvenType.CTO30AS;
                    break;
                case DEVICEID_CTO30A:
                    type = EnumOvenType.CTO30A;
                    break;
                default:
                    type = EnumOvenType.CTO30A;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Only IDs 210 and 212 produce a valve type; every other ID, including 0, gives None,
        /// which callers treat as "not installed".
        /// </summary>
        private EnumOvenValveType GetOvenValveType(int id)
        {
            EnumOvenValveType type = EnumOvenValveType.None;
            switch (id)
            {
                case DEVICEID_FCV12AH:
                    type = EnumOvenValveType.FCV12AH;
                    break;
                case DEVICEID_FCV14AH:
                    type = EnumOvenValveType.FCV14AH;
                    break;
                default:
                    type = EnumOvenValveType.None;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Returns 0 when the port is outside 0–3 or the index is neither 0 nor 1. GetOvenValveType
        /// maps 0 to None.
        /// </summary>
        private int GetOvenValveDeviceID(LcnfOp cnfOp, int port, int index)
        {
            int result = 0;
            if (index == 0)
            {
                switch (port)
                {
                    case 0:
                        result = cnfOp.OvenA_valveL;
                        break;
                    case 1:
                        result = cnfOp.OvenB_valveL;
                        break;
                    case 2:
                        result = cnfOp.OvenC_valveL;
                        break;
                    case 3:
                        result = cnfOp.OvenD_valveL;
                        break;
                    default:
                        break;
                }
            }
            else if (index == 1)
            {
                switch (port)
                {
                    case 0:
                        result = cnfOp.OvenA_valveR;
                        break;
                    case 1:
                        result = cnfOp.OvenB_valveR;
                        break;
                    case 2:
                        result = cnfOp.OvenC_valveR;
                        break;
                    case 3:
                        result = cnfOp.OvenD_valveR;
                        break;
                    default:
                        break;
                }
            }
            return result;
        }


        /// <summary>
        /// A separate ConfigIF instance loads the settings XML and produces the report, so this
        /// instance's own config data and property manager are not used for it.
        /// </summary>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            ConfigIF avConfIF = new ConfigIF();

            avConfIF.SetConfigSettings(settingXML);

            return avConfIF.GetReportData();
        }

        /// <summary>
        /// Both settings strings go through the same conversion. AuditTrailApplication, built with
        /// the oven's audit creator factory, then compares the two reports and returns the
        /// difference as text.
        /// </summary>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprot(oldSettings);

            ReportData newReportData = ConvertSettitngToReprot(newSettings);

            AuditTrailApplication auditTrailApp
                = new AuditTrailApplication(new ConfigAuditCreatorFactory());

            return auditTrailApp.GetAuditTrailString(oldReportData, newReportData);
        }

        /// <summary>
        /// Same comparison as GetConfigAuditTrail, but the result comes back as XML instead of
        /// plain text.
        /// </summary>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReportData = ConvertSettitngToReprot(xmlOldSettings);

            ReportData newReportData = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication auditTrailApp
                = new AuditTrailApplication(new ConfigAuditCreatorFactory());

            return auditTrailApp.GetAuditTrailXML(oldReportData, newReportData);
        }

        /// <summary>
        /// This is the same serializer that ConfigReportManager uses, so the settings XML is read
        /// the same way in both places.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
