/*
 * Turns a ConfigData into report data. The General and SystemCheckSettings sections are always
 * included, and a connection section with the IP address is added only in stand-alone mode. In
 * audit-trail mode a stand-alone module also gets a DetectorName entry. The items in each section
 * come from the property manager and are filtered by the config.
 */
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.PDA.Report;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Resources;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// Create the IPAddress Data.
        /// </summary>
        /// <param name="config"></param>
        private ParameterData CreateIPAddressData(ConfigData config)
        {
            // Reads ConnectionInfo.Address, so ConnectionInfo must be set. It is called only for
            // stand-alone configs.
            ParameterData data = new ParameterData();
            data.ID = "IPAddress";
            data.Name = ConfigReportStrings.IPAddress;
            data.Value = config.ConnectionInfo.Address;

            return data;
        }

        /// <summary>
        /// Createes the report data.
        /// </summary>
        /// <param name="configData">The data.</param>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null config falls back to the manager's default data, so the report is built from
            // something in every case.
            ConfigData cbmconfigData = (configData == null) ? (this._defaultData) : (configData);
            PDAProperty module = new PDAProperty(cbmconfigData);
            ReportData reportData = new ReportData(module.GetReportID(), module.GetModuleType(), module.GetModelName());

            NamedValueResoucreHelper valueResourceHelper = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager);
            DefaultStringValueProvider stringValueProvider = new DefaultStringValueProvider(valueResourceHelper);
            ParameterDataFactory paramDataFactory = new ParameterDataFactory(stringValueProvider);

            // The filter is built from this config and decides which items each section factory
            // keeps.
            ConfigReportItemFilter configFilter = new ConfigReportItemFilter(cbmconfigData);
            SectionReportDataFactory sectionDataFactory = new SectionReportDataFactory(paramDataFactory, ConfigReportSection.ResourceManager, configFilter);

            SectionData section = sectionDataFactory.Create("General", this._propertyManager, cbmconfigData);
            reportData.Add(section);

            SectionData systemData = sectionDataFactory.Create("SystemCheckSettings", this._propertyManager, cbmconfigData);
            reportData.Add(systemData);

            // The IP address is appended after the section's own items.
            if (cbmconfigData.IsStandAlone)
            {
                SectionData connectionData = sectionDataFactory.Create("ConnectionSettings", this._propertyManager, cbmconfigData);
                ParameterData ipAddressData = CreateIPAddressData(cbmconfigData);
                connectionData.Add(ipAddressData);
                reportData.Add(connectionData);
            }
            // Added only when both audit-trail mode and stand-alone mode are on. Its position is
            // set by the "Model" key.
            if (this._isAuditTrailMode && cbmconfigData.IsStandAlone)
            {
                // Add DetectorName
                reportData.Insert("Model", CreateDetectorNameData(cbmconfigData));
            }

            return reportData;
        }

        /// <summary>
        /// Create the DetectorName Data.
        /// </summary>
        /// <param name="config"></param>
        private ParameterData CreateDetectorNameData(ConfigData config)
        {
            ParameterData data = new ParameterData();
            data.ID = "DetectorName";
            data.Name = ConfigReportStrings.DetectorName;
            data.Value = config.DetectorName;

            return data;
        }

        /// <summary>
        /// XmlSerializerを取得する
        /// </summary>
        protected override XmlSerializer GetSerializer() { return ConfigData.Serializer; }
    }
}
