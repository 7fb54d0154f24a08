/*
 * Builds the printable report for a pump method as an ordered list of sections. CreateReportData
 * falls back to the default method data, derives a PumpProperty from the configuration XML, and
 * wires a string-value provider, unit provider and item filter into one parameter factory that
 * every section factory shares. Sections are appended in a fixed order, with some nested inside
 * others and some present only under conditions. GetSerializer hands the base class the MethodData
 * serializer.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.Report;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.Pump.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// pump method report manager
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// create report data
        /// </summary>
        /// <param name="methodData">method data</param>
        /// <returns>report data</returns>
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to the stored default data; the configuration fallback
            // below then writes into whichever object was chosen, so a caller's method with empty
            // ConfigurationXml ends up holding the default XML.
            MethodData method = methodData == null ? this._defaultData : methodData;
            if (String.IsNullOrEmpty(method.ConfigurationXml))
            {
                method.ConfigurationXml = this._defaultData.ConfigurationXml;
            }

            // The pump property supplies the report header values and is passed to the valve,
            // mobile phase, gradient and autopurge factories and to the time program value
            // creator.
            PumpProperty property = new PumpProperty(method.ConfigurationXml, method);

            ReportData report = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());
            PumpStringValueProvider stringValueProvider = new PumpStringValueProvider(
                new NamedValueResoucreHelper(
                    NamedValues.ResourceManager,
                    new NamedValueIDConverter(),
                    false),
                property,
                method);
            ReportUnitProvider unitProvider = new ReportUnitProvider(method);
            // One parameter factory serves every section, so all sections resolve named values and
            // units the same way.
            ParameterDataFactory parameterFactory = new ParameterDataFactory(stringValueProvider, unitProvider);
            // The filter is handed only to the generic section factory, so it affects General,
            // CompressibilitySettings, Advanced and InitConc but not the specialised factories.
            ReportItemFilter filter = new ReportItemFilter(method);
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(
                parameterFactory,
                ReportSection.ResourceManager,
                filter);

            // The key string selects which group of properties from the property manager goes into
            // the section.
            SectionData sectionData = sectionFactory.Create(
                "General",
                this._propertyManager,
                method);
            report.Add(sectionData);

            FlowPGMReportFactory flowPGMFactory = new FlowPGMReportFactory(
                parameterFactory,
                method);
            SectionData flowTPSectionData = flowPGMFactory.Create();
            report.Add(flowTPSectionData);

            MobilePhaseSwitchingValveDataFactory mobilePhaseSwitchingValveFactory =
                new MobilePhaseSwitchingValveDataFactory(
                    parameterFactory,
                    ReportSection.ResourceManager,
                    property);
            SectionData mobilePhaseSwitchignValveData = mobilePhaseSwitchingValveFactory.Create(
                "MobilePhaseSwitchingValve", 
                this._propertyManager, 
                method);
            report.Add(mobilePhaseSwitchignValveData);

            MobilePhaseSettingsFactory mobilePhaseSettingsFactory = new MobilePhaseSettingsFactory(
                parameterFactory,
                ReportSection.ResourceManager,
                property);

            // Compressibility is built here but never added to the report directly; it is nested
            // as a child of the mobile phase settings section.
            SectionData compressibilitySectionData = sectionFactory.Create(
                "CompressibilitySettings",
                this._propertyManager,
                method);
            
            SectionData mobilePhaseSettingsData = mobilePhaseSettingsFactory.Create(
                "MobilePhaseSettings",
                this._propertyManager,
                method);

            mobilePhaseSettingsData.Add(compressibilitySectionData);

            report.Add(mobilePhaseSettingsData);

            // When the pump property reports no gradient adjustment support, the section is left
            // out with no placeholder.
            if (property.GradientAdjustmentSupported)
            {
                GradientAdjustmentFactory gradientAdjustmentFactory = new GradientAdjustmentFactory(
                    parameterFactory,
                    ReportSection.ResourceManager,
                    property);
                SectionData gradientAdjustmentSectionData =
                    gradientAdjustmentFactory.Create(
                    "GradientAdjustment",
                    this._propertyManager,
                    method);
                report.Add(gradientAdjustmentSectionData);
            }

            SectionData advancedSectionData = sectionFactory.Create(
                "Advanced",
                this._propertyManager,
                method);

            report.Add(advancedSectionData);

            AutopurgeDataFactory autopurgeDataFactory = new AutopurgeDataFactory(parameterFactory, ReportSection.ResourceManager, property);

            SectionData autoPurgeData = autopurgeDataFactory.Create(
                "AutopurgeSettings",
                this._propertyManager,
                method);

            // Initial concentrations are nested inside the autopurge section; a null autopurge
            // section (no purge step) is left out and they stand in the report by themselves.
            SectionData initConcSectionData = sectionFactory.Create(
                "InitConc",
                this._propertyManager,
                method);

            if (autoPurgeData != null)
            {
                autoPurgeData.Add(initConcSectionData);

                report.Add(autoPurgeData);
            }
            else
            {
                report.Add(initConcSectionData);
            }

            List<TimeProgramData> timePGMs = method.TimeProgram;

            // The time program section goes last and only when the method has at least one row, so
            // an empty program adds nothing.
            if (timePGMs.Count > 0)
            {
                TimePGMReportDataFactory_IntegratedLC timePGMFactory = new TimePGMReportDataFactory_IntegratedLC(
                    timePGMs, 
                    new TimeProgramCommandValueCreator(property));

                SectionData timePGMSectionData = timePGMFactory.Create();
                report.Add(timePGMSectionData);
            }

            return report;
        }

        /// <summary>
        /// serializer
        /// </summary>
        /// <returns>serializer</returns>
        protected override XmlSerializer GetSerializer()
        {
            // The base class uses this serializer to read and write MethodData.
            return MethodData.Serializer;
        }
    }
}
