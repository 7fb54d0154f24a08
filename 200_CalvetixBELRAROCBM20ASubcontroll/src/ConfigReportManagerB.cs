/*
 * Builds the configuration report for ConfigDataB in the same way as the ConfigData report, but
 * with only the General section and the ValveA to ValveD sections. It has no degassing or solenoid
 * valve section. The filter is built from ConfigDataB, so only the valve serial numbers and unit
 * IDs depend on installation there. Model names are printed through ConfigStringValueProvider.
 * GetSerializer gives the base ConfigDataB's shared serializer.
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

    public class ConfigReportManagerB : RCReportManagerBase<ConfigDataB, ConfigPropertyManagerB>
    {
        #region メソッド

        /// <summary>
        /// レポートデータ作成
        /// </summary>
        /// <param name="configData">構成情報</param>
        /// <returns>レポートデータ</returns>
        public override ReportData CreateReportData(ConfigDataB configData)
        {
            //構成情報
            ConfigDataB data = (configData == null) ? _defaultData : configData;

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
            SectionData sectionData = f.Create<ConfigDataB>("General", _propertyManager, data);
            // General comes first, then the valve sections, in the order they are added.
            reportData.Add(sectionData);

            //「Valve」セクションの作成
            List<string> flowPos = new List<string>
            {
                "A", "B", "C", "D",
            };

            // Creates ValveA, ValveB, ValveC and ValveD in that order. The filter decides for each
            // valve whether its serial number and unit ID appear.
            foreach (string pos in flowPos)
            {
                SectionData sectionDataVal = f.Create<ConfigDataB>("Valve" + pos, _propertyManager, data);
                reportData.Add(sectionDataVal);
            }

            // The report has five sections.
            return reportData;
        }

        /// <summary>
        /// The base uses this serializer for the ConfigDataB type.
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return ConfigDataB.Serializer;
        }
        #endregion
    }
}
