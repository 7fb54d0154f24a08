/*
 * Supplies the report builder with the i-Series parts of a configuration report. These are a
 * SystemSettings section listing each module's model name, address, serial number, firmware and
 * unit ID, a label for each configurable module, and a rack settings section. Each method reads
 * the configuration passed to SetConfiguration, so that call must come first. Module data comes
 * from config objects that UCCreator creates for each device entry, loaded with that entry's
 * stored configuration. For the label list, combined configurations are expanded into their child
 * modules.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    public class ReportOption : IReportOption
    {
        /// <summary>
        /// Returned by reference, so a caller that edits the list changes what later calls return.
        /// </summary>
        private List<string> _filterID = new List<string>() { "SystemSettings" };

        private IConfiguration _config;

        public void SetConfiguration(IConfiguration config)
        {
            _config = config;
        }

        public List<string> GetFilterIDList()
        {
            return _filterID;
        }

        public List<ParameterType> GetSystemSettings()
        {
            var list = new List<ParameterType>();
            var creator = new UCCreator(_config.PackageKey);

            foreach (var one in _config.DeviceSettingsList)
            {
                // An entry that produces no config object, or one without a module description,
                // adds nothing to the report.
                var ucConfig = creator.CreateConfigIForCombinedConfigIF(one.ModuleID) as IUCConfigIFBase;
                if (ucConfig == null) continue;

                // Loaded before the description is read, so the description reflects this entry's
                // stored settings.
                ucConfig.SetConfigSettings(one.CBMConfiguration);

                var description = ucConfig as IUCConfigModuleDescription;

                if (description == null) continue;

                // Adds five parameters per described module in a fixed order; with two described
                // modules the list holds ten entries.
                list.Add(ReportHelper.CreateParameterType("ModelName", "Model name", description.ModuleDisplayName));
                list.Add(ReportHelper.CreateParameterType("IPAddress", "IP Address", description.ConnectionInfo.Address));
                list.Add(ReportHelper.CreateParameterType("SerialNumber", "Serial number", description.SerialNumber));
                list.Add(ReportHelper.CreateParameterType("ROMVersion", "ROM version", description.FirmwareRevision));
                // First throws InvalidOperationException when no additional description has the ID
                // UnitID, so every described module must carry that entry.
                list.Add(ReportHelper.CreateParameterType("UnitID", "Unit ID",
                    description.AdditionalDescriptions.First(x => x.ID == "UnitID")
                        .Value));
            }

            return list;
        }

        public List<string> GetDeviceLabelList()
        {
            var list = new List<string>();

            foreach (var one in CreateConfigList())
            {
                IUCConfigOptions options;
                ((IUCConfigIFBase)one).GetConfigOptions(out options);

                // A config whose options carry no module ID is left out. Example label: tab label
                // Pump with module ID X gives "Pump: X".
                if (options.ModuleID == null) continue;

                list.Add(string.Format("{0}: {1}", options.TabLabel, options.ModuleID));
            }

            return list;
        }

        /// <summary>
        /// Flattens the device entries into config objects that can format their settings. A
        /// combined config contributes one object per child module. Each child's auto-config device
        /// ID is first translated into a module ID for this package.
        /// </summary>
        private List<IUCConfigIFFormatConfigSettingsXML> CreateConfigList()
        {
            var creator = new UCCreator(_config.PackageKey);
            var modules = _config.DeviceSettingsList;
            var configList = new List<IUCConfigIFFormatConfigSettingsXML>();

            foreach (var one in modules)
            {
                var ucConfig = creator.CreateConfigIForCombinedConfigIF(one.ModuleID) as IUCConfigIFBase;
                // As in GetSystemSettings, entries without a usable config are skipped.
                if (ucConfig == null) continue;
                ucConfig.SetConfigSettings(one.CBMConfiguration);
                if (ucConfig is IUCConfigIFCombinedConfig)
                {
                    var combinedConfig = ucConfig as IUCConfigIFCombinedConfig;
                        IUCCombinedConfigModuleInfo[] moduleConfigSettings = null;
                    // The array is filled through the ref argument before the loop below walks it.
                    combinedConfig.GetModuleConfigurations(ref moduleConfigSettings);

                    foreach (var moduleConfigurationIF in moduleConfigSettings)
                    {
                        var moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(_config.PackageKey,
                            moduleConfigurationIF.ModuleDeviceID);

                        // Children are created with CreateConfigIF, while top-level entries use
                        // CreateConfigIForCombinedConfigIF; a child that yields no config is
                        // skipped.
                        var childConfig = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;

                        if (childConfig == null) continue;

                        childConfig.SetConfigSettings(moduleConfigurationIF.ModuleConfiguration);

                        var formatConfig = childConfig as IUCConfigIFFormatConfigSettingsXML;
                        if (formatConfig != null)
                        {
                            configList.Add(formatConfig);
                        }
                    }
                }
                else
                {
                    var formatConfig = ucConfig as IUCConfigIFFormatConfigSettingsXML;
                    if (formatConfig != null)
                    {
                        configList.Add(formatConfig);
                    }
                }
            }

            return configList;
        }

        public void AddAdditionalInfomation(List<SectionType> sectionTypeSectionList)
        {
            // Only the first device entry is examined for rack settings; an empty list adds no
            // section.
            if (_config.DeviceSettingsList.Count() <= 0) return;
            var deviceSettings = _config.DeviceSettingsList[0];

            if (deviceSettings == null) return;

            // An entry that is not rack settings, or has no rack setting yet, adds no section.
            var rackSettings = deviceSettings as IRackSettings;

            if (rackSettings == null || rackSettings.RackSetting == null) return;

            var section = new SectionType
            {
                ID = "RackSettings",
                Name = "Rack settings:",
            };

            var sections = new List<SectionType>();
            var setting = rackSettings.RackSetting;
            // Example: with detection on, the subsection is named "Automatic rack type detection:
            // On" and is the only subsection added.
            var onOff = setting.EnableAutoDetection ? "On" : "Off";

            var automaticRackTypeDetection = new SectionType
            {
                ID = "AutomaticRackTypeDetection",
                Name = "Automatic rack type detection: " + onOff,
            };

            // With detection off, the report also lists the manually chosen rack types and the MTP
            // order.
            if (!setting.EnableAutoDetection)
            {
                // Only the iSeries_RackL key is checked, so the map must also hold iSeries_RackR whenever it holds
                // iSeries_RackL, or the next lookup throws.
                if (setting.RackTypeMap.ContainsKey(RackPositionID.iSeries_RackL))
                {
                    var detailParams = new List<ParameterType>();
                    detailParams.Add(ReportHelper.CreateParameterType("RackSettingsiSeriesRackL", "Rack L", RackDataMap.GetDisplayRackName(setting.RackTypeMap[RackPositionID.iSeries_RackL])));
                    detailParams.Add(ReportHelper.CreateParameterType("RackSettingsiSeriesRackR", "Rack R", RackDataMap.GetDisplayRackName(setting.RackTypeMap[RackPositionID.iSeries_RackR])));
                    automaticRackTypeDetection.Parameter = detailParams.ToArray();
                }
                // Added whether or not the rack parameters were attached above; without an
                // iSeries_RackL entry it carries no parameters.
                sections.Add(automaticRackTypeDetection);

                var mtpSection = new SectionType
                {
                    ID = "MTPSectionSettings",
                    Name = "MTP order: " + RackDataMap.GetDisplayMTPOrder(setting.MTPOrder),
                };

                sections.Add(mtpSection);

                // Subsections appear in a fixed order: detection first, then MTP order.
                section.Section = sections.ToArray();

                sectionTypeSectionList.Add(section);
            }
            else
            {
                sections.Add(automaticRackTypeDetection);
                section.Section = sections.ToArray();
                sectionTypeSectionList.Add(section);
            }
        }
    }
}
