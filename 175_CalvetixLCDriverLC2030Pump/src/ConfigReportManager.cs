/*
 * Builds the device report for a pump configuration by wrapping the configuration in a
 * PumpProperty and chaining resource helpers into a section factory. The report sections are then
 * added in a fixed order. Serialization of the configuration is handed to the serializer that
 * ConfigData exposes.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.Pump.Report;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// デバイスレポートを管理するクラスです。
    /// </summary>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>レポートデータを作成します。
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        /// <returns>
        /// レポートデータ。コンフィグデータがnullの場合は既定のデータから作成します。
        /// </returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument makes the report describe the manager's default configuration
            // instead of failing.
            ConfigData data = (configData == null) ? _defaultData : configData;

            PumpProperty pp = new PumpProperty(data);
            // The header's report ID, module type and model name all come from the same
            // PumpProperty.
            ReportData rd = new ReportData(pp.GetReportID(), pp.GetModuleType(), pp.GetModelName());

            //--------------------------------
            //設定値文字列と設定値IDの変換子
            //--------------------------------
            NamedValueIDConverter nvIDConverter = new NamedValueIDConverter();

            //--------------------------------
            //表示文字列オブジェクトのプロバイダ
            //--------------------------------
            NamedValueResoucreHelper nvrHelper = new NamedValueResoucreHelper(
                    NamedValues.ResourceManager,
                    nvIDConverter,
                    false);
            // Display strings for setting values come through the converter and the NamedValues
            // resources, with the PumpProperty passed alongside.
            IReportStringValueProvider strVProv = new StringValueProvider(nvrHelper, pp);

            ParameterDataFactory pdFactory = new ParameterDataFactory(strVProv);

            // The filter is built from the same data, so which items appear can depend on this
            // configuration.
            IReportItemFilter itemFilter = new Report.ConfigReportItemFilter(data);

            SectionReportDataFactory srdFactory = new SectionReportDataFactory(
                pdFactory,
                ConfigReportSection.ResourceManager,
                ConfigReportStrings.ResourceManager,
                itemFilter);
            // Each Create call names a section key for the factory's ConfigReportSection and
            // ConfigReportStrings resources; sections reach the report in the order General,
            // SolenoidValve, ChannelSettings when present, then SystemCheckSettings.
            SectionData generalSection = srdFactory.Create<ConfigData>("General", _propertyManager, data);
            rd.Add(generalSection);

            //=== SolenoidValveセクション
            SectionData solenoidValveSection = srdFactory.Create<ConfigData>("SolenoidValve", _propertyManager, data);
            rd.Add(solenoidValveSection);

            //=== ChannelSettingsセクション
            if (CommonData.DeviceType.IsMTModel(data.Model))
            {
                // For an MT model the channel section goes in at top level and Channel1 and
                // Channel2 are nested inside it, not added to the report directly; other models
                // get no channel section.
                SectionData channelSettingsSection = srdFactory.Create<ConfigData>("ChannelSettings", _propertyManager, data);
                rd.Add(channelSettingsSection);

                SectionData ch1 = srdFactory.Create<ConfigData>("Channel1", _propertyManager, data);
                SectionData ch2 = srdFactory.Create<ConfigData>("Channel2", _propertyManager, data);
                channelSettingsSection.Add(ch1);
                channelSettingsSection.Add(ch2);
            }

            //=== SystemCheckSettingsセクション
            SectionData systemCheckSettingsSection = srdFactory.Create<ConfigData>("SystemCheckSettings", _propertyManager, data);
            rd.Add(systemCheckSettingsSection);

            return rd;
        }

        /// <summary>Xmlシリアライザを取得します。
        /// </summary>
        /// <returns>コンフィグデータ用XMLシリアライザ</returns>
        protected override XmlSerializer GetSerializer()
        {
            // Returns the static serializer that ConfigData provides for its own XML form.
            return ConfigData.Serializer;
        }
    }
}
