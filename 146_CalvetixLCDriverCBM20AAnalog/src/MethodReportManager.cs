/*
 * Builds the printable report for a method from its configuration XML, which supplies the report
 * ID, module type and model name. The report holds a single "General" section, produced by a
 * factory chain that resolves strings, units and item filtering against the same method object.
 * Saved method data is read and written with the shared MethodData serializer.
 */
using Calvetix.LCDriver.DataHelper;
using System.Xml.Serialization;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Analog.Resources;
using NamedValues = Calvetix.LCDriver.CBM20A.Analog.Resources.NamedValues;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            MethodData target = methodData == null ? _defaultData : methodData;

            // An empty configuration is filled in from the defaults by assignment, so the
            // passed-in method object itself ends up holding the default configuration XML.
            if (string.IsNullOrEmpty(target.ConfigurationXml))
            {
                target.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // detector property wrapper
            AnalogProperty detectorProperty = new AnalogProperty(target.ConfigurationXml);

            // レポートデータ作成
            ReportData reportData = new ReportData(detectorProperty.GetReportID(), detectorProperty.GetModuleType(), detectorProperty.GetModelName());

            // report item section factory
            var idConverter = new Report.NamedValueIDConverter(target);
            // Default display strings come from the NamedValues resources, with their IDs mapped
            // through the converter built from this method.
            var defaultStringValueProvide = new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager, idConverter, false));
            var unitProvider = new ReportUnitProvider(target);
            var parameterFactory = new WithEndTimeParameterFactory(
                new ParameterDataFactory(defaultStringValueProvide, unitProvider));
            var itemFilter = new Report.ReportItemFilter(target);
            var analogSectionFactory = new SectionReportDataFactory(parameterFactory, Report.ReportSection.ResourceManager, itemFilter);
            SectionData sectionData = analogSectionFactory.Create("General", _propertyManager, target);
            reportData.Add(sectionData);
            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
