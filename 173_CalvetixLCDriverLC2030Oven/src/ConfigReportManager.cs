/*
 * Builds the oven's configuration report by adding named sections to a ReportData, taking
 * parameter text from the NamedValues resources. Which sections are included depends on the model
 * and on whether a valve is installed. ConfigIF's audit-trail code compares two of these reports.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Oven.Report;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.Oven
{
    /// <summary>
    /// レポートに出力するデータを生成するクラスです。
    /// </summary>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {

        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null configuration falls back to the manager's default data, so a report is always
            // produced.
            ConfigData data = (configData == null) ? _defaultData : configData;

            OvenProperty property = new OvenProperty(data);

            ReportData reportData = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());

            {
                ParameterDataFactory paramFactory = new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager)));
                ConfigReportItemFilter reportItemFilter = new ConfigReportItemFilter(data);

                SectionReportDataFactory sectionFactory = new SectionReportDataFactory(paramFactory, Report.ConfigReportSection.ResourceManager, reportItemFilter);

                // Sections appear in the order they are added. For example, an MT model with a
                // valve gets ColumnSettings and then SystemCheckSettings. A non-MT model without a
                // valve gets Valve and then SystemCheckSettings.
                if (!DeviceType.IsMTModel(data.Model))
                {
                    SectionData section = sectionFactory.Create<ConfigData>("Valve", _propertyManager, data);
                    reportData.Add(section);
                }

                if (data.Valve_Installed)
                {
                    SectionData section = sectionFactory.Create<ConfigData>("ColumnSettings", _propertyManager, data);
                    reportData.Add(section);
                }

                {
                    //システムチェック機能設定 SectionDataの作成
                    SectionData section = sectionFactory.Create<ConfigData>("SystemCheckSettings", _propertyManager, data);

                    // SectionDataをReportDataに追加
                    reportData.Add(section);
                }
            }

            return reportData;
        }


        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
