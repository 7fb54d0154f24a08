/*
 * Builds the report for a pump method. It first settles which method data and configuration XML to
 * use, then takes the report header from a PumpProperty parsed from that XML. Section data is then
 * appended by several factories that all share one ParameterDataFactory. Sections go in a fixed
 * order: General, flow program, solenoid valve, compressibility when the configuration enables it,
 * autopurge with the initial concentration nested inside it when present, and finally the time
 * program. The base class's _propertyManager and _defaultData supply descriptions, values and
 * fallbacks throughout.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using System.Xml.Serialization;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Pump.Report;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            //Data準備
            MethodData data;
            data = methodData == null ? _defaultData : methodData;
            // When the chosen data has no configuration XML, the default XML is written into that
            // same object. A MethodData passed in by the caller is therefore changed in place
            // before the report is built.
            if (string.IsNullOrEmpty(data.ConfigurationXml))
            {
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }
            // The header strings below come from this single parse of the configuration XML, as do
            // the solenoid valve and compressibility steps.
            PumpProperty pumpProperty = new PumpProperty(data.ConfigurationXml);

            //ReportData
            ReportData reportData = new ReportData(
                pumpProperty.GetReportIDString(),
                pumpProperty.GetOperationModeString(),
                pumpProperty.GetModelName());

            //Section Data
            NamedValueResoucreHelper namedValueResourceHelper = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, new NamedValueIDConverter(), false);
            PumpStringValueProvider reportStringValueProvider = new PumpStringValueProvider(namedValueResourceHelper, pumpProperty, data);
            ReportUnitProvider unitProvider = new ReportUnitProvider(data);
            // The string provider, unit provider and filter all read the same data. This one
            // parameterDataFactory is handed to every section factory below, so all sections
            // format their values through it.
            ParameterDataFactory parameterDataFactory =
                new ParameterDataFactory(reportStringValueProvider, unitProvider);
            ReportItemFilter filter = new ReportItemFilter(data);

            SectionReportDataFactory sectionReportDataFactory = new SectionReportDataFactory(
                parameterDataFactory, ReportSection.ResourceManager, filter);

            //General
            SectionData generalData = sectionReportDataFactory.Create("General", _propertyManager, data);
            reportData.Add(generalData);

            //FlowPGM
            FlowPGMReportFactory flowPGMReportFactory = new FlowPGMReportFactory(_propertyManager.GetDescription("FlowProgram"), parameterDataFactory);
            IUCKeyValue flowProgram;
            // The flow program is fetched as one key-value node through the out parameter and
            // given whole to its own factory, not to the generic section factory.
            _propertyManager.GetValue(data, "FlowProgram", out flowProgram);
            SectionData flowPGMData = flowPGMReportFactory.Create(flowProgram);
            reportData.Add(flowPGMData);

            //SolenoidValve
            SolenoidValveDataFactory solenoidValveDataFactory = new SolenoidValveDataFactory(parameterDataFactory, ReportSection.ResourceManager, pumpProperty);
            SectionData solenoidValveData = solenoidValveDataFactory.Create("SolenoidValve", _propertyManager, data);
            reportData.Add(solenoidValveData);

            //Compressibility
            if (pumpProperty.IsCompressibilitySettingsEnabled())
            {
                CompressibilityDataFactory compressibilityDataFactory = new CompressibilityDataFactory(parameterDataFactory, ReportSection.ResourceManager);
                SectionData compressibilityData = compressibilityDataFactory.Create("Compressibility", _propertyManager, data);
                reportData.Add(compressibilityData);
            }

            //Autopurge
            AutopurgeDataFactory autopurgeDataFactory = new AutopurgeDataFactory(parameterDataFactory, ReportSection.ResourceManager);
            SectionData autopurgeData = autopurgeDataFactory.Create("AutopurgeSettings", _propertyManager, data);
            // A null autopurge section adds nothing. In that case InitConc is left out too,
            // because this method adds it only as a child of the autopurge section.
            if (autopurgeData != null)
            {
                SectionData initConcData = sectionReportDataFactory.Create("InitConc", _propertyManager, data);
                autopurgeData.Add(initConcData);
                reportData.Add(autopurgeData);
            }
            TimePGMKeyIdentificationRepository timePGMIdentyfy = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), parameterDataFactory);
            IUCKeyValue timePGM;
            // The time program follows the flow-program pattern: the raw node goes to its factory,
            // and the key identification is built from the TimeProgram description.
            _propertyManager.GetValue(data, "TimeProgram", out timePGM);
            TimePGMReportDataFactory timePGMReportData = new TimePGMReportDataFactory(timePGM, timePGMIdentyfy);
            SectionData timePGMData = timePGMReportData.Create();
            reportData.Add(timePGMData);
            return reportData;
        }
        protected override XmlSerializer GetSerializer()
        {
            // Overrides the base hook to return the serializer exposed by MethodData.
            return MethodData.Serializer;
        }
    }
}
