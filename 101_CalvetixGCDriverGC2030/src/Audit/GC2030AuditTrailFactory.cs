/*
 * Builds audit trail data by comparing an old and a new version of a method or config object.
 * Create picks the mode by checking whether either argument is a GCZConfigData and keeps that
 * choice in _isConfigAudit. The chosen path turns each object into report data through the
 * injected factory, flattens the report into ComparableData items and pairs old and new items by
 * ID. CreateEntry turns each pair into an Added, Deleted, Changed or Moved entry, using text from
 * a format resource keyed by the operation name, and drops pairs that compare equal or give empty
 * text. _isConfigAudit and _addedIdList stay on the instance until the next Create call, and
 * AreSame and CreateAuditTrailString read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030.Report.Config;
using Calvetix.GCGenericAuditTrail;
using Calvetix.GCGenericReport;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030.Audit
{
    /// <summary>
    /// 監査証跡ファクトリークラス
    /// </summary>
    /// <typeparam name="T">監査証跡を作成する対象のメソッド・コンフィグデータクラス</typeparam>
    public class GC2030AuditTrailFactory<T> : IAuditTrailFactory<T> where T : class, IIDDataStruct
    {
        #region フィールド
        /// <summary>
        /// 監査証跡書式のリソース
        /// </summary>
        protected ResourceManager _formatResources;

        /// <summary>
        /// コンフィグの監査証跡かどうか
        /// </summary>
        private bool _isConfigAudit;

        /// <summary>
        /// レポート作成クラス
        /// </summary>
        protected IReportDataFactory<T> _reportDataFactory;

        /// <summary>
        /// 無効値を表す文字列
        /// </summary>
        private readonly string INVALID_STR = "-----";

        /// <summary>
        /// 追加されたIDのリスト
        /// </summary>
        private List<string> _addedIdList = new List<string>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reportDataFactory">レポート作成クラス</param>
        /// <remarks>監査証跡書式にはGC2030AuditTrailFormatのリソースを使用する</remarks>
        public GC2030AuditTrailFactory(IReportDataFactory<T> reportDataFactory)
        {
            this._formatResources = GC2030AuditTrailFormat.ResourceManager;
            this._reportDataFactory = reportDataFactory;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="reportDataFactory">レポート作成クラス</param>
        /// <param name="formatResources">監査証跡書式のリソース</param>
        /// <remarks>
        /// <para>書式はIDが一致するもの同士だけ比較して監査証跡を作成する</para>
        /// <para>GC2030 Series Driver Implementation ver38-62</para>
        /// </remarks>
        public GC2030AuditTrailFactory(IReportDataFactory<T> reportDataFactory, ResourceManager formatResources) : this(reportDataFactory)
        {
            // Runs after the chained constructor, so this replaces the GC2030AuditTrailFormat
            // default set there.
            this._formatResources = formatResources;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 監査証跡作成
        /// </summary>
        /// <param name="oldData">比較元のデータ</param>
        /// <param name="newData">比較後のデータ</param>
        /// <returns>比較結果の監査証跡データ</returns>
        private AuditTrailData CreateMethodAuditTrailData(T oldData, T newData)
        {
            // In method mode the report data comes from the plain Create of the injected factory,
            // no added-ID list is built, and AreSame compares display names as well as values.
            AuditTrailData ary = null;

            // 最終的に作成する監査証跡データ
            ary = new AuditTrailData();

            // 比較する、2つのデータから監査証跡作成用レポートデータを作成する。
            ReportData oldReportData = this._reportDataFactory.Create(oldData);
            ReportData newReportData = this._reportDataFactory.Create(newData);

            //監査証跡記入用項目取得。
            List<ComparableData> oldFlat = this.CreateComparables(oldReportData);
            // Item names carry their section path as a prefix, so in method mode an item that
            // keeps its ID but moves to another section counts as changed, and the entry text uses
            // the old name.
            List<ComparableData> newFlat = this.CreateComparables(newReportData);

            //IDのみを取り出し、重複除外
            List<string> allIDList = this.CreateAllID(oldFlat, newFlat);

            // Each distinct ID is handled once, so all items sharing it are compared together
            // here.
            foreach (string oneID in allIDList)
            {
                int oldSame = oldFlat.Where(one => one.GetID() == oneID).Count();
                int newSame = newFlat.Where(one => one.GetID() == oneID).Count();
                // An ID has more than one item for table rows, which all carry their table's ID,
                // and for any repeated parameter ID; such items are paired by position instead of
                // by first match.
                if (oldSame > 1 || newSame > 1)
                {
                    // Example: three old rows and one new row give max 3; index 0 pairs old[0]
                    // with new[0], and indices 1 and 2 pair old rows with null, which become
                    // Deleted entries.
                    int max = (oldSame > newSame) ? oldSame : newSame;
                    List<ComparableData> oldOneParameter = oldFlat.Where(one => one.GetID() == oneID).ToList();
                    List<ComparableData> newOneParameter = newFlat.Where(one => one.GetID() == oneID).ToList();

                    for (int i = 0; i < max; i++)
                    {
                        ComparableData oldParameter = null;
                        ComparableData newParameter = null;

                        // An index past the end of the shorter side leaves that side null, so the
                        // pair is one-sided.
                        if (i < oldSame)
                        {
                            oldParameter = oldOneParameter[i];
                        }
                        if (i < newSame)
                        {
                            newParameter = newOneParameter[i];
                        }

                        // 監査証跡エントリーを作成してデータを追加
                        AuditTrailEntryType entry = this.CreateEntry(oldParameter, newParameter);
                        // Null means the pair was unchanged or produced no text, so nothing is
                        // added.
                        if (entry != null)
                        {
                            ary.Add(entry);
                        }
                    }
                }
                else
                {
                    // Here each side has at most one item, and FirstOrDefault returns null for a
                    // side that lacks the ID; CreateOperation turns that into Added or Deleted.
                    ComparableData oldParameter = oldFlat.FirstOrDefault(one => one.GetID() == oneID);
                    ComparableData newParameter = newFlat.FirstOrDefault(one => one.GetID() == oneID);

                    // 監査証跡エントリーを作成してデータを追加
                    AuditTrailEntryType entry = this.CreateEntry(oldParameter, newParameter);
                    if (entry != null)
                    {
                        ary.Add(entry);
                    }
                }
            }

            return ary;
        }
        /// <summary>
        /// 監査証跡作成
        /// </summary>
        /// <param name="oldData">比較元のデータ</param>
        /// <param name="newData">比較後のデータ</param>
        /// <returns>比較結果の監査証跡データ</returns>
        private AuditTrailData CreateConfigAuditTrailData(T oldData, T newData)
        {
            // Config mode relies on the injected factory being a GC2030ConfigReportFactoryNormal,
            // whose CreateAuditReport also hands back a list of IDs through its out parameter.
            AuditTrailData ary = null;

            // 最終的に作成する監査証跡データ
            ary = new AuditTrailData();

            // 比較する、2つのデータから監査証跡作成用レポートデータを作成する。
            GC2030ConfigReportFactoryNormal factory = this._reportDataFactory as GC2030ConfigReportFactoryNormal;
            List<string> oldNewPortList = new List<string>();
            List<string> newNewPortList = new List<string>();
            ReportData oldReportData = factory.CreateAuditReport(oldData, out oldNewPortList);
            ReportData newReportData = factory.CreateAuditReport(newData, out newNewPortList);
            // The union of both returned lists is kept in the field for CreateAuditTrailString,
            // which records Added and Deleted entries only for IDs in it; each config-mode Create
            // rebuilds it.
            _addedIdList = oldNewPortList.Union(newNewPortList).ToList();

            //監査証跡記入用項目取得。
            List<ComparableData> oldFlat = this.CreateComparables(oldReportData);
            List<ComparableData> newFlat = this.CreateComparables(newReportData);

            //IDのみを取り出し、重複除外
            List<string> allIDList = this.CreateAllID(oldFlat, newFlat);

            // The pairing matches the method-mode loop; only AreSame and CreateAuditTrailString
            // act differently, because _isConfigAudit is set.
            foreach (string oneID in allIDList)
            {
                int oldSame = oldFlat.Where(one => one.GetID() == oneID).Count();
                int newSame = newFlat.Where(one => one.GetID() == oneID).Count();
                if (oldSame > 1 || newSame > 1)
                {
                    int max = (oldSame > newSame) ? oldSame : newSame;
                    List<ComparableData> oldOneParameter = oldFlat.Where(one => one.GetID() == oneID).ToList();
                    List<ComparableData> newOneParameter = newFlat.Where(one => one.GetID() == oneID).ToList();

                    for (int i = 0; i < max; i++)
                    {
                        ComparableData oldParameter = null;
                        ComparableData newParameter = null;

                        if (i < oldSame)
                        {
                            oldParameter = oldOneParameter[i];
                        }
                        if (i < newSame)
                        {
                            newParameter = newOneParameter[i];
                        }

                        // 監査証跡エントリーを作成してデータを追加
                        AuditTrailEntryType entry = this.CreateEntry(oldParameter, newParameter);
                        if (entry != null)
                        {
                            ary.Add(entry);
                        }
                    }
                }
                else
                {
                    ComparableData oldParameter = oldFlat.FirstOrDefault(one => one.GetID() == oneID);
                    ComparableData newParameter = newFlat.FirstOrDefault(one => one.GetID() == oneID);

                    // 監査証跡エントリーを作成してデータを追加
                    AuditTrailEntryType entry = this.CreateEntry(oldParameter, newParameter);
                    if (entry != null)
                    {
                        ary.Add(entry);
                    }
                }
            }

            return ary;
        }
        /// <summary>
        /// 監査証跡作成
        /// </summary>
        /// <param name="oldData">比較元のデータ</param>
        /// <param name="newData">比較後のデータ</param>
        /// <returns>比較結果の監査証跡データ</returns>
        public AuditTrailData Create(T oldData, T newData)
        {
            AuditTrailData ary = null;
            ///---2017/11/28 add: 再インストール不要PJ (下記にあるようにコンフィグかどうかを判定している)
            this._isConfigAudit = oldData is GCZConfigData || newData is GCZConfigData; //コンフィグの記録を使っているかどうかを記録

            // The mode is config when either argument is a GCZConfigData, so a null on one side
            // still follows the other side's type. The flag lives on the instance because AreSame
            // and CreateAuditTrailString read it later in this call.
            if (this._isConfigAudit)
            {
                // Only this path refreshes _addedIdList, which the config-mode entry text depends
                // on.
                ary = CreateConfigAuditTrailData(oldData, newData);
            }
            else
            {
                ary = CreateMethodAuditTrailData(oldData, newData);
            }

            return ary;
        }
        #endregion

        #region privateメソッド 

        /// <summary>
        /// 一つ一つのレポートデータを比較データクラスへ変換する
        /// </summary>
        /// <param name="reportData">変換したいレポートデータ</param>
        /// <returns>変換結果</returns>
        private List<ComparableData> CreateComparables(ReportData reportData)
        {
            List<ComparableData> comparables = new List<ComparableData>();

            // 付加情報付きパラメーターのリスト
            List<ParameterData> paraWithInfoList = new List<ParameterData>();
            // Flattening starts with an empty prefix, and the ID, prefixed name, value and unit
            // are copied one-to-one into ComparableData in list order.
            this.CreateAllParameterData(ref paraWithInfoList, reportData, string.Empty);

            foreach (ParameterData p in paraWithInfoList)
            {
                string id = p.ID;
                string displayName = p.Name;
                string displayValue = p.Value;
                string displayUnit = p.Unit;
                ComparableData oneComparable = new ComparableData(id, displayName, displayValue, displayUnit);
                comparables.Add(oneComparable);
            }
            return comparables;
        }

        /// <summary>
        /// レポートデータから付加情報付きリストを作成する
        /// </summary>
        /// <param name="parameterDataList">作りかけのリスト</param>
        /// <param name="sectionData">レポートデータ</param>
        /// <param name="prefix">付加情報</param>
        private void CreateAllParameterData(ref List<ParameterData> parameterDataList, SectionData sectionData, string prefix)
        {
            //parameter作成。
            if (sectionData.Parameter != null)
            {
                // At every level the section's own parameters come first, then nested sections,
                // then tables, and the flat list keeps that order.
                foreach (ParameterData paraOne in sectionData.Parameter)
                {
                    string prefixedName = prefix + paraOne.Name;
                    // The prefixed name goes on a new ParameterData, so the report's own items are
                    // left unchanged.
                    ParameterData paraOneWithInfo = new ParameterData(paraOne.ID, prefixedName, paraOne.Value, paraOne.Unit);
                    parameterDataList.Add(paraOneWithInfo);
                }
            }

            //section作成。
            if (sectionData.Section != null)
            {
                foreach (SectionData sectionOne in sectionData.Section)
                {
                    // Example: a section named Oven inside a section named Column gives the prefix
                    // "Column - Oven - ", so a parameter Temp becomes "Column - Oven - Temp". An
                    // unnamed section passes its parent prefix through unchanged.
                    string sectionName = prefix;
                    if (!string.IsNullOrEmpty(sectionOne.Name))
                    {
                        sectionName = sectionName + sectionOne.Name + " - ";
                    }
                    CreateAllParameterData(ref parameterDataList, sectionOne, sectionName);
                }
            }

            //table作成。
            if (sectionData.Table != null)
            {
                foreach (TableData tableOne in sectionData.Table)
                {
                    // Tables take the enclosing prefix as it stands; CreateTableParameter adds the
                    // table name on each row.
                    CreateTableParameter(ref parameterDataList, tableOne, prefix);
                }
            }

            return;
        }

        /// <summary>
        /// テーブルから付加情報付きリストを作成する
        /// </summary>
        /// <param name="parameterDataList">作りかけのリスト</param>
        /// <param name="table">テーブル</param>
        /// <param name="prefix">付加情報</param>
        private void CreateTableParameter(ref List<ParameterData> parameterDataList, TableData table, string prefix)
        {
            // Each row becomes one item carrying the table's ID, so a table with several rows
            // always takes the positional pairing path in the callers.
            int counter = 0;
            foreach (RowData oneRow in table.GetRowCollection())
            {
                string value = string.Empty;
                foreach (ParameterData oneParameter in oneRow.Parameter)
                {
                    // Cells whose value is exactly INVALID_STR are left out of the row text. The
                    // null check keeps a null value from reaching Equals, and a null value is then
                    // joined as empty text.
                    if ((oneParameter.Value != null) && (oneParameter.Value.Equals(INVALID_STR)))
                    {
                        continue;
                    }
                    // Example: cells Flow=1.5 with unit mL/min and Mode=Split with no unit give
                    // "Flow:1.5 mL/min, Mode:Split , " before trimming.
                    value = value + oneParameter.Name + ":" + oneParameter.Value + " " + oneParameter.Unit + ", ";
                }
                // Only the final two characters, the trailing ", ", are removed; a row whose cells
                // were all skipped keeps an empty value.
                if (value.Length >= 2)
                {
                    value = value.Remove(value.Length - 2);
                }

                // Rows are numbered from zero; for example, the prefix "Column - ", a table named
                // Program and the third row give "Column - Program:#2".
                string name = prefix + table.GetName() + ":#" + counter.ToString();
                ParameterData tableParameter = new ParameterData(table.ID, name, value, string.Empty);
                parameterDataList.Add(tableParameter);

                counter++;
            }
        }

        /// <summary>
        /// 新旧のParameter Listの中からすべてのIDだけのリストを作る
        /// </summary>
        /// <remarks>
        /// <para>比較する2つのデータのパラメーターIDを全部あつめてリストにする。</para>
        /// </remarks>
        /// <param name="oldData">古いの</param>
        /// <param name="newData">新しいの</param>
        /// <returns>すべてのID</returns>
        private List<string> CreateAllID(List<ComparableData> oldData, List<ComparableData> newData)
        {
            List<string> oldParameterIDs = new List<string>();
            // IDs are collected from both sides in list order.
            oldData.ForEach(one => oldParameterIDs.Add(one.GetID()));

            List<string> newParameterIDs = new List<string>();
            newData.ForEach(one => newParameterIDs.Add(one.GetID()));

            // Union drops duplicates, such as the rows of one table, and keeps first-occurrence
            // order, so IDs from the old data come before IDs found only in the new data.
            var idList = oldParameterIDs.Union(newParameterIDs);
            return idList.ToList();
        }

        /// <summary>
        /// ひとつの監査証跡用の比較データを作る
        /// </summary>
        /// <param name="oldParameter">比較するもと</param>
        /// <param name="newParameter">比較するあと</param>
        /// <returns></returns>
        private AuditTrailEntryType CreateEntry(ComparableData oldParameter, ComparableData newParameter)
        {
            //変更前、変更後が同じであれば、記録しない。
            if (this.AreSame(oldParameter, newParameter))
            {
                // Unchanged pairs stop here, before any format lookup.
                return null;
            }

            //変更前、変更後の状態から、変更の操作を取得する。
            OperationEnum operation = this.CreateOperation(oldParameter, newParameter);

            //監査証跡記入用の文字列を作る。
            string auditTrailString = this.CreateAuditTrailString(operation, oldParameter, newParameter);

            // The text is empty for a config-mode Added or Deleted item whose ID is not in
            // _addedIdList, for two null sides, and for a missing or empty format resource; none
            // of these becomes an entry.
            if (auditTrailString == string.Empty)
            {
                return null;
            }

            //監査証跡一項目分を作成。
            AuditTrailEntryType oneAuditTrailEntryType = new AuditTrailEntryType(operation, auditTrailString);

            return oneAuditTrailEntryType;
        }

        /// <summary>
        /// 2つの比較データが同じかどうかを判定する
        /// </summary>
        /// <param name="oldParameter">比較元</param>
        /// <param name="newParameter">新</param>
        /// <returns>結果</returns>
        private bool AreSame(ComparableData oldParameter, ComparableData newParameter)
        {
            //いずれかの値がnullであれば、処理を継続して監査証跡を作る
            if ((oldParameter == null) || (newParameter == null))
            {
                // A one-sided pair always counts as different, which leads to Added or Deleted.
                return false;
            }

            //---2017/11/28 add: 再インストール不要PJ            
            if(oldParameter.GetID() != newParameter.GetID())
            {
                // Pairs with different IDs are never the same; CreateOperation then reports Moved.
                return false;
            }
            // Config mode compares only display values, so a renamed item with an unchanged value
            // produces no entry. Neither mode compares units.
            if (this._isConfigAudit)
            {
                //IDが同じだけではなくDisplayValueが同じ場合．
                return oldParameter.GetDisplayValue() == newParameter.GetDisplayValue();
            }

            //IDとnameが同じで、valueが同じ場合を判定
            return (oldParameter.GetDisplayName() == newParameter.GetDisplayName() && oldParameter.GetDisplayValue() == newParameter.GetDisplayValue());
        }

        /// <summary>
        /// パラメーターIDと、追加削除変更を確認して監査証跡の文字列を作成
        /// </summary>
        /// <param name="operation">比較データの操作状態</param>
        /// <param name="oldParameter">旧比較データ</param>
        /// <param name="newParameter">新比較データ</param>
        /// <returns>監査証跡用の文章</returns>
        private string CreateAuditTrailString(OperationEnum operation, ComparableData oldParameter, ComparableData newParameter)
        {
            if (this._isConfigAudit)
            {
                // Config mode filters additions and removals. Added has only a new item and
                // Deleted only an old one, so the ID of the side that is present must be in
                // _addedIdList. Changed and Moved pass through unfiltered.
                if (operation == OperationEnum.Added || operation == OperationEnum.Deleted)
                {
                    if ((oldParameter != null) && !this._addedIdList.Contains(oldParameter.GetID()))
                    {
                        return string.Empty;
                    }
                    if ((newParameter != null) && !this._addedIdList.Contains(newParameter.GetID()))
                    {
                        return string.Empty;
                    }
                }
            }

            //新旧のパラメータが存在しない場合
            if ((oldParameter == null) && (newParameter == null))
            {
                // Two null sides give no text.
                return string.Empty;
            }

            //監査証跡書式の取得
            string format = this.GetAuditTrailFormat(operation);

            //新しいパラメータのみ存在し、古いパラメータが存在しない場合
            if ((oldParameter == null) && (newParameter != null))
            {
                // For Added, the format receives the new item's name as {0} and its value as {1}.
                return string.Format(format, newParameter.GetDisplayName(), newParameter.GetDisplayValue());
            }

            //古いパラメータのみ存在し、新しいパラメータが存在しない場合
            if ((oldParameter != null) && (newParameter == null))
            {
                // For Deleted, the format receives the old item's name and value.
                return string.Format(format, oldParameter.GetDisplayName(), oldParameter.GetDisplayValue());
            }

            //旧値から新値への変更があった場合はどちらのパラメーターも存在するので、両方のDisplayValueを記入する
            return string.Format(format, oldParameter.GetDisplayName(), oldParameter.GetDisplayValue(), newParameter.GetDisplayValue());
        }


        /// <summary>
        /// 監査証跡の書式取得処理
        /// </summary>
        /// <param name="operation">操作種別</param>
        /// <returns>監査証跡の書式</returns>
        private string GetAuditTrailFormat(OperationEnum operation)
        {
            // The resource keys are the enum member names, such as Added or Changed. GetString
            // returns null for a missing key, which is mapped to empty text so that CreateEntry
            // drops the entry.
            string format = this._formatResources.GetString(operation.ToString());

            return format ?? string.Empty;
        }

        /// <summary>
        /// 監査証跡作成の操作状態を返すメソッド
        /// </summary>
        /// <param name="oldParameter">旧比較データ</param>
        /// <param name="newParameter">新比較データ</param>
        /// <returns>
        /// <para>旧比較データがなかったら:未設定から設定値</para>
        /// <para>新比較データがなかったら:設定値から未設定</para>
        /// <para>IDがちがっていたらエラー</para>
        /// <para>そのいずれでもなかったら:変更</para>
        /// </returns>
        private OperationEnum CreateOperation(ComparableData oldParameter, ComparableData newParameter)
        {
            // The null checks come first, so a pair with one side missing is Added or Deleted
            // whatever its IDs.
            if (oldParameter == null)
            {
                return OperationEnum.Added;
            }
            if (newParameter == null)
            {
                return OperationEnum.Deleted;
            }
            // Pairs are always built for one ID, so Moved comes up only when a caller passes
            // mismatched IDs.
            if (oldParameter.GetID() != newParameter.GetID())
            {
                return OperationEnum.Moved;
            }
            return OperationEnum.Changed;
        }
        #endregion
    }
}
