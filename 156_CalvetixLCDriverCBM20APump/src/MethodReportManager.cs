/*
 * Builds the printable report for a pump method by reading the method through the property manager
 * and appending sections in a fixed order: general, flow program, solenoid valve, compressibility,
 * auto purge with initial concentration, and time program. One PumpProperty parsed from the
 * method's configuration XML decides the report header, the model-specific value strings and
 * whether the compressibility section appears. All section factories share one
 * ParameterDataFactory, so value text and units come from the same providers throughout. The
 * serializer override hands MethodData's own XmlSerializer to the base class.
 */
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Report;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.LCBase;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null method falls back to _defaultData. When the configuration XML is empty, it is
            // copied from the defaults onto that same object, so a caller's MethodData keeps the
            // default XML after this call.
            MethodData tmpMethodData = (methodData == null) ? _defaultData : methodData;
            if (string.IsNullOrEmpty(tmpMethodData.ConfigurationXml))
            { 
                tmpMethodData.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // The pump property is built first because the header, the string provider and the
            // solenoid valve and compressibility factories all read it.
            PumpProperty tmpPumpProperty = new PumpProperty(tmpMethodData.ConfigurationXml);
            ReportData resultSection = new ReportData(tmpPumpProperty.GetReportIDString(), tmpPumpProperty.GetOperationModeString(), tmpPumpProperty.GetModelName());
            PumpStringValueProvider stringValueProvider = new PumpStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager, new Report.NamedValueIDConverter(), false), tmpPumpProperty, tmpMethodData);
            ReportUnitProvider unitProvider = new ReportUnitProvider(tmpMethodData);
            ParameterDataFactory paramDataFactory = new ParameterDataFactory(stringValueProvider, unitProvider);
            ReportItemFilter reportItemFilter = new ReportItemFilter(tmpMethodData);

            SectionReportDataFactory srFactory = new SectionReportDataFactory(paramDataFactory, ReportSection.ResourceManager, reportItemFilter);
            SectionData tmpData = srFactory.Create<MethodData>("General", _propertyManager, tmpMethodData);
            resultSection.Add(tmpData);

            // ----- Flow Program -----
            FlowPGMReportFactory flowPGMReportFactory = new FlowPGMReportFactory(this._propertyManager.GetDescription("FlowProgram"), paramDataFactory);
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue flowProgramValue;
            this._propertyManager.GetValue(tmpMethodData, "FlowProgram", out flowProgramValue);
            SectionData sectionData = flowPGMReportFactory.Create(flowProgramValue);
            resultSection.Add(sectionData);

            // ----- Solenoid Valve -----
            SolenoidValveDataFactory solenoidValveDataFactory = new SolenoidValveDataFactory(paramDataFactory, ReportSection.ResourceManager, tmpPumpProperty);
            SectionData tmpSolenoidValveData = solenoidValveDataFactory.Create("SolenoidValve", _propertyManager, tmpMethodData);
            resultSection.Add(tmpSolenoidValveData);

            // ----- Compressibility -----
            if (tmpPumpProperty.IsCompressibilitySettingsEnabled())
            {
                CompressibilityDataFactory compressibilityDataFactory = new CompressibilityDataFactory(paramDataFactory, ReportSection.ResourceManager, tmpPumpProperty.IsQuaternaryLPGE());
                SectionData tmpCompressibility = compressibilityDataFactory.Create("Compressibility", _propertyManager, tmpMethodData);
                resultSection.Add(tmpCompressibility);
            }

            // ----- Auto Purge -----
            AutopurgeDataFactory autopurgeDataFactory = new AutopurgeDataFactory(paramDataFactory, ReportSection.ResourceManager);
            SectionData autopurge = autopurgeDataFactory.Create("AutopurgeSettings", _propertyManager, tmpMethodData);
            // A null result from the auto purge factory drops the section. The initial
            // concentration block goes with it, because it is nested inside the auto purge section
            // and not added at the top level.
            if (autopurge != null)
            {
                SectionData tmpInitConc = srFactory.Create<MethodData>("InitConc", _propertyManager, tmpMethodData);
                autopurge.Add(tmpInitConc);
                resultSection.Add(autopurge);
            }

            // ----- Time Program -----
            TimePGMKeyIdentificationRepository timePGMKeyWords = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), paramDataFactory);
            Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue timePGMValue;
            _propertyManager.GetValue(tmpMethodData, "TimeProgram", out timePGMValue);
            // Unlike the other sections, the time program factory takes the key value and the
            // keyword repository in its constructor, and its Create takes no arguments.
            sectionData = new TimePGMReportDataFactory(timePGMValue, timePGMKeyWords).Create();
            resultSection.Add(sectionData);

            return resultSection;
        }

        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
