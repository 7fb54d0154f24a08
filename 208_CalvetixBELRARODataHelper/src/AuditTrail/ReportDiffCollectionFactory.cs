/*
 * Walks an old and a new report side by side and collects one ReportDiff per parameter and per
 * table row. Top-level parameters come first, then tables, then sections. Each section repeats
 * these steps for its own parameters and tables and then recurses into its child sections. Items
 * are matched by ID over the union of both sides, so an item on one side only becomes an addition
 * or a deletion. Text creators and comparators are fetched per ID from the two injected factories.
 * Unchanged diffs are removed once, after the whole walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.DataHelper.AuditTrail
{
    public class ReportDiffCollectionFactory
    {
        private IAuditTextCreatorFactory _textCreatorFactory;
        private IParameterComparatorFactory _parameterComparisonFactory;

        public ReportDiffCollectionFactory(IAuditTextCreatorFactory textCreatorFactory, IParameterComparatorFactory parameterComparisonFactory)
        {
            this._textCreatorFactory = textCreatorFactory;
            this._parameterComparisonFactory = parameterComparisonFactory;
        }

        public ReportDiffCollection Create(ReportData oldReportData, ReportData newReportData)
        {
            ReportDiffCollection reportDiffCollection = new ReportDiffCollection();

            // When either report is null nothing is compared, so callers get an empty collection
            // and therefore empty text.
            if (oldReportData == null || newReportData == null)
                return reportDiffCollection;

            CreateAndAddDiff(oldReportData.Parameter, newReportData.Parameter, reportDiffCollection);

            CreateAndAddDiffTable(oldReportData.Table, newReportData.Table, reportDiffCollection);

            CreateAndAddDiffSection(oldReportData.Section, newReportData.Section, reportDiffCollection);

            // This must run after all three passes so that every unchanged diff, including those
            // from nested sections, is dropped.
            reportDiffCollection.RemoveSame();

            return reportDiffCollection;
        }

        /// <summary>
        /// The new Name is preferred, then the old Name; an ID is used only when the single
        /// existing side has an empty Name. Example: old Name "Flow" and new Name "" give "Flow",
        /// and old null with new ID "T1" and an empty Name gives "T1".
        /// </summary>
        private string GetTitle(ReportBase oldData, ReportBase newData)
        {
            if (oldData == null && newData == null)
                return string.Empty;

            if (oldData == null && newData != null && string.IsNullOrEmpty(newData.Name))
                return newData.ID;

            if (oldData != null && newData == null && string.IsNullOrEmpty(oldData.Name))
                return oldData.ID;

            // At least one side is present here. When both are present and both names are empty,
            // the result is the old, empty Name.
            if (newData == null || string.IsNullOrEmpty(newData.Name))
                return oldData.Name;

            return newData.Name;
        }

        /// <summary>
        /// Picks the row-matching rules by table ID. TimeProgram and FlowProgram get
        /// RowCheckListWithTime, and the needle stroke, solenoid valve and wavelength channel
        /// tables get their own ICheckModifiedSame. Any other table gets a RowCheckList built
        /// without a custom rule. The check list is seeded with the new rows only, and the old rows
        /// are fed to it later.
        /// </summary>
        private IRowCheckList GetCheckList(string tableID, string titleName, List<RowData> newSectionRows)
        {
            IAuditTextCreator textCreator = _textCreatorFactory.Get(tableID, titleName);
            IParameterComparator comparator = _parameterComparisonFactory.Get(tableID);

            if (tableID == "TimeProgram" || tableID == "FlowProgram")
                return new RowCheckListWithTime(textCreator, comparator, newSectionRows);

            if (tableID == "NeedleStrokeTable")
            {
                // A trailing '@' selects specify mode. The stripped title stays local, so the '@'
                // still reaches the text creator. An empty title selects the default mode.
                if (!string.IsNullOrEmpty(titleName) && titleName.Last() == '@')
                {
                    titleName = titleName.Substring(0, titleName.Length - 1);
                    return new RowCheckList(textCreator, comparator, newSectionRows, new NeedleStrokeCheckModifiedSame(true));
                }

                return new RowCheckList(textCreator, comparator, newSectionRows, new NeedleStrokeCheckModifiedSame(false));
            }

            if (tableID == "SolenoidValve" || tableID == "SolenoidValveA" || 
                tableID == "SolenoidValveB" || tableID == "SolenoidValveC")
            {
                return new RowCheckList(textCreator, comparator, newSectionRows, new ValveCheckModifiedSame());
            }

            // Contains matches any ID that includes either text, so IDs with other text around
            // these markers also match.
            if (tableID.Contains("WavelengthSetting2D_Ch") || tableID.Contains("WavelengthSettingAnalog_Ch"))
            {
                return new RowCheckList(textCreator, comparator, newSectionRows, new PDAChannelCheckModifiedSame());
            }

            return new RowCheckList(textCreator, comparator, newSectionRows);
        }

        private void CreateAndAddDiffTable(List<TableData> oldTableCollection, List<TableData> newTableCollection, ReportDiffCollection reportDiffCollection)
        {
            // A table that exists on only one side still gets a check list, and the missing side
            // contributes an empty row list.
            List<string> tableIDCollection = this.CreateAllIDCollection<TableData>(oldTableCollection, newTableCollection);

            foreach (string tableID in tableIDCollection)
            {
                TableData oldTableData = (oldTableCollection == null) ? null : oldTableCollection.FirstOrDefault(sectionData => sectionData.ID == tableID);
                List<RowData> oldDataCollection = (oldTableData == null) ? new List<RowData>() : oldTableData.Row;

                TableData newTableData = (newTableCollection == null) ? null : newTableCollection.FirstOrDefault(sectionData => sectionData.ID == tableID);
                List<RowData> newDataCollection = (newTableData == null) ? new List<RowData>() : newTableData.Row;

                // One text creator, built with the table's title, is handed to the check list for
                // all of that table's rows.
                string title = this.GetTitle(oldTableData, newTableData);
                IRowCheckList tableValidation = this.GetCheckList(tableID, title, newDataCollection);

                CreateAndAddDiffRows(oldDataCollection, tableValidation, reportDiffCollection);
            }
        }

        private void CreateAndAddDiffSection(List<SectionData> oldSectionCollection, List<SectionData> newSectionCollection, ReportDiffCollection reportDiffCollection)
        {
            List<string> sectionIDCollection = this.CreateAllIDCollection<SectionData>(oldSectionCollection, newSectionCollection);

            foreach (string sectionID in sectionIDCollection)
            {
                SectionData oldSectionData = (oldSectionCollection == null) ? null : oldSectionCollection.FirstOrDefault(sectionData => sectionData.ID == sectionID);
                SectionData newSectionData = (newSectionCollection == null) ? null : newSectionCollection.FirstOrDefault(sectionData => sectionData.ID == sectionID);

                List<ParameterData> oldDataCollection = (oldSectionData != null) ? oldSectionData.Parameter : new List<ParameterData>();
                List<ParameterData> newDataCollection = (newSectionData != null) ? newSectionData.Parameter : new List<ParameterData>();
                CreateAndAddDiff(oldDataCollection, newDataCollection, reportDiffCollection);

                List<TableData> oldTableCollection = (oldSectionData != null) ? oldSectionData.Table : new List<TableData>();
                List<TableData> newTableCollection = (newSectionData != null) ? newSectionData.Table : new List<TableData>();
                CreateAndAddDiffTable(oldTableCollection, newTableCollection, reportDiffCollection);

                // Child sections are taken only from a section that exists and has a non-null
                // Section list, and the recursion below stops once neither side has children.
                List<SectionData> oldSectionDataCollection = (oldSectionData == null || oldSectionData.Section == null || oldSectionCollection.Count == 0) ? new List<SectionData>() : oldSectionData.Section;
                List<SectionData> newSectionDataCollection = (newSectionData == null || newSectionData.Section == null || newSectionCollection.Count == 0) ? new List<SectionData>() : newSectionData.Section;

                if (oldSectionDataCollection.Count() != 0 || newSectionDataCollection.Count() != 0)
                    CreateAndAddDiffSection(oldSectionDataCollection, newSectionDataCollection, reportDiffCollection);
            }
        }

        private void CreateAndAddDiff(List<ParameterData> oldDataCollection, List<ParameterData> newDataCollection, ReportDiffCollection reportDiffCollection)
        {
            List<string> parameterIDCollection = this.CreateAllIDCollection<ParameterData>(oldDataCollection, newDataCollection);

            foreach (string id in parameterIDCollection)
            {
                // FirstOrDefault takes the first parameter with this ID, or null when that side
                // lacks it, which ReportDiff turns into an empty side.
                ParameterData oldData = (oldDataCollection == null) ? null : oldDataCollection.FirstOrDefault(data => data.ID == id);
                ParameterData newData = (newDataCollection == null) ? null : newDataCollection.FirstOrDefault(data => data.ID == id);

                string title = this.GetTitle(oldData, newData);
                // The creator and comparator are chosen per parameter ID, so a factory can give
                // single parameters their own wording or equality rule.
                IAuditTextCreator diffString = _textCreatorFactory.Get(id, title);
                IParameterComparator comparator = _parameterComparisonFactory.Get(id);

                ReportDiff reportDiff = new ReportDiff(diffString, comparator, oldData, newData);
                reportDiffCollection.AddReportDiff(reportDiff);
            }
        }

        private void CreateAndAddDiffRows(List<RowData> oldDataCollection, IRowCheckList newDataCheckList, ReportDiffCollection reportDiffCollection)
        {
            // Old rows are offered to the check list first, and the diffs from
            // CreateDiffNoMarkedAsCreated are appended after them, so within a table the old-row
            // diffs come before the rest.
            foreach (RowData oldRow in oldDataCollection)
            {
                ReportDiff reportDiff = newDataCheckList.CreateDiff(oldRow);
                if(reportDiff != null)
                    reportDiffCollection.AddReportDiff(reportDiff);
            }

            List<ReportDiff> noMarkedAsCreatedRows = newDataCheckList.CreateDiffNoMarkedAsCreated();

            if (noMarkedAsCreatedRows == null || noMarkedAsCreatedRows.Count==0)
                return;

            noMarkedAsCreatedRows.ForEach(oneRow => reportDiffCollection.AddReportDiff(oneRow));
        }

        /// <summary>
        /// Old IDs are taken in their order, then new IDs not yet listed are appended, which gives
        /// a union in report order. Example: old [A, B] and new [B, C] give [A, B, C]. A null list
        /// contributes nothing.
        /// </summary>
        private List<string> CreateAllIDCollection<TReportBase>(List<TReportBase> oldDataCollection, List<TReportBase> newDataCollection) where TReportBase : ReportBase
        {
            List<string> parameterIDCollection = new List<string>();

            if (oldDataCollection != null)
            {
                foreach (TReportBase data in oldDataCollection)
                {
                    parameterIDCollection.Add(data.ID);
                }
            }

            if (newDataCollection != null)
            {
                foreach (TReportBase data in newDataCollection)
                {
                    if (parameterIDCollection.Contains(data.ID) == false)
                        parameterIDCollection.Add(data.ID);
                }
            }

            return parameterIDCollection;
        }
    }
}
