/*
 * Builds the report for a RID configuration. The header comes from RIDProperty, and two sections,
 * General and SystemCheckSettings, follow. Their parameters come from the property manager, and
 * their text comes from the report-section and named-value resources. A null configuration is
 * replaced by default data, and reading uses the same serializer as ConfigData.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Properties;
using Calvetix.LCDriver.CBM20A.RID.Report;
using Calvetix.LCDriver.LCBase;


namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// ReportManager
    /// </summary>
	public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// create report dat
        /// </summary>
        /// <param name="configData">config data</param>
        /// <returns>report data</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument falls back to the base class's default data, so a report can be
            // produced before any configuration exists.
            ConfigData info = configData == null ? _defaultData : configData;
            RIDProperty property = new RIDProperty(info);
            // Report ID, module type and model name all come from the same RIDProperty wrapper
            // built from the chosen data.
            ReportData report = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());
            //Create Section For Report.
            SectionReportDataFactory sectionReportDataFactory = new SectionReportDataFactory(new ParameterDataFactory
                                                                                                 (
                                                                                                     new DefaultStringValueProvider
                                                                                                         (
                                                                                                         new NamedValueResoucreHelper
                                                                                                             (Resources.NamedValues.ResourceManager)
                                                                                                     )
                                                                                                 ), Report.ConfigReportSection.ResourceManager);

            // Section names are keys into the ConfigReportSection resources. The two sections are
            // added in this order, General first, then SystemCheckSettings.
            SectionData section1 = sectionReportDataFactory.Create("General", _propertyManager, info);
            report.Add(section1);


            SectionData section = sectionReportDataFactory.Create("SystemCheckSettings", _propertyManager, info);
            report.Add(section);
                                                                               

            return report;
        }

        /// <summary>
        /// XMLSerializer
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            // Sharing ConfigData.Serializer keeps report input and stored settings on one XML
            // format.
            return ConfigData.Serializer;
        }

    }
}
