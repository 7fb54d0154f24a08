/*
 * Adapts a CBM-20A sub-controller to the generic unit-configuration base class. It keeps one
 * ConfigDataB, filled either from saved settings or from auto-detected device data. The shared
 * property manager's descriptions are reloaded whenever the model changes. A resources object
 * exposes the current data through the same property manager. Audit-trail text or XML is built by
 * parsing two settings strings in separate instances and comparing the resulting report data.
 */
namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
    using System;
    using System.Xml.Serialization;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.DataHelper.AuditTrail;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// CBM-20A用SubControllerConfigIFクラスです。
    /// UCLabExplorerに追加するUC名が、管理用のUniName。
    /// 名称やアイコンは、
    /// UCConfigIFBaseから、統合する。
    /// </summary>
    public class SubconbConfigIF : Calvetix.LCDriver.DataHelper.UCConfigIFBase<ConfigDataB, AutoConfigData, ConfigPropertyManagerB, ConfigReportManagerB>
    {
        /// <summary>
        /// 温度制御ユニット
        /// </summary>
        private const int DEVICEID_SUBCVP = 193;

        /// <summary>
        /// CBM-20バルブＵＵユニット(ペルチェ対応)
        /// </summary>
        private const int DEVICEID_FCV10AL = 208;

        /// <summary>
        /// CBM-20バルブＵＵユニット(オープン系)
        /// </summary>
        private const int DEVICEID_FCV11AL = 209;

        /// <summary>
        /// CBM-20高圧モニタリングユニット
        /// </summary>
        private const int DEVICEID_FCV12AH = 210;

        /// <summary>
        /// CBM-20高圧混液型脱気ユニット
        /// </summary>
        private const int DEVICEID_FCV14AH = 212;

        /// <summary>
        /// CBM-20除泡型脱気ユニット
        /// </summary>
        private const int DEVICEID_DGU10A = 224;

        private ConfigResourcesB _configResources;

        public SubconbConfigIF()
        {
            _componentName = Calvetix.LCDriver.CommonData.Resources.ComponentName.SUBCONB;
            _configResources = new ConfigResourcesB();
            // The resources object uses the same property manager as this instance, so
            // descriptions loaded later are visible to it without further wiring.
            _configResources.PropertyManager = _propManager;
        }
        protected override void OnConfigDataChanged()
        {
            // The resources object holds a reference to the data object itself, so it must be
            // rebound here each time the base class replaces _configData.
            _configResources.DataSource = _configData;
        }
        protected override void OnSetConfigData(ConfigDataB data)
        {
            // Descriptions are loaded at most once per model: a reload happens only if none has
            // been loaded yet or the incoming data names a different model.
            if (!_propManager.DescriptionLoaded || data.Model != _propManager.Model)
            {
                _propManager.Model = data.Model;
                _propManager.LoadPropertyDescription();
            }
        }
        protected override void OnSetAutoConfigData(AutoConfigData data)
        {
            // The cast throws if the first configuration entry is not a CbmConfigData.
            Calvetix.LCDriver.CommonData.CbmConfigData subconData = (Calvetix.LCDriver.CommonData.CbmConfigData)data.Configurations[0];

            //機種区分の取得
            Calvetix.LCDriver.CommonData.EnumSubControllerType new_type = this.GetModelType(subconData.ID);

            if (new_type != _propManager.Model)
            {
                _propManager.Model = new_type;
                _propManager.LoadPropertyDescription();
            }

            // Defaults are applied only when no data exists yet. Otherwise, earlier user settings
            // survive repeated auto-configuration, and only connection, model, identity strings
            // and flags below are overwritten.
            if (_configData == null)
            {
                _configData = new ConfigDataB();
                _propManager.SetDefaultPropertyValue(_configData);
            }

            _configData.ConnectionInfo = this.GetConnectionInfo(data);
            _configData.Model = new_type;
            //モデル名の設定
            if (!string.IsNullOrEmpty(subconData.Name))
                _configData.ModelName = subconData.Name;
            //シリアル番号の設定
            if (!string.IsNullOrEmpty(subconData.SerialNo))
                _configData.SerialNumber = subconData.SerialNo;
            //バージョン番号の設定
            if (!string.IsNullOrEmpty(subconData.RomVersion))
                _configData.ROMVersion = subconData.RomVersion;
            _configData.HasDeviceConfig = true;
			_configData.DemoMode = data.DemoMode;
        }
        /// <summary>
        /// These getters dereference _configData without a null check, so they need data set by one
        /// of the paths above first.
        /// </summary>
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
        /// Always returns a new object with SharedPort set, even when no data or connection exists.
        /// Copying the fields keeps callers from changing the stored ConnectionInfo.
        /// </summary>
        protected override ConnectionInfo GetConnectionInfo()
        {
            ConnectionInfo info = new ConnectionInfo();
            info.SharedPort = true;
            if (_configData != null)
            {
                if (_configData.ConnectionInfo != null)
                {
                    info.Address = _configData.ConnectionInfo.Address;
                    info.Details = _configData.ConnectionInfo.Details;
                    info.SubAddress = _configData.ConnectionInfo.SubAddress;
                    info.Type = _configData.ConnectionInfo.Type;
                }
            }
            return info;
        }
#region IUniConfig
        /// <summary>
        ///     Gets the configuration resources of this instance.
        /// </summary>
        /// <value>
        /// A Calvetix.UniversalControl.ResourceInterfaces.IUCResources implementation this instance hold.
        /// </value>
        protected override Calvetix.UniversalControl.ResourceInterfaces.IUCResources ConfigResources
        {
            get { return _configResources; }
        }
#endregion
        /// <summary>
        /// Unlike the parameterless overload, Details is not copied from the detected connection,
        /// so it stays unset after auto-configuration.
        /// </summary>
        private ConnectionInfo GetConnectionInfo(AutoConfigData data)
        {
            return new ConnectionInfo() { Address = data.ConnectionInfo.Address, Type = data.ConnectionInfo.Type, SharedPort = true, SubAddress = data.ConnectionInfo.SubAddress };
        }

        private Calvetix.LCDriver.CommonData.EnumSubControllerType GetModelType(int id)
        {
            return Calvetix.LCDriver.CommonData.EnumSubControllerType.OptionBoxVpB;
        }

        private ReportData ConvertSettitngToReprot(string settingXML)
        {
            // A throwaway instance parses the settings, so building report data never changes this
            // instance's configuration or loaded descriptions.
            SubconbConfigIF ConfigIF = new SubconbConfigIF();
            ConfigIF.SetConfigSettings(settingXML);
            return ConfigIF.GetReportData();
        }

        /// <summary>
        /// Each settings string is turned into report data by a separate parse. Both are then
        /// handed to AuditTrailApplication with the sub-controller audit creator factory, which
        /// builds the text.
        /// </summary>
        public override string GetConfigAuditTrail(string oldSettings, string newSettings)
        {
            ReportData afterData = ConvertSettitngToReprot(oldSettings);
            ReportData beforeData = ConvertSettitngToReprot(newSettings);

            return new AuditTrailApplication(
                    new Subcontroller.AuditTrail.ConfigAuditCreatorFactory()).GetAuditTrailString(afterData, beforeData);

        }

        /// <summary>
        /// Same flow as the text form, but the comparison result is returned as XML.
        /// </summary>
        public override string GetConfigAuditTrailXML(string xmlOldSettings, string xmlNewSettings)
        {
            ReportData afterData = ConvertSettitngToReprot(xmlOldSettings);
            ReportData beforeData = ConvertSettitngToReprot(xmlNewSettings);

            return new AuditTrailApplication(
                    new Subcontroller.AuditTrail.ConfigAuditCreatorFactory()).GetAuditTrailXML(afterData, beforeData);
        }
        protected override XmlSerializer GetConfigDataSerializer()
        {
            return ConfigDataB.Serializer;
        }
        protected override XmlSerializer GetAutoConfigDataSerializer()
        {
            return Calvetix.LCDriver.CommonData.AutoConfigData.Serializer;
        }


    }
}
