/*
 * Builds a report section holding one table of pretreatment reagents, with one row for each of
 * reagents 1 to 3. For each reagent, the code looks up the key value and identification whose ID
 * is "Pretreat_Reagent_Reagent{n}Use". A row is added only when both are found. The row holds the
 * use flag, then the tray number, vial number and volume. Those three show "-" when the flag is
 * false and the stored values when it is true. The table takes its ID and name from the empty
 * section and is attached to that section before its rows are filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
  public class PretreatReagentDataFactory
  {
    private ParameterDataFactory _parameterDataFactory;
    private ResourceManager _resourceReportSection;
    /// <summary>
    /// Key prefix shared by every reagent ID; the number and suffix are appended, so reagent 2's
    /// volume is looked up as "Pretreat_Reagent_Reagent2Volume".
    /// </summary>
    private readonly string PRETREAT_REAGENT_REAGENT = "Pretreat_Reagent_Reagent";

    public PretreatReagentDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection)
    {
      this._parameterDataFactory = parameterDataFactory;
      this._resourceReportSection = resourceReportSection;
    }

    public SectionData Create(
      string sectionID,
      UCPropertiyManager<MethodData> propertyManager,
      MethodData methodData)
    {
      SectionReportDataCollector dataCollector = new SectionReportDataCollector(sectionID, this._resourceReportSection, null);
      List<IUCKeyValue> keyValueCollection = dataCollector.GetRCValueCollection<MethodData>(propertyManager, methodData);
      List<IUCKeyIdentification> identificationCollection = dataCollector.GetIdentificationCollection<MethodData>(propertyManager, methodData);
      SectionData emptySection = dataCollector.CreateEmptySection();
      TableData tableData1 = new TableData();
      tableData1.ID = emptySection.ID;
      tableData1.Name = emptySection.Name;
      // Column headers in the same order as the cells added to each row: use first, then tray,
      // vial and volume.
      List<string> stringList = new List<string>()
      {
        MethodReportStrings.Pretreat_Reagent_ReagentUse,
        MethodReportStrings.Pretreat_Reagent_ReagentTrayNumber,
        MethodReportStrings.Pretreat_Reagent_ReagentVialNumber,
        MethodReportStrings.Pretreat_Reagent_ReagentVolume
      };
      List<string> reagentNames = new List<string>();
      // Row labels are the reagent resource text with the number appended, so reagentID 2 gives
      // that text followed by "2".
      for (int reagentID = 1; reagentID <= 3; ++reagentID)
        reagentNames.Add(string.Format(MethodReportStrings.Pretreat_Reagent_Reagent + "{0}", reagentID.ToString()));
      tableData1.SetTabelFormat(new DataHelper.ReportTableFormat.TableChart_ColumnRowName(stringList, MethodReportStrings.Pretreat_Reagent_Reagent, reagentNames, true));
      emptySection.Add(tableData1);
      for (int reagentID = 1; reagentID <= 3; ++reagentID)
      {
        RowData rowData = new RowData();
        // Rows are zero-based, so reagent 1 goes to row 0 and reagent 3 to row 2.
        rowData.RowIndex = reagentID - 1;
        IUCKeyValue oneValue = keyValueCollection.FirstOrDefault<IUCKeyValue>(oneID => oneID.ID == this.PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use");
        IUCKeyIdentification oneIdentification = identificationCollection.FirstOrDefault<IUCKeyIdentification>(oneID => oneID.ID == this.PRETREAT_REAGENT_REAGENT + reagentID.ToString() + "Use");
        // When either the Use value or its identification is missing, the whole row is left out,
        // so the table can have fewer rows than row labels.
        if (oneValue != null && oneIdentification != null)
        {
          ParameterData parameterData1 = this._parameterDataFactory.CreateByRCValue(oneIdentification, oneValue);
          rowData.Add(parameterData1);
          // The use flag decides, for every later cell in this row, whether the real value or a
          // placeholder is shown.
          IUCKeyValueBool iucKeyValueBool = oneValue as IUCKeyValueBool;
          foreach (string reagentParameterName in new List<string>()
          {
            "TrayNumber",
            "VialNumber",
            "Volume"
          })
          {
            IUCKeyValue oneValue1 = keyValueCollection.FirstOrDefault<IUCKeyValue>(oneID => oneID.ID == this.PRETREAT_REAGENT_REAGENT + reagentID.ToString() + reagentParameterName);
            IUCKeyIdentification oneIdentification1 = identificationCollection.FirstOrDefault<IUCKeyIdentification>(oneID => oneID.ID == this.PRETREAT_REAGENT_REAGENT + reagentID.ToString() + reagentParameterName);
            // Only the identification is required here; a parameter with no identification gets no
            // cell, which shortens that row.
            if (oneIdentification1 != null)
            {
              // An unused reagent shows "-" in place of its stored tray, vial and volume.
              if (!iucKeyValueBool.Value)
              {
                ParameterData parameterData2 = this._parameterDataFactory.CreateByPrimitive(oneIdentification1, "-");
                rowData.Add(parameterData2);
              }
              else
              {
                ParameterData parameterData2 = this._parameterDataFactory.CreateByRCValue(oneIdentification1, oneValue1);
                rowData.Add(parameterData2);
              }
            }
          }
          tableData1.Add(rowData);
        }
      }
      return emptySection;
    }
  }
}
