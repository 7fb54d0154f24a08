/*
 * Builds the configuration report for an oven, using the manager's default data when no ConfigData
 * is given. It assembles a chain of named-value resources, string provider, parameter factory and
 * item filter that the section factory uses to fill each section. Sections are added in a fixed
 * order that depends on model and valve state. For example, a CTO30A with a left valve gets
 * General, ValveL, ValveR, ColumnSettings and SystemCheckSettings, while a CTO30AS gets only
 * General.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using System.Xml.Serialization;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using Calvetix.BELRARO.CBM20A.Oven.Report;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.DataHelper;

    /// <summary>
    /// Config Report Manager.
    /// </summary>
    public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {

        /// <summary>
        /// Creates the ReportData.
        /// </summary>
        /// <param name="configData">Config Data</param>
        /// <returns>ReportData</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null input is replaced by _defaultData, so a report is always produced.
            var srcData = (configData == null ? _defaultData : configData);

            // The report ID, module type and model name in the header are read from this wrapper
            // around the source data.
            OvenProperty dataModel = new OvenProperty(srcData);

            ReportData reportData =
                new ReportData(dataModel.GetReportID(), dataModel.GetModuleType(), dataModel.GetModelName());

            NamedValueResoucreHelper namedValueResouceHelp =
                new NamedValueResoucreHelper(NamedValues.ResourceManager);

            DefaultStringValueProvider stringValueProvider =
                new DefaultStringValueProvider(namedValueResouceHelp);

            ParameterDataFactory parameterDataFactory =
                new ParameterDataFactory(stringValueProvider);

            // The filter receives the source data, so which items appear can depend on the current
            // settings.
            ConfigReportItemFilter itemFilter
                = new ConfigReportItemFilter(srcData);

            SectionReportDataFactory sectionDataFac
                = new SectionReportDataFactory(
                        parameterDataFactory,
                        ConfigReportSection.ResourceManager,
                        itemFilter);

            SectionData generalSectionData
                = sectionDataFac.Create<ConfigData>("General", _propertyManager, srcData);
            reportData.Add(generalSectionData);

            // CTO30AS stops after General and gets no valve, column or system-check sections.
            if (srcData.Model == EnumOvenType.CTO30AS)
            {
                return reportData;
            }

            // The ValveL and ValveR sections are added for all other models even when no valve is
            // installed.
            SectionData valveLSectionData
                = sectionDataFac.Create<ConfigData>("ValveL", _propertyManager, srcData);
            reportData.Add(valveLSectionData);

            SectionData valveRSectionData
                = sectionDataFac.Create<ConfigData>("ValveR", _propertyManager, srcData);
            reportData.Add(valveRSectionData);

            // Column settings are tied to the left valve only; a right valve alone does not add
            // this section.
            if (srcData.ValveL_Installed)
            {
                SectionData valveParamSectionData
                    = sectionDataFac.Create<ConfigData>("ColumnSettings", _propertyManager, srcData);
                reportData.Add(valveParamSectionData);
            }

            // System-check settings are added only for CTO30A, which matches the only model for
            // which the property manager loads the rotation descriptions.
            if (srcData.Model == EnumOvenType.CTO30A)
            {
                SectionData sysCheckSectionData
                    = sectionDataFac.Create<ConfigData>("SystemCheckSettings", _propertyManager, srcData);
                reportData.Add(sysCheckSectionData);
            }

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }

    }
}
