/*
 * Exercises the GC driver's method-editor bridge against a stubbed data system. Small fakes stand
 * in for the driver configuration (screen, converter and validator) and for the data system's
 * symbol tree and method. The tests check how DDKPGMEditor, PGMStepUpdater and PGMIDFactory turn
 * program steps into property values and back. HostedEditor wires a real MethodEditorUI into a
 * hosted page, so EnterPage and LeavePage drive the whole path from screen to converter to
 * validator to method steps. Other tests build a Sym tree and a Method by hand, call the editor
 * directly and read the result through Layout or ValueOf.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMMethodEditor;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.PropertyValidator;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Dionex.Chromeleon.Hosting;
using Xunit;
using DDKDevice = Dionex.Chromeleon.Symbols.IDevice;

// MethodEditorUI logs through DriverLogger (NLog's process-wide configuration).
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverCMMethodEditorTests
{
    /// <summary>
    /// Module identity carried by every ID in these tests. It uses the same module string that the
    /// fake devices publish as SYSTEM_MODULE_ID, so IDs built by Id line up with the test devices.
    /// </summary>
    private static readonly UCIFUniqueID GC = new UCIFUniqueID("GCZ", 0);

    /// <summary>
    /// Builds an ID for the test module, with no parent and logical device GC1 by default. A
    /// non-null signalID selects the constructor overload that carries a signal, so Id(Time,
    /// "AcqOn", signalID: "FID") addresses the FID channel's command. A null signalID leaves the
    /// signal out entirely.
    /// </summary>
    private static PropertyValueId Id(EPropertyValueType type, string key, string parent = "", string logicalID = "GC1", string signalID = null)
    {
        return signalID == null ? new PropertyValueId(type, GC, key, parent, logicalID) : new PropertyValueId(type, GC, key, parent, logicalID, signalID);
    }

    // ---- the driver's side: the configuration the GC2030 editor plug-in hands to MethodEditorUI ----

    private class Screen : UserControl, IUCUIMethodBase
    {
        /// <summary>
        /// Whatever SetMethodSettings last received is what GetMethodSettings hands back, so the
        /// screen round-trips the method XML unchanged.
        /// </summary>
        public string Xml = "<Method/>";
        /// <summary>
        /// ValidateMethodSettings returns this flag. A test sets it to false to see how saving
        /// behaves with an invalid screen.
        /// </summary>
        public bool Valid = true;
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        public void SetConfigSettings(string xmlConfigSettings) { }
        public void SetMethodSettings(string xmlMethodSettings) { Xml = xmlMethodSettings; }
        public void GetMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = Xml; }
        public bool ValidateMethodSettings() { return Valid; }
        public void ShowHelp() { }
        public void ActivateTab(int deviceType, int data) { }
    }

    /// <summary>
    /// Converter fake whose outputs are preset by the tests. ConvertToUCMethod reports OK and
    /// NotUsed, ConvertToPropertyValues returns FromScreen, and each method counts its calls.
    /// </summary>
    private class Converter : IMethodConverter
    {
        /// <summary>
        /// Values handed out as the screen's settings. Replace the list before leaving the page to
        /// choose what gets written.
        /// </summary>
        public List<IPropertyValueInternal> FromScreen = new List<IPropertyValueInternal>();
        /// <summary>
        /// Steps reported as unused. The save test expects each one to come back as a "not used by
        /// the instrument" failure that carries its time.
        /// </summary>
        public List<IPropertyValueInternal> NotUsed = new List<IPropertyValueInternal>();
        /// <summary>
        /// Success flag of every MethodXMLResult. Setting it to false makes LeavePage report only
        /// the generic invalid-settings message.
        /// </summary>
        public bool OK = true;
        /// <summary>
        /// Call counters. For example, ScreenSettings_AreWrittenOncePerSession expects
        /// FromScreenCalls to stay at 1 after a second LeavePage.
        /// </summary>
        public int ToMethodCalls, FromScreenCalls;
        public MethodXMLResult ConvertToUCMethod(List<IPropertyValueInternal> values, bool isEditor)
        {
            ToMethodCalls++;
            // Always returns the same method XML. Only OK and NotUsed vary between tests.
            return new MethodXMLResult(OK, "<Method/>", EMethodOverlap.None, string.Empty, NotUsed);
        }
        public UCConvertOverallResult ConvertToPropertyValues(string methodXML)
        {
            FromScreenCalls++;
            return new UCConvertOverallResult(FromScreen, string.Empty, new List<UCValueId>(), new List<UCValueId>());
        }
    }

    /// <summary>
    /// Validate always returns the single Errors element, so any message a test adds to it surfaces
    /// when the page is left. ValidateXML reports nothing.
    /// </summary>
    private class Validator : IMethodValidator
    {
        /// <summary>
        /// Element named OvenLimit, empty until a test adds an ID with a format string. The
        /// asserted output shows {0} replaced by device and name, as in "GC.OvenTemp: above the
        /// column's limit".
        /// </summary>
        public ValidationResultElement Errors = new ValidationResultElement("OvenLimit");
        public ValidationResults Validate(List<IPropertyValueInternal> values, bool isManual) { return new ValidationResults(new List<ValidationResultElement> { Errors }); }
        public ValidationResults ValidateXML(string methodXML) { return new ValidationResults(new List<ValidationResultElement>()); }
    }

    /// <summary>
    /// Driver configuration that the editor asks for its parts. It returns the same Screen,
    /// Converter and Validator instances every time, so tests can preset them before the page is
    /// entered.
    /// </summary>
    private class Config : IMethodEditorConfig
    {
        /// <summary>
        /// Must be set before CreateEditor is called, because it becomes the editor's device.
        /// HostedEditor assigns it right after creating the device.
        /// </summary>
        public ISymbol Device;
        public Screen Screen = new Screen();
        public Converter Converter = new Converter();
        public Validator Validator = new Validator();
        public IUCUIMethodBase CreateConfiguredMethodUI() { return Screen; }
        public DriverLogger CreateLogger(string instrumentName) { return new DriverLogger("Calvetix.CMGC2030.Test", instrumentName); }
        public IMethodConverter CreateMethodConverter() { return Converter; }
        public IMethodValidator CreateMethodValidator() { return Validator; }
        public PropertyValueId CreateInjectCommandID(ISymbol selectedInjector) { return null; }
        public string GetModuleDisplayName() { return "GC2030"; }
        /// <summary>
        /// Signals whose name starts with AUX count as auxiliary or monitor signals. In the
        /// RemoveNoUpdate test, AUX1's AcqOn step survives while FID's is removed.
        /// </summary>
        public bool IsAUXorMonitor(string ddkSignalName) { return ddkSignalName.StartsWith("AUX"); }
        /// <summary>
        /// Each call builds a fresh DDKPGMEditor over the given method, rooted at Device.
        /// </summary>
        public DDKPGMEditor CreateEditor(IEditMethod edit, IEditorComponent editorComponent) { return new DDKPGMEditor(edit, editorComponent, Device); }
        public void NotifyInjectReadyDevice(IEditorComponent component) { }
        /// <summary>
        /// Maps logical ID GC1 to the DDK device named GC and passes every other ID through
        /// unchanged. GC2 therefore names a device that no test tree contains.
        /// </summary>
        public string GetDDKDeviceName(string logicalDeviceID) { return logicalDeviceID == "GC1" ? "GC" : logicalDeviceID; }
        public string GetDDKSignalName(string signalID) { return signalID; }
    }

    // ---- the data system (stubs/Chromeleon): a GC device with its ID properties, the editor page ----

    private class HostedEditor
    {
        /// <summary>
        /// Stub host named GC-1. It serves as the IDDK that builds the device and as the driver of
        /// EnterPage and LeavePage.
        /// </summary>
        public readonly DDKHost Host = new DDKHost("GC-1");
        public readonly Config Config = new Config();
        public readonly IEditMethod Method;
        public readonly IPage Page;

        /// <summary>
        /// Builds the page under test in dependency order. First comes a GC device with its module,
        /// logical and order ID properties plus a writable OvenTemp. Then come the editor plug-in
        /// for that device, a MethodEditorUI over Config, and a page for the device model. Last is
        /// an empty method to edit.
        /// </summary>
        public HostedEditor()
        {
            IDDK ddk = Host;
            DDKDevice gc = ddk.CreateDevice("GC", "Gas chromatograph");
            // These three ID properties carry GCZ, GC1 and 0, the same values as Id's defaults, so
            // IDs built by the tests address this device.
            gc.CreateProperty(InternalDDKPropertyID.SYSTEM_MODULE_ID, "", ddk.CreateString(16)).Update("GCZ");
            gc.CreateProperty(InternalDDKPropertyID.SYSTEM_LOGICAL_ID, "", ddk.CreateString(30)).Update("GC1");
            gc.CreateProperty(InternalDDKPropertyID.SYSTEM_ORDER_ID, "", ddk.CreateInt(0, 127)).Update(0);
            gc.CreateProperty("OvenTemp", "Column oven temperature", ddk.CreateDouble(0, 450, 1)).Writeable = true;
            // Set before the page is created, because Config.CreateEditor hands this symbol to
            // DDKPGMEditor.
            Config.Device = (ISymbol)gc;
            IEditorPlugIn plugIn = Host.CreateEditorPlugIn("Calvetix.Nexis", gc);
            var ui = new MethodEditorUI(Config, "GC-1", plugIn.System);
            Page = plugIn.DeviceModels.Add(Config.Device, null).CreatePage(ui, "GC", Config.Device);
            Method = Host.CreateMethod(EditMode.EditMethod);
        }

        /// <summary>
        /// Reads the number stored at one stage and time. Single throws if the time step is missing
        /// or if it holds anything other than exactly one step, so a read also checks that exactly
        /// one value was written there.
        /// </summary>
        public double? Value(int stage, MethodTime time)
        {
            ITimeStep timeStep = Method.Stages.GetStage((SeparationMethodStage)stage).TimeSteps.Single(t => t.Time == time);
            return ((INumericSymbolValue)((IPropertyStep)timeStep.SymbolSteps.Single()).SymbolValue).Value;
        }
    }

    // ---- a symbol tree and method of the kind the editor reads (program parameters, writable commands,
    // collections): stubs/Chromeleon lists properties as Property and its commands are no IProperty ----

    private class Sym : INumericProperty, ITypeNumeric, ISymbolTable
    {
        /// <summary>
        /// Children in insertion order. Child and ChildrenOfType search this list, and Device
        /// relies on the ID entries being added here.
        /// </summary>
        public readonly List<ISymbol> Kids = new List<ISymbol>();
        /// <summary>
        /// Passing a parent links the new symbol into that parent's Kids at once, so a tree is
        /// built by a plain sequence of constructor calls.
        /// </summary>
        public Sym(SymbolType type, string name, Sym parent = null) { Type = type; Name = name; Parent = parent; if (parent != null) parent.Kids.Add(this); }
        public string Name { get; }
        /// <summary>
        /// Path is the bare name, not a dotted route from the root.
        /// </summary>
        public string Path { get { return Name; } }
        public SymbolType Type { get; }
        public ISymbol Parent { get; }
        public IEnumerable<ISymbol> Children { get { return Kids; } }
        public ISymbol Child(string name) { return Kids.FirstOrDefault(k => k.Name == name); }
        public IEnumerable<ISymbol> ChildrenOfType(SymbolType type) { return Kids.Where(k => k.Type == type).ToList(); }
        /// <summary>
        /// Returned as the additional information. The HS device sets it to settings XML, and the
        /// editable-symbols test expects that device's parameters to be left out.
        /// </summary>
        public string Info = string.Empty;
        public string GetAdditionalInformation() { return Info; }
        public bool IsRampSyntax { get; set; }
        public bool Writeable { get; set; } = true;
        /// <summary>
        /// A symbol serves as its own value type and numeric data type, so its Digits is what gets
        /// read. With Digits 0, Mode converts to int: both 1.6 and 2.5 read back as 2.
        /// </summary>
        public IType ValueType { get { return this; } }
        public ITypeNumeric DataType { get { return this; } }
        public int Digits { get; set; } = 1;
        /// <summary>
        /// Current value. Unset keeps null and has no step, and it yields no entry from
        /// CreateInternalValues.
        /// </summary>
        public double? Value { get; set; }
    }

    private class Text : Sym, IStringProperty
    {
        /// <summary>
        /// String-valued symbol, a Parameter by default. Device passes Property for the ID entries.
        /// IStringProperty.Value is explicit, so the numeric Value inherited from Sym stays
        /// separate.
        /// </summary>
        public Text(string name, Sym parent, string value, SymbolType type = SymbolType.Parameter) : base(type, name, parent) { Str = value; }
        public string Str;
        string IStringProperty.Value { get { return Str; } }
    }

    /// <summary>
    /// Creates a device symbol under parent with the module, logical and order ID children that
    /// identify it. The signal ID child is added only when one is given, as for the FID and AUX1
    /// channels.
    /// </summary>
    private static Sym Device(Sym parent, string name, string signalID = null, string logicalID = "GC1")
    {
        var device = new Sym(SymbolType.Device, name, parent);
        new Text(InternalDDKPropertyID.SYSTEM_MODULE_ID, device, "GCZ", SymbolType.Property);
        new Text(InternalDDKPropertyID.SYSTEM_LOGICAL_ID, device, logicalID, SymbolType.Property);
        new Sym(SymbolType.Property, InternalDDKPropertyID.SYSTEM_ORDER_ID, device) { Value = 0 };
        if (signalID != null) new Text(InternalDDKPropertyID.SYSTEM_SIGNAL_ID, device, signalID, SymbolType.Property);
        return device;
    }

    /// <summary>
    /// Numeric step value that counts every assignment, so a test can tell a real write from one
    /// that was skipped.
    /// </summary>
    private class NumValue : INumericSymbolValue
    {
        private double? _value;
        public int Writes;
        public double? Value { get { return _value; } set { Writes++; _value = value; } }
        public bool AllowNullValue { get { return false; } }
    }

    private class StrValue : IStringSymbolValue { public string Value { get; set; } }

    /// <summary>
    /// Base of the fake steps. Owner is set when the step is added to a TimeStep. Remove detaches
    /// the step and records Removed for the assertions.
    /// </summary>
    private abstract class Step : ISymbolStep
    {
        public ISymbol Symbol { get; set; }
        public TimeStep Owner;
        public ITimeStep TimeStep { get { return Owner; } }
        public bool Removed { get; private set; }
        /// <summary>
        /// Remove needs Owner, so the step must have gone through TimeStep.Add first.
        /// </summary>
        public void Remove() { Owner.Steps.Remove(this); Removed = true; }
    }

    /// <summary>
    /// Property step holding a StrValue or a NumValue. ValueExpression is always null.
    /// </summary>
    private class PStep : Step, IPropertyStep
    {
        public ISymbolValue SymbolValue { get; set; }
        public IValueExpression ValueExpression { get { return null; } }
    }

    /// <summary>
    /// Command step with no parameters or parameter expression.
    /// </summary>
    private class CStep : Step, ICommandStep
    {
        public IList<ICommandStepParameter> Parameters { get { return null; } }
        public ICommandStepParameterListExpression ParameterListExpression { get { return null; } }
    }

    private class TimeStep : ITimeStep, ISymbolStepCollection
    {
        public readonly List<ISymbolStep> Steps = new List<ISymbolStep>();
        public MethodTime Time { get; set; }
        public ISymbolStepCollection SymbolSteps { get { return this; } }
        /// <summary>
        /// Sets the step's Owner, which Remove later uses to take the step out of this list.
        /// </summary>
        public void Add(ISymbolStep step) { ((Step)step).Owner = this; Steps.Add(step); }
        /// <summary>
        /// Enumerates a copy of the list, so a caller can remove steps while iterating without
        /// invalidating the enumerator.
        /// </summary>
        public IEnumerator<ISymbolStep> GetEnumerator() { return Steps.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    private class Stage : IStage, ITimeStepCollection
    {
        public readonly List<TimeStep> Times = new List<TimeStep>();
        /// <summary>
        /// Start and duration are fixed at zero.
        /// </summary>
        public MethodTime Time { get { return MethodTime.FromMinutes(0); } }
        public MethodTime Duration { get { return MethodTime.FromMinutes(0); } }
        public ITimeStepCollection TimeSteps { get { return this; } }
        /// <summary>
        /// Returns the time step already at this time or appends a new one, so each time appears at
        /// most once per stage. Times keep insertion order, not time order.
        /// </summary>
        public ITimeStep GetOrCreateTimeStep(MethodTime time)
        {
            var found = Times.FirstOrDefault(t => t.Time == time);
            if (found == null) Times.Add(found = new TimeStep { Time = time });
            return found;
        }
        public IEnumerator<ITimeStep> GetEnumerator() { return Times.Cast<ITimeStep>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    private class Method : IEditMethod, IStageCollection
    {
        /// <summary>
        /// Stages keyed by the integer value of SeparationMethodStage. The SortedDictionary makes
        /// enumeration and Layout run in ascending stage order.
        /// </summary>
        public readonly SortedDictionary<int, Stage> StageMap = new SortedDictionary<int, Stage>();
        public Method(ISymbolTable table) { SymbolTable = table; }
        public EditMode Mode { get { return EditMode.EditMethod; } }
        public IStageCollection Stages { get { return this; } }
        public ISymbolTable SymbolTable { get; }
        public event EventHandler<MethodValidationArgs> MethodValidationEvent;
        public void SetModified() { }
        /// <summary>
        /// Steps created without a stage go to the Run stage, which is created if needed.
        /// </summary>
        public ITimeStep GetOrCreateTimeStep(MethodTime time) { return GetStage(SeparationMethodStage.Run, true).TimeSteps.GetOrCreateTimeStep(time); }
        /// <summary>
        /// Returns null for a stage that has not been created yet.
        /// </summary>
        public IStage GetStage(SeparationMethodStage stage) { return GetStage(stage, false); }
        public IStage GetStage(SeparationMethodStage stage, bool create)
        {
            Stage found;
            // On a miss, found stays null unless create is set; in that case a new Stage is stored
            // under the key.
            if (!StageMap.TryGetValue((int)stage, out found) && create) StageMap[(int)stage] = found = new Stage();
            return found;
        }
        public IEnumerator<IStage> GetEnumerator() { return StageMap.Values.Cast<IStage>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>
        /// Commands get a CStep. Other symbols get a PStep whose value type follows the symbol:
        /// StrValue for an IStringProperty, NumValue otherwise.
        /// </summary>
        public ISymbolStep CreateStep(ISymbol symbol, IEditorComponent component)
        {
            if (symbol.Type == SymbolType.Command) return new CStep { Symbol = symbol };
            return new PStep { Symbol = symbol, SymbolValue = symbol is IStringProperty ? (ISymbolValue)new StrValue() : new NumValue() };
        }

        /// <summary>Puts a step as the data system's editor holds it; value null for commands.</summary>
        public ISymbolStep Put(int stage, MethodTime time, ISymbol symbol, object value = null)
        {
            var step = CreateStep(symbol, null);
            var pStep = step as PStep;
            if (pStep != null && value is string) ((StrValue)pStep.SymbolValue).Value = (string)value;
            else if (pStep != null) ((NumValue)pStep.SymbolValue).Value = Convert.ToDouble(value);
            // The stage is created on demand, and the step then lands in the time step for that
            // time.
            GetStage((SeparationMethodStage)stage, true).TimeSteps.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
            return step;
        }

        /// <summary>Each step as "stage:parent.name@time" ("init" for the initial time).</summary>
        public List<string> Layout()
        {
            // For example, an initial OvenTemp step in stage -40000 reads
            // "-40000:GC.OvenTemp@init" and one at 3 minutes in stage 20000 reads
            // "20000:GC.OvenTemp@3". Order is by stage, then time-step insertion, then step
            // insertion. Every step's symbol needs a parent.
            return StageMap.SelectMany(s => s.Value.Times.SelectMany(t => t.Steps.Select(step =>
                s.Key + ":" + step.Symbol.Parent.Name + "." + step.Symbol.Name + "@" + (t.Time.IsInitial ? "init" : t.Time.Minutes.ToString())))).ToList();
        }
    }

    /// <summary>
    /// Fetches the one value whose ID matches and reads it through the typed getter. Throws if
    /// there is no match, if there is more than one, or if the value is not of type T.
    /// </summary>
    private static T ValueOf<T>(List<IPropertyValueInternal> values, PropertyValueId id)
    {
        return ((IPropertyValueInternalGetter<T>)values.Single(v => v.ID.AreSame(id))).Value;
    }

    // ---- jobs ----

    [Fact]
    public void ProgramSteps_BecomePropertyValues()
    {
        // Tree contents: a GC device with ID properties, a numeric OvenTemp, an integer Mode
        // (Digits 0), and a text Comment that has a current value but no step.
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        var oven = new Sym(SymbolType.Parameter, "OvenTemp", gc);
        var mode = new Sym(SymbolType.Parameter, "Mode", gc) { Digits = 0 };
        new Text("Comment", gc, "column 2");
        var method = new Method(root);
        method.Put(-40000, MethodTime.Initial, oven, 120.5);
        method.Put(20000, MethodTime.FromMinutes(1.0), mode, 2);

        // The asserts expect three values. OvenTemp comes from its initial step, Mode is a time
        // step at 1 minute, and Comment is a filled string taken from its current value.
        List<IPropertyValueInternal> values = new DDKPGMEditor(method, null, gc).CreateInternalValues();

        Assert.Equal(3, values.Count);
        Assert.Equal(120.5, ValueOf<double>(values, Id(EPropertyValueType.Initial, "OvenTemp")));
        IPropertyValueInternal timed = values.Single(v => v.ID.AreSame(Id(EPropertyValueType.Time, "Mode")));
        // Mode reads back as the int 2 with time 1.0, taken from the step at 1 minute.
        Assert.Equal(new object[] { true, 1.0, 2 }, new object[] { timed.IsTimeStep, timed.Time, ((PropertyValue<int>)timed).Value });
        Assert.IsType<PropertyValueFilled<string>>(values.Single(v => v.ID.AreSame(Id(EPropertyValueType.Initial, "Comment"))));
        Assert.Equal("column 2", ValueOf<string>(values, Id(EPropertyValueType.Initial, "Comment")));
    }

    [Fact]
    public void LeavingThePage_WritesTheScreensSettingsAsProgramSteps()
    {
        // Leaving the page should write each value the converter returns as a step: initial 120.5
        // and 200.0 at 2 minutes.
        var editor = new HostedEditor();
        editor.Config.Converter.FromScreen = new List<IPropertyValueInternal> {
            new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp"), 120.5),
            new PropertyValue<double>(Id(EPropertyValueType.Time, "OvenTemp"), 2.0, 200.0) };

        // The page is entered before it is left. LeavePage returns the failure messages, empty on
        // success.
        editor.Host.EnterPage(editor.Page, editor.Method);
        IList<string> failures = editor.Host.LeavePage(editor.Page);

        Assert.Empty(failures);
        // The initial value lands in stage -40000 and the timed one in stage 20000 at 2 minutes.
        Assert.Equal(120.5, editor.Value(-40000, MethodTime.Initial));
        Assert.Equal(200.0, editor.Value(20000, MethodTime.FromMinutes(2.0)));
    }

    [Fact]
    public void SavingTheMethod_ReportsValidatorErrorsAndUnusedSteps()
    {
        var editor = new HostedEditor();
        // One validator error for OvenTemp and one unused timed step at 2 minutes.
        editor.Config.Validator.Errors.Add(Id(EPropertyValueType.Initial, "OvenTemp"), "{0}: above the column's limit");
        editor.Config.Converter.NotUsed.Add(new PropertyValue<double>(Id(EPropertyValueType.Time, "OvenTemp"), 2.0, 1.0));

        editor.Host.EnterPage(editor.Page, editor.Method);
        IList<string> failures = editor.Host.LeavePage(editor.Page);

        // Unused steps come first, prefixed with their time. Validator messages follow, with {0}
        // replaced by device and name.
        Assert.Equal(new[] { "2 min: GC.OvenTemp: this step is not used by the instrument.", "GC.OvenTemp: above the column's limit" }, failures);
    }

    // ---- rules and error paths ----

    [Fact]
    public void SavingTheMethod_IsRefusedBeforeConversionWhenTheScreenIsInvalid_AndWhenConversionFails()
    {
        var invalid = new HostedEditor();
        // First editor: the screen reports invalid settings.
        invalid.Config.Screen.Valid = false;
        invalid.Host.EnterPage(invalid.Page, invalid.Method);
        IList<string> refused = invalid.Host.LeavePage(invalid.Page);

        var unconvertible = new HostedEditor();
        // Second editor: conversion fails while the validator also holds an error.
        unconvertible.Config.Converter.OK = false;
        unconvertible.Config.Validator.Errors.Add(Id(EPropertyValueType.Initial, "OvenTemp"), "{0}: above the column's limit");
        unconvertible.Host.EnterPage(unconvertible.Page, unconvertible.Method);
        IList<string> failed = unconvertible.Host.LeavePage(unconvertible.Page);

        string message = "The method settings are not valid. Correct the settings on the instrument page.";
        // The invalid screen produces the same message twice.
        Assert.Equal(new[] { message, message }, refused);
        // The converter built a method once, but the screen's settings were never converted back
        // into values.
        Assert.Equal(new[] { 1, 0 }, new[] { invalid.Config.Converter.ToMethodCalls, invalid.Config.Converter.FromScreenCalls });
        // When conversion fails, the validator's error is not reported. Only the generic message
        // appears, once.
        Assert.Equal(new[] { message }, failed);
    }

    [Fact]
    public void ScreenSettings_AreWrittenOncePerSession()
    {
        var editor = new HostedEditor();
        editor.Config.Converter.FromScreen = new List<IPropertyValueInternal> { new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp"), 120.5) };
        editor.Host.EnterPage(editor.Page, editor.Method);
        editor.Host.LeavePage(editor.Page);

        editor.Config.Converter.FromScreen = new List<IPropertyValueInternal> { new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp"), 80.0) };
        // A second LeavePage without re-entering the page does not read the screen again, so 80.0
        // is never written and 120.5 remains.
        editor.Host.LeavePage(editor.Page);

        Assert.Equal(1, editor.Config.Converter.FromScreenCalls);
        Assert.Equal(120.5, editor.Value(-40000, MethodTime.Initial));
    }

    [Fact]
    public void NewSteps_GoToTheStageOfTheirKindAndTime()
    {
        // Tree contents: a GC device with OvenTemp, an Inject command, and two signal channels,
        // FID and AUX1, each with AcqOn and AcqOff commands.
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        var oven = new Sym(SymbolType.Parameter, "OvenTemp", gc);
        new Sym(SymbolType.Command, "Inject", gc);
        foreach (var signal in new[] { "FID", "AUX1" })
        {
            var channel = Device(gc, signal, signal);
            new Sym(SymbolType.Command, "AcqOn", channel);
            new Sym(SymbolType.Command, "AcqOff", channel);
        }
        var method = new Method(root);

        // The expected layout shows where each kind of step lands. The initial value goes to
        // -40000, the negative time to -30000, and Inject to 0. FID's AcqOn goes to 10000, while
        // the positive-time parameter and FID's AcqOff go to 20000. AUX1's AcqOff goes to 40000.
        new DDKPGMEditor(method, null, gc).UpdateProperties(new List<IPropertyValueInternal> {
            new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp"), 100.0),
            new PropertyValue<double>(Id(EPropertyValueType.Time, "OvenTemp"), -0.5, 80.0),
            new PropertyValue<double>(Id(EPropertyValueType.Time, "OvenTemp"), 3.0, 250.0),
            new PropertyValue<int>(Id(EPropertyValueType.Time, "Inject"), 0.0, 1),
            new PropertyValue<int>(Id(EPropertyValueType.Time, "AcqOn", signalID: "FID"), 0.0, 1),
            new PropertyValue<int>(Id(EPropertyValueType.Time, "AcqOff", signalID: "FID"), 5.0, 1),
            new PropertyValue<int>(Id(EPropertyValueType.Time, "AcqOff", signalID: "AUX1"), 5.0, 1) }, new Config());

        Assert.Equal(new[] { "-40000:GC.OvenTemp@init", "-30000:GC.OvenTemp@-0.5", "0:GC.Inject@0", "10000:FID.AcqOn@0",
            "20000:GC.OvenTemp@3", "20000:FID.AcqOff@5", "40000:AUX1.AcqOff@5" }, method.Layout());
    }

    [Fact]
    public void ValuesWithNoPlaceInTheMethod_AreDropped()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        new Sym(SymbolType.Parameter, "OvenTemp", gc);
        var method = new Method(root);

        // Each value lacks a target. Inject has no command symbol in this tree, GC2 is not a
        // device here, and ColumnFlow has no symbol.
        new DDKPGMEditor(method, null, gc).UpdateProperties(new List<IPropertyValueInternal> {
            new PropertyValue<int>(Id(EPropertyValueType.Time, "Inject"), 0.0, 1),
            new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp", logicalID: "GC2"), 100.0),
            new PropertyValue<double>(Id(EPropertyValueType.Initial, "ColumnFlow"), 1.0) }, new Config());

        Assert.Empty(method.Layout());
    }

    [Fact]
    public void StepValues_AreConvertedByTheStepsKind()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        // Mode holds 1.6 as its current value and 2.5 in a step at 1 minute. With Digits 0, both
        // read back as the int 2.
        var mode = new Sym(SymbolType.Parameter, "Mode", gc) { Digits = 0, Value = 1.6 };
        var comment = new Text("Comment", gc, null);
        var inject = new Sym(SymbolType.Command, "Inject", gc);
        new Sym(SymbolType.Parameter, "Unset", gc);
        var method = new Method(root);
        method.Put(20000, MethodTime.FromMinutes(1.0), mode, 2.5);
        // Comment's current value is null, and its initial step holds an empty string.
        method.Put(-40000, MethodTime.Initial, comment, "");
        // Inject is put at the initial time with no value.
        method.Put(-40000, MethodTime.Initial, inject);

        List<IPropertyValueInternal> values = new DDKPGMEditor(method, null, gc).CreateInternalValues();

        Assert.Equal(2, ValueOf<int>(values, Id(EPropertyValueType.Time, "Mode")));
        Assert.Equal(2, ValueOf<int>(values, Id(EPropertyValueType.Initial, "Mode")));
        // An empty text step reads back as BlankText.
        Assert.Equal("BlankText", ValueOf<string>(values, Id(EPropertyValueType.Initial, "Comment")));
        // The Inject step comes back as a time step with the DDK inject ID and value 1, even
        // though it was put at the initial time.
        IPropertyValueInternal injectValue = values.Single(v => v.ID.IsDDKInject());
        Assert.True(injectValue.ID.IsTime() && injectValue.IsTimeStep);
        Assert.Equal(1, ((PropertyValue<int>)injectValue).Value);
        // A parameter with neither a value nor a step yields no entry.
        Assert.DoesNotContain(values, v => v.ID.Key == "Unset");
    }

    [Fact]
    public void OnlyWritableProgramSymbols_OfDevicesWithoutOwnConfiguration_AreEditable()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        // Candidates: a parameter inside a struct, a non-writable time program, a plain Property,
        // device HS with its own settings XML, and device AOC without settings XML.
        var ovenStruct = new Sym(SymbolType.Struct, "Oven", gc);
        new Sym(SymbolType.Parameter, "Temp", ovenStruct) { Value = 35 };
        new Sym(SymbolType.TimeProgram, "Locked", gc) { Writeable = false, Value = 1 };
        new Sym(SymbolType.Property, "Pressure", gc) { Value = 100 };
        var hs = Device(gc, "HS", logicalID: "HS1");
        hs.Info = "<DeviceSettings/>";
        new Sym(SymbolType.Parameter, "VialTemp", hs) { Value = 80 };
        var aoc = Device(gc, "AOC", logicalID: "AOC1");
        new Sym(SymbolType.Parameter, "Solvent", aoc) { Value = 2 };

        List<IPropertyValueInternal> values = new DDKPGMEditor(new Method(root), null, gc).CreateInternalValues();

        // Only the struct member and AOC's parameter survive. Their ID strings start with the
        // logical ID, as in GC1.Oven.Temp.
        Assert.Equal(new[] { "GC1.Oven.Temp", "AOC1.Solvent" }, values.Select(v => v.ID.GetUIDString()));
    }

    [Fact]
    public void StepUpdater_WritesOnlyValuesTheStepCanHold()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        var method = new Method(root);
        var numeric = (IPropertyStep)method.Put(-40000, MethodTime.Initial, new Sym(SymbolType.Parameter, "Heater", gc), 0.0);
        var text = (IPropertyStep)method.Put(-40000, MethodTime.Initial, new Text("Comment", gc, null), "old");
        var command = method.Put(0, MethodTime.FromMinutes(0), new Sym(SymbolType.Command, "Inject", gc));
        // PGMStepUpdater writes one value into one step and reports whether the step accepted it.
        var updater = new PGMStepUpdater();
        var heater = (NumValue)numeric.SymbolValue;
        int writesBefore = heater.Writes;

        // The bool true becomes 1.0 on the numeric step.
        bool fromBool = updater.UpdateSymbolStep(numeric, new PropertyValue<bool>(Id(EPropertyValueType.Initial, "Heater"), true));
        // The int 1 equals the stored value, so the call reports true but the asserts show no
        // second write.
        bool sameAgain = updater.UpdateSymbolStep(numeric, new PropertyValue<int>(Id(EPropertyValueType.Initial, "Heater"), 1));
        // A non-numeric string is refused, and the value stays 1.0.
        bool fromString = updater.UpdateSymbolStep(numeric, new PropertyValue<string>(Id(EPropertyValueType.Initial, "Heater"), "on"));
        // An empty string is accepted and stored as BlankText.
        bool emptyText = updater.UpdateSymbolStep(text, new PropertyValue<string>(Id(EPropertyValueType.Initial, "Comment"), ""));
        // A command step accepts the value.
        bool commandStep = updater.UpdateSymbolStep(command, new PropertyValue<int>(Id(EPropertyValueType.Time, "Inject"), 0.0, 1));

        Assert.Equal(new[] { true, true, false, true, true }, new[] { fromBool, sameAgain, fromString, emptyText, commandStep });
        Assert.Equal(1.0, heater.Value);
        Assert.Equal(writesBefore + 1, heater.Writes);
        Assert.Equal("BlankText", ((IStringSymbolValue)text.SymbolValue).Value);
    }

    [Fact]
    public void RemoveNoUpdate_RemovesOutdatedSteps_ButKeepsSharedStepsAndAuxAcquisition()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        var oven = new Sym(SymbolType.Parameter, "OvenTemp", gc);
        var sharable = new Sym(SymbolType.Parameter, "Sharable", gc);
        var method = new Method(root);
        var ovenStep = method.Put(20000, MethodTime.FromMinutes(1.0), oven, 200.0);
        var sharableStep = method.Put(20000, MethodTime.FromMinutes(1.0), sharable, 1);
        var acqOn = new Dictionary<string, ISymbolStep>();
        foreach (var signal in new[] { "FID", "AUX1" })
            acqOn[signal] = method.Put(10000, MethodTime.FromMinutes(0), new Sym(SymbolType.Command, "AcqOn", Device(gc, signal, signal)));
        var editor = new DDKPGMEditor(method, null, gc);
        // The only new value is initial OvenTemp 50.0, so the timed OvenTemp step at 1 minute has
        // no matching value.
        var values = new List<IPropertyValueInternal> { new PropertyValue<double>(Id(EPropertyValueType.Initial, "OvenTemp"), 50.0) };

        // The method's steps are read through CreateInternalValues before RemoveNoUpdate runs.
        editor.CreateInternalValues();
        editor.RemoveNoUpdate(values, new Config());

        // The timed OvenTemp step and FID's AcqOn are removed. The Sharable step and AUX1's AcqOn
        // stay.
        Assert.Equal(new[] { true, false, true, false }, new[] { ovenStep.Removed, sharableStep.Removed, acqOn["FID"].Removed, acqOn["AUX1"].Removed });
    }

    [Fact]
    public void StepIDs_TakeTheirTypeFromRampAndTime_AndFindTheirSymbolBack()
    {
        var root = new Sym(SymbolType.SymbolTable, "GC-1");
        var gc = Device(root, "GC");
        var ramp = new Sym(SymbolType.TimeProgram, "OvenRamp", gc) { IsRampSyntax = true };
        var temp = new Sym(SymbolType.Parameter, "Temp", new Sym(SymbolType.Struct, "Oven", gc));
        var acqOn = new Sym(SymbolType.Command, "AcqOn", gc);
        // Flow sits under a device that has none of the ID properties.
        var orphan = new Sym(SymbolType.Parameter, "Flow", new Sym(SymbolType.Device, "NoIDs", root));
        var method = new Method(root);
        // PGMIDFactory turns a step into a PropertyValueId and, given the symbol table, turns an
        // ID back into its symbol.
        var factory = new PGMIDFactory();

        // A step on a ramp-syntax time program gets a ramp ID.
        PropertyValueId rampID = factory.Create(method.Put(20000, MethodTime.FromMinutes(2.0), ramp, 10.0));
        PropertyValueId tempID = factory.Create(method.Put(-40000, MethodTime.Initial, temp, 35.0));
        // A command step at the initial time still gets a time ID.
        PropertyValueId acqOnID = factory.Create(method.Put(10000, MethodTime.Initial, acqOn));

        Assert.True(rampID.IsRamp());
        // The struct's name becomes the parent part of the ID.
        Assert.True(tempID.AreSame(Id(EPropertyValueType.Initial, "Temp", "Oven")));
        // Resolving the ID returns the very same symbol instance.
        Assert.Same(temp, factory.Create(root, tempID));
        Assert.True(acqOnID.IsTime());
        // No ID is made for a symbol whose device lacks the ID properties.
        Assert.Null(factory.Create(orphan));
    }
}
