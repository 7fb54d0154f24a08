/*
 * Drives the PDA method editor plug-in through the DDK host the way the host runs it: a test
 * device carries its driver configuration as additional information, the plug-in is created and
 * initialized for that device, and its page is entered with a method and then left. The
 * constructor writes a package definition whose PDA and OVEN components both use the oven's config
 * and method UI classes together with a wrapping process interface from this assembly. It
 * registers that definition under the test key and under "PDA", and writes a method property map.
 * Each file and registry change is queued for undo, and Dispose runs the queue newest first.
 * Helpers read and type values on the module's screen and flatten the method's property steps, so
 * tests can check what leaving the page wrote back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.MethodEditor;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Microsoft.Win32;
using Xunit;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;
using MethodTime = Dionex.Chromeleon.DDK.V2.Symbols.MethodTime;
using Oven = Calvetix.LCDriver.CBM20A.Oven;

/// <summary>
/// The PDA family's method editor plug-in (029, DriverID Calvetix.PDA) as the host runs it: Initialize with one of the
/// driver's devices (its configuration in the symbol's additional information), then the page is entered with a method
/// and left. The PDA module (197) is absent: the package names the CBM20A oven module (154), whose screen runs here,
/// as component OVEN (and PDA); its process interface also answers the time-constant keys every PDA method has.
/// MethodPropertyMap.xml beside the assemblies carries the rows while a test runs.
/// </summary>
[Collection("LC NLog configuration")]
public class ChromeleonDriverPDAMethodEditorTests : IDisposable
{
    /// <summary>
    /// Registry path under HKEY_LOCAL_MACHINE where package keys live; each key holds the values
    /// Path and PackageDefinition.
    /// </summary>
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    private const string OvenNs = "Calvetix.LCDriver.CBM20A.Oven.";
    /// <summary>
    /// Folder of the shared assemblies; the definition and map files are written here because the
    /// registered Path values point at it.
    /// </summary>
    private static readonly string Folder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);

    /// <summary>
    /// A new key per test instance, so registry keys and definition file names from different tests
    /// never collide.
    /// </summary>
    private readonly string _key = "T029_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Cleanup actions in the order the changes were made; Dispose reverses the list so later
    /// changes are undone first.
    /// </summary>
    private readonly List<Action> _undo = new List<Action>();
    private readonly DDKHost _host = new DDKHost("PDA-1");

    public ChromeleonDriverPDAMethodEditorTests()
    {
        // Only the file name is kept, without its folder, because the definition's AssemblyName
        // entries hold bare names.
        string oven = Path.GetFileName(typeof(Oven.ConfigIF).Assembly.Location);
        // One component body serves both IDs: Info builds the ConfigIF and MethodUI entries under
        // the oven namespace, and the ProcessIF entry names PdaProcessIF from this test assembly.
        string component = Info("ConfigIF", oven, "ConfigIF") + ("<ProcessIF><AssemblyName>" + Path.GetFileName(typeof(PdaProcessIF).Assembly.Location) + "</AssemblyName><ClassName>" + typeof(PdaProcessIF).FullName + "</ClassName></ProcessIF>") + Info("MethodUI", oven, "MethodUI");
        Put(Path.Combine(Folder, _key + "_PackageDefinition.xml"), "<PackageDefinition><Name>PDA</Name>" +
            "<Component><ID>PDA</ID>" + component + "</Component><Component><ID>OVEN</ID>" + component + "</Component></PackageDefinition>");
        // The editor's device settings are made for the driver's package key (PDA) as the installer registers it.
        foreach (string key in new[] { _key, "PDA" })
        {
            // CreateSubKey opens the key if it exists and overwrites the two values.
            using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
            {
                reg.SetValue("Path", Folder);
                reg.SetValue("PackageDefinition", _key + "_PackageDefinition.xml");
            }
            // The undo removes the whole key tree; passing false means a key that is already gone
            // raises no exception.
            _undo.Add(() => Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false));
        }
        // The map links DDK names to module IDs per module: Temperature for both PDA and OVEN, and
        // the AcqOn command to the oven's UseTemperatureControl, which the acquisition test
        // depends on.
        Put(Path.Combine(Folder, "MethodPropertyMap.xml"), "<ArrayOfPropertyIDMap>" +
            "<PropertyIDMap><ModuleID>PDA</ModuleID><DDKName>Temperature</DDKName><RCID>Temperature</RCID></PropertyIDMap>" +
            "<PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>Temperature</DDKName><RCID>Temperature</RCID></PropertyIDMap>" +
            "<PropertyIDMap><ModuleID>OVEN</ModuleID><DDKName>AcqOn</DDKName><RCID>UseTemperatureControl</RCID></PropertyIDMap>" +
            "</ArrayOfPropertyIDMap>");
    }

    // The oven's process interface as a PDA module: its method resources hold every key of its method report and the
    // PDA's time-constant keys (as 0 where the oven has none).
    public class PdaProcessIF : Oven.ProcessIF
    {
        /// <summary>
        /// Takes the base class's resources and hands back a wrapper, so reads of keys the oven
        /// lacks still produce a value.
        /// </summary>
        public override void GetResourceInterface(string identifier, out IUCResources resources)
        {
            base.GetResourceInterface(identifier, out resources);
            // The cast throws if the base hands back resources that do not implement descriptions.
            resources = new PdaResources((IUCResourceDescriptions)resources);
        }
    }

    /// <summary>
    /// Forwards every member to the oven's resources unchanged, except GetResourceProperty.
    /// </summary>
    private class PdaResources : IUCResourceDescriptions
    {
        private readonly IUCResourceDescriptions _oven;
        public PdaResources(IUCResourceDescriptions oven) { _oven = oven; }
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            // The oven's result code is returned as it is, even when the value below is replaced.
            IUCResourceResult result = _oven.GetResourceProperty(id, out value);
            // Only single reads get the fallback; GetResourceProperties passes the oven's null
            // entries through unchanged.
            if (value == null)
            {
                // An integer 0 under the requested ID stands in whenever the oven returns no
                // value.
                value = new Calvetix.LCDriver.DataHelper.KeyValueInt(id, 0);
            }
            return result;
        }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { return _oven.GetResourceProperties(ids, out values, out results); }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { return _oven.SetResourceProperty(value); }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { return _oven.SetResourceProperties(values, rollback, out results); }
        public IUCResourceResult CheckResource(string id) { return _oven.CheckResource(id); }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { return _oven.CheckResources(ids, out results); }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { return _oven.ExecuteResourceAction(id, inParameters, out outParameters); }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return _oven.GetResourceDescriptions(ids); }
        public IUCKeyIdentification GetResourceDescription(string id) { return _oven.GetResourceDescription(id); }
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return _oven.GetResourceDescriptions(strCategory); }
    }

    /// <summary>
    /// Reverse works in place on the list; the actions then restore files and delete registry keys
    /// newest first.
    /// </summary>
    public void Dispose()
    {
        _undo.Reverse();
        _undo.ForEach(undo => undo());
    }

    private void Put(string file, string text)
    {
        // A null old value marks a file that did not exist, so the undo deletes the file; an
        // existing empty file is restored as empty.
        string old = File.Exists(file) ? File.ReadAllText(file) : null;
        File.WriteAllText(file, text);
        _undo.Add(() => { if (old == null) File.Delete(file); else File.WriteAllText(file, old); });
    }

    private static string Info(string tag, string assembly, string cls)
    {
        // For example, Info("MethodUI", name, "MethodUI") yields a MethodUI element holding that
        // assembly name and the class OvenNs + "MethodUI".
        return "<" + tag + "><AssemblyName>" + assembly + "</AssemblyName><ClassName>" + OvenNs + cls + "</ClassName></" + tag + ">";
    }

    // The module's configuration as auto configuration reports it (a CTO-20AC on a CBM20A).
    private static string ModuleConfig()
    {
        // A single unit entry on port 0; the ID is the LCID enum value cast to ushort.
        var unit = new CbmConfigData { ID = (ushort)LCID.CTO20AC, Port = 0, Name = "OVEN", ShortName = "CTO", SerialNo = "L20404512345", RomVersion = "1.20" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN, ID = unit.ID, Configurations = new[] { unit }, Option = new byte[0x22],
        };
        // The data is serialized with AutoConfigData's own serializer and fed to a real oven
        // ConfigIF, so the returned XML is what the module itself produces.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        var config = (IUCConfigIFAutoCFGBase)new Oven.ConfigIF();
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    // A detector device as the PDA driver (028) leaves it, its configuration (024 DDKConfig) stored with the symbol.
    private IDevice Device(string name, string moduleID)
    {
        // The device gets the two symbols the map names: a writeable Temperature property and the
        // AcqOn command.
        IDDK ddk = _host;
        IDevice device = ddk.CreateDevice(name, name);
        device.CreateProperty("Temperature", "", ddk.CreateDouble(0, 100, 1)).Writeable = true;
        device.CreateCommand("AcqOn", "");
        // One chromatogram signal whose ModuleID matches the device's and whose name is the device
        // name plus "_A".
        var signal = new XElement("Signal", new XElement("SignalID", "Signal1"), new XElement("ModuleID", moduleID), new XElement("TraceNum", 1),
            new XElement("Type", "Chromatogram"), new XElement("Enabled", "true"), new XElement("Name", name + "_A"),
            new XElement("Factor", 1), new XElement("Unit", "mAU"), new XElement("XUnit", "min"));
        // The device's PackageKey is the test key, so the package definition written by the
        // constructor is found; moduleID serves as both the name attribute and the ModuleID
        // element.
        var settings = DeviceSettings.Parse(new XElement("Device", new XAttribute("name", moduleID),
            new XElement("Parameter", new XAttribute("name", "Device Name"), name), new XElement("PackageKey", _key),
            new XElement("ModuleID", moduleID), new XElement("UnitID", "DET"), new XElement("DeviceOrder", 1), new XElement("Enabled", "true"),
            new XElement("ModelName", "SPD-M20A"), new XElement("CBMConfiguration", ModuleConfig()), new XElement("Signals", signal)));
        // The driver-level PackageKey is "PDA", which the constructor also registered, pointing at
        // the same definition file.
        device.StoreAdditionalInformation("<Configuration><Driver><PackageKey>PDA</PackageKey><IsSimulationMode>false</IsSimulationMode>" +
            settings.ToXElement() + "</Driver></Configuration>");
        return device;
    }

    // The host loads the editor plug-in for the device.
    private IEditorPlugIn OpenEditor(IDevice device)
    {
        // The host creates an empty plug-in shell for the driver ID; Initialize must run before
        // PageOf, because it fills in the device models and pages.
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.PDA", device);
        new MethodEditorPlugIn().Initialize(plugIn);
        return plugIn;
    }

    private static IPage PageOf(IEditorPlugIn plugIn)
    {
        // Single throws unless there is exactly one device model with exactly one wizard page, so
        // any extra page fails the test at once.
        return plugIn.DeviceModels.Single().WizardPages.Single();
    }

    private static IUCUIMethodBase ScreenOf(IPage page)
    {
        return page.Control.Controls.OfType<IUCUIMethodBase>().Single();
    }

    /// <summary>
    /// Reads the screen's whole settings XML; an absent element name throws a
    /// NullReferenceException.
    /// </summary>
    private static string OnScreen(IUCUIMethodBase screen, string name)
    {
        string xml;
        screen.GetMethodSettings(out xml);
        return XElement.Parse(xml).Element(name).Value;
    }

    // The user types a value on the module's screen.
    private static void Type(IUCUIMethodBase screen, string name, string value)
    {
        // Read, modify, write: the whole settings document goes back, so every other field keeps
        // its current value.
        string xml;
        screen.GetMethodSettings(out xml);
        XElement root = XElement.Parse(xml);
        root.Element(name).Value = value;
        screen.SetMethodSettings(root.ToString());
    }

    private void SetStep(IEditMethod method, string path, MethodTime time, double value)
    {
        // The path is resolved on the host; the casts below accept only numeric property symbols.
        ISymbolStep step = method.CreateStep((Client.ISymbol)_host.Find(path), null);
        ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)((IPropertyStep)step).SymbolValue).Value = value;
        // GetOrCreateTimeStep reuses an existing step at the same time, so several symbols can
        // share one time step.
        method.GetOrCreateTimeStep(time).SymbolSteps.Add(step);
    }

    // The property steps of the method: "Device.Symbol@time" -> value.
    private static Dictionary<string, string> Steps(IEditMethod method)
    {
        // Keys look like "PDA.Temperature@Init"; Add throws on a duplicate key, so two steps for
        // one symbol at one time fail the test. Minutes are formatted with the current culture.
        var steps = new Dictionary<string, string>();
        foreach (IStage stage in method.Stages)
            foreach (ITimeStep time in stage.TimeSteps)
                foreach (IPropertyStep step in time.SymbolSteps.OfType<IPropertyStep>())
                    steps.Add(step.Symbol.Path + "@" + (time.Time.IsInitial ? "Init" : time.Time.Minutes.ToString()), step.ValueExpression.ValueAsConstantString);
        return steps;
    }

    // ---- job ----

    [Fact]
    public void TheEditorPlugInOpensItsPageWithTheMethodAndSavesAChangedValueIntoIt()
    {
        // The device is named PDA but its module is OVEN, so symbols read "PDA.Temperature" while
        // the screen is the oven's.
        IPage page = PageOf(OpenEditor(Device("PDA", "OVEN")));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        SetStep(method, "PDA.Temperature", MethodTime.Initial, 62);

        // Entering the page loads the method's steps onto the screen through the map.
        _host.EnterPage(page, method);
        IUCUIMethodBase screen = ScreenOf(page);
        // Parsed with the invariant culture, so the assertion does not depend on the machine's
        // decimal separator.
        Assert.Equal(62.0, double.Parse(OnScreen(screen, "Temperature"), System.Globalization.CultureInfo.InvariantCulture));
        Type(screen, "Temperature", "55");
        _host.LeavePage(page);

        // Leaving the page wrote the typed value back as the constant string "55" on the initial
        // step.
        Assert.Equal("55", Steps(method)["PDA.Temperature@Init"]);
    }

    // ---- rules and error paths ----

    [Fact]
    public void OnePageStandsInTheWizardAndTheEditorViewCaptionedByTheModulesResource()
    {
        IEditorPlugIn pda = OpenEditor(Device("PDA", "PDA"));
        IDeviceModel model = pda.DeviceModels.Single();
        // The same page object sits in the wizard and in the editor device view.
        Assert.Same(model.WizardPages.Single(), model.EditorDeviceViews.Single().Pages.Single());
        Assert.Equal("PDA", model.WizardPages.Single().Caption);

        // A device on module OVEN gets an empty caption, so the caption does not come from the
        // device name.
        Assert.Equal("", PageOf(OpenEditor(Device("Other", "OVEN"))).Caption);
    }

    [Fact]
    public void LeavingThePageValidatesTheDevicesValuesAndNamesEveryMissingDetectorSetting()
    {
        IPage page = PageOf(OpenEditor(Device("PDA", "OVEN")));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        _host.EnterPage(page, method);
        Type(ScreenOf(page), "Temperature", "45");

        // LeavePage returns the validation messages, yet the values are still written, as the last
        // assertion shows.
        var failures = _host.LeavePage(page);

        // Messages name the module ID with its index, here OVEN1, and include detector items for
        // every signal and analog output.
        Assert.Contains("OVEN1.LampMode is missing.", failures);
        Assert.Contains("OVEN1.@Signal#Signal8.UseReference is missing.", failures);
        Assert.Contains("OVEN1.Analog_4.OutputRange is missing.", failures);
        Assert.Equal("45", Steps(method)["PDA.Temperature@Init"]);
    }

    [Fact]
    public void AnAcquisitionCommandIsWrittenOnlyWhenItsValueSwitchesItOn()
    {
        IPage page = PageOf(OpenEditor(Device("PDA", "OVEN")));
        IEditMethod method = _host.CreateMethod(EditMode.Method);
        // Searches every stage and time step for a command step whose symbol is named AcqOn.
        Func<bool> acqOn = () => method.Stages.SelectMany(st => st.TimeSteps).SelectMany(t => t.SymbolSteps).OfType<Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep>().Any(c => c.Symbol.Name == "AcqOn");

        _host.EnterPage(page, method);
        // With false, leaving the page adds no AcqOn command.
        Type(ScreenOf(page), "UseTemperatureControl", "false");
        _host.LeavePage(page);
        Assert.False(acqOn());

        _host.EnterPage(page, method);
        // Entering the same method again and switching the value to true makes leaving the page
        // add the command.
        Type(ScreenOf(page), "UseTemperatureControl", "true");
        _host.LeavePage(page);
        Assert.True(acqOn());
    }
}
