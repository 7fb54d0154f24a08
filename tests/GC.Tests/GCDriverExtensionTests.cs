/*
 * Exercises the GC driver extension types: system-check reports and their viewer XML, check
 * status, APC pressure lists, settings, the error queue, and entries shared between extensions.
 * Most tests write an object to XML, parse it back through the XElement constructor and compare,
 * or merge two objects with CreateMerged and check the result. The static helpers build key/value
 * lists from a flat string array taken in pairs, so every call passes an even number of strings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;
using Xunit;

public class GCDriverExtensionTests
{
    // A table row as a system check gives it: key/value items under RowKeyValue.
    static ExtSysCheckReportTableRow Row(params string[] keyValues)
    {
        var items = new List<ExtSysCheckReportKeyValue>();
        // Strings are read as key then value; an odd count would index past the end.
        for (int i = 0; i < keyValues.Length; i += 2)
        {
            // Every item carries the RowKeyValue id.
            items.Add(new ExtSysCheckReportKeyValue("RowKeyValue", keyValues[i], keyValues[i + 1]));
        }
        return new ExtSysCheckReportTableRow(items);
    }

    static ExtSysCheckReportSection Section(string name, params ExtSysCheckReportTable[] tables)
    {
        return new ExtSysCheckReportSection(name, tables.ToList());
    }

    static ExtSysCheckReportUnifiedModuleInfo Modules(string type, params string[] keyValues)
    {
        var pairs = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < keyValues.Length; i += 2)
        {
            pairs.Add(new KeyValuePair<string, string>(keyValues[i], keyValues[i + 1]));
        }
        // The unified module info wraps one module info of the same type.
        return new ExtSysCheckReportUnifiedModuleInfo(type, new List<ExtSysCheckReportModuleInfo> { new ExtSysCheckReportModuleInfo(type, pairs) });
    }

    static ExtSysCheckReport Report(EExtSysCheckOverallResult result, params ExtSysCheckReportSection[] sections)
    {
        // Builds a report without module info, so only the result and the sections vary.
        return new ExtSysCheckReport(result, new List<ExtSysCheckReportUnifiedModuleInfo>(), sections.ToList());
    }

    static List<ExtSysCheckReportKeyValue> KV(string id, params string[] keyValues)
    {
        var list = new List<ExtSysCheckReportKeyValue>();
        for (int i = 0; i < keyValues.Length; i += 2)
        {
            list.Add(new ExtSysCheckReportKeyValue(id, keyValues[i], keyValues[i + 1]));
        }
        return list;
    }

    static string[] Keys(XElement parent)
    {
        // Each child must have a Key element; keys come back in document order.
        return parent.Elements().Select(e => e.Element("Key").Value).ToArray();
    }

    static string SummaryValue(XElement root, string key)
    {
        // Single requires exactly one summary entry with that key.
        return root.Element("CheckSummary").Element("SummaryKeyValueArray").Elements()
            .Single(e => e.Element("Key").Value == key).Element("Value").Value;
    }

    static List<ExtErrorData> Errors(params ExtErrorData[] errors)
    {
        return errors.ToList();
    }

    static ExtErrorData Error(EDllID dll, string guid, string messageID)
    {
        // Uses error code 0x1A, with the flag that makes the code shown (see the hex test below).
        return new ExtErrorData(dll, guid, ExtErrorData.ExtErrorType.Error, "Error", true, 0x1A, "message", messageID);
    }

    static List<KeyValuePair<string, string>> States(params string[] keyValues)
    {
        var list = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < keyValues.Length; i += 2)
        {
            list.Add(new KeyValuePair<string, string>(keyValues[i], keyValues[i + 1]));
        }
        return list;
    }

    // ---- jobs ----

    [Fact]
    public void ADevicesReportTravelsAsXmlAndBecomesViewerXml()
    {
        // The two rows have different keys, and the viewer caption must list all of them.
        var table = new ExtSysCheckReportTable("GC", new List<ExtSysCheckReportTableRow>
        {
            Row("RowID", "Oven", "RowResult", "Pass", "RowCurrent", "100"),
            Row("RowID", "Inj", "RowResult", "Fail", "RowThreshold", "5")
        });
        var systemInfo = new ExtSysCheckReportSystemInfo(
            new List<ExtSysCheckReportUnifiedModuleInfo> { Modules("Det", "Model", "FID", "Serial", "123") },
            KV("DevIDNameKeyValue", "1", "Det1"), KV("DetAPCKeyValue", "1", "APC3"));
        var sent = new ExtSysCheckReport(EExtSysCheckOverallResult.Failed, systemInfo, new List<ExtSysCheckReportSection> { Section("GCSystem", table) });

        // the module's response XML, read back on the driver side
        var report = new ExtSysCheckReport(XElement.Parse(sent.Create().ToString()));

        Assert.True(report.IsValid());
        Assert.Equal(EExtSysCheckOverallResult.Failed, report.GetOverallResult());
        var rows = report.GetSectionCollection().Single().GetTables().Single().GetRows();
        Assert.Equal(new[] { "Oven", "Inj" }, rows.Select(r => r.GetItemCollection().First(i => i.GetID() == "RowID").GetValue()));
        Assert.Equal("5", rows[1].GetItemCollection().Single(i => i.GetID() == "RowThreshold").GetValue());
        var module = report.GetSystemInfo().GetModuleInfoList().Single();
        Assert.Equal("Det", module.GetModuleType());
        Assert.Equal("FID", module.GetModuleInfoList().Single().GetModuleInfoKeyValueList().Single(kv => kv.GetID() == "Model").GetValue());

        // Local kind, so reading the date back in local time returns the same value.
        var checkedDate = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Local);
        string viewerXml = report.CreateViewerReadableXML(new ExtSysCheckReportInfo(), checkedDate, "alice", "GC driver", "1.2", "kPa");
        XElement root = XElement.Parse(viewerXml);

        Assert.Equal("SystemCheckReport", root.Name.LocalName);
        Assert.Equal("RCReportStyleSingle.css", root.Element("ReportInfo").Element("CSSPath").Value);
        Assert.Equal("alice", SummaryValue(root, "Operator"));
        Assert.Equal("Failed", SummaryValue(root, "OverallResult"));
        Assert.Equal("1.2", SummaryValue(root, "DriverVersion"));
        XElement gcInfo = root.Element("GCSystemInfo");
        Assert.Equal("kPa", gcInfo.Element("PressureUnit").Value);
        Assert.Equal("Det1", gcInfo.Element("IDNameArrray").Element("DevIDNameKeyValue").Element("Value").Value);
        XElement viewerTable = root.Element("SystemCheckSections").Element("SysChkReportSection").Element("CheckItemResults").Element("SysChkReportTable");
        // The caption is the union of the row keys in first-seen order: RowID, RowResult and
        // RowCurrent from the first row, then RowThreshold from the second.
        Assert.Equal(new[] { "RowID", "RowResult", "RowCurrent", "RowThreshold" }, Keys(viewerTable.Element("TableCaption")));

        // the viewer XML read back (a saved result) gives the date and the performer again
        var saved = new ExtSysCheckReport(root);
        Assert.Equal(checkedDate, saved.GetLastStartDateInLocal());
        Assert.Equal("alice", saved.GetPerformer());
    }

    [Fact]
    public void ReportsOfTwoDevicesMergeIntoOne()
    {
        var gc = new ExtSysCheckReport(EExtSysCheckOverallResult.Passed,
            new List<ExtSysCheckReportUnifiedModuleInfo> { Modules("Det", "Model", "FID") },
            new List<ExtSysCheckReportSection> { Section("GCSystem") });
        var hss = new ExtSysCheckReport(EExtSysCheckOverallResult.NoCheck,
            new List<ExtSysCheckReportUnifiedModuleInfo> { Modules("HSS", "Model", "HS20") },
            new List<ExtSysCheckReportSection> { Section("HS20") });

        ExtSysCheckReport merged = gc.CreateMerged(hss);

        // Passed merged with NoCheck gives NoCheck, the worse of the two.
        Assert.Equal(EExtSysCheckOverallResult.NoCheck, merged.GetOverallResult());
        // This report's sections come first, then the other's.
        Assert.Equal(new[] { "GCSystem", "HS20" }, merged.Create().Element("SystemCheckSections").Elements().Select(e => e.Element("SectionName").Value));
        Assert.Equal(new[] { "Det", "HSS" }, merged.GetSystemInfo().GetModuleInfoList().Select(m => m.GetModuleType()));
        // Merging builds a new report and leaves the original with its one section.
        Assert.Single(gc.GetSectionCollection());
    }

    [Fact]
    public void ProgressOfTwoDevicesMergesIntoOneStatus()
    {
        // The tests pass expected minutes, remaining minutes, progress percent and item states,
        // then three flags. The later tests show the sixth argument marks an abort and the last
        // one a finished check.
        var gc = new ExtSysCheckStatus(10, 5, 50, States("Oven", "Checking"), true, false, false);
        var hss = new ExtSysCheckStatus(8, 8, 0, States("Vial", "Waiting"), false, false, false);

        ExtSysCheckStatus merged = gc.CreateMerged(hss);

        // Expected times add up: 10 + 8 = 18 minutes.
        Assert.Equal(18, merged.ExpectedInMin);
        // The other check has not started (progress 0), so its full 8 minutes count as remaining:
        // 5 + 8 = 13.
        Assert.Equal(13, merged.RemainInMin);
        // The progress rates are averaged: (50 + 0) / 2 = 25.
        Assert.Equal(25, merged.ProgressRate);
        Assert.True(merged.IsRunning);
        Assert.False(merged.IsFinished);
        // The device that has not started shows its item states blank.
        Assert.Equal(States("Oven", "Checking", "Vial", ""), merged.ItemStatusCollection);
        // Minutes are shown as hh:mm:ss, so 18 minutes gives 00:18:00.
        Assert.Equal("00:18:00", merged.DisplayExpectedTime);
        Assert.Equal("00:13:00", merged.DisplayRemainInMin);
    }

    [Fact]
    public void APCPressureSettingsTravelAsXml()
    {
        var settings = new ExtensionAPCPressureCollection();
        settings.Add(new ExtensionAPCPressure(EExtAPCPort.APC3, 150.5f));
        settings.Add(new ExtensionAPCPressure(EExtAPCPort.APC12, 20f));

        var read = new ExtensionAPCPressureCollection(XElement.Parse(settings.GetXElement().ToString()));

        // Each port becomes an element named after it, holding the pressure.
        Assert.Equal("<APCPressureList><APC3>150.5</APC3><APC12>20</APC12></APCPressureList>", settings.GetXElement().ToString(SaveOptions.DisableFormatting));
        // Order is kept on reading back.
        Assert.Equal(new List<EExtAPCPort> { EExtAPCPort.APC3, EExtAPCPort.APC12 }, read.Select(p => p.GetPortNo()).ToList());
        Assert.Equal(new[] { 150.5f, 20f }, read.Select(p => p.GetPressure()));
    }

    [Fact]
    public void SystemCheckSettingsTravelAsXml()
    {
        var settings = new List<ExtSysCheckSetting> { new ExtSysCheckSetting("Consumables", true), new ExtSysCheckSetting("Performer", "alice") };

        var read = settings.Select(s => new ExtSysCheckSetting(XElement.Parse(s.Create().ToString()))).ToList();

        bool consumables;
        // The bool setting is read back through TryToGetBoolValue, the string one through
        // GetStringValue.
        Assert.True(read[0].TryToGetBoolValue(out consumables));
        Assert.True(consumables);
        Assert.Equal("Performer", read[1].GetID());
        Assert.Equal("alice", read[1].GetStringValue());
        Assert.All(read, s => Assert.True(s.IsValid()));
    }

    [Fact]
    public void StatusErrorsAreQueuedOncePerStatus()
    {
        var queue = new ExtErrorDataCollection();
        ExtErrorData e1 = Error(EDllID.HS20, "g1", "E01");

        // Two errors with the same DLL and message id but different GUIDs: only the first is
        // queued.
        queue.AddErrors(Errors(e1, Error(EDllID.HS20, "g2", "E01")));

        Assert.Same(e1, queue.GetFirstError());
        queue.RemoveFirst();
        // After removing it the queue is empty, and GetFirstError returns null.
        Assert.False(queue.IsErrorExisted());
        Assert.Null(queue.GetFirstError());
    }

    [Fact]
    public void RunTriggerAndSharedStorageHandDataBetweenExtensions()
    {
        string id = "trigger-" + Guid.NewGuid();
        // Separate instances share their entries, so what one sets another reads; GUID ids keep
        // the tests apart.
        new ExtRunTriggerData().SetEntry(id, EExtInjectOperation.Blank);

        EExtInjectOperation op;
        Assert.True(new ExtRunTriggerData().TryReadEntry(id, out op));
        Assert.Equal(EExtInjectOperation.Blank, op);

        string key = "storage-" + Guid.NewGuid();
        new ExtGlobalStorage().SetEntry(key, "a");
        new ExtGlobalStorage().SetEntry(key, "b");
        var reader = new ExtGlobalStorage();
        // Entries for one key come out in the order they were set, and an exhausted key reads as
        // an empty string.
        Assert.Equal("a", reader.ReadEntry(key));
        Assert.Equal("b", reader.ReadEntry(key));
        Assert.Equal(string.Empty, reader.ReadEntry(key));
    }

    [Theory]
    [InlineData(EExtStatusType.NoStatusOrNotConnected, EExtStatusTypeDisplay.NoStatus)]
    [InlineData(EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.NotReady)]
    [InlineData(EExtStatusType.Ready, EExtStatusTypeDisplay.Ready)]
    [InlineData(EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.Running)]
    [InlineData(EExtStatusType.Error, EExtStatusTypeDisplay.Error)]
    public void DefaultStatusSummaryShowsEachStatusType(EExtStatusType type, EExtStatusTypeDisplay display)
    {
        // The status type maps to the display type given in the InlineData, and the device
        // identification text is empty.
        IExtensionStatusSummary summary = new DefaultExtensionStatusSummary("text", type);

        Assert.Equal(display, summary.GetStatusDisplayType());
        Assert.Equal(string.Empty, summary.GetDeviceIdentificationDisplayString());
    }

    // ---- rules: reports ----

    [Theory]
    [InlineData(EExtSysCheckOverallResult.Passed, EExtSysCheckOverallResult.Impossible, EExtSysCheckOverallResult.Impossible)]
    [InlineData(EExtSysCheckOverallResult.NoCheck, EExtSysCheckOverallResult.Passed, EExtSysCheckOverallResult.NoCheck)]
    [InlineData(EExtSysCheckOverallResult.NoCheck, EExtSysCheckOverallResult.Impossible, EExtSysCheckOverallResult.Impossible)]
    [InlineData(EExtSysCheckOverallResult.Impossible, EExtSysCheckOverallResult.NoCheck, EExtSysCheckOverallResult.Impossible)]
    [InlineData(EExtSysCheckOverallResult.Impossible, EExtSysCheckOverallResult.Failed, EExtSysCheckOverallResult.Failed)]
    [InlineData(EExtSysCheckOverallResult.Failed, EExtSysCheckOverallResult.Passed, EExtSysCheckOverallResult.Failed)]
    public void MergedResultFollowsTheWorseResult(EExtSysCheckOverallResult mine, EExtSysCheckOverallResult other, EExtSysCheckOverallResult expected)
    {
        // The merge ranks results from better to worse as Passed, NoCheck, Impossible, Failed,
        // whichever report it is called on.
        Assert.Equal(expected, Report(mine).CreateMerged(Report(other)).GetOverallResult());
    }

    [Fact]
    public void ReportParsingRejectsWrongRootAndSkipsNamelessParts()
    {
        // Any root other than the report's own is invalid.
        Assert.False(new ExtSysCheckReport(new XElement("Other")).IsValid());

        // Parsing skips the nameless first section, the nameless table in Kept, the row item with
        // an empty key, and the empty section added below.
        XElement xml = Report(EExtSysCheckOverallResult.Passed,
            Section("", new ExtSysCheckReportTable("T", new List<ExtSysCheckReportTableRow>())),
            Section("Kept", new ExtSysCheckReportTable("", new List<ExtSysCheckReportTableRow>()), new ExtSysCheckReportTable("T", new List<ExtSysCheckReportTableRow> { Row("RowID", "A", "", "lost") }))).Create();
        xml.Element("SystemCheckSections").Add(new XElement("SysChkReportSection"));

        var report = new ExtSysCheckReport(xml);

        ExtSysCheckReportSection section = report.GetSectionCollection().Single();
        ExtSysCheckReportTable table = section.GetTables().Single();
        Assert.Equal(new[] { "RowID" }, table.GetRows().Single().GetRowItemIDCollection());
    }

    [Fact]
    public void SummaryKeepsExtraEntriesAndRejectsUnknownResult()
    {
        var report = Report(EExtSysCheckOverallResult.Passed);
        // The second entry with the same key replaces the first.
        report.AddAdditionalSummaryEntry("Column", "old");
        report.AddAdditionalSummaryEntry("Column", "new");
        XElement root = XElement.Parse(report.CreateViewerReadableXML(new ExtSysCheckReportInfo("my.css", "my.png"), DateTime.Now, "bob", "d", "v", "psi"));

        Assert.Equal("new", SummaryValue(root, "Column"));
        // The fixed five entries come first, and the additional one follows them.
        Assert.Equal(new[] { "DateChecked", "Operator", "OverallResult", "DriverPackageName", "DriverVersion", "Column" }, Keys(root.Element("CheckSummary").Element("SummaryKeyValueArray")));
        // Only OverallResult is marked for translation.
        Assert.Equal(new[] { "false", "false", "true", "false", "false", "false" }, root.Element("CheckSummary").Element("SummaryKeyValueArray").Elements().Select(e => e.Element("TranslateValue").Value));
        // The paths given to ExtSysCheckReportInfo replace the default stylesheet and logo.
        Assert.Equal("my.css", root.Element("ReportInfo").Element("CSSPath").Value);
        Assert.Equal("my.png", root.Element("ReportInfo").Element("LogoPath").Value);

        // a summary read back writes its extra entries again
        var summary = new ExtSysCheckReportSummary(root.Element("CheckSummary"));
        Assert.True(summary.IsValid());
        Assert.Equal("Column", Keys(summary.Create().Element("SummaryKeyValueArray")).Last());
        // A summary without its entries is invalid.
        Assert.False(new ExtSysCheckReportSummary(new XElement("CheckSummary")).IsValid());

        // An OverallResult value that is not a known result makes parsing throw ArgumentException.
        SummaryEntry(root, "OverallResult").Element("Value").Value = "Unknown";
        Assert.Throws<ArgumentException>(() => new ExtSysCheckReportSummary(root.Element("CheckSummary")));
    }

    static XElement SummaryEntry(XElement root, string key)
    {
        return root.Element("CheckSummary").Element("SummaryKeyValueArray").Elements().Single(e => e.Element("Key").Value == key);
    }

    [Fact]
    public void TableCaptionsJoinRowIDsAndHideColumns()
    {
        var table = new ExtSysCheckReportTable("T", new List<ExtSysCheckReportTableRow> { Row("A", "1", "B", "2"), Row("B", "3", "C", "4") });
        // The caption keys are the union of the row ids, first seen first: A and B from the first
        // row, C from the second. All of them are marked for translation.
        XElement caption = table.CreateMetaDataAdded().Element("TableCaption");
        Assert.Equal(new[] { "A", "B", "C" }, Keys(caption));
        Assert.All(caption.Elements(), e => Assert.Equal("true", e.Element("TranslateValue").Value));

        var hide = new List<string> { "B", "X" };
        // IDs already among the caption's (here B) are removed from the passed hide list, which is
        // changed in place. The remaining ones (X) are appended with empty values.
        var hidden = new ExtSysCheckReportTableCaption(new List<string> { "A", "B" }, hide);
        Assert.Equal(new[] { "X" }, hide);
        Assert.Equal(new[] { "A", "B", "X" }, hidden.GetRowItemIDCollection());
        Assert.Equal(new[] { "A", "B", "" }, hidden.GetItemCollection().Select(i => i.GetValue()));

        // a given caption is copied, dropping keyless items
        var given = new ExtSysCheckReportTableCaption(new List<ExtSysCheckReportKeyValue> { new ExtSysCheckReportKeyValue("TableCaptionKeyValue", "Z", "Zed") });
        // A caption handed to the table replaces the one built from its rows.
        var withCaption = new ExtSysCheckReportTable("T", new List<ExtSysCheckReportTableRow> { Row("A", "1") }, given);
        Assert.Equal(new[] { "Z" }, Keys(withCaption.CreateMetaDataAdded().Element("TableCaption")));
    }

    [Fact]
    public void SystemInfoWritesOnlyFilledArraysAndReadsAllBack()
    {
        var full = new ExtSysCheckReportSystemInfo(
            new List<ExtSysCheckReportUnifiedModuleInfo> { Modules("Inj", "Model", "SPL") },
            KV("DevIDNameKeyValue", "1", "Inj1"), KV("DetAPCKeyValue", "2", "APC1"),
            KV("DetDualKeyValue", "3", "Dual"), KV("InjDualKeyValue", "4", "Dual"));
        XElement written = full.Create();

        // The array element names are written as they stand, in this fixed order, each one only
        // when filled.
        Assert.Equal(new[] { "IDNameArrray", "DetAPCArrray", "DetDualArrray", "InjDualArrray", "UnifiedModuleInfoCollection" }, written.Elements().Select(e => e.Name.LocalName));
        // Reading the written XML back and writing it again gives identical XML.
        Assert.True(XNode.DeepEquals(written, new ExtSysCheckReportSystemInfo(written).Create()));
        // The viewer form adds PressureUnit as the last element.
        Assert.Equal("PressureUnit", full.CreateForViewer("bar").Elements().Last().Name.LocalName);

        var empty = new ExtSysCheckReportSystemInfo(new List<ExtSysCheckReportUnifiedModuleInfo>());
        Assert.Equal(new[] { "UnifiedModuleInfoCollection" }, empty.Create().Elements().Select(e => e.Name.LocalName));

        // merged info lists this one's entries first, the other's after
        XElement merged = empty.CreateMerged(full).CreateMerged(full).Create();
        // Merging keeps duplicates: merging full in twice lists key 1 twice and gives two module
        // infos.
        Assert.Equal(new[] { "1", "1" }, Keys(merged.Element("IDNameArrray")));
        Assert.Equal(2, merged.Element("UnifiedModuleInfoCollection").Elements().Count());
    }

    // ---- rules: status, errors, plug-in data ----

    [Fact]
    public void StatusProgressDecidesRunningAndDoneStates()
    {
        // Progress between 0 and 100 makes the status running even with the fifth argument false;
        // the abort flag in the sixth argument overrides it.
        Assert.True(new ExtSysCheckStatus(10, 5, 50, States(), false, false, false).IsRunning);
        Assert.False(new ExtSysCheckStatus(10, 5, 50, States(), false, true, false).IsRunning);

        var done = new ExtSysCheckStatus(1.5, 0, 100, States("Oven", "Checking", "Inj", ""), false, false, true);
        // A finished check reports every item as Done, the blank one included.
        Assert.Equal(new[] { "Done", "Done" }, done.ItemStatusCollection.Select(s => s.Value));
        // 1.5 minutes shows as 00:01:30.
        Assert.Equal("00:01:30", done.DisplayExpectedTime);
    }

    [Fact]
    public void MergedStatusCountsTheOthersTimeByProgressAndAbort()
    {
        var finished = new ExtSysCheckStatus(10, 0, 100, States(), false, false, true);

        // The other check has not started, so its full 8 minutes count rather than its remaining
        // 3, and the finished one adds 0.
        Assert.Equal(8, finished.CreateMerged(new ExtSysCheckStatus(8, 3, 0, States(), false, false, false)).RemainInMin);
        ExtSysCheckStatus midway = finished.CreateMerged(new ExtSysCheckStatus(8, 4, 40, States("Vial", "Heating"), true, false, false));
        // The other check is running midway, so its own remaining time counts: 0 + 4 = 4. Progress
        // is (100 + 40) / 2 = 70.
        Assert.Equal(4, midway.RemainInMin);
        Assert.Equal(70, midway.ProgressRate);
        // The finished side has no items, so only the running device's state remains.
        Assert.Equal("Heating", midway.ItemStatusCollection.Single().Value);

        // An aborted other check makes the merged status aborted and not running.
        ExtSysCheckStatus aborted = finished.CreateMerged(new ExtSysCheckStatus(8, 4, 40, States(), true, true, false));
        Assert.True(aborted.IsAborted);
        Assert.False(aborted.IsRunning);
        Assert.True(finished.CreateMerged(finished).IsFinished);
    }

    [Fact]
    public void ErrorDataShowsCodeAsHexAndKeysMessagesByDll()
    {
        ExtErrorData error = new ExtErrorData(EDllID.HS10, "g", ExtErrorData.ExtErrorType.Warning, "Warning", true, 255, "text", "E01");
        // The code is shown as upper-case hex: 255 gives FF.
        Assert.Equal("FF", error.ErrorCode);
        // Message ids are prefixed with the DLL name and an underscore.
        Assert.Equal("HS10_E01", error.MessageID);
        // With the flag false the code is not shown at all.
        Assert.Equal(string.Empty, new ExtErrorData(EDllID.HS10, "g", ExtErrorData.ExtErrorType.Warning, "Warning", false, 255, "text", "E01").ErrorCode);
    }

    [Fact]
    public void ErrorStillActiveInLastStatusIsNotQueuedAgain()
    {
        var queue = new ExtErrorDataCollection();
        // The error is queued and then removed, while the HS20 status holding g1 is remembered.
        queue.AddErrors(Errors(Error(EDllID.HS20, "g1", "E01")));
        queue.RemoveFirst();

        // g1 is still in the last HS20 status, so it is not queued again.
        queue.AddErrors(Errors(Error(EDllID.HS20, "g1", "E01")));
        Assert.False(queue.IsErrorExisted());

        // another DLL's status leaves the HS20 memory as it is
        queue.AddErrors(Errors(Error(EDllID.GCZ, "g9", "E09")));
        queue.RemoveFirst();
        // g1 is still remembered for HS20, so it is again not queued.
        queue.AddErrors(Errors(Error(EDllID.HS20, "g1", "E01")));
        Assert.False(queue.IsErrorExisted());

        // a new HS20 status without g1 forgets it, so it is shown again later
        queue.AddErrors(Errors(Error(EDllID.HS20, "g2", "E02")));
        queue.RemoveFirst();
        // The remembered HS20 status no longer holds g1, so g1 is queued and comes first.
        queue.AddErrors(Errors(Error(EDllID.HS20, "g1", "E01")));
        Assert.Equal("g1", queue.GetFirstError().ErrorGUID);
    }

    [Fact]
    public void PlugInDataRejectsUnusedPortsWrongRootsAndBadValues()
    {
        var settings = new ExtensionAPCPressureCollection();
        // A pressure on port None is not read back.
        settings.Add(new ExtensionAPCPressure(EExtAPCPort.None, 1f));
        settings.Add(new ExtensionAPCPressure(EExtAPCPort.APC1, 2f));
        Assert.Single(new ExtensionAPCPressureCollection(settings.GetXElement()));
        // A wrong root reads as an empty list, while an unknown port name throws.
        Assert.Empty(new ExtensionAPCPressureCollection(new XElement("Other", new XElement("APC1", 2))));
        Assert.Throws<ArgumentException>(() => new ExtensionAPCPressureCollection(new XElement("APCPressureList", new XElement("APC99", 2))));

        Assert.False(new ExtSysCheckSetting(new XElement("Other")).IsValid());
        // A setting with an id but no value is invalid.
        Assert.False(new ExtSysCheckSetting(new XElement("SysChkSettings", new XElement("ID", "X"))).IsValid());
        bool value;
        // "yes" is not a bool, so the read fails.
        Assert.False(new ExtSysCheckSetting("X", "yes").TryToGetBoolValue(out value));
    }

    [Fact]
    public void RunTriggerEntriesAreReplacedConsumedAndRemoved()
    {
        string id = "trigger-" + Guid.NewGuid();
        var data = new ExtRunTriggerData();
        data.SetEntry(id, EExtInjectOperation.Blank);
        // Setting the same id again replaces the operation.
        data.SetEntry(id, EExtInjectOperation.InjectLine2);

        EExtInjectOperation op;
        Assert.True(data.TryReadEntry(id, out op));
        Assert.Equal(EExtInjectOperation.InjectLine2, op);
        // Reading consumes the entry, and a failed read gives NoOperation.
        Assert.False(data.TryReadEntry(id, out op));
        Assert.Equal(EExtInjectOperation.NoOperation, op);

        data.SetEntry(id, EExtInjectOperation.Blank);
        // RemoveEntry deletes the entry before it is read.
        data.RemoveEntry(id);
        Assert.False(data.TryReadEntry(id, out op));

        string key = "storage-" + Guid.NewGuid();
        var storage = new ExtGlobalStorage();
        storage.SetEntry(key, "a");
        // ResetEntry empties the key, so reading gives an empty string.
        storage.ResetEntry(key);
        Assert.Equal(string.Empty, storage.ReadEntry(key));
    }

    [Fact]
    public void DetailedStatusFormatsRunTimeAndRunsOnlyWhenRunningCorrectly()
    {
        CultureInfo saved = Thread.CurrentThread.CurrentCulture;
        // The invariant culture fixes the decimal separator of the formatted run time. The saved
        // culture is restored in finally, so other tests keep theirs.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            var running = new ExtStatusSummaryDet("HS20", "Run", EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.Running, 2, 12.3456, "min");
            // The run time is rounded to two decimals: 12.3456 gives 12.35.
            Assert.Equal("12.35", running.GetFormattedRunTime());
            Assert.True(running.IsRunning());
            // Only RunningCorrectly counts as running, even with a Running display type.
            Assert.False(new ExtStatusSummaryDet("HS20", "Ready", EExtStatusType.Ready, EExtStatusTypeDisplay.Running, 0, 3, "min").IsRunning());
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = saved;
        }
    }
}
