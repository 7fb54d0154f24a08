/*
 * Builds the auto-purge report section as one table with a row per purge order (1st–4th), showing
 * the mobile-phase line and the purge time. Values and their identifications come from a
 * SectionReportDataCollector. Each pair becomes a cell through the injected ParameterDataFactory,
 * and rows and columns are labelled from MethodReportStrings. Orders whose line or time entry is
 * missing are skipped; if none remain, the caller gets null instead of an empty section.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// オートパージ情報（パージ順ごとに移動相とパージ時間の表）
    /// </summary>
    public class AutopurgeDataFactory
    {
        /// <summary>
        /// Converts an identification/value pair into one report cell.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;
        private System.Resources.ResourceManager _resourceReportSection;

        public AutopurgeDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
        }

        /// <summary>
        /// Section データを作成します。パージ行が1つもなければ null を返します。
        /// </summary>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            SectionReportDataCollector collector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
            List<IUCKeyValue> values = collector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> identifications = collector.GetIdentificationCollection(propertyManager, methodData);

            SectionData sectionData = collector.CreateEmptySection();
            TableData purgeTable = new TableData();
            // The table reuses the section's ID and Name.
            purgeTable.ID = sectionData.ID;
            purgeTable.Name = sectionData.Name;
            sectionData.Add(purgeTable);

            List<string> rowNameList = new List<string>();
            // Fixed purge order; the IDs are formed like "PurgeLine2nd" and "PurgeTime2nd".
            foreach (string orderID in new string[] { "1st", "2nd", "3rd", "4th" })
            {
                // The line must be an int value; any other type becomes null through 'as', and the
                // order is skipped.
                IUCKeyValueInt line = values.FirstOrDefault(v => v.ID == "PurgeLine" + orderID) as IUCKeyValueInt;
                IUCKeyIdentification lineID = identifications.FirstOrDefault(v => v.ID == "PurgeLine" + orderID);
                IUCKeyValue time = values.FirstOrDefault(v => v.ID == "PurgeTime" + orderID);
                IUCKeyIdentification timeID = identifications.FirstOrDefault(v => v.ID == "PurgeTime" + orderID);
                // All four entries are required, or the order gets no row.
                if (line == null || lineID == null || time == null || timeID == null)
                {
                    continue;
                }

                RowData rowData = new RowData();
                // RowIndex counts only the rows already added, so when 2nd is skipped, 3rd gets
                // index 1 and no gap appears.
                rowData.RowIndex = rowNameList.Count;
                purgeTable.Add(rowData);
                ParameterData timeData = this._parameterDataFactory.CreateByRCValue(timeID, time);
                // パージしないライン(0)の時間は空欄
                if (line.Value == 0)
                {
                    timeData.Value = string.Empty;
                }
                // The line cell is added before the time cell, matching the column order in
                // colNameList.
                rowData.Add(this._parameterDataFactory.CreateByRCValue(lineID, line));
                rowData.Add(timeData);
                // Row heading resource key, e.g. "PurgeOrder3rd".
                rowNameList.Add(MethodReportStrings.ResourceManager.GetString("PurgeOrder" + orderID));
            }

            if (rowNameList.Count == 0)
            {
                return null;
            }

            List<string> colNameList = new List<string>() { MethodReportStrings.MobilePhaseName, MethodReportStrings.PurgeTime };
            // Column headings are the mobile phase and the purge time; the row heading column is
            // the purge order.
            purgeTable.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(colNameList, MethodReportStrings.PurgeOrder, rowNameList));
            return sectionData;
        }
    }
}
