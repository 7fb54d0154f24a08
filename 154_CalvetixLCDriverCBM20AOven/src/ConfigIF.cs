/*
 * Adapts the oven's configuration to the generic config interface. It builds ConfigData from
 * auto-detected device data and keeps the shared ConfigPropertyManager's model and valve state in
 * step, so the matching property descriptions are loaded. It exposes model name, ROM version,
 * serial number, connection and trace information read from that data. OnSetAutoConfigData
 * resolves the oven model and the left and right valve types from the first detected configuration
 * and the option bytes, and reloads descriptions before filling ConfigData. The audit-trail
 * methods rebuild report data for the old and new settings and pass both to the audit-trail
 * builder, which returns text or XML.
 */
using Calvetix.LCDriver.CBM20A.Oven.Report;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using System;
using System.Xml.Serialization;
using Calvetix.LCDriver.CbmNet;
using CommonDescriptions = Calvetix.LCDriver.CommonData.Resources.ComponentName;
using Calvetix.LCDriver.CBM20A.Oven.AuditTrail;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    public class ConfigIF : UCConfigIFBase<ConfigData,
                                           AutoConfigData,
                                           ConfigPropertyManager,
                                           ConfigReportManager>
    {
        /// <summary>
        /// Wraps the same property manager as this class, so description reloads made through
        /// _propManager are seen by the resources. Its DataSource is repointed on each config
        /// change.
        /// </summary>
        ConfigResources _configResources;
        /// <summary>
        /// Answers every monitor, aux and expected trace query for this class. It receives the
        /// current config on each change.
        /// </summary>
        ConfigTraceInfo _traceInfo;
        /// <summary>
        /// Compared only against "JASPER" in GetOvenValveType. Any other value leaves valve types
        /// as the ID table gives them.
        /// </summary>
        string _systemType;

        /// <summary>
        /// Defaults the system type to "CalvetixLC", so only the "JASPER" system type changes how
        /// valve types are resolved.
        /// </summary>
        public ConfigIF()
            : this("CalvetixLC")
        {
        }

        //V1.2.2.0(JASPER)None製品での使用の為追加
        public ConfigIF(string systemType)
        {
            this._systemType = systemType;
            this._componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.OVEN;
            this._configResources = new ConfigResources();
            // Assigned here because the resources read descriptions through the same manager that
            // OnSetAutoConfigData and OnSetConfigData later reload.
            this._configResources.PropertyManager = this._propManager;
            this._traceInfo = new ConfigTraceInfo();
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

        /// <summary>
        /// SharedPort is always true. When there is no config data or connection info yet, the
        /// result carries only that flag and default values for the rest.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();
            info.SharedPort = true;
            if ((_configData != null) && (_configData.ConnectionInfo != null))
            {
                info.Address = _configData.ConnectionInfo.Address;
                info.Details = _configData.ConnectionInfo.Details;
                info.SubAddress = _configData.ConnectionInfo.SubAddress;
                info.Type = _configData.ConnectionInfo.Type;
            }
            return info;
        }

        /// <summary>
        /// Pushes the model and the valve state into the property manager before reloading, because
        /// the loaded descriptions, and so which rotation properties exist, depend on them.
        /// </summary>
        protected override void OnSetConfigData(ConfigData data)
        {
            this._propManager.Model = data.Model;
            this._propManager.ValveL_Installed = this._configData.ValveL_Installed;
            this._propManager.ValveL_Model = this._configData.ValveL_Model;
            this._propManager.ValveR_Installed = this._configData.ValveR_Installed;
            this._propManager.ValveR_Model = this._configData.ValveR_Model;
            this._propManager.LoadPropertyDescription();
        }

        /// <summary>
        /// Points the resources and the trace info at the current config object, then tells the
        /// trace info to refresh, so trace counts and details follow the new settings.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            this._configResources.DataSource = this._configData;
            this._traceInfo.Config = this._configData;
            this._traceInfo.NotifyConfigChange();
        }

        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // Only the first detected configuration entry is used. Its port selects which option
            // fields hold this oven's valve IDs.
            CbmConfigData cfgData = data.Configurations[0];
            EnumOvenType model = LCID.GetOvenType((int)cfgData.ID);
            // Option bytes are parsed starting at offset 0.
            LcnfOp option = LcnfOp.FromByteArray(data.Option, 0);

            // Index 0 asks for the left valve and index 1 for the right. A valve whose type
            // resolves to None counts as not installed.
            int lid = this.GetOvenValveDeviceID(option, cfgData.Port, 0);
            EnumOvenValveModel ovenModelL = this.GetOvenValveType(lid);
            bool isInstalledL = ovenModelL != EnumOvenValveModel.None;

            int rid = this.GetOvenValveDeviceID(option, cfgData.Port, 1);
            EnumOvenValveModel ovenModelR = this.GetOvenValveType(rid);
            bool isInstalledR = ovenModelR != EnumOvenValveModel.None;

            // Descriptions are reloaded only when none are loaded yet, or when the detected model
            // or any valve state differs from what the manager last loaded. A repeated identical
            // auto-config therefore skips the reload.
            if ((!this._propManager.DescriptionLoaded)
                || (model != this._propManager.Model)
                || (isInstalledL != this._propManager.ValveL_Installed)
                || (isInstalledR != this._propManager.ValveR_Installed)
                || (ovenModelL != this._propManager.ValveL_Model)
                || (ovenModelR != this._propManager.ValveR_Model)
                )
            {
                this._propManager.Model = model;
                this._propManager.ValveL_Installed = isInstalledL;
                this._propManager.ValveL_Model = ovenModelL;
                this._propManager.ValveR_Installed = isInstalledR;
                this._propManager.ValveR_Model = ovenModelR;
                this._propManager.LoadPropertyDescription();
            }

            // A new ConfigData gets its defaults only after the reload above, so the defaults also
            // cover the valve rotation entries the manager adds.
            if (this._configData == null)
            {
                this._configData = new ConfigData();
                this._propManager.SetDefaultPropertyValue(this._configData);
            }
            this._configData.ConnectionInfo = this.GetConnectionInfo(data);

            this._configData.Model = model;

            // Name, serial number and ROM version overwrite existing values only when the device
            // reports a non-empty string; otherwise the earlier values are kept.
            if (!string.IsNullOrEmpty(cfgData.Name))
            {
                this._configData.ModelName = cfgData.Name;
            }

            // The short name falls back to the model name. That name may be one kept from earlier
            // data when the device sent none.
            if (!string.IsNullOrEmpty(cfgData.ShortName))
            {
                this._configData.ModelShortName = cfgData.ShortName;
            }
            else {
                this._configData.ModelShortName = this._configData.ModelName;
            }

            if (!string.IsNullOrEmpty(cfgData.SerialNo))
            {
                this._configData.SerialNumber = cfgData.SerialNo;
            }

            if (!string.IsNullOrEmpty(cfgData.RomVersion))
            {
                this._configData.ROMVersion = cfgData.RomVersion;
            }

            this._configData.ModulePortNumber = cfgData.Port;
            this._configData.ValveL_Model = ovenModelL;
            this._configData.ValveL_Installed = isInstalledL;
            this._configData.ValveR_Model = ovenModelR;
            this._configData.ValveR_Installed = isInstalledR;
            this._configData.HasDeviceConfig = true;
            this._configData.DemoMode = data.DemoMode;
        }

        protected override int NumMonitorTraces
        {
            get { return this._traceInfo.NumMonitorTraces; }
        }

        protected override UniversalControl.DataInterfaces.IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber)
        {
            return _traceInfo.GetMonitorTraceInfo(traceNumber);
        }

        protected override int NumAuxTraces
        {
            get { return this._traceInfo.NumAuxTraces; }
        }

        protected override UniversalControl.DataInterfaces.IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber)
        {
            return _traceInfo.GetAuxTraceInfo(traceNumber);
        }

        protected override UniversalControl.DataInterfaces.IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber)
        {
            return _traceInfo.GetExpectedTraceInfo(traceNumber);
        }
        protected override int NumExpectedTraces
        {
            get { return this._traceInfo.NumExpectedTraces; }
        }

        protected override UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get { return this._configResources; }
        }

        /// <summary>
        /// Unlike the parameterless overload, this copies from the auto-config connection info
        /// without a null check and leaves Details unset.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            ConnectionInfo con = new ConnectionInfo();
            con.Address = data.ConnectionInfo.Address;
            con.Type = data.ConnectionInfo.Type;
            con.SharedPort = true;
            con.SubAddress = data.ConnectionInfo.SubAddress;

            return con;
        }

        /// <summary>
        /// オーブンバルブIDに該当するオーブンバルブの種類を取得します
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private EnumOvenValveModel GetOvenValveType(int id)
        {
            // Under the "JASPER" system type, an FCV12AH ID is reported as FCV32AH. The property
            // manager then picks the _2 rotation description variant instead of _1.
            EnumOvenValveModel type = LCID.GetOvenValveType(id);

            //V1.2.2.0(JASPER)None製品での使用の為追加
            //ロータリー切り替え弁LSは存在しないため設定を上書き
            if (type == EnumOvenValveModel.FCV12AH && this._systemType == "JASPER")
            {
                type = EnumOvenValveModel.FCV32AH;
            }
            return type;
        }

        /// <summary>
        /// Maps the port to option fields: ports 0 to 3 pick ovens A to D, index 0 the left valve
        /// and index 1 the right. For example, port 2 with index 1 returns OvenC_valveR. Any other
        /// port or index returns 0.
        /// </summary>
        private int GetOvenValveDeviceID(LcnfOp cnfOp, int port, int index)
        {
            int deviceID = 0;

            if (index == 0)
            {
                switch (port)
                {
                    case 0: { deviceID = cnfOp.OvenA_valveL; } break;
                    case 1: { deviceID = cnfOp.OvenB_valveL; } break;
                    case 2: { deviceID = cnfOp.OvenC_valveL; } break;
                    case 3: { deviceID = cnfOp.OvenD_valveL; } break;
                }
            }
            else if (index == 1)
            {
                switch (port)
                {
                    case 0: { deviceID = cnfOp.OvenA_valveR; } break;
                    case 1: { deviceID = cnfOp.OvenB_valveR; } break;
                    case 2: { deviceID = cnfOp.OvenC_valveR; } break;
                    case 3: { deviceID = cnfOp.OvenD_valveR; } break;
                }
            }
            return deviceID;
        }

        //データ差分比較用関数
        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A throwaway instance parses the settings, so this instance's config is not touched.
            // It is built with the default system type, whatever this instance's type is.
            ConfigIF ifTmp = new ConfigIF();
            ifTmp.SetConfigSettings(settingXML);
            return ifTmp.GetReportData();
        }

        /// <summary>
        /// configの設定差分全文を取得します。
        /// </summary>
        /// <param name="oldSettings">変更前の設定値</param>
        /// <param name="newSettings">変更後の設定値</param>
        /// <returns></returns>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            //文字列から比較用のデータへ変更
            ReportData oldDatas = ConvertSettitngToReprot(oldSettings);
            ReportData newDatas = ConvertSettitngToReprot(newSettings);

            // Both sides go through the same conversion, so the differences come only from the
            // settings themselves. This method returns the text form.
            AuditTrailApplication app = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return app.GetAuditTrailString(oldDatas, newDatas);
        }

        /// <summary>
        /// OregonにおけるコンフィグのXML表現での差分データを取得します
        /// </summary>
        /// <param name="xmlOldSettings"></param>
        /// <param name="xmlNewSettings"></param>
        /// <returns></returns>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            //文字列から比較用のデータへ変更
            ReportData oldDatas = ConvertSettitngToReprot(xmlOldSettings);
            ReportData newDatas = ConvertSettitngToReprot(xmlNewSettings);

            // Same comparison as GetConfigAuditTrail, but the builder returns the XML form.
            AuditTrailApplication app = new AuditTrailApplication(new ConfigAuditCreatorFactory());
            return app.GetAuditTrailXML(oldDatas, newDatas);
        }

        /// <summary>
        /// ConfigReportManager and GenericIF return this same ConfigData serializer.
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
