/*
 * Builds report data for one ConfigData. The header values come from AnalogProperty, and the one
 * "General" section comes from the property manager and this module's named-value resources.
 */
using Calvetix.BELRARO.CBM20A.Analog.Report;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// レポート作成を行うConfigReportManager クラスです。<br />
    /// </summary>
    public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// レポートデータを作成します。
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        /// <returns>レポートデータ</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null config falls back to the base class's _defaultData.
            ConfigData data = configData == null ? _defaultData : configData;

            var device = new AnalogProperty(data);
            // The header holds the Type name as ID, the fixed AD module type and the model name.
            var reportData = new ReportData(device.GetReportID(), device.GetModuleType(), device.GetModelName());

            // Values are converted in a chain. Named-value resources feed a string provider, which
            // feeds the parameter factory, which feeds the section factory that uses the
            // ConfigReportSection resources.
            var namedValueHelper = new NamedValueResoucreHelper(Calvetix.BELRARO.CBM20A.Analog.Resources.NamedValues.ResourceManager);
            var stringValueProvider = new DefaultStringValueProvider(namedValueHelper);
            var parameterDataFactory = new ParameterDataFactory(stringValueProvider);
            var sectionReportDataFactory = new SectionReportDataFactory(parameterDataFactory, ConfigReportSection.ResourceManager);

            // Only the "General" section is created, so the report has exactly one section.
            var sectionData = sectionReportDataFactory.Create("General", _propertyManager, data);

            reportData.Add(sectionData);

            return reportData;
        }

        /// <summary>
        /// コンフィグデータのシリアライザを取得します。
        /// </summary>
        /// <returns>コンフィグデータのシリアライザ</returns>
        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
