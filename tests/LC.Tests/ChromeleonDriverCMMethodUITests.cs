/*
 * Checks that a module's method screen, found through a registry package entry and a package
 * definition file, becomes a method editor page on a DDKHost: a method's steps fill the screen,
 * and edits on the screen return to the method as steps. The constructor writes the package
 * definition and a property ID map and registers the package under a per-instance key. Dispose
 * removes that key and every file that Write recorded. Device, Settings and ModuleConfig build the
 * device tree and settings that DeviceInformation reads, and OpenEditor joins them into a page.
 * The facts enter and leave that page, or call the converter and the property value factory
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.CMMethodUI;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Microsoft.Win32;
using Xunit;
using IPropertyValue = Calvetix.ChromeleonDriver.DataConverter.IPropertyValue;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using MethodTime = Dionex.Chromeleon.DDK.V2.Symbols.MethodTime;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Oven = Calvetix.LCDriver.CBM20A.Oven;

// The PDA family's method editor base (019) as the family's editor plug-in (029) joins it: the package names the
// detector module (here the CBM20A oven 154, whose screen runs here; the PDA module is not built), the page opens on a method of
// the stand-in host and a value changed on the module's screen is written into the method.
public class ChromeleonDriverCMMethodUITests : IDisposable
{
    /// <summary>
    /// The registry path under HKLM where each test instance creates its package entry.
    /// </summary>
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    /// <summary>
    /// Info puts this prefix before each class name, so the package definition names fully
    /// qualified classes in the oven assembly.
    /// </summary>
    private const string OvenNs = "Calvetix.LCDriver.CBM20A.Oven.";

    /// <summary>
    /// A fresh GUID keeps the registry key and file names unique. xUnit builds a new instance for
    /// every fact, so each fact gets its own key.
    /// </summary>
    private readonly string _key = "T019_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// The name of the property ID map file, which OpenEditor passes to MapConverterFactory.
    /// </summary>
    private readonly string _map;
    /// <summary>
    /// Every file that Write created, kept so that Dispose can delete them.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Every device, method and page in a fact is created on this one host.
    /// </summary>
    private readonly DDKHost _host = new DDKHost("PDA-1");

    public ChromeleonDriverCMMethodUITests()
    {
        // The package definition goes in the oven assembly's folder, and that folder is also the
        // registered Path, so the AssemblyName entries resolve there.
        string folder = Path.GetDirectoryName(typeof(Oven.ConfigIF).Assembly.Location);
        string oven = "Calvetix.LCDriver.CBM20A.Oven.dll";
        // One component, ID OVEN, whose ConfigIF, ProcessIF and MethodUI all come from the oven
        // assembly. The package name PDA matches the PackageKey in Settings.
        Write(folder, _key + "_PackageDefinition.xml", "<PackageDefinition><Name>PDA</Name><Component><ID>OVEN</ID>" +
            Info("ConfigIF", oven, "ConfigIF") + Info("ProcessIF", oven, "ProcessIF") + Info("MethodUI", oven, "MethodUI") +
            "</Component></PackageDefinition>");
        // The key name is the same _key that RCCreator receives in OpenEditor, which is how the
        // creator finds this package.
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + _key))
        {
            reg.SetValue("Path", folder);
            reg.SetValue("PackageDefinition", _key + "_PackageDefinition.xml");
        }
        // The map links module OVEN's RCID Temperature to the DDK name Temperature. Extra has no
        // entry.
        _map = _key + "_Map.xml";
        Write(Path.GetDirectoryName(typeof(XMLStore).Assembly.Location), _map, "<ArrayOfPropertyIDMap>" +
            "<PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>Temperature</DDKName><RCID>Temperature</RCID></PropertyIDMap>" +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        // Passing false means a key that is already gone raises no error.
        Registry.LocalMachine.DeleteSubKeyTree(Packages + _key, false);
        _files.ForEach(File.Delete);
    }

    private void Write(string folder, string name, string text)
    {
        // The path is recorded only after the write succeeds, so Dispose never deletes a file that
        // was not created.
        string path = Path.Combine(folder, name);
        File.WriteAllText(path, text);
        _files.Add(path);
    }

    private static string Info(string tag, string assembly, string cls)
    {
        // For example, Info("ConfigIF", oven, "ConfigIF") gives <ConfigIF><AssemblyName>(oven
        // dll)</AssemblyName><ClassName>(OvenNs)ConfigIF</ClassName></ConfigIF>.
        return "<" + tag + "><AssemblyName>" + assembly + "</AssemblyName><ClassName>" + OvenNs + cls + "</ClassName></" + tag + ">";
    }

    // The oven's configuration as auto configuration reports it (a CTO-20AC on a CBM20A).
    private static string ModuleConfig()
    {
        var unit = new CbmConfigData { ID = (ushort)LCID.CTO20AC, Port = 0, Name = "OVEN", ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" };
        // One unit, whose ID is also used as the top-level ID. The Option array is left
        // zero-filled.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN, ID = unit.ID, Configurations = new[] { unit }, Option = new byte[0x22],
        };
        var sw = new StringWriter();
        // The serialized auto configuration goes to the oven's own ConfigIF. The config settings
        // XML it returns is what Settings embeds as CBMConfiguration.
        AutoConfigData.Serializer.Serialize(sw, data);
        var config = (IUCConfigIFAutoCFGBase)new Oven.ConfigIF();
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    // A device as the PDA driver leaves it: a writable setting the map names, one it does not, a command and a channel.
    private IDevice Device(string name)
    {
        IDDK ddk = _host;
        // The device's name is also its description, and it becomes the first segment of every
        // symbol path, as in "Oven.Temperature".
        IDevice device = ddk.CreateDevice(name, name);
        // Temperature takes values from 0 to 100.
        device.CreateProperty("Temperature", "", ddk.CreateDouble(0, 100, 1)).Writeable = true;
        // Extra is writable but has no entry in the map.
        device.CreateProperty("Extra", "", ddk.CreateDouble(0, 10, 1)).Writeable = true;
        device.CreateCommand("AcqOn", "");
        // The channel's name, name + "_A", matches the Signal Name in Settings. That match lets
        // the converter tie the channel to signal S1, while a channel with no Signal, such as
        // Oven_B, maps to "".
        IChannel channel = ddk.CreateChannel(name + "_A", "", ddk.CreateDouble(0, 1000, 3));
        channel.SetOwner(device);
        channel.CreateProperty("Bandwidth", "", ddk.CreateDouble(0, 10, 0)).Writeable = true;
        return device;
    }

    // The device settings the PDA configuration (024 DDKConfig) keeps in the symbol's additional information.
    private static DeviceSettings Settings(string name, string config)
    {
        var signal = new XElement("Signal", new XElement("SignalID", "S1"), new XElement("ModuleID", "OVEN"), new XElement("TraceNum", 1),
            new XElement("Type", "Chromatogram"), new XElement("Enabled", "true"), new XElement("Name", name + "_A"),
            new XElement("Factor", 1), new XElement("Unit", "mAU"), new XElement("XUnit", "min"));
        // The facts expect property IDs that begin with "OVEN1" for these settings, with ModuleID
        // OVEN and DeviceOrder 1.
        return DeviceSettings.Parse(new XElement("Device", new XAttribute("name", "OVEN"),
            new XElement("Parameter", new XAttribute("name", "Device Name"), name), new XElement("PackageKey", "PDA"),
            new XElement("ModuleID", "OVEN"), new XElement("UnitID", "OVEN"), new XElement("DeviceOrder", 1), new XElement("Enabled", "true"),
            new XElement("ModelName", "CTO"), new XElement("CBMConfiguration", config), new XElement("Signals", signal)));
    }

    private DeviceInformation Information(IDevice device)
    {
        // Builds the information directly, without an editor plug-in, for the facts that test the
        // converter and the factory on their own.
        return new DeviceInformation("Calvetix.PDA", device.Name, (Client.ISymbol)device, Settings(device.Name, ModuleConfig()), new DefaultChSymbolQuery());
    }

    // What the family's value updator (029 PDAValueUpdator) does for numeric values and commands.
    private class Updator : IValueUpdator
    {
        private readonly DefaultKeyValueUpdator _keyValue = new DefaultKeyValueUpdator();
        public bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValue propertyValue)
        {
            // A command step is accepted unchanged. Any other non-property step returns false.
            var step = symbolStep as IPropertyStep;
            if (step == null) return symbolStep is Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep;
            ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)step.SymbolValue).Value = Convert.ToDouble(_keyValue.GetValue(propertyValue));
            return true;
        }
        public bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValue propertyValue) { return _keyValue.UpdateKeyValue(keyValue, propertyValue); }
    }

    // The editor plug-in as 029 (MethodEditorPlugIn, MethodEditorUIFactory) builds it.
    private IPage OpenEditor(IDevice device)
    {
        // The plug-in's Symbol is the device itself, and the page and DeviceInformation are built
        // on it.
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.PDA", device);
        Client.ISymbol symbol = plugIn.Symbol;
        IDeviceModel model = plugIn.DeviceModels.Add(symbol, DeviceIcon.UvDetector);
        var info = new DeviceInformation(plugIn.DriverID, symbol.Name, symbol, Settings(symbol.Name, ModuleConfig()), new DefaultChSymbolQuery());
        // RCCreator looks up the package by _key and builds the module's MethodUI and ProcessIF
        // from the classes the definition names.
        var creator = new RCCreator(_key);
        var methodUI = (IUCUIMethodBase)creator.CreateMethodUI(info.GetModuleID());
        var processIF = (IUCProcessIFMethod)creator.CreateProcessIF(info.GetModuleID());
        // Both interfaces receive the configuration before any method settings. The default method
        // from ProcessIF then goes to both, so the screen and the process interface start from the
        // same method.
        methodUI.SetConfigSettings(info.GetConfigXML());
        processIF.SetConfigSettings(info.GetConfigXML());
        string defaults;
        processIF.GetDefaultMethodSettings(out defaults);
        methodUI.SetMethodSettings(defaults);
        processIF.SetMethodSettings(defaults);
        // The map converter and the ID resolver both get the host's name, "PDA-1", and the
        // converter also gets this instance's map file.
        var ui = new MethodEditorUI(info, "UV detector", methodUI, processIF, new DefaultPropertyValueFactory(info),
            new MapConverterFactory("PDA-1", _map), new Updator(), new DefaultIDResolverForKeyValue("PDA-1"));
        // The same page is added both as a wizard page and as an editor view page.
        IPage page = model.CreatePage(ui, ui.GetCaptionText(), symbol);
        model.WizardPages.Add(page, WizardPageOrder.Wizard_UV6000Detector);
        model.EditorDeviceViews.Add(EditorViewOrder.Wizard_UV6000Detector).Pages.Add(page);
        return page;
    }

    private static IUCUIMethodBase ScreenOf(IPage page)
    {
        // Single throws unless the page holds exactly one module screen.
        return page.Control.Controls.OfType<IUCUIMethodBase>().Single();
    }

    private static string OnScreen(IUCUIMethodBase screen, string name)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        // Element returns null for a missing name, and reading Value on it then throws.
        return XElement.Parse(xml).Element(name).Value;
    }

    // The user types a value on the module's screen.
    private static void Type(IUCUIMethodBase screen, string name, string value)
    {
        string xml;
        // The whole settings document is read and written back with one element changed, so every
        // other screen value stays as it was.
        screen.GetMethodSettings(out xml);
        XElement root = XElement.Parse(xml);
        root.Element(name).Value = value;
        screen.SetMethodSettings(root.ToString());
    }

    private static void SetStep(IEditMethod method, string path, MethodTime time, double value, DDKHost host)
    {
        // The cast to IPropertyStep assumes that path names a property, not a command.
        ISymbolStep step = method.CreateStep((Client.ISymbol)host.Find(path), null);
        ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)((IPropertyStep)step).SymbolValue).Value = value;
        // GetOrCreateTimeStep reuses an existing time step for the same time, so steps at one time
        // share a single entry.
        method.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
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

    // ---- job ----

    [Fact]
    public void TheFamilysEditorPageOpensWithTheMethodAndWritesAChangedValueIntoIt()
    {
        IPage page = OpenEditor(Device("Oven"));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // The method holds Temperature 62 at the initial time before the page is entered.
        SetStep(method, "Oven.Temperature", MethodTime.Initial, 62, _host);

        _host.EnterPage(page, method);
        IUCUIMethodBase screen = ScreenOf(page);
        // EnterPage carried the step's 62 onto the screen. Parsing uses the invariant culture.
        Assert.Equal(62.0, double.Parse(OnScreen(screen, "Temperature"), System.Globalization.CultureInfo.InvariantCulture));
        Type(screen, "Temperature", "55");

        // The facts treat an empty result from LeavePage as success.
        Assert.Empty(_host.LeavePage(page));
        // The typed 55 replaced 62 in the same initial step.
        Assert.Equal("55", Steps(method)["Oven.Temperature@Init"]);
    }

    // ---- rules and error paths ----

    private static Client.ISymbol Symbol(DDKHost host, string path)
    {
        return (Client.ISymbol)host.Find(path);
    }

    [Fact]
    public void LeavingThePageReplacesOnlyThisDevicesStepsAndAnInvalidScreenWritesNothing()
    {
        IDevice oven = Device("Oven");
        Device("Other");
        IPage page = OpenEditor(oven);
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // Extra at minute 1 belongs to this device but has no map entry. Other.Temperature belongs
        // to another device.
        SetStep(method, "Oven.Extra", MethodTime.FromMinutes(1), 3, _host);
        SetStep(method, "Other.Temperature", MethodTime.Initial, 30, _host);

        _host.EnterPage(page, method);
        Type(ScreenOf(page), "Temperature", "45");
        Assert.Empty(_host.LeavePage(page));

        var steps = Steps(method);
        Assert.Equal("45", steps["Oven.Temperature@Init"]);
        // Leaving the page dropped Extra's step along with this device's other old steps.
        Assert.False(steps.ContainsKey("Oven.Extra@1"));
        // The other device's step is left untouched.
        Assert.Equal("30", steps["Other.Temperature@Init"]);

        _host.EnterPage(page, method);
        Type(ScreenOf(page), "Temperature", "150");
        // With 150 on the screen, LeavePage reports something, and the method keeps the 45 from
        // the first leave.
        Assert.NotEmpty(_host.LeavePage(page));
        Assert.Equal("45", Steps(method)["Oven.Temperature@Init"]);
    }

    [Fact]
    public void SymbolsMapToPropertyIDsOfTheirDeviceOrConfiguredChannelAndBack()
    {
        IDevice oven = Device("Oven");
        Device("Other");
        IDDK ddk = _host;
        // Oven_B is owned by the oven but has no Signal in Settings.
        ddk.CreateChannel("Oven_B", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(oven);
        SymbolToIDConverter converter = Information(oven).CreateConverter();

        Assert.Equal("OVEN1.Temperature", converter.CreatePropertyValueID(Symbol(_host, "Oven.Temperature"), true));
        Assert.Equal("OVEN1.@Time.Temperature", converter.CreatePropertyValueID(Symbol(_host, "Oven.Temperature"), false));
        Assert.Equal("OVEN1.@Signal#S1.Bandwidth", converter.CreatePropertyValueID(Symbol(_host, "Oven.Oven_A.Bandwidth"), true));
        // A channel with no configured signal, or a symbol of another device, gives "".
        Assert.Equal("", converter.CreatePropertyValueID(Symbol(_host, "Oven.Oven_B"), true));
        Assert.Equal("", converter.CreatePropertyValueID(Symbol(_host, "Other.Temperature"), true));

        // The reverse direction accepts the "@Time" form and resolves signal S1 to its channel.
        Assert.Equal("Oven.Oven_A.Bandwidth", converter.CreateSymbol("OVEN1.@Time.@Signal#S1.Bandwidth").Path);
        Assert.Equal("Oven.Temperature", converter.CreateSymbolFulPath("OVEN1.Temperature"));
        Assert.Null(converter.CreateSymbol("OVEN2.Temperature"));
        Assert.Null(converter.CreateSymbol("OVEN1.@Signal#S9.Bandwidth"));
        // CreateSymbol gives null for an unknown ID, while CreateSymbolFulPath returns that ID
        // unchanged.
        Assert.Equal("OVEN2.Temperature", converter.CreateSymbolFulPath("OVEN2.Temperature"));
        // With an empty configuration no ID resolves to a symbol.
        Assert.Null(new DeviceInformation("Calvetix.PDA", "Oven", Symbol(_host, "Oven.Temperature"), Settings("Oven", ""), new DefaultChSymbolQuery())
            .CreateConverter().CreateSymbol("OVEN1.Temperature"));
    }

    [Fact]
    public void MethodStepsBecomeValuesOfThisDeviceOnlyInitialOrAtTheirMinute()
    {
        IDevice oven = Device("Oven");
        Device("Other");
        IDDK ddk = _host;
        ddk.CreateChannel("Oven_B", "", ddk.CreateDouble(0, 1000, 3)).SetOwner(oven);
        ((IDevice)_host.Find("Oven.Oven_B")).CreateProperty("Bandwidth", "", ddk.CreateDouble(0, 10, 0)).Writeable = true;
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        SetStep(method, "Oven.Temperature", MethodTime.Initial, 40, _host);
        SetStep(method, "Oven.Temperature", MethodTime.FromMinutes(2.5), 50, _host);
        SetStep(method, "Oven.Oven_A.Bandwidth", MethodTime.Initial, 4, _host);
        SetStep(method, "Oven.Oven_B.Bandwidth", MethodTime.Initial, 5, _host);
        SetStep(method, "Other.Temperature", MethodTime.Initial, 30, _host);
        method.GetOrCreateTimeStep(MethodTime.FromMinutes(1)).SymbolSteps.Add(method.CreateStep(Symbol(_host, "Oven.AcqOn"), null));

        var values = new DefaultPropertyValueFactory(Information(oven)).CreateByStages(method.Stages)
            .Select(v => { double t; return v.ID + (v.TryGetTime(out t) ? "@" + t : "") + "=" + Value(v); }).ToList();

        // Initial values come first, then timed values by minute. Oven_B and Other yield nothing.
        Assert.Equal(new[] { "OVEN1.Temperature=40", "OVEN1.@Signal#S1.Bandwidth=4", "OVEN1.@Time.AcqOn@1=1", "OVEN1.@Time.Temperature@2.5=50" }, values);
        // A factory built without device information yields no values.
        Assert.Empty(new DefaultPropertyValueFactory().CreateByStages(method.Stages));
    }

    private static object Value(IPropertyValue value)
    {
        // Reads the public Value property by reflection. If the runtime type has no such property,
        // GetProperty returns null and this call throws.
        return value.GetType().GetProperty("Value").GetValue(value, null);
    }
}
