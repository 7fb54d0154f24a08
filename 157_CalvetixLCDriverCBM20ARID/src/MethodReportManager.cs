/*
 * Builds a method report from method data. It takes the given data, or the default when none is
 * given, and reads the report header from its configuration XML. It then adds five named sections
 * through one shared section factory and a time program section through its own factory, in a
 * fixed order. Every value resolver is built from the same selected data, so all sections read
 * consistent values.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.RID.Report;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.RID.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.LCBase;

namespace Calvetix.LCDriver.CBM20A.RID
{
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to _defaultData, so a report can always be produced.
            MethodData selData =(methodData == null)? _defaultData: methodData;
            if (string.IsNullOrEmpty(selData.ConfigurationXml))
            {
                // This writes into whichever object was selected, so a caller's methodData keeps
                // the default configuration XML after this call.
                selData.ConfigurationXml = _defaultData.ConfigurationXml;
            }
            RIDProperty ridProp = new RIDProperty(selData.ConfigurationXml);
            // The report ID, module type and model name all come from the configuration XML, so it
            // must be filled before this point.
            ReportData report = new ReportData(ridProp.GetReportID(), ridProp.GetModuleType(), ridProp.GetModelName());

            NamedValueIDConverter converter = new NamedValueIDConverter(selData);
            NamedValueResoucreHelper resource = new NamedValueResoucreHelper(Calvetix.LCDriver.CBM20A.RID.Resources.NamedValues.ResourceManager, converter, false);
            ReportUnitProvider unitProvider = new ReportUnitProvider(selData);
            ParameterDataFactory parameterFactory = new ParameterDataFactory(new StringValueProvider(resource), unitProvider);
            // The end-time wrapper applies only to the named sections; the time program repository
            // gets the unwrapped parameterFactory.
            IParameterSectionFactory factory = new WithEndTimeParameterFactory(parameterFactory);
            ReportItemFilter reportItemFilter = new ReportItemFilter(selData);
            SectionReportDataFactory sectionFactory = 
                new SectionReportDataFactory(
                    factory, 
                    Calvetix.LCDriver.CBM20A.RID.Report.ReportSection.ResourceManager,
                    reportItemFilter);

            //generalセクションの追加
            SectionData generalSection = sectionFactory.Create<MethodData>("General", _propertyManager, selData);
            // Sections appear in the order they are added: General, Advanced, RecorderSettings,
            // RecycleValve, AutopurgeSettings, then the time program.
            report.Add(generalSection);
            //adavancedセクション追加
            SectionData advancedSection = sectionFactory.Create<MethodData>("Advanced", _propertyManager, selData);
            report.Add(advancedSection);

            //RecorderSettingsセクションの追加
            SectionData recorderSection = sectionFactory.Create<MethodData>("RecorderSettings", _propertyManager, selData);
            report.Add(recorderSection);
            //Recycleセクションの追加
            SectionData recycleSection = sectionFactory.Create<MethodData>("RecycleValve", _propertyManager, selData);
            report.Add(recycleSection);
            //Autopurgeセクションの追加
            SectionData autopurgeSection = sectionFactory.Create<MethodData>("AutopurgeSettings", _propertyManager, selData);
            report.Add(autopurgeSection);
            //TimePorogramの追加
            TimePGMKeyIdentificationRepository tkiRpo =
                new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), parameterFactory);
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timePGMKeyValue;
            // The time program value is read through the property manager rather than from a
            // section factory.
            _propertyManager.GetValue(selData, "TimeProgram", out timePGMKeyValue);
            TimePGMReportDataFactory timePGMReportDataFactory = new TimePGMReportDataFactory(timePGMKeyValue, tkiRpo);
            SectionData timePGMSection = timePGMReportDataFactory.Create();
            report.Add(timePGMSection);

            return report;
        }

        protected override XmlSerializer GetSerializer()
        {
            // The shared MethodData serializer is returned, so the base class reads and writes the
            // same XML shape as method data.
            return MethodData.Serializer;
        }
    }
}
