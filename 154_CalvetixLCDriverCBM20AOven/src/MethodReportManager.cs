/*
 * Builds the report for an oven method by choosing the method data (or the default when none is
 * given), reading the oven model from its configuration XML, and appending sections in a fixed
 * order: General, Advanced, Valve (skipped for the CTO30AS model), then the time program. All
 * sections share one parameter-data factory that resolves named values through the driver's
 * resource strings. The inherited _defaultData, _propertyManager and _systemType feed every step,
 * and GetSerializer supplies the method-data XML serializer to the base class.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CBM20A.Oven.Report;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>
    /// Method Report Manager 
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// Create ReportData
        /// </summary>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument falls back to _defaultData, so every later step reads a non-null
            // target.
            MethodData target = methodData == null ? _defaultData : methodData;

            // Added for Custom support - 20140710
            if (string.IsNullOrEmpty(target.ConfigurationXml))
            {
                // This writes into the caller's MethodData itself, so after the call it carries
                // the default configuration XML.
                target.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // The oven model parsed here sets the report ID, module type and model name, and
            // decides whether the valve section is added.
            OvenProperty oventype = new OvenProperty(target.ConfigurationXml);
            
            ReportData reportData = new ReportData(
                oventype.GetReportID(),
                oventype.GetModuleType(),
                oventype.GetModelName());

            ParameterDataFactory parameterDataFactory = new ParameterDataFactory(
                new LCDriver.LCBase.DefaultStringValueProvider(
                    new DataHelper.NamedValueResoucreHelper(
                        Resources.NamedValues.ResourceManager)));

            ReportItemFilter itemFilter = new ReportItemFilter(target);
            // The filter receives the target and system type before the section factory that uses
            // it is built.
            itemFilter.SystemType = _systemType;

            SectionReportDataFactory sectionReportDataFactory = new SectionReportDataFactory(
              parameterDataFactory,
              ReportSection.ResourceManager,
              itemFilter);               

            // General
            SectionData generalSection = sectionReportDataFactory.Create(
                "General", _propertyManager, target);
            // Sections appear in the report in the order of these Add calls.
            reportData.Add(generalSection);

            // Advanced
            SectionData advancedSection = sectionReportDataFactory.Create(
                "Advanced", _propertyManager, target);
            reportData.Add(advancedSection);

            if (!oventype.IsCTO30AS())
            {
                // Valve
                RotaryValveDataFactory valveDataFactory = new RotaryValveDataFactory(
                    parameterDataFactory, ReportSection.ResourceManager, oventype);

                SectionData valveSection = valveDataFactory.Create(
                    "Valve", _propertyManager, target);
                reportData.Add(valveSection);
            }
            // TimePGM
            Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification timePGMDescription = _propertyManager.GetDescription("TimeProgram");
            IUCKeyValue timePGMKeyValue;
            // The time program's description and value are both looked up by the same key and
            // combined into the last section.
            _propertyManager.GetValue(target, "TimeProgram", out timePGMKeyValue);

            TimePGMKeyIdentificationRepository timePGMKeyIdentificationRepository
                = new TimePGMKeyIdentificationRepository(timePGMDescription, parameterDataFactory);

            SectionData timeProgram = new TimePGMReportDataFactory(
                timePGMKeyValue, timePGMKeyIdentificationRepository).Create();
            reportData.Add(timeProgram);

            return reportData;
        }

        /// <summary>
        /// Get Serializer
        /// </summary>
        /// <returns></returns>
        protected override XmlSerializer GetSerializer()
        {
            return MethodData.Serializer;
        }
    }
}
