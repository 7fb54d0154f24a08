/*
 * Builds a report section that holds one table of flow program rows. The constructor finds the
 * "FlowProgramData" child of the given identification collection and keeps its entries. Create
 * turns each collection entry of the value into a row through CreateFlowProgramRow. Each row pairs
 * identifications with values by ID, and ParameterDataFactory makes one parameter from each pair.
 * If the constructor finds no entries, the list stays empty and every row comes out with no
 * parameters.
 */
using FlowProgramData = Calvetix.LCDriver.CommonData.FlowProgramData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.Pump.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{

   public class FlowPGMReportFactory
   {
      private readonly int MAX_LINE_LENGTH = 70;
      private ParameterDataFactory _parameterDataFactory;

      /// <summary>
      /// Starts empty so that after an early return from the constructor, lookups find nothing
      /// instead of failing on null.
      /// </summary>
      List<IUCKeyIdentification> _itemIdentificationCollection = new List<IUCKeyIdentification>();

      public FlowPGMReportFactory(IUCKeyIdentification flowPGMIdentification, ParameterDataFactory parameterDataFactory)
      {
         _parameterDataFactory = parameterDataFactory;

         var rcFlowProgramIdentification = flowPGMIdentification as IUCKeyIdentificationCollection;
         // Returns early, leaving the identification list empty, when the input is not a
         // collection or has no entries.
         if (rcFlowProgramIdentification == null || rcFlowProgramIdentification.Entries == null)
         {
            return;
         }
         var itemList = rcFlowProgramIdentification.Entries.ToList();
         //Flow Program의 식별자를 받음
         var rcItemIdentification =  itemList.FirstOrDefault(one_identification => one_identification.ID == "FlowProgramData");
         // FirstOrDefault gives null when no entry has that ID, and the cast check below handles
         // that case too.
         var rcItemIdentificationCollection = rcItemIdentification as IUCKeyIdentificationCollection;
         if (rcItemIdentificationCollection == null || rcItemIdentificationCollection.Entries == null)
            return;
         _itemIdentificationCollection = rcItemIdentificationCollection.Entries.ToList();


      }
      public SectionData Create(IUCKeyValue rcFlowProgram)
      {
         var edit = rcFlowProgram as IUCKeyValueCollection;
         // Returns null rather than an empty section when the value is not a collection or has no
         // entries, so callers must check for null.
         if (edit == null || edit.Entries == null || edit.Entries.Count() == 0)
            return null;
         var reportFlowProgram = new SectionData() ;
         reportFlowProgram.ID = "FlowProgram";
         reportFlowProgram.Name = MethodReportStrings.FlowProgram;

         var reportTable = new TableData();
         reportTable.ID = reportFlowProgram.ID;
         reportTable.Name = reportFlowProgram.Name;
         var cols = new TableChart_ColumnRowName();
         cols.ChangeMaxLineLength(MAX_LINE_LENGTH);
         reportTable.SetTabelFormat(cols);
         reportFlowProgram.Add(reportTable);

         // Counts only the entries that become rows, so RowIndex has no gaps: if the second of
         // three entries is skipped, the rows get indexes 0 and 1.
         int index = 0;

         foreach (var flowprog_one_col in edit.Entries)
         {
            var flowProgramParameterCollection = flowprog_one_col as IUCKeyValueCollection;
            if (flowProgramParameterCollection == null || flowProgramParameterCollection.Entries == null)
               continue;
            var reportRow = CreateFlowProgramRow(index, flowProgramParameterCollection);
            reportTable.Add(reportRow);
            index++;
         }

         return reportFlowProgram;
      }
      private RowData CreateFlowProgramRow(int rowId, IUCKeyValueCollection flowProgramParameterCollection)
      {
         var reportRow = new RowData() { RowIndex = rowId };
         // Fixes the parameter order within a row whatever the order of the value entries; a
         // parameter is added only when both its identification and its value exist.
         List<string> orderOfParameters = new List<string>()
         {
            "Time","Flow","PercentB","PercentC","PercentD","CurveB","CurveC","CurveD"
         };
         foreach (var one_item_ID in orderOfParameters)
         {
            var item_Identification = _itemIdentificationCollection.FirstOrDefault(one_identification => one_identification.ID == one_item_ID);
            if (item_Identification == null)
               continue;

            var item_parameter = flowProgramParameterCollection.Entries.FirstOrDefault(one_parameter => one_parameter.ID == one_item_ID);
            if (item_parameter == null)
               continue;

            var reportParameter = _parameterDataFactory.CreateByRCValue(item_Identification, item_parameter);
            reportRow.Add(reportParameter);
         }

         return reportRow;
      }
   }
}
