/*
 * Opens the HS-20 method editor plug-in on a sampler device built by hand in a DDKHost, and checks
 * how its page reads and writes method steps. The constructor installs the package under a
 * per-test key: a definition copy pointing at the module assembly, key-named package info, the
 * method property map and a default configuration, with Put recording the originals for Dispose.
 * Device creates the sampler's double and int symbols, fills them with DefaultValues, which maps
 * the module's own default method through the property map, and stores the device XML with the
 * package key. Tests Open the plug-in, enter its single page with a method, edit the screen's
 * settings XML through Type, leave the page and collect the resulting steps with Steps. The
 * store-ignore list and the order and icon providers are called directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.CMMethodUI;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.ChromeleonGCDriver.HS20.PGMEditor;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.GCDriver.HS20;
using Calvetix.GCDriver.HS20Config;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using MethodTime = Dionex.Chromeleon.DDK.V2.Symbols.MethodTime;
using INumericSymbolValue = Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue;

// The HS-20 method editor plug-in (part 058) as the data system opens it: DDKHost.CreateEditorPlugIn for
// the HS-20 device, Initialize, then each page entered with a method and left again. The pages are the HS-20
// module's (124) method screen and process IF from the HS20 package, converted through MethodPropertyMap.xml
// (060). DefaultConfiguration.xml and the package info are shared names beside the driver's assemblies: they
// are put in place for each test and what was there before is put back.
[Collection("GC configuration forms")]
public class HS20MethodEditorTests : IDisposable
{
    private readonly Dictionary<string, string> _saved = new Dictionary<string, string>();
    // Package definitions are cached per key for the whole process: each test installs the HS-20 package under its own key.
    private readonly string _key = "T058_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Per-test definition path built from _key; Dispose deletes it.
    /// </summary>
    private readonly string _definition;
    /// <summary>
    /// xUnit creates a new instance for each test, so each test has its own host and devices.
    /// </summary>
    private readonly DDKHost _host = new DDKHost("HS20-58");

    private void Put(string path, string text)
    {
        if (!_saved.ContainsKey(path))
            _saved[path] = File.Exists(path) ? File.ReadAllText(path) : null;
        if (text == null) File.Delete(path); else File.WriteAllText(path, text);
    }

    public HS20MethodEditorTests()
    {
        string output = Path.GetDirectoryName(new Uri(typeof(HS20PGMEditorPlugIn).Assembly.CodeBase).LocalPath);
        string infrastructure = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        _definition = Path.Combine(Path.GetTempPath(), _key + "_Definition.xml");
        // The module assembly path is the location of the assembly that holds HS20MethodUI.
        File.WriteAllText(_definition, File.ReadAllText(Path.Combine(output, "HS20_PackageDefinition.xml"))
            .Replace(">Calvetix.GCDriver.HS20.dll<", ">" + typeof(HS20MethodUI).Assembly.Location + "<"));
        // The package info's file name carries the key, which is how the key given to Device
        // reaches the package.
        Put(Path.Combine(infrastructure, _key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + Path.GetFileName(_definition) + "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
        // The map is copied only when the infrastructure assembly loads from outside the build
        // output.
        if (!string.Equals(infrastructure, output, StringComparison.Ordinal))
            Put(Path.Combine(infrastructure, "MethodPropertyMap.xml"), File.ReadAllText(Path.Combine(output, "MethodPropertyMap.xml")));
        // The plug-in's HS-20 configuration reads the driver's default configuration.
        Put(Path.Combine(Path.GetDirectoryName(typeof(DDKConfiguration).Assembly.Location), "DefaultConfiguration.xml"),
            "<Configuration><Driver><PackageKey>HS20</PackageKey><IsSimulationMode>False</IsSimulationMode><DeviceName>HS20</DeviceName>" +
            "<IsDefault>True</IsDefault><ConnectionInfo /><ConnectionType /><DeviceList /></Driver></Configuration>");
    }

    public void Dispose()
    {
        File.Delete(_definition);
        foreach (var pair in _saved.Reverse())
        {
            if (pair.Value == null) File.Delete(pair.Key); else File.WriteAllText(pair.Key, pair.Value);
        }
    }

    // ---- the HS-20 device as the driver leaves it in the host: the sampler's method symbols and its settings ----

    private static string ModuleConfig()
    {
        var config = new HS20ConfigData(true);
        config.SerialNo.UpdateByStringValue("HS20-DEMO");
        config.IsDemoMode.UpdateByBoolValue(true);
        config.UpdateMetaData();
        return config.GetXmlValue();
    }

    private static string DeviceXml(string name, int order)
    {
        // Device XML with unit ID SAMPLER and the given order; the module settings are nested as
        // text in CBMConfiguration.
        return new XElement("Device", new XAttribute("name", "HS20"), new XElement("Parameter", new XAttribute("name", "Device Name"), name),
            new XElement("Enabled", "true"), new XElement("ModuleID", "Calvetix_HS20"), new XElement("UnitID", "SAMPLER"), new XElement("DeviceOrder", order),
            new XElement("ModelName", "HS-20"), new XElement("CBMConfiguration", ModuleConfig()), new XElement("Signals")).ToString();
    }

    /// <summary>
    /// A path with a dot names a property inside a structure; for example, OvenTemperature.Nominal
    /// becomes property Nominal in structure OvenTemperature.
    /// </summary>
    private static readonly string[] Doubles = { "OvenTemperature.Nominal", "SampleLineTemp.Nominal", "TransferLineTemp.Nominal", "TrapCoolingTemp.Nominal",
        "TrapDesorbTemp.Nominal", "TrapEquilibTemp.Nominal", "PressurizeGasPressure", "DryPurgeGasPressure", "EquilibratingTime", "PressurizingTime",
        "PressureEquilibTime", "LoadTime", "LoadEquilibTime", "DryPurgeTime", "InjectionTime", "NeedleFlushTime", "GCCycleTime", "GCReadyLimit",
        "SystemReadyLimit", "TrapCoolingReadyLimit" };
    private static readonly string[] Ints = { "LoopOrTrapMode", "ShakingVial", "MultiInjCount", "GCReadyCheck", "SystemReadyCheck", "TrapCoolingReadyCheck",
        "NeedleCheck", "LeakCheckErrorAction", "Inject" };

    // The sampler's symbols hold the module's default method, as the driver leaves them.
    private static readonly Dictionary<string, double> Defaults = DefaultValues();

    private static Dictionary<string, double> DefaultValues()
    {
        var module = new HS20ProcessIF();
        // The module's default method is built from the same demo settings the device carries.
        module.SetConfigSettings(ModuleConfig());
        string xml;
        module.GetDefaultMethodSettings(out xml);
        XElement method = XElement.Parse(xml);
        var values = new Dictionary<string, double>();
        string map = Path.Combine(Path.GetDirectoryName(new Uri(typeof(HS20PGMEditorPlugIn).Assembly.CodeBase).LocalPath), "MethodPropertyMap.xml");
        // The HS20 rows (the map also holds the PDA family's rows, which name an RCID).
        foreach (XElement row in XElement.Load(map).Elements("PropertyIDMap").Where(r => r.Element("UCID") != null))
        {
            // The first element whose name is the row's UCID; rows whose setting is absent from
            // the method give no default.
            XElement setting = method.Descendants(row.Element("UCID").Value).FirstOrDefault();
            double number;
            if (setting == null) continue;
            // Numbers are parsed with the invariant culture. Any other text becomes 1 if it is
            // exactly "true" and 0 otherwise, so "false" gives 0.
            if (double.TryParse(setting.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number)) values[row.Element("DDKName").Value] = number;
            else values[row.Element("DDKName").Value] = setting.Value == "true" ? 1 : 0;
        }
        return values;
    }

    private IDevice Device(string name, int order, string packageKey)
    {
        IDDK ddk = _host;
        IDevice device = ddk.CreateDevice(name, name);
        foreach (string path in Doubles)
        {
            string[] parts = path.Split('.');
            IDoubleProperty property = parts.Length == 1 ? device.CreateProperty(path, "", ddk.CreateDouble(-100, 1000, 2))
                : Struct(device, parts[0]).CreateProperty(parts[1], "", ddk.CreateDouble(-100, 1000, 2));
            property.Writeable = true;
            // Doubles without a mapped default keep their initial value; ints without one are set
            // to 0.
            if (Defaults.ContainsKey(path)) property.Update(Defaults[path]);
        }
        foreach (string path in Ints)
        {
            IIntProperty property = device.CreateProperty(path, "", ddk.CreateInt(0, 99));
            property.Writeable = true;
            property.Update(Defaults.ContainsKey(path) ? (int)Defaults[path] : 0);
        }
        // The additional information carries the package key the plug-in uses to find the package;
        // an unknown key gives no page.
        device.StoreAdditionalInformation(new SymbolAdditionalInfo(DeviceXml(name, order), packageKey).ToXML());
        return device;
    }

    private static IStruct Struct(IDevice device, string name)
    {
        return device.CreateStruct(name, "");
    }

    private IEditorPlugIn Open(IDevice device)
    {
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.HS20", device);
        // Initialize fills the plug-in's device models and system from the device.
        new HS20PGMEditorPlugIn().Initialize(plugIn);
        return plugIn;
    }

    // The property steps of the method: "Device.Symbol@time" -> value.
    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        // Keys are path@Init or path@minutes, e.g. "HS20.Inject@0". Add throws on a duplicate, so
        // a symbol stepped twice at one time fails the test.
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), step.ValueExpression.ValueAsConstantString);
        return steps;
    }

    private static IPage EditorPage(IEditorPlugIn plugIn)
    {
        // Single at each level: one device model, one view, one page.
        return plugIn.DeviceModels.Single().EditorDeviceViews.Single().Pages.Single();
    }

    private static HS20MethodUI ScreenOf(IPage page)
    {
        return page.Control.Controls.OfType<HS20MethodUI>().Single();
    }

    // The user changes settings on the HS-20 screen: the screen's method with the given settings changed.
    private static void Type(HS20MethodUI screen, params object[] idValues)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        XElement method = XElement.Parse(xml);
        // Takes id and value in pairs; ("ThermostaticTime", 12.5) sets that element to "12.5".
        // Single throws if the id is missing or repeated.
        for (int i = 0; i < idValues.Length; i += 2)
            method.Descendants((string)idValues[i]).Single().Value = idValues[i + 1].ToString();
        // The whole edited method is set back, as a user edit on the screen would leave it.
        screen.SetMethodSettings(method.ToString());
    }

    private static string Read(HS20MethodUI screen, string id)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        return XElement.Parse(xml).Descendants(id).Single().Value;
    }

    private static void SetStep(IEditMethod method, Client.ISymbol symbol, MethodTime time, double value)
    {
        // The step's numeric value is set before it joins the time step, which is fetched or
        // created for the given time.
        ISymbolStep step = method.CreateStep(symbol, null);
        ((INumericSymbolValue)((IPropertyStep)step).SymbolValue).Value = value;
        method.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
    }

    private IDevice HS20(string packageKey)
    {
        return Device("HS20", 1, packageKey);
    }

    private DeviceInformation Information(IDevice device)
    {
        // Device information with the module order and the configuration's settings factory, as
        // the ignore list receives it.
        return new DeviceInformation("Calvetix.HS20", device.Name, (Client.ISymbol)device, new ChSymbolQuery(), new HS20ModuleIDtoOrder(),
            new Calvetix.ChromeleonGCDriver.HS20.Configuration.HS20Config().GetDeviceSettingsFactory());
    }

    // ---- job ----

    // The pages are left in the system method (the instrument's own method the wizard builds).
    [Fact]
    public void TheHS20PageOpensWithTheMethodAndAChangedSettingIsWrittenIntoTheMethod()
    {
        IDevice hs20 = HS20(_key);
        IEditorPlugIn plugIn = Open(hs20);
        IPage page = EditorPage(plugIn);
        IEditMethod method = _host.CreateMethod(EditMode.SystemMethod);

        _host.EnterPage(page, method);
        HS20MethodUI screen = ScreenOf(page);
        // ThermostaticTime on the screen comes from the EquilibratingTime symbol's default of 5.
        Assert.Equal("5", Read(screen, "ThermostaticTime"));
        Type(screen, "ThermostaticTime", 12.5);

        // An empty list means neither the page nor the method reported a failure.
        Assert.Empty(_host.LeavePage(page));
        Dictionary<string, string> steps = Steps(method);
        Assert.Equal("12.5", steps["HS20.EquilibratingTime@Init"]);
        // InjectionTime is written with its default value even though it was not edited.
        Assert.Equal("0.5", steps["HS20.InjectionTime@Init"]);
        // The sampler injects at 0 and, since it injects, no Wait for ready is stored beside it.
        Assert.Equal("1", steps["HS20.Inject@0"]);
        Assert.DoesNotContain(steps.Keys, k => k.Contains("Wait"));
        // The plug-in registers this device as the system's only injector.
        Assert.Same(hs20, plugIn.System.InjectorSubsystem.InjectorDevices.Single().Symbol);
        Assert.Equal("HS20", page.Caption);
    }

    [Fact]
    public void EnteringThePageLoadsTheMethodsStepsAndTheSymbolsValuesForTheRest()
    {
        IDevice hs20 = HS20(_key);
        ((IDoubleProperty)_host.Find("HS20.LoadTime")).Update(0.75);
        IPage page = EditorPage(Open(hs20));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        SetStep(method, (Client.ISymbol)_host.Find("HS20.InjectionTime"), MethodTime.Initial, 1.25);

        _host.EnterPage(page, method);

        // InjectTime comes from the method's step (1.25); VentTime comes from the LoadTime symbol
        // (0.75), because the method has no step for it.
        Assert.Equal("1.25", Read(ScreenOf(page), "InjectTime"));
        Assert.Equal("0.75", Read(ScreenOf(page), "VentTime"));
    }

    // ---- rules and error paths ----

    [Fact]
    public void ADeviceWithoutAnInstalledPackageGetsNoPageButIsStillTheInjector()
    {
        // A key for which no package info was written.
        IDevice hs20 = HS20("T058_missing_" + Guid.NewGuid().ToString("N"));

        IEditorPlugIn plugIn = Open(hs20);

        Assert.Empty(plugIn.DeviceModels);
        Assert.Same(hs20, plugIn.System.InjectorSubsystem.InjectorDevices.Single().Symbol);
    }

    [Fact]
    public void AnInvalidSettingIsNotWrittenAndLeavingThePageReportsIt()
    {
        IPage page = EditorPage(Open(HS20(_key)));
        IEditMethod method = _host.CreateMethod(EditMode.SystemMethod);
        _host.EnterPage(page, method);
        // 5000 is past the screen's limit.
        Type(ScreenOf(page), "ThermostaticTime", 5000);

        IList<string> failures = _host.LeavePage(page);

        // The HS-20 screen refuses a thermostatting time past 999.99 min: the page and the method both fail.
        Assert.Equal(new[] { "Property value validation failed.", "Method validation failed." }, failures);
        // After a failed leave, no step at all is written into the method.
        Assert.Empty(Steps(method));
    }

    [Fact]
    public void AWaitIsLeftOutOfTheSystemMethodOnlyWhenThisSamplerInjects()
    {
        var ignore = new HS20MethodStoreIgnoreList();
        DeviceInformation sampler = Information(HS20(_key));
        var wait = new PropertyValue<string>("Wait", true, 0, "Ready");
        var inject = new PropertyValue<int>("SAMPLER1.@Time.Inject", true, 0, 1);
        var otherInject = new PropertyValue<int>("SAMPLER2.@Time.Inject", true, 0, 1);

        // The Wait is dropped only when the flag is true and the list holds this sampler's own
        // Inject. SAMPLER1 matches the unit ID SAMPLER and order 1 given by HS20. With the flag
        // false, no Inject, another unit's Inject, or the Inject itself being asked about, the
        // value is stored.
        Assert.False(ignore.IsToBeStored(sampler, true, "Wait", new List<IPropertyValueInternal> { inject, wait }));
        Assert.True(ignore.IsToBeStored(sampler, false, "Wait", new List<IPropertyValueInternal> { inject, wait }));
        Assert.True(ignore.IsToBeStored(sampler, true, "Wait", new List<IPropertyValueInternal> { wait }));
        Assert.True(ignore.IsToBeStored(sampler, true, "Wait", new List<IPropertyValueInternal> { otherInject, wait }));
        Assert.True(ignore.IsToBeStored(sampler, true, "SAMPLER1.@Time.Inject", new List<IPropertyValueInternal> { inject, wait }));
    }

    [Fact]
    public void AWaitUnderItsFullDDKIDIsLeftOutWhenThisSamplerInjects()
    {
        var ignore = new HS20MethodStoreIgnoreList();
        DeviceInformation sampler = Information(HS20(_key));
        var wait = new PropertyValue<string>("SAMPLER1.@Time.Wait", true, 0, "Ready");
        var inject = new PropertyValue<int>("SAMPLER1.@Time.Inject", true, 0, 1);

        // The collection hands over the value's own ID, unit and time part included.
        Assert.False(ignore.IsToBeStored(sampler, true, wait.ID, new List<IPropertyValueInternal> { inject, wait }));
        Assert.True(ignore.IsToBeStored(sampler, true, wait.ID, new List<IPropertyValueInternal> { wait }));
    }

    [Fact]
    public void EveryModuleSortsAsTheAutosamplerAndOnlyTheSamplerHasAnIcon()
    {
        var order = new HS20ModuleIDtoOrder();
        var icons = new HS20MethodPageIconProvider();

        // Every module ID, even an unknown one, sorts as the autosampler in both the editor view
        // and the wizard.
        Assert.Equal(EditorViewOrder.Autosampler, order.ToEditViewOrder(HS20ModuleID.HS20Sampler));
        Assert.Equal(WizardPageOrder.Autosampler, order.ToWizardPageOrder("Unknown"));
        // Icons are keyed by the unit ID SAMPLER, not by the module ID.
        Assert.NotNull(icons.GetIcon("SAMPLER"));
        Assert.Null(icons.GetIcon(HS20ModuleID.HS20Sampler));
    }
}
