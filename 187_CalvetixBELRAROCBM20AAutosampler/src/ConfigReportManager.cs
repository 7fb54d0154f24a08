/*
 * Builds the printable configuration report for the autosampler from a ConfigData, falling back to
 * the manager's default data when none is given. CreateReportData chains a named-value helper, a
 * string value provider, a parameter factory and a filtered section factory, then adds the
 * General, RackChanger, NeedleStrokeSettings and SystemCheckSettings sections in that order. For
 * the SIL30ACMP model, an "InjectionType" parameter is then added to the General section. XML
 * serialization uses the shared ConfigData.Serializer.
 */
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Autosampler.Report;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Class ConfigReportManager
    /// </summary>
    public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// Adds the injection type entry only for the SIL30ACMP model, and at most once, placing it
        /// directly after the external-input synchronization entry when that entry is present.
        /// </summary>
        private void CreateAndAddInjectionTypeForSIL30ACMP(ConfigData config, NamedValueResoucreHelper namedValueResourceRepository, SectionData sectionGeneralToBeAdd)
        {
            // Insert "Injection type" to "General" for SIL-30AC/MP
            if (config.Model != EnumSamplerType.SIL30ACMP)
            {
                return;
            }

            string oneID = "InjectionType";
            // Skipping an existing ID keeps the General section from listing the injection type
            // twice if the section factory already produced it.
            if (sectionGeneralToBeAdd.Parameter.Exists(oneParameter => oneParameter.ID == oneID))
            {
                // If already contained, just return
                return;
            }

            // The display name comes from the named-string resources under the key
            // "DESC_InjectionType", and the value comes from the named-value helper, which is
            // passed "Direct" as its second argument.
            var resourceManager = Resources.NamedStrings.ResourceManager;
            ParameterData data = new ParameterData();
            data.ID = oneID;
            data.Name = resourceManager.GetString("DESC_" + oneID);
            data.Value = namedValueResourceRepository.GetStringValue(oneID, "Direct");

            List<ParameterData> sectionParameterList = sectionGeneralToBeAdd.Parameter;
            ParameterData targetParam = sectionParameterList.FirstOrDefault(oneParameter => oneParameter.ID == "SynchronizeInjectionWithExternalInput");
            if (targetParam != null)
            {
                // Insertion goes one slot past the anchor: if
                // "SynchronizeInjectionWithExternalInput" sits at index 3, the new entry lands at
                // index 4 and later entries shift down by one.
                int indexToInsert = sectionParameterList.IndexOf(targetParam) + 1;
                sectionParameterList.Insert(indexToInsert, data);
            }
            else
            {
                // Without the anchor entry, the injection type goes to the end of the General
                // list.
                sectionParameterList.Add(data);
            }
        }

        /// <summary>
        /// Creates the report data.
        /// </summary>
        /// <param name="configData">The configuration data.</param>
        /// <returns>Report data.</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument means the report describes this manager's default configuration
            // instead.
            ConfigData actualData = (configData == null) ? this._defaultData : configData;

            AutosamplerProperty property = new AutosamplerProperty(actualData);
            string reportID = property.GetReportID();
            string type = property.GetModuleType();
            string model = property.GetModelName();

            ReportData report = new ReportData(reportID, type, model);
            // The value helper built here is handed to the factory chain and also to the injection
            // type insertion, so both read values from the same named-value resources.
            NamedValueResoucreHelper namedValueResourceRepository = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager);
            DefaultStringValueProvider provider = new DefaultStringValueProvider(namedValueResourceRepository);
            ParameterDataFactory parameterDataFactory = new ParameterDataFactory(provider);
            var itemFilter = new ConfigReportItemFilter(actualData);
            var reportFactory = new SectionReportDataFactory(parameterDataFactory, ConfigReportSection.ResourceManager, itemFilter);

            // General
            SectionData reportCGeneral = reportFactory.Create("General", _propertyManager, actualData);
            report.Add(reportCGeneral);

            // Runs after the General section has been added to the report and edits that section's
            // own parameter list.
            CreateAndAddInjectionTypeForSIL30ACMP(actualData, namedValueResourceRepository, reportCGeneral);

            // RackChanger
            SectionData reportCRackChanger = reportFactory.Create("RackChanger", _propertyManager, actualData);
            report.Add(reportCRackChanger);

            // Needle stroke settings are built by a separate table factory that takes no item
            // filter, unlike the sections built by reportFactory.
            ConfigNeedleStrokeTableFactory needleFactory = new ConfigNeedleStrokeTableFactory(parameterDataFactory, ConfigReportSection.ResourceManager);
            SectionData reportCNeedleStroke = needleFactory.Create("NeedleStrokeSettings", _propertyManager, actualData);
            report.Add(reportCNeedleStroke);

            // System check settings
            SectionData reportCSystemCheckSettings = reportFactory.Create("SystemCheckSettings", _propertyManager, actualData);
            report.Add(reportCSystemCheckSettings);

            return report;
        }

        /// <summary>
        /// Gets the serializer.
        /// </summary>
        /// <returns>Serializer of the config.</returns>
        protected override XmlSerializer GetSerializer()
        {
            // This is the same serializer that GenericIF returns for configuration data.
            return ConfigData.Serializer;
        }
    }
}
