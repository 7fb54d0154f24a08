/*
 * Builds the report data for a PDA configuration. A null ConfigData falls back to the base's
 * default data. A PDAProperty wrapper supplies the report ID, module type and model name. A
 * section factory then combines the property manager's descriptions with the data to build
 * sections. Two sections are added in a fixed order, General then SystemCheckSettings, so they
 * appear in the report data in that order.
 */
using IntegratedResources = global::Calvetix.LCDriver.LC2030.PDA.Resources;
using IntegratedReport = global::Calvetix.LCDriver.LC2030.PDA.Report;
using ReportBase = global::Calvetix.LCDriver.LCBase;
using DataHelper = global::Calvetix.LCDriver.DataHelper;
using ValDat = global::Calvetix.LCDriver.LC2030.PDA.ValDat;
using CommonData = Calvetix.LCDriver.CommonData ; 
using System.Xml.Serialization;

namespace Calvetix.LCDriver.LC2030.PDA
{
    public class ConfigReportManager : DataHelper.UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        public override Calvetix.LCDriver.DataHelper.ReportData CreateReportData(ConfigData configData)
        {
            ConfigData useData = (null == configData)? _defaultData: configData;
            IntegratedReport.PDAProperty pdaProperty = new IntegratedReport.PDAProperty(useData);

            DataHelper.ReportData ret = new DataHelper.ReportData (pdaProperty.GetReportID(), pdaProperty.GetModuleType(), pdaProperty.GetModelName());

            // Values are resolved through the NamedValues resources, wrapped in a default string
            // provider, then a parameter factory, and finally a section factory that also reads
            // the ConfigReportSection resource table.
            ReportBase.SectionReportDataFactory sectionDataReportDataFactory = new ReportBase.SectionReportDataFactory(new ReportBase.ParameterDataFactory(new ReportBase.DefaultStringValueProvider(new DataHelper.NamedValueResoucreHelper(IntegratedResources.NamedValues.ResourceManager))), IntegratedReport.ConfigReportSection.ResourceManager);
            {
                // The string is the section key passed to the factory, and each block builds one
                // section from the same data and property manager.
                DataHelper.SectionData section = sectionDataReportDataFactory.Create("General", _propertyManager, useData);
                ret.Add(section);
            }

            {
                DataHelper.SectionData section = sectionDataReportDataFactory.Create("SystemCheckSettings", _propertyManager, useData);
                ret.Add(section);
            }
			return ret;
		}

        /// <summary>
        /// This is the same serializer that ConfigUIData.Set and Get use, so reports read the XML
        /// form the UI writes.
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
