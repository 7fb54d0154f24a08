/*
 * Builds the report data for a UV detector configuration. Header values come from a UVProperty
 * wrapper around the settings. Two sections are produced by a section factory, which formats
 * values through the NamedValues resource and reads section definitions from ConfigReportSection,
 * using the property manager held by the base class.
 */
using System.Xml.Serialization;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.UVD.Resources;
using Calvetix.LCDriver.LC2030.UVD.Report;

namespace Calvetix.LCDriver.LC2030.UVD
{
    public class ConfigReportManager: UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// レポートデータの作成
        /// </summary>
        /// <param name="configData">設定データ</param>
        /// <returns>レポートデータ</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument falls back to the base class default data, so a report is still
            // produced, showing default settings.
            ConfigData targetData = (configData == null) ? _defaultData : configData;

            UVProperty uvdProperty = new UVProperty(targetData);

            // レポートにデータを設定
            ReportData reportData = new ReportData(
                uvdProperty.GetReportID(),
                uvdProperty.GetModuleType(),
                uvdProperty.GetModelName());

            #region Reportにデータを追加

            // The factory is built on each call. Parameter values are turned into strings through
            // the NamedValues resource helper, and ConfigReportSection supplies the section
            // resources.
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(
                new ParameterDataFactory(new DefaultStringValueProvider(new NamedValueResoucreHelper(NamedValues.ResourceManager))),
                ConfigReportSection.ResourceManager);

            //------------------------------
            // 一般
            //------------------------------
            SectionData generalSectionData = sectionFactory.Create("General", _propertyManager, targetData);
            // Sections appear in the order they are added: General first, then
            // SystemCheckSettings. Each key is passed to the factory together with the
            // ConfigReportSection resources.
            reportData.Add(generalSectionData);


            //------------------------------
            // ｼｽﾃﾑﾁｪｯｸ設定
            //------------------------------
            SectionData systemCheckSectionData = sectionFactory.Create("SystemCheckSettings", _propertyManager, targetData);
            reportData.Add(systemCheckSectionData);

            #endregion

            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            // This is the same serializer that ConfigUIData uses in Set and Get, so the report
            // reads the XML that the settings screen writes.
            return ConfigData.Serializer;
        }
    }
}
