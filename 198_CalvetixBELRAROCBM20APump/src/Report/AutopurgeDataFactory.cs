/*
 * Builds the auto-purge report section as a single table. The table holds up to four rows, tried
 * in the fixed order 1st, 2nd, 3rd, 4th. Each row pairs a purge line value with a purge time
 * value, both taken from the method's key/value and identification collections and turned into
 * parameters by the shared ParameterDataFactory. Create returns null when no row could be built,
 * so callers must expect a missing section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Pump.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    /// <summary>
    /// パージ情報
    /// </summary>
    public class AutopurgeDataFactory
    {
        /// <summary>
        /// パラメータデータ作成クラス
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// レポート出力名リソース
        /// </summary>
        private System.Resources.ResourceManager _resourceReportSection;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutopurgeDataFactory(ParameterDataFactory parameterDataFactory, System.Resources.ResourceManager resourceReportSection)
        {
            this._parameterDataFactory = parameterDataFactory;
            this._resourceReportSection = resourceReportSection;
        }

        /// <summary>
        /// Section データを作成します。
        /// </summary>
        /// <param name="sectionID">セクション ID</param>
        /// <param name="propertyManager">プロパティ管理</param>
        /// <param name="methodData">現在の装置パラメータ値</param>
        /// <returns>Section データ</returns>
        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // The section ID selects which keys the collector returns. The two lists below must be
            // read from the same collector so that values and identifications match by ID.
            SectionReportDataCollector sectionReportDataCollector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);

            List<IUCKeyValue> rcValuCollection = sectionReportDataCollector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> identificationCollection = sectionReportDataCollector.GetIdentificationCollection(propertyManager, methodData);

            SectionData sectionData = sectionReportDataCollector.CreateEmptySection();

            // The table reuses the section's ID and Name, so the section consists of this table
            // alone.
            TableData purgeTable = new TableData();
            purgeTable.ID = sectionData.ID;
            purgeTable.Name = sectionData.Name;
            sectionData.Add(purgeTable);

            var stringTable = MethodReportStrings.ResourceManager;
            List<string> rowNameList = new List<string>();
            int pumpIndex = 0;
            // An entry is skipped entirely unless both its PurgeLine and PurgeTime keys exist with
            // an identification. RowIndex counts only kept rows: if "2nd" is missing, the "3rd"
            // row gets index 1.
            foreach (var orderID in new List<String> { "1st", "2nd", "3rd", "4th" })
            {
                IUCKeyValueInt rcValuePurgeLine = rcValuCollection.FirstOrDefault(oneValue => oneValue.ID == "PurgeLine" + orderID) as IUCKeyValueInt;
                IUCKeyIdentification identificationPurgeLine = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == "PurgeLine" + orderID);

                if (rcValuePurgeLine != null && identificationPurgeLine != null)
                {
                    IUCKeyValueInt rcValuePurgeTime = rcValuCollection.FirstOrDefault(oneValue => oneValue.ID == "PurgeTime" + orderID) as IUCKeyValueInt;
                    IUCKeyIdentification identificationPurgeTime = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == "PurgeTime" + orderID);

                    if (rcValuePurgeTime != null && identificationPurgeTime != null)
                    {
                        RowData rowData = new RowData();
                        purgeTable.Add(rowData);
                        rowData.RowIndex = pumpIndex;

                        ParameterData line = this._parameterDataFactory.CreateByRCValue(identificationPurgeLine, rcValuePurgeLine);
                        ParameterData time = this._parameterDataFactory.CreateByRCValue(identificationPurgeTime, rcValuePurgeTime);

                        // A line value of 0 blanks the time cell. For example, PurgeLine2nd = 0
                        // shows the line but leaves the 2nd time empty.
                        if (rcValuePurgeLine.Value == 0)
                        {
                            time.Value = string.Empty;
                        }

                        rowData.Add(line);
                        rowData.Add(time);

                        // Row names are added in step with rows, so rowNameList[i] labels the row
                        // with RowIndex i.
                        rowNameList.Add(stringTable.GetString("PurgeOrder" + orderID));
                        pumpIndex++;
                    }
                }

            }

            // Returning null here drops the section when none of the four entries was complete.
            if (purgeTable.Row == null || purgeTable.Row.Count == 0)
            {
                return null;
            }

            // 表フォーマットを設定
            List<string> colNameList = new List<string>() { MethodReportStrings.MobilePhaseName, MethodReportStrings.PurgeTime };
            // Two columns, the mobile phase name and the purge time, with PurgeOrder as the
            // row-header title and the collected order names as row labels.
            purgeTable.SetTabelFormat(new Calvetix.BELRARO.DataHelper.ReportTableFormat.TableChart_ColumnRowName(colNameList, MethodReportStrings.PurgeOrder, rowNameList));

            return sectionData;
        }
    }
}
