/*
 * Builds a report table of needle stroke settings for the sampler rack and four changer stacks,
 * one row per stored entry. The constructor reads three things for each table prefix: the stroke
 * table values, their identification description and a rack-code integer. CreateFull and Create
 * both call CreateNeedleStrokeTableData. CreateFull passes a null filter and lists every complete
 * entry. Create passes the rack codes read in the constructor and keeps only entries whose
 * RackCode matches. In that filtered mode, a leading changer row is added, and stack tables are
 * included, only when one of those rack codes equals CHANGER_RACK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
    public class NeedleStrokeTableFactory
    {

        #region フィールド

        /// <summary>
        /// Compared against the rack-code values passed to CreateChangerRackRow; a match there
        /// produces the leading changer row and lets stack tables pass the filter in
        /// CreateNeedleStrokeTableData.
        /// </summary>
        private readonly int CHANGER_RACK = 0x48;
        /// <summary>
        /// These three lists are appended together in the constructor, one entry per prefix that
        /// resolved fully, so entry n of each list comes from the same prefix.
        /// </summary>
        private List<IUCKeyValueCollection> _rcNeedleStroketableCollection = new List<IUCKeyValueCollection>();
        private List<IUCKeyIdentificationCollection> _rcNeedleStroketableIdCollection = new List<IUCKeyIdentificationCollection>();
        private List<IUCKeyValueInt> _rcRackCodeCollection = new List<IUCKeyValueInt>();
        /// <summary>
        /// Shared factory that turns identifications and values into the RackCode and NeedleStroke
        /// cells.
        /// </summary>
        private ParameterDataFactory _parameterDataFactory;

        #endregion

        #region コンストラクタ

        public NeedleStrokeTableFactory(UCPropertiyManager<MethodData> propertyManager, MethodData method, ParameterDataFactory parameterDataFactory)
        {
            _parameterDataFactory = parameterDataFactory;


            // The prefix order sets the table order in the report: the sampler rack table (""
            // prefix) first, then StackD down to StackA.
            List<String> changerPrefixList = new List<string>();
            changerPrefixList.Add("");
            changerPrefixList.Add("StackD_");
            changerPrefixList.Add("StackC_");
            changerPrefixList.Add("StackB_");
            changerPrefixList.Add("StackA_");

            foreach(String onePrefix in changerPrefixList)
            {
                IUCKeyValue valueRcValue1;
                IUCKeyValue valueRcValue2;
                propertyManager.GetValue(method, onePrefix + "NeedleStrokeTable", out valueRcValue1);
                // The rack-code key comes from the table ID, e.g. "StackB_NeedleStrokeTable" gives
                // "ChangerStackB" and the empty prefix gives "SamplerRack".
                propertyManager.GetValue(method, ConvertNeedleStroketableIdToRCValueId(onePrefix + "NeedleStrokeTable"), out valueRcValue2);
                IUCKeyIdentificationCollection valueRcIdentification1 = propertyManager.GetDescription(onePrefix + "NeedleStrokeTable") as IUCKeyIdentificationCollection;
                IUCKeyValueCollection rcValueCollection1 = valueRcValue1 as IUCKeyValueCollection;
                IUCKeyValueInt rcValueCollection2 = valueRcValue2 as IUCKeyValueInt;

                // A prefix is left out entirely if any of the three lookups fails or has an
                // unexpected type, so an absent stack simply yields no rows.
                if (rcValueCollection1 != null && valueRcIdentification1 != null && rcValueCollection2 != null)
                {
                    _rcNeedleStroketableCollection.Add(rcValueCollection1);
                    _rcNeedleStroketableIdCollection.Add(valueRcIdentification1);
                    _rcRackCodeCollection.Add(rcValueCollection2);
                }
            }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 全値を出力する
        /// </summary>
        public TableData CreateFull(String tableID, String tableName)
        {
            // A null filter means no changer row and no rack-code matching; every complete entry
            // of every table is listed.
            return CreateNeedleStrokeTableData(tableID, tableName, null);
        }

        /// <summary>
        /// 指定のラック番号の値だけ出力する
        /// </summary>
        public TableData Create(String tableID, String tableName)
        {
            // Filters by the rack codes read in the constructor, so each table lists only the
            // entries for the rack or stack type currently set in the method.
            return CreateNeedleStrokeTableData(tableID, tableName, _rcRackCodeCollection);
        }

        /// <summary>
        /// チェンジャーラックの行を作成する
        /// </summary>
        private RowData CreateChangerRackRow(List<IUCKeyValueInt> targetRackCollection)
        {

            System.Resources.ResourceManager reportItemResource = Calvetix.LCDriver.CBM20A.Autosampler.Resources.MethodReportStrings.ResourceManager;

            // Without a filter (CreateFull), or when no filter code equals CHANGER_RACK, no
            // changer row is built and null is returned.
            IUCKeyValueInt valueInt = targetRackCollection == null ? null : targetRackCollection.FirstOrDefault(oneTarget => oneTarget.Value == CHANGER_RACK);
            if (valueInt == null)
            {
                return null;
            }

            TypeToNameService_RackPlate rackPlateNameService = new TypeToNameService_RackPlate();


            // The first identification collection (the sampler rack's, when it resolved) and its
            // first entry serve as the template for finding the RackCode and NeedleStroke
            // identifications.
            IUCKeyIdentificationCollection identificationCollection = _rcNeedleStroketableIdCollection.FirstOrDefault();
            if (identificationCollection == null)
            {
                return null;
            }
            IUCKeyIdentificationCollection targetIdentification = 
                (identificationCollection.Entries.ToList().FirstOrDefault()) as IUCKeyIdentificationCollection;

            if (targetIdentification == null || targetIdentification.Entries == null)
            {
                return null;
            }

            List<IUCKeyIdentification> idList = targetIdentification.Entries.ToList();

            IUCKeyIdentification targetIdValue = idList.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
            IUCKeyIdentification targetIdSyringe = idList.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");


            RowData dataChanger = new RowData();
            // This row is always index 0; the caller increments its row counter after adding it,
            // so table rows then start at 1.
            dataChanger.RowIndex = 0;

            // ラックの種類のパラメータ ----------------
            ParameterData parameterRackType = new ParameterData();
            parameterRackType.ID = "RackOrStack";
            parameterRackType.Name = reportItemResource.GetString(parameterRackType.ID);
            // The rack-or-stack cell shows the "SamplerRack" resource label.
            parameterRackType.Value = reportItemResource.GetString("SamplerRack");
            dataChanger.Add(parameterRackType);


            ParameterData parameterRackNo = _parameterDataFactory.CreateByRCValue(targetIdValue, valueInt);
            parameterRackNo.Name = reportItemResource.GetString("RackType");
            // The rack type name is looked up under the "SamplerRack" category using the matched
            // rack code.
            parameterRackNo.Value = rackPlateNameService.GetName("SamplerRack", valueInt.Value);
            dataChanger.Add(parameterRackNo);


            // The stroke cell holds a fixed "-" instead of a stored stroke value.
            ParameterData parameterNeedlePos = _parameterDataFactory.CreateByPrimitive(targetIdSyringe, "-");
            dataChanger.Add(parameterNeedlePos);


            return dataChanger;
        }


        private TableData CreateNeedleStrokeTableData(String tableID, String tableName, List<IUCKeyValueInt> targetRackCollection)
        {
            // Returns null rather than an empty table when the constructor resolved no complete
            // prefix.
            if (_rcNeedleStroketableCollection == null || _rcNeedleStroketableCollection.Count() == 0 ||
                _rcNeedleStroketableIdCollection == null || _rcNeedleStroketableIdCollection.Count() == 0)
            {
                return null;
            }

            TableData dataTable = new TableData();
            dataTable.ID = tableID;
            dataTable.Name = tableName;
            dataTable.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName());

            int rowIndex = 0;
            System.Resources.ResourceManager reportItemResource = Calvetix.LCDriver.CBM20A.Autosampler.Resources.MethodReportStrings.ResourceManager;
            TypeToNameService_RackPlate rackPlateNameService = new TypeToNameService_RackPlate();


            // Non-null only in filtered mode when a filter code equals CHANGER_RACK.
            RowData dataChanger = CreateChangerRackRow(targetRackCollection);

            if (dataChanger != null)
            {
                dataTable.Add(dataChanger);
                rowIndex++;
            }

            foreach (IUCKeyValueCollection rcNeedleStroketable in _rcNeedleStroketableCollection)
            {
                // In filtered mode without a changer row, only the sampler rack table
                // ("NeedleStrokeTable") is processed. For example, Create with no code equal to
                // CHANGER_RACK outputs no stack rows.
                if (targetRackCollection != null && rcNeedleStroketable.ID != "NeedleStrokeTable" && dataChanger == null)
                {
                    continue;
                }

                if (rcNeedleStroketable.Entries == null)
                {
                    continue;
                }

                // The identification is matched to the value table by ID, not by list position.
                IUCKeyIdentificationCollection targetIdentification = 
                    _rcNeedleStroketableIdCollection.FirstOrDefault(oneId => oneId.ID == rcNeedleStroketable.ID);

                if (targetIdentification == null)
                {
                    continue;
                }

                List<IUCKeyValue> listValue = rcNeedleStroketable.Entries.ToList();
                List<IUCKeyIdentification> listId = targetIdentification.Entries.ToList();


                // Only the first emitted row of each table shows its rack-or-stack label; later
                // rows in the same table hide it, so the label appears once per group.
                bool isTargetSkip = false;
                foreach (IUCKeyValue oneKeyValue in listValue)
                {
                    // Each entry is a sub-collection holding RackCode and NeedleStroke. An entry
                    // is skipped if it is not a collection or lacks matching identifications for
                    // both fields.
                    IUCKeyValueCollection rcDataCollection = oneKeyValue as IUCKeyValueCollection;
                    if (rcDataCollection == null || rcDataCollection.Entries == null)
                    {
                        continue;
                    }

                    IUCKeyIdentificationCollection targetIdDataCollection = 
                        listId.FirstOrDefault(oneId => oneId.ID == rcDataCollection.ID) as IUCKeyIdentificationCollection;
                    if (targetIdDataCollection == null || targetIdDataCollection.Entries == null)
                    {
                        continue;
                    }
                    List<IUCKeyValue> valueRcDataList = rcDataCollection.Entries.ToList();
                    List<IUCKeyIdentification> valueRcIdList = targetIdDataCollection.Entries.ToList();


                    IUCKeyValueInt valueRcRackCode = valueRcDataList.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode") as IUCKeyValueInt;
                    IUCKeyIdentification identificationRackCode = valueRcIdList.FirstOrDefault(oneParameter => oneParameter.ID == "RackCode");
                    IUCKeyValueInt valueRcNeedleStroke = valueRcDataList.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke") as IUCKeyValueInt;
                    IUCKeyIdentification identificationNeedleStroke = valueRcIdList.FirstOrDefault(oneParameter => oneParameter.ID == "NeedleStroke");

                    if (valueRcRackCode == null ||
                        identificationRackCode == null ||
                        valueRcNeedleStroke == null ||
                        identificationNeedleStroke == null)
                    {
                        continue;
                    }


                    // The same key serves three uses: filter matching, the rack-or-stack label
                    // resource and the rack-type name category.
                    String rcRackValueId = ConvertNeedleStroketableIdToRCValueId(rcNeedleStroketable.ID);

                    // An entry is kept when some filter code has this table's key and the same
                    // value. For example, a filter item with ID "ChangerStackA" and value 3 keeps
                    // only StackA entries whose RackCode is 3.
                    if (targetRackCollection == null || targetRackCollection.Exists(oneValue => oneValue.ID == rcRackValueId && oneValue.Value == valueRcRackCode.Value))
                    {
                        RowData dataRow = new RowData();
                        // Row indexes run on across tables, after the changer row if there is one.
                        dataRow.RowIndex = rowIndex;
                        dataTable.Add(dataRow);

                        ParameterData parameterRackOrStack = new ParameterData();
                        parameterRackOrStack.ID = "RackOrStack";
                        parameterRackOrStack.Name = reportItemResource.GetString(parameterRackOrStack.ID);
                        parameterRackOrStack.Value = reportItemResource.GetString(rcRackValueId);
                        dataRow.Add(parameterRackOrStack);

                        if (!isTargetSkip)
                        {
                            isTargetSkip = true;
                        }
                        else
                        {
                            parameterRackOrStack.SetHideValueForTable();
                        }


                        ParameterData parameterRackNo = _parameterDataFactory.CreateByRCValue(identificationRackCode, valueRcRackCode);
                        parameterRackNo.Name = reportItemResource.GetString("RackType");
                        // The rack type name is resolved in this table's category, such as
                        // "ChangerStackC", with the entry's own rack code.
                        parameterRackNo.Value = rackPlateNameService.GetName(rcRackValueId, valueRcRackCode.Value);
                        dataRow.Add(parameterRackNo);


                        ParameterData parameterNeedlePos = _parameterDataFactory.CreateByRCValue(identificationNeedleStroke, valueRcNeedleStroke);
                        dataRow.Add(parameterNeedlePos);

                        rowIndex++;
                    }
                }
            }

            return dataTable;
        }



        /// <summary>
        /// Maps a stroke table ID to its rack-code ID. The constructor uses it to fetch rack codes,
        /// and table building uses it for filtering and labels. An unrecognised ID is returned
        /// unchanged.
        /// </summary>
        private String ConvertNeedleStroketableIdToRCValueId(String needleStroketableId)
        {
            if (needleStroketableId == "NeedleStrokeTable")
            {
                return "SamplerRack";
            }
            else if (needleStroketableId == "StackA_NeedleStrokeTable")
            {
                return "ChangerStackA";
            }
            else if (needleStroketableId == "StackB_NeedleStrokeTable")
            {
                return "ChangerStackB";
            }
            else if (needleStroketableId == "StackC_NeedleStrokeTable")
            {
                return "ChangerStackC";
            }
            else if (needleStroketableId == "StackD_NeedleStrokeTable")
            {
                return "ChangerStackD";
            }
            else
            {
                return needleStroketableId;
            }
        }


        #endregion
    }
}
