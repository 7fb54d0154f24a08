/*
 * Turns a method's flow program into a report section holding a single table, one row per program
 * step. The constructor pulls the step parameter identifications out of the nested
 * "FlowProgramData" collection and keeps them for later. Create then checks each step collection,
 * and CreateFlowProgramRow pairs each identification with the step value of the same ID. Only IDs
 * that have both become cells, in a fixed order.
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
    #region FlowPGMReportFactory

    public class FlowPGMReportFactory
    {
        /// <summary>
        /// Passed to the table format's ChangeMaxLineLength for this table.
        /// </summary>
        private readonly int MAX_LINE_LENGTH = 70;

        private ParameterDataFactory _parameterDataFactory;

        /// <summary>
        /// Starts empty and stays empty if the constructor returns early; every row is then built
        /// with no parameters.
        /// </summary>
        private List<IUCKeyIdentification> _itemIdentificationCollection = new List<IUCKeyIdentification>();

        /// <summary>
        /// New
        /// </summary>
        /// <param name="flowPGMIdentification"></param>
        /// <param name="parameterDataFactory"></param>
        public FlowPGMReportFactory(IUCKeyIdentification flowPGMIdentification, ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;

            {
                IUCKeyIdentificationCollection rcFlowProgramIdentification
                    = flowPGMIdentification as IUCKeyIdentificationCollection;

                // If the identification is not a collection, or has no entries, construction stops
                // here and the identification list stays empty.
                if (rcFlowProgramIdentification == null || rcFlowProgramIdentification.Entries == null)
                {
                    return;
                }

                IUCKeyIdentificationCollection rcFlowProgramParameterCollectionIdentification =
                    rcFlowProgramIdentification.Entries.ToList().FirstOrDefault(
                    one_identification => one_identification.ID == @"FlowProgramData") as IUCKeyIdentificationCollection;

                if (rcFlowProgramParameterCollectionIdentification == null || rcFlowProgramParameterCollectionIdentification.Entries == null)
                {
                    return;
                }

                // Only the entries of "FlowProgramData" are kept; the outer identification is not
                // used after construction.
                _itemIdentificationCollection = rcFlowProgramParameterCollectionIdentification.Entries.ToList();
            }
        }

        ///
        /// <param name="rcFlowProgram"></param>
        public SectionData Create(IUCKeyValue rcFlowProgram)
        {
            #region add
            IUCKeyValueCollection baseFlowProgram = rcFlowProgram as IUCKeyValueCollection;

            // A missing, non-collection or empty program gives null, so no flow program section is
            // produced.
            if (baseFlowProgram == null || baseFlowProgram.Entries == null || baseFlowProgram.Entries.Count() == 0)
            {
                return null;
            }

            SectionData sd = new SectionData();
            sd.ID = @"FlowProgram";
            sd.Name = MethodReportStrings.FlowProgram;
            
            TableData tableData = new TableData();
            // The table reuses the section's ID and name.
            tableData.ID = sd.ID;
            tableData.Name = sd.Name;

            DataHelper.ReportTableFormat.TableChart_ColumnRowName rcFlowProgramTableFormat = new DataHelper.ReportTableFormat.TableChart_ColumnRowName();
            rcFlowProgramTableFormat.ChangeMaxLineLength(MAX_LINE_LENGTH);

            tableData.SetTabelFormat(rcFlowProgramTableFormat);
            sd.Add(tableData);

            int rowId = 0;

            foreach (IUCKeyValue flowProgramParameterCollection in baseFlowProgram.Entries)
            {
                IUCKeyValueCollection rcFlowProgramParameterCollection = flowProgramParameterCollection as IUCKeyValueCollection;
                // Entries that are not collections are skipped, and rowId does not advance, so row
                // indices stay contiguous.
                if (rcFlowProgramParameterCollection != null && rcFlowProgramParameterCollection.Entries != null)
                {
                    RowData rowFlowProgram = CreateFlowProgramRow(rowId, rcFlowProgramParameterCollection);
                    tableData.Add(rowFlowProgram);
                    rowId++;
                }
            }

            return sd;
            #endregion
        }

        /// <summary>
        /// フローグラの表データ作る
        /// </summary>
        /// <param name="rowId"></param>
        /// <param name="flowProgramParameterCollection"></param>
        /// <returns></returns>
        private RowData CreateFlowProgramRow(int rowId, IUCKeyValueCollection flowProgramParameterCollection)
        {
            RowData rowFlowProgram = new RowData();
            rowFlowProgram.RowIndex = rowId;

            // Fixes the column order of every row regardless of the order in which the step stores
            // its entries.
            List<string> calcOrder = new List<string>() { "Time", "Flow", "PercentB", "PercentC", "PercentD", "CurveB", "CurveC", "CurveD" };

            foreach (string rcID in calcOrder)
            {
                // _itemIdentificationCollectionからrcIDを使う
                IUCKeyIdentification identification = _itemIdentificationCollection.FirstOrDefault(
                    one_identification => one_identification.ID == rcID);

                // An ID is placed only when an identification and a step value both exist, so rows
                // can differ in how many cells they hold.
                if (identification != null)
                {
                    // 上のIDに該当するパラメータ（rcKV）はリストから探す
                    IUCKeyValue parameter = flowProgramParameterCollection.Entries.FirstOrDefault(
                        one_parameter => one_parameter.ID == rcID);

                    if (parameter != null)
                    {
                        ParameterData tableparameter = _parameterDataFactory.CreateByRCValue(identification, parameter);
                        rowFlowProgram.Add(tableparameter);
                    }
                }
            }

            return rowFlowProgram;
        }
    }
    #endregion
}
