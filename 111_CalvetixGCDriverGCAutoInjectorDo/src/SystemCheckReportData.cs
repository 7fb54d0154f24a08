/*
 * Holds a system check report for display: the raw report XML, the local check date, the
 * performer, a summary result, and lists of checked items and modules. UpdateByReportXML fills it
 * in stages. It stores the raw XML, translates a copy, resets the other fields, parses the
 * translated text through ExtSysCheckReport, and copies the parsed values in. Item rows and module
 * entries are built as new SystemCheckItemResult and SystemCheckModuleInfo objects and appended to
 * the two collections.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.SystemCheck.GCResources;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
  public class SystemCheckReportData : StructDataBase<SystemCheckReportData>
  {
    public StringData Report { get; private set; }
    public StringData LocalDateChecked { get; private set; }
    public StringData Performer { get; private set; }
    public StringData Summary { get; private set; }
    public CollectionData<SystemCheckModuleInfo> Modules { get; private set; }
    public CollectionData<SystemCheckItemResult> Items { get; private set; }

    public SystemCheckReportData() : base(
      "SystemCheckReport",
      "SystemCheckReport",
      true,
      true)
    {
      Initialize();
    }

    private void Initialize()
    {
      var nameGetter = new PropertyNameGetter();

      this.Report = new StringData(
        nameGetter.GetName(() => this.Report),
        nameGetter.GetName(() => this.Report),
        string.Empty,
        true,
        true);

      this.LocalDateChecked = new StringData(
        nameGetter.GetName(() => this.LocalDateChecked),
        nameGetter.GetName(() => this.LocalDateChecked),
        string.Empty,
        true,
        true);

      this.Performer = new StringData(
        nameGetter.GetName(() => this.Performer),
        nameGetter.GetName(() => this.Performer),
        string.Empty,
        true,
        true);

      this.Summary = new StringData(
        nameGetter.GetName(() => this.Summary),
        nameGetter.GetName(() => this.Summary),
        string.Empty,
        true,
        true);

      // A blank SystemCheckModuleInfo is passed with an empty IIDData array, so the list starts
      // with no entries.
      this.Modules = new CollectionData<SystemCheckModuleInfo>(
        nameGetter.GetName(() => this.Modules),
        nameGetter.GetName(() => this.Modules),
        new SystemCheckModuleInfo(),
        true,
        true,
        new IIDData[0]);

      this.Items = new CollectionData<SystemCheckItemResult>(
        nameGetter.GetName(() => this.Items),
        nameGetter.GetName(() => this.Items),
        new SystemCheckItemResult(),
        true,
        true,
        new IIDData[0]);
    }

    /// <summary>
    /// Maps an overall result to its localized text; any other value yields an empty string.
    /// </summary>
    private string GetDisplayValue(EExtSysCheckOverallResult result)
    {
      if (result == EExtSysCheckOverallResult.Passed)
      {
        return Resource.SystemCheckOverallResult_Passed;
      }
      else if (result == EExtSysCheckOverallResult.Failed)
      {
        return Resource.SystemCheckOverallResult_Failed;
      }
      else if (result == EExtSysCheckOverallResult.NoCheck)
      {
        return Resource.SystemCheckOverallResult_NoCheck;
      }
      else if (result == EExtSysCheckOverallResult.Impossible)
      {
        return Resource.SystemCheckOverallResult_Impossible;
      }

      return string.Empty;
    }

    public void UpdateByReportXML(string reportXML)
    {
      // Null or empty input returns before anything is touched, so the previous report stays.
      if (string.IsNullOrEmpty(reportXML))
      {
        return;
      }

      // Report keeps the text as received; only the translated copy below is parsed.
      this.Report.UpdateByStringValue(reportXML);

      //-- clear first
      //-- !!NOTE!! Because the report will display at "Finish" tab in the wizard,
      //--          multi language needs to be supported manually in code.
      var translator = new SingleStyleTranslator(true);
      reportXML = translator.Translate(reportXML, CultureInfo.InvariantCulture);

      // Defaults are written before parsing. If parsing or reading the report throws, Report
      // already holds the new XML, the other fields stay at these defaults, and the lists stay
      // empty.
      this.LocalDateChecked.UpdateByStringValue(DateTime.MinValue.ToString());
      this.Performer.UpdateByStringValue(string.Empty);
      this.Summary.UpdateByStringValue(this.GetDisplayValue(EExtSysCheckOverallResult.NoCheck));
      this.Modules.Clear();
      this.Items.Clear();

      //-- then set to value
      XElement reportElement = XElement.Parse(reportXML);
      var reportExtData = new ExtSysCheckReport(reportElement);

      this.LocalDateChecked.UpdateByStringValue(reportExtData.GetLastStartDateInLocal().ToString());
      this.Performer.UpdateByStringValue(reportExtData.GetPerformer());
      // Summary shows the localized overall result, or an empty string for an unmapped value.
      this.Summary.UpdateByStringValue(this.GetDisplayValue(reportExtData.GetOverallResult()));

      foreach (ExtSysCheckReportSection section in reportExtData.GetSectionCollection())
      {
        foreach (ExtSysCheckReportTable table in section.GetTables())
        {
          foreach (ExtSysCheckReportTableRow row in table.GetRows())
          {
            var itemResult = new SystemCheckItemResult();
            // A row becomes an item only if it has both a RowID and a RowResult entry; rows
            // missing either are dropped. RowCurrent, RowThreshold and RowRate are optional. For
            // each ID, only the first matching entry is used.
            var item = row.GetItemCollection().FirstOrDefault(one => one.GetID() == "RowID");
            if (item != null)
            {
              itemResult.Item.UpdateByStringValue(item.GetValue());
              var result = row.GetItemCollection().FirstOrDefault(one => one.GetID() == "RowResult");
              if (result != null)
              {
                itemResult.Result.UpdateByStringValue(result.GetValue());
                var current = row.GetItemCollection().FirstOrDefault(one => one.GetID() == "RowCurrent");
                if (current != null)
                {
                  itemResult.Current.UpdateByStringValue(current.GetValue());
                }

                // The RowThreshold entry fills the Standard field.
                var standard = row.GetItemCollection().FirstOrDefault(one => one.GetID() == "RowThreshold");
                if (standard != null)
                {
                  itemResult.Standard.UpdateByStringValue(standard.GetValue());
                }

                var rate = row.GetItemCollection().FirstOrDefault(one => one.GetID() == "RowRate");
                if (rate != null)
                {
                  itemResult.Rate.UpdateByStringValue(rate.GetValue());
                }

                Items.Add(itemResult);
              }
            }
          }
        }
      }

      // One module entry is made per module info inside each group, and each entry carries the
      // group's module type as Item.
      foreach (ExtSysCheckReportUnifiedModuleInfo moduleInfoGroupingData in reportExtData.GetSystemInfo().GetModuleInfoList())
      {
        foreach (ExtSysCheckReportModuleInfo moduleInfoData in moduleInfoGroupingData.GetModuleInfoList())
        {
          // Each module gets a fresh SystemCheckModuleInfo, so entries do not share field objects.
          var moduleInfo = new SystemCheckModuleInfo();
          moduleInfo.Item.UpdateByStringValue(moduleInfoGroupingData.GetModuleType());

          foreach (ExtSysCheckReportKeyValue keyValue in moduleInfoData.GetModuleInfoKeyValueList())
          {
            // Model is taken from either a Model or a ModuleList key. If both appear, the later
            // one in the list wins; unrecognized keys are ignored.
            if (keyValue.GetID() == "Model" || keyValue.GetID() == "ModuleList")
            {
              moduleInfo.Model.UpdateByStringValue(keyValue.GetValue());
            }
            else if (keyValue.GetID() == "SerialNo")
            {
              moduleInfo.SerialNo.UpdateByStringValue(keyValue.GetValue());
            }
            else if (keyValue.GetID() == "ROMVersion")
            {
              moduleInfo.ROM.UpdateByStringValue(keyValue.GetValue());
            }
          }

          Modules.Add(moduleInfo);
        }
      }
    }
  }
}
