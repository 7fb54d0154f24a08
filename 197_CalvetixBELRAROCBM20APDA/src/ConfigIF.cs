/*
 * Connects the PDA ConfigData to the generic configuration base and to the spectrum and
 * spectra-monitor trace interfaces. The identity getters read _configData directly, and every
 * trace query goes to _traceInfo, which is given the new data and notified on each config change.
 * When data arrives, either as settings or from auto-config, the property manager reloads its
 * descriptions if the model differs from the one already loaded. Auto-config merges the values
 * reported by the device into the stored config. The audit-trail methods parse the old and new XML
 * in separate ConfigIF instances and compare the two reports.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.PDA.AuditTrail;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class ConfigIF : RCConfigIFBase<
                                            ConfigData,
                                            AutoConfigData,
                                            ConfigPropertyManager,
                                            ConfigReportManager
                                           >,
                                            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFUVSpectrumTrace,
                                            Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFSpectraMonitorTrace
    {
        /// <summary>
        /// Shares the base class's property manager, which the constructor assigns. Its DataSource
        /// is reset on every config change.
        /// </summary>
        private ConfigResources _configResources;
        /// <summary>
        /// Receives the current ConfigData in OnConfigDataChanged and answers every trace count and
        /// trace info query.
        /// </summary>
        private ConfigTraceInfo _traceInfo;

        public ConfigIF()
        {
            this._componentName = CommonData.Resources.ComponentName.PDA;
            this._configResources = new ConfigResources();
            this._configResources.PropertyManager = this._propManager;

            this._traceInfo = new ConfigTraceInfo();
        }

        /// <summary>
        /// モデル名称取得
        /// </summary>
        protected override string GetModelName()
        {
            // Like the other identity getters, this reads _configData without a null check.
            return this._configData.ModelName;
        }

        /// <summary>
        /// ROMバージョン取得
        /// </summary>
        protected override string GetRomVersion()
        {
            return this._configData.ROMVersion;
        }

        /// <summary>
        ///  シリアルナンバー取得
        /// </summary>
        protected override string GetSerialNumber()
        {
            return this._configData.SerialNumber;
        }

        protected override string GetTabLabel()
        {
            return this._configData.GetTabLabel();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "To be thread safe.")]
        protected override void GetConfigOptions(Calvetix.UniversalControl.DataInterfaces.IUCConfigOptions configOptions)
        {
            // PDA support is reported whatever the config holds.
            configOptions.EnablePDA = true;  
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "To be thread safe.")]
        protected override void GetConnectionInfo(Calvetix.UniversalControl.DataInterfaces.IUCConnectionInfo connectionInfo)
        {
            // SharedPort is always true. When there is no config or no connection info, the other
            // fields are left as passed in.
            connectionInfo.SharedPort = true;

            if ((this._configData != null) &&
                (this._configData.ConnectionInfo != null))
            {
                connectionInfo.Address      = this._configData.ConnectionInfo.Address;
                connectionInfo.Details      = this._configData.ConnectionInfo.Details;
                connectionInfo.SubAddress   = this._configData.ConnectionInfo.SubAddress;
                connectionInfo.Type         = this._configData.ConnectionInfo.Type;
            }
        }

        /// <summary>
        /// Descriptions are loaded again only the first time or when the model changes. For
        /// example, SPDM30A data arriving after SPDM20A causes a reload, while SPDM20A again does
        /// not.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            // 取得済みの機種と相違ならプロパティを再取得
            if (!this._propManager.DescriptionLoaded ||
                (data.Model != this._propManager.Model))
            {
                this._propManager.Model = data.Model;
                this._propManager.LoadPropertyDescription();
            }
        }

        /// <summary>
        /// Configデータの変更をアプリケーションに伝える
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            // The resources and the trace info get the new data before the notification, so trace
            // counts are read from the current config.
            this._configResources.DataSource = this._configData;
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
        }

        /// <summary>
        /// クロマトグラム波長数
        /// </summary>
        protected override int NumChromTraces
        {
            get
            {
                // The chromatogram and monitor counts and infos below all come straight from
                // _traceInfo.
                return this._traceInfo.NumChromTraces;
            }
        }

        /// <summary>
        /// クロマトグラム波長情報取得
        /// </summary>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCChromTraceInfo GetChromTraceInfo(
            int traceNumber)
        {
            return this._traceInfo.GetChromTraceInfo(traceNumber);
        }

        /// <summary>
        /// モニタクロマトグラム波長数
        /// </summary>
        protected override int NumMonitorTraces
        {
            get
            {
                return this._traceInfo.NumMonitorTraces;
            }
        }

        /// <summary>
        /// モニタクロマトグラム波長情報取得
        /// </summary>
        protected override Calvetix.UniversalControl.DataInterfaces.IUCMonitorTraceInfo GetMonitorTraceInfo(
            int traceNumber)
        {
            return this._traceInfo.GetMonitorTraceInfo(traceNumber);
       }

        /// <summary>
        /// Gets the total number of U V spectrum traces.
        /// </summary>
        public int GetTotalNumberOfUVSpectrumTraces()
        {
            // These interface members also delegate to _traceInfo, using the same trace numbering
            // it defines.
            return this._traceInfo.NumSpectrumTraces;
        }

        /// <summary>
        /// Gets the U V spectrum trace info.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="traceConfig">The trace config.</param>
        public void GetUVSpectrumTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCUVSpectrumTraceInfo traceConfig)
        {
            traceConfig = this._traceInfo.GetSpectrumTraceInfo(traceNumber);
        }

        /// <summary>
        /// Gets the spectra monitor trace info.
        /// </summary>
        /// <param name="traceNumber">The trace number.</param>
        /// <param name="traceConfig">The trace config.</param>
        public void GetSpectraMonitorTraceInfo(int traceNumber, out Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoBase traceConfig)
        {
            traceConfig = this._traceInfo.GetSpectrumMonitorTraceInfo(traceNumber);
        }

        /// <summary>
        /// Gets the total number of spectra monitor traces.
        /// </summary>
        public int GetTotalNumberOfSpectraMonitorTraces()
        {
            return this._traceInfo.NumSpectrumMonitorTraces;
        }


        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get
            {
                return this._configResources;
            }
        }

        #region AutoConfig

        /// <summary>
        /// Only the first module in Configurations is read. Its ID picks the model, and the
        /// descriptions are reloaded on a change, as in OnSetConfigData.
        /// </summary>
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            Calvetix.BELRARO.CBM20A.CommonData.CbmConfigData moduleConfig
                    = data.Configurations[0];

            EnumPDAType data_model = this.GetModelType(moduleConfig.ID);
            // 取得済みの機種と相違ならプロパティを再取得
            if (!this._propManager.DescriptionLoaded ||
                (data_model != this._propManager.Model))
            {
                this._propManager.Model = data_model;
                this._propManager.LoadPropertyDescription();
            }

            // The manager is already set to the new model here, so a config created at this point
            // gets that model's defaults.
            if (this._configData == null)
            {
                this._configData = new ConfigData();
                this._propManager.SetDefaultPropertyValue(this._configData);
            }

            // The connection info is replaced as a whole, with SharedPort true and without
            // Details.
            this._configData.ConnectionInfo = this.GetConnectionInfo(data);
            this._configData.Model = data_model; 
            // Name, serial number and ROM version are overwritten only when the device reports
            // them non-empty, so stored values survive blank reports.
            if (!string.IsNullOrEmpty(moduleConfig.Name))
            {
                this._configData.ModelName = moduleConfig.Name;
            }
            if (!string.IsNullOrEmpty(moduleConfig.SerialNo))
            {
                this._configData.SerialNumber = moduleConfig.SerialNo;
            }
            if (!string.IsNullOrEmpty(moduleConfig.RomVersion))
            {
                this._configData.ROMVersion = moduleConfig.RomVersion;
            }

            this._configData.HasDeviceConfig = true;
            this._configData.DemoMode = data.DemoMode;
        }
        #endregion

        #region 監査証跡用

        /// <summary>
        /// Gets a string for Audit Trail.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            // Each settings string is parsed in a new ConfigIF, so this instance's config is not
            // touched.
            ReportData rptBefore  = this.ConvertSettitngToReprotForAuditTrail(oldSettings);
            ReportData rptAfter   = this.ConvertSettitngToReprotForAuditTrail(newSettings);

            AuditTrailApplication application = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return application.GetAuditTrailString(rptBefore, rptAfter); 
        }

        /// <summary>
        /// Gets a XML for Audit Trail.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData rptBefore = this.ConvertSettitngToReprotForAuditTrail(xmlOldSettings);
            ReportData rptAfter = this.ConvertSettitngToReprotForAuditTrail(xmlNewSettings);

            AuditTrailApplication application = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return application.GetAuditTrailXML(rptBefore, rptAfter);
        }

        /// <summary>
        /// Like the audit-trail variant below, but it builds the normal report with GetReportData.
        /// </summary>
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            ConfigIF config = new ConfigIF();
            config.SetConfigSettings(settingXML);
            return config.GetReportData();
        }

        private ReportData ConvertSettitngToReprotForAuditTrail(string settingXML)
        {
            ConfigIF config = new ConfigIF();
            config.SetConfigSettings(settingXML);
            return config.GetReportDataForAuditTrail();
        }

        #endregion

        /// <summary>
        /// 接続情報取得
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            // Copies address, type and sub-address from the auto-config data and forces SharedPort
            // to true.
            return new ConnectionInfo()
            {
                Address = data.ConnectionInfo.Address,
                Type = data.ConnectionInfo.Type,
                SharedPort = true,
                SubAddress = data.ConnectionInfo.SubAddress
            };
        }

        /// <summary>
        /// 機種区分取得
        /// </summary>
        private EnumPDAType GetModelType(int id)
        {
            // The SPDM30A ID maps to SPDM30A. The SPDM20A ID and every other ID map to SPDM20A.
            EnumPDAType modeltype = EnumPDAType.SPDM20A;

            int devId = id;
            switch (devId)
            {
                case Calvetix.BELRARO.CBM20A.CbmNet.LCID.SPDM30A:
                    modeltype = EnumPDAType.SPDM30A;
                    break;
                case Calvetix.BELRARO.CBM20A.CbmNet.LCID.SPDM20A:
                    modeltype = EnumPDAType.SPDM20A;
                    break;
                default:
                    modeltype = EnumPDAType.SPDM20A;
                    break;
            }

            return modeltype;
        }

        /// <summary>
        /// XmlSerializerを取得する
        /// </summary>
        protected override XmlSerializer GetConfigDataSerializer() { return ConfigData.Serializer; }
    }
}
