/*
 * Builds the configuration report for a pump. PumpProperty supplies the header, and
 * SectionReportDataFactory creates a General section plus, for pumps A, B and C, a general section
 * with solenoid valve and system check subsections. Section items draw their values from the
 * property manager, their text from the named-value resources and their inclusion from a filter
 * bound to the same config. When neither B nor C produces a section, pump A's items are merged
 * into General; otherwise the pump sections are nested under it.
 */
using System.Xml.Serialization;

using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Resources;
using Calvetix.LCDriver.CBM20A.Pump.Report;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// 設定ファイルレポートパラメータ生成マネージャー
    /// </summary>
    /// <seealso cref="UCReportManagerBase&lt;ConfigData,ConfigPropertyManager&gt;"/>
    /// <remarks>
    /// パラメータ生成の手順
    /// 1) ConfigIFから呼ばれるCreateConfigReport関数で、ConfigDataとConfigPropertyManagerが渡される。
    /// 2) CreateReportDataで設定ファイルレポートパラメータを生成する。
    /// 3) SectionReportDataFactoryクラスのCreateメソッドを呼び、セクションごとパラメータを作成しReportDataに格納する。
    /// 4) SectionReportDataFactory内で、設定ファイルレポートセクションの一覧XML（ConfigReportSection.resx）を参照し、セクションごとのItem一覧を取得し、Createメソッドの引数を作成する。
    /// 5) ConfigPropertyManagerのGetValueメソッドを呼び、ConfigReportのValueを作成する。
    /// 6) 返却されたUCResourceReusltから、設定ファイルレポート名称XMLを参照し、設定ファイルレポートのNameを作成する。
    /// 7) 返却されたIUCKeyValueから、設定ファイルレポート値XMLを参照し、設定ファイルレポートのValue値を作成する。
    /// 8) UCResourceReusltから、設定ファイルレポートアイテムフィルタクラス（ConfigReportItemFilter）のMatchメソッドを呼び、ファイルレポートアイテムのフィルタチェックを行う
    /// </remarks>
    public class ConfigReportManager : UCReportManagerBase<ConfigData, ConfigPropertyManager>
    {
        /// <summary>
        /// Section IDs are built from the pump letter. For example, "A" gives PumpA_General,
        /// PumpA_SolenoidValve and PumpA_SystemCheck, which are looked up in the section list
        /// resource.
        /// </summary>
        private SectionData CreateOnePumpSection(SectionReportDataFactory sectionFactory, ConfigData config, string pumpID)
        {
            SectionData secData = sectionFactory.Create<ConfigData>(
                "Pump" + pumpID + "_General", _propertyManager, config);

            // A general section without parameters means this pump is absent. It returns null
            // before any subsections are created, and the caller tests for that null.
            if (secData.Parameter == null)
            {
                return null;
            }

            SectionData subsec1Data = sectionFactory.Create<ConfigData>(
                "Pump" + pumpID + "_SolenoidValve", _propertyManager, config);
            secData.Add(subsec1Data);

            SectionData subsec2Data = sectionFactory.Create<ConfigData>(
                "Pump" + pumpID + "_SystemCheck", _propertyManager, config);
            secData.Add(subsec2Data);

            return secData;
        }

        public override ReportData CreateReportData(ConfigData configData)
        {
            // A null argument falls back to the defaults.
            ConfigData config = (configData == null) ? _defaultData : configData;
            // The header is made of the report ID, operation mode string and model name derived
            // from the chosen config.
            PumpProperty property = new PumpProperty(config);
            ReportData reportData = new ReportData(
                property.GetReportIDString(),
                property.GetOperationModeString(),
                property.GetModelName()
                );
            //設定ファイル用IDから文字参照用IDに変換するオブジェクト
            NamedValueIDConverterConfig converter = new NamedValueIDConverterConfig(config);

            //リソースからレポートStringを生成するファクトリー（差分が出やすい汎用数値のリソースは使用しない）
            DefaultStringValueProvider reportStrProvider
                = new DefaultStringValueProvider(
                    new NamedValueResoucreHelper(NamedValues.ResourceManager, converter, false));

            // Parameter text comes only from the named-value resources. The converter maps
            // configuration IDs to the IDs used for string lookup.
            ParameterDataFactory parameterFactory = new ParameterDataFactory(reportStrProvider);

            //設定ファイルフィルタチェックオブジェクト
            ConfigReportItemFilter filter = new ConfigReportItemFilter(config);
            //セクション生成オブジェクト
            SectionReportDataFactory sectionFactory
                = new SectionReportDataFactory(parameterFactory, ConfigReportSection.ResourceManager, filter);

            SectionData commonSecData = sectionFactory.Create<ConfigData>("General", _propertyManager, config);
            reportData.Add(commonSecData);
            
            SectionData aSecData = CreateOnePumpSection(sectionFactory, config, "A");
            SectionData bSecData = CreateOnePumpSection(sectionFactory, config, "B");
            SectionData cSecData = CreateOnePumpSection(sectionFactory, config, "C");

            //B,Cポンプ無しならAポンプ情報はGeneralセクションに組み込む
            if (bSecData == null && cSecData == null)
            {
                // This is the single-pump case, for example ISO with only pump A. Pump A's items
                // go to the top of General instead of forming a nested section.
                commonSecData.MergeTop(aSecData);
            }
            else
            {
                commonSecData.Add(aSecData);
                commonSecData.Add(bSecData);
                commonSecData.Add(cSecData);
            }

            return reportData;
        }

        /// <summary>
        /// このポンプの設定XMLシリアライザーを取得
        /// </summary>
        protected override XmlSerializer GetSerializer()
        {
            return ConfigData.Serializer;
        }
    }
}
