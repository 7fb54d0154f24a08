/*
 * Configuration interface for the Analog module, built on RCConfigIFBase. Several base hooks are
 * overridden. Setting config data, or auto-configuration data, reloads the property descriptions
 * when none are loaded or the model changed. A config change pushes the current ConfigData to the
 * resource object and the trace info. Auto-configuration maps the first detected device ID to AD1
 * or AD2 and fills in the connection, model, name and demo fields. The audit-trail methods turn
 * each settings XML into report data through a separate ConfigIF instance and compare the two
 * reports.
 */
using System;
using System.Xml.Serialization;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.Analog.Report;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Analogのコンフィグレーションインターフェースです。
    /// </summary>
    public class ConfigIF :
        RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        /// <summary>
        /// 本デバイスに対応するデバイスID
        /// </summary>
        private const int DEVICEID_AD1 = 243;
        /// <summary>
        /// Only this ID selects AD2. The AD1 constant and every unknown ID map to AD1.
        /// </summary>
        private const int DEVICEID_AD2 = 244;
        /// <summary>
        /// コンフィグデータのリソースです。
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// TraceInfo情報を取得するクラスです。
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        /// <summary>
        /// The base constructor runs first, so _propManager from the base already exists when it is
        /// given to the resource object below.
        /// </summary>
        public ConfigIF()
            : base()
        {
            // The component name used by the base class is the AD name.
            _componentName = CommonData.Resources.ComponentName.AD;

            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;

            // The trace info starts without a config and receives one only in OnConfigDataChanged.
            _traceInfo = new ConfigTraceInfo();
            
        }

        #region protected メンバ

        /// <summary>
        /// モデル名を返します
        /// </summary>
        /// <returns>モデル名</returns>
        protected override string GetModelName()
        {
            // The model name comes straight from the current config data.
            return _configData.ModelName;
        }

        /// <summary>
        /// ROMバージョンを返します
        /// </summary>
        /// <returns>ROMバージョン</returns>
        /// <remarks>Analogは対象外アイテムなので、ブランクを返します</remarks>
        protected override string GetRomVersion()
        {
            return string.Empty;
        }

        /// <summary>
        /// シリアル番号を返します
        /// </summary>
        /// <returns>シリアル番号</returns>
        /// <remarks>Analogは対象外アイテムなので、ブランクを返します</remarks>
        protected override string GetSerialNumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// コントロールタブのラベルを返します。
        /// </summary>
        /// <returns>コントロールタブに表示するラベル</returns>
        protected override string GetTabLabel()
        {
            // This delegates to ConfigData, so the label follows the configured Model.
            return _configData.GetTabLabel();
        }

        /// <summary>
        /// 接続情報を取得します。
        /// ConnectionManagerからの指示により、接続前のコネクションの設定のために呼ばれます。
        /// </summary>
        /// <param name="connectionInfo">接続情報</param>
        protected override void GetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            // SharedPort is set to true in every case. The address fields are copied only when
            // both the config and its ConnectionInfo exist, and otherwise keep the caller's
            // values.
            connectionInfo.SharedPort = true;
            if ( _configData != null && _configData.ConnectionInfo != null )
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Descriptions are reloaded when nothing is loaded yet or the model differs. For
            // example, loaded AD1 descriptions with incoming AD2 data trigger a reload, while a
            // second AD1 config does not.
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                // The model is stored on the manager first, then its descriptions are loaded.
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }
        protected override void OnConfigDataChanged()
        {
            // The resource object receives the same ConfigData reference as this interface.
            _configResources.DataSource = _configData;
            
            _traceInfo.Config = _configData;
            // The notification comes after Config is assigned, so the trace info works from the
            // new data.
            _traceInfo.NotifyConfigChange();
            
        }

        /// <summary>
        /// 構成情報からセットする場合の必要な処理を行う
        /// </summary>
        /// <param name="data">構成情報</param>
        protected override void OnSetAutoConfigData(AutoConfigData data) 
        {
            // 自動認識設定の先頭IDで判定
            CbmConfigData firstData = data.Configurations[0];
            // Only the first configuration entry decides the model. ID 244 gives AD2, and any
            // other ID gives AD1.
            EnumAnalogType unitType = GetModelType(firstData.ID);

            // This uses the same reload rule as OnSetConfigData, driven by the detected model.
            if (!_propManager.DescriptionLoaded || unitType != _propManager.Model)
            {
                _propManager.Model = unitType;
                _propManager.LoadPropertyDescription();
            }
            // A missing config is created and filled with the manager's defaults before the
            // detected values below overwrite part of it.
            if (_configData == null)
            {
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            // 各種情報を保存
            _configData.ConnectionInfo = GetConnectionInfo(data);
            // The detected model replaces whatever model the existing config held.
            _configData.Model = unitType;

            // An empty or null detected name keeps the existing ModelName, which may be a default.
            if (!string.IsNullOrEmpty(firstData.Name))
            {
                _configData.ModelName = firstData.Name;
            }
            // The flag is set to true only on this auto-configuration path.
            _configData.HasDeviceConfig = true;
            _configData.DemoMode = data.DemoMode;
        }

        /// <summary>
        /// クロマトデータのtraceの数
        /// </summary>
        protected override int NumChromTraces
        {
            // Trace counts and trace info objects come from _traceInfo.
            get { return _traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// クロマトデータのtraceの数からIRCChromTraceInfoを取得します。
        /// </summary>
        /// <param name="traceNumber">クロマトデータのtraceの数</param>
        /// <returns>クロマトデータのtraceの数より取得したIRCChromTraceInfo</returns>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// 設定情報クラスです。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        /// <summary>
        /// モニタデータのtraceの数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// モニタデータのtraceの数からIRCMonitorTraceInfoを取得します。
        /// </summary>
        /// <param name="traceNumber">モニタデータのtraceの数</param>
        /// <returns>モニタデータのtraceの数より取得したIRCMonitorTraceInfo</returns>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        #endregion

        /// <summary>
        /// 構成情報から接続情報を取得いたします
        /// </summary>
        /// <param name="data">構成情報</param>
        /// <returns>接続情報</returns>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // A fresh ConnectionInfo is built with SharedPort forced to true. Address, Type and
            // SubAddress are copied from the auto-configuration data.
            var connectionInfo = new ConnectionInfo();
            connectionInfo.Address = data.ConnectionInfo.Address;
            connectionInfo.Type = data.ConnectionInfo.Type;
            connectionInfo.SharedPort = true;
            connectionInfo.SubAddress = data.ConnectionInfo.SubAddress;

            return connectionInfo;
        }

        /// <summary>
        /// AD区分情報を取得し、型式情報を整形します。
        /// </summary>
        /// <param name="id">AD区分情報</param>
        /// <returns>型式情報（Enum型）</returns>
        private EnumAnalogType GetModelType(int id)
        {
            // This AD1 starting value is always overwritten by the switch.
            EnumAnalogType modelType = EnumAnalogType.AD1;
            switch (id)
            {
                // 244 selects AD2. The AD1 ID and every other value share the default branch and
                // give AD1.
                case DEVICEID_AD2:
                    modelType = EnumAnalogType.AD2;
                    break;
                case DEVICEID_AD1:
                default:
                    modelType = EnumAnalogType.AD1;
                    break;
            }
            return modelType;
        }
        /// <summary>
        /// setting（条件設定情報）をレポートデータに変換します。
        /// </summary>
        /// <param name="settingXML">setting</param>
        /// <returns>レポートデータ</returns>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate ConfigIF parses each settings string, so converting does not change this
            // instance's config.
            var config = new ConfigIF();
            // The settings are loaded first, and then the report is built from them.
            config.SetConfigSettings(settingXML);
            return config.GetReportData();
        }

        /// <summary>
        /// 2つのコンフィグ設定からAuditTrailを生成します。<br />
        /// <para>旧設定が指定がない場合は、（監査証跡保存機能の時して設定される）新規作成を意味する、デフォルト設定から差分を生成。</para>
        /// </summary>
        /// <param name="oldSettings">旧設定</param>
        /// <param name="newSettings">新設定</param>
        /// <returns>AuditTrailの文字列</returns>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings strings go through the same conversion, so the old and new reports are
            // built alike.
            var oldReport = ConvertSettitngToReprot(oldSettings);
            var newReport = ConvertSettitngToReprot(newSettings);

            // The text creator factory is tagged "Config", and the old and new reports are
            // compared into a text audit trail.
            var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));
            return app.GetAuditTrailString(oldReport, newReport);
        }

        /// <summary>
        /// 2つのConfig設定からAuditTrailのXMLを生成します。<br />
        /// <para>旧設定が指定がない場合は、（監査証跡保存機能の時して設定される）新規作成を意味する、デフォルト設定から差分を生成。</para>
        /// </summary>
        /// <param name="xmlOldSettings">旧設定</param>
        /// <param name="xmlNewSettings">新設定</param>
        /// <returns>AuditTrailのXML</returns>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            var oldReport = ConvertSettitngToReprot(xmlOldSettings);
            var newReport = ConvertSettitngToReprot(xmlNewSettings);

            // The steps match GetConfigAuditTrail, but the output is XML.
            var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Config"));

            return app.GetAuditTrailXML(oldReport, newReport);
        }
        /// <summary>
        /// コンフィグデータのシリアライザを取得します。
        /// </summary>
        /// <returns>
        /// コンフィグデータのシリアライザ
        /// </returns>
        protected override System.Xml.Serialization.XmlSerializer GetConfigDataSerializer()
        {
            // The same shared ConfigData serializer is returned here.
            return ConfigData.Serializer;
        }
    }
}
