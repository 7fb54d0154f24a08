using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.RID.Report;
using Calvetix.LCDriver.CBM20A.RID.AuditTrail;
using Calvetix.LCDriver.CBM20A.RID.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// ConfigIF
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager > 
    {
        /// <summary>
        /// ConfigResources
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// ConfigTraceInfo
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        /// <summary>
        /// ConfigIF
        /// </summary>
        public ConfigIF()
        {
            //Set Component Name
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.RID;

            //Create _configResources
            _configResources = new ConfigResources();
            // The property manager must be attached before any DataSource is assigned, because the
            // resources describe properties through it.
            _configResources.PropertyManager = _propManager;

            //Create _traceInfo
            _traceInfo = new ConfigTraceInfo();
        }

        #region Get Config Data for the Modules List
        /// <summary>
        /// this is for the Modules List
        /// </summary>
        protected override string GetModelName() { return _configData.ModelName; }

        /// <summary>
        /// this for the Module List <br/>
        /// The RomVersion may not be available for some instance until the modules list is changed by the user.
        /// </summary>
        protected override string GetRomVersion() { return _configData.ROMVersion; }

        /// <summary>
        /// this for the Module List
        /// </summary>
        protected override string GetSerialNumber() { return _configData.SerialNumber; }

        /// <summary>
        /// this for the tab page
        /// </summary>
        protected override string GetTabLabel() { return _configData.GetTabLabel(); }

        /// <summary>
        /// this for the tab page
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();
            // Always shared, so the connection can be changed dynamically; the remaining fields
            // are copied only when config data with connection info exists.
            info.SharedPort = true;     //ポートを共有する = 動的に接続を変更できる

            if(_configData != null && _configData.ConnectionInfo != null)
            {
                info.Address = _configData.ConnectionInfo.Address;
                info.Details = _configData.ConnectionInfo.Details;
                info.SubAddress = _configData.ConnectionInfo.SubAddress;
                info.Type = _configData.ConnectionInfo.Type;
            }
            return info;
        }
        #endregion

        #region Set/Get Config


        /// <summary>
        /// this is for the tab page
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            //Read the Property Description if the Model has changed. 
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                // Descriptions depend on the model, so they are reloaded only on first use or when
                // the model changes.
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription(); 
            }
        }

        protected override void OnConfigDataChanged()
        {
            // Resources and trace info are both repointed at the current data, and traces are
            // rebuilt afterwards so names follow the new model and port.
            _configResources.DataSource = _configData;
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// OnSetAutoConfigData
        /// </summary>
        /// <param name="data"></param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // I assume that there is only one Component.
            CbmConfigData config = data.Configurations[0];
         
            //モデルの判定
            EnumRidType model = GetModelType(config);

            //Read the Property Description if the Model has changed. 
            if (!_propManager.DescriptionLoaded || model != _propManager.Model)
            {
                // The model must be set and descriptions loaded before defaults are applied below,
                // since default values come from the loaded descriptions.
                _propManager.Model = model;
                _propManager.LoadPropertyDescription(); 
            }

            //ここで、全てのプロパティに規定値をセットする。
            if (_configData == null)
            {
                // Defaults are applied only when no config exists yet; an existing config keeps
                // its user settings and only device-reported fields are overwritten.
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            //外部検出器モードかどうか
            _configData.ExternalDetectorMode    = (data.ConnectionInfo.ControllerType == CbmControllerType.LC2030) ? true : false;
            // Only an LC2030 controller switches on external detector mode; any other controller
            // type turns it off.
            _configData.ConnectionInfo          = GetConnectionInfo(data);
            _configData.Model                   = model;

            //Name
            if (!string.IsNullOrEmpty(config.Name))
            {
                // An empty reported name keeps the previous name, but the 410 model always
                // overrides it with the PAC mode name.
                _configData.ModelName = config.Name;
            }
            if (_configData.Model == EnumRidType.RID20A_410)
            {
                _configData.ModelName = Properties.Resources.ModelName_PACMode;
            }

            //ShortName
            if (!string.IsNullOrEmpty(config.ShortName))
            {
                _configData.ModelShortName = config.ShortName;
            }
            else
            {
                // With no short name, the full reported name is used, which may be null or empty.
                _configData.ModelShortName = config.Name;
            }

            //Serial No
            if (!String.IsNullOrEmpty(config.SerialNo))
            {
                // Empty serial number or ROM version from the device leaves the stored values
                // unchanged.
                _configData.SerialNumber  = config.SerialNo;
            }

            //ROM version
            if (!String.IsNullOrEmpty(config.RomVersion))
            {
                _configData.ROMVersion = config.RomVersion;
            }

            // Port info.
            _configData.ModulePortNumber = config.Port;

            //HasConfigData
            _configData.HasDeviceConfig = true;

            // Device config is marked valid even when some fields above were left at their old
            // values.
            _configData.DemoMode = data.DemoMode;
        }

        #endregion Set/Get Config

        #region Trace Information


        /// <summary>
        /// should be return the number of chromatogram traces available, e.g.: return 1;
        /// </summary>
        protected override int NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// should be return the number of analog auxiliary traces available, e.g.: return 1;
        /// </summary>
        protected override int NumAuxTraces
        {
            get
            {
                return _traceInfo.NumAuxTraces;
            }
        }

        /// <summary>
        /// Should be return trace information for the chromatogram, identified with the trace number from range 0 .. NumChromTraces - 1
        /// </summary>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// Should be return trace information for the analog auxiliary traces, identified with the trace number from range 0 .. NumAuxTraces - 1
        /// </summary>
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        /// <summary>
        /// should be return the number of chromatogram monitor traces available, e.g.: return 1;
        /// </summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// Should be return trace information for the chromatogram monitor traces, identified with the trace number from range 0 .. NumMonitorTraces - 1
        /// </summary>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// Should be return trace information for the expected traces, identified with the trace number from range 0 .. NumExpectedTraces - 1
        /// </summary>
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>
        /// should be return the number of expected traces available, e.g.: return 1;
        /// </summary>
        protected override int NumExpectedTraces
        {
            get
            {
                return _traceInfo.NumExpectedTraces;
            }
        }




        #endregion Trace Information

        #region Resources and Validation stuff

        /// <summary>
        /// returns the instance of the class which implements the IUCResources interface
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }

        #endregion Resources and Validation stuff

        #region Helper　Metjods

        /// <summary>
        /// Details is not copied from the auto configuration, unlike the other GetConnectionInfo
        /// overload.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                //共有型モードで動作する
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        /// <summary>
        /// モデルタイプを判定する。<br/>
        /// RID20A形、RID20A(410)形の区別は、モジュールの410モード属性で判定する。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private EnumRidType GetModelType(CbmConfigData data)
        {
            // Only the plain RID20A type is split further: its 410 mode attribute, defaulting to
            // false when absent, selects RID20A_410.
            EnumRidType model =  LCID.GetRidType((int)data.ID);

            if((model == EnumRidType.RID20A) && (data.CheckAttr(CbmAttr.ATTR_RID_410MODE, false)))
            {
                return EnumRidType.RID20A_410;
            }
            else
            {
                return model;
            }
        }

        #endregion Helper　Metjods

        #region Audittrail

        private ReportData ConvertSettitngToReprot (string settingXML)
        {
            // A separate ConfigIF instance is used so deserializing old or new settings never
            // disturbs this instance's current config.
            ConfigIF configIF = new ConfigIF();
            configIF.SetConfigSettings(settingXML);
            return configIF.GetReportData();
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings are turned into reports the same way so the audit creator compares
            // like with like.
            ReportData oldReport = ConvertSettitngToReprot(oldSettings);
            ReportData newReport = ConvertSettitngToReprot(newSettings);
            AuditTrailApplication auditApp = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditApp.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprot(xmlNewSettings);
            AuditTrailApplication auditApp = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditApp.GetAuditTrailXML(oldReport, newReport);
        }
        #endregion

        #region Serialization

        /// <summary>
        /// get ConfigData XMLSerializer
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        /// <summary>
        /// get Auto Config IF XMLSerializer
        /// </summary>
        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }

        #endregion Serialization

    }
}
