/*
 * Builds report data for the system controller configuration with two sections, General and
 * SystemSettings. Both are generated from section resources by a factory that applies
 * ConfigReportItemFilter, and an IP address parameter is inserted into SystemSettings. When no
 * configuration is given, the manager's default data is reported instead.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using CBM20A_Resource = Calvetix.LCDriver.CBM20A.SystemController.Resources;
namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>Config設定のレポートフォーマット変換クラス</summary>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        #region private method
        /// <summary>
        /// ParameterDataの作成
        /// </summary>
        private ParameterData CreateIPAddressData(ConfigData config)
        {
            // Builds a parameter from ConnectionInfo.Address, so config.ConnectionInfo must not be
            // null when this is called.
            ParameterData data = new ParameterData();
            data.ID = "IPAddress";
            data.Name = CBM20A_Resource.ConfigReportStrings.IPAddress;
            data.Value = config.ConnectionInfo.Address;

            return data;
        }
        #endregion

        #region public method

        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument falls back to _defaultData, so a report is still produced without
            // configuration.
            ConfigData config = (configData == null ? _defaultData : configData);

            //ModuleProperty取得用クラス
            SystemControllerProperty systemProp = new SystemControllerProperty(config);

            // ReportData初期化
            Calvetix.LCDriver.DataHelper.ReportData ret = new Calvetix.LCDriver.DataHelper.ReportData(systemProp.GetReportID(), systemProp.GetModuleType(), systemProp.GetModelName());
           
            //リソースヘルパー
            var numValueHelper = new global::Calvetix.LCDriver.DataHelper.NamedValueResoucreHelper(CBM20A_Resource.NamedValues.ResourceManager, new global::Calvetix.LCDriver.CBM20A.SystemController.Report.NamedValueIDConverter(), false);
            var pvh = new global::Calvetix.LCDriver.CBM20A.SystemController.Report.StringValueProvider(numValueHelper, systemProp);

            var pf = new ParameterDataFactory(pvh); //名前付きの値用

            // The filter receives the same config, so which items appear can depend on the values
            // being reported.
            var filter = new global::Calvetix.LCDriver.CBM20A.SystemController.Report.ConfigReportItemFilter(config);
            var factory = new SectionReportDataFactory(pf, global::Calvetix.LCDriver.CBM20A.SystemController.Report.ConfigReportSection.ResourceManager, filter);

            // General
            var genSec = factory.Create<ConfigData>("General", _propertyManager, config);
            ret.Add(genSec); //General

            //SystemSettings
            var sysSet = factory.Create<ConfigData>("SystemSettings", _propertyManager, config);
            // The IP address is not part of the generated section, so it is added by hand here.
            var sample = CreateIPAddressData(config);
            // Inserts the IP address parameter relative to the existing FastLC item of the
            // section.
            sysSet.Insert("FastLC", sample);
            ret.Add(sysSet); //System settings

            return ret;

        }

        #endregion

        #region シリアライズ関連

        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
       
        #endregion
    }

}
