/*
 * Drives the driver's method editor pages end to end. A package definition written beside the
 * driver assembly names a method screen and a process module, each over an in-memory method
 * document. Devices built in the host carry their settings in their symbols, and OpenEditor joins
 * the default page factory to a host editor plug-in. Tests enter a page with a method, type or
 * read values on the screen, leave the page, and check which property steps the method then holds.
 * Each instance writes its own uniquely keyed files and deletes them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.DataValidator;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCUCKeyValue;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using MethodTime = Dionex.Chromeleon.DDK.V2.Symbols.MethodTime;
using INumericSymbolValue = Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue;
using GCMethod = ChromeleonGCDriverMethodOperatorTests.GCMethod;
using Xunit;

// The pages log through DriverLogger and read the property map through XMLStore: NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class CMMethodUITests : IDisposable
{
    // ---- the GC module the package definition names: a method screen and a process IF over one method document ----

    public class Screen : UserControl, IUCUIMethodBase
    {
        /// <summary>
        /// Screen and Module each keep their own document. Values reach the editor only through the
        /// XML that it gets and sets.
        /// </summary>
        public readonly GCMethod Data = new GCMethod();
        /// <summary>
        /// Valid is what ValidateMethodSettings returns; tests set it to false to make leaving or
        /// storing the page fail.
        /// </summary>
        public bool Valid = true;
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace { add { } remove { } }
        public void SetConfigSettings(string xml) { }
        /// <summary>
        /// The editor pushes the method's values in as XML when the page is entered and pulls them
        /// back out on leave or store.
        /// </summary>
        public void SetMethodSettings(string xml) { Data.UpdateByXML(xml); }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public bool ValidateMethodSettings() { return Valid; }
        public void ShowHelp() { }
        public void ActivateTab(int deviceType, int data) { }

        // The user types a value into a field.
        public void Type(string id, double value)
        {
            IUCResourceResult[] results;
            // HoldTime is the one integer field, so it is typed as an int key value, while every
            // other id goes in as a double. The set must succeed for the test to go on.
            IUCKeyValue typed = id == "HoldTime" ? (IUCKeyValue)new UCKeyValueInt(id, (int)value) : new UCKeyValueDouble(id, value);
            Assert.True(new UCResources(new DefaultValueConverter(), Data).SetResourceProperties(new IUCKeyValue[] { typed }, false, out results));
        }

        public double Read(string id)
        {
            IUCKeyValue value;
            new UCResources(new DefaultValueConverter(), Data).GetResourceProperty(id, out value);
            // An int field is widened to double, so callers compare every field as a double.
            return value is IUCKeyValueInt ? ((IUCKeyValueInt)value).Value : ((IUCKeyValueDouble)value).Value;
        }
    }

    public class Module : IUCProcessIFMethod, IUCResourcesProvider
    {
        public readonly GCMethod Data = new GCMethod();
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public void GetResourceInterface(string identifier, out IUCResources resources)
        {
            // Only the "method" resource is served; any other identifier gets null.
            resources = identifier == "method" ? new UCResources(new DefaultValueConverter(), Data) : null;
        }
        public void GetMethodSettings(out string xml) { xml = Data.GetXmlValue(); }
        public void SetMethodSettings(string xml) { Data.UpdateByXML(xml); }
        public void GetDefaultMethodSettings(out string xml) { xml = Data.GetDefaultXmlValue(); }
        public bool ValidateEntireMethod() { return true; }
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = ""; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
    }

    // The driver's default configuration: the page factory takes only its device settings factory (the GC one, as the
    // HS-20 configuration makes it). DDKConfiguration's constructor reads a shared DefaultConfiguration.xml, so it is not used.
    sealed class Config : IConfiguration
    {
        private readonly IDeviceSettingsFactory _factory;
        /// <summary>
        /// Built on the instance key, the same key the devices store, so each test reads only its
        /// own package files.
        /// </summary>
        public Config(string key) { _factory = new DeviceSettingsFactory(key, new ConverterSignalSettings(), new NullRackSettingsFactory()); }
        public IDeviceSettingsFactory GetDeviceSettingsFactory() { return _factory; }
        public bool IsSimulationMode { get { return false; } }
        public string DeviceName { get { return "GC"; } }
        /// <summary>
        /// Members the page path does not read throw, so any unexpected use fails the test at once.
        /// </summary>
        public string PackageKey { get { throw new NotSupportedException(); } }
        public string ConnectionType { get { throw new NotSupportedException(); } }
        public string ConnectionInfo { get { throw new NotSupportedException(); } }
        public bool IsDefault { get { return true; } }
        public List<IDeviceSettings> DeviceSettingsList { get { throw new NotSupportedException(); } }
        public string ToXMLString() { throw new NotSupportedException(); }
        public bool TryCreateChanged(string configXML, out IConfiguration created) { throw new NotSupportedException(); }
        public SequenceProcessInfo GetSequenceProcessInfo() { throw new NotSupportedException(); }
        public string DriverName { get { return "GC-Test"; } }
    }

    /// <summary>
    /// The package files are written into the driver assembly's folder, and that same folder is
    /// given as the package path.
    /// </summary>
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
    /// <summary>
    /// A new GUID per instance keeps the file names of different tests apart.
    /// </summary>
    private readonly string _key = "T040_" + Guid.NewGuid().ToString("N");
    private readonly string _map;
    private readonly List<string> _files = new List<string>();

    public CMMethodUITests()
    {
        _map = _key + "_Map.xml";
        // The map links symbol names to screen ids: Temperature to ColumnTemp, InjMode to InjMode,
        // and Hold to HoldTime. Extra has no entry, so it is not on the page.
        Write(_map, "<ArrayOfPropertyIDMap>" + Entry("Temperature", "ColumnTemp") + Entry("InjMode", "InjMode") + Entry("Hold", "HoldTime") + "</ArrayOfPropertyIDMap>");
        // The definition points its MethodUI and ProcessIF components at the Screen and Module
        // classes of this test assembly, under module category GC.
        string definition = Write(_key + "_Definition.xml", "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>GC</ID>" +
            Component("MethodUI", typeof(Screen)) + Component("ProcessIF", typeof(Module)) + "</ModuleCategory></PackageDefinition>");
        // The package info embeds the definition file's path together with the folder that holds
        // it.
        Write(_key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
    }

    public void Dispose()
    {
        // Deletes every file that Write created for this instance.
        _files.ForEach(File.Delete);
    }

    private string Write(string name, string text)
    {
        string path = Path.Combine(DriverFolder, name);
        File.WriteAllText(path, text);
        // Each written path is recorded so Dispose can delete it.
        _files.Add(path);
        return path;
    }

    private static string Entry(string ddkName, string ucID)
    {
        return "<PropertyIDMap><ModuleID>GC</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    private static string Component(string element, Type type)
    {
        // The assembly location and full class name let the definition name a class in this test
        // assembly.
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + type.FullName + "</ClassName></" + element + ">";
    }

    // ---- the instrument as the driver leaves it in the host: devices whose symbols carry their settings ----

    private static XElement Signal(string id, string name, string type)
    {
        return new XElement("Signal", new XElement("SignalID", id), new XElement("ModuleID", "GC"), new XElement("TraceNum", 1), new XElement("Type", type),
            new XElement("Enabled", "true"), new XElement("Name", name), new XElement("Factor", 1), new XElement("Unit", "mV"), new XElement("XUnit", "min"));
    }

    private static string DeviceXml(string name, int order, params XElement[] signals)
    {
        // ModuleID GC and DeviceOrder together form the prefix of method ids, so order 1 gives
        // GC1. Signals lists the device's signals by id and name.
        return new XElement("Device", new XAttribute("name", "GC2030"), new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", "GC"), new XElement("UnitID", "GC"), new XElement("DeviceOrder", order),
            new XElement("ModelName", "GC-M"), new XElement("CBMConfiguration", "<Config />"), new XElement("Signals", signals)).ToString();
    }

    /// <summary>
    /// A new host per instance, so symbols and methods never carry over between tests.
    /// </summary>
    private readonly DDKHost _host = new DDKHost("GC-1");

    // A device with the method settings the map names (and one more), its settings stored in its symbol.
    private IDevice Device(string name, int order, string packageKey, params XElement[] signals)
    {
        IDDK ddk = _host;
        IDevice device = ddk.CreateDevice(name, name);
        // Temperature starts at 50, Hold at 5 and InjMode at 0. These are the values a page shows
        // for fields the method has no step for.
        IDoubleProperty temperature = device.CreateProperty("Temperature", "", ddk.CreateDouble(0, 450, 1));
        temperature.Writeable = true;
        temperature.Update(50);
        IDoubleProperty hold = device.CreateProperty("Hold", "", ddk.CreateDouble(0, 100, 0));
        hold.Writeable = true;
        hold.Update(5);
        IIntProperty injMode = device.CreateProperty("InjMode", "", ddk.CreateInt(0, 1));
        injMode.Writeable = true;
        injMode.Update(0);
        // Extra is writable but unmapped, so a step for it shows what writing the page does to the
        // device's other steps.
        device.CreateProperty("Extra", "", ddk.CreateDouble(0, 10, 1)).Writeable = true;
        // The device XML and the package key travel in the symbol's additional information. The
        // key decides whether an installed package, and so a page, exists for the device.
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(DeviceXml(name, order, signals), packageKey).ToXML());
        return device;
    }

    private IMethodOperatorFactory Operators()
    {
        var map = new MapConverterFactory(_map, new EnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        // Assembles the default method operators around the map file, using one resolver for both
        // id resolution and validation.
        return new MethodOperatorFactoryBase(map, resolver, new DefaultValueUpdator(), new DefaultPropertyValueInternalToXML(),
            new DefaultPropertyValueFactory(new NullPropertyFilter()), new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()),
            new DefaultMethodStoreIgnoreList());
    }

    // The editor plug-in as a GC family joins it: the default page factory under PGMEditorPlugIn.
    private IEditorPlugIn OpenEditor(IDevice device)
    {
        var pages = new DefaultMethodPageFactory("Calvetix.Test", Operators(), new NullRelatedValueFactoryCreator(), new NullUCtoDDKPrePostConverterFactory(),
            new ChSymbolQuery(), new DefaultModuleIDtoOrder(), new DefaultMethodPageIconProvider(), new Config(_key), new List<string>());
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.Test", device);
        // Fills the host's plug-in with device models and their pages; later lookups read them
        // back from the plug-in.
        new PGMEditorPlugIn("GC", pages, null).Initialize(plugIn);
        return plugIn;
    }

    private static IPage MethodPage(IEditorPlugIn plugIn)
    {
        // Each Single call requires exactly one model, one view and one page, and throws
        // otherwise.
        return plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
    }

    private static Screen ScreenOf(IPage page)
    {
        // The screen is hosted inside the page's control rather than being the control itself.
        return page.Control.Controls.OfType<Screen>().Single();
    }

    // The property steps of the method: "Device.Symbol@time" -> value.
    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), step.ValueExpression.ValueAsConstantString);
        return steps;
    }

    private static void SetStep(IEditMethod method, Client.ISymbol symbol, MethodTime time, double value)
    {
        ISymbolStep step = method.CreateStep(symbol, null);
        ((INumericSymbolValue)((IPropertyStep)step).SymbolValue).Value = value;
        method.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
    }

    // ---- job ----

    [Fact]
    public void ThePageOfADeviceShowsItsSettingsAndAValueChangedOnItIsWrittenIntoTheMethod()
    {
        IDevice gc = Device("GC", 1, _key);
        IEditorPlugIn plugIn = OpenEditor(gc);
        IPage page = MethodPage(plugIn);
        IEditMethod method = _host.CreateMethod(EditMode.Method);

        // On entry the screen receives the symbol's 50, since the method has no step yet.
        _host.EnterPage(page, method);
        Screen screen = ScreenOf(page);
        Assert.Equal(50.0, screen.Read("ColumnTemp"));
        // Typing changes only the screen's document until the page is left.
        screen.Type("ColumnTemp", 120.5);

        // No failures means the page was written into the method. The untouched Hold and InjMode
        // are written too, as initial steps of 5 and 0.
        Assert.Empty(_host.LeavePage(page));
        Assert.Equal("120.5", Steps(method)["GC.Temperature@Init"]);
        Assert.Equal("5", Steps(method)["GC.Hold@Init"]);
        Assert.Equal("0", Steps(method)["GC.InjMode@Init"]);
    }

    // ---- rules and error paths ----

    [Fact]
    public void EveryDeviceWithAnInstalledPackageGetsItsPageAndADeviceWithoutOneGetsNone()
    {
        IDevice gc = Device("GC", 1, _key);
        // Valve shares the instance key, while Unknown's key names no package files. As a result
        // only GC and Valve get pages.
        Device("Valve", 2, _key).SetOwner(gc);
        Device("Unknown", 3, "T040_missing_" + Guid.NewGuid().ToString("N")).SetOwner(gc);

        IEditorPlugIn plugIn = OpenEditor(gc);

        Assert.Equal(new[] { "GC", "Valve" }, plugIn.DeviceModels.Select(m => m.EditorDeviceViews.Single().Pages.Single().Caption).OrderBy(c => c));
        // Each device's wizard page reuses the same control as its editor page.
        Assert.All(plugIn.DeviceModels, m => Assert.Same(m.EditorDeviceViews.Single().Pages.Single().Control, m.WizardPages.Single().Control));
    }

    [Fact]
    public void OnlyTheDevicesAuxChannelsAreAddedToTheMethodsDataAcquisition()
    {
        IDDK ddk = _host;
        // Only AUX1 has type Aux; FID1 is a chromatogram signal and must stay out of data
        // acquisition.
        IDevice gc = Device("GC", 1, _key, Signal("S1", "FID1", "Chromatogram"), Signal("S2", "AUX1", "Aux"));
        ddk.CreateChannel("FID1", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(gc);
        ddk.CreateChannel("AUX1", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(gc);

        IEditorPlugIn plugIn = OpenEditor(gc);

        Assert.Equal(new[] { "AUX1" }, plugIn.System.DataAcquisition.Channels.Select(c => c.Name));
    }

    [Fact]
    public void EnteringThePageLoadsTheMethodsValuesAndTheSymbolsValuesForTheRest()
    {
        IDevice gc = Device("GC", 1, _key);
        ((IDoubleProperty)_host.Find("GC.Hold")).Update(7);
        IPage page = MethodPage(OpenEditor(gc));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // The method's initial step of 200 wins over the symbol's 50.
        SetStep(method, (Client.ISymbol)_host.Find("GC.Temperature"), MethodTime.Initial, 200);

        _host.EnterPage(page, method);

        Assert.Equal(200.0, ScreenOf(page).Read("ColumnTemp"));
        Assert.Equal(7.0, ScreenOf(page).Read("HoldTime"));
    }

    [Fact]
    public void WritingThePageReplacesTheDevicesOtherStepsAndLeavesOtherDevicesSteps()
    {
        IDevice gc = Device("GC", 1, _key);
        Device("Other", 1, _key);
        IPage page = MethodPage(OpenEditor(gc));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // A GC step at minute 1 for the unmapped Extra is dropped when the page is written.
        // Other's step at the initial time is kept.
        SetStep(method, (Client.ISymbol)_host.Find("GC.Extra"), MethodTime.FromMinutes(1), 3);
        SetStep(method, (Client.ISymbol)_host.Find("Other.Temperature"), MethodTime.Initial, 90);

        _host.EnterPage(page, method);
        Assert.Empty(_host.LeavePage(page));

        Assert.False(Steps(method).ContainsKey("GC.Extra@1"));
        Assert.Equal("50", Steps(method)["GC.Temperature@Init"]);
        Assert.Equal("90", Steps(method)["Other.Temperature@Init"]);
    }

    [Fact]
    public void AnInvalidPageIsNotWrittenAndLeavingItReportsTheFailure()
    {
        IPage page = MethodPage(OpenEditor(Device("GC", 1, _key)));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        // The screen now fails validation, so leaving must write nothing and report both failures.
        ScreenOf(page).Valid = false;

        IList<string> failures = _host.LeavePage(page);

        Assert.Contains("Property value validation failed.", failures);
        Assert.Contains("Method validation failed.", failures);
        Assert.Empty(Steps(method));
    }

    [Fact]
    public void StoreKeepsOnlyValidSettingsAndCancelGoesBackToThem()
    {
        IPage page = MethodPage(OpenEditor(Device("GC", 1, _key)));
        _host.EnterPage(page, _host.CreateMethod(EditMode.Method));
        Screen screen = ScreenOf(page);
        // Store keeps the current settings only when the screen validates, and Cancel goes back to
        // the last stored ones.
        var cancelable = (IPageCancelable)page.Control;

        screen.Type("ColumnTemp", 60);
        // With nothing stored since entering, Cancel leaves the typed 60 in place.
        cancelable.Cancel();
        Assert.Equal(60.0, screen.Read("ColumnTemp"));

        screen.Type("ColumnTemp", 120);
        cancelable.Store();
        screen.Type("ColumnTemp", 200);
        screen.Valid = false;
        // This Store is refused because Valid is false, so Cancel returns to 120 rather than 200.
        cancelable.Store();
        cancelable.Cancel();
        Assert.Equal(120.0, screen.Read("ColumnTemp"));
    }

    [Fact]
    public void MethodSymbolsAndIdsMapThroughTheDevicesUnitOrderSignalAndTime()
    {
        IDDK ddk = _host;
        IDevice gc = Device("GC", 1, _key, Signal("S1", "FID1", "Chromatogram"));
        ddk.CreateChannel("FID1", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(gc);
        Device("Other", 2, _key);
        // The device information is built for GC alone, so symbols and ids of Other fall outside
        // its converter.
        var info = new DeviceInformation("Calvetix.Test", "GC", (Client.ISymbol)gc, new ChSymbolQuery(), null, new Config(_key).GetDeviceSettingsFactory());
        SymbolToIDConverter converter = info.CreateConverter();
        var temperature = (Client.ISymbol)_host.Find("GC.Temperature");
        var acqOn = (Client.ISymbol)_host.Find("GC.FID1.AcqOn");

        // The true flag gives the initial-time id GC1.Temperature; false adds the @Time segment
        // used for timed steps.
        Assert.Equal("GC1.Temperature", converter.CreatePropertyValueID(temperature, true));
        Assert.Equal("GC1.@Time.Temperature", converter.CreatePropertyValueID(temperature, false));
        // Channel FID1's AcqOn maps through the signal named FID1 to its id S1.
        Assert.Equal("GC1.@Signal#S1.AcqOn", converter.CreatePropertyValueID(acqOn, true));
        // A symbol of another device yields an empty id.
        Assert.Equal(string.Empty, converter.CreatePropertyValueID((Client.ISymbol)_host.Find("Other.Temperature"), true));

        Assert.Same(temperature, converter.CreateSymbol("GC1.Temperature"));
        Assert.Same(acqOn, converter.CreateSymbol("GC1.@Signal#S1.AcqOn"));
        // Ids with another order or an unknown signal resolve to no symbol, while
        // CreateSymbolFulPath returns GC2.Temperature unchanged.
        Assert.Null(converter.CreateSymbol("GC2.Temperature"));
        Assert.Null(converter.CreateSymbol("GC1.@Signal#S9.AcqOn"));
        Assert.Equal("GC2.Temperature", converter.CreateSymbolFulPath("GC2.Temperature"));
    }

    [Fact]
    public void MethodStepsOverrideTheSymbolsValuesAndStepsOfOtherDevicesAreSkipped()
    {
        IDevice gc = Device("GC", 1, _key);
        Device("Other", 1, _key);
        var info = new DeviceInformation("Calvetix.Test", "GC", (Client.ISymbol)gc, new ChSymbolQuery(), null, new Config(_key).GetDeviceSettingsFactory());
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        SetStep(method, (Client.ISymbol)_host.Find("GC.Temperature"), MethodTime.Initial, 80);
        SetStep(method, (Client.ISymbol)_host.Find("GC.Hold"), MethodTime.FromMinutes(2), 9);
        SetStep(method, (Client.ISymbol)_host.Find("Other.Temperature"), MethodTime.Initial, 90);
        var factory = new DefaultPropertyValueFactory(new NullPropertyFilter());

        // With true, symbol values fill in the settings the method lacks. The result is Hold 5 at
        // the initial time next to the timed Hold 9 and the method's Temperature 80, with Other's
        // step skipped.
        var filled = factory.CreateByStages(info, method.Stages, true).ToDictionary(v => v.ID, v => new PropertyValueToPrimitiveValue().GetPrimitiveValue(v));
        // With false, only this device's own method steps come back: the initial Temperature and
        // the timed Hold.
        var written = factory.CreateByStages(info, method.Stages, false).Select(v => v.ID);

        Assert.Equal(80.0, filled["GC1.Temperature"]);
        Assert.Equal(5.0, filled["GC1.Hold"]);
        Assert.Equal(9.0, filled["GC1.@Time.Hold"]);
        Assert.Equal(new[] { "GC1.@Time.Hold", "GC1.Temperature" }, written.OrderBy(id => id));
    }
}
