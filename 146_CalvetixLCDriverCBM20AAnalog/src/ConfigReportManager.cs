/*
 * Builds the configuration report. Header values come from AnalogProperty, and one General section
 * is filled from the property manager's descriptions using the report section resources.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Analog.Report;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        #region implements
        /// <summary>
        /// ConfigReportデータを構築する
        /// </summary>
        /// <param name="configData"></param>
        /// <returns></returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null configuration falls back to the inherited default data, so a report is still
            // produced.
            ConfigData config = (configData != null) ? configData : _defaultData;

            AnalogProperty aProperty = new AnalogProperty(config);
            ReportData reportData = new ReportData(
                aProperty.GetReportID(),
                aProperty.GetModuleType(),
                aProperty.GetModelName());

            // Parameter values are turned into strings through the module's named-value resources.
            ParameterDataFactory factory = new ParameterDataFactory(
                new DefaultStringValueProvider(new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager)));

            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(factory, ConfigReportSection.ResourceManager);

            // This is the only section added to the report.
            SectionData section = sectionFactory.Create<ConfigData>(
                "General",
                _propertyManager,
                config);

            reportData.Add(section);
            return reportData;
        }
        #endregion
        protected override XmlSerializer GetSerializer()
        {
            // Uses the same shared ConfigData serializer as the other configuration types.
            return ConfigData.Serializer;
        }
    }
}
