/*
 * Configuration interface for the analog module, built on UCConfigIFBase with ConfigData,
 * auto-configuration data, a property manager and a report manager. Auto-configuration maps the
 * first reported module's device ID to an analog model, reloads property descriptions when the
 * model changes, and fills in the connection, model and demo settings. Each config change is
 * pushed to the resources object and the trace info, which rebuilds its trace list. Audit trails
 * are produced by turning old and new settings XML into reports through separate ConfigIF
 * instances and comparing the two reports.
 */
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        /// <summary>
        /// Device IDs reported by auto-configuration. GetModelType maps them to AD1 and AD2.
        /// </summary>
        private const int DEVICEID_AD1 = 243;
        private const int DEVICEID_AD2 = 244;

        private ConfigResources _configResources;
        private ConfigTraceInfo _traceInfo;

        public ConfigIF()
        {
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.AD;
            // The resources object gets the same inherited property manager instance, so
            // description loads done here are visible through ConfigResources.
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        #region implements
        /// <summary>
        /// モデル名の取得
        /// </summary>
        /// <returns>モデル名</returns>
        protected override string GetModelName()
        {
            return _configData.ModelName;
        }

        /// <summary>
        /// ROMバージョンの取得
        /// </summary>
        /// <returns>ROMバージョン</returns>
        protected override string GetRomVersion()
        {
            // No ROM version or serial number is reported for this module, and both getters return
            // an empty string.
            return string.Empty;
        }

        /// <summary>
        /// シリアルナンバーの取得
        /// </summary>
        /// <returns>シリアルナンバー</returns>
        protected override string GetSerialNumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// Loadで表示するTabページラベル取得
        /// </summary>
        /// <returns>モデル名</returns>
        protected override string GetTabLabel()
        {
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// コネクション情報のクローンを取得する
        /// </summary>
        /// <returns>コネクション情報のクローン</returns>
        protected override ConnectionInfo GetConnectionInfo()
        {
            // Always a fresh object with SharedPort true. When no configuration or connection
            // exists, only SharedPort is set and the other fields keep their defaults. Fields are
            // copied one by one, so assigning fields on the result does not change the stored
            // configuration.
            ConnectionInfo connecInfo = new ConnectionInfo();
            connecInfo.SharedPort = true;

            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connecInfo.Address = _configData.ConnectionInfo.Address;
                connecInfo.Details = _configData.ConnectionInfo.Details;
                connecInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connecInfo.Type = _configData.ConnectionInfo.Type;
            }

            return connecInfo;
        }

        /// <summary>
        /// オリジナルConfigDataの設定完了後に呼ばれます
        /// </summary>
        /// <param name="data">設定データ</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // 設定した機種コードでProperty DescriprionLoad状態を再読み込み
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                // Descriptions are reloaded only on first use or when the model differs from the
                // one last loaded.
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        protected override void OnConfigDataChanged()
        {
            // Resources and trace info receive the current configuration before NotifyConfigChange
            // rebuilds the trace entries.
            _configResources.DataSource = _configData;
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the first configuration entry is read, so the collection must hold at least
            // one.
            CbmConfigData module = data.Configurations[0];
            EnumAnalogType modelType = GetModelType(module.ID);

            if (!this._propManager.DescriptionLoaded || (modelType != this._propManager.Model))
            {
                this._propManager.Model = modelType;
                this._propManager.LoadPropertyDescription();
            }

            // When no data exists yet, a new ConfigData is created and filled with the property
            // defaults. The device values below then overwrite the connection and model.
            if (this._configData == null)
            {
                this._configData = new ConfigData();
                this._propManager.SetDefaultPropertyValue(this._configData);
            }

            this._configData.ConnectionInfo = GetConnectionInfo(data);
            this._configData.Model = modelType;
            // A null or empty module name keeps the previous or default model name.
            if (!string.IsNullOrEmpty(module.Name))
            {
                this._configData.ModelName = module.Name;
            }

            // Marks that device values have been received, and takes the demo flag from the
            // auto-configuration data.
            this._configData.HasDeviceConfig = true;
            this._configData.DemoMode = data.DemoMode;
        }

        /// <summary>
        /// クロマトグラムのトレース情報を保持しているか、
        /// 保持している場合はその数を返します
        /// </summary>
        protected override Int32 NumChromTraces
        {
            get
            {
                return _traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// クロマトグラムのトレース情報を返します
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>クロマトグラムのトレース情報</returns>
        protected override IUCChromTraceInfo GetChromTraceInfo(Int32 traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        protected override IUCResources ConfigResources
        {
            get
            {
                return _configResources;
            }
        }

        /// <summary>
        /// モニタのトレース情報を保持しているか、
        /// 保持している場合はその数を返します
        /// </summary>
        protected override Int32 NumMonitorTraces
        {
            get
            {
                return _traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// モニタのトレース情報を返します
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>モニタのトレース情報</returns>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(Int32 traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }
        #endregion

        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Unlike the parameterless overload, Details is not copied here. SharedPort is forced
            // to true as well.
            return new ConnectionInfo
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        private EnumAnalogType GetModelType(int id)
        {
            // Any ID other than 243 or 244 also falls back to AD1, e.g. an ID of 100 yields AD1.
            EnumAnalogType model = EnumAnalogType.AD1;
            if (id == DEVICEID_AD1)
            {
                model = EnumAnalogType.AD1;
            }
            else if (id == DEVICEID_AD2)
            {
                model = EnumAnalogType.AD2;
            }
            return model;
        }

        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate ConfigIF is used so that loading the settings XML does not replace this
            // instance's configuration.
            ConfigIF config = new ConfigIF();
            config.SetConfigSettings(settingXML);
            return config.GetReportData();
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldReport = this.ConvertSettitngToReprot(oldSettings);
            ReportData newReport = this.ConvertSettitngToReprot(newSettings);
            // Both audit methods build the same two reports and differ only in output: plain text
            // here, XML in GetConfigAuditTrailXML.
            AuditTrailApplication app = new AuditTrailApplication(
                new DefaultAuditTextCreatorFactory("Config")
                );
            return app.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldReport = this.ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReport = this.ConvertSettitngToReprot(xmlNewSettings);
            AuditTrailApplication app = new AuditTrailApplication(
                new DefaultAuditTextCreatorFactory("Config")
                );
            return app.GetAuditTrailXML(oldReport, newReport);
        }

        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // Config data and auto-config data are read and written with the shared static
            // serializers of their classes.
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return AutoConfigData.Serializer;
        }

    }
}
