/*
 * Connects the autosampler's ConfigData to the host configuration framework through its base
 * class. When detected device data arrives, OnSetAutoConfigData creates or updates the held
 * ConfigData and reloads property descriptions if the model or rack changer presence changed;
 * OnSetConfigData makes the same reload check for data set directly. OnConfigDataChanged then
 * hands the current data to the resources and trace info objects, which answer the resource and
 * trace queries. For audit trails, two settings strings are parsed in throwaway instances and
 * their reports compared.
 */
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.Autosampler.AuditTrail;
using Calvetix.BELRARO.CBM20A.Autosampler.Properties;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public class ConfigIF : RCConfigIFBase<ConfigData, AutoConfigData, ConfigPropertyManager, ConfigReportManager>,
        IUCConfigIFInjector, IUCConfigIFSequenceProcessModes
    {
        /// <summary>
        /// Device codes matched by the private GetSamplerType below; the four model codes equal
        /// those in ConfigData.GetSamplerType.
        /// </summary>
        private const int DEVICEID_SIL30AC = 0x80;		// SIL-30AC
        private const int DEVICEID_SIL30ACMP = 0x81;	// SIL-30AC(MP)
        private const int DEVICEID_RACKCHANGER = 0x9E;	// ラックチェンジャー
        private const int DEVICEID_SIL20A = 0x9A;	    // SIL-20A
        private const int DEVICEID_SIL20AC = 0x9B;	    // SIL-20AC

        /// <summary>
        /// Receives the property manager in the constructor and the current data in
        /// OnConfigDataChanged; returned by the ConfigResources property.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Receives the current data in OnConfigDataChanged and answers every trace count and trace
        /// info query.
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        #region IUCConfigIFInjector メンバ
        /// <summary>
        /// Describes exactly one injection location holding one injector, with no multi-injection
        /// support and an empty location ID. The location's name and the injector's ID and name all
        /// use the same resource string.
        /// </summary>
        public void GetInjectorInfo(out IUCInjectorInfo injectorInfo)
        {
            injectorInfo = new InjectorInfoHelper();
            injectorInfo.InjectLocation = new IUCInjectLocationType[1];
            injectorInfo.InjectLocation[0] = new InjectLocationTypeHelper();
            injectorInfo.InjectLocation[0].MultiInjectSupport = false;
            injectorInfo.InjectLocation[0].Name = Properties.Resources.InjectorID;
            injectorInfo.InjectLocation[0].LocationID = string.Empty;
            injectorInfo.InjectLocation[0].InjectorDescriptions = new IUCInjectorDescription[1];
            injectorInfo.InjectLocation[0].InjectorDescriptions[0] = new InjectorDescriptionHelper();
            injectorInfo.InjectLocation[0].InjectorDescriptions[0].ID = Properties.Resources.InjectorID;
            injectorInfo.InjectLocation[0].InjectorDescriptions[0].Name = Properties.Resources.InjectorID;
        }
        #endregion

        /// <summary>
        /// The base constructor runs first, so _propManager already holds whatever that constructor
        /// gave it. _configResources keeps this reference, so replacing _propManager later would
        /// not reach the resources.
        /// </summary>
        public ConfigIF()
        {
            _componentName = CommonData.Resources.ComponentName.SAMPLER;
            _configResources = new ConfigResources();
            _configResources.PropertyManager = _propManager;
            _traceInfo = new ConfigTraceInfo();
        }

        /// <summary>
        /// Config is assigned before NotifyConfigChange, so the notification sees the new data
        /// rather than the previous data.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _configResources.DataSource = _configData;
            _traceInfo.Config = _configData;
            _traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// Reloads property descriptions only when none are loaded yet or when the model or
        /// UseRackChanger differs from what the manager holds; otherwise the loaded description is
        /// kept.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            // モデル変更時にプロパティマネージャを作り直す
            if (!_propManager.DescriptionLoaded ||
                data.Model != _propManager.Model ||
                data.UseRackChanger != _propManager.UseRackChanger)
            {
                _propManager.Model = data.Model;
                _propManager.UseRackChanger = data.UseRackChanger;
                _propManager.LoadPropertyDescription();
            }
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // The first configuration is taken as the sampler itself, and an empty array throws
            // IndexOutOfRangeException here. Its ID is resolved by this class's private
            // GetSamplerType, so an unrecognised code gives the first model in that switch rather
            // than Unknown.
            CbmConfigData config = data.Configurations[0];

            // モデル検出
            EnumSamplerType modelID = GetSamplerType(config.ID);
            // Any second configuration entry counts as a rack changer and is read as
            // Configurations[1] further down.
            bool useRackChanger = data.Configurations.Length > 1;
            if (modelID != _propManager.Model || useRackChanger != _propManager.UseRackChanger)
            {
                _propManager.Model = modelID;
                _propManager.UseRackChanger = useRackChanger;
                _propManager.LoadPropertyDescription();
            }

            //データクラス初期化処理
            if (_configData == null)
            {
                // Only a first detection builds new data with defaults and takes UseRackChanger
                // from detection. On existing data, UseRackChanger keeps its stored value, even
                // though the property manager has just been set to the detected one.
                _configData = new ConfigData();
                _propManager.SetDefaultPropertyValue(_configData);
                _configData.UseRackChanger = useRackChanger;
            }

            // 接続情報
            _configData.ConnectionInfo = GetConnectionInfo(data);
            // 型式
            _configData.Model = modelID;
            // ラックチェンジャー使用フラグ
            _configData.Attribute_RackChangerInstalled = useRackChanger;
            // ユニット名称
            if (!string.IsNullOrEmpty(config.Name))
            {
                // Identity strings are overwritten only when the device reports a non-empty value,
                // so an empty reply keeps what was stored before.
                _configData.ModelName = config.Name;
            }
            // 製造番号
            if (!string.IsNullOrEmpty(config.SerialNo))
            {
                _configData.SerialNumber = config.SerialNo;
            }
            // ROM version
            if (!string.IsNullOrEmpty(config.RomVersion))
            {
                _configData.ROMVersion = config.RomVersion;
            }
            // Unit Attr
            _configData.InjectionType = GetInjectionType(config);

            // Rackチェンジャー情報を更新
            if (_configData.Attribute_RackChangerInstalled)
            {
                // Attribute_RackChangerInstalled was just set from useRackChanger, so this line
                // runs only when a second configuration entry exists.
                CbmConfigData rackConfig = data.Configurations[1];
                if (!string.IsNullOrEmpty(rackConfig.Name))
                {
                    _configData.RackChanger.ModelName = rackConfig.Name;
                }
                if (!string.IsNullOrEmpty(rackConfig.SerialNo))
                {
                    _configData.RackChanger.SerialNumber = rackConfig.SerialNo;
                }
                if (!string.IsNullOrEmpty(rackConfig.RomVersion))
                {
                    _configData.RackChanger.RomVersion = rackConfig.RomVersion;
                }
            }

            float val;
            // Commands are compared exactly and case-sensitively. Unlisted commands are ignored,
            // and when a command appears twice the later value wins.
            for (int i = 0; i < data.AuxEnv.Length; i++)
            {
                //情報セット
                if (data.AuxEnv[i].Command == "SLOOP.V")
                {
                    //標準ループ容量（μl）
                    CBMCommand.ParseText(data.AuxEnv[i].Value, out val);
                    _configData.MaximumInjectionVolume = (double)val;
                }
                else if (data.AuxEnv[i].Command == "VLOOP.V")
                {
                    //ループ容量 （μl）
                    CBMCommand.ParseText(data.AuxEnv[i].Value, out val);
                    _configData.NeedleLoopVolume = (double)val;
                }
                else if (data.AuxEnv[i].Command == "VLV.LPV")
                {
                    //サンプルループ容量 （μl）
                    CBMCommand.ParseText(data.AuxEnv[i].Value, out val);
                    _configData.ValveLoopVolume = (double)val;
                }else if(data.AuxEnv[i].Command == "RACKODR")
                {
                    //ラックチェンジャー位置情報
                    CBMCommand.ParseText(data.AuxEnv[i].Value, out val);
                    // The cast truncates toward zero, so a parsed 2.7 becomes 2.
                    _configData.RackOrder = (int)val;
                }
            }
            // Set after all values are copied, marking the data as filled from the device.
            _configData.HasDeviceConfig = true;

            // DemoModeをセット
            _configData.DemoMode = data.DemoMode;
        }

        /// <summary>
        /// These four getters dereference _configData without a check, so detection or stored
        /// settings must have set it first; GetConnectionInfo below does check for null.
        /// </summary>
        protected override string GetModelName()
        {
            return _configData.ModelName;
        }
        protected override string GetRomVersion()
        {
            return _configData.ROMVersion;
        }
        protected override string GetTabLabel()
        {
            return _configData.GetTabLabel();
        }
        protected override string GetSerialNumber()
        {
            return _configData.SerialNumber;
        }
        /// <summary>
        /// SharedPort is set to true even when there is no data. The other four fields are written
        /// only when both the data and its ConnectionInfo exist; otherwise they keep their incoming
        /// values.
        /// </summary>
        protected override void GetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            connectionInfo.SharedPort = true;
            if (_configData != null && _configData.ConnectionInfo != null)
            {
                connectionInfo.Address = _configData.ConnectionInfo.Address;
                connectionInfo.Details = _configData.ConnectionInfo.Details;
                connectionInfo.SubAddress = _configData.ConnectionInfo.SubAddress;
                connectionInfo.Type = _configData.ConnectionInfo.Type;
            }
        }

        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        #region 情報セット&変換処理
        /// <summary>
        /// Builds a new object from the detected connection with SharedPort forced to true; Details
        /// is not copied and keeps its default.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo
                       {
                           Address = data.ConnectionInfo.Address,
                           Type = data.ConnectionInfo.Type,
                           SharedPort = true,
                           SubAddress = data.ConnectionInfo.SubAddress
                       };
        }
        /// <summary>
        /// デバイスコードから機種IDを取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private EnumSamplerType GetSamplerType(int id)
        {
            // Starts at this value so that a code matching no case, such as DEVICEID_RACKCHANGER's
            // 0x9E, returns it unchanged.
            EnumSamplerType type = EnumSamplerType.SIL30AC;
            switch (id)
            {
                case DEVICEID_SIL30AC:
                    type = EnumSamplerType.SIL30AC;
                    break;
                case DEVICEID_SIL30ACMP:
                    type = EnumSamplerType.SIL30ACMP;
                    break;
                case DEVICEID_SIL20A:
                    type = EnumSamplerType.SIL20A;
                    break;
                case DEVICEID_SIL20AC:
                    type = EnumSamplerType.SIL20AC;
                    break;
            }
            return type;
        }
        /// <summary>
        /// 注入方式を取得
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        private ConfigData.EnumInjectionType GetInjectionType(CbmConfigData config)
        {
            // CheckAttr receives the same 0x0010 mask that ConfigData.GetInjectionType applies to
            // a raw word. A set bit gives Loop and a clear bit gives Direct.
            bool bLoop = config.CheckAttr(0x0010u);
            if (bLoop)
            {
                return ConfigData.EnumInjectionType.Loop;
            }
            return ConfigData.EnumInjectionType.Direct;
        }
        #endregion

        #region IUCConfigIFEvents
        /// <summary>
        /// All trace queries are forwarded to _traceInfo, whose answers reflect the data last
        /// passed in OnConfigDataChanged.
        /// </summary>
        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return _traceInfo.GetChromTraceInfo(traceNumber);
        }
        protected override IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }
        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }
        protected override IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }
        protected override int NumChromTraces
        {
            get { return _traceInfo.NumChromTraces; }
        }
        protected override int NumAuxTraces
        {
            get { return _traceInfo.NumAuxTraces; }
        }
        protected override int NumMonitorTraces
        {
            get { return _traceInfo.NumMonitorTraces; }
        }
        protected override int NumExpectedTraces
        {
            get { return _traceInfo.NumExpectedTraces; }
        }
        #endregion

        #region 監査証跡用
        /// <summary>
        /// 監査証跡用のレポートデータを格納したReportDataを取得する
        /// </summary>
        /// <param name="settingXML">config settingsのXML</param>
        /// <returns>レポートデータ</returns>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A separate instance parses the settings, so this instance's data, property manager
            // and trace info are left untouched.
            ConfigIF configTmp = new ConfigIF();
            configTmp.SetConfigSettings(settingXML);
            return configTmp.GetReportData();
        }

        /// <summary>
        /// 2つのconfigデータのConfigを比較し、監査証跡データを作成する
        /// </summary>
        /// <param name="oldSettings">変更前のデータ</param>
        /// <param name="newSettings">変更後のデータ</param>
        /// <returns>作成した監査証跡文字列</returns>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Both strings go through the same conversion first, so the comparison works on report
            // data rather than raw XML text.
            ReportData oldReportTmp = ConvertSettitngToReprot(oldSettings);
            ReportData newReportTmp = ConvertSettitngToReprot(newSettings);
            AuditTrailApplication auditTrail = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditTrail.GetAuditTrailString(oldReportTmp, newReportTmp);
        }

        /// <summary>
        /// 2つのconfigデータのConfigを比較し、監査証跡データを作成し、XMLとして返す。
        /// </summary>
        /// <param name="xmlOldSettings">変更前のデータ</param>
        /// <param name="xmlNewSettings">変更後のデータ</param>
        /// <returns>作成した監査証跡文字列</returns>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Same steps as GetConfigAuditTrail; only the final call differs and returns the
            // comparison as XML.
            ReportData oldReportTmp = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newReportTmp = ConvertSettitngToReprot(xmlNewSettings);
            AuditTrailApplication auditTrail = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return auditTrail.GetAuditTrailXML(oldReportTmp, newReportTmp);
        }
        #endregion


        #region IUCConfigIFSequenceProcessModes メンバ
        /// <summary>
        /// Normal mode is always reported as supported. The supported mode and the default mode are
        /// always the same value, chosen by the pretreatment optimization setting.
        /// </summary>
        public void GetSequenceProcessingMode(out ESequenceProcessModes eSupportedModes, out ESequenceProcessModes eDefaultMode, out bool bSupportNormalMode)
        {
            bSupportNormalMode = true;
            if (CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                eSupportedModes = ESequenceProcessModes.eNextSampleOverlap;
                eDefaultMode = ESequenceProcessModes.eNextSampleOverlap;
            }
            else
            {
                eSupportedModes = ESequenceProcessModes.eNormalSequence;
                eDefaultMode = ESequenceProcessModes.eNormalSequence;
            }
        }
        #endregion
        #region オーバーライド
        /// <summary>
        /// Returns the one serializer built in ConfigData's static constructor, shared by all
        /// instances.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer() 
        {
            return ConfigData.Serializer;
        }
        #endregion
    }
}
