/*
 * Adapts the autosampler's configuration to the UCConfigIFBase framework. Device-reported
 * AutoConfigData is turned into a ConfigData: the sampler model, rack-changer presence, identity
 * strings, injection type and loop volumes are taken from it, and the property manager's
 * descriptions are reloaded when model or rack changer differ from what the manager holds.
 * OnConfigDataChanged pushes the current ConfigData into the shared ConfigResources and
 * ConfigTraceInfo, and all trace count and trace info overrides read from that trace object.
 * Audit-trail methods load each settings XML into a separate ConfigIF to get report data, then
 * compare the two reports. The injector and sequence-process interfaces return a fixed
 * single-injector layout and modes chosen from optional settings.
 */
using System;
using Calvetix.LCDriver.CommonData;
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using AutoConfigData = Calvetix.LCDriver.CommonData.AutoConfigData;
using Calvetix.LCDriver.DataHelper.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// 構成設定に対するインタフェース
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>, IUCConfigIFInjector, IUCConfigIFSequenceProcessModes
    {
        /// <summary>
        /// Resource object exposed through ConfigResources; it gets the property manager once in
        /// the constructor and a new DataSource every time the configuration changes.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Keeps its own reference to the current ConfigData; every trace count and trace info
        /// query in this class is answered from it, so it must be refreshed in OnConfigDataChanged.
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        /// <summary>
        /// Injector情報を取得する
        /// </summary>
        /// <param name="injectorInfo">Injector情報</param>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
        {
            // Out-parameter form of the interface call; each call builds a new injector info
            // object via the private overload.
            injectorInfo = GetInjectorInfo();
        }

        /// <summary>
        /// Injector情報を取得する
        /// </summary>
        /// <returns>Injector情報</returns>
        private IUCInjectorInfo GetInjectorInfo()
        {
            // Describes exactly one inject location holding exactly one injector, with
            // multi-injection reported as unsupported.
            InjectorInfoHelper info = new InjectorInfoHelper();
            info.InjectLocation = new IUCInjectLocationType[1];
            info.InjectLocation[0] = new InjectLocationTypeHelper();
            info.InjectLocation[0].MultiInjectSupport = false;
            info.InjectLocation[0].Name = Properties.Resources.InjectorID;
            // The location has an empty ID, while its single injector gets the fixed ID "1"; both
            // carry the same resource name.
            info.InjectLocation[0].LocationID = string.Empty;
            info.InjectLocation[0].InjectorDescriptions = new IUCInjectorDescription[1];
            info.InjectLocation[0].InjectorDescriptions[0] = new InjectorDescriptionHelper();
            info.InjectLocation[0].InjectorDescriptions[0].ID = "1";
            info.InjectLocation[0].InjectorDescriptions[0].Name = Properties.Resources.InjectorID;

            return info;
        }

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigIF()
        {
            // コンポーネント名
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SAMPLER;

            // 構成設定リソース
            _configResources = new ConfigResources();
            // Hands over the base class's current _propManager reference, so property descriptions
            // loaded later through that manager are visible to the resources; assigning a
            // different manager object to _propManager afterwards would not reach
            // _configResources.
            _configResources.PropertyManager = _propManager;

            // トレース情報
            _traceInfo = new ConfigTraceInfo();
        }
        #endregion

        #region UCConfigIFBase abstract instance methods
        /// <summary>
        /// 構成情報が更新されたときに呼び出されるメソッド
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // 構成設定リソースを更新
            _configResources.DataSource = _configData;

            // トレース情報のConfigを更新し
            _traceInfo.Config = _configData;
            // Config is assigned before NotifyConfigChange so the notification works on the new
            // ConfigData rather than the previous one.
            _traceInfo.NotifyConfigChange();
        }
        /// <summary>
        /// UCConfigIFBaseのConfigDataを構築または更新する
        /// </summary>
        /// <param name="data">UCConfigIFBaseのConfigData</param>
        protected override void OnSetConfigData(ConfigData data)
        {
            // プロパティ記述子の更新
            if (_propManager.DescriptionLoaded == false ||
                _propManager.Model != data.Model ||
                _propManager.UseRackChanger != data.UseRackChanger)
            {
                // 機種とラックチェンジャーの有無を保存
                _propManager.Model = data.Model;
                // Descriptions are reloaded only when none are loaded yet or the incoming model or
                // rack-changer flag differs, so repeated sets with the same hardware skip the
                // reload.
                _propManager.UseRackChanger = data.UseRackChanger;

                // プロパティ記述子を更新
                _propManager.LoadPropertyDescription();
            }
        }
        /// <summary>
        /// AutoConfigDataを構築または更新する
        /// </summary>
        /// <param name="data">AutoConfigData</param>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // The first configuration entry describes the sampler itself; an empty Configurations
            // array would make this index throw.
            CbmConfigData info = data.Configurations[0];
            // The sampler model is derived from the entry's numeric ID.
            EnumSamplerType type = CbmNet.LCID.GetSamplerType((int)info.ID);
            // A second configuration entry means a rack changer is attached, e.g. Length 2 gives
            // true and Length 1 gives false.
            bool rackChanger = (data.Configurations.Length > 1) ? true : false;

            // プロパティ記述子の更新
            if (type != _propManager.Model || rackChanger != _propManager.UseRackChanger)
            {
                // 機種とラックチェンジャーの有無を保存
                _propManager.Model = type;
                // Unlike OnSetConfigData, DescriptionLoaded is not checked here; the descriptions
                // reload only when the reported model or rack-changer presence differs from the
                // manager's values.
                _propManager.UseRackChanger = rackChanger;

                // プロパティ記述子を更新
                _propManager.LoadPropertyDescription();
            }

            // _configDataがnull?
            if (_configData == null)
            {
                // A new ConfigData is created only when none exists yet; an existing one keeps its
                // user settings and only has its device-reported fields overwritten below.
                _configData = new ConfigData();

                // Defaults come from the property descriptions loaded just above for this model,
                // so the reload has to happen first.
                _propManager.SetDefaultPropertyValue(_configData);

                // 機種によって、ラックチェンジャー制御を変更する
                _configData.UseRackChanger = rackChanger;
            }

            // 接続先情報を書き換え
            _configData.ConnectionInfo = GetConnectionInfo(data);

            // 機種情報を書き換え
            _configData.Model = type;

            // ラックチェンジャーの有無を設定
            _configData.Attribute_RackChangerInstalled = rackChanger;

            // モデル名称
            if (!String.IsNullOrEmpty(info.Name))
                _configData.ModelName = info.Name;
            // モデル略称
            if (!String.IsNullOrEmpty(info.ShortName))
                _configData.ModelShortName = info.ShortName;
            else
                _configData.ModelShortName = _configData.ModelName;
            // シリアル番号
            if (!String.IsNullOrEmpty(info.SerialNo))
                _configData.SerialNumber = info.SerialNo;
            // ファームウェアバージョン
            if (!String.IsNullOrEmpty(info.RomVersion))
                _configData.ROMVersion = info.RomVersion;
            // インジェクション方式
            _configData.InjectionType = GetInjectionType(info);

            //ラックチェンジャー情報
            if (_configData.Attribute_RackChangerInstalled) 
            {
                // Index 1 exists here because Attribute_RackChangerInstalled was just set from
                // Configurations.Length > 1.
                CbmConfigData rackChangerInfo = data.Configurations[1];

                //モデル名称
                if (!String.IsNullOrEmpty(rackChangerInfo.Name))
                    _configData.RackChanger.ModelName = rackChangerInfo.Name;
                // As with the sampler fields above, empty strings from the device leave the
                // previously stored values unchanged.
                if (!String.IsNullOrEmpty(rackChangerInfo.SerialNo))
                    _configData.RackChanger.SerialNumber = rackChangerInfo.SerialNo; 
                if (!String.IsNullOrEmpty(rackChangerInfo.RomVersion)) 
                    _configData.RackChanger.RomVersion = rackChangerInfo.RomVersion;
            }

            // 補助環境情報
            for (int i = 0; i < data.AuxEnv.Length; i++)
            {
                // Only the four commands below are recognised and others are skipped; if a command
                // appears more than once, the later entry overwrites the earlier value.
                float dblValue;

                // サンプルループ最大注入量
                if (data.AuxEnv[i].Command == "SLOOP.V")
                {
                    // The command's text value is parsed with CbmNet.CBMCommand.ParseText into a
                    // float and stored directly.
                    CbmNet.CBMCommand.ParseText(data.AuxEnv[i].Value, out dblValue);
                    _configData.MaximumInjectionVolume = dblValue;
                }
                // バレルループの容量
                else if (data.AuxEnv[i].Command == "VLOOP.V")
                {
                    CbmNet.CBMCommand.ParseText(data.AuxEnv[i].Value, out dblValue);
                    _configData.NeedleLoopVolume = dblValue;
                }
                // バルブポートのループ容量
                else if (data.AuxEnv[i].Command == "VLV.LPV")
                {
                    CbmNet.CBMCommand.ParseText(data.AuxEnv[i].Value, out dblValue);
                    _configData.ValveLoopVolume = dblValue;
                }
                //ラック順番
                else if (data.AuxEnv[i].Command == "RACKODR")
                {
                    CbmNet.CBMCommand.ParseText(data.AuxEnv[i].Value, out dblValue);
                    // The parsed float is truncated by the cast, e.g. 2.0 gives 2 and 2.7 gives 2.
                    _configData.RackOrder = (int)dblValue;
                }
            }

            // 構成情報の有無を設定
            _configData.HasDeviceConfig = true;

            //デモモード
            _configData.DemoMode = data.DemoMode;
        }
        /// <summary>
        /// モデル名称を取得する
        /// </summary>
        /// <returns>機種情報部モデル名称</returns>
        protected override string GetModelName()
        {
            // Returns the model name set from device info or from loaded settings, read straight
            // from the current ConfigData.
            return _configData.ModelName;
        }
        /// <summary>
        /// ROMバージョン名称を取得する
        /// </summary>
        /// <returns>機種情報部ROMバージョン</returns>
        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }
        /// <summary>
        /// 構成情報のタブのテキストを取得する
        /// </summary>
        /// <returns>構成情報のタブのテキスト</returns>
        protected override string GetTabLabel()
        {
            // Tab text is formed by ConfigData itself.
            return _configData.GetTabLabel();
        }
        /// <summary>
        /// シリアル番号を取得する
        /// </summary>
        /// <returns>機種情報部シリアル番号</returns>
        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }
        /// <summary>
        /// 接続情報を取得する
        /// </summary>
        /// <returns>接続情報</returns>
        protected override ConnectionInfo GetConnectionInfo()
        {
            // Builds a fresh ConnectionInfo each call so callers cannot alter the stored one.
            ConnectionInfo info = new ConnectionInfo();

            // The port is always reported as shared, whether or not any configuration is present.
            info.SharedPort = true;

            // With no ConfigData or no stored connection, only SharedPort is set and the other
            // fields stay at their defaults.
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
        /// ConfigDataと除外する情報を指定する
        /// </summary>
        /// <param name="configOptions">除外情報格納先</param>
        protected override void OnGetConfigOptions(ConfigOptions configOptions)
        {
            // メソッド容量モードに依存する機能を無効にする
            configOptions.MethodVolumeOption = OptionalSettings.Settings.MethodVolumeEnabled;
        }
        /// <summary>
        /// IUCResourcesインタフェースの抽象プロパティを実装する
        /// </summary>
        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }
        /// <summary>
        /// ConnectionInfoを取得する
        /// </summary>
        /// <returns>ConnectionInfoを取得する</returns>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Copies address, type and sub-address from the device data; Details is not copied,
            // and SharedPort is forced to true as in the parameterless overload.
            return new ConnectionInfo { Address = data.ConnectionInfo.Address, Type = data.ConnectionInfo.Type, SharedPort = true, SubAddress = data.ConnectionInfo.SubAddress };
        }
        /// <summary>
        /// インジェクション方式を取得
        /// </summary>
        /// <returns>インジェクション方式を取得</returns>
        private ConfigData.EnumInjectionType GetInjectionType(CbmConfigData info)
        {
            // Loop injection is chosen when the sampler reports the loop-injection attribute as
            // set; every other case falls back to Direct.
            if (info.CheckAttr(CbmNet.CbmAttr.ATTR_SIL_LOOPINJECTION, true))
                return ConfigData.EnumInjectionType.Loop;
            return ConfigData.EnumInjectionType.Direct;
        }

        /// <summary>
        /// クロマトグラムトレース幅を取得する
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>クロマトグラムトレース幅</returns>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            // Trace info and trace counts are all answered by the trace object, which reflects the
            // ConfigData passed in at the last OnConfigDataChanged.
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// AUXトレース幅を取得する
        /// </summary>
        /// <param name="traceNumber">トレース番号</param>
        /// <returns>AUXトレース幅</returns>
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        /// <summary>
        /// モニタートレースをクロマト帳に表示するための情報を返す
        /// </summary>
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// 期待値トレースをクロマト帳に表示するための情報を返す
        /// </summary>
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }

        /// <summary>
        /// クロマトグラムトレースのトレース数を返す
        /// </summary>
        protected override int NumChromTraces
        {
            // Trace counts come from the same trace object, so they follow the last configuration
            // change.
            get { return _traceInfo.NumChromTraces; }
        }

        /// <summary>
        /// AUXトレースのトレース数を返す
        /// </summary>
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }

        /// <summary>
        /// Monitorトレースのトレース数を返す
        /// </summary>
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }

        /// <summary>
        /// Expectedトレースのトレース数を返す
        /// </summary>
        protected override int NumExpectedTraces
        {
            get { return _traceInfo.NumExpectedTraces; }
        }

        #endregion

        #region GetConfigAuditTrail

        /// <summary>
        /// 構成情報の変更監査証跡を作成する
        /// </summary>
        /// <param name="oldSettings">変更前の構成設定情報(ユーザ構成設定画面の保存済み構成設定情報)</param>
        /// <param name="newSettings">変更後の構成設定情報(ユーザ構成設定画面の開いているタブの構成設定情報)</param>
        /// <returns>監査証跡文字列(render済み)</returns> 
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both settings strings are converted independently, each through its own temporary
            // ConfigIF.
            ReportData oldReport = ConvertSettitngToReprot(oldSettings);
            ReportData newReport = ConvertSettitngToReprot(newSettings);

            // The factory supplies audit creators specific to this autosampler; the application
            // compares the two reports and renders the result as text.
            AuditTrailApplication app = new AuditTrailApplication(new Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail.ConfigAuditCreatorFactory());
            return app.GetAuditTrailString(oldReport, newReport);
        }

        /// <summary>
        /// 構成情報の変更監査証跡を出力する
        /// </summary>
        /// <param name="xmlOldSettings">変更前の構成設定情報(ユーザ構成設定画面の保存済み構成設定情報)</param>
        /// <param name="xmlNewSettings">変更後の構成設定情報(ユーザ構成設定画面の開いているタブの構成設定情報)</param>
        /// <returns>監査証跡XML</returns>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same conversion as GetConfigAuditTrail, but the comparison is returned as XML
            // instead of rendered text.
            ReportData oldReport = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprot(xmlNewSettings);

            AuditTrailApplication app = new AuditTrailApplication(new Calvetix.LCDriver.CBM20A.Autosampler.AuditTrail.ConfigAuditCreatorFactory());
            return app.GetAuditTrailXML(oldReport, newReport);
        }

        //SettitngをReportに変換する
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate instance is used so that loading the settings does not replace this
            // instance's _configData, property manager state or trace info.
            ConfigIF m_oConfigIF = new ConfigIF();
            // Settings must be loaded before GetReportData, which builds the report from that
            // instance's loaded configuration.
            m_oConfigIF.SetConfigSettings(settingXML);
            return m_oConfigIF.GetReportData();
        }

        #endregion

        #region IUCConfigIFSequenceProcessModes メンバ

        /// <summary>
        /// 前処理がオプションで機能したときの処理方法を取得する
        /// </summary>
        /// <param name="eSupportedModes">サポートする処理方法</param>
        /// <param name="eDefaultMode">前処理オプション機能時のデフォルトの処理方法</param>
        public void GetSequenceProcessingMode(out ESequenceProcessModes eSupportedModes, out ESequenceProcessModes eDefaultMode, out bool bSupportNormalMode)
        {
            // Returns the supported modes, the default mode and normal-mode support together from
            // the three private properties below.
            eSupportedModes = this.SupportedSequenceProcessMode;
            eDefaultMode = this.DefaultSequenceProcessMode;
            bSupportNormalMode = this.SupportNormalSequenceProcessMode;
        }

        /// <summary>
        /// サポートする処理方法を取得する
        /// </summary>
        private ESequenceProcessModes SupportedSequenceProcessMode
        {
            get
            {
                // With pretreatment optimisation enabled, next-sample overlap is reported as
                // supported; otherwise only the normal sequence is.
                if (OptionalSettings.Settings.PretreatmentOptimizationEnabled)
                    return ESequenceProcessModes.eNextSampleOverlap;

                return ESequenceProcessModes.eNormalSequence;
            }
        }

        /// <summary>
        /// 前処理オプション機能時のデフォルトの処理方法を取得する
        /// </summary>
        private ESequenceProcessModes DefaultSequenceProcessMode
        {
            get
            {
                // The default mode follows the same setting, so supported and default modes are
                // always the same value.
                if (OptionalSettings.Settings.PretreatmentOptimizationEnabled)
                    return ESequenceProcessModes.eNextSampleOverlap;

                return ESequenceProcessModes.eNormalSequence;
            }
        }

        /// <summary>
        /// 標準処理方法をサポートするか取得する
        /// </summary>
        private bool SupportNormalSequenceProcessMode
        {
            get
            {
                // Normal sequence processing is reported as supported whatever the optional
                // settings are.
                return true;
            }
        }

        #endregion
        /// <summary>
        /// ConfigDataのSerializerを取得する
        /// </summary>
        /// <returns>ConfigDataのSerializer</returns>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            // Returns the serializer held statically on ConfigData rather than creating a new
            // XmlSerializer per call.
            return ConfigData.Serializer;
        }
        /// <summary>
        /// AutoConfigDataのSerializerを取得する
        /// </summary>
        /// <returns>AutoConfigDataのSerializer</returns>
        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            // Returns the serializer held statically on AutoConfigData, which the base class uses
            // for the device-reported data.
            return AutoConfigData.Serializer;
        }
    }
}
