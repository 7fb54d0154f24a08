/*
 * Produces the configuration report text for the PDA driver. CreateReportText builds a ReportType
 * holding device name and simulation mode parameters, one section derived from the instrument's
 * CBM settings, and the signal table from PDATableFormatter. It serializes that to XML and hands
 * it to ReportFormatter along with the registered table formatter. The configuration is parsed
 * from XML once in the constructor and only read afterwards.
 */
using Calvetix.ChromeleonDriver.DataHelper;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.Configuration
{
    class ReportCreator
    {
        private static readonly string ReportID = "Choromeleon_PDA_Report";
        private static readonly string DevicieNameID = "PDA_Device_Name";
        private static readonly string IsSimulationModeID = "PDA_Simulataion_Mode";
        private static readonly string PDAReportSectionID = "Choromeleon_PDA_Section";
        private static readonly string ConfigReportTypeSectionsID = "General";

        private DDKConfig _configuration;

        public ReportCreator(string configration)
        {
            _configuration = new DDKConfig(configration);
        }

        public string CreateReportText()
        {
            ReportType reportType = CreateReportType();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ReportType));
            StringWriter stringWriter = new StringWriter();
            xmlSerializer.Serialize(stringWriter, reportType);
            // The key is the same ID that CreateReportSignalList puts on its table, which links
            // the table in the serialized report to this formatter.
            var tableFormatter = new Dictionary<string, ITableFormatter>();
            tableFormatter.Add(PDATableFormatter.PDATableID, new PDATableFormatter());

            var reportFormatter = new ReportFormatter(stringWriter.ToString(), tableFormatter);
            return reportFormatter.Format();
        }

        private ReportType CreateReportType()
        {
            List<ParameterType> parameterList = this.CreateReportParameterType();
            List<SectionType> sectionTypeList = this.CreateReportSectionType();
            List<TableType> tableTypeList = new PDATableFormatter().CreateReportSignalList(_configuration.DeviceSettings.SignalSettingsList);
            // The device name is the report's title and also appears as a parameter.
            ReportType reportType = ReportHelper.CreateReportType(ReportID, _configuration.DeviceSettings.DeviceName);
            reportType.Parameter = parameterList.ToArray();
            reportType.Section = sectionTypeList.ToArray();
            reportType.Table = tableTypeList.ToArray();
            return reportType;
        }

        private List<ParameterType> CreateReportParameterType()
        {
            var deviceName = ReportHelper.CreateParmeterType(DevicieNameID, ReportString.LabelDeviceName, _configuration.DeviceSettings.DeviceName);
            var simulationMode = ReportHelper.CreateParmeterType(IsSimulationModeID, ReportString.LabelSimulationMode, ReportString.OffSimulationMode);
            if (_configuration.IsSimulationMode)
            {
                simulationMode.Value = ReportString.OnSimulationMode;
            }
            List<ParameterType> parameterList = new List<ParameterType>();
            parameterList.Add(deviceName);
            parameterList.Add(simulationMode);
            return parameterList;
        }

        private List<SectionType> CreateReportSectionType()
        {
            // CBM report
            DeviceSettings deviceSettings = _configuration.DeviceSettings;
            //RapidControl
            var rcCreator = new RCCreator(_configuration.PackageKey);
            // Instrument SetUp tab
            IUCConfigIFFormatConfigSettingsXML rcConfig = rcCreator.CreateConfigIF(deviceSettings.ModuleID) as IUCConfigIFFormatConfigSettingsXML;
            ((IUCConfigIFBase)rcConfig).SetConfigSettings(_configuration.DeviceSettings.CBMConfiguration);
            // The formatted CBM settings are text that is parsed below as an XML-serialized
            // ReportType, so its sections can be merged into this report.
            string jsonString = rcConfig.FormatConfigSettingsXML();
            // XML -> CS object
            XmlReaderSettings xmlrdset = new XmlReaderSettings();
            StringReader strrdr = new StringReader(jsonString);
            XmlReader xmlrd = XmlReader.Create(strrdr, xmlrdset);
            XmlSerializer serializer = new XmlSerializer(typeof(ReportType));
            // If the text cannot be deserialized, XmlSerializer throws InvalidOperationException,
            // which propagates out of CreateReportText.
            ReportType rightConfigReport = serializer.Deserialize(xmlrd) as ReportType;

            IUCConfigOptions configOptions;
            ((IUCConfigIFBase)rcConfig).GetConfigOptions(out configOptions);
            // Create section type object
            var sectionType = ReportHelper.CreateSectionType(PDAReportSectionID, "PDA: " + configOptions.TabLabel);
            // Collects every top-level section except General; these become the subsections of the
            // single PDA section.
            List<SectionType> sectionTypeList = new List<SectionType>();

            foreach (var section in rightConfigReport.Section)
            {
                // The section with ID "General" supplies the PDA section's parameters and table.
                // If several sections match, the last one wins; if none matches, the PDA section
                // has only subsections.
                if (section.ID == ConfigReportTypeSectionsID)
                {
                    sectionType.Parameter = section.Parameter;
                    sectionType.Section = section.Section;
                    sectionType.Table = section.Table;
                }
                else
                {
                    sectionTypeList.Add(section);
                }
            }
            // This replaces the Section value copied from General, so the PDA section's
            // subsections are exactly the other top-level sections collected above.
            sectionType.Section = sectionTypeList.ToArray();
            // The result is always a one-element list, which CreateReportType stores as the
            // report's sections.
            List<SectionType> sectiontypeList = new List<SectionType>();
            sectiontypeList.Add(sectionType);
            return sectiontypeList;
        }
    }
}
