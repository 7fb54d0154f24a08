/*
 * Builds the configuration report text from the instrument configuration. CreateReportText stores
 * the configuration, hands it to the report option, builds a ReportType from general parameters,
 * device sections and a signal table, serializes it to XML and returns what ReportFormatter makes
 * of that XML with the table formatters. Device sections come from each device's UC configuration
 * interface XML, filtered by the option's filter ID list, and combined configurations are expanded
 * into their module configurations. The private builders all read _configuration, so they work
 * only after CreateReportText has set it.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// IReportCreatorのデフォルト実装クラスです。
    /// この実装では、システム共通情報を外部から組み込むことで、システム共通情報の追加を可能としています。
    /// AddinReportOptionから、システム共通情報や各機器リストからの選択データを取得して、レポートの作成を行います。
    /// </summary>
    public class DefaultReportCreator : IReportCreator
    {
        /// <summary>
        /// 装置設定情報です。このデータを使用して、レポートXMLを生成します。
        /// </summary>
        private IConfiguration _configuration;

        /// <summary>
        /// レポートオプション用のデータ(IReportOptionとIEditReportOptionを実装すること)を管理するクラスです。
        /// </summary>
        private IReportOption _reportOption;

        /// <summary>
        /// Table formatters keyed by table ID, passed unchanged to ReportFormatter on every
        /// CreateReportText call.
        /// </summary>
        private Dictionary<string, ITableFormatter> _tableFormatterDictionary;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="reportOption">レポートオプションのデータを管理するインスタンス</param>
        public DefaultReportCreator(IReportOption reportOption)
        {
            _reportOption = reportOption;

            // With this constructor the dictionary stays empty, so ReportFormatter receives no
            // table formatters.
            _tableFormatterDictionary = new Dictionary<string, ITableFormatter>();
        }

        /// <summary>
        /// コンストラクタです。ITableFormatterオブジェクトを指定できます。
        /// Dictionaryのキーはレポートで使用するテーブルID名です。
        /// instAPS.xmlで"Config Report"パッケージに"BGRisk"パラメータが追加されていれば
        /// Dictionaryには、既定のキー名"SignalList"、"BGRisk"で登録しておく必要があります。
        /// </summary>
        /// <param name="reportOption">レポートオプションのデータを管理するインスタンス</param>
        /// <param name="tableFormatterDictionary">テーブルID名をキーとしたITableFormatterオブジェクトのディクショナリ</param>
        public DefaultReportCreator(IReportOption reportOption, Dictionary<string, ITableFormatter> tableFormatterDictionary)
        {
            _reportOption = reportOption;
            // Only the reference is stored, so entries the caller adds to the dictionary later are
            // still seen by ReportFormatter.
            _tableFormatterDictionary = tableFormatterDictionary;
        }

        /// <summary>
        /// システム共通情報や各機器リストからの選択データの情報を用いて、レポートに出力する機器リスト部の文字列を取得します。
        /// </summary>
        /// <param name="config">装置共通情報</param>
        /// <returns>レポートに出力する機器リスト部の文字列</returns>
        public string CreateReportText(IConfiguration config)
        {
            // The option gets the configuration before the builders call back into it for system
            // settings, device labels, filter IDs and additional information.
            _reportOption.SetConfiguration(config);

            // Every private builder reads this field, so it must be set before CreateReportType
            // runs.
            _configuration = config;

            ReportType reportType = CreateReportType();

            var serializer = new XmlSerializer(typeof(ReportType));
            var writer = new StringWriter();
            // The ReportType is serialized to an XML string in memory; ReportFormatter works on
            // that text, not on the object.
            serializer.Serialize(writer, reportType);

            ReportFormatter formatter = new ReportFormatter(writer.ToString(), _tableFormatterDictionary);

            return formatter.Format();
        }
        
        /// <summary>
        /// ReportTypeを作成する。
        /// </summary>
        /// <returns>ReportType</returns>
        private ReportType CreateReportType()
        {
            // Device sections are built first so the option can append its additional sections to
            // the same list before it is turned into an array.
            List<SectionType> sections = CreateDeviceSections();
            _reportOption.AddAdditionalInfomation(sections);

            // The report is created with the config report ID and the configured device name.
            ReportType reportType = ReportHelper.CreateReportType(ReportResource.ConfigReportID, _configuration.DeviceName);
            reportType.Parameter = this.CreateGeneralParameters().ToArray();
            reportType.Section = sections.ToArray();
            // CreateSignalList always returns a single table, so Table has exactly one element.
            reportType.Table = this.CreateSignalList().ToArray();

            return reportType;
        }

        /// <summary>
        /// システム共通情報作成する。
        /// </summary>
        /// <returns>List＜ParameterType形式のシステムリスト＞</returns>
        private List<ParameterType> CreateGeneralParameters()
        {
            string deviceNameID = ReportResource.ConfigReportDeviceNameID;
            string deviceNameName = ReportResource.ConfigReportDeviceName;

            ParameterType deviceName = ReportHelper.CreateParameterType(deviceNameID, deviceNameName, _configuration.DeviceName);
            ParameterType simValue = ReportHelper.CreateParameterType(ReportResource.ConfigReportDemoModeID,
                                                     ReportResource.ConfigReportDemoMode,
                                                     ReportResource.DemoModeOFF);
            // The demo mode parameter starts as OFF and is switched to On only when the
            // configuration is in simulation mode.
            if (_configuration.IsSimulationMode)
            {
                simValue.Value = ReportResource.DemoModeOn;
            }

            // The parameter order is device name, demo mode, then the option's system settings,
            // then the components entry with an empty value.
            List<ParameterType> parameters = new List<ParameterType>() { deviceName, simValue };

            parameters.AddRange(_reportOption.GetSystemSettings());

            //日本語メールレポートでの対策
            parameters.Add(ReportHelper.CreateParameterType(ReportResource.ConfigReportConmponentsID, ReportResource.ConfigReportConmponents, ""));

            return parameters;
        }

        /// <summary>
        /// 機器の設定情報作成する。
        /// </summary>
        /// <returns>List＜SectionType＞</returns>
        private List<SectionType> CreateDeviceSections()
        {
            // Combined configurations are expanded into one entry per module, so this list can be
            // longer than DeviceSettingsList.
            List<IUCConfigIFFormatConfigSettingsXML> configList = this.CreateConfigIFFormatConfigSettingsXmlList();
            List<IDeviceSettings> settingsList = _configuration.DeviceSettingsList;
            // Labels are matched to configList by position, so this list needs at least as many
            // entries as configList or labels[index] throws ArgumentOutOfRangeException.
            List<string> labels = _reportOption.GetDeviceLabelList();

            int index = 0;
            var sectionList = new List<SectionType>();
            foreach (var config in configList)
            {
                // One outer section is made per configuration interface, titled with the label at
                // the same position.
                SectionType section = ReportHelper.CreateSectionType(ReportResource.ConfigReportSectionID, labels[index]);

                // (1) UC設定情報取得①
                string xml = config.FormatConfigSettingsXML();

                // (2) UC設定情報取得②
                var settings = new XmlReaderSettings();
                // The interface's settings XML is read back as a ReportType using default reader
                // settings.
                var reader = XmlReader.Create(new StringReader(xml), settings);
                var serializer = new XmlSerializer(typeof(ReportType));
                var reportType = serializer.Deserialize(reader) as ReportType;

                var filter = _reportOption.GetFilterIDList();

                var sectionTypeList = new List<SectionType>();
                // Top-level sections whose ID is in the filter list are dropped; the others are
                // kept in their original order.
                foreach (SectionType sec in reportType.Section)
                {
                    if (!filter.Contains(sec.ID))
                    {
                        // The "General" section is flattened rather than added: its parameters
                        // become the outer section's parameters and its child sections are lifted
                        // to the same level as the other kept sections. If two "General" sections
                        // exist, the later one's parameters replace the earlier ones.
                        if (sec.ID == "General")
                        {
                            section.Parameter = sec.Parameter;
                            if (sec.Section != null)
                            {
                                sectionTypeList.AddRange(sec.Section.ToList());
                            }

                            continue;
                        }

                        sectionTypeList.Add(sec);
                    }
                }
                // The outer section's children are the kept sections plus any lifted from
                // "General", in the order met.
                section.Section = sectionTypeList.ToArray();

                
                sectionList.Add(section);

                index++;
            }
            return sectionList;
        }

        /// <summary>
        /// UCConfigIFFormatConfigSettingsXMLオブジェクトのリストを作成する
        /// </summary>
        /// <returns>ReportTypeの入ったオブジェクトリスト</returns>
        private List<IUCConfigIFFormatConfigSettingsXML> CreateConfigIFFormatConfigSettingsXmlList()
        {
            List<IDeviceSettings> settingsList = _configuration.DeviceSettingsList;
            // The UCCreator is keyed by the package key, which is also used below to map module
            // device IDs.
            UCCreator creator = new UCCreator(_configuration.PackageKey);
            List<IUCConfigIFFormatConfigSettingsXML> outputList = new List<IUCConfigIFFormatConfigSettingsXML>();

            foreach (IDeviceSettings ds in settingsList)
            {
                //UCConfigIFBaseインスタンスの生成
                // (1) UC生成
                IUCConfigIFBase config = creator.CreateConfigIForCombinedConfigIF(ds.ModuleID) as IUCConfigIFBase;
                // The device's stored configuration is applied before the interface is asked for
                // modules or XML.
                config.SetConfigSettings(ds.CBMConfiguration);
            
                if (config is IUCConfigIFCombinedConfig)
                {
                    IUCConfigIFCombinedConfig combinedConfigIF = config as IUCConfigIFCombinedConfig;
                    IUCCombinedConfigModuleInfo[] modList = null;
                    // GetModuleConfigurations fills modList through the ref parameter.
                    combinedConfigIF.GetModuleConfigurations(ref modList);

                    foreach (IUCCombinedConfigModuleInfo modInfo in modList)
                    {
                        // Each module's device ID is mapped to a module ID; modules for which no
                        // interface can be created, or whose interface cannot format settings XML,
                        // are skipped without error.
                        string moduleID = PackageDefinisionHelper.ToModuleIDFromAutoConfigID(_configuration.PackageKey, modInfo.ModuleDeviceID);
                        IUCConfigIFBase moduleConfig = creator.CreateConfigIF(moduleID) as IUCConfigIFBase;
                        if (moduleConfig != null)
                        {
                            moduleConfig.SetConfigSettings(modInfo.ModuleConfiguration);
                            IUCConfigIFFormatConfigSettingsXML moduleConfigIo = moduleConfig as IUCConfigIFFormatConfigSettingsXML;
                            if (moduleConfigIo != null)
                            {
                                outputList.Add(moduleConfigIo);
                            }
                        }
                    }
                }
                else
                {
                    // A non-combined interface is added only if it can format its settings as XML;
                    // otherwise that device gets no section.
                    IUCConfigIFFormatConfigSettingsXML configIo = config as IUCConfigIFFormatConfigSettingsXML;
                    if (configIo != null)
                    {
                        outputList.Add(configIo);
                    }
                }
            }
            return outputList;
        }

        /// <summary>
        /// Signal情報作成する。
        /// </summary>
        /// <returns>List＜Signal形式シグナルリスト＞</returns>
        private List<TableType> CreateSignalList()
        {
            // index counts only rows that are added, so RowIndex runs from 0 without gaps across
            // all devices.
            int index = 0;
            var rows = new List<RowType>();
            var paramList = new List<ParameterType>();
            foreach (IDeviceSettings target in _configuration.DeviceSettingsList)
            {
                foreach (ISignalSettings sets in target.SignalSettingsList)
                {
                    // Only enabled chromatogram and aux signals go into the
                    // signal table.
                    if (sets.Type != SignalType.Chromatogram && sets.Type != SignalType.Aux)
                    {
                        continue;
                    }
                    if (sets.Enabled == false)
                    {
                        continue;
                    }

                    // The signal name parameter has the ID "SignalName" and an empty display name.
                    ParameterType tagSignalName = ReportHelper.CreateParameterType("SignalName", "", sets.Name);
                    ParameterType tagDeviceName = ReportHelper.CreateParameterType(ReportResource.ConfigReportSignalDeviceID,
                                                          ReportResource.ConfigReportSignalDevice,
                                                          target.ModelName);
                    ParameterType tagUnit = ReportHelper.CreateParameterType(ReportResource.ConfigReportSignalUnitIDID,
                                                     ReportResource.ConfigReportSignalUnitID,
                                                     sets.Unit);
                    // The factor starts as its default ToString() text, which is kept when it lies
                    // outside every range below.
                    ParameterType tagFactor= ReportHelper.CreateParameterType(ReportResource.ConfigReportSignalFactorID,
                                                          ReportResource.ConfigReportSignalFactor,
                                                          sets.Factor.ToString());

                    // The number of decimals shrinks as the factor grows: 0.5 gives "0.500", 2.5
                    // gives "2.50", 25 gives "25.0" and 250 gives "250". A factor below 0.001 or
                    // above 1000 keeps the default text.
                    if (0.001 <= sets.Factor && sets.Factor < 1.01)
                    {
                        tagFactor.Value = sets.Factor.ToString("F3");
                    }
                    else if (1.01 <= sets.Factor && sets.Factor < 10.1)
                    {
                        tagFactor.Value = sets.Factor.ToString("F2");
                    }
                    else if (10.1 <= sets.Factor && sets.Factor < 101)
                    {
                        tagFactor.Value = sets.Factor.ToString("F1");
                    }
                    else if (101 <= sets.Factor && sets.Factor <= 1000)
                    {
                        tagFactor.Value = sets.Factor.ToString("0");
                    }

                    // Each row holds four parameters in this order: signal name, device model
                    // name, unit and factor.
                    paramList.Add(tagSignalName);
                    paramList.Add(tagDeviceName);
                    paramList.Add(tagUnit);
                    paramList.Add(tagFactor);

                    RowType row = new RowType();
                    row.RowIndex = index;
                    row.Parameter = paramList.ToArray();
                    rows.Add(row);

                    index++;

                    // Clearing is safe because ToArray has already copied the parameters into the
                    // row.
                    paramList.Clear(); //list使い回し
                }
            }

            // The table is created even when no signal qualifies, in which case it has no rows.
            TableType resultTable = ReportHelper.CreateTableType(ReportResource.ConfigReportSignalID,
                                                  ReportResource.ConfigReportSignal);
            resultTable.Row = rows.ToArray();
            return new List<TableType>() { resultTable };
        }
    }
}
