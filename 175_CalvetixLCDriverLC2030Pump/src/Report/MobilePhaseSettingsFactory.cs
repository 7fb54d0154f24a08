/*
 * Builds the mobile phase settings table of a method report, with one row for each pump port that
 * has a mobile phase name. Create collects the method's key values and their identification
 * definitions through SectionReportDataCollector. It then walks the fixed port list A1, A2, B1,
 * B2, C1, C2, D1, D2 and looks up each port's entries by a constructed ID. PumpProperty decides
 * whether compressibility is reported and whether a port label keeps its "1" suffix. Row labels,
 * column names and the table format are assembled after the loop, and a method with no matching
 * port yields a null section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LC2030.Pump.Resources;

namespace Calvetix.LCDriver.LC2030.Pump.Report
{
    /// <summary>
    /// MobilePhaseSettings用Reportを作成するDataFactory
    /// </summary>
    public class MobilePhaseSettingsFactory
    {
        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;
        private PumpProperty _property;

        /// <summary>
        /// 静的Method情報の作成に必要な情報を設定して初期化
        /// </summary>
        public MobilePhaseSettingsFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, PumpProperty property)
        {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
            _property = property;
        }

        /// <summary>
        /// 静的Method情報のSectionDataを作成を行う
        /// </summary>
        /// <param name="sectionID"></param>
        /// <param name="propertyManager"></param>
        /// <param name="methodData"></param>
        /// <returns></returns>
        public SectionData Create(string sectionID, UCPropertiyManager<MethodData> propertyManager, MethodData methodData)
        {
            // メソッド情報のKeyValue変換
            SectionReportDataCollector sectionCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, (IReportItemFilter)null);
            SectionData retSection = sectionCollector.CreateEmptySection();
            // Both values and definitions are needed: a port is reported only when its name ID
            // appears in both lists.
            List<IUCKeyValue> valueCollection = sectionCollector.GetRCValueCollection(propertyManager, methodData);
            List<IUCKeyIdentification> identificationCollection = sectionCollector.GetIdentificationCollection(propertyManager, methodData);

            TableData retTable = new TableData();
            retTable.ID   = retSection.ID;
            retTable.Name = retSection.Name;

            retSection.Add(retTable);

            var resourceManager = global::Calvetix.LCDriver.LC2030.Pump.Resources.MethodReportStrings.ResourceManager;

            List<string> rowNameList = new List<string>();
            // rowId counts only ports that produce a row, so row indexes stay contiguous from 0
            // even when ports are skipped.
            int rowId = 0;
            foreach (var portID in new string[] { "A1", "A2", "B1", "B2", "C1", "C2", "D1", "D2" })
            {
                var lineID = portID;
                var mobileID = "MobilePhase" + lineID + "Name";
                var nameValue = valueCollection.FirstOrDefault(oneValue => oneValue.ID == mobileID) as IUCKeyValueString;
                var nameDefinition = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == mobileID);

                if (nameValue != null && nameDefinition != null)
                {
                    List<ParameterData> parameterList = new List<ParameterData>();
                    // When compressibility is in use, a port whose compressibility value or
                    // definition is missing is skipped entirely; no row is emitted for it, rather
                    // than a row with a missing cell.
                    if (_property.IsCompressibilityUsed())
                    {
                        var compressID = "Compress" + lineID + "_Value";
                        var compressValue = valueCollection.FirstOrDefault(oneValue => oneValue.ID == compressID) as IUCKeyValueDouble;
                        var compressDefinition = identificationCollection.FirstOrDefault(oneValue => oneValue.ID == compressID);

                        var compressIDUnit = compressDefinition as IUCKeyIdentificationUnit;

                        if (compressValue == null || compressDefinition == null)
                        {
                            continue;
                        }

                        ParameterData dValue = new ParameterData();
                        dValue.ID = compressID;
                        dValue.Name = MethodReportStrings.Compressibility;
                        // The value is formatted with plain ToString, and the unit comes from the
                        // definition's unit identification.
                        dValue.Value = compressValue.Value.ToString();
                        dValue.Unit = compressIDUnit.Unit;
                        parameterList.Add(dValue);
                    }

                    // Only ports ending in 1 consult the valve: the letter is mapped to valve
                    // index 0 to 3, and a nonzero position marks the valve as used.
                    bool isValve1Used = false;
                    if(lineID.Contains("1"))
                    {
                        var lineIDBase = lineID.Replace("1", string.Empty);
                        var index = 0;
                        switch(lineIDBase)
                        {
                            case "A":
                                index = 0;
                                break;
                            case "B":
                                index = 1;
                                break;
                            case "C":
                                index = 2;
                                break;
                            case "D":
                                index = 3;
                                break;
                        }
                        isValve1Used = (_property.GetValvePosition(index) != 0);
                    }

                    // When the valve is unused, the 1 is dropped, so A1 is labelled and looked up
                    // as A; ports ending in 2 never contain 1 and keep their ID, so A2 stays A2.
                    if (isValve1Used == false)
                    {
                        lineID = lineID.Replace("1", string.Empty);
                    }

                    RowData retRow = new RowData();
                    retTable.Add(retRow);
                    retRow.RowIndex = rowId;

                    ParameterData nameParameter = new ParameterData();
                    // The possibly shortened lineID drives this parameter ID and the Port and
                    // MobilePhase resource keys, for example "PortA" versus "PortA1"; the name
                    // parameter ID below keeps the full port ID from the definition.
                    nameParameter.ID = "MobilePhaseSettings_Port" + lineID;
                    nameParameter.Name = MethodReportStrings.Port;
                    nameParameter.Value = resourceManager.GetString("Port" + lineID);

                    ParameterData value = new ParameterData();
                    value.ID = "MobilePhaseSettings_" + nameDefinition.ID;
                    value.Name = MethodReportStrings.MobilePhaseName;
                    value.Value = nameValue.Value;

                    retRow.Add(nameParameter);
                    retRow.Add(value);
                    // Compressibility, when present, is added after port and name, matching the
                    // column order built below.
                    if (parameterList != null && parameterList.Count != 0)
                    {
                        foreach(var parameterItem in parameterList)
                        {
                            retRow.Add(parameterItem);
                        }
                    }

                    rowNameList.Add(resourceManager.GetString("MobilePhase" + lineID));
                    rowId++;
                }
            }

            // When no port is reported, there is no section at all, so callers receive null rather
            // than an empty table.
            if (retTable.Row == null || retTable.Row.Count == 0)
            {
                return null;
            }

            // Column names follow the order in which cells are added to each row; the
            // compressibility column is added under the same IsCompressibilityUsed condition that
            // added the compressibility cells.
            List<string> columnNameList = new List<string>() { MethodReportStrings.Port, MethodReportStrings.MobilePhaseName };
            if (_property.IsCompressibilityUsed())
            {
                columnNameList.Add(MethodReportStrings.Compressibility);
            }

            retTable.SetTabelFormat(
                new DataHelper.ReportTableFormat.TableChart_ColumnRowName(
                    columnNameList, MethodReportStrings.MobilePhaseSettings, rowNameList, true));

            return retSection;
        }
    }
}
