/*
 * Builds configuration report data for the UV body. CreateReportData uses the manager's default
 * data when given null. A UVProperty wrapping that data supplies the report ID, module type and
 * model name. A section factory then adds a "General" section followed by a "SystemCheckSettings"
 * section, each built from the same property manager and data. A new ReportData is created on
 * every call.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// UVボディーコンフィグ報告用マネージャクラス
    /// </summary>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// 報告データを新規に作成する
        /// 同一のConfigDataであってもタイミングによって作成される内容が異なるため再利用は不可
        /// </summary>
        /// <param name="configData">コンフィグデータ</param>
        /// <returns>報告データ</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            ConfigData targetConfig = configData == null ? _defaultData : configData;

            UVProperty uvProperty = new UVProperty(targetConfig);
            ReportData reportData = new ReportData(uvProperty.GetReportID(), uvProperty.GetModuleType(), uvProperty.GetModelName());

            // The factory chain is rebuilt on each call: the innermost helper reads the
            // NamedValues resource, and the outer section factory is given the ConfigReportSection
            // resource.
            var reporter = new SectionReportDataFactory(
                                         new ParameterDataFactory(
                                         new DefaultStringValueProvider(
                                         new NamedValueResoucreHelper(
                                         Calvetix.LCDriver.CBM20A.UVD.Resources.NamedValues.ResourceManager))),
                                         Calvetix.LCDriver.CBM20A.UVD.Report.ConfigReportSection.ResourceManager
                                         );

            var genSect = reporter.Create("General", _propertyManager, targetConfig);
            reportData.Add(genSect);

            var sysCheckSett = reporter.Create("SystemCheckSettings", _propertyManager, targetConfig);
            reportData.Add(sysCheckSett);

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            // Returns the static serializer held by ConfigData instead of building a new one.
            return ConfigData.Serializer;
        }

    }
}
