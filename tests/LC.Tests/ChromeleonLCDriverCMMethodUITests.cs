/*
 * Checks the LC method editor pages. Each test registers a package with one OVEN module loaded
 * from an assembly beside the host assemblies, then creates host devices whose symbols carry their
 * stored settings. It then opens the editor plug-in on a device and checks how the module's
 * screen, the method steps and validation work together. The constructor writes a property map
 * that pairs Temperature with Temperature, and a default configuration naming the test key.
 * Package writes a package-info file and swaps in the package XML, and Dispose deletes every file
 * written. All devices, methods and pages of a test live on the one _host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMMethodUI;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using MethodTime = Dionex.Chromeleon.DDK.V2.Symbols.MethodTime;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;
using Xunit;

// The LC method editor base (077) as the CBM20A (073) and LCi series (092) editor plug-ins join it: the family's
// package names its oven module (154 for CBM20A, 173 for the LCi series' LC2030 modules), the pages open on a
// method of the stand-in host and a value changed on the module's screen is written into the method.
public class ChromeleonLCDriverCMMethodUITests : IDisposable
{
    /// <summary>
    /// Assembly and namespace names of the two oven modules; Component, Configured and Package load
    /// their ConfigIF, ProcessIF and MethodUI types by these names.
    /// </summary>
    private const string Cbm20aOven = "Calvetix.LCDriver.CBM20A.Oven";
    private const string LciOven = "Calvetix.LCDriver.LC2030.Oven";

    /// <summary>
    /// New per test instance, so the files and packages of one test never share names with
    /// another's.
    /// </summary>
    private readonly string _key = "T077_" + Guid.NewGuid().ToString("N");
    private readonly string _map;
    private readonly string _defaultConfig;
    private readonly List<string> _files = new List<string>();
    private readonly DDKHost _host = new DDKHost("LC-1");

    public ChromeleonLCDriverCMMethodUITests()
    {
        _map = _key + "_Map.xml";
        // The map sits beside the SymbolAdditionalInfo assembly under a key-specific name, and
        // Operators reads it by that name.
        Write(typeof(SymbolAdditionalInfo), _map, "<ArrayOfPropertyIDMap>" + Entry("Temperature", "Temperature") + "</ArrayOfPropertyIDMap>");
        _defaultConfig = _key + "_Default.xml";
        // The default configuration is written beside the DDKConfiguration assembly with an empty
        // device list; Config passes its name on.
        Write(typeof(DDKConfiguration), _defaultConfig, "<Configuration><Driver><PackageKey>" + _key + "</PackageKey><DeviceList /></Driver></Configuration>");
    }

    public void Dispose()
    {
        _files.ForEach(File.Delete);
    }

    /// <summary>
    /// Writes beside the assembly of the given type and records the path so Dispose deletes it.
    /// </summary>
    private void Write(Type besides, string name, string text)
    {
        string path = Path.Combine(Path.GetDirectoryName(besides.Assembly.Location), name);
        File.WriteAllText(path, text);
        _files.Add(path);
    }

    private static string Entry(string ddkName, string ucID)
    {
        // Every map entry belongs to the OVEN module.
        return "<PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>" + ddkName + "</DDKName><UCID>" + ucID + "</UCID></PropertyIDMap>";
    }

    private static string Component(string tag, string module, string className)
    {
        // Uses the full path of the module's dll beside UCCreator's assembly, and the class name
        // is the module name plus the class, e.g. module + ".ConfigIF".
        string file = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), module + ".dll");
        return "<" + tag + "><RelativeAssemblyPath>" + file + "</RelativeAssemblyPath><ClassName>" + module + "." + className + "</ClassName></" + tag + ">";
    }

    // The family's package (this test assembly's IPackage, as 011/012 are installed): one oven module.
    private string Package(string module)
    {
        // The suffix is the module name's length; both oven constants are 29 characters long, and
        // each test instance calls Package only once with its own _key, so keys do not clash.
        string key = _key + module.Length;
        Write(typeof(UCCreator), key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        // The package XML is static and read during GetPackage, so it is set only around that call
        // and restored in finally even when the assertion fails.
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>LC</NameResource><Order>1</Order><ModuleCategory><ID>OVEN</ID><NameResource>OVEN</NameResource>" +
            Component("ConfigIF", module, "ConfigIF") + Component("ProcessIF", module, "ProcessIF") + Component("MethodUI", module, "MethodUI") + "</ModuleCategory></PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(key));
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
        }
        return key;
    }

    private static XElement Signal(string id, string name, string type)
    {
        // One signal of the OVEN module on trace 1; the type text, e.g. "Chromatogram" or "Aux",
        // decides which channels join data acquisition.
        return new XElement("Signal", new XElement("SignalID", id), new XElement("ModuleID", "OVEN"), new XElement("TraceNum", 1), new XElement("Type", type),
            new XElement("Enabled", "true"), new XElement("Name", name), new XElement("Factor", 1), new XElement("Unit", "mV"), new XElement("XUnit", "min"));
    }

    // A device as the LC driver (075/076) leaves it: writable symbols, its settings stored in the symbol.
    private IDevice Device(string name, int order, string packageKey, string module, params XElement[] signals)
    {
        // The module's ConfigIF runs before the device exists, and its output becomes the stored
        // CBMConfiguration.
        string config = Configured(module);
        IDDK ddk = _host;
        IDevice device = ddk.CreateDevice(name, name);
        // Temperature is writable and starts at 40, which is what the editor shows when the method
        // has no step for it.
        IDoubleProperty temperature = device.CreateProperty("Temperature", "", ddk.CreateDouble(0, 100, 1));
        temperature.Writeable = true;
        temperature.Update(40);
        // Extra is a second writable property, used to show that storing replaces the device's
        // other steps.
        device.CreateProperty("Extra", "", ddk.CreateDouble(0, 10, 1)).Writeable = true;
        string xml = new XElement("Device", new XElement("Parameter", new XAttribute("name", "Device Name"), name), new XElement("Enabled", "true"),
            new XElement("ModuleID", "OVEN"), new XElement("UnitID", "OVEN"), new XElement("DeviceOrder", order), new XElement("ModelName", "CTO"),
            new XElement("CBMConfiguration", config), new XElement("Signals", signals)).ToString();
        // The settings and the package key go into the symbol's additional information, where the
        // editor finds the device's package.
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(xml, packageKey).ToXML());
        return device;
    }

    // The oven's configuration as auto configuration reports it (CTO-20AC on a CBM20A; the LC-2030C's own oven).
    private static string Configured(string module)
    {
        // Only the integrated oven is reported with three further empty configuration entries
        // after its own unit.
        bool integrated = module == LciOven;
        var unit = new CbmConfigData { ID = (ushort)(integrated ? LCID.LC2030C : LCID.CTO20AC), Port = 0, Name = "OVEN", ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN,
            ID = unit.ID,
            Configurations = integrated ? new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() } : new[] { unit },
            Option = new byte[0x22],
        };
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        // Loads the module assembly by name; GetType with throwOnError true throws
        // TypeLoadException when the ConfigIF type is missing.
        var config = (IUCConfigIFAutoCFGBase)Activator.CreateInstance(Assembly.Load(module).GetType(module + ".ConfigIF", true));
        // The serialized auto-configuration goes in, and the module's own configuration settings
        // XML comes out for the device.
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    private IConfiguration Config(string packageKey)
    {
        // Settings come from the given package key, and the default configuration file completes
        // them.
        return new DDKConfiguration(packageKey, "LC-Test", new DefaultDeviceSettingsFactory(packageKey, new DefaultConverterSignalSettings(), new NullRackSettingsFactory()), _defaultConfig);
    }

    private IMethodOperatorFactory Operators()
    {
        // A new operator factory per call; the validator and the value factory share one resolver
        // and one map built from the key-specific file.
        var map = new MapConverterFactory(_map, new DefaultEnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        return new MethodOperatorFactoryBase(map, resolver, new DefaultValueUpdator(), new DefaultPropertyValueInternalToXML(),
            new DefaultPropertyValueFactory(new NullPropertyFilter()), new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()),
            new DefaultMethodStoreIgnoreList());
    }

    // The editor plug-in as 073 (CBM20A) and 092 (LCi series) build it around PGMEditorPlugIn.
    private IEditorPlugIn OpenEditor(string driverID, string packageKey, IDevice device, IChSymbolQuery query)
    {
        var pages = new DefaultMethodPageFactory(driverID, Operators(), new NullRelatedValueFactoryCreator(), new NullUCtoDDKPrePostConverterFactory(),
            query, new DefaultModuleIDtoOrder(), new DefaultMethodPageIconProvider(), Config(packageKey), new List<string>());
        // The host creates the plug-in for the device, and PGMEditorPlugIn then fills in its
        // device models, pages and data acquisition from the page factory.
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn(driverID, device);
        new PGMEditorPlugIn("LC", pages, new DefaultOnlineDlgPageFactory()).Initialize(plugIn);
        return plugIn;
    }

    private static IPage MethodPage(IEditorPlugIn plugIn)
    {
        // Single throws unless there is exactly one device model, one view and one page.
        return plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
    }

    private static IUCUIMethodBase ScreenOf(IPage page)
    {
        // The module's screen is the one child control implementing IUCUIMethodBase.
        return page.Control.Controls.OfType<IUCUIMethodBase>().Single();
    }

    // The user sets the oven temperature on the module's screen.
    private static void TypeTemperature(IUCUIMethodBase screen, double value)
    {
        // Round-trips the screen's XML, changing only Temperature, whose text is written with the
        // invariant culture so 55.5 stays "55.5" whatever the current culture.
        string xml;
        screen.GetMethodSettings(out xml);
        XDocument doc = XDocument.Parse(xml);
        doc.Root.Element("Temperature").Value = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        screen.SetMethodSettings(doc.ToString());
    }

    private static double TemperatureOn(IUCUIMethodBase screen)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        return double.Parse(XDocument.Parse(xml).Root.Element("Temperature").Value, System.Globalization.CultureInfo.InvariantCulture);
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

    // ---- jobs ----

    [Theory]
    [InlineData("Calvetix.CBM20A", Cbm20aOven, false)]
    [InlineData("Calvetix.LCiSeries", LciOven, true)]
    public void TheFamilysEditorOpensTheModulePageWithTheMethodAndWritesAChangedValueIntoIt(string driverID, string module, bool onOwner)
    {
        // Each theory row runs in a fresh instance, so each gets its own package key and files.
        string key = Package(module);
        IDevice oven = Device("Oven", 1, key, module);
        // The row with onOwner true uses ChSymbolQueryOnOwner, which the LCi editor plug-in
        // passes; the other row uses ChSymbolQuery.
        IPage page = MethodPage(OpenEditor(driverID, key, oven, onOwner ? (IChSymbolQuery)new ChSymbolQueryOnOwner() : new ChSymbolQuery()));
        IEditMethod method = _host.CreateMethod(EditMode.Method);

        _host.EnterPage(page, method);
        IUCUIMethodBase screen = ScreenOf(page);
        // Without a step in the method, the screen shows the symbol's value of 40.
        Assert.Equal(40.0, TemperatureOn(screen));
        TypeTemperature(screen, 55);

        // LeavePage returns the failures; an empty list means the changed value was written into
        // the method.
        Assert.Empty(_host.LeavePage(page));
        // 55 lands as an initial step on Oven.Temperature.
        Assert.Equal("55", Steps(method)["Oven.Temperature@Init"]);
    }

    // ---- rules and error paths ----

    private DeviceInformation Information(IDevice device, string key)
    {
        // Device information for the CBM20A editor over the device's symbol, with the settings
        // factory of the key's configuration.
        return new DeviceInformation("Calvetix.CBM20A", device.Name, (Client.ISymbol)device, new ChSymbolQuery(), null, Config(key).GetDeviceSettingsFactory());
    }

    private static void SetStep(IEditMethod method, Client.ISymbol symbol, MethodTime time, double value)
    {
        // A step for the symbol whose numeric value is set directly, then added under the time
        // step for that time, which is created when missing.
        ISymbolStep step = method.CreateStep(symbol, null);
        ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)((IPropertyStep)step).SymbolValue).Value = value;
        method.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
    }

    [Fact]
    public void InitialValuesAreStoredAtTheMethodsStartAndTimedValuesAtTheirTimeReplacingTheDevicesOtherSteps()
    {
        string key = Package(Cbm20aOven);
        IDevice oven = Device("Oven", 1, key, Cbm20aOven);
        Device("Other", 2, key, Cbm20aOven);
        IPage page = MethodPage(OpenEditor("Calvetix.CBM20A", key, oven, new ChSymbolQuery()));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // Oven has Extra at 1 min, and Other has Temperature initially at 30, before the store
        // runs.
        SetStep(method, (Client.ISymbol)_host.Find("Oven.Extra"), MethodTime.FromMinutes(1), 3);
        SetStep(method, (Client.ISymbol)_host.Find("Other.Temperature"), MethodTime.Initial, 30);

        // Storing Oven's values replaces Oven's steps: Temperature 45 initially and 50 at 2.5 min,
        // with Oven.Extra removed and Other's step kept.
        Operators().CreateStore("LC-1", Information(oven, key)).StoreWithReplacing(new List<IPropertyValueInternal>
        {
            new PropertyValue<double>("OVEN1.Temperature", 45),
            new PropertyValue<double>("OVEN1.@Time.Temperature", 2.5, 50),
        }, method, page, false);

        var steps = Steps(method);
        Assert.Equal("45", steps["Oven.Temperature@Init"]);
        Assert.Equal("50", steps["Oven.Temperature@2.5"]);
        Assert.False(steps.ContainsKey("Oven.Extra@1"));
        Assert.Equal("30", steps["Other.Temperature@Init"]);
    }

    [Fact]
    public void EnteringThePageShowsTheMethodsStepOverTheSymbolsValue()
    {
        string key = Package(Cbm20aOven);
        IDevice oven = Device("Oven", 1, key, Cbm20aOven);
        IPage page = MethodPage(OpenEditor("Calvetix.CBM20A", key, oven, new ChSymbolQuery()));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // A method step of 62 is present before the page is entered.
        SetStep(method, (Client.ISymbol)_host.Find("Oven.Temperature"), MethodTime.Initial, 62);

        _host.EnterPage(page, method);

        // The step's 62 wins over the symbol's 40.
        Assert.Equal(62.0, TemperatureOn(ScreenOf(page)));
    }

    [Fact]
    public void OnlyDevicesWhosePackageIsInstalledGetAPageAndOnlyAuxChannelsJoinTheDataAcquisition()
    {
        IDDK ddk = _host;
        string key = Package(Cbm20aOven);
        IDevice oven = Device("Oven", 1, key, Cbm20aOven, Signal("S1", "UV1", "Chromatogram"), Signal("S2", "AUX1", "Aux"));
        // Both channels are owned by the oven, but only the one whose signal type is Aux may join
        // data acquisition.
        ddk.CreateChannel("UV1", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(oven);
        ddk.CreateChannel("AUX1", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(oven);
        // A device whose package key was never installed, owned by the oven, must not get a page.
        Device("Unknown", 2, "T077_missing_" + Guid.NewGuid().ToString("N"), Cbm20aOven).SetOwner(oven);

        IEditorPlugIn plugIn = OpenEditor("Calvetix.CBM20A", key, oven, new ChSymbolQuery());

        Assert.Equal("Oven", MethodPage(plugIn).Caption);
        // The wizard page reuses the method page's control.
        Assert.Same(MethodPage(plugIn).Control, plugIn.DeviceModels.Single().WizardPages.Single().Control);
        Assert.Equal(new[] { "AUX1" }, plugIn.System.DataAcquisition.Channels.Select(c => c.Name));
    }

    [Fact]
    public void AnInvalidPageIsNotWrittenAndLeavingItReportsTheFailure()
    {
        string key = Package(Cbm20aOven);
        IPage page = MethodPage(OpenEditor("Calvetix.CBM20A", key, Device("Oven", 1, key, Cbm20aOven), new ChSymbolQuery()));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        // 95 is rejected by the module's validation, as the failure message below shows.
        TypeTemperature(ScreenOf(page), 95);

        IList<string> failures = _host.LeavePage(page);

        Assert.Contains("Property value validation failed.", failures);
        // A failed page writes no step at all into the method.
        Assert.Empty(Steps(method));
    }
}
