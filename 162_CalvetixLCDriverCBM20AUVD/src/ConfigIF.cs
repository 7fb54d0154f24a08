/*
 * Connects the UV detector's ConfigData and AutoConfigData to UCConfigIFBase. Its overrides answer
 * model, ROM, serial number, tab label, connection, trace and resource questions from the current
 * _configData. OnSetAutoConfigData builds or updates _configData from the first device in
 * auto-detected data. Both setters reload property descriptions only when none are loaded yet or
 * the model has changed. OnConfigDataChanged passes the current config on to the resource and
 * trace objects. For audit trails, each settings XML is parsed by a throwaway ConfigIF into
 * ReportData, and the old and new reports are then compared.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.CBM20A.UVD.AuditTrail;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// 構成情報プロパシートの処理クラス。
    /// </summary>
    public class ConfigIF
        : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>
    {
        #region プライベートメンバ
        /// <summary>
        /// リソースデータ。
        /// </summary>
        private ConfigResources _configResources;

        /// <summary>
        /// トレース情報。
        /// </summary>
        private ConfigTraceInfo _traceInfo;
        #endregion

        /// <summary>
        /// Config情報(プロパシート)のクラス構築
        /// </summary>
        public ConfigIF()
        {
            // _propManager comes from the base class and is handed to the resources object here,
            // so both work with the same property manager.
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.UV;
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        protected override string GetModelName()
        {
            // These getters read straight from the current _configData, so they give what was last
            // set or auto-configured.
            return this._configData.ModelName;
        }

        protected override string GetRomVersion()
        {
            return this._configData.ROMVersion;
        }

        protected override string GetSerialNumber()
        {
            return this._configData.SerialNumber;
        }

        protected override string GetTabLabel()
        {
            return this._configData.GetTabLabel();
        }

        /// <summary>
        /// SharedPort is always true. When there is no config or no stored connection, the result
        /// carries only that flag and default values.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();
            info.SharedPort = true;

            if ((_configData != null) &&
                (_configData.ConnectionInfo != null))
            {
                info.Address = _configData.ConnectionInfo.Address;
                info.Details = _configData.ConnectionInfo.Details;
                info.SubAddress = _configData.ConnectionInfo.SubAddress;
                info.Type = _configData.ConnectionInfo.Type;
            }
            return info;
        }

        /// <summary>
        /// The property description is reloaded only on first use or when the model changes.
        /// Setting data of the same model again keeps the loaded description.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            // モデルが同一場合はプロパティの更新は不要
            if (this._propManager.DescriptionLoaded == false ||
                data.Model != this._propManager.Model)
            {
                this._propManager.Model = data.Model;
                this._propManager.LoadPropertyDescription();
            }
        }

        protected override void OnConfigDataChanged()
        {
            // リソース情報を更新
            this._configResources.DataSource = this._configData;
            // The trace info is given the same config object, not a copy, and is then told to
            // recompute.
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the first configuration entry is used, and an empty list makes this indexing
            // throw.
            CbmConfigData device = data.Configurations[0];
            // The device ID is mapped through LCID to a detector type, and that type then decides
            // which property description is loaded.
            EnumUvdType uvdType = LCID.GetUvdType((int)device.ID);

            if (this._propManager.DescriptionLoaded == false ||
                uvdType != this._propManager.Model)
            {
                this._propManager.Model = uvdType;
                this._propManager.LoadPropertyDescription();
            }

            // A new config gets its defaults only after the description above has been loaded for
            // uvdType, so the defaults match the detected model.
            if (this._configData == null)
            {
                this._configData = new ConfigData();
                this._propManager.SetDefaultPropertyValue(this._configData);
            }

            // External detector mode is set from the controller type alone: it is true only for
            // LC2030.
            this._configData.ExternalDetectorMode = 
                data.ConnectionInfo.ControllerType == CbmControllerType.LC2030;

            // ConnectionInfo
            this._configData.ConnectionInfo = this.GetConnectionInfo(data);

            // モデルの設定
            this._configData.Model = uvdType;
            // Empty device strings leave the earlier values in place instead of clearing them.
            if (string.IsNullOrEmpty(device.Name) == false)
            {
                this._configData.ModelName = device.Name;
            }
            if (string.IsNullOrEmpty(device.ShortName) == false)
            {
                // If the device gives no short name, the model name is used instead, and that may
                // itself be a value kept from earlier.
                this._configData.ModelShortName = device.ShortName;
            }
            else
            {
                // ショートネームは空を認めない
                this._configData.ModelShortName = this._configData.ModelName;
            }

            // シリアルNoの設定
            if (string.IsNullOrEmpty(device.SerialNo) == false)
            {
                this._configData.SerialNumber = device.SerialNo;
            }

            // ROM Versionの設定
            if (string.IsNullOrEmpty(device.RomVersion) == false)
            {
                this._configData.ROMVersion = device.RomVersion;
            }

            // This goes through ModulePortNumber's range check, so an unknown device port number
            // keeps the earlier or default port.
            this._configData.ModulePortNumber = device.Port;

            // Marks that this config was filled from a real device rather than only from defaults.
            this._configData.HasDeviceConfig = true;

            this._configData.DemoMode = data.DemoMode;
        }

        #region トレース情報
        /// <summary>
        /// クロマトトレースの数を取得。
        /// </summary>
        protected override int NumChromTraces
        {
            // Trace counts and trace info are delegated to _traceInfo, which reflects the config
            // passed in during the last OnConfigDataChanged.
            get { return this._traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// アクセサリートレースの数を取得。
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// クロマト・トレースの情報を取得する。
        /// </summary>
        /// <param name="traceNumber">0始まりのトレース番号(X軸番号)。</param>
        /// <returns>トレース情報。</returns>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// アクセサリー・トレースの情報を取得する。
        /// </summary>
        /// <param name="traceNumber">0始まりのトレース番号(X軸番号)。</param>
        /// <returns>トレース情報。</returns>
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetAuxTraceInfo(traceNumber);
        }

        /// <summary>
        /// モニター・トレースの数を取得する。
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return this._traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// モニター・トレースの情報を取得する。
        /// </summary>
        /// <param name="traceNumber">0始まりのトレース番号。</param>
        /// <returns>トレース情報。</returns>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// エキスペクテット・トレースの情報を取得する。
        /// </summary>
        /// <param name="traceNumber">0始まりのトレース番号。</param>
        /// <returns>トレース情報。</returns>
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>
        /// エキスペクテット・トレースの数を取得する。
        /// </summary>
        protected override int NumExpectedTraces
        {
            get { return this._traceInfo.NumExpectedTraces; }
        }
        #endregion

        #region 構成情報
        /// <summary>
        /// 構成情報のリソースを取得する。
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return this._configResources; }
        }
        #endregion

        /// <summary>
        /// Builds the connection from the auto-detected data. Unlike the parameterless overload,
        /// Details is not copied here.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        #region ConfigAuditTrail処理
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate instance parses the XML, so making a report leaves this instance's
            // configuration and property manager untouched.
            ConfigIF info = new ConfigIF();
            info.SetConfigSettings(settingXML);
            return info.GetReportData() as ReportData;
        }


        /// <summary>
        /// Both settings strings become ReportData, and the audit application compares them as
        /// plain text; the XML variant below does the same but returns XML.
        /// </summary>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData oldData = this.ConvertSettitngToReprot(oldSettings);
            ReportData newData = this.ConvertSettitngToReprot(newSettings);

            AuditTrailApplication app = new AuditTrailApplication(
                new ConfigAuditCreatorFactory());

            return app.GetAuditTrailString(oldData, newData);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData oldData = this.ConvertSettitngToReprot(xmlOldSettings);
            ReportData newData = this.ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication app = new AuditTrailApplication(
                new ConfigAuditCreatorFactory());

            return app.GetAuditTrailXML(oldData, newData);
        }
        #endregion

        /// <summary>
        /// Both serializer getters hand back the shared static serializers instead of building new
        /// ones.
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
