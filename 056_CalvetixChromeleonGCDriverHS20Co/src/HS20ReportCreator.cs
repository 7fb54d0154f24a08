/*
 * Turns a configuration XML string into formatted report text. CreateReportText parses the XML
 * into _configuration, which every other method reads, so it must run first. The helpers then
 * collect a formatting interface for each device, expanding combined devices into their modules,
 * and deserialize each interface's settings XML into a report section. Serial number, ROM version
 * and unit ID are moved from the first section to the report's top level. The resulting ReportType
 * is serialized to XML and handed to ReportFormatter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMConfigurationUI;
using Calvetix.ChromeleonGCDriver.CMDataHelper;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
  /// <summary>
  /// HS20用レポート作成クラス
  /// </summary>
  internal class HS20ReportCreator : IReportCreator
  {
    /// <summary>
    /// Set by CreateReportText; DeviceName, DeviceSettingsList and PackageKey are read from it by
    /// the private builders.
    /// </summary>
    private IConfiguration _configuration;

    /// <summary>
    /// IDs of the parameters copied from the first section to the report's top level and then
    /// removed from that section.
    /// </summary>
    private static readonly string ParamIDSerialNo = "SerialNo";
    private static readonly string ParamIDRomVer = "RomVer";
    private static readonly string ParamIDUnitID = "UnitID";

    #region IReportCreator member

    public string CreateReportText(string configurationXML)
    {
      try
      {
        HS20Config config = new HS20Config();
        // Fills _configuration for the builders below; the Boolean result is not used.
        config.TryCreateChanged(configurationXML,out _configuration);

        ReportType reportType = CreateReportType();

        XmlSerializer xmlSerializer =
          new XmlSerializer(typeof(ReportType));

        string reportText = string.Empty;
        using (var sw = new StringWriter())
        {
          xmlSerializer.Serialize(sw, reportType);

          // Passed empty, so no table formatters are registered for this report.
          var dic = new Dictionary<string, ITableFormatter>();

          // ReportFormatterの生成＆レポートの作成
          var reportFormatter = new ReportFormatter(sw.ToString(), dic);
          reportText = reportFormatter.Format();
        }

        return reportText;
      }
      catch (Exception exc)
      {
        // Any failure, such as an empty section list or a missing serial, ROM or unit parameter,
        // is logged here and yields an empty report instead of an exception.
        DriverLogger logger = new DriverLogger(this,string.Empty);
        logger.LogMessage(EAuditLevel.Error, "failed to create report", exc);
        return string.Empty;
      }
    }

    #endregion  // IReportCreator member

    /// <summary>
    /// ReportType情報を設定した現在のCBMConfigurationで作成
    /// </summary>
    /// <returns>ReportType情報</returns>
    private ReportType CreateReportType()
    {
      List<SectionType> sectionTypes = CreateReportSectionType();

      // Must read the first section's parameters before the next statement strips SerialNo, RomVer
      // and UnitID from them; with no sections, indexing [0] throws into the catch in
      // CreateReportText.
      List<ParameterType> parameterTypes = CreateReportParameterType(sectionTypes[0].Parameter);

      // Deviceに該当するSectionType.Parameterの要素を削除
      sectionTypes[0].Parameter = CreateReportSectionParameter(sectionTypes[0].Parameter);

      ReportType reportType =
        ReportHelper.CreateReportType(ReportResource.ConfigReportID, _configuration.DeviceName);      
      reportType.Parameter = parameterTypes.ToArray();
      reportType.Section = sectionTypes.ToArray();

      return reportType;
    }

    /// <summary>
    /// 現在のCBMConfigurationからParameterType情報を作成
    /// </summary>
    /// <param name="parameterTypes">既存のParameterTypes</param>
    /// <returns>ParameterType情報</returns>
    private List<ParameterType> CreateReportParameterType(ParameterType[] parameterTypes)
    {
      // Builds five entries in this order: device name; SerialNo, RomVer and UnitID copied from
      // the given section parameters; and a components entry with an empty value.
      ParameterType parameterTypeDeviceName =
        ReportHelper.CreateParameterType(ReportResource.ConfigReportDeviceNameID,
        ReportResource.ConfigReportDeviceName, this._configuration.DeviceName);

      List<ParameterType> parameterTypeList = new List<ParameterType>();
      parameterTypeList.Add(parameterTypeDeviceName);

      // SerialNo、RomVer、UniteID取得
      ParameterType parameterTypeSerialNo = parameterTypes.
        FirstOrDefault(one => one.ID == ParamIDSerialNo);
      // Each of the three IDs must exist in the input; if one is absent, FirstOrDefault yields
      // null, reading its ID throws, and CreateReportText returns an empty report.
      parameterTypeList.Add(
        ReportHelper.CreateParameterType(parameterTypeSerialNo.ID,
        parameterTypeSerialNo.Name, parameterTypeSerialNo.Value));

      ParameterType parameterTypeRomVer = parameterTypes.
        FirstOrDefault(one => one.ID == ParamIDRomVer);
      parameterTypeList.Add(ReportHelper.CreateParameterType
        (parameterTypeRomVer.ID, parameterTypeRomVer.Name, parameterTypeRomVer.Value));

      ParameterType parameterTypeUnitID = parameterTypes.
        FirstOrDefault(one => one.ID == ParamIDUnitID);
      parameterTypeList.Add(ReportHelper.CreateParameterType(
        parameterTypeUnitID.ID, parameterTypeUnitID.Name, parameterTypeUnitID.Value));
      parameterTypeList.Add(
        ReportHelper.CreateParameterType(ReportResource.ConfigReportConmponentsID,
          ReportResource.ConfigReportConmponents, ""));

      return parameterTypeList;
    }

    /// <summary>
    /// Deviceに該当するSectionType.Parameterの要素を削除
    /// </summary>
    /// <param name="parameterTypes">ParameterType[]</param>
    /// <returns>ParameterType[]</returns>
    private ParameterType[] CreateReportSectionParameter(ParameterType[] parameterTypes)
    {
      // Only the first entry with each ID is removed; for an absent ID, Find returns null and
      // Remove(null) leaves the list unchanged unless it holds a null entry.
      List<ParameterType> parameterTypeList = parameterTypes.ToList();
      parameterTypeList.Remove(parameterTypeList.Find(one => one.ID == ParamIDSerialNo));
      parameterTypeList.Remove(parameterTypeList.Find(one => one.ID == ParamIDRomVer));
      parameterTypeList.Remove(parameterTypeList.Find(one => one.ID == ParamIDUnitID));
      
      return parameterTypeList.ToArray();
    }

    /// <summary>
    /// 現在のCBMConfigurationからSectionType情報を作成
    /// </summary>
    /// <returns>SectionType情報</returns>
    private List<SectionType> CreateReportSectionType()
    {
      List<IUCConfigIFFormatConfigSettingsXML> ucConfigs = CreateConfigIFFormatConfigSettingsXmlList();
      List<SectionType> sectionTypes= new List<SectionType>();
      foreach (IUCConfigIFFormatConfigSettingsXML ucConfig in ucConfigs)
      {
        // Called outside the try, so an exception here is not logged per module but leaves the
        // loop and reaches the catch in CreateReportText.
        string configSettingsXml = ucConfig.FormatConfigSettingsXML();

        XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
        try
        {
          using (StringReader sr = new StringReader(configSettingsXml))
          {
            XmlReader xmlReader = XmlReader.Create(sr, xmlReaderSettings);

            XmlSerializer xmlSerializer =
              new XmlSerializer(typeof(ReportType));
            // The settings XML is read as a serialized ReportType; a parse failure throws into the
            // catch below, which logs the XML and continues with the next module.
            ReportType reportTpe = xmlSerializer.Deserialize(xmlReader) as ReportType;

            IUCConfigIFBase ucIFBase = ucConfig as IUCConfigIFBase;
            IUCConfigOptions options;
            ucIFBase.GetConfigOptions(out options);

            // Modules without a ModuleID get no section; continue leaves the using block,
            // disposing the reader.
            if (options.ModuleID == null)
            {
              continue;
            }

            // Every kept module gets a section with the same ID and title, holding the module's
            // top-level parameters and its subsections one level down.
            SectionType sectionType = ReportHelper.CreateSectionType
              (ReportResource.ConfigReportSectionID,
              ReportResource.ConfigReportSamplerName + ": " + ReportResource.ConfigReportHS20Name);
            List<SectionType> sectionTypes2 = new List<SectionType>();
            sectionType.Parameter = reportTpe.Parameter;
            // A null Section array makes this foreach throw, so that module is logged and skipped.
            foreach (SectionType type in reportTpe.Section)
            {
              sectionTypes2.Add(type);
            }
            sectionType.Section = sectionTypes2.ToArray();
            sectionTypes.Add(sectionType);
          }
        }
        catch (Exception e)
        {
          DriverLogger logger = new DriverLogger(this,string.Empty);
          logger.LogMessage(EAuditLevel.Error,
            "failed to create report section. [ConfiggReportXML]" + configSettingsXml, e);
        }
      }
      return sectionTypes;
    }

    /// <summary>
    /// 配下のモジュールを含めてレポート作成用インターフェース情報を生成
    /// </summary>
    /// <returns>レポート作成用インターフェース情報</returns>
    private List<IUCConfigIFFormatConfigSettingsXML> CreateConfigIFFormatConfigSettingsXmlList()
    {
      List<IDeviceSettings> deviceSettingsList = _configuration.DeviceSettingsList;
      UCCreator uCCreator = new UCCreator(_configuration.PackageKey);
      List<IUCConfigIFFormatConfigSettingsXML> ucConfigs = new List<IUCConfigIFFormatConfigSettingsXML>();
      foreach (IDeviceSettings deviceSettings in deviceSettingsList)
      {
        // IUCConfigIFCombinedConfigであるか判定
        IUCConfigIFBase configIF = uCCreator.CreateConfigIForCombinedConfigIF(deviceSettings.ModuleID) as
          IUCConfigIFBase;
        // Used without a null check: if the creator returns null or a type that is not
        // IUCConfigIFBase, this call throws and CreateReportText returns an empty report.
        configIF.SetConfigSettings(deviceSettings.CBMConfiguration);

        // Combined devices are expanded, each child module's configuration being loaded into its
        // own interface; only interfaces that can format settings XML are collected.
        if (configIF is IUCConfigIFCombinedConfig == true)
        {
          IUCConfigIFCombinedConfig combinedConfig = configIF as IUCConfigIFCombinedConfig;

          IUCCombinedConfigModuleInfo[] moduleInfos = null;
          combinedConfig.GetModuleConfigurations(ref moduleInfos);

          foreach (var moduleInfo in moduleInfos)
          {
            // Child modules carry an auto-configuration device ID, which must be mapped to a
            // package module ID before an interface can be created.
            string moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID
              (_configuration.PackageKey, moduleInfo.ModuleDeviceID);

            IUCConfigIFBase ucConfigIf = uCCreator.CreateConfigIF(moduleID) as IUCConfigIFBase;
            // Unlike a top-level device, a child whose interface cannot be created is skipped
            // without error.
            if (ucConfigIf != null)
            {
              ucConfigIf.SetConfigSettings(moduleInfo.ModuleConfiguration);
              var ucConfig = ucConfigIf as IUCConfigIFFormatConfigSettingsXML;
              if (ucConfig != null)
              {
                ucConfigs.Add(ucConfig);
              }
            }
          }
        }
        else 
        {
          // IUCConfigIFCombinedConfigでなくても
          // IUCConfigIFFormatConfigSettingsXMLであるか判定し、対象であれば追加
          var ucConfig = configIF as IUCConfigIFFormatConfigSettingsXML;
          // A plain device is collected only when it can format its settings XML; otherwise it
          // contributes no section.
          if (ucConfig != null)
          {
            ucConfigs.Add(ucConfig);          
          }
        }
      }

      // Order follows DeviceSettingsList, with combined children in the order
      // GetModuleConfigurations returns them; CreateReportType treats the first resulting section
      // as the device section.
      return ucConfigs;
    }
  }
}
