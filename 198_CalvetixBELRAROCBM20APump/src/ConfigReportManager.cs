/*
 * Turns a ConfigData into a ReportData. The top level takes the report ID, operation mode and
 * model name from PumpProperty. Parameter values are resolved through a resource helper keyed by
 * the config, and an item filter decides which items appear. A General section is built first,
 * then sections for pumps A, B and C, each made of its own General, SolenoidValve and SystemCheck
 * sub-sections. Pump A alone is merged into the top General section; otherwise the pump sections
 * are nested under it.
 */
using Calvetix.BELRARO.CBM20A.Pump.Report;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Globalization;
using System.Xml.Serialization;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// <see cref="RCReportManagerBase"/>からの派生クラス。
    /// </summary>
    public class ConfigReportManager :
        RCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// 個別のポンプ(ポート)から<see cref="SectionData"/>を作成するヘルパーメソッド
        /// </summary>
        /// <param name="sectionFactory"><see cref="SectionReportDataFactory"/>クラスのインスタンス</param>
        /// <param name="config">装置状態を含んだ<see cref="ConfigData"/>クラスのインスタンス</param>
        /// <param name="pumpID">送液ポンプの識別子</param>
        /// <returns><see cref="SectionData"/>クラスのインスタンスを返す</returns>
        private SectionData CreateOnePumpSection(SectionReportDataFactory sectionFactory, ConfigData config, string pumpID)
        {
            // 送液ポンプ
            string keyFormat = "Pump" + pumpID + "_{0}";

            // 基本
            string key = string.Format(CultureInfo.InvariantCulture, keyFormat, "General");
            // The pump's own General section decides presence: when it yields no parameters, null
            // is returned and that pump gets no section.
            var result = sectionFactory.Create(key, this._propertyManager, config);
            if (result.Parameter == null)
            {
                return null;
            }

            // 電磁弁情報
            key = string.Format(CultureInfo.InvariantCulture, keyFormat, "SolenoidValve");
            var tmp = sectionFactory.Create(key, this._propertyManager, config);
            // The solenoid-valve and system-check sub-sections are added whenever the General part
            // exists.
            result.Add(tmp);

            // 装置状態チェック
            key = string.Format(CultureInfo.InvariantCulture, keyFormat, "SystemCheck");
            tmp = sectionFactory.Create(key, this._propertyManager, config);
            result.Add(tmp);

            return result;
        }

        /// <summary>
        /// <see cref="ConfigData"/>クラスのインスタンスの内容を、<see cref="ReportData"/>クラスのインスタンスに展開する
        /// </summary>
        /// <param name="configData">入力データ</param>
        /// <returns><see cref="ReportData"/>クラスのインスタンスを返す</returns>
        public override ReportData CreateReportData(ConfigData configData)
        {
            // With null input the report, the ID converter below included, uses the default data.
            ConfigData config = (configData == null) ? this._defaultData : configData;
            // The same config drives the top-level header, the value-ID converter and the item
            // filter, so all parts of the report describe one configuration.
            PumpProperty property = new PumpProperty(config);

            //
            // レポートのトップ階層の設定
            //
            ReportData result = new ReportData(
                property.GetReportIDString(),   //レポートID
                property.GetOperationModeString(),              //運転モード
                property.GetModelName());                       //機種名

            //
            // パラメータ・ツールチップの翻訳元となるリソース情報を準備
            //
            var resIDConverter = new NamedValueIDConverterConfig(config);
            var resHelper = new NamedValueResoucreHelper(
                Resources.NamedValues.ResourceManager, resIDConverter, false);

            var valueProvider = new DefaultStringValueProvider(resHelper);

            //
            // レポートのセクションを作成するクラスを準備する
            //
            var paramFactory = new ParameterDataFactory(valueProvider);
            // The filter is built from the config, so the set of reported items follows that
            // configuration.
            var filter = new ConfigReportItemFilter(config);
            SectionReportDataFactory sectionFactory
                = new SectionReportDataFactory(paramFactory, ConfigReportSection.ResourceManager, filter);

            //
            // セクションを作成
            //

            // 基本
            var genSection
                = sectionFactory.Create("General", this._propertyManager, config);
            result.Add(genSection);

            // モジュールの数だけセクションを追加する。

            SectionData optA = CreateOnePumpSection(sectionFactory, config, "A");
            SectionData optB = CreateOnePumpSection(sectionFactory, config, "B");
            SectionData optC = CreateOnePumpSection(sectionFactory, config, "C");

            // When only pump A yields a section, its contents are merged into the top General
            // section instead of being nested.
            if (optB == null && optC == null)  // ポンプAしかない場合
            {
                genSection.MergeTop(optA);
            }
            else
            {
                // Otherwise A, B and C are added in that fixed order under General.
                genSection.Add(optA);
                genSection.Add(optB);
                genSection.Add(optC);
            }
            return result;
        }

        #region 装置状態の平文化 RCReportManagerBase
        /// <summary> 装置状態用のシリアライザを取得する </summary>
        /// <returns>シリアライザを返す</returns>
        protected override System.Xml.Serialization.XmlSerializer GetSerializer()
        {
            // This returns the same serializer as ConfigIF.GetConfigDataSerializer.
            return ConfigData.Serializer;
        }

        #endregion
    }
}
