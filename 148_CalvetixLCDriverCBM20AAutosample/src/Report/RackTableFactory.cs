/*
 * Builds a report table of rack plates from a method's settings. The constructor reads the
 * RackPlateL, RackPlateM and RackPlateR values and their descriptions from the property manager
 * and keeps the usable ones in two lists. Create then turns each kept value into one row holding a
 * rack name column and a plate type column, with both texts read from resources.
 */
using System.Collections.Generic;
using System.Linq;
using DH = Calvetix.LCDriver.DataHelper;
using RCI = Calvetix.UniversalControl.KeyValueInterfaces;
using RCII = Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
    public class RackTableFactory
    {
        Calvetix.LCDriver.LCBase.ParameterDataFactory _parameterDataFactory;
        List<RCII.IUCKeyIdentification> _rcRackCodeIdCollection = new List<RCII.IUCKeyIdentification>();
        List<RCI.IUCKeyValueInt> _rcRackCodeCollection = new List<RCI.IUCKeyValueInt>();
        public RackTableFactory(DH.UCPropertiyManager<MethodData> propertyManager, MethodData method, Calvetix.LCDriver.LCBase.ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;
            List<string> orderAppendTargetCollection = new List<string>();
            orderAppendTargetCollection.Add("L");
            orderAppendTargetCollection.Add("M");
            orderAppendTargetCollection.Add("R");
 
 
            // The order L, M, R sets the row order in the table; a side is skipped when its
            // description is missing or its value is not an int, so both lists keep the same
            // length and order.
            foreach (var target in orderAppendTargetCollection)
            {
                //-RC
                RCI.IUCKeyValue fieldRackPlate;
                RCII.IUCKeyIdentification idRackPlate;
                propertyManager.GetValue(method, "RackPlate" + target, out fieldRackPlate);
                idRackPlate = propertyManager.GetDescription("RackPlate" + target);
 
                //NULL CHECK
                var fieldRackInt = fieldRackPlate as RCI.IUCKeyValueInt;
                if (idRackPlate == null || fieldRackInt == null)
                {
                    continue;
                }
 
                //Add
                _rcRackCodeIdCollection.Add(idRackPlate);
                _rcRackCodeCollection.Add(fieldRackInt);
            }
        }
 
        public DH.TableData Create(string tableID, string tableName)
        {
            // When no rack was collected, callers get null rather than an empty table.
            if (_rcRackCodeIdCollection == null || _rcRackCodeIdCollection.Count() == 0)
            {
                return null;
            }
 
            var result = new DH.TableData();
            result.ID = tableID;
            result.Name = tableName;
            result.SetTabelFormat(new DH.ReportTableFormat.TableChart_ColumnRowName());
 
            int count = 0;
            foreach (var oneRCValue in _rcRackCodeCollection)
            {
                var rcRackCode = oneRCValue as RCI.IUCKeyValueInt;
                // The description is matched by ID, not by list position; if two entries shared an
                // ID, the first one would be used.
                var rcRackCodeId = this._rcRackCodeIdCollection.FirstOrDefault(oneId => oneId.ID == oneRCValue.ID);
                if (rcRackCode == null || rcRackCodeId == null) continue;
 
                var ss = Autosampler.Resources.MethodReportStrings.ResourceManager;
                var oneRow = new DH.RowData();
                // Row indexes count only the rows added, so if RackPlateM was skipped, RackPlateL
                // is row 0 and RackPlateR is row 1.
                oneRow.RowIndex = count;
                result.Add(oneRow);
 
                var RackColumn = new DH.ParameterData();
                RackColumn.ID = "Rack";
                RackColumn.Name = ss.GetString(RackColumn.ID);
                // The rack's own ID is used as the resource key, so the resource file needs an
                // entry for each RackPlate name.
                RackColumn.Value = ss.GetString(rcRackCode.ID);
                oneRow.Add(RackColumn);
 
                var codeToNameService = new TypeToNameService_RackPlate();
                // The factory builds the column from the description and value; its name and value
                // are then replaced with the localized label and the plate type name for this
                // code.
                var TypeColumn = this._parameterDataFactory.CreateByRCValue(rcRackCodeId, rcRackCode);
                TypeColumn.Name = ss.GetString("RackType");
                TypeColumn.Value = codeToNameService.GetName(rcRackCode.ID, rcRackCode.Value);
                oneRow.Add(TypeColumn);
 
                count++;
            }
 
 
 
            return result;
        }
    }
 
}
