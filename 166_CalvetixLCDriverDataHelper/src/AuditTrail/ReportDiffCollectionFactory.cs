/*
 * Builds the audit difference list between two ReportData snapshots. Create walks the top-level
 * parameters, then the tables, then the sections, recursing into nested sections. At every level
 * the IDs of both sides are merged and each ID is looked up on each side. Each parameter ID
 * becomes one ReportDiff, while table rows are paired by an IRowCheckList chosen from the table
 * ID: old rows are offered first and unclaimed new rows afterwards. Text creators and comparators
 * come from the two injected factories, and entries with no visible difference are removed at the
 * end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.LCDriver.DataHelper.AuditTrail
{
    /// <summary>
    /// 修正報告内容から、差分作成情報を生成する機能を提供するクラスです。
    /// </summary>
    public class ReportDiffCollectionFactory
    {
        /// <summary>
        /// Asked for a text creator with an ID and its title, once per parameter ID and once per
        /// table.
        /// </summary>
        private IAuditTextCreatorFactory _textCreatorFactory;
        /// <summary>
        /// Asked, by ID only, for the comparator handed to each ReportDiff.
        /// </summary>
        private IParameterComparatorFactory _parameterComparisonFactory;

        /// <summary>
        /// インスタンスを取得・設定します。
        /// </summary>
        /// <param name="textCreatorFactory">IAuditTextCreatorFactoryインターフェイス</param>
        /// <param name="parameterComparisonFactory">IParameterComparatorインターフェイス</param>
        public ReportDiffCollectionFactory(IAuditTextCreatorFactory textCreatorFactory, IParameterComparatorFactory parameterComparisonFactory)
        {
            _textCreatorFactory = textCreatorFactory;
            _parameterComparisonFactory = parameterComparisonFactory;
        }

        /// <summary>
        /// 修正報告内容から、差分作成情報を生成します。
        /// </summary>
        /// <param name="oldReportData">変更前のReportDataオブジェクト</param>
        /// <param name="newReportData">変更後のReportDataオブジェクト</param>
        /// <returns>修正報告内容から、差分作成情報</returns>
        public ReportDiffCollection Create(ReportData oldReportData, ReportData newReportData)
        {
            var diffCollection = new ReportDiffCollection();

            // If either snapshot is missing, no differences are reported at all, not even
            // everything as added or deleted.
            if (oldReportData == null || newReportData == null)
            {
                return diffCollection;
            }

            // Each step appends to the same collection, so entries appear in parameter, table,
            // section order.
            this.CreateAndAddDiff(oldReportData.Parameter, newReportData.Parameter, diffCollection);
            this.CreateAndAddDiffTable(oldReportData.Table, newReportData.Table, diffCollection);
            this.CreateAndAddDiffSection(oldReportData.Section, newReportData.Section, diffCollection);

            diffCollection.RemoveSame();  // 元のデータと差がないものを削除します。

            return diffCollection;
        }

        /// <summary>
        /// Picks the display title for a pair where either side may be null. Example: old null and
        /// new with an empty Name gives new.ID; both present with new.Name "B" gives "B"; an empty
        /// new.Name gives old.Name, even if that is empty too.
        /// </summary>
        private string GetTitle(ReportBase oldData, ReportBase newData)
        {
            if (oldData == null && newData == null)
            {
                return string.Empty;
            }

            if (oldData == null && newData != null && string.IsNullOrEmpty(newData.Name))
            {
                return newData.ID;
            }

            if (oldData != null && newData == null && string.IsNullOrEmpty(oldData.Name))
            {
                return oldData.ID;
            }

            // Reached only with at least one side present; when old is null, new.Name is non-empty
            // here, so oldData is never read while null.
            return (newData == null || string.IsNullOrEmpty(newData.Name)) ? oldData.Name : newData.Name;
        }

        /// <summary>
        /// Chooses the row-pairing strategy for a table by its ID. The checks run in order and the
        /// first match wins, so the exact-ID tests come before the substring tests on the
        /// Wavelength and MobilePhaseSettings families.
        /// </summary>
        private IRowCheckList GetCheckList(string tableID, string titleName, List<RowData> newSectionRows)
        {
            var textCreator = _textCreatorFactory.Get(tableID, titleName);
            var parameterComparator = _parameterComparisonFactory.Get(tableID);

            // Time and flow programs pair rows by an equal Time value or by equal values after the
            // first position, using RowCheckListWithTime.
            if (tableID == "TimeProgram" || tableID == "FlowProgram")
            {
                return new RowCheckListWithTime(textCreator, parameterComparator, newSectionRows);
            }

            if (tableID == "NeedleStrokeTable")
            {
                // A title ending in '@' turns on specify mode, where a RackCode difference still
                // matches; an empty title selects the default mode.
                return !string.IsNullOrEmpty(titleName) && titleName.Last() == '@' ?
                    new RowCheckList(textCreator, parameterComparator, newSectionRows, new NeedleStrokeCheckModifiedSame(true)) :
                    new RowCheckList(textCreator, parameterComparator, newSectionRows, new NeedleStrokeCheckModifiedSame(false));
            }

            // Valve tables pair rows whenever both sides have parameters, whatever their counts.
            if (tableID == "SolenoidValve" || tableID == "SolenoidValveA" || tableID == "SolenoidValveB" || tableID == "SolenoidValveC")
            {
                return new RowCheckList(textCreator, parameterComparator, newSectionRows, new ValveCheckModifiedSame());
            }

            // This is a substring match, so any ID containing these texts qualifies; rows pair
            // when their parameter counts are equal.
            if (tableID.Contains("WavelengthSetting2D_Ch") || tableID.Contains("WavelengthSettingAnalog_Ch"))
            {
                return new RowCheckList(textCreator, parameterComparator, newSectionRows, new PDAChannelCheckModifiedSame());
            }

            if (tableID.Contains("MobilePhaseSettings"))
            {
                return new RowCheckList(textCreator, parameterComparator, newSectionRows, new MobilePhaseSettingsCheckModifiedSame());
            }

            // Any other table uses the accept-all default rule, so old rows pair with new rows in
            // list order.
            return new RowCheckList(textCreator, parameterComparator, newSectionRows);
        }

        /// <summary>
        /// Handles one list of tables; the same method serves top-level tables and the tables
        /// inside each section.
        /// </summary>
        private void CreateAndAddDiffTable(List<TableData> oldTableCollection, List<TableData> newTableCollection, ReportDiffCollection reportDiffCollection)
        {
            // IDを列挙します。
            foreach (var tableID in this.CreateAllIDCollection(oldTableCollection, newTableCollection))
            {
                // TableDataを探します。
                var oldData = oldTableCollection == null ? null : oldTableCollection.FirstOrDefault(sectionData => sectionData.ID == tableID);
                // A table missing on one side is treated as having no rows, so all its rows on the
                // other side come out unpaired.
                var oldSectionRows = oldData == null ? new List<RowData>() : oldData.Row;

                var newData = newTableCollection == null ? null : newTableCollection.FirstOrDefault(sectionData => sectionData.ID == tableID);
                var newSectionRows = newData == null ? new List<RowData>() : newData.Row;

                var titleName = GetTitle(oldData, newData);
                // The check list is loaded with the new rows, and the old rows are then fed to it
                // one by one.
                var newSectionCheckList = this.GetCheckList(tableID, titleName, newSectionRows);

                this.CreateAndAddDiffRows(oldSectionRows, newSectionCheckList, reportDiffCollection);
            }
        }

        /// <summary>
        /// For each merged section ID, diffs the section's own parameters, then its tables, then
        /// recurses into its child sections.
        /// </summary>
        private void CreateAndAddDiffSection(List<SectionData> oldSectionCollection, List<SectionData> newSectionCollection, ReportDiffCollection reportDiffCollection)
        {
            // IDを列挙し、RepoartBase派生クラスを探します。
            foreach (var sectionID in this.CreateAllIDCollection(oldSectionCollection, newSectionCollection))
            {
                // SectionDataを探します。
                var oldSectionData = oldSectionCollection == null ? null : oldSectionCollection.FirstOrDefault(sectionData => sectionData.ID == sectionID);
                var newSectionData = newSectionCollection == null ? null : newSectionCollection.FirstOrDefault(sectionData => sectionData.ID == sectionID);

                var oldParameterCollection = oldSectionData == null ? new List<ParameterData>() : oldSectionData.Parameter;
                var newParameterCollection = newSectionData == null ? new List<ParameterData>() : newSectionData.Parameter;
                // A section present on one side only turns all of its parameters into Added or
                // Deleted entries.
                this.CreateAndAddDiff(oldParameterCollection, newParameterCollection, reportDiffCollection);

                var oldTableCollection = oldSectionData == null ? new List<TableData>() : oldSectionData.Table;
                var newTableCollection = newSectionData == null ? new List<TableData>() : newSectionData.Table;
                this.CreateAndAddDiffTable(oldTableCollection, newTableCollection, reportDiffCollection);

                // 再帰的に処理します。
                var oldSection = (oldSectionData == null || oldSectionData.Section == null || oldSectionCollection.Count == 0) ? new List<SectionData>() : oldSectionData.Section;
                // A null child list is replaced by an empty one, so the recursive call never
                // receives null.
                var newSection = (newSectionData == null || newSectionData.Section == null || newSectionCollection.Count == 0) ? new List<SectionData>() : newSectionData.Section;

                // ただし、 ２つとも０件のときは処理しない。
                if (oldSection.Count() != 0 || newSection.Count() != 0)
                {
                    this.CreateAndAddDiffSection(oldSection, newSection, reportDiffCollection);
                }
            }
        }

        /// <summary>
        /// Produces one ReportDiff for every merged ID, including IDs whose values did not change;
        /// RemoveSame filters those out later.
        /// </summary>
        private void CreateAndAddDiff(List<ParameterData> oldDataCollection, List<ParameterData> newDataCollection, ReportDiffCollection reportDiffCollection)
        {
            // IDを列挙し、RepoartBase派生クラスを探します。
            var newParameterCollection = newDataCollection;
            foreach (var id in this.CreateAllIDCollection(oldDataCollection, newParameterCollection))
            {
                // Only the first parameter with each ID is used on either side.
                var oldData = oldDataCollection == null ? null : oldDataCollection.FirstOrDefault(data => data.ID == id);
                var newData = newParameterCollection == null ? null : newParameterCollection.FirstOrDefault(data => data.ID == id);

                var titleName = GetTitle(oldData, newData);
                var textCreator = _textCreatorFactory.Get(id, titleName);
                var parameterComparator = _parameterComparisonFactory.Get(id);

                // A null side becomes an empty list inside ReportDiff, making the entry Added or
                // Deleted.
                var reportDiff = new ReportDiff(textCreator, parameterComparator, oldData, newData);
                reportDiffCollection.AddReportDiff(reportDiff);
            }
        }

        /// <summary>
        /// Order matters: every old row must be offered before CreateDiffNoMarkedAsCreated is
        /// called, because only new rows never claimed by an old row are reported afterwards.
        /// </summary>
        private void CreateAndAddDiffRows(List<RowData> oldDataCollection, IRowCheckList newDataCheckList, ReportDiffCollection reportDiffCollection)
        {
            // oldDataCollection を先に列挙して比較するパターン
            foreach (var oneRow in oldDataCollection)
            {
                var reportDiff = newDataCheckList.CreateDiff(oneRow);
                // A null result means the old row had no parameters (or, for time tables, fewer
                // than two), and it produces no entry.
                if (reportDiff != null)
                {
                    reportDiffCollection.AddReportDiff(reportDiff);
                }
            }

            // 新規作成された行の処理
            var diffCollectionNoMarkedAsCreated = newDataCheckList.CreateDiffNoMarkedAsCreated();
            if (diffCollectionNoMarkedAsCreated == null || diffCollectionNoMarkedAsCreated.Count == 0)
            {
                return;
            }

            // Each unclaimed new row is appended after all the entries produced from this table's
            // old rows.
            diffCollectionNoMarkedAsCreated.ForEach(oneRow => reportDiffCollection.AddReportDiff(oneRow));
        }

        /// <summary>
        /// Merges the IDs of both lists: old IDs in their order, then new IDs not yet present.
        /// Example: old [A, B] and new [B, C] give [A, B, C]; a null list counts as empty.
        /// </summary>
        private List<string> CreateAllIDCollection<TReportBase>(List<TReportBase> oldDataCollection, List<TReportBase> newDataCollection)
            where TReportBase : ReportBase
        {
            var idCollection = new List<string>();

            // oldDataCollection、newDataCollectionのすべてのIDを列挙します。
            if (oldDataCollection != null)
            {
                foreach (var data in oldDataCollection)
                {
                    // Old IDs are not checked against each other, so an ID repeated on the old
                    // side is listed, and later diffed, twice.
                    idCollection.Add(data.ID);
                }
            }

            if (newDataCollection != null)
            {
                foreach (var data in newDataCollection)
                {
                    if (!idCollection.Contains(data.ID))
                    {
                        idCollection.Add(data.ID);
                    }
                }
            }

            return idCollection;
        }
    }
}
