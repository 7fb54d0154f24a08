/*
 * Builds report data for an analog method from its MethodData. The configuration XML inside the
 * data is parsed to get the report ID, module type and model name. A parameter factory is then
 * assembled from localized named values, units and an end-time-aware wrapper. An item filter bound
 * to the same data is added, and one "General" section is produced. When the data or its
 * configuration is missing, the base class's default data fills the gap.
 */
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using System.Resources;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// Reportの生データを作ります
        /// DataHelperのLCReportDataに詰めます。
        /// </summary>
        public override ReportData CreateReportData(MethodData methodData)
        {
            MethodData useMethodData;
            // A null argument falls back to _defaultData, so the report always has data to read.
            if (methodData == null)
            {
                useMethodData = _defaultData;
            }
            else
            {
                useMethodData = methodData;
            }

            // An empty configuration is filled from the default data by writing into the object
            // itself. A caller's MethodData therefore comes back with ConfigurationXml set.
            if (string.IsNullOrEmpty(useMethodData.ConfigurationXml))
            {
                useMethodData.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // The configuration XML supplies the report header values used on the next line.
            AnalogProperty analogProperty = new AnalogProperty(useMethodData.ConfigurationXml);

            ReportData reportData = new ReportData(analogProperty.GetReportID(), analogProperty.GetModuleType(), analogProperty.GetModelName());

            // --- NamedValue切り替え使用
            Report.NamedValueIDConverter converter = new Report.NamedValueIDConverter(useMethodData);
            // Named-value strings come from the NamedValues resources, with IDs remapped by a
            // converter that sees the current method data.
            NamedValueResoucreHelper resourceHelper = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, converter, false);
            DefaultStringValueProvider provider = new DefaultStringValueProvider(resourceHelper);

            ReportUnitProvider unitProvider = new ReportUnitProvider(useMethodData);

            ParameterDataFactory factory = new ParameterDataFactory(provider, unitProvider);
            // Wraps the base factory so that parameter creation goes through the end-time-aware
            // factory.
            WithEndTimeParameterFactory sectionParameterFactory = new WithEndTimeParameterFactory(factory);
            Report.ReportItemFilter itemFilter = new Report.ReportItemFilter(useMethodData);

            SectionReportDataFactory reportDataFactory = new SectionReportDataFactory(sectionParameterFactory, Report.ReportSection.ResourceManager, itemFilter);

            // 汎用パネル
            SectionData sectionData = reportDataFactory.Create<MethodData>("General", _propertyManager, useMethodData);
            // The report holds only this single "General" section.
            reportData.Add(sectionData);

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
