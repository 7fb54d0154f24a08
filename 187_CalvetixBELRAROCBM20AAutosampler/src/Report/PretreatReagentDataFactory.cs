/*
 * Builds the pretreatment reagent section of the method report as a table with three reagent rows
 * and four columns. A SectionReportDataCollector supplies the empty section, the current values
 * and their identifications. Each cell is found by an ID made from a shared prefix, the reagent
 * number and a setting suffix. Each row's Use flag decides whether the tray, vial and volume cells
 * show the stored values or a "-" placeholder.
 */
using System.Resources;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Autosampler.Resources;

namespace Calvetix.BELRARO.CBM20A.Autosampler.Report {
    public class PretreatReagentDataFactory {
        /// <summary>
        /// ID prefix for every reagent setting. For example, reagent 2's volume is looked up as
        /// "Pretreat_Reagent_Reagent2Volume".
        /// </summary>
        private readonly string PRETREAT_REAGENT_REAGENT = "Pretreat_Reagent_Reagent";

        private ParameterDataFactory _parameterDataFactory;
        private ResourceManager _resourceReportSection;

        public PretreatReagentDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection) {
            _parameterDataFactory = parameterDataFactory;
            _resourceReportSection = resourceReportSection;
        }

        public SectionData Create(string sectionID, RCPropertiyManager<MethodData> propertyManager, MethodData methodData) {
            // No item filter is passed here. Unused reagent settings are handled further down,
            // where the Use check swaps their values for "-".
            var sectionCollector = new SectionReportDataCollector(sectionID, _resourceReportSection, (IReportItemFilter) null);
            var valueCollection = sectionCollector.GetRCValueCollection(propertyManager, methodData);
            var identificationCollection = sectionCollector.GetIdentificationCollection(propertyManager, methodData);
            var section = sectionCollector.CreateEmptySection();

            //Table
            TableData table = new TableData {ID = section.ID, Name = section.Name};
            // Column order must match the order cells are added to each row: the Use cell first,
            // then TrayNumber, VialNumber and Volume in the order of reagentParameterNameList.
            List<string> colList = new List<string> {
                 MethodReportStrings.Pretreat_Reagent_ReagentUse
                ,MethodReportStrings.Pretreat_Reagent_ReagentTrayNumber
                ,MethodReportStrings.Pretreat_Reagent_ReagentVialNumber
                ,MethodReportStrings.Pretreat_Reagent_ReagentVolume
            };
            List<string> rowList = new List<string>();
            // Row labels are the localized reagent label with the number appended, giving the
            // label followed by 1, 2 and 3.
            for (int reagent = 1; reagent <= 3; reagent++) {
                rowList.Add(string.Format(MethodReportStrings.Pretreat_Reagent_Reagent + "{0}", reagent));
            }
            table.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(colList, MethodReportStrings.Pretreat_Reagent_Reagent, rowList));
            section.Add(table);

            // Uses the same 1 to 3 range as the row labels. RowIndex is reagentID - 1, so reagent
            // 1 fills row 0.
            for (int reagentID = 1; reagentID <= 3; reagentID++) {
                // Add rows.
                RowData row = new RowData();
                row.RowIndex = reagentID - 1;

                //Reagent Use
                IUCKeyValue rcKeyReagentUse = valueCollection.FirstOrDefault(oneID => oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use");
                var identificationReagentUse = identificationCollection.FirstOrDefault(oneID => oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use");
                // If either the Use value or its identification is missing, no row is added for
                // that reagent, so the table can end up with fewer than three rows.
                if (rcKeyReagentUse != null && identificationReagentUse != null) {
                    var parameterReagentUse = _parameterDataFactory.CreateByRCValue(identificationReagentUse, rcKeyReagentUse);
                    row.Add(parameterReagentUse);
                    var useBool = rcKeyReagentUse as IUCKeyValueBool;
                    List<string> reagentParameterNameList = new List<string> {
                        "TrayNumber",
                        "VialNumber",
                        "Volume"
                    };
                    foreach (string reagentParameterName in reagentParameterNameList) {
                        IUCKeyValue rcKeyValue = valueCollection.FirstOrDefault(oneID => oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + reagentParameterName);
                        var identification = identificationCollection.FirstOrDefault(oneID => oneID.ID == PRETREAT_REAGENT_REAGENT + reagentID.ToString() + reagentParameterName);

                        // A setting with no identification gets no cell, so that row has fewer
                        // than four cells.
                        if (identification != null) {
                            // When the reagent is not in use, the cell is built from the
                            // identification and "-" only, and rcKeyValue is not used.
                            if (!useBool.Value) {
                                var paraeterData = _parameterDataFactory.CreateByPrimitive(identification, "-");
                                row.Add(paraeterData);
                            } else {
                                var parameterData = _parameterDataFactory.CreateByRCValue(identification, rcKeyValue);
                                row.Add(parameterData);
                            }
                        }
                    }
                    // The row is added only after its Use cell and all its setting cells are in
                    // place.
                    table.Add(row);
                }
            }
            return section;
        }
    }
}
