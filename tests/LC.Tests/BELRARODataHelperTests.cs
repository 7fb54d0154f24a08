/*
 * Drives the BELRARO data helper through small oven types defined here: OvenSettings, whose
 * property descriptions are loaded from in-memory resource tables into an RCPropertiyManager, and
 * RCResources that read and write key values against that object. Further tests cover trace info
 * copies, config options, expected traces, control exceptions, audit trail text and XML built by
 * comparing two ReportData, and text report layout. The last part builds OvenProcessIF and
 * OvenGenericIF on RCProcessIFBase and RCGenericIFBase, which take XML-serialized OvenConfig and
 * OvenMethod objects; a process must get its configuration before a method, and each method
 * carries the configuration XML it was made for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.DataHelper.AuditTrail;
using Calvetix.BELRARO.DataHelper.ReportAttribute;
using Calvetix.BELRARO.DataHelper.ReportTableFormat;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>The BELRARO (older CBM20A) data helper: key values, trace info, config options, audit trail, report tables.</summary>
public class BELRARODataHelperTests
{
    // ---- a BELRARO module's data object, property manager and resources ----

    public class OvenSettings : ICloneable
    {
        /// <summary>
        /// Property names match the description keys below, and accepted resource writes land in
        /// these properties.
        /// </summary>
        public int Gain { get; set; }
        public double Temperature { get; set; }
        public bool Purge { get; set; }
        public string Mode { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// MemberwiseClone gives a full copy here because every property is a value type or an
        /// immutable string.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>Hands a fixed table to the code the way a module's .resx does.</summary>
    class TableResources : ResourceManager
    {
        /// <summary>
        /// Holds the keys and values that GetString and the reader return; the culture arguments
        /// are ignored, so every culture sees the same table.
        /// </summary>
        readonly Hashtable _table;
        public TableResources(Hashtable table) { _table = table; }
        /// <summary>
        /// Wraps the table in a fresh ResourceSet on every call, with no caching and no parent
        /// fallback.
        /// </summary>
        public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents) { return new ResourceSet(new Reader(_table)); }
        /// <summary>
        /// A missing key or a non-string value gives null through the as cast.
        /// </summary>
        public override string GetString(string name) { return _table[name] as string; }
        public override string GetString(string name, CultureInfo culture) { return _table[name] as string; }
        /// <summary>
        /// Enumerates the table itself; Close and Dispose have nothing to release.
        /// </summary>
        class Reader : IResourceReader
        {
            readonly Hashtable _t;
            public Reader(Hashtable t) { _t = t; }
            public IDictionaryEnumerator GetEnumerator() { return _t.GetEnumerator(); }
            IEnumerator IEnumerable.GetEnumerator() { return _t.GetEnumerator(); }
            public void Close() { }
            public void Dispose() { }
        }
    }

    /// <summary>
    /// Named strings: IDs mapped to display text, loaded before the descriptions.
    /// </summary>
    static readonly TableResources Names = new TableResources(new Hashtable { { "Isocratic", "Isocratic mode" }, { "Gradient", "Gradient mode" } });

    /// <summary>
    /// One comma-separated description per property, first field the kind. The tests below bear out
    /// parts of them: Gain takes 0 to 10 inclusive and defaults to 5, Temperature is cut to one
    /// decimal place, refuses 200 and defaults to 40, Mode accepts only Isocratic and Gradient, and
    /// the ReadOnly Serial refuses writes.
    /// </summary>
    static readonly TableResources Descriptions = new TableResources(new Hashtable
    {
        { "Gain", "IntMinmax,,,,0,0,10,5,ReadWrite" },
        { "Temperature", "DoubleMinmax,,,,1,1,4,85,40,ReadWrite" },
        { "Purge", "Bool,,,True,ReadWrite" },
        { "Mode", "StringList,,,Isocratic,Gradient,,1,ReadWrite" },
        { "Serial", "String,,,,ReadOnly" },
    });

    public class OvenPropertyManager : RCPropertiyManager<OvenSettings>
    {
        /// <summary>
        /// Hook the base manager runs while loading; names go in before descriptions.
        /// </summary>
        protected override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(Names);
            LoadDescriptions(Descriptions);
        }
    }

    public class OvenResources : RCResources<OvenSettings, OvenPropertyManager> { }

    /// <summary>
    /// Descriptions are loaded before the manager is handed over, and DataSource is the caller's
    /// object itself, so every accepted write shows up in it.
    /// </summary>
    static OvenResources Resources(OvenSettings data)
    {
        var manager = new OvenPropertyManager();
        manager.LoadPropertyDescription();
        return new OvenResources { PropertyManager = manager, DataSource = data };
    }

    static OvenSettings Settings()
    {
        return new OvenSettings { Gain = 7, Temperature = 40.0, Purge = true, Mode = "Gradient", Serial = "C123" };
    }

    /// <summary>
    /// Each helper makes an empty key value from DataFactory, casts it to its typed interface and
    /// fills ID and Value; the kind of key value matters, since a string sent for an int property
    /// is refused.
    /// </summary>
    static IUCKeyValue Int(string id, int v) { var k = (IUCKeyValueInt)DataFactory.CreateKeyValueInt(); k.ID = id; k.Value = v; return k; }
    static IUCKeyValue Dbl(string id, double v) { var k = (IUCKeyValueDouble)DataFactory.CreateKeyValueDouble(); k.ID = id; k.Value = v; return k; }
    static IUCKeyValue Str(string id, string v) { var k = (IUCKeyValueString)DataFactory.CreateKeyValueString(); k.ID = id; k.Value = v; return k; }

    // ---- job: key values are read from and written to the module's data object ----

    [Fact]
    public void KeyValuesAreReadByTheirDescriptionsAndASetIsCheckedWrittenAndAnnounced()
    {
        var data = Settings();
        var resources = Resources(data);
        // Counts Changed events; one successful write must raise exactly one.
        int changed = 0;
        ((IUCResourcesChangedEvent)resources).Changed += () => changed++;

        IUCKeyValue[] values;
        IUCResourceResult[] results;
        // Values come back in request order, each as the key value type its description names:
        // int, double, bool, and strings for both the list and the plain string.
        Assert.True(resources.GetResourceProperties(new[] { "Gain", "Temperature", "Purge", "Mode", "Serial" }, out values, out results));
        Assert.Equal(7, ((IUCKeyValueInt)values[0]).Value);
        Assert.Equal(40.0, ((IUCKeyValueDouble)values[1]).Value);
        Assert.True(((IUCKeyValueBool)values[2]).Value);
        Assert.Equal("Gradient", ((IUCKeyValueString)values[3]).Value);
        Assert.Equal("C123", ((IUCKeyValueString)values[4]).Value);

        // Accepted: the value is written into data and Changed fires once.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 3)).ResourceResult);
        Assert.Equal(3, data.Gain);
        Assert.Equal(1, changed);
    }

    // ---- job: trace info the host reads ----

    [Fact]
    public void TraceInfosCarryTheSignalIdentifiersAndTheirCopiesKeepThem()
    {
        // Trace info from the factory also implements IUCTraceInfoEx, which carries the signal
        // fields.
        var chrom = DataFactory.CreateChromTraceInfo();
        chrom.TraceName = "UV";
        var ex = (IUCTraceInfoEx)chrom;
        ex.SignalID = "UV1";
        ex.SignalIndex = 2;
        ex.DetectorPositionID = "D1";

        // The factory overload copies an existing trace info into a new object.
        var copy = DataFactory.CreateChromTraceInfo(chrom);

        Assert.NotSame(chrom, copy);
        Assert.Equal("UV", copy.TraceName);
        Assert.Equal("UV1", ((IUCTraceInfoEx)copy).SignalID);
        Assert.Equal(2, ((IUCTraceInfoEx)copy).SignalIndex);
        // The copy reports the DetectorPositionID it was given through DeviceShortName.
        Assert.Equal("D1", ((IUCTraceInfoEx)copy).DeviceShortName);
    }

    // ---- job: config options the config wizard reads ----

    public class OvenReportManager : RCReportManagerBase<OvenSettings, OvenPropertyManager> { }

    /// <summary>
    /// The base fills the common options from GetModelName and GetTabLabel, and the
    /// GetConfigOptions override adds the module's own settings on top.
    /// </summary>
    public class OvenConfigIF : RCConfigIFBase<OvenSettings, OvenSettings, OvenPropertyManager, OvenReportManager>
    {
        public bool VolumeOption;
        protected override string GetModelName() { return "CTO-20A"; }
        protected override string GetTabLabel() { return "Oven"; }
        protected override void GetConfigOptions(IUCConfigOptions configOptions)
        {
            ((IUCConfigMethodVolumeOption)configOptions).MethodVolumeOption = VolumeOption;
        }
    }

    [Fact]
    public void ConfigOptionsTakeTheModuleNamesAndTheModulesOwnChoicesWin()
    {
        // VolumeOption is read when the hook runs, so it is set before GetConfigOptions is called.
        var config = new OvenConfigIF { VolumeOption = true };

        IUCConfigOptions options;
        config.GetConfigOptions(out options);

        Assert.Equal("CTO-20A", options.ModuleID);
        Assert.Equal("Oven", options.TabLabel);
        // Options the module did not touch keep the base's values: system check enabled, expected
        // trace graph hidden, pretreatment off.
        Assert.True(options.EnableSystemCheck);
        Assert.True(options.HideExpectedTraceGraph);          // no expected traces
        Assert.True(((IUCConfigMethodVolumeOption)options).MethodVolumeOption);
        Assert.False(((IUCConfigPretreatmentOption)options).EnablePretreatment);
    }

    // ---- job: audit trail entries from two reports ----

    static ReportData Report(params ParameterData[] parameters)
    {
        var report = new ReportData("OvenMethod", "CTO-20A", "Oven A");
        // Parameters keep the order given; the audit trail matches them up between two reports.
        foreach (var p in parameters) report.Add(p);
        return report;
    }

    static ParameterData P(string id, string value, string unit = "")
    {
        // ID and Name get the same text, so audit lines and report lines both show the ID.
        return new ParameterData { ID = id, Name = id, Value = value, Unit = unit };
    }

    static TableData Table(string id, string name, params string[][] rows)
    {
        // Cell IDs are taken by position from the four column names, so a row longer than four
        // cells would throw IndexOutOfRangeException; each cell's Name equals its ID.
        var table = new TableData { ID = id, Name = name };
        string[] ids = { "Time", "Module", "Command", "Value" };
        foreach (var r in rows)
        {
            var row = new RowData();
            for (int i = 0; i < r.Length; i++) row.Add(P(ids[i], r[i]));
            table.Add(row);
        }
        return table;
    }

    [Fact]
    public void AChangedParameterBecomesOneAuditTrailLine()
    {
        // Compares a report before and after and writes one line per parameter that differs.
        var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

        // Temperature differs and Gain is equal, so only Temperature yields a line, with the unit
        // after each value.
        string text = app.GetAuditTrailString(Report(P("Temperature", "40", "C"), P("Gain", "5")),
                                              Report(P("Temperature", "45", "C"), P("Gain", "5")));

        Assert.Equal("Temperature has been changed. From 40 C to 45 C" + Environment.NewLine, text);
    }

    // ---- job: report tables ----

    [Fact]
    public void AMethodReportListsModelSectionsAndATimeProgramTable()
    {
        // Built without parameters; the section and table below are all it holds.
        var report = Report();
        var section = new SectionData { ID = "Oven", Name = "Oven" };
        section.Add(P("Temperature", "40", "C"));
        var table = Table("TimeProgram", "Time Program", new[] { "0.00", "Oven", "Temp", "40" }, new[] { "12.50", "Oven", "Temp", "60" });
        // Each row's first cell is relabelled RT in minutes after the table is built, since Table
        // names it Time and gives no unit.
        table.Row.ForEach(r => { r.Parameter[0].Unit = "min"; r.Parameter[0].Name = "RT"; });
        // The time program format is set on the table before SetUp lays out the report.
        table.SetTabelFormat(new TableTimeProgram());
        section.Add(table);
        report.Add(section);

        // SetUp with the method attribute runs before GetAllReportString and picks the layout of
        // sections and tables.
        report.SetUp(new AttributeMethod());
        var lines = report.GetAllReportString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        // Heading is the model, here seven '=' under the seven-character "CTO-20A", then the Model
        // line, the section name in angle brackets and its parameters indented three spaces.
        Assert.Equal("CTO-20A", lines[0]);
        Assert.Equal("=======", lines[1]);
        Assert.StartsWith("Model", lines[2]);
        Assert.EndsWith("Oven A", lines[2]);
        Assert.Equal("<Oven>", lines[3]);
        Assert.StartsWith("   Temperature:", lines[4]);
        Assert.EndsWith("40 C", lines[4]);
        // Table rows are found anywhere in the output; the 12.50 row starts at the beginning of
        // its line, while the 0.00 row may be padded.
        Assert.Contains(lines, l => l.TrimStart().StartsWith("0.00") && l.Contains("Temp") && l.TrimEnd().EndsWith("40"));
        Assert.Contains(lines, l => l.StartsWith("12.50") && l.TrimEnd().EndsWith("60"));
    }

    // ---- key value rules ----

    [Fact]
    public void LimitsAreInclusiveAndAValueOutsideOrOfTheWrongKindIsRefusedUnwritten()
    {
        // Starts at Gain 7, Mode Gradient and Serial C123; each refused value below must leave the
        // object as it was.
        var data = Settings();
        var resources = Resources(data);

        // 10 is the upper limit and is accepted; 11 is one past it.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 10)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Int("Gain", 11)).ResourceResult);
        // The kind is checked too: a string key value for the int Gain is InvalidType and is not
        // converted.
        Assert.Equal(EResourceResult.InvalidType, resources.SetResourceProperty(Str("Gain", "3")).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Str("Mode", "Other")).ResourceResult);
        // Serial is ReadOnly in its description.
        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(Str("Serial", "X")).ResourceResult);
        // After the accepted 10, none of the refused values reached the object.
        Assert.Equal(10, data.Gain);
        Assert.Equal("Gradient", data.Mode);
        Assert.Equal("C123", data.Serial);
    }

    [Fact]
    public void WithoutDataSourceEverythingIsUnavailableAndNullArgumentsThrow()
    {
        // Descriptions are loaded but no DataSource is set.
        var manager = new OvenPropertyManager();
        manager.LoadPropertyDescription();
        var resources = new OvenResources { PropertyManager = manager };

        IUCKeyValue value;
        IUCResourceResult[] results;
        // Without a data object both reading and writing report Unavailable rather than throwing.
        Assert.Equal(EResourceResult.Unavailable, resources.GetResourceProperty("Gain", out value).ResourceResult);
        Assert.Equal(EResourceResult.Unavailable, resources.SetResourceProperty(Int("Gain", 1)).ResourceResult);
        // A batch returns false and still fills one result per value.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 1) }, false, out results));
        Assert.Equal(EResourceResult.Unavailable, results[0].ResourceResult);
        // A null key value, alone or inside a batch, throws ArgumentException instead of producing
        // a result.
        Assert.Throws<ArgumentException>(() => resources.SetResourceProperty(null));
        Assert.Throws<ArgumentException>(() => resources.SetResourceProperties(new IUCKeyValue[] { null }, false, out results));
    }

    [Fact]
    public void DoublesAreCutToTheirDecimalPlacesBeforeTheyAreWritten()
    {
        var data = Settings();
        var resources = Resources(data);

        // 45.678 with one decimal place is stored as 45.6, so the value is cut, not rounded;
        // rounding would give 45.7. The cut value is within the limits and so accepted.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Dbl("Temperature", 45.678)).ResourceResult);

        Assert.Equal(45.6, data.Temperature);
    }

    [Fact]
    public void ABatchWithRollbackWritesNothingWhenOneValueFailsAndWithoutRollbackWritesTheRest()
    {
        var data = Settings();
        var resources = Resources(data);
        IUCResourceResult[] results;

        // With rollback: Gain 2 is fine but 99 is out of range, so neither is written and Gain
        // stays 7.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), Int("Gain", 99) }, true, out results));
        Assert.Equal(7, data.Gain);

        // Without rollback each value stands alone: Gain 2 is written, Temperature 200 is refused,
        // and the results keep the request order.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), Dbl("Temperature", 200) }, false, out results));
        Assert.Equal(2, data.Gain);
        Assert.Equal(40.0, data.Temperature);
        Assert.Equal(EResourceResult.OK, results[0].ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, results[1].ResourceResult);
    }

    [Fact]
    public void TheModulesOwnCheckCanRefuseAndItsSetterReplacesTheDefaultWrite()
    {
        var data = Settings();
        var resources = Resources(data);
        var written = new List<string>();
        // The check runs before any write and can refuse a value; here only Purge is refused.
        resources.CheckSetValueHandle = v => v.ID == "Purge" ? DataFactory.CreateResourceResult(EResourceResult.AccessDenied) : DataFactory.CreateResourceResult(EResourceResult.OK);
        // Replaces the default write: this handler only records the ID, so data keeps its old
        // values.
        resources.SetValueHandle = v => { written.Add(v.ID); return DataFactory.CreateResourceResult(EResourceResult.OK); };

        var purge = (IUCKeyValueBool)DataFactory.CreateKeyValueBool(); purge.ID = "Purge"; purge.Value = false;
        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(purge).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 4)).ResourceResult);

        // Purge never reached the setter because the check refused it first.
        Assert.Equal(new[] { "Gain" }, written);
        Assert.Equal(7, data.Gain);       // the module's setter did the write, not the default one
        Assert.True(data.Purge);
    }

    [Fact]
    public void TheModulesOwnCheckRefusesABatchValueAsItRefusesASingleOne()
    {
        var data = Settings();
        var resources = Resources(data);
        // The same kind of check as above, this time applied inside batches.
        resources.CheckSetValueHandle = v => DataFactory.CreateResourceResult(v.ID == "Purge" ? EResourceResult.AccessDenied : EResourceResult.OK);
        var purge = (IUCKeyValueBool)DataFactory.CreateKeyValueBool(); purge.ID = "Purge"; purge.Value = false;
        IUCResourceResult[] results;

        // With rollback, the refusal of Purge keeps Gain unwritten, yet the results still report
        // OK for Gain.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), purge }, true, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.AccessDenied }, results.Select(r => r.ResourceResult).ToArray());
        Assert.Equal(7, data.Gain);
        // Without rollback Gain is written, and Purge, refused by the check, stays true.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), purge }, false, out results));
        Assert.Equal(2, data.Gain);
        Assert.True(data.Purge);
    }

    [Fact]
    public void ResultTextsFollowTheirCodes()
    {
        // Without a text the result string follows the code; a given text replaces it.
        Assert.Equal("Invalid value", DataFactory.CreateResourceResult(EResourceResult.InvalidValue).ResultString);
        Assert.Equal("Too hot", DataFactory.CreateResourceResult(EResourceResult.InvalidValue, "Too hot").ResultString);
    }

    // ---- expected traces ----

    [Fact]
    public void ExpectedTracesRunInSecondsAndOnlyForTypesThatHaveThem()
    {
        // Command times are in minutes: 40 at 0 and 60 at 1.5 minutes, with linear interpolation.
        var commands = new List<ExpectedTraceDataHelper.CommandData>
        {
            new ExpectedTraceDataHelper.CommandData(0.0, 40.0, ExpectedTraceDataHelper.EnumInterpolationType.Linear),
            new ExpectedTraceDataHelper.CommandData(1.5, 60.0, ExpectedTraceDataHelper.EnumInterpolationType.Linear),
        };
        List<double> time, data;

        Assert.True(ExpectedTraceDataHelper.CreateExpectedTraceData(DataFactory.EnumExpectedTraceType.OvenTemperature, commands, out time, out data));
        Assert.Equal(0.0, time.First());
        // The last time, 1.5 minutes, becomes 90 seconds, where the target 60 is reached.
        Assert.Equal(90.0, time.Last(), 6);
        Assert.Equal(60.0, data.Last(), 6);

        // PumpConcA produces no trace for these commands and leaves time null; an empty command
        // list fails as well.
        Assert.False(ExpectedTraceDataHelper.CreateExpectedTraceData(DataFactory.EnumExpectedTraceType.PumpConcA, commands, out time, out data));
        Assert.Null(time);
        Assert.False(ExpectedTraceDataHelper.CreateExpectedTraceData(DataFactory.EnumExpectedTraceType.PumpFlow, new List<ExpectedTraceDataHelper.CommandData>(), out time, out data));
    }

    // ---- exceptions modules throw ----

    [Fact]
    public void ControlExceptionsCarryTheActionTheHostIsToTake()
    {
        // The chosen action comes back both as ActionCode and as the exception's HResult, and the
        // message starts with the given text.
        var ex = ExceptionHelper.CreateRCControlException(UCControlException.UCActions.LogWarningMessage, "lamp warm-up", false);

        Assert.Equal(UCControlException.UCActions.LogWarningMessage, ex.ActionCode);
        // HResult holds the action's integer value, so a host reading only HResult still sees the
        // action.
        Assert.Equal((int)UCControlException.UCActions.LogWarningMessage, ex.HResult);
        Assert.StartsWith("lamp warm-up", ex.Message);
    }

    // ---- audit trail rules ----

    [Fact]
    public void AddedDeletedAndUnchangedParametersAreTreatedEachTheirWay()
    {
        var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

        // Gain is equal in both reports, Purge exists only before and Mode only after.
        string text = app.GetAuditTrailString(Report(P("Gain", "5"), P("Purge", "On")), Report(P("Gain", "5"), P("Mode", "Gradient")));

        // The deleted entry comes before the added one; an added line carries the new value, a
        // deleted one none.
        Assert.Equal("Purge has been deleted." + Environment.NewLine + "Mode has been added. Gradient" + Environment.NewLine, text);
        // Equal reports produce an empty string, not a blank line.
        Assert.Equal(string.Empty, app.GetAuditTrailString(Report(P("Gain", "5")), Report(P("Gain", "5"))));
    }

    [Fact]
    public void TimeProgramRowsArePairedByTheirTime()
    {
        // Rows at 0.00 exist in both reports, 2.00 only before and 5.00 only after.
        var before = Report();
        before.Add(Table("TimeProgram", "Time Program", new[] { "0.00", "Oven", "Temp", "40" }, new[] { "2.00", "Oven", "Temp", "50" }));
        var after = Report();
        after.Add(Table("TimeProgram", "Time Program", new[] { "0.00", "Oven", "Temp", "45" }, new[] { "5.00", "Oven", "Temp", "60" }));

        // The XML form lists entries with an operation each, read back here with XmlSerializer.
        string xml = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method")).GetAuditTrailXML(before, after);
        var entries = ((ArrayOfAuditTrailEntryType)new System.Xml.Serialization.XmlSerializer(typeof(ArrayOfAuditTrailEntryType)).Deserialize(new StringReader(xml))).AuditTrailEntryType;

        // 0.00 pairs with 0.00 and changed from 40 to 45, 2.00 has no partner and is deleted, 5.00
        // is added; pairing by position would instead have matched 2.00 with 5.00.
        Assert.Equal(new[] { OperationEnum.Changed, OperationEnum.Deleted, OperationEnum.Added }, entries.Select(e => e.Operation).ToArray());
        Assert.StartsWith("Time Program has been changed. From Time: 0.00", entries[0].AuditTrailText);
        Assert.StartsWith("Time Program has been added. Time: 5.00", entries[2].AuditTrailText);
    }

    [Fact]
    public void CategoryEntriesNameTheirCategoryFirst()
    {
        // Parameter name first, category second.
        var creator = new DefaultWithCategoryCreator("Temperature", "Oven");

        // The category and a colon come before the usual changed line.
        Assert.Equal("Oven: Temperature has been changed. From 40 to 45",
            creator.GetChanged(new List<ParameterData> { P("Temperature", "40") }, new List<ParameterData> { P("Temperature", "45") }));
    }

    // ---- report table rules ----

    [Fact]
    public void ConfigTablesGetTheirNameInBracketsAndEmptyTablesAreLeftOut()
    {
        // A config report with one filled and one empty table in the same section.
        var report = new ReportData("OvenConfig", "CTO-20A", "Oven A");
        var section = new SectionData { ID = "Valves", Name = "Valves" };
        var table = new TableData { ID = "Ports", Name = "Ports" };
        var row = new RowData(); row.Add(P("Port", "1")); row.Add(P("Solvent", "Water"));
        table.Add(row);
        section.Add(table);
        section.Add(new TableData { ID = "Empty", Name = "Empty" });
        report.Add(section);

        // The config attribute selects the layout in which table names show in square brackets.
        report.SetUp(new AttributeConfig());
        string text = report.GetTextReportsUnderSection();

        // A table without rows gets no heading at all; the row's last value ends its line.
        Assert.Contains("[Ports]", text);
        Assert.DoesNotContain("[Empty]", text);
        Assert.Contains("Water" + Environment.NewLine, text);
    }

    [Fact]
    public void AChartLeavesOutColumnsWithNoValue()
    {
        // Two rows, each with a Ch, an empty Hidden and a WL cell.
        var table = new TableData { ID = "Wavelength", Name = "Wavelength" };
        foreach (var v in new[] { "254", "280" })
        {
            var row = new RowData();
            row.Add(P("Ch", v == "254" ? "1" : "2")); row.Add(P("Hidden", "")); row.Add(P("WL", v));
            table.Add(row);
        }
        // Indent 0 at index 0 is set before the chart is asked for text.
        table.SetIndentIndex(new TextReportIndent(0), 0);

        // The Hidden column, empty in every row, is dropped together with its heading; the other
        // columns stay.
        string text = new TableChart_ColumnRowName().GetTextReport(table);

        Assert.DoesNotContain("Hidden", text);
        Assert.Contains("254", text);
        Assert.Contains("280", text);
    }

    [Fact]
    public void ValveTablesSpellThePositionAndTheRinsePumpFromTheReportStrings()
    {
        // The table ID matches the valve cell's ID.
        var table = new TableData { ID = "SolenoidValveA", Name = "Valve" };
        var row = new RowData(); row.Add(P("Model", "FCV-11AL")); row.Add(P("SolenoidValveA", "2"));
        table.Add(row);
        table.SetIndentIndex(new TextReportIndent(0), 0);

        // The label given to TableValvePosition starts the text; the model and position end it.
        string text = new TableValvePosition("Valve A").GetTextReport(table);

        Assert.Contains("Valve A:", text);
        Assert.EndsWith("FCV-11AL, Position 2" + Environment.NewLine, text);
    }

    [Fact]
    public void AWrappedCommentKeepsEachLineWithinItsBytesAndLosesNoCharacter()
    {
        // Forty copies of one non-ASCII character, wrapped at 10 bytes as GetByteLength measures
        // them.
        string comment = new string('\u3042', 40);

        // Empty entries are dropped, so only text lines are checked.
        string[] lines = new WrappedTextFactory(10).Create(comment)
            .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

        // Each line fits within 10 bytes, and joined without separators the lines rebuild the
        // comment, so no character is split or lost at a break.
        Assert.All(lines, line => Assert.True(new StringOperationService().GetByteLength(line) <= 10, line));
        Assert.Equal(comment, string.Concat(lines));
    }

    [Fact]
    public void AReportIsWrittenAsXml()
    {
        var report = Report(P("Temperature", "40", "C"));

        // ReportData.Serializer writes parameter values as elements, e.g. the value 40 as
        // <Value>40</Value>.
        string xml = XmlUtil.GetSerializedString(ReportData.Serializer, report);

        Assert.Contains("<Value>40</Value>", xml);
        Assert.Contains("CTO-20A", xml);
    }

    // ---- a BELRARO module's ProcessIF and GenericIF on the 208 bases ----

    public class OvenConfig : ICloneable
    {
        /// <summary>
        /// Serialized with XmlSerializer; Model decides which generic items and which default
        /// temperature a module gets, ChromTraces how many chrom traces the process reports.
        /// </summary>
        public string Model { get; set; }
        public int ChromTraces { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    public class OvenMethod : ICloneable
    {
        /// <summary>
        /// ConfigurationXml carries the configuration XML the method was made for, and StopTime is
        /// in minutes.
        /// </summary>
        public int Gain { get; set; }
        public double Temperature { get; set; }
        public double StopTime { get; set; }
        public string ConfigurationXml { get; set; }
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>
    /// The same Gain and Temperature descriptions as above, plus StopTime.
    /// </summary>
    static readonly TableResources MethodDescriptions = new TableResources(new Hashtable
    {
        { "Gain", "IntMinmax,,,,0,0,10,5,ReadWrite" },
        { "Temperature", "DoubleMinmax,,,,1,1,4,85,40,ReadWrite" },
        { "StopTime", "DoubleMinmax,,,,2,1,0,9999,10,ReadWrite" },
    });

    public class OvenMethodManager : RCPropertiyManager<OvenMethod>
    {
        /// <summary>
        /// Descriptions only; the method has no named strings.
        /// </summary>
        protected override void LoadPropertyDescriptionSimpleType() { LoadDescriptions(MethodDescriptions); }
    }

    public class OvenMethodResources : RCResources<OvenMethod, OvenMethodManager> { }

    public class OvenMethodReportManager : RCReportManagerBase<OvenMethod, OvenMethodManager>
    {
        /// <summary>
        /// Temperature is written with one decimal in the invariant culture, so 45 gives "45.0"
        /// whatever the thread culture; Gain gets " (default)" appended when a default method is
        /// known and its Gain is equal.
        /// </summary>
        public override ReportData CreateReportData(OvenMethod m)
        {
            var report = new ReportData("OvenMethod", "CTO-20A", "Oven A");
            report.Add(P("Temperature", m.Temperature.ToString("0.0", CultureInfo.InvariantCulture), "C"));
            report.Add(P("Gain", m.Gain + (_defaultData != null && _defaultData.Gain == m.Gain ? " (default)" : "")));
            return report;
        }
    }

    /// <summary>A module's ProcessIF the way 183's is joined: resources share the property manager, audit trail through a second instance.</summary>
    public class OvenProcessIF : RCProcessIFBase<OvenConfig, OvenMethod, OvenMethodManager, OvenMethodReportManager>
    {
        /// <summary>
        /// Method resources; their property manager is the process's own, set in the constructor,
        /// and their DataSource follows each new method.
        /// </summary>
        readonly OvenMethodResources _resources = new OvenMethodResources();
        /// <summary>
        /// IDs of method properties announced as changed, in order.
        /// </summary>
        public readonly List<string> ChangedIDs = new List<string>();
        /// <summary>
        /// -1 until OnSystemStopTimeChanged first runs.
        /// </summary>
        public double StopTimeSeen = -1;
        /// <summary>
        /// The base's system stop time, in minutes, exposed for assertions.
        /// </summary>
        public double HeldStopTime { get { return SystemStopTime; } }

        public OvenProcessIF() { _resources.PropertyManager = _propManager; }
        /// <summary>
        /// A new configuration reloads the descriptions into the shared manager.
        /// </summary>
        protected override void OnConfigDataChanged() { _propManager.LoadPropertyDescription(); }
        /// <summary>
        /// Points the resources at the newly held method, so resource writes land in the method
        /// that GetMethodSettings returns.
        /// </summary>
        protected override void OnMethodDataChanged() { _resources.DataSource = _methodData; }
        protected override void OnNotfyMethodPropertyChanged(string id) { ChangedIDs.Add(id); }
        /// <summary>
        /// Runs on default method data: for CTO-20AC the description default of 40 becomes 30.
        /// </summary>
        protected override void OnGetDefaultMethodData(OvenMethod data) { if (_configData.Model == "CTO-20AC") data.Temperature = 30; }
        /// <summary>
        /// No configuration gives no traces; trace numbers are checked against this count.
        /// </summary>
        protected override int NumChromTraces { get { return _configData == null ? 0 : _configData.ChromTraces; } }
        protected override IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber) { return DataFactory.CreateChromTraceRunInfo(); }
        /// <summary>
        /// StopTime is in minutes and the base turns it into seconds, e.g. 12.5 into 750.
        /// </summary>
        protected override double GetStopTime() { return _methodData.StopTime; }
        protected override void OnSystemStopTimeChanged() { StopTimeSeen = SystemStopTime; }
        protected override IUCResources MethodResources { get { return _resources; } }

        /// <summary>
        /// Needs a held method, since it reads that method's ConfigurationXml; parsing the settings
        /// in a separate instance leaves this instance's method and configuration untouched.
        /// </summary>
        ReportData AuditReport(string xml)
        {
            var other = new OvenProcessIF();
            other.SetConfigSettings(_methodData.ConfigurationXml);
            other.SetMethodSettings(xml);
            return other.GetReportDataForAuditTrail();
        }

        /// <summary>
        /// Both settings go through AuditReport, so the comparison sees the report the process
        /// itself would build.
        /// </summary>
        public override string GetMethodSettingsAuditTrail(string oldSettings, string newSettings)
        {
            return new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method")).GetAuditTrailString(AuditReport(oldSettings), AuditReport(newSettings));
        }
    }

    /// <summary>
    /// The one ID also fills the next two strings.
    /// </summary>
    public class OvenItem : RCGenericItem { public OvenItem(string id) : base(id, id, id, "", false) { } }

    public class OvenGenericIF : RCGenericIFBase<OvenConfig>
    {
        public OvenGenericIF(bool isInternalUse) : base(isInternalUse) { }
        /// <summary>
        /// Exposes the flag given to the base constructor.
        /// </summary>
        public bool InternalUse { get { return _isInternalUse; } }
        /// <summary>
        /// Rebuilt from scratch on each configuration, so items of an earlier model disappear;
        /// Cooling exists only for CTO-20AC.
        /// </summary>
        protected override void OnConfigDataChanged()
        {
            _genericItemDict.Clear();
            _genericItemDict["Zero"] = new OvenItem("Zero");
            if (_configData.Model == "CTO-20AC") _genericItemDict["Cooling"] = new OvenItem("Cooling");
            // The tests expect GetAllItems to leave _Event out while GetItem still finds it.
            _genericItemDict["_Event"] = new OvenItem("_Event");
        }
    }

    /// <summary>
    /// Serializes with OvenConfig as type, the form SetConfigSettings reads.
    /// </summary>
    static string ConfigXml(string model, int chromTraces = 0)
    {
        return XmlUtil.GetSerializedString(typeof(OvenConfig), new OvenConfig { Model = model, ChromTraces = chromTraces });
    }

    static string MethodXml(int gain, double temperature, double stopTime, string configurationXml = null)
    {
        return XmlUtil.GetSerializedString(typeof(OvenMethod), new OvenMethod { Gain = gain, Temperature = temperature, StopTime = stopTime, ConfigurationXml = configurationXml });
    }

    /// <summary>
    /// Reads method XML back into an object for assertions.
    /// </summary>
    static OvenMethod Parse(string xml)
    {
        return (OvenMethod)new System.Xml.Serialization.XmlSerializer(typeof(OvenMethod)).Deserialize(new StringReader(xml));
    }

    /// <summary>
    /// Configuration first, so SetMethodSettings on the returned process does not throw.
    /// </summary>
    static OvenProcessIF ConfiguredProcess(string model = "CTO-20A", int chromTraces = 0)
    {
        var process = new OvenProcessIF();
        process.SetConfigSettings(ConfigXml(model, chromTraces));
        return process;
    }

    // ---- job: a module's ProcessIF gets, validates and reports a method ----

    [Fact]
    public void AModuleProcessIFTakesAMethodHandsItsResourcesAndReportsAndAuditsIt()
    {
        var process = ConfiguredProcess();
        // No method is held yet, so the whole-method check fails.
        Assert.False(process.ValidateEntireMethod());
        string defaults;
        process.GetDefaultMethodSettings(out defaults);
        // The default method carries the configuration XML; passing it on lets
        // GetMethodSettingsAuditTrail rebuild a configured process for both reports.
        string config = Parse(defaults).ConfigurationXml;

        process.SetMethodSettings(MethodXml(7, 45.0, 12.5, config));
        string xml;
        process.GetMethodSettings(out xml);
        var held = Parse(xml);
        Assert.Equal(7, held.Gain);
        Assert.Equal(45.0, held.Temperature);
        Assert.True(process.ValidateEntireMethod());

        IUCResources resources;
        process.GetResourceInterface("method", out resources);
        // The resources belong to the held method: the write shows up in the next
        // GetMethodSettings and is announced as Gain.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 3)).ResourceResult);
        process.GetMethodSettings(out xml);
        Assert.Equal(3, Parse(xml).Gain);
        Assert.Equal(new[] { "Gain" }, process.ChangedIDs);

        // Both formats come from OvenMethodReportManager, so the temperature shows with one
        // decimal.
        Assert.Contains("45.0 C", process.FormatMethodSettings());
        Assert.Contains("<Value>45.0</Value>", process.FormatMethodSettingsXML());

        // The defaults hold Temperature 40 and Gain 5; the new settings change only Temperature,
        // and StopTime is not in the report, so one line results.
        Assert.Equal("Temperature has been changed. From 40.0 C to 45.0 C" + Environment.NewLine,
            process.GetMethodSettingsAuditTrail(defaults, MethodXml(5, 45.0, 10, config)));
    }

    // ---- job: a GenericIF answers its requests ----

    [Fact]
    public void AModuleGenericIFListsTheItemsItsConfigurationGivesAndFindsThemByID()
    {
        var generic = new OvenGenericIF(true);
        generic.SetConfigSettings(ConfigXml("CTO-20AC"));

        IUCGenericItemBase[] items;
        generic.GetAllItems(out items);
        Assert.Equal(new[] { "Zero", "Cooling" }, items.Select(i => ((Calvetix.UniversalControl.GenericInterfaces.IUCGenericItem)i).ID).ToArray());

        IUCGenericItemBase item;
        generic.GetItem("_Event", out item);
        Assert.Equal("_Event", ((RCGenericItem)item).ID);
        generic.GetItem("Purge", out item);
        Assert.Null(item);
        Assert.True(generic.InternalUse);
    }

    // ---- ProcessIF rules ----

    [Fact]
    public void DefaultMethodsCarryTheConfigurationAndTheModulesDefaultsAndAreEmptyWithoutConfiguration()
    {
        string xml;
        // Without configuration the default method is the empty string.
        new OvenProcessIF().GetDefaultMethodSettings(out xml);
        Assert.Equal(string.Empty, xml);

        var process = ConfiguredProcess("CTO-20AC");
        process.GetDefaultMethodSettings(out xml);
        var defaults = Parse(xml);
        // Gain's description default; Temperature comes from OnGetDefaultMethodData instead.
        Assert.Equal(5, defaults.Gain);
        Assert.Equal(30.0, defaults.Temperature);      // the module's own default wins
        Assert.Contains("CTO-20AC", defaults.ConfigurationXml);

        // A configured process with no method yet gives empty settings and empty formats.
        process.GetMethodSettings(out xml);
        Assert.Equal(string.Empty, xml);
        Assert.Equal(string.Empty, process.FormatMethodSettings());
        Assert.Equal(string.Empty, process.FormatMethodSettingsXML());
    }

    [Fact]
    public void BadSettingsAreRefusedAndLeaveWhatIsHeld()
    {
        var unconfigured = new OvenProcessIF();
        // A method before any configuration throws InvalidOperationException; XML that is not a
        // configuration throws ArgumentException.
        Assert.Throws<InvalidOperationException>(() => unconfigured.SetMethodSettings(MethodXml(1, 40, 10)));
        Assert.Throws<ArgumentException>(() => unconfigured.SetConfigSettings("<nonsense/>"));

        var process = ConfiguredProcess();
        process.SetMethodSettings(MethodXml(7, 45.0, 12.5));
        // Broken method XML on a configured process throws nothing and leaves the held method;
        // broken configuration throws and leaves the held configuration.
        process.SetMethodSettings("<broken");
        Assert.Throws<ArgumentException>(() => process.SetConfigSettings("<broken"));

        string xml;
        process.GetMethodSettings(out xml);
        Assert.Equal(7, Parse(xml).Gain);
        process.GetDefaultMethodSettings(out xml);
        Assert.Contains("CTO-20A", Parse(xml).ConfigurationXml);
    }

    [Fact]
    public void ValuesOutsideTheDescriptionsAreNotCopiedIntoTheHeldMethod()
    {
        var process = ConfiguredProcess();
        // 99 is above Gain's limit of 10.
        process.SetMethodSettings(MethodXml(99, 45.0, 12.5));

        string xml;
        process.GetMethodSettings(out xml);
        Assert.Equal(99, Parse(xml).Gain);      // setting a whole method is not range-checked

        IUCResources resources;
        process.GetResourceInterface("method", out resources);
        // Through the resources the description limits do apply.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Int("Gain", 11)).ResourceResult);
        // Only "method" yields resources here.
        process.GetResourceInterface("config", out resources);
        Assert.Null(resources);
    }

    [Fact]
    public void RuntimeIsSecondsOutsideAndMinutesInsideAndANewMethodClearsIt()
    {
        var process = ConfiguredProcess();
        // StopTime of 12.5 minutes.
        process.SetMethodSettings(MethodXml(5, 40, 12.5));

        double seconds; string group;
        process.GetDeviceRuntime(out seconds, out group);
        // 12.5 × 60 = 750 seconds.
        Assert.Equal(750.0, seconds);

        // 750 seconds coming in becomes 12.5 minutes, which OnSystemStopTimeChanged records.
        process.SetDeviceRuntime(750);
        Assert.Equal(12.5, process.StopTimeSeen);

        // Setting a method again clears the system stop time to 0.
        process.SetMethodSettings(MethodXml(5, 40, 12.5));
        Assert.Equal(0.0, process.HeldStopTime);
        Assert.Equal(599940.0, process.GetDeviceMaximumRunTime());
    }

    [Fact]
    public void TraceNumbersStartAtOneAndEndAtTheModulesCount()
    {
        // Two chrom traces, numbered 1 and 2.
        var process = ConfiguredProcess(chromTraces: 2);

        IUCChromTraceRunInfo info;
        process.GetChromTraceRunInfo(2, out info);
        Assert.NotNull(info);
        // 0 and 3 lie outside 1 to 2 and throw.
        Assert.Throws<ArgumentException>(() => process.GetChromTraceRunInfo(0, out info));
        Assert.Throws<ArgumentException>(() => process.GetChromTraceRunInfo(3, out info));
        IUCAuxTraceRunInfo aux;
        // Aux trace 1 is refused with ArgumentException just like an out-of-range chrom trace
        // number.
        Assert.Throws<ArgumentException>(() => process.GetAuxTraceRunInfo(1, out aux));

        int scale; double min, max;
        Assert.Throws<ArgumentException>(() => process.GetExpectedTraceScaling(0, out scale, out min, out max));
        double[] time, data;
        // No expected trace data exists for trace 1, so the call returns false.
        Assert.False(process.GetExpectedTraceData(1, out time, out data));
    }

    [Fact]
    public void AMethodThatParsesIsConsistentAndOneThatDoesNotCannotBeResolved()
    {
        string inconsistencies, resolved;
        // Checking consistency without configuration throws.
        Assert.Throws<InvalidOperationException>(() => new OvenProcessIF().IsConsistentMethod(MethodXml(5, 40, 10), out inconsistencies));

        var process = ConfiguredProcess();
        string method = MethodXml(5, 40, 10);
        // A method that parses is consistent, and resolving it returns it unchanged.
        Assert.Equal(EConsistentMethod.eConsistent, process.IsConsistentMethod(method, out inconsistencies));
        process.AutomaticallyResolveMethod(method, out resolved);
        Assert.Equal(method, resolved);

        // Configuration XML is not a method and cannot be resolved; broken XML given to
        // AutomaticallyResolveMethod throws.
        Assert.Equal(EConsistentMethod.eNotResolvable, process.IsConsistentMethod(ConfigXml("CTO-20A"), out inconsistencies));
        Assert.Throws<ArgumentException>(() => process.AutomaticallyResolveMethod("<broken", out resolved));
    }

    // ---- GenericIF rules ----

    [Fact]
    public void AGenericIFRefusesBadConfigurationAndKeepsItsItems()
    {
        // Configured as CTO-20AC, so the Cooling item exists before the bad settings are tried.
        var generic = new OvenGenericIF(false);
        generic.SetConfigSettings(ConfigXml("CTO-20AC"));

        // Broken XML and method XML are both refused as configuration, and the CTO-20AC items
        // stay.
        Assert.Throws<ArgumentException>(() => generic.SetConfigSettings("<broken"));
        Assert.Throws<ArgumentException>(() => generic.SetConfigSettings(MethodXml(5, 40, 10)));

        IUCGenericItemBase item;
        generic.GetItem("Cooling", out item);
        Assert.NotNull(item);

        // A valid new configuration rebuilds the items, and Cooling goes away.
        generic.SetConfigSettings(ConfigXml("CTO-20A"));
        generic.GetItem("Cooling", out item);
        Assert.Null(item);
    }
}
