/*
 * Checks the driver's data helpers through their public calls: a module's resource layer, audit
 * trail text, report text layout, report XML and trace info factories. For the resources,
 * PumpPropertyManager reads display names and property descriptions from two TableResources
 * tables, and PumpResources binds that manager to a live PumpSettings object. Key values made by
 * DataFactory are then checked against the descriptions, written to the object and announced
 * through Changed. The audit trail tests build two ReportData objects with Report, P and Table and
 * compare the text or XML that AuditTrailApplication derives from them. The report tests lay
 * sections and tables out through attribute and table format objects and check the exact text
 * column by column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.DataHelper.AuditTrail;
using Calvetix.LCDriver.DataHelper.ReportAttribute;
using Calvetix.LCDriver.DataHelper.ReportTableFormat;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Xunit;

public class LCDriverDataHelperTests
{
    // ---- a module's data object, property manager and resources, as the LC modules build them ----

    public enum PumpMode { Isocratic, Gradient }

    /// <summary>
    /// The tests show a description is read from the property of the same name: Orphan has a
    /// description but no property and is unavailable.
    /// </summary>
    public class PumpSettings : ICloneable
    {
        public int Gain { get; set; }
        public int Range { get; set; }
        public string Flow { get; set; }          // doubles may be kept as invariant text
        public double Temperature { get; set; }
        public bool Purge { get; set; }
        public PumpMode Mode { get; set; }
        public string Serial { get; set; }
        /// <summary>
        /// MemberwiseClone copies every property here, since all are value types or strings.
        /// </summary>
        public object Clone() { return MemberwiseClone(); }
    }

    /// <summary>Hands a fixed table to the code the way a module's .resx does.</summary>
    class TableResources : ResourceManager
    {
        readonly Hashtable _table;
        public TableResources(Hashtable table) { _table = table; }
        /// <summary>
        /// Every call gets a new ResourceSet over the same table whatever the culture, so the code
        /// sees the same strings in any culture.
        /// </summary>
        public override ResourceSet GetResourceSet(CultureInfo culture, bool createIfNotExists, bool tryParents) { return new ResourceSet(new Reader(_table)); }
        /// <summary>
        /// A missing name yields null, as the as cast gives null for an absent key.
        /// </summary>
        public override string GetString(string name) { return _table[name] as string; }
        public override string GetString(string name, CultureInfo culture) { return _table[name] as string; }
        /// <summary>
        /// Hands the hashtable's own enumerator to ResourceSet; Close and Dispose have nothing to
        /// release.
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
    /// Display names for properties (DESC_ keys) and for the enum choices; the list test shows a
    /// label such as "Isocratic mode" is not accepted as a value.
    /// </summary>
    static readonly TableResources Names = new TableResources(new Hashtable
    {
        { "DESC_Gain", "Gain" }, { "DESC_Flow", "Flow" }, { "Isocratic", "Isocratic mode" }, { "Gradient", "Gradient mode" },
    });

    /// <summary>
    /// Each entry is a comma-separated description whose first field names the kind and whose last
    /// gives the access. The tests show Gain limited to 0..10 inclusive with default 5, Range
    /// taking 1 but not 3 with default 2, Flow cut to 2 places within 0..10 with default 1.5, Purge
    /// defaulting to true and Mode taking Isocratic or Gradient with default index 1.
    /// </summary>
    static readonly TableResources Descriptions = new TableResources(new Hashtable
    {
        { "Gain", "IntMinmax,,,,0,0,10,5,ReadWrite" },
        { "Range", "IntList,,,,0,1,2,5,,2,ReadWrite" },
        { "Flow", "DoubleMinmax,,,Unit_mL_per_min,2,0.01,0,10,1.5,ReadWrite" },
        { "Temperature", "DoubleMinmax,,,Unit_Celsius,1,0.1,4,85,40,WriteOnly" },
        { "Purge", "Bool,,,True,ReadWrite" },
        { "Mode", "StringList,,,Isocratic,Gradient,,1,ReadWrite" },
        { "Serial", "String,,,,ReadOnly" },
        { "Orphan", "IntMinmax,,,,0,0,10,0,ReadWrite" },   // no property on the data object
        { "Broken", "IntMinmax,,,,x" },                     // unreadable: the loader drops it
    });

    /// <summary>
    /// LoadPropertyDescription calls this override to fill the manager; SetDefaultPropertyValue
    /// ends up with the same descriptions without an explicit load, as the defaults test shows.
    /// </summary>
    public class PumpPropertyManager : UCPropertiyManager<PumpSettings>
    {
        protected override void LoadPropertyDescriptionSimpleType()
        {
            LoadNamedStrings(Names);
            LoadDescriptions(Descriptions);
        }
    }

    public class PumpResources : UCResources<PumpSettings, PumpPropertyManager> { }

    /// <summary>
    /// The manager is loaded before it is attached, and DataSource is the live object, so every
    /// accepted set shows on data at once.
    /// </summary>
    static PumpResources Resources(PumpSettings data, out PumpPropertyManager manager)
    {
        manager = new PumpPropertyManager();
        manager.LoadPropertyDescription();
        var resources = new PumpResources();
        resources.PropertyManager = manager;
        resources.DataSource = data;
        return resources;
    }

    /// <summary>
    /// Every value lies inside its limits, and Range 5 and Mode Gradient differ from what the tests
    /// set, so each write is visible.
    /// </summary>
    static PumpSettings Settings()
    {
        return new PumpSettings { Gain = 7, Range = 5, Flow = "1.25", Temperature = 40.0, Purge = true, Mode = PumpMode.Gradient, Serial = "C123" };
    }

    /// <summary>
    /// Each builder makes a key value through DataFactory and casts it to the typed interface to
    /// set ID and value.
    /// </summary>
    static IUCKeyValue Int(string id, int v) { var k = (IUCKeyValueInt)DataFactory.CreateKeyValueInt(); k.ID = id; k.Value = v; return k; }
    static IUCKeyValue Dbl(string id, double v) { var k = (IUCKeyValueDouble)DataFactory.CreateKeyValueDouble(); k.ID = id; k.Value = v; return k; }
    static IUCKeyValue Str(string id, string v) { var k = (IUCKeyValueString)DataFactory.CreateKeyValueString(); k.ID = id; k.Value = v; return k; }

    // ---- job: key values are built from the descriptions and the module's data object ----

    [Fact]
    public void KeyValuesAreBuiltFromTheDataObjectByTheirDescriptions()
    {
        PumpPropertyManager manager;
        var resources = Resources(Settings(), out manager);

        IUCKeyValue[] values;
        IUCResourceResult[] results;
        // Values come back in the order the IDs were asked for, each typed after its description.
        bool ok = resources.GetResourceProperties(new[] { "Gain", "Flow", "Purge", "Mode", "Serial" }, out values, out results);

        Assert.True(ok);
        Assert.Equal(7, ((IUCKeyValueInt)values[0]).Value);
        // The text "1.25" kept in Flow comes back as the double 1.25, and the enum Mode comes back
        // as its name.
        Assert.Equal(1.25, ((IUCKeyValueDouble)values[1]).Value);
        Assert.True(((IUCKeyValueBool)values[2]).Value);
        Assert.Equal("Gradient", ((IUCKeyValueString)values[3]).Value);
        Assert.Equal("C123", ((IUCKeyValueString)values[4]).Value);
        Assert.Equal(new[] { "Gain", "Flow", "Purge", "Mode", "Serial" }, values.Select(v => v.ID));
    }

    // ---- job: the host sets a property; it is checked, written to the data object and announced ----

    [Fact]
    public void ASetPropertyIsCheckedWrittenAndAnnounced()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);
        int changed = 0;
        ((IUCResourcesChangedEvent)resources).Changed += () => changed++;

        // One accepted set raises Changed exactly once.
        var result = resources.SetResourceProperty(Int("Gain", 3));

        Assert.Equal(EResourceResult.OK, result.ResourceResult);
        Assert.Equal(3, data.Gain);
        Assert.Equal(1, changed);
    }

    // ---- resources: limits, access and the kinds of failure ----

    [Fact]
    public void IntegerLimitsAreInclusiveAndAValueOutsideIsRefusedUnwritten()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);

        // Both ends of 0..10 are accepted; 11 and -1 are refused without a write, so Gain keeps
        // the 0 of the last accepted set.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 10)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 0)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Int("Gain", 11)).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Int("Gain", -1)).ResourceResult);
        Assert.Equal(0, data.Gain);
    }

    [Fact]
    public void ListPropertiesTakeOnlyTheirListedChoices()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);

        // Range takes only its listed values: 3 is refused, 1 is written.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Int("Range", 3)).ResourceResult);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Range", 1)).ResourceResult);
        Assert.Equal(1, data.Range);

        // a string list is matched by the choice's value, and an enum property is written by name
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Str("Mode", "Isocratic mode")).ResourceResult);
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Str("Mode", "")).ResourceResult);
        // Only the choice text Isocratic passes, and it is written to the enum property by name.
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Str("Mode", "Isocratic")).ResourceResult);
        Assert.Equal(PumpMode.Isocratic, data.Mode);
    }

    [Fact]
    public void AccessModeDecidesWhoMayBeSet()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);

        // A ReadOnly property refuses the set with AccessDenied and keeps its value, while the
        // WriteOnly Temperature accepts one.
        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(Str("Serial", "X")).ResourceResult);
        Assert.Equal("C123", data.Serial);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Dbl("Temperature", 55.5)).ResourceResult);
        Assert.Equal(55.5, data.Temperature);
    }

    [Fact]
    public void WrongKindsAndUnknownIdsAreToldApart()
    {
        PumpPropertyManager manager;
        var resources = Resources(Settings(), out manager);
        IUCKeyValue value;

        // A string for an int property is InvalidArgument and an ID with no description is
        // UnknownID; Broken, whose description could not be read, counts as unknown too.
        Assert.Equal(EResourceResult.InvalidArgument, resources.SetResourceProperty(Str("Gain", "3")).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, resources.SetResourceProperty(Int("Nothing", 1)).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, resources.CheckResource("Broken").ResourceResult);
        // Orphan has a description, so the check passes, but there is no property to read.
        Assert.Equal(EResourceResult.OK, resources.CheckResource("Orphan").ResourceResult);
        // described, but the data object has no such property
        Assert.Equal(EResourceResult.Unavailable, resources.GetResourceProperty("Orphan", out value).ResourceResult);
        Assert.Equal(EResourceResult.UnknownID, resources.GetResourceProperty("Nothing", out value).ResourceResult);
        // An empty ID or a null key value throws instead of giving a result.
        Assert.Throws<ArgumentException>(() => resources.CheckResource(""));
        Assert.Throws<ArgumentException>(() => resources.SetResourceProperty(null));
    }

    [Fact]
    public void WithoutDataSourceOrManagerEverythingIsUnavailable()
    {
        var resources = new PumpResources();
        IUCKeyValue value;
        IUCResourceResult[] results;

        // Without a data object or manager every call reports Unavailable, and a batch still fills
        // one result per value.
        Assert.Equal(EResourceResult.Unavailable, resources.CheckResource("Gain").ResourceResult);
        Assert.Equal(EResourceResult.Unavailable, resources.GetResourceProperty("Gain", out value).ResourceResult);
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 1) }, false, out results));
        Assert.Equal(EResourceResult.Unavailable, results[0].ResourceResult);
    }

    [Fact]
    public void DoublesAreCutToTheirDecimalPlacesAndStoredAsInvariantText()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);

        var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // In de-DE the decimal separator is a comma, so the "2.34" checked below shows the stored
        // text does not follow the thread culture.
        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // 2.349 is cut, not rounded, to Flow's 2 places: the result is 2.34, where rounding
            // would give 2.35.
            Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Dbl("Flow", 2.349)).ResourceResult);
        }
        finally
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        Assert.Equal("2.34", data.Flow);
        // 10.5 is above Flow's maximum of 10.
        Assert.Equal(EResourceResult.InvalidValue, resources.SetResourceProperty(Dbl("Flow", 10.5)).ResourceResult);
    }

    [Fact]
    public void ABatchWithRollbackWritesNothingWhenOneValueFails()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);
        IUCResourceResult[] results;

        // With rollback the first value passes its check (result OK) but is not kept when the
        // second fails, so Gain stays 7.
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), Int("Range", 3) }, true, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.InvalidValue }, results.Select(r => r.ResourceResult).ToArray());
        Assert.Equal(7, data.Gain);

        // without rollback the good value goes in, but the call still reports that not all were set
        Assert.False(resources.SetResourceProperties(new[] { Int("Gain", 2), Int("Range", 3) }, false, out results));
        // Gain 2 was written, while the refused Range 3 left Range at 5.
        Assert.Equal(2, data.Gain);
        Assert.Equal(5, data.Range);
    }

    [Fact]
    public void TheModulesOwnCheckCanRefuseAndItsSetterReplacesTheDefaultWrite()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);
        int changed = 0;
        ((IUCResourcesChangedEvent)resources).Changed += () => changed++;
        // The module's check runs before the write and can refuse with its own result.
        resources.CheckSetValueHandle = v => ((IUCKeyValueInt)v).Value == 4 ? UCResourceResult.AccessDenied : UCResourceResult.OK;
        var written = new List<string>();
        // A SetValueHandle takes over the write: this one only records the ID, so the data object
        // is not touched.
        resources.SetValueHandle = v => { written.Add(v.ID); return UCResourceResult.OK; };

        Assert.Equal(EResourceResult.AccessDenied, resources.SetResourceProperty(Int("Gain", 4)).ResourceResult);
        // A refused value raises no Changed.
        Assert.Equal(0, changed);
        Assert.Equal(EResourceResult.OK, resources.SetResourceProperty(Int("Gain", 6)).ResourceResult);
        Assert.Equal(new[] { "Gain" }, written);
        // Gain stays 7 because the handler did not write it, yet Changed is raised once for the
        // accepted set.
        Assert.Equal(7, data.Gain);
        Assert.Equal(1, changed);
    }

    [Fact]
    public void TheModulesOwnCheckRefusesABatchValueAsItRefusesASingleOne()
    {
        var data = Settings();
        PumpPropertyManager manager;
        var resources = Resources(data, out manager);
        resources.CheckSetValueHandle = v => v.ID == "Gain" && ((IUCKeyValueInt)v).Value == 4 ? UCResourceResult.Unavailable : UCResourceResult.OK;
        IUCResourceResult[] results;

        // In a batch the module's check refuses Gain 4 with Unavailable; with rollback the valid
        // Range 1 is not kept.
        Assert.False(resources.SetResourceProperties(new[] { Int("Range", 1), Int("Gain", 4) }, true, out results));
        Assert.Equal(new[] { EResourceResult.OK, EResourceResult.Unavailable }, results.Select(r => r.ResourceResult).ToArray());
        Assert.Equal(5, data.Range);
        // Without rollback Range 1 is written while the refused Gain stays 7.
        Assert.False(resources.SetResourceProperties(new[] { Int("Range", 1), Int("Gain", 4) }, false, out results));
        Assert.Equal(1, data.Range);
        Assert.Equal(7, data.Gain);
    }

    [Fact]
    public void DefaultsFromTheDescriptionsFillANewDataObject()
    {
        var manager = new PumpPropertyManager();
        var data = new PumpSettings();

        // Fills every described property with its default, with no LoadPropertyDescription call
        // made first.
        manager.SetDefaultPropertyValue(data);

        Assert.Equal(5, data.Gain);
        Assert.Equal(2, data.Range);
        // The double default goes in as invariant text.
        Assert.Equal("1.5", data.Flow);
        Assert.True(data.Purge);
        Assert.Equal(PumpMode.Gradient, data.Mode);   // default index 1 of the choices
    }

    [Fact]
    public void AnAliasOfAChoiceListKeepsItsChoices()
    {
        var manager = new PumpPropertyManager();
        manager.LoadPropertyDescription();

        // The alias takes the new ID but keeps the choices of the description it copies, so its
        // check refuses Other and accepts Gradient.
        var alias = UCPropertyDescription.CreateAlias("A_Mode", manager.GetDescription("Mode"));

        Assert.Equal("A_Mode", alias.ID);
        Assert.Equal(EResourceResult.InvalidValue, UCPropertyDescription.CheckSetValue(alias, Str("A_Mode", "Other")).ResourceResult);
        Assert.Equal(EResourceResult.OK, UCPropertyDescription.CheckSetValue(alias, Str("A_Mode", "Gradient")).ResourceResult);
    }

    // ---- audit trail entries from two reports ----

    static ReportData Report(params ParameterData[] parameters)
    {
        // Every report gets the same three header strings, so two reports differ only in their
        // parameters.
        var report = new ReportData("PumpMethod", "LC-20AD", "Pump A");
        foreach (var p in parameters) report.Add(p);
        return report;
    }

    static ParameterData P(string id, string value, string unit = "")
    {
        // Name equals ID, so audit trail text shows the ID.
        return new ParameterData { ID = id, Name = id, Value = value, Unit = unit };
    }

    static TableData Table(string id, string name, params string[][] rows)
    {
        var table = new TableData { ID = id, Name = name };
        // Columns are named by position, so a row of four strings becomes Time, Module, Command
        // and Value; a row of more than four would run past ids and throw.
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
        var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

        // A changed parameter gives one line: name, "has been changed.", then old and new value,
        // each followed by its unit; the unchanged Gain adds nothing.
        string text = app.GetAuditTrailString(Report(P("Flow", "1.00", "mL/min"), P("Gain", "5")),
                                              Report(P("Flow", "2.00", "mL/min"), P("Gain", "5")));

        Assert.Equal("Flow has been changed. From 1.00 mL/min to 2.00 mL/min" + Environment.NewLine, text);
    }

    [Fact]
    public void AddedDeletedAndUnchangedParametersAreTreatedEachTheirWay()
    {
        var app = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"));

        // Purge, only in the first report, is deleted; Mode, only in the second, is added with its
        // value; the deleted line comes first.
        string text = app.GetAuditTrailString(Report(P("Gain", "5"), P("Purge", "On")), Report(P("Gain", "5"), P("Mode", "Gradient")));

        Assert.Equal("Purge has been deleted" + Environment.NewLine + "Mode has been added. Gradient" + Environment.NewLine, text);
        Assert.Equal(string.Empty, app.GetAuditTrailString(Report(P("Gain", "5")), Report(P("Gain", "5"))));
        // A null first report yields no text instead of listing every parameter as added.
        Assert.Equal(string.Empty, app.GetAuditTrailString(null, Report(P("Gain", "5"))));
    }

    [Fact]
    public void AUnitChangeCountsOnlyWithTheValueAndUnitComparator()
    {
        var before = Report(P("Flow", "1.00", "mL/min"));
        var after = Report(P("Flow", "1.00", "uL/min"));

        // The default comparator compares values only, so a unit change alone gives no entry;
        // ValueAndUnitComparatorFactory compares both.
        Assert.Equal(string.Empty, new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method")).GetAuditTrailString(before, after));
        Assert.Contains("From 1.00 mL/min to 1.00 uL/min",
            new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method"), new ValueAndUnitComparatorFactory()).GetAuditTrailString(before, after));
    }

    [Fact]
    public void TimeProgramRowsArePairedByTheirTime()
    {
        var before = Report();
        before.Add(Table("TimeProgram", "Time Program", new[] { "0.00", "Pump", "B.Conc", "10" }, new[] { "2.00", "Pump", "B.Conc", "30" }));
        var after = Report();
        after.Add(Table("TimeProgram", "Time Program", new[] { "0.00", "Pump", "B.Conc", "20" }, new[] { "5.00", "Pump", "B.Conc", "50" }));

        // GetAuditTrailXML returns the entries as XML, read back here with the type's own
        // serializer.
        string xml = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method")).GetAuditTrailXML(before, after);
        var entries = ((ArrayOfAuditTrailEntryType)ArrayOfAuditTrailEntryType.Serializer.Deserialize(new StringReader(xml))).AuditTrailEntryType;

        // Rows pair by their Time value: 0.00 is in both and changed from 10 to 20, 2.00 only
        // before and deleted, 5.00 only after and added, in that order.
        Assert.Equal(new[] { OperationEnum.Changed, OperationEnum.Deleted, OperationEnum.Added }, entries.Select(e => e.Operation).ToArray());
        // A changed row lists every column as Name: value, the old row first and then the new.
        Assert.Equal("Time Program has been changed. From Time: 0.00, Module: Pump, Command: B.Conc, Value: 10 to Time: 0.00, Module: Pump, Command: B.Conc, Value: 20",
            entries[0].AuditTrailText);
        Assert.StartsWith("Time Program has been added. Time: 5.00", entries[2].AuditTrailText);
    }

    [Fact]
    public void NeedleStrokeRowsPairOnlyOnTheSameRackAndInSpecifyModeDespiteARackCode()
    {
        // Builds a one-row table of rack or stack, rack code and a fixed stroke.
        Func<string, string, string, TableData> stroke = (title, rack, code) =>
        {
            var t = new TableData { ID = "NeedleStrokeTable", Name = title };
            var row = new RowData();
            row.Add(P("RackOrStack", rack)); row.Add(P("RackCode", code)); row.Add(P("NeedleStroke", "52"));
            t.Add(row);
            return t;
        };
        Func<TableData, TableData, OperationEnum[]> ops = (o, n) =>
        {
            var before = Report(); before.Add(o);
            var after = Report(); after.Add(n);
            string xml = new AuditTrailApplication(new DefaultAuditTextCreatorFactory("Method")).GetAuditTrailXML(before, after);
            return ((ArrayOfAuditTrailEntryType)ArrayOfAuditTrailEntryType.Serializer.Deserialize(new StringReader(xml))).AuditTrailEntryType.Select(e => e.Operation).ToArray();
        };

        // Rack against Stack never pairs, so the row is deleted and added.
        Assert.Equal(new[] { OperationEnum.Deleted, OperationEnum.Added }, ops(stroke("Stroke", "Rack", "1"), stroke("Stroke", "Stack", "1")));
        // On the same rack a different rack code still breaks the pairing under the title Stroke.
        Assert.Equal(new[] { OperationEnum.Deleted, OperationEnum.Added }, ops(stroke("Stroke", "Rack", "1"), stroke("Stroke", "Rack", "2")));
        // Under the title Stroke@ the rows pair despite the rack code, giving one change.
        Assert.Equal(new[] { OperationEnum.Changed }, ops(stroke("Stroke@", "Rack", "1"), stroke("Stroke@", "Rack", "2")));
    }

    [Fact]
    public void CategoryEntriesNameTheirCategoryFirst()
    {
        // The second argument is the category, which the text puts first with a colon.
        var creator = new DefaultWithCategoryCreator("Flow", "Pump");

        Assert.Equal("Pump: Flow has been changed. From 1.0 to 2.0",
            creator.GetChanged(new List<ParameterData> { P("Flow", "1.0") }, new List<ParameterData> { P("Flow", "2.0") }));
    }

    // ---- report tables ----

    [Fact]
    public void AMethodReportListsModelSectionsAndATimeProgramTable()
    {
        var report = Report();
        var section = new SectionData { ID = "Pump", Name = "Pump" };
        section.Add(P("Flow", "1.00", "mL/min"));
        var table = Table("TimeProgram", "Time Program", new[] { "0.00", "Pump", "B.Conc", "10" }, new[] { "12.50", "Pump", "B.Conc", "100" });
        table.Row.ForEach(r => { r.Parameter[0].Unit = "min"; r.Parameter[0].Name = "RT"; });   // the time column is known by its ID
        // TableTimeProgram gives the table a header row, a unit row and a separator row.
        table.SetTabelFormat(new TableTimeProgram());
        section.Add(table);
        report.Add(section);

        // SetUp with AttributeMethod prepares the method layout before any text is asked for.
        report.SetUp(new AttributeMethod());
        var lines = report.GetAllReportString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        // The model is the title, underlined with one = per character, 7 for this 7-character
        // model.
        Assert.Equal("LC-20AD", lines[0]);
        Assert.Equal("=======", lines[1]);
        Assert.StartsWith("Model", lines[2]);
        Assert.EndsWith("Pump A", lines[2]);
        // The Model line is 60 characters wide, label on the left and report name at the right
        // end.
        Assert.Equal(60, lines[2].Length);
        // A section name sits in angle brackets; its parameters are indented 3 spaces with the
        // value at the right.
        Assert.Equal("<Pump>", lines[3]);
        Assert.StartsWith("   Flow:", lines[4]);
        Assert.EndsWith("1.00 mL/min", lines[4]);
        // Each column is right-aligned to the width the separator row shows (5, 7, 8 and 6 here)
        // with a blank after each cell; RT is as wide as 12.50.
        Assert.Equal("   RT  Module  Command  Value ", lines[5]);
        // Only the time column has a unit, so the unit row holds just min.
        Assert.Equal("  min ", lines[6]);
        Assert.Equal("----- ------- -------- ------ ", lines[7]);
        Assert.Equal(" 0.00    Pump   B.Conc     10 ", lines[8]);
        Assert.Equal("12.50    Pump   B.Conc    100 ", lines[9]);
    }

    [Fact]
    public void ConfigTablesGetTheirNameInBracketsAndOneLinePerRow()
    {
        var report = new ReportData("PumpConfig", "LC-20AD", "Pump A");
        var section = new SectionData { ID = "Valves", Name = "Valves" };
        var table = new TableData { ID = "Ports", Name = "Ports" };
        var row = new RowData(); row.Add(P("Port", "1")); row.Add(P("Solvent", "Water"));
        table.Add(row);
        section.Add(table);
        section.Add(new TableData { ID = "Empty", Name = "Empty" });   // a table without rows is left out
        report.Add(section);

        // AttributeConfig selects the config layout.
        report.SetUp(new AttributeConfig());
        string text = report.GetTextReportsUnderSection();

        // A table with rows gets its name in brackets, indented 3 spaces.
        Assert.Contains("   [Ports]" + Environment.NewLine, text);
        Assert.DoesNotContain("[Empty]", text);
        // Port and Solvent go on one line, the gap between them set by the column widths.
        Assert.Contains("   1" + new string(' ', 51) + "Water" + Environment.NewLine, text);
    }

    [Fact]
    public void AChartLeavesOutColumnsWithNoValueAndUnitsWhenThereAreNone()
    {
        var table = new TableData { ID = "Wavelength", Name = "Wavelength" };
        foreach (var v in new[] { "254", "280" })
        {
            var row = new RowData();
            row.Add(P("Ch", v == "254" ? "1" : "2")); row.Add(P("Hidden", "")); row.Add(P("WL", v));
            table.Add(row);
        }
        // Sets the table's indent before the chart is built; with 0 the chart lines start at
        // column 0.
        table.SetIndentIndex(new TextReportIndent(0), 0);

        string text = new TableChart_ColumnRowName().GetTextReport(table);

        // Hidden is empty in every row and is left out; no column has a unit, so there is no unit
        // row; the chart ends with two line breaks.
        Assert.Equal(string.Join(Environment.NewLine, "Ch  WL ", "-- --- ", " 1 254 ", " 2 280 ", "", ""), text);
    }

    [Fact]
    public void TooWideTablesNarrowOnlyTheirLastColumn()
    {
        var table = new TableData { ID = "Wide", Name = "Wide" };
        var row = new RowData();
        row.Add(P("Name", "Pump")); row.Add(P("Note", new string('x', 80)));
        table.Add(row);

        // With a line width of 40 the short Name column keeps its 4 characters and only the
        // 80-character Note is narrowed, to 35.
        var formats = new TextReportRowFormatFactory(40).Create(table, new TextReportIndent(0));

        Assert.Equal(new[] { "----", new string('-', 35) }, formats.Select(f => f.GetSeparatorLine()));
    }

    [Fact]
    public void ValveTablesSpellThePositionFromTheReportStrings()
    {
        var table = new TableData { ID = "SolenoidValveA", Name = "Valve" };
        var row = new RowData(); row.Add(P("Model", "FCV-11AL")); row.Add(P("SolenoidValveA", "2"));
        table.Add(row);
        table.SetIndentIndex(new TextReportIndent(0), 0);

        // The title passed in becomes the label; the model and position number follow as "model,
        // Position n".
        string text = new TableValvePosition("Valve A").GetTextReport(table);

        Assert.StartsWith("   Valve A:", text);
        Assert.EndsWith("FCV-11AL, Position 2" + Environment.NewLine, text);
    }

    [Fact]
    public void AReportIsWrittenAsReportTypeXml()
    {
        var report = Report(P("Flow", "1.00", "mL/min"));

        // The serializer writes a ReportType root with a schema version and each parameter's value
        // as an element.
        string xml = XmlUtil.GetSerializedString(ReportData.Serializer, report);

        Assert.Contains("<ReportType", xml);
        Assert.Contains("schemaVersion=\"1.0.0.0\"", xml);
        Assert.Contains("<Value>1.00</Value>", xml);
    }

    [Fact]
    public void TraceInfosCarryTheSignalIdentifiersTheHostReadsAndTheirCopiesKeepThem()
    {
        var chrom = Calvetix.LCDriver.DataHelper.DataFactory.CreateChromTraceInfo();
        var ex = (Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx)chrom;
        ex.SignalID = "UV1";
        ex.SignalIndex = 2;
        // A copy made from an existing trace info keeps its signal ID and index.
        var copy = (Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx)Calvetix.LCDriver.DataHelper.DataFactory.CreateChromTraceInfo(chrom);
        Assert.Equal("UV1", copy.SignalID);
        Assert.Equal(2, copy.SignalIndex);
        // The aux, monitor and spectrum trace infos also expose the extended interface.
        Assert.IsAssignableFrom<Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx>(Calvetix.LCDriver.DataHelper.DataFactory.CreateAuxTraceInfo());
        Assert.IsAssignableFrom<Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx>(Calvetix.LCDriver.DataHelper.DataFactory.CreateMonitorTraceInfo());
        Assert.IsAssignableFrom<Calvetix.UniversalControl.DataInterfaces.IUCTraceInfoEx>(Calvetix.LCDriver.DataHelper.DataFactory.CreateSpectrumTraceInfo());
    }
}
