/*
 * Adapts the detector's ConfigData to the shared configuration framework, which holds the working
 * _configData and calls the overrides here when settings are loaded from XML or from an automatic
 * device query. Either path first makes the property manager load descriptions for the current
 * model. The base's change notification then pushes the data into the dialog resources and into
 * the trace information object that answers every trace query. Audit trail generation parses old
 * and new settings in throwaway instances, turns each into report data and lets the audit trail
 * helper compare the two.
 */
using Calvetix.LCDriver.CBM20A.FLD.ValDat;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.FLD.AuditTrail;
using Calvetix.LCDriver.CBM20A.FLD.Resources;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using System;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.FLD
{
    /// <summary>Config情報のUI,ファイルアクセス窓口
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {

        ConfigResources _configResources ;
        ConfigTraceInfo _traceInfo;
        
        /// <summary>Constructor</summary>
        public ConfigIF()
        {
            // The property manager is handed to the resources once here; the data source is
            // attached later, in OnConfigDataChanged.
            _componentName = global::Calvetix.LCDriver.CommonData.Resources.ComponentName.RF;
            _configResources = new ConfigResources();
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

        protected override ConnectionInfo GetConnectionInfo()
        {
            // A new object is returned every time, so callers cannot change the stored connection
            // info through it; SharedPort is true even when there is no configuration to copy
            // from.
            ConnectionInfo connectionInfo = new ConnectionInfo();
            connectionInfo.SharedPort = true;
            if ((_configData != null) && (_configData.ConnectionInfo != null))
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
            return connectionInfo;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            //機種が同一であればリロードしない。結果的にSetDefaultPropertyValue(data);をコールさせないようにもしている。
            if ((_propManager.DescriptionLoaded == false) || 
                (data.Model != _propManager.Model) )
            {
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        protected override void OnConfigDataChanged()
        {
            //リソースに作業用の設定データをセットしておく。
            _configResources.DataSource = _configData;
            // Config is assigned before NotifyConfigChange so the trace information is notified
            // only once it already holds the new settings.
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// Only the first entry of data.Configurations is read; its numeric ID is mapped to the
        /// detector model, which drives both the description reload and the stored Model.
        /// </summary>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            //自動構成データ取り扱い
            CbmConfigData cbmConfigData = data.Configurations[0];
            
            //機種が同一であればリロードしない。結果的にSetDefaultPropertyValue(data);をコールさせないようにもしている。
            EnumFldType enumModel = LCID.GetFldType((int)cbmConfigData.ID);
            if ((_propManager.DescriptionLoaded == false) ||
                (enumModel != _propManager.Model) )
            {
                _propManager.Model = enumModel;
                _propManager.LoadPropertyDescription();
            }

            // An existing configuration is kept and only overwritten field by field below, so
            // settings the device does not report survive a new automatic query; a first query
            // starts from a new object filled with the property manager's defaults.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            //Set the values which are determined with AutoConfigData
            _configData.ExternalDetectorMode = (data.ConnectionInfo.ControllerType == CbmControllerType.LC2030);
            // Connection info is rebuilt from the automatic data, copying address, type and
            // sub-address with SharedPort set.
            _configData.ConnectionInfo = GetConnectionInfo(data);
            _configData.Model = enumModel;
            // Name, serial number and ROM version are replaced only by non-empty values, so an
            // empty answer from the device keeps what the settings already had.
            if (!string.IsNullOrEmpty(cbmConfigData.Name))
            {
                _configData.ModelName = cbmConfigData.Name;
            }
            if (!string.IsNullOrEmpty(cbmConfigData.ShortName))
            {
                _configData.ModelShortName = cbmConfigData.ShortName;
            }
            else
            {
                // With no short name reported, the model name is used, which may itself be an
                // earlier value if the device also reported no name.
                _configData.ModelShortName = _configData.ModelName;
            }
            if (!string.IsNullOrEmpty(cbmConfigData.SerialNo))
            {
                _configData.SerialNumber = cbmConfigData.SerialNo;
            }
            if (!string.IsNullOrEmpty(cbmConfigData.RomVersion))
            {
                _configData.ROMVersion  = cbmConfigData.RomVersion;
            }
            // Goes through ModulePortNumber, so a port number other than 0 or 1 leaves the
            // previous port unchanged.
            _configData.ModulePortNumber = cbmConfigData.Port;

            _configData.Attribute_HgLampInstalled = cbmConfigData.CheckAttr(CbmAttr.ATTR_RF_HGLAMP, true);
            _configData.Attribute_CellTemperatureControlInstalled = cbmConfigData.CheckAttr(CbmAttr.ATTR_RF_CELTINS, true);
            _configData.Attribute_Rf4chModeSupported = cbmConfigData.CheckAttr(CbmAttr.ATTR_RF_RF4CH, true);
            
            // Marks that the device configuration was read; the copy constructor carries this flag
            // into clones.
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }

        #region GetTraceInfoメソッド類実装

        /// <summary>クロマトグラムトレース数</summary>
        protected override int NumChromTraces
        {
            // Every trace query below is forwarded to _traceInfo, which OnConfigDataChanged keeps
            // pointed at the current settings.
            get { return _traceInfo.NumChromTraces; }
        }

        /// <summary>付帯情報トレース数</summary>
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>クロマトグラムトレース情報取得</summary>
        /// <param name="traceNumber">トレース番号 基底クラスでアサーション保証 0-NumChromTraces-1</param>
        /// <returns>トレース情報</returns>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }
        
        /// <summary>付帯情報トレースを取得</summary>
        /// <param name="traceNumber">トレース番号 基底クラスでアサーション保証 0-NumAuxTraces-1</param>
        /// <returns>トレース情報</returns>
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        /// <summary>モニタトレース数</summary>
        protected override int NumMonitorTraces { get { return _traceInfo.NumMonitorTraces; } }

        /// <summary>監視トレース情報取得</summary>
            /// <param name="traceNumber">トレース番号 基底クラスで保証 0-NumMonitorTraces-1</param>
            /// <returns>トレース情報</returns>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber) 
        { 
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>期待波形パラメータインタフェース情報取得</summary>
        /// <param name="traceNumber">波形番号 基底クラスで保証 1～NumExpectedTraces</param>
        /// <returns>波形情報</returns>
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>期待波形パラメータ数</summary>
        protected override int NumExpectedTraces { get { return _traceInfo.NumExpectedTraces; } }

        /// <summary>UAP統一設定ダイアログ情報リソース取得メソッド</summary>
        protected override IUCResources ConfigResources { get { return _configResources; } }

        #endregion

        /// <summary>接続情報を取得する</summary>
        /// <returns>接続情報</returns>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Unlike the parameterless GetConnectionInfo, Details is not copied here.
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        private ReportData ConvertSettitngToReprot(String settingXML)
        {
            // A separate instance parses the settings so this instance's working data and property
            // manager are not altered.
            ConfigIF config = new ConfigIF();
            config.SetConfigSettings(settingXML);
            return config.GetReportData();
        }

        public override string GetConfigAuditTrail(String oldSettings, String newSettings)
        {
            // Both settings strings are turned into report data, and the audit helper builds the
            // text from the difference between the two reports; GetConfigAuditTrailXML does the
            // same with XML output.
            ReportData report1 = ConvertSettitngToReprot(oldSettings);
            ReportData report2 = ConvertSettitngToReprot(newSettings);

            var factory = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return factory.GetAuditTrailString(report1, report2);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData report1 = ConvertSettitngToReprot(xmlOldSettings);
            ReportData report2 = ConvertSettitngToReprot(xmlNewSettings);

            var factory = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return factory.GetAuditTrailXML(report1, report2);
        }

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Settings use the shared ConfigData serializer, while automatic configuration data
            // has its own serializer.
            return ConfigData.Serializer;    
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }
    }
}
