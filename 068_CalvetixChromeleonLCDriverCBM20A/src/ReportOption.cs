/*
 * Builds report content from a stored device configuration. It gathers "SystemSettings" parameters
 * from each device's XML-formatted settings, produces one label per device, and appends a
 * rack-settings section when a sampler device is present. SetConfiguration must be called first,
 * because every public method except GetFilterIDList reads the stored configuration.
 * GetSystemSettings gets its per-device configuration interfaces from CreateConfigList, has each
 * one format its settings as XML, deserializes that XML and keeps only the matching section's
 * parameters. AddAdditionalInfomation adds to a list the caller supplies, using private helpers
 * that fill or create nested SectionType entries from the sampler's rack map.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.UniversalControl.ConfigInterfaces;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.ConfigurationUI;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using IConfiguration = Calvetix.ChromeleonLCDriver.AbstructInstrument.IConfiguration;
using IRackSettings = Calvetix.ChromeleonLCDriver.InstrumentDomain.IRackSettings;
using RackDataMap = Calvetix.ChromeleonLCDriver.InstrumentDomain.RackDataMap;
using RackPositionID = Calvetix.ChromeleonLCDriver.InstrumentDomain.RackPositionID;
using RackSetting = Calvetix.ChromeleonLCDriver.InstrumentDomain.RackSetting;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public class ReportOption : IReportOption
    {
        /// <summary>
        /// Set by SetConfiguration and null until then, so calling a method that reads it first
        /// throws a NullReferenceException.
        /// </summary>
        private IConfiguration _config;

        /// <summary>
        /// The same list instance is returned on every call, so a caller that edits it changes what
        /// later calls return. Its single ID is the section ID that GetSystemSettings keeps.
        /// </summary>
        private List<string> _filterID = new List<string>() { "SystemSettings" };

        public void SetConfiguration(IConfiguration config)
        {
            _config = config;
        }

        public List<string> GetFilterIDList()
        {
            return this._filterID;
        }

        public List<ParameterType> GetSystemSettings()
        {
            // Parameters from all devices are appended in device order. A device whose XML has no
            // SystemSettings section adds nothing, and duplicate parameters across devices are
            // kept.
            List<ParameterType> parameterTypeList = new List<ParameterType>();

            UCCreator creator = new UCCreator(_config.PackageKey);
            List<IDeviceSettings> settingList = _config.DeviceSettingsList;
            foreach (IUCConfigIFFormatConfigSettingsXML configIF in CreateConfigList(_config.PackageKey, creator, settingList))
            {
                string xmlString = configIF.FormatConfigSettingsXML();

                XmlReaderSettings settings = new XmlReaderSettings();
                XmlReader reader = XmlReader.Create(new StringReader(xmlString), settings);
                XmlSerializer serializer = new XmlSerializer(typeof(ReportType));
                // Only the top-level sections of the deserialized report are inspected; nested
                // sections are not searched.
                SectionType[] sectionTypes = (serializer.Deserialize(reader) as ReportType).Section;

                foreach (SectionType section in sectionTypes)
                {
                    // An ordinal, case-sensitive match against the ID held in _filterID.
                    if (section.ID == "SystemSettings")
                    {
                        parameterTypeList.AddRange(section.Parameter);
                    }
                }
            }

            return parameterTypeList;
        }

        /// <summary>
        /// Devices whose configuration interface cannot format XML are skipped without error, so
        /// the result may be shorter than settingList, though it keeps device order.
        /// </summary>
        private static List<IUCConfigIFFormatConfigSettingsXML> CreateConfigList(string packageKey, UCCreator creator, List<IDeviceSettings> settingList)
        {
            List<IUCConfigIFFormatConfigSettingsXML> configList = new List<IUCConfigIFFormatConfigSettingsXML>();
            foreach (IDeviceSettings setting in settingList)
            {
                IUCConfigIFBase configIF = creator.CreateConfigIForCombinedConfigIF(setting.ModuleID) as IUCConfigIFBase;
                // The device's settings are applied here, before the cast, so that a later
                // FormatConfigSettingsXML call reflects this device's CBMConfiguration.
                configIF.SetConfigSettings(setting.CBMConfiguration);

                IUCConfigIFFormatConfigSettingsXML xmlConfigIF = configIF as IUCConfigIFFormatConfigSettingsXML;
                if (xmlConfigIF != null)
                {
                    configList.Add(xmlConfigIF);
                }
            }
            return configList;
        }

        public List<string> GetDeviceLabelList()
        {
            List<IDeviceSettings> settingList = _config.DeviceSettingsList;
            List<string> deviceLabelList = new List<string>();
            foreach (IDeviceSettings setting in settingList)
            {
                // Each label is the filtered module ID, a colon and a space, then the device name.
                // If the filter returns "A" for a device named "B", the entry is "A: B".
                deviceLabelList.Add(DeviceNameFilter.ReportLabelFilter(setting.ModuleID) + ": " + setting.DeviceName);
            }
            return deviceLabelList;
        }

        public void AddAdditionalInfomation(List<SectionType> sectionTypeSectionList)
        {
            // First below throws when no element matches, so this count check returns early first
            // and leaves the caller's list unchanged.
            if (_config.DeviceSettingsList.Count(x => x.ModuleID == "SAMPLER") <= 0)
            {
                return;
            }
            // Only the first device with module ID "SAMPLER" is reported, even if several exist.
            var sampler = _config.DeviceSettingsList.First(x => x.ModuleID == "SAMPLER");
            if (sampler == null)
            {
                return;
            }
            // The sampler's settings must also implement IRackSettings and carry a non-null
            // RackSetting; otherwise no section is added.
            var setting = sampler as IRackSettings;
            if (setting == null || setting.RackSetting == null )
            {
                return;
            }
            var sectionType = new SectionType();
            sectionType.ID = "RackSettings";
            sectionType.Name = "Rack settings:";

            List<SectionType> sectionList = new List<SectionType>();

            var rackSetting = setting.RackSetting;
            var onOff = rackSetting.EnableAutoDetection ? "On" : "Off";
            var sectionItem = new SectionType();
            sectionItem.ID = "AutomaticRackTypeDetection";
            sectionItem.Name = "Automatic rack type detection: " + onOff;
            // With auto detection off, the fixed layout is reported. The three-position L/M/R
            // layout wins when MP_L is present, and the single normal rack is used otherwise. If
            // neither key exists, the detection line is left out but the MTP order is still added.
            if (!rackSetting.EnableAutoDetection)
            {
                if (rackSetting.RackTypeMap.ContainsKey(RackPositionID.MP_L))
                {
                    SetACMPRackSection(rackSetting, sectionItem);
                    sectionList.Add(sectionItem);
                }
                else if (rackSetting.RackTypeMap.ContainsKey(RackPositionID.Normal))
                {
                    SetNormalRackSection(rackSetting, sectionItem);
                    sectionList.Add(sectionItem);
                    // The changer section is added only when the changer is enabled and the normal
                    // rack type is exactly "ChangerRack".
                    if (rackSetting.EnableRackChanger && rackSetting.RackTypeMap[RackPositionID.Normal] == "ChangerRack")
                    {
                        sectionList.Add(CreateChangerRackSection(rackSetting));
                    }
                }
                sectionList.Add(CreateMTPOrderSection(rackSetting));
                sectionType.Section = sectionList.ToArray();
                sectionTypeSectionList.Add(sectionType);
            }
            else
            {
                // With auto detection on, only the "On" line is reported; rack types and MTP order
                // are omitted.
                sectionList.Add(sectionItem);
                sectionType.Section = sectionList.ToArray();
                sectionTypeSectionList.Add(sectionType);
            }
        }

        private static SectionType CreateMTPOrderSection(RackSetting rackSetting)
        {
            return new SectionType
            {
                ID = "MTPSectionSettings",
                Name = "MTP order: " + RackDataMap.GetDisplayMTPOrder(rackSetting.MTPOrder)
            };
        }

        /// <summary>
        /// Reads MP_M and MP_R without checking for them, so those keys must be present whenever
        /// MP_L is.
        /// </summary>
        private static void SetACMPRackSection(RackSetting rackSetting, SectionType sectionType)
        {
            List<ParameterType> parameterList = new List<ParameterType>();
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsRackL",
                "Rack L",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.MP_L])));
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsRackM",
                "Rack M",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.MP_M])));
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsRackR",
                "Rack R",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.MP_R])));

            // The parameters go onto the detection item passed in, so the rack names appear under
            // the "Automatic rack type detection: Off" entry.
            sectionType.Parameter = parameterList.ToArray();
        }

        private static void SetNormalRackSection(RackSetting rackSetting, SectionType sectionType)
        {
            List<ParameterType> parameterList = new List<ParameterType>();
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsRackNormal",
                "Rack type",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.Normal])));
            sectionType.Parameter = parameterList.ToArray();
        }

        /// <summary>
        /// Lists the stacks from D down to A and reads all four changer keys without checking for
        /// them.
        /// </summary>
        private static SectionType CreateChangerRackSection(RackSetting rackSetting)
        {
            var changerSectionType = new SectionType
            {
                ID = "RackChangerRackSettings",
                Name = "Rack Changer:"
            };
            List<ParameterType> parameterList = new List<ParameterType>();
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsStackD", "Stack D",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.Changer_D])));
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsStackC", "Stack C",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.Changer_C])));
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsStackB", "Stack B",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.Changer_B])));
            parameterList.Add(ReportHelper.CreateParameterType("RackSettingsStackA", "Stack A",
                RackDataMap.GetDisplayRackName(rackSetting.RackTypeMap[RackPositionID.Changer_A])));
            changerSectionType.Parameter = parameterList.ToArray();
            return changerSectionType;
        }
    }
}
