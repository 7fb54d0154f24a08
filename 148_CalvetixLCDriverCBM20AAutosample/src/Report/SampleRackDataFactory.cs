/*
 * Builds the rack section of the report. The "CheckRackInAnalysis" parameter comes first, followed
 * by one table chosen by the model. If the check-rack value or its identification is missing, or
 * the value is not a bool, no section is produced and null is returned. For SIL30ACMP, a rack
 * table is built only when rack checking is on. For every other model, a needle stroke table is
 * always added: the full form when checking is off, otherwise the regular form, whose title gets
 * an "@" suffix in audit-trail mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.LCDriver.CBM20A.Autosampler.Resources;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
  public class SampleRackDataFactory
  {
    private ParameterDataFactory _parameterDataFactory;
    private ResourceManager _resourceReportSection;
    /// <summary>
    /// Affects only the title given to the needle stroke table.
    /// </summary>
    private bool _isAuditTrailMode;

    public SampleRackDataFactory(ParameterDataFactory parameterDataFactory, ResourceManager resourceReportSection, bool isAuditTrailMode)
    {
      this._parameterDataFactory = parameterDataFactory;
      this._resourceReportSection = resourceReportSection;
      this._isAuditTrailMode = isAuditTrailMode;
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
      // The "as" cast gives null for a value that is not a bool, and the check below then returns
      // null for the whole section.
      IUCKeyValueBool checkRackValue = keyValueCollection.FirstOrDefault<IUCKeyValue>(oneValue => oneValue.ID == "CheckRackInAnalysis") as IUCKeyValueBool;
      IUCKeyIdentification checkRackIdentification = identificationCollection.FirstOrDefault<IUCKeyIdentification>(oneValue => oneValue.ID == "CheckRackInAnalysis");
      if (checkRackValue == null || checkRackIdentification == null)
        return (SectionData) null;
      List<IUCKeyValue> keyValues1 = keyValueCollection.FindAll((Predicate<IUCKeyValue>) (oneValue => oneValue.ID == "CheckRackInAnalysis"));
      List<IUCKeyIdentification> keyIdentifications = identificationCollection.FindAll((Predicate<IUCKeyIdentification>) (oneValue => oneValue.ID == "CheckRackInAnalysis"));
      if (keyValues1 == null || keyIdentifications == null)
        return (SectionData) null;
      // Added before any table, so the check-rack setting appears first in the section.
      ParameterData parameterData = this._parameterDataFactory.CreateByRCValue(checkRackIdentification, checkRackValue);
      emptySection.Add(parameterData);
      if (methodData.Model == EnumSamplerType.SIL30ACMP)
      {
        RackTableFactory rackTableFactory = new RackTableFactory(propertyManager, methodData, this._parameterDataFactory);
        // With rack checking off, this stays null and that null is what gets added to the section.
        TableData tableData = (TableData) null;
        if (checkRackValue.Value)
          tableData = rackTableFactory.Create("SampleRackTableMP", MethodReportStrings.SampleRackTable);
        emptySection.Add(tableData);
      }
      else if (methodData.Model != EnumSamplerType.SIL30ACMP)
      {
        NeedleStrokeTableFactory needleStrokeTableFactory = new NeedleStrokeTableFactory(propertyManager, methodData, this._parameterDataFactory);
        // Checking off uses CreateFull with the plain title; checking on uses Create, and in
        // audit-trail mode the title is the rack table text followed by "@".
        emptySection.Add(!checkRackValue.Value ? needleStrokeTableFactory.CreateFull("NeedleStrokeTable", MethodReportStrings.SampleRackTable) : needleStrokeTableFactory.Create("NeedleStrokeTable", this._isAuditTrailMode ? MethodReportStrings.SampleRackTable + "@" : MethodReportStrings.SampleRackTable));
      }
      return emptySection;
    }
  }
}
