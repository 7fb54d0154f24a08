/*
 * Builds the report data for a MethodData method, falling back to the default method when none is
 * given. The report ID, module type and model name are read from the method's configuration XML. A
 * chain of helpers (named value strings, units, a parameter factory wrapped to add end times, and
 * an item filter) is then wired into one section factory. Sections are added in the order General,
 * Advanced and RecycleValve, followed by a time program section only when the method has time
 * program entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.UVD.Report;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LC2030.UVD
{
    /// <summary>
    /// レポート用ヘッダー　クラス
    /// </summary>
    public class MethodReportManager : UCReportManagerBase<MethodData, MethodPropertyManager>
    {
        public override ReportData CreateReportData(MethodData methodData)
        {
            // A null method is replaced by _defaultData. An empty ConfigurationXml is filled in
            // from the defaults, which writes into the method object that was passed in.
            MethodData target = (methodData == null) ? _defaultData : methodData;
            if (String.IsNullOrEmpty(target.ConfigurationXml))
            {
                target.ConfigurationXml = _defaultData.ConfigurationXml;
            }

            // Every value in the report header comes from this parsed configuration.
            UVProperty config = new UVProperty(target.ConfigurationXml);

            ReportData data = new ReportData(
                config.GetReportID(),
                config.GetModuleType(),
                config.GetModelName()
            );

            //レポート用セクション共通処理を利用するために初期化
            NamedValueIDConverter convertor = new NamedValueIDConverter(target);
            NamedValueResoucreHelper nameValueResource = new NamedValueResoucreHelper(Resources.NamedValues.ResourceManager, convertor, false);
            ReportUnitProvider provider = new ReportUnitProvider(target);

            ParameterDataFactory parameterFactory = new ParameterDataFactory(new StringValueProvider(nameValueResource), provider);
            // Wraps the plain parameter factory so that the parameters it creates include an end
            // time.
            WithEndTimeParameterFactory parameterFactoryWithET = new WithEndTimeParameterFactory(parameterFactory); // 終了時間付パラメータ作成
            // The filter is built from the same target, so which items appear depends on that
            // method's data.
            ReportItemFilter itemFilter = new ReportItemFilter(target);

            SectionReportDataFactory sectionFactory = new SectionReportDataFactory(parameterFactoryWithET, Report.ReportSection.ResourceManager, itemFilter);

            //一般
            SectionData generalData = sectionFactory.Create<MethodData>("General"      //sectionTagName:String  レポートプロパティ一覧で定義されているTag属性値
                                                                                       //  prtMan:Calvetix.LCDriver.DataHelper.UCPropertiyManager<MethodData>  プロパティ管理クラスのインスタンス
                                                                                       //  target:MethodData  ターゲットのデータ
                                                                                       //  MethodData:Class
                ,_propertyManager, target);
            data.Add(generalData);

            //全般　計装以外
            SectionData advancedData = sectionFactory.Create<MethodData>("Advanced"      //sectionTagName:String  レポートプロパティ一覧で定義されているTag属性値
                                                                                         //  prtMan:Calvetix.LCDriver.DataHelper.UCPropertiyManager<MethodData>  プロパティ管理クラスのインスタンス
                                                                                         //  target:MethodData  ターゲットのデータ
                                                                                         //  MethodData:Class
                , _propertyManager, target);
            data.Add(advancedData);

            //リサイクルバルブを搭載していない場合は、印刷によらない
            SectionData recyclevalveData = sectionFactory.Create<MethodData>("RecycleValve"      //sectionTagName:String  レポートプロパティ一覧で定義されているTag属性値
                                                                                                 //  prtMan:Calvetix.LCDriver.DataHelper.UCPropertiyManager<MethodData>  プロパティ管理クラスのインスタンス
                                                                                                 //  target:MethodData  ターゲットのデータ
                                                                                                 //  MethodData:Class
                , _propertyManager, target);
            // The RecycleValve section is created and added on every call; no installation check
            // is made at this point.
            data.Add(recyclevalveData);

            //TimePGMのセクションの追加(TimePGMが存在するときだけ)
            //タイムプログラムが存在したら調べてセクションを作らないといけない
            List<TimeProgramData> list = target.TimeProgram;

            // An empty time program list adds no section, so the report then ends with
            // RecycleValve.
            if (list.Count > 0)
            {
                TimePGMReportDataFactory_IntegratedLC timeFactory = new TimePGMReportDataFactory_IntegratedLC(list, new TimeProgramCommandValueCreator());

                //タイムプログラムセクションの取得
                SectionData timeProgramSectiondata = timeFactory.Create();
                data.Add(timeProgramSectiondata);
            }

            return data;
        }

        protected override XmlSerializer GetSerializer()
        {
            // Serialization uses the shared serializer exposed by MethodData.
            return MethodData.Serializer;
        }
    }
}
