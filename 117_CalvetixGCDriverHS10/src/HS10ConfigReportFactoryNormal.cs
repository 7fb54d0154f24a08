/*
 * Builds the HS10 software configuration report in two steps: it picks which configuration entries
 * to show and in what order, then turns them into report sections and parameter rows. Create calls
 * GetOrderedDataList, which returns the top-level entries and fills a dictionary that maps struct
 * entry IDs to their child entries. CreateAndAddParameterData then walks that list and recurses
 * into a sub-section for each struct entry that has a dictionary key. IsEnabled and Find decide
 * whether the GC ready extend time is listed, by looking up the values of the entries it depends
 * on anywhere in the configuration tree.
 */
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS10Definitions;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10ソフトコンフィグ情報ReportDataファクトリ
    /// </summary>
    public class HS10ConfigReportFactoryNormal : IReportDataFactory<HS10ConfigData>
    {
        /// <summary>
        /// 表示対象のメタデータおよびサブセクション配下のメタデータリストを順序立てて取得します
        /// </summary>
        /// <param name="configData"></param>
        /// <param name="dictSubSectionDataList"></param>
        /// <returns></returns>
        private List<IIDMetaData> GetOrderedDataList(HS10ConfigData configData, out Dictionary<string, List<IIDMetaData>> dictSubSectionDataList)
        {
            var result = new List<IIDMetaData>();
            // Keys are struct entry IDs; CreateAndAddParameterData looks children up by the same
            // ID, so a struct entry with no key here becomes an empty sub-section.
            dictSubSectionDataList = new Dictionary<string, List<IIDMetaData>>();

            var convertedPressureDataFactory = new ConvertedPressureDataFactory(configData.PressureUnit);

            // シリアル番号
            result.Add(configData.SerialNo);
            // ROMバージョン
            result.Add(configData.ROMVer);
            // Unit ID
            result.Add(configData.UnitID);
            // サンプルループ
            result.Add(configData.SampleLoop);
            // 圧力計の単位
            HS10OptionalSettings option = new HS10OptionalSettings();
            // The pressure unit row is listed only when a freshly created optional settings object
            // reports the pressure unit setting as enabled.
            if (option.EnablePressureUnitSetting)
            {
                result.Add(configData.PressureUnit);
            }

            // 圧力設定
            result.Add(configData.VialPressurizeAPC);

            // オーバーラップ機能使用有無
            result.Add(configData.EnableOverlapInjection);
            // オーバーラップ使用設定
            if (configData.EnableOverlapInjection.GetBoolValue())
            {
                // オーバーラップ設定
                result.Add(configData.BatchConfig);

                // Batch sub-entries are collected only while overlap injection is on; when it is
                // off, BatchConfig is neither listed nor given children.
                var sub = new List<IIDMetaData>();
                sub.Add(configData.BatchConfig.SystemReady);
                sub.Add(configData.BatchConfig.GCReady);
                // GCREADY 延長時間
                if (IsEnabled(configData.BatchConfig.GCReadyExtendTime, configData))
                {
                    // The extend time is kept only when IsEnabled finds that its dependencies
                    // allow it, checked against the whole configData tree.
                    sub.Add(configData.BatchConfig.GCReadyExtendTime);
                }
                sub.Add(configData.BatchConfig.AnalysisMode);
                sub.Add(configData.BatchConfig.NoVialAction);

                // Dictionary.Add throws on a duplicate key, so BatchConfig and SystemCheck must
                // report different IDs.
                dictSubSectionDataList.Add(configData.BatchConfig.GetID(), sub);
            }

            // システムチェック設定
            result.Add(configData.SystemCheck);

            // システムチェック個々の設定
            var sub2 = new List<IIDMetaData>();
            // System check children are registered whatever the overlap setting is.
            sub2.Add(configData.SystemCheck.SwitchingValveTimes);
            sub2.Add(configData.SystemCheck.NeedleTimes);
            sub2.Add(configData.SystemCheck.LoopUnitTimes);

            dictSubSectionDataList.Add(configData.SystemCheck.GetID(), sub2);

            return result;
        }

        /// <summary>
        /// メタデータの有効判定
        /// </summary>
        /// <param name="targetData"></param>
        /// <param name="rootData"></param>
        /// <returns></returns>
        private bool IsEnabled(IIDMetaData targetData, IIDDataStruct rootData)
        {
            // Entries without the dependency interface always count as enabled.
            var dependent = targetData as IMetaDataDependentValidate;
            if (dependent is null)
            {
                // 依存なし
                return true;
            }

            bool enabled = true;

            // 依存データリスト
            var relatedDataList = new List<IValueAbstruct>();

            // 依存データのID
            var relatedIDs = dependent.GetRelatedIDs();

            // 全リーフノード
            var list = rootData.GetAllMemberMetaData();

            // 依存データ検索
            foreach (var id in relatedIDs)
            {
                // Each related ID is searched from the root. IDs that are not found are skipped,
                // so the dependency rule receives only the values that were found, in the order
                // given by GetRelatedIDs.
                var item = Find(id, rootData);
                if (item != null)
                {
                    var v = item.GetValue();
                    relatedDataList.Add(v);
                }
            }

            // The outcome is decided entirely by the entry's own dependency rule applied to the
            // collected values.
            enabled = dependent.IsEnabled(relatedDataList);

            return enabled;
        }

        /// <summary>
        /// 指定したIDを持つデータの再帰検索。最初に見つかったデータを返す。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dataStruct"></param>
        /// <returns>見つかった場合データ、見つからない場合null</returns>
        private IIDData Find(string id, IIDDataStruct dataStruct)
        {
            IIDData result = null;

            // The search is depth-first: a child struct is searched fully before its later
            // siblings. A struct's own ID is never compared, because the struct branch always
            // continues or breaks before the ID check.
            foreach (var item in dataStruct)
            {
                if (item is IIDDataStruct structItem)
                {
                    result = Find(id, structItem);
                    // A miss inside a struct moves on to the next sibling, and a hit ends the
                    // loop.
                    if (result is null)
                    {
                        continue;
                    }

                    break;
                }

                if (id == item.GetID())
                {
                    result = item;
                    break;
                }
            }

            // Returns null when no leaf in the tree has a matching ID.
            return result;
        }

        /// <summary>
        /// Dataフォーマットオブジェクト生成・登録
        /// </summary>
        /// <param name="metaDataList"></param>
        /// <param name="dictSubMetaDataList"></param>
        /// <param name="section"></param>
        /// <param name="order"></param>
        /// <param name="indent"></param>
        private void CreateAndAddParameterData(List<IIDMetaData> metaDataList, Dictionary<string, List<IIDMetaData>> dictSubMetaDataList, SectionData section, int order, TextReportIndent indent)
        {
            foreach (var metaData in metaDataList)
            {
                // Unavailable entries add neither a row nor a section and do not advance the order
                // counter.
                if (!metaData.IsAvailable())
                {
                    // メタデータ利用不可
                    continue;
                }

                if (metaData is IIDMetaDataStruct subMetaDataStruct)
                {
                    // 構造体メタデータ
                    var subSectionData = new SectionData(metaData.GetID(), metaData.GetDisplayName());
                    // Only sub-sections advance order; leaf rows reuse the current value. Starting
                    // at 1, a leaf A gets 1, a struct S then gets 1 and moves order to 2, and a
                    // following leaf B gets 2.
                    subSectionData.SetOrder(order++);
                    section.Add(subSectionData);

                    // Children are indented one level deeper than their parent section.
                    var subIndent = indent.CreateSub();

                    // 再帰
                    List<IIDMetaData> subList = null;
                    // Child entries restart their numbering at 1 inside the new sub-section.
                    if (dictSubMetaDataList.TryGetValue(metaData.GetID(), out subList))
                    {
                        CreateAndAddParameterData(subList, dictSubMetaDataList, subSectionData, 1, subIndent);
                    }
                }
                else
                {
                    // 単体メタデータ
                    var data = metaData as IIDData;

                    // ParameterData作成
                    var paramData = new ParameterData();
                    paramData.SetOrder(order);
                    paramData.SetFormat(new DefaultFormat(indent));
                    paramData.ID = metaData.GetID();
                    paramData.Name = data.GetDisplayName();

                    // An entry that provides its own display value formats this value itself;
                    // otherwise the value's own display string is used.
                    var value = data.GetValue() as IValue;

                    var displayStringMetaData = data as IMetaDataDisplayValue;
                    if (displayStringMetaData != null)
                    {
                        // 「表示用文字列」型
                        paramData.Value = displayStringMetaData.GetDisplayValue(value);
                    }
                    else
                    {
                        // 値を文字列化
                        paramData.Value = value.GetDisplayString();
                    }

                    // A unit is set only for unit-aware entries and stays unset otherwise.
                    var unit = data as IMetaDataUnit;
                    if (unit != null)
                    {
                        paramData.Unit = unit.GetUnitString();
                    }

                    section.Add(paramData);
                }
            }
        }

        /// <summary>
        /// ReportDataを生成します
        /// </summary>
        /// <param name="rootData"></param>
        /// <returns></returns>
        public ReportData Create(HS10ConfigData rootData)
        {
            // The report gets the fixed ID "Config", resource titles and the "HS-10" model title
            // format. The report itself then serves as the root section for the top-level entries.
            var reportData = new ReportData();

            reportData.ID = "Config";
            reportData.Name = ReportResource.Title_Config;

            reportData.ModuleDisplayName = ReportResource.ModuleDisplayName;
            reportData.ModuleType = ReportResource.ModuleType;

            var titleFormat = new ModelNameTitleFormat("HS-10");
            reportData.SetFormat(titleFormat);

            // Top-level entries start at indent 0 and order 1; sub-sections derive deeper indents
            // from this root.
            TextReportIndent indent = new TextReportIndent(0);

            Dictionary<string, List<IIDMetaData>> dictSubSectionDataList;
            var metaDataList = GetOrderedDataList(rootData, out dictSubSectionDataList);

            CreateAndAddParameterData(metaDataList, dictSubSectionDataList, reportData, 1, indent);

            return reportData;
        }
    }
}
