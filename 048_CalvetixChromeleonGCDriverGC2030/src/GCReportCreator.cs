/*
 * Builds the plain-text configuration report for a GC2030 configuration by assembling a ReportType
 * tree, serializing it to XML and passing that XML to ReportFormatter. Module sections come first:
 * each extracted device's configuration interface formats its settings as report XML, which is
 * deserialized and wrapped under a "Model:" heading. A Lines section and a Used signals section
 * follow. The serial number, ROM version and unit ID found in the first section are moved up to
 * the report's top-level parameters. UpdateMap must supply the line label map before
 * CreateReportText, since the Lines section reads it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class GCReportCreator
    {
        /// <summary>
        /// Maps a line value to its display label and is set by UpdateMap; a line value missing
        /// from it shows as an empty label in the report.
        /// </summary>
        private Dictionary<int, string> _map = null;
        private static readonly string ParamIDSerialNo = "SerialNo";
        private static readonly string ParamIDRomVer = "RomVer";
        private static readonly string ParamIDUnitID = "UnitID";

        /// <summary>
        /// Keeps a reference to the caller's dictionary, so changes the caller makes to it later
        /// appear in the next report.
        /// </summary>
        public void UpdateMap(Dictionary<int, string> map)
        {
            _map = map;
        }

        /// <summary>
        /// The table built below holds a single entry, so the text is the formatted report plus a
        /// line break, or just a line break when formatting failed.
        /// </summary>
        public string CreateReportText(GCConfig config, long currentLine)
        {
            Dictionary<string, string> resultTable = CreateModuleIDConfigXMLTable(config, currentLine);
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> result in resultTable)
            {
                sb.AppendLine(result.Value);
            }
            return sb.ToString();
        }

        private Dictionary<string, string> CreateModuleIDConfigXMLTable(GCConfig config, long currentLine)
        {
            Dictionary<string, string> resultTable = new Dictionary<string, string>();
            // One UCCreator for the package builds a configuration interface per module ID; a
            // module whose interface lacks settings-XML formatting is left out of the report.
            UCCreator creator = new UCCreator(config.PackageKey);

            List<SectionType> sections = new List<SectionType>();
            foreach (IDeviceSettings deviceSettings in config.GetExtractedDeviceSettingsList())
            {
                IUCConfigIFFormatConfigSettingsXML configSettingsProvider = creator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as IUCConfigIFFormatConfigSettingsXML;
            if (configSettingsProvider != null)
                {
                    // The device's CBM configuration is set on the interface before its XML and
                    // options are requested from it.
                    configSettingsProvider.SetConfigSettings(deviceSettings.CBMConfiguration);
                    string xml = configSettingsProvider.FormatConfigSettingsXML();

                    XmlReaderSettings settings = new XmlReaderSettings();
                    try
                    {
                        using (StringReader sr = new StringReader(xml))
                        using (XmlReader xr = XmlReader.Create(sr, settings))
                        {
                            XmlSerializer serializer = new XmlSerializer(typeof(ReportType));
                            ReportType report = serializer.Deserialize(xr) as ReportType;

                            IUCConfigOptions options;
                            configSettingsProvider.GetConfigOptions(out options);

                            // A module without a module ID is dropped; continue leaves both using
                            // blocks, disposing the readers, and moves to the next device.
                            if (options.ModuleID == null)
                                continue;

                            // The module's report content is nested under a new section titled
                            // "Model:" plus the tab label; the deserialized parameters go on it
                            // directly and its subsections are copied over in order.
                            SectionType section = ReportHelper.CreateSectionType("ModelName", "Model:" + options.TabLabel);

                            List<SectionType> sectionList = new List<SectionType>();
                            section.Parameter = report.Parameter;

                            foreach (SectionType one in report.Section)
                                sectionList.Add(one);
                            section.Section = sectionList.ToArray();

                            sections.Add(section);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any failure while parsing this module's XML is logged with the raw XML
                        // appended and only this module is skipped, so the rest of the report is
                        // still built.
                        DriverLogger logger = new DriverLogger("Calvetix.CMGC2030.GCReportCreator", string.Empty);
                        logger.LogMessage(EAuditLevel.Error, "failed to create report section. [ConfiggReportXML]" + xml, ex);
                    }
                }
            }


            SectionType lineSection = ReportHelper.CreateSectionType("GC2030LineSection", "Lines");
            List<SectionType> lineSections = new List<SectionType>();
            CMLineConfig lineSettings = new CMLineConfig(config);

            // Labels are looked up by the integer value of each configured line; with a map of {1:
            // "A"}, a line value of 1 shows "A" and a value of 2 shows an empty label.
            string itemlabel1 = _map.ContainsKey((int)lineSettings.GetLine1()) ? _map[(int)lineSettings.GetLine1()] : "";
            string itemlabel2 = _map.ContainsKey((int)lineSettings.GetLine2()) ? _map[(int)lineSettings.GetLine2()] : "";
            List<ParameterType> lineParams = new List<ParameterType>();
            lineParams.Add(ReportHelper.CreateParameterType("Line1", "Line 1", itemlabel1));
            lineParams.Add(ReportHelper.CreateParameterType("Line2", "Line 2", itemlabel2));
            lineSection.Parameter = lineParams.ToArray();

            List<DeviceNameSettings> settingsList = config.CreateDeviceNameSettings();
            foreach (DeviceNameSettings setting in settingsList)
            {
                // Each device-name setting gets its own subsection whose IDs carry the setting
                // name: a name "GC1" yields section ID "LineDeviceName_GC1" and parameter IDs
                // "LineUnitID_GC1" and "LineLine_GC1".
                SectionType eachLineSection = ReportHelper.CreateSectionType(string.Format("{0}_{1}", "LineDeviceName", setting.Name), setting.Name);
                List<ParameterType> eachLineParamList = new List<ParameterType>();
                eachLineParamList.Add(ReportHelper.CreateParameterType(string.Format("{0}_{1}", "LineUnitID", setting.Name), "Unit ID", setting.UnitID));
                eachLineParamList.Add(ReportHelper.CreateParameterType(string.Format("{0}_{1}", "LineLine", setting.Name), "Line", setting.Line));
                eachLineSection.Parameter = eachLineParamList.ToArray();
                lineSections.Add(eachLineSection);
            }
            lineSection.Section = lineSections.ToArray();
            sections.Add(lineSection);


            SectionType sgnlSection = ReportHelper.CreateSectionType("GC2030LineSection", "Used signals");
            List<SectionType> sgnlSections = new List<SectionType>();
            ConfigSearchService service = new ConfigSearchService();

            // Signals are walked in the order this call returns them, once per device in
            // DeviceSettingsList; a signal appears once for each device whose parent-info provider
            // resolves its ID, and not at all when none does.
            List<ISignalSettings> sgnlSettings = service.GetAllChromSpectrumSettingsOrdered(config);
            List<IDeviceSettings> deviceSettingsList = config.DeviceSettingsList;
            foreach (IDeviceSettings one in deviceSettingsList)
            {
                SignalParentInfoProvider infoProvider = config.GetSignalParentInfoProvider(one.ModuleID, one.DeviceOrder);
                foreach (ISignalSettings sgnlSetting in sgnlSettings)
                {
                    string parentModuleID, parentDeviceName;
                    if (infoProvider.TryGetInfo(sgnlSetting.SignalID, out parentModuleID, out parentDeviceName))
                    {
                        // The section is titled with the resolved parent device name while the
                        // parameter IDs are keyed by signal ID; Factor becomes text through
                        // string.Format with the current culture.
                        SectionType eachSgnlSection = ReportHelper.CreateSectionType(string.Format("{0}_{1}", "GC2030EachSignal", parentDeviceName), parentDeviceName); 
                        List<ParameterType> eachSgnlParamList = new List<ParameterType>();
                        eachSgnlParamList.Add(ReportHelper.CreateParameterType(string.Format("{0}_{1}", "Signal_Devicename", sgnlSetting.SignalID), "Device name", sgnlSetting.Name)); 
                        eachSgnlParamList.Add(ReportHelper.CreateParameterType(string.Format("{0}_{1}", "Signal_Unit", sgnlSetting.SignalID), "Unit", sgnlSetting.Unit)); 
                        eachSgnlParamList.Add(ReportHelper.CreateParameterType(string.Format("{0}_{1}", "Signal_Factor", sgnlSetting.SignalID),"Factor", string.Format("{0}", sgnlSetting.Factor))); 
                        eachSgnlSection.Parameter = eachSgnlParamList.ToArray();
                        sgnlSections.Add(eachSgnlSection);
                    }
                }
            }
            sgnlSection.Section = sgnlSections.ToArray();
            sections.Add(sgnlSection);
                

            // This must run before the next line, which strips serial number, ROM version and unit
            // ID from the first section. sections[0] is the first module section when one was
            // made, otherwise the Lines section, whose parameters match none of those IDs.
            List<ParameterType> topParameterList = CreateReportParameterType(sections[0].Parameter, config);
            sections[0].Parameter = CreateReportSectionParameter(sections[0].Parameter);
            // The report ID is fixed and the device name is the report's title; the sections
            // follow in the order they were added above.
            ReportType reportType = ReportHelper.CreateReportType("ConfigReportID", config.DeviceName);
            reportType.Parameter = topParameterList.ToArray();
            reportType.Section = sections.ToArray();


            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ReportType));
                string resultString = string.Empty;

                using (StringWriter writer = new StringWriter())
                {
                    // The tree is serialized to XML text, then reformatted into the report text by
                    // ReportFormatter with an empty set of user table formatters.
                    serializer.Serialize(writer, reportType);

                    Dictionary<string, ITableFormatter> userTables = new Dictionary<string, ITableFormatter>();
                    ReportFormatter formatter = new ReportFormatter(writer.ToString(), userTables);
                    resultString = formatter.Format();
                }
                resultTable.Add("GC2030ConfigReport", resultString);
                return resultTable;
            }
            catch (Exception ex)
            {
                // A failure in serializing or formatting is logged and the same key is returned
                // with empty text, so callers get a one-entry table in both cases.
                DriverLogger logger = new DriverLogger("Calvetix.CMGC2030.GCReportCreator", string.Empty);
                logger.LogMessage(EAuditLevel.Error, "failed to create report", ex);
                resultTable.Add("GC2030ConfigReport", string.Empty);
                return resultTable;
            }
        }
                
        /// <summary>
        /// Builds the top-level parameter list: device name first, then copies of the first
        /// parameters with the serial number, ROM version and unit ID IDs in that order, skipping
        /// any absent one, and last an "Installed component:" heading with an empty value. A null
        /// array yields only the first and last entries.
        /// </summary>
        private List<ParameterType> CreateReportParameterType(ParameterType[] parameterTypes, GCConfig config)
        {
            ParameterType deviceName = ReportHelper.CreateParameterType("ConfigReportDeviceNameID", "Device name", config.DeviceName);

        List<ParameterType> topParamterType = new List<ParameterType>();
            topParamterType.Add(deviceName);
            if (parameterTypes != null)
            {
                ParameterType serialNoParam = parameterTypes.FirstOrDefault(one => one.ID == ParamIDSerialNo);
                if (serialNoParam != null)
                    topParamterType.Add(ReportHelper.CreateParameterType(serialNoParam.ID, serialNoParam.Name, serialNoParam.Value));
                ParameterType romVersionParam = parameterTypes.FirstOrDefault(one => one.ID == ParamIDRomVer);
                if (romVersionParam != null)
                    topParamterType.Add(ReportHelper.CreateParameterType(romVersionParam.ID, romVersionParam.Name, romVersionParam.Value));
                ParameterType unitIDParam = parameterTypes.FirstOrDefault(one => one.ID == ParamIDUnitID);
                if (unitIDParam != null)
                    topParamterType.Add(ReportHelper.CreateParameterType(unitIDParam.ID, unitIDParam.Name, unitIDParam.Value));
            }
            topParamterType.Add(ReportHelper.CreateParameterType("ConfigReportConmponentsID", "Installed component:", "")); 
            return topParamterType;

        }

        /// <summary>
        /// Returns null for a null or empty array, otherwise a copy without the first parameter
        /// carrying each of the three lifted IDs. When an ID is absent, Find returns null and
        /// Remove leaves the list as it was, so the section keeps its other parameters.
        /// </summary>
        private ParameterType[] CreateReportSectionParameter(ParameterType[] parameterTypes)
        {
            if (parameterTypes == null || parameterTypes.Length == 0)
                return null;
            else
            {
                List<ParameterType> sectionParamList = parameterTypes.ToList();
                sectionParamList.Remove(sectionParamList.Find(one => one.ID == ParamIDSerialNo));
                sectionParamList.Remove(sectionParamList.Find(one => one.ID == ParamIDRomVer));
                sectionParamList.Remove(sectionParamList.Find(one => one.ID == ParamIDUnitID));
                return sectionParamList.ToArray();
            }
        }
    }
}
