/*
 * Builds the report for an oven configuration, falling back to the default data when none is
 * given. One factory produces every section from the report-section resources, the property
 * manager, and a filter built from the same config. Sections are added in a fixed order, and which
 * ones appear depends on the model and the left valve.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.Oven.Resources;
using Calvetix.LCDriver.CBM20A.Oven.Report;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    public class ConfigReportManager : UCReportManagerBase<ConfigData,
                                                           ConfigPropertyManager>
    {
        public override ReportData CreateReportData(ConfigData configData)
        {
            ConfigData config = (configData == null) ? this._defaultData : configData;
            OvenProperty properties = new OvenProperty(config);
            ReportData reportData = new ReportData(properties.GetReportID(), properties.GetModuleType(), properties.GetModelName());
            IReportStringValueProvider provider = new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager));

            ParameterDataFactory paramFactory = new ParameterDataFactory(provider);
            ConfigReportItemFilter filter = new ConfigReportItemFilter(config);
            SectionReportDataFactory sectionFactory =
                new SectionReportDataFactory(paramFactory, ConfigReportSection.ResourceManager, filter);


            SectionData general = sectionFactory.Create("General", (UCPropertiyManager<ConfigData>)this._propertyManager, config);
            reportData.Add(general);

            // An Unknown model gets only the General section.
            if (config.Model == EnumOvenType.Unknown)
            {
                return reportData;
            }

            // Both valve sections are added for every known model, whether or not the valves are
            // installed. Column settings depend on the left valve alone.
            SectionData valveLSettings = sectionFactory.Create("ValveL", (UCPropertiyManager<ConfigData>)this._propertyManager, config);
            reportData.Add(valveLSettings);

            SectionData valveRSettings = sectionFactory.Create("ValveR", (UCPropertiyManager<ConfigData>)this._propertyManager, config);
            reportData.Add(valveRSettings);

            if (config.ValveL_Installed)
            {
                SectionData columnSettings = sectionFactory.Create("ColumnSettings", (UCPropertiyManager<ConfigData>)this._propertyManager, config);
                reportData.Add(columnSettings);
            }

            // System check settings exist only for the CTO30A model, in line with the complex
            // descriptions loaded only for CTO30A.
            if (config.Model == EnumOvenType.CTO30A)
            {
                SectionData systemChecksettings = sectionFactory.Create("SystemCheckSettings", (UCPropertiyManager<ConfigData>)this._propertyManager, config);
                reportData.Add(systemChecksettings);
            }

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
