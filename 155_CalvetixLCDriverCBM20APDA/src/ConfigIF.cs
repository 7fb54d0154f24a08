/*
 * Connects the PDA block's configuration to the universal-control base class. It supplies model,
 * ROM and serial data from the current ConfigData, builds connection info that always uses a
 * shared port, and forwards chromatogram, monitor, UV-spectrum and spectral-monitor trace queries
 * to one ConfigTraceInfo. Auto-configuration reads the first entry of the device's configuration
 * list, reloads property descriptions when the model changes, and fills in the ConfigData. After
 * each data change the same ConfigData object is passed to the resources and to the trace info.
 * Audit-trail output is made by parsing both settings strings in separate ConfigIF instances and
 * comparing their reports.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CBM20A.PDA.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// PDAユニバーサルコントロールのコンフィグリソースインタフェースクラス
    /// </summary>
    public class ConfigIF : UCConfigIFBase<ConfigData, Calvetix.LCDriver.CommonData.AutoConfigData,
        ConfigPropertyManager, ConfigReportManager>,
        IUCConfigIFUVSpectrumTrace,
        IUCConfigIFSpectraMonitorTrace
    {
        /// <summary>
        /// Resource view returned by ConfigResources, wired in the constructor to this instance's
        /// property manager.
        /// </summary>
        ConfigResources _configResources;

        /// <summary>
        /// Source for every trace count and trace info below; it sees ConfigData only after
        /// OnConfigDataChanged has run.
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigIF()
        {
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.PDA;

            _configResources = new ConfigResources();
            // Shares the property manager instance, so descriptions loaded into _propManager are
            // the ones the resources use.
            _configResources.PropertyManager = _propManager;

            _traceInfo = new ConfigTraceInfo();
        }
 
        protected override string GetModelName()
        {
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
        
        protected override void OnGetConfigOptions(ConfigOptions configOptions)
        {
            // LCMethodにおけるPDAのOn/Offを制御するかどうか
            configOptions.EnablePDA = true;
        }


        /// <summary>
        /// Returns a new object on each call, so callers cannot change the stored ConnectionInfo
        /// through it. With no config or no connection info, only SharedPort is set and the other
        /// fields keep their defaults.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
            // CBM20AのPDAブロックは、接続先情報としてはCBM20Aと同じものを参照する
            ConnectionInfo info = new ConnectionInfo();
            {
                info.SharedPort = true;

                if (this._configData != null && (null != this._configData.ConnectionInfo))
                {
                    info.Address = this._configData.ConnectionInfo.Address;
                    info.Details = this._configData.ConnectionInfo.Details;
                    info.SubAddress = this._configData.ConnectionInfo.SubAddress;
                    info.Type = this._configData.ConnectionInfo.Type;
                }
            }
            return info;
        }

        protected override void OnSetConfigData(ConfigData data)
        {
            // Descriptions are reloaded only when none are loaded yet or the model differs. For
            // example, SPDM30A data arriving after SPDM20A triggers a reload, while a second
            // SPDM20A config does not.
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }

        protected override void OnConfigDataChanged()
        {
            // The same object, not a copy, goes to both consumers. Config is set before
            // NotifyConfigChange so the notification works from the new data.
            this._configResources.DataSource = this._configData;
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
        }

        protected override int NumChromTraces
        {
            get { return this._traceInfo.NumChromTraces; }
        }

        protected override IUCChromTraceInfo GetChromTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetChromTraceInfo(traceNumber);
        }

        protected override int NumMonitorTraces
        {
            get { return this._traceInfo.NumMonitorTraces; }
        }

        protected override IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return this._traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// UVスペクトルトレースの個数を返します。
        /// </summary>
        /// <returns>UVスペクトルトレースの個数</returns>
        public int GetTotalNumberOfUVSpectrumTraces()
        {
            return NumSpectrumTraces;
        }

        /// <summary>
        /// UVスペクトルトレースのトレース情報を取得する。
        /// </summary>
        /// <param name="traceNumber">1start</param>
        /// <param name="traceConfig">トレースのConfigIF</param>
        public void GetUVSpectrumTraceInfo(int traceNumber, out IUCUVSpectrumTraceInfo traceConfig)
        {
            // Trace numbers are 1-based. With two spectrum traces, 1 and 2 pass, while 0 or 3
            // throw an argument exception before the trace info is asked.
            if (traceNumber <= 0 || NumSpectrumTraces < traceNumber)
            {
                throw ExceptionHelper.CreateArgumentException(true);
            }
            traceConfig = GetSpectrumTraceInfo(traceNumber);
        }

        private int NumSpectrumTraces
        {
            get 
            {
                return _traceInfo.NumSpectrumTraces;
            }
        }

        private IUCUVSpectrumTraceInfo GetSpectrumTraceInfo(int traceNumber)
        {
            return _traceInfo.GetSpectrumTraceInfo(traceNumber);
        }

        /// <summary>
        /// スペクトラルモニタリングトレースのトレース情報を取得する。
        /// </summary>
        /// <param name="traceNumber">1start</param>
        /// <param name="traceConfig">トレースのConfigIF</param>
        public void GetSpectraMonitorTraceInfo(int traceNumber, out IUCTraceInfoBase traceConfig)
        {
            traceConfig = GetSpectrumMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// スペクトラルモニタートレースの個数を返します。
        /// </summary>
        /// <returns>スペクトラモニタリングトレースの個数</returns>
        public int GetTotalNumberOfSpectraMonitorTraces()
        {
            return NumSpectrumMonitorTraces;
        }

        /// <summary>
        /// スペクトラルモニタースペクトルトレースの個数
        /// </summary>
        private int NumSpectrumMonitorTraces
        {
            get 
            {
                return _traceInfo.NumSpectrumMonitorTraces;
            }
        }

        /// <summary>
        /// スペクトラルモニタースペクトルトレースのトレース情報を取得する。
        /// </summary>
        /// <param name="traceNumber">1start</param>
        /// <returns>スペクトラルモニタースペクトルトレースのトレース情報</returns>
        private IUCUVSpectrumMonitorTraceInfo GetSpectrumMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetSpectrumMonitorTraceInfo(traceNumber);
        }

        protected override IUCResources ConfigResources
        {
            get { return _configResources; }
        }

        protected override void OnSetAutoConfigData(Calvetix.LCDriver.CommonData.AutoConfigData data)
        {
            // 複数コンフィグ情報を持つため[0]のみ参照
            Calvetix.LCDriver.CommonData.CbmConfigData dat = data.Configurations[0];

            // The device ID of that entry is mapped to a PDA model, which drives both the property
            // descriptions and ConfigData.Model.
            Calvetix.LCDriver.CommonData.EnumPDAType t = Calvetix.LCDriver.CbmNet.LCID.GetPdaType((int)dat.ID);

            //同じモデルの場合、ユーザーによるプロパティ名称変更を無視するようにする。
            if (!_propManager.DescriptionLoaded || t != _propManager.Model)
            {
                _propManager.Model = t;
                _propManager.LoadPropertyDescription();
            }

            // A ConfigData is created and given the property manager's defaults only the first
            // time. Later auto-configs update the existing object and keep its other settings.
            if (_configData == null)
            {
                _configData = new ConfigData();

                _propManager.SetDefaultPropertyValue(_configData);
            }

            // Connection details always come from the auto-config data and replace whatever the
            // config held.
            _configData.ConnectionInfo = this.GetConnectionInfo(data);

            _configData.Model = t;
            
            // Name, serial number and ROM version are overwritten only when the device reports a
            // non-empty value; an empty field keeps the previous value.
            if (!string.IsNullOrEmpty(dat.Name))
            {
                _configData.ModelName = dat.Name;
            }

            if (!string.IsNullOrEmpty(dat.ShortName))
            {
                _configData.ModelShortName = dat.ShortName;
            }
            else
            {
                // Example: an empty ShortName with Name set gives the same text in ModelName and
                // ModelShortName. If both are empty, ModelShortName takes the earlier ModelName.
                _configData.ModelShortName = _configData.ModelName;
            }

            if (!string.IsNullOrEmpty(dat.SerialNo))
            {
                _configData.SerialNumber = dat.SerialNo;
            }
            if (!string.IsNullOrEmpty(dat.RomVersion))
            {
                _configData.ROMVersion = dat.RomVersion;
            }

			// Cell temperature control is derived from the model alone: true only for M20A, and
			// overwritten on every auto-config.
			_configData.Attribute_CellTemperatureControlInstalled = _configData.Model == Calvetix.LCDriver.CommonData.EnumPDAType.SPDM20A;

            // Marks that device-reported configuration has been applied to this ConfigData.
            _configData.HasDeviceConfig = true;

            _configData.DemoMode = data.DemoMode;
        }

        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Each side is parsed by a separate ConfigIF, so this instance's ConfigData and
            // property manager stay untouched by the comparison.
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(newSettings);

            Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication application =
                new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(new ConfigAuditCreatorFactory());

            return application.GetAuditTrailString(oldReport, newReport);
        }

        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            // Parses the same way as GetConfigAuditTrail; only the output format of the comparison
            // differs.
            ReportData oldReport = ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData newReport = ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication application =
                new Calvetix.LCDriver.DataHelper.AuditTrail.AuditTrailApplication(new ConfigAuditCreatorFactory());

            return application.GetAuditTrailXML(oldReport, newReport);
        }

        //ConfigIFを生成
        //レポートを生成
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            ConfigIF t = new ConfigIF();
            t.SetConfigSettings(settingXML);

            return t.GetReportData();
        }

        //ConfigIFを生成。変更された値をレポートに生成
        //レポートを生成
        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            // Uses the audit-trail form of the report rather than GetReportData.
            ConfigIF t = new ConfigIF();
            t.SetConfigSettings(settingXML);

            return t.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// コンフィグデータから実行時ブロックの構成情報を生成する。
        /// コンフィグに保存された情報は無視され、接続先ブロックと同じになる。
        /// </summary>
        /// <param name="data">実行時ブロックの構成情報</param>
        /// <returns>生成後の装置構成情報</returns>
        private ConnectionInfo GetConnectionInfo(Calvetix.LCDriver.CommonData.AutoConfigData data)
        {
            // Address, Type and SubAddress come from the runtime block; Details is not set here.
            ConnectionInfo info = new ConnectionInfo();
            info.Address = data.ConnectionInfo.Address;
            info.Type = data.ConnectionInfo.Type;
            //シェアードポートとなっているので、
            info.SharedPort = true; //本設定は無視し
            info.SubAddress = data.ConnectionInfo.SubAddress;//コンフィグ内情報は無視し接続先の情報に書き換える。

            return info;
        }

        /// <summary>
        /// Returns the static serializer that ConfigReportManager also uses.
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigData.Serializer;
        }

        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return Calvetix.LCDriver.CommonData.AutoConfigData.Serializer;
        }
    }
}
