/*
 * Builds report data from a method's settings and the configuration XML stored inside it.
 * Controller properties are read from that configuration. One parameter factory, built from
 * named-value resources and those properties, is shared by every section factory. Sections are
 * added in a fixed order: general, external output, autopurge and time program. The autopurge
 * section is added only when its warm-up or after-autopurge subsection has at least one parameter.
 * GetSerializer supplies the MethodData serializer.
 */
using System;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.SystemController.Report;
using System.Resources;
using Calvetix.BELRARO.CBM20A.SystemController.Resources;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    /// <summary>
    /// Builds report sections from MethodData, reading property descriptions and values through the
    /// MethodPropertyManager type argument.
    /// </summary>
    public class MethodReportManager : RCReportManagerBase<MethodData, MethodPropertyManager>
    {
        /// <summary>
        /// オートパージ用セクションのデータの有無を確認する。<br/>
        /// 互換性のためのメソッド。
        /// </summary>
        /// <param name="sectionData">レポートセクションデータ。</param>
        /// <returns>データがある場合はtrue。<br/>
        /// ない場合はfalse。</returns>
        private bool CheckAutopurgeSection(SectionData sectionData)
        {
            // nullチェック
            if (sectionData == null)
            {
                return false;
            }

            // セクションのパラメータがnullではないかチェック
            if (sectionData.Parameter == null)
            {
                return false;
            }

            // セクションのパラメータ数が0ではないかチェック
            if (sectionData.Parameter.Count == 0)
            {
                return false;
            }

            // A section counts as having data only when it exists and holds at least one
            // parameter; for example, a WarmUp section created with an empty Parameter list
            // returns false.
            return true;
        }


        /// <summary>
        /// レポートデータを作成する。
        /// </summary>
        /// <param name="methodData">メソッドデータ。<br/>
        /// <br/>
        /// nullを指定した場合は、初期データからレポートデータを作成する。</param>
        /// <returns>レポートデータ。</returns>
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null argument makes the whole report come from the inherited default data.
            MethodData data = (methodData == null) ? _defaultData : methodData;

            // スタックしているメソッドデータにConfigurationXmlが格納されていない状態で
            // 送液メソッドレポートを作成した場合に、空のコンフィギュレーションになってしまう現象を回避する。
            if (String.IsNullOrEmpty(data.ConfigurationXml))
            {
                // This writes into the chosen data object, so a caller-supplied MethodData keeps
                // the default configuration after the call.
                data.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // コントローラプロパティを作成
            SystemControllerProperty property = new SystemControllerProperty(data.ConfigurationXml);

            // 名前付き値リソースヘルパー，ParameterDataファクトリの作成
            NamedValueResoucreHelper namedValueResource = new NamedValueResoucreHelper(NamedValues.ResourceManager);
            // The provider combines localized named-value strings with the controller properties
            // read from the configuration above.
            ControllerStringValueProvider provider = new ControllerStringValueProvider(namedValueResource, property);
            // Every section factory below receives this one parameter factory, so all sections
            // resolve parameter text the same way.
            ParameterDataFactory paramFactory = new ParameterDataFactory(provider);

            // ネストしたセクションを持つセクション用のファクトリを作成
            ReportItemFilter filter = new ReportItemFilter(data);
            // The filter is built from the same method data that the sections are created from.
            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(paramFactory, ReportSection.ResourceManager, filter);

            // レポートデータの作成
            ReportData reportData = new ReportData(property.GetReportID(), property.GetModuleType(), property.GetModelName());


            // 一般セクションの作成、追加
            SectionData generalSection = sectionFactory.Create<MethodData>("General", _propertyManager, data);
            reportData.Add(generalSection);


            // コントローラ外部出力プロパティセクションの作成、追加
            ExternalOutputSectionDataFactory externalOutputFactory = new ExternalOutputSectionDataFactory(paramFactory, ReportSection.ResourceManager, property);
            // Unlike the general section factory, this factory also receives the controller
            // properties.
            SectionData externalOutputSection = externalOutputFactory.Create("ExternalOutputSettings", _propertyManager, data);
            reportData.Add(externalOutputSection);


            // WarmUpセクションの作成
            SectionData warmupSection = sectionFactory.Create<MethodData>("Autopurge", _propertyManager, data);

            // オートパージ（ウォームアップ）メソッドの設定を作成する
            WarmUpSectionDataFactory warmUpFactory = new WarmUpSectionDataFactory(paramFactory, ReportSection.ResourceManager, property);
            // The warm-up data is built as a separate section and only ever appears nested inside
            // the autopurge section.
            SectionData warmupData = warmUpFactory.Create("WarmUp", _propertyManager, data);

            // オートパージ後のウォームアップメソッドの設定を作成する
            SectionData execAfterAutopurgeSettingsData = sectionFactory.Create<MethodData>("ExecuteAfterAutopurge", _propertyManager, data);

            // オートパージ（ウォームアップ）メソッドの設定が存在する場合にのみ、レポートをセットする
            if (CheckAutopurgeSection(warmupData))
            {
                warmupSection.Add(warmupData);
            }

            // オートパージ後のウォームアップメソッドの設定が存在する場合にのみ、レポートをセットする
            if (CheckAutopurgeSection(execAfterAutopurgeSettingsData))
            {
                // When both subsections have data, they nest in this order: warm-up first, then
                // the after-autopurge settings.
                warmupSection.Add(execAfterAutopurgeSettingsData);
            }

            // オートパージ（ウォームアップ）メソッドの設定、または、オートパージ後のウォームアップメソッドの設定が存在する場合に、セクションを追加する
            if (CheckAutopurgeSection(warmupData) || CheckAutopurgeSection(execAfterAutopurgeSettingsData))
            {
                // If both subsections are empty, the report gets no autopurge section at all, not
                // an empty one.
                reportData.Add(warmupSection);
            }


            // タイムプログラミングセクションの作成
            TimePGMKeyIdentificationRepository repository = new TimePGMKeyIdentificationRepository(_propertyManager.GetDescription("TimeProgram"), paramFactory);

            // タイムプログラミングのデータを取得
            IUCKeyValue timePGMPropertyValue;
            // The out value is handed to the time program factory exactly as GetValue returns it.
            _propertyManager.GetValue(data, "TimeProgram", out timePGMPropertyValue);

            // タイムプログラミングレポートデータファクトリの作成、セクションの作成
            TimePGMReportDataFactory timePGMFactory = new TimePGMReportDataFactory(timePGMPropertyValue, repository);
            SectionData timePGMSection = timePGMFactory.Create();

            // The time program section is always added, and it is always the last section in the
            // report.
            reportData.Add(timePGMSection);


            // レポートデータを返す
            return reportData;
        }

        protected override XmlSerializer GetSerializer()
        {
            // This is the same MethodData serializer that SimpleMethodUI uses to read and write
            // method XML.
            return MethodData.Serializer;
        }
    }
}
