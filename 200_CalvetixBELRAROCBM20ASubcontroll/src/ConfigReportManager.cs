/*
 * Builds the report for a subcontroller configuration. When no data is passed it uses the default
 * data. SubControllerProperty supplies the report ID, module type and model name. The sections are
 * added in this order: General, DegassingUnit, SolenoidValve, then ValveA to ValveD. Values are
 * printed through ConfigStringValueProvider, so model enums appear as names.
 * ConfigReportItemFilter hides the serial number and unit ID of any unit that is not installed.
 * GetSerializer gives the base ConfigData's shared serializer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Subcontroller.Report;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Subcontroller
{
    /// <summary>
    /// CBM20A サブコン構成情報レポート作成クラス
    /// </summary>
    /// <remarks>
    /// <para>（データフローについて）</para>
    /// <para></para>
    /// <para>構成情報ビューワ(ConfigViewer.exe)</para>
    /// <para>　↓ ユーザがメニュー「File＞Create Report」を</para>
    /// <para>　↓ クリック</para>
    /// <para>CBM20A サブコン構成情報ユーザコントロール(UCConfigData.cs)</para>
    /// <para>　↓ CreateReport()</para>
    /// <para>構成パラメータ管理クラス(UCReportManagerBase.cs)</para>
    /// <para>　↓ CreateReportData()</para>
    /// <para>レポートデータ作成クラス(レポートマネージャソースファイル)</para>
    /// <para></para>
    /// </remarks>

    public class ConfigReportManager : RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        #region メソッド

        /// <summary>
        /// レポートデータ作成
        /// </summary>
        /// <param name="configData">構成情報</param>
        /// <returns>レポートデータ</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            //構成情報
            ConfigData data = (configData == null) ? _defaultData : configData;

            //サブコン特性情報
            SubControllerProperty prop = new SubControllerProperty(data);

            //レポートID
            ReportData reportData = new ReportData(prop.GetReportID(), prop.GetModuleType(), prop.GetModelName());

            //パラメータデータ作成クラス（レポート表示用文字列取得デリゲートを指定）
            ParameterDataFactory paramFactory = new ParameterDataFactory(
                                                        new Report.ConfigStringValueProvider(new DataHelper.NamedValueResoucreHelper(Resources.NamedValues.ResourceManager),
                                                                                              prop)
                                                        );

            //表示対象パラメータ選定フィルタ
            ConfigReportItemFilter filter = new ConfigReportItemFilter(data);

            //セクションデータ作成クラス（セクション名、表示名）
            SectionReportDataFactory f = new SectionReportDataFactory(paramFactory, ConfigReportSection.ResourceManager, filter);

            //「General」セクションの作成
            SectionData sectionData = f.Create<ConfigData>("General", _propertyManager, data);
            // Sections appear in the report in the order they are added.
            reportData.Add(sectionData);

            //「DegassingUnit」セクションの作成
            SectionData DegassSectionData = f.Create<ConfigData>("DegassingUnit", _propertyManager, data);
            reportData.Add(DegassSectionData);

            //「SolenoidValve」セクションの作成
            SectionData sectionDataSol = f.Create<ConfigData>("SolenoidValve", _propertyManager, data);
            reportData.Add(sectionDataSol);

            //「Valve」セクションの作成
            List<string> flowPos = new List<string>
            {
                "A", "B", "C", "D",
            };

            // Each letter forms a section name, for example "Valve" + "C" gives "ValveC". A
            // section is created for all four letters. The filter works per item, so an
            // uninstalled valve hides only its serial number and unit ID.
            foreach (string pos in flowPos)
            {
                SectionData sectionDataVal = f.Create<ConfigData>("Valve" + pos, _propertyManager, data);
                reportData.Add(sectionDataVal);
            }

            // The report has eight sections: General, DegassingUnit, SolenoidValve and the four
            // valve sections.
            return reportData;
        }

        /// <summary>
        /// The base uses this serializer for the ConfigData type.
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
        #endregion
    }
}
