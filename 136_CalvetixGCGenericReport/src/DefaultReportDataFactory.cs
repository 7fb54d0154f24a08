/*
 * Turns a tree of ID data rooted at a T into report data. Create wraps the root in a ReportData
 * titled with the module name and fills it from CreateSection. CreateSection walks one struct's
 * members recursively. It makes a sub-section for each nested struct, a TableData for each
 * collection and a ParameterData for anything else, each with a format carrying the current
 * indent. Every struct, collection and value must pass IsAvailable first, and a rejected struct or
 * collection drops everything under it. The root is handed down unchanged, so dependent lookups
 * always search from the top of the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericReport
{
    /// <summary>
    /// This is the default report data factory class.
    /// </summary>
    /// <typeparam name="T">The data type which inherits the IIDDataStruct interface.</typeparam>
    public class DefaultReportDataFactory<T> : IReportDataFactory<T> where T : class, IIDDataStruct
    {
        /// <summary>
        /// The parameterless constructor keeps these defaults, so the title format is built with an
        /// empty module name.
        /// </summary>
        private string _reportID = "Report";
        private string _reportName = "Report";
        private string _moduleType = string.Empty;
        private string _moduleName = string.Empty;
        /// <summary>
        /// IDs matched exactly against each item's GetID in IsAvailable; listing a struct or
        /// collection ID hides its whole subtree.
        /// </summary>
        private List<string> _ignoreIDCollection = new List<string>();

        /// <summary>
        /// Represents the default constructor.
        /// </summary>
        public DefaultReportDataFactory() { }

        /// <summary>
        /// Represents the constructor.
        /// </summary>
        /// <param name="reportID">Report ID.</param>
        /// <param name="reportName">Report name.</param>
        /// <param name="moduleType">Module type.</param>
        /// <param name="moduleName">Module name.</param>
        /// <param name="ignoreIDCollection">The ID collection which is ignored for making the report.</param>
        public DefaultReportDataFactory(string reportID, string reportName, string moduleType, string moduleName, List<string> ignoreIDCollection)
        {
            _reportID = reportID;
            _reportName = reportName;
            _moduleType = moduleType;
            _moduleName = moduleName;
            // The caller's entries are copied into this instance's own list, so later changes to
            // the caller's list do not affect the report; a null list leaves nothing ignored.
            if (ignoreIDCollection != null)
            {
                _ignoreIDCollection.AddRange(ignoreIDCollection);
            }
        }

        /// <summary>
        /// Creates the report data.
        /// </summary>
        /// <param name="rootData">The root IIDDataStruct for the report target.</param>
        /// <returns>The report data to make.</returns>
        public ReportData Create(T rootData)
        {
            // The module name given here also feeds the title format set just below.
            var result = new ReportData(_reportID, _reportName, _moduleType, _moduleName);

            var indent = new TextReportIndent(0);

            // create title
            var titleFormat = new ModelNameTitleFormat(_moduleName);
            result.SetFormat(titleFormat);

            // create parameter and section
            var section = CreateSection(rootData, rootData, indent);
            if (section != null)
            {
                // The root section is handed to result.Merge rather than added as a nested
                // section.
                result.Merge(section);
            }

            return result;
        }

        /// <summary>
        /// Checks run in a fixed order: ignore list, the item's own IsAvailable, then dependent
        /// validation, and the first failure returns false. Callers drop the item on false, and for
        /// structs and collections that also drops everything beneath it.
        /// </summary>
        private bool IsAvailable(IIDData data, IIDDataStruct rootData)
        {
            // check whether the specified ID will be ignored
            if (_ignoreIDCollection.Contains(data.GetID()))
            {
                return false;
            }

            // check whether this ID is available
            if (!data.IsAvailable())
            {
                return false;
            }

            // check the dependent validation
            if (data is IMetaDataDependentValidate oneMetaDataDependentValidate)
            {
                // Each related ID is found by searching from rootData, not from the item's parent.
                // Values are collected in GetRelatedIDs order, which is the order IsEnabled
                // receives them.
                var relatedIDs = oneMetaDataDependentValidate.GetRelatedIDs();

                var finder = new DataSearchService();

                var valueCollection = new List<IValueAbstruct>();

                foreach (var one in relatedIDs)
                {
                    var item = finder.Find(rootData, one);
                    var value = item.GetValue();
                    valueCollection.Add(value);
                }

                // An item with no related IDs still reaches IsEnabled, with an empty list.
                var isValid = oneMetaDataDependentValidate.IsEnabled(valueCollection);
                if (!isValid)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when the item is unavailable or its value is not an IValue; every caller
        /// skips nulls.
        /// </summary>
        private ParameterData CreateParameterData(IIDData data, IIDDataStruct rootData, TextReportIndent indent)
        {
            // check whether this ID is available or not
            if (!this.IsAvailable(data, rootData))
            {
                return null;
            }

            // get parameter element
            var id = data.GetID();
            var displayName = data.GetDisplayName();
            // Items without unit metadata get an empty unit string.
            var unit = (data is IMetaDataUnit withUnit) ? withUnit.GetUnitString() : string.Empty;

            var iValue = data.GetValue() as IValue;
            if (iValue == null)
            {
                return null;    // no value
            }

            // Display metadata, when present, formats the value instead of the IValue's own
            // display string.
            var valueString = (data is IMetaDataDisplayValue withDisplayValue) ?
                              withDisplayValue.GetDisplayValue(iValue) :
                              iValue.GetDisplayString();

            // create parameter class
            var parameter = new ParameterData(id, displayName, valueString, unit);

            // Inside tables RowData renders cells from CreateReportElement, so this format only
            // shows when the parameter sits directly in a section.
            IReportFormat format = new DefaultFormat(indent);
            parameter.SetFormat(format);

            return parameter;
        }

        /// <summary>
        /// Column widths are worked out first from the entry metadata and every row's values, then
        /// rows are built from the same data. The header uses the caller's indent and the rows one
        /// level deeper.
        /// </summary>
        private TableData CreateTableData(IIDDataCollection data, IIDDataStruct rootData, TextReportIndent indent)
        {
            // check whether this ID is available or not
            if (!this.IsAvailable(data, rootData))
            {
                return null;
            }

            // get table element
            var id = data.GetID();
            var displayName = data.GetDisplayName();
            var subIndent = indent.CreateSub();

            // data collection metadata
            var entryStructMetaData = data.GetEntryMetaData() as IIDMetaDataStruct;
            // Without struct metadata for the entries there are no columns, so the table keeps
            // only its ID and name, with no rows and its default format.
            if (entryStructMetaData == null)
            {
                // no struct metadata for the entries
                return new TableData(id, displayName);
            }

            // create table definition
            var definition = new TableDefinition(subIndent);

            foreach (var oneMember in entryStructMetaData.GetAllMemberMetaData())
            {
                // get name
                var title = oneMember.GetDisplayName();
                var titleText = new ByteOperationString(title);
                // Each column starts as wide as its title and widens to the longest non-empty
                // value for that member ID across all rows. Example: if GetLength gives 4 for the
                // title and 4 and 6 for two values, the width is 6.
                var maxLength = titleText.GetLength();

                // get value
                foreach (var row in data)
                {
                    if (row is IIDDataStruct rowStruct)
                    {
                        // Values are measured even for members that CreateParameterData later
                        // drops as unavailable, so a column can be wider than anything it shows.
                        var found = rowStruct.FirstOrDefault(one => oneMember.GetID() == one.GetID());
                        if (found != null)
                        {
                            if (found.GetValue() is IValue iValue)
                            {
                                // get value string
                                var iDisplayValue = found as IMetaDataDisplayValue;
                                var stringValue = (iDisplayValue != null) ? iDisplayValue.GetDisplayValue(iValue) : iValue.GetDisplayString();
                                if (string.IsNullOrEmpty(stringValue))
                                {
                                    continue;
                                }

                                // max length check
                                var stringData = new ByteOperationString(stringValue);
                                var valueLength = stringData.GetLength();
                                maxLength = (maxLength > valueLength) ? maxLength : valueLength;
                            }
                        }
                    }
                }

                // get unit
                var unit = (oneMember is IMetaDataUnit withMemberMetaDataWithUnit) ? withMemberMetaDataWithUnit.GetUnitString() : string.Empty;

                // Columns follow entry metadata order and are keyed by member ID, which
                // TableRowFormat uses to look up each cell's width.
                definition.Add(oneMember.GetID(), title, unit, maxLength);
            }

            // create table class
            var table = new TableData(id, displayName);

            // table format
            IReportFormat format = new TableHeaderFormat(indent, definition);
            table.SetFormat(format);

            // table row format
            var rowFormat = new TableRowFormat(subIndent, definition);

            // create row element
            var rowId = 0;
            foreach (var row in data)
            {
                // rowId advances for every entry, including non-struct entries that add no row, so
                // row indexes can have gaps.
                var oneRow = new RowData(rowId);
                rowId++;

                if (row is IIDDataStruct rowStruct)
                {
                    // create one row element
                    var parameterCollection = new List<ParameterData>();
                    foreach (var one in rowStruct)
                    {
                        // Members are filtered one by one, so a row can hold fewer cells than
                        // there are columns. A row left with none is still added and renders as an
                        // empty string.
                        var parameter = this.CreateParameterData(one, rootData, subIndent);
                        if (parameter != null)
                        {
                            parameterCollection.Add(parameter);
                        }
                    }

                    // add row element
                    parameterCollection.ForEach(one => oneRow.Add(one));

                    // setup format
                    oneRow.SetFormat(rowFormat);

                    table.Add(oneRow);
                }
            }

            return table;
        }

        /// <summary>
        /// No order is set on any element here, so SectionData later prints this section's
        /// parameters first, then its tables, then its sub-sections, whatever the member order.
        /// </summary>
        private SectionData CreateSection(IIDDataStruct value, IIDDataStruct rootData, TextReportIndent indent)
        {
            // check whether this ID is available or not
            if (!this.IsAvailable(value, rootData))
            {
                return null;
            }

            // create section
            var id = value.GetID();
            var displayName = value.GetDisplayName();
            var result = new SectionData(id, displayName);

            // set format
            var format = new DefaultFormat(indent);
            result.SetFormat(format);

            foreach (var oneData in value)
            {
                // Null members are skipped without producing any element.
                if (oneData != null)
                {
                    // try to make section element
                    if (oneData is IIDDataStruct oneDataStruct)
                    {
                        // sub structure - create section data
                        var subIndent = indent.CreateSub();
                        // A member that is both a struct and a collection takes this branch, since
                        // the struct test comes first. The sub-section's children are built at
                        // subIndent.
                        var subSection = this.CreateSection(oneDataStruct, rootData, subIndent);
                        if (subSection != null)
                        {
                            // This replaces the subIndent format set inside the recursive call, so
                            // the sub-section's heading lines up with its siblings while its
                            // contents sit one level deeper.
                            var subRowFormat = new DefaultFormat(indent);
                            subSection.SetFormat(subRowFormat);
                            result.Add(subSection);
                        }
                    }
                    else if (oneData is IIDDataCollection oneDataCollection)
                    {
                        // collection - create table data
                        var tableData = this.CreateTableData(oneDataCollection, rootData, indent);
                        if (tableData != null)
                        {
                            result.Add(tableData);
                        }
                    }
                    else
                    {
                        // parameter - create parameter data
                        var parameter = this.CreateParameterData(oneData, rootData, indent);
                        if (parameter != null)
                        {
                            result.Add(parameter);
                        }
                    }
                }
            }

            return result;
        }
    }
}
