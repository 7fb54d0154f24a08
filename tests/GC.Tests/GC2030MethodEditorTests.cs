/*
 * Drives the GC2030 method editor plug-in through a test host. Each test writes a package
 * definition naming stub config, process and method-screen classes, then creates devices the way
 * the driver does. It then opens the plug-in on them and inspects the pages, acquired channels,
 * injector roles and method steps that result. The constructor writes the package files beside the
 * driver under a per-instance key, devices store their settings with that same key, and Dispose
 * deletes the files. The stub screen keeps the method XML as a string, so tests can read values
 * and type them as a user would.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.MethodEditor;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.MethodInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;
using Client = Dionex.Chromeleon.DDK.V2.Symbols.Client;

// The GC2030 method editor plug-in (part 052) as the data system opens it: the host hands it a
// device whose additional information holds the device settings, the plug-in adds its pages, and
// leaving a page writes the module screen's settings into the method.
[Collection("GC NLog configuration")]
public class GC2030MethodEditorTests : IDisposable
{
    /// <summary>
    /// The constructor makes sure a copy of this map file is present in the driver folder.
    /// </summary>
    private const string MapFile = "GC2030MethodPropertyMap.xml";
    /// <summary>
    /// Folder of the loaded driver assembly; every package file is written here, so the tests need
    /// write access to it.
    /// </summary>
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
    /// <summary>
    /// Every file written by this instance; Dispose deletes them.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    /// <summary>
    /// Random per-instance prefix, so repeated or parallel runs never share package files.
    /// </summary>
    private readonly string _key;

    // ---- the GC2030 module, created from the package: config IF, process IF (method keys and checks), method screen ----

    // Settings: <GC><Unit id=".." main=".." chrom=".." aux=".."/>*<Desc>display name</Desc>?</GC>
    public class GcConfig : IUCConfigIFBase, IGCConfigIFModules, IUCConfigIFModuleDescription
    {
        /// <summary>
        /// Starts as an empty GC element, so there are no modules and no description until
        /// SetConfigSettings is called.
        /// </summary>
        private XElement _settings = new XElement("GC");
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public void GetDefaultConfigSettings(out string xml) { xml = "<GC />"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo(); }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("GC"); }
        public int GetPressureUnitDigits() { return 2; }

        private static List<string> Ids(XElement unit, string kind)
        {
            // A missing attribute casts to null. Null or empty gives an empty list; anything else
            // is split on commas, so "FID1,FID2" gives two IDs.
            string ids = (string)unit.Attribute(kind);
            return string.IsNullOrEmpty(ids) ? new List<string>() : ids.Split(',').ToList();
        }

        public List<GCModuleInfo> GetModulesInfo()
        {
            // One module per Unit, all on Line1, with the id used as both name and ID. main
            // defaults to false, and the module counts as having chromatograms when chrom lists
            // any ID. For example, <Unit id="GC" main="true"/> gives a main module with no
            // chromatogram or aux IDs.
            return _settings.Elements("Unit").Select(u => new GCModuleInfo(EGCModuleLine.Line1, (string)u.Attribute("id"), string.Empty, (string)u.Attribute("id"),
                (bool?)u.Attribute("main") ?? false, false, Ids(u, "chrom").Count > 0, Ids(u, "chrom"), Ids(u, "aux"))).ToList();
        }

        public IUCConfigModuleDescription ModuleDescription
        {
            get
            {
                // With no Desc element there is no description, and the page caption then falls
                // back to the unit ID, as the sub-device test shows.
                string name = (string)_settings.Element("Desc");
                return name == null ? null : new UCConfigModuleDescription(new UCConnectionInfo(), "1.0", name, "GC2030", "S1", "Calvetix");
            }
        }
        public IUCConfigModuleDescription[] SubModuleDescriptions { get { return new IUCConfigModuleDescription[0]; } }
    }

    // The method keys of ChromeleonGCDriverGC2030ConverterTests.Module; its method check (run when a method is saved) finds nothing wrong.
    public class GcModule : ChromeleonGCDriverGC2030ConverterTests.Module, IGCProcessIFValidate
    {
        /// <summary>
        /// An empty list means every saved method passes the check.
        /// </summary>
        public List<InvalidParameterInfo> ValidateMethod() { return new List<InvalidParameterInfo>(); }
    }

    // The module's method screen: it holds the method document it shows.
    public class GcScreen : UserControl, IUCUIMethodBase
    {
        /// <summary>
        /// The method document exactly as last set or typed; it starts empty.
        /// </summary>
        public string Xml = string.Empty;
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        public event UpdateExpectedTraceEventHandler UpdateExpectedTrace;
        public void SetConfigSettings(string xml) { }
        public void SetMethodSettings(string xml) { Xml = xml; }
        public void GetMethodSettings(out string xml) { xml = Xml; }
        public bool ValidateMethodSettings() { return true; }
        public void ShowHelp() { }
        public void ActivateTab(int deviceType, int data) { }

        // The user types a value into the field of a key.
        public void Type(string key, double value)
        {
            // Single throws when the key is absent or appears twice. The value is written with the
            // invariant culture, so 7.5 is stored as "7.5" under any locale, and the document is
            // saved unformatted.
            XElement method = XElement.Parse(Xml);
            method.Elements().Single(e => (string)e.Attribute("id") == key).Value = value.ToString(CultureInfo.InvariantCulture);
            Xml = method.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// Returns the raw text of the key's element.
        /// </summary>
        public string Read(string key) { return XElement.Parse(Xml).Elements().Single(e => (string)e.Attribute("id") == key).Value; }
    }

    public GC2030MethodEditorTests()
    {
        _key = "GC2030Editor" + Guid.NewGuid().ToString("N");
        // The definition names the stub types by assembly location and full name for the ConfigIF,
        // ProcessIF and MethodUI slots of module category GC2030.
        string definition = Write(_key + "_Definition.xml",
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order><ModuleCategory><ID>GC2030</ID>" +
            Component("ConfigIF", typeof(GcConfig)) + Component("ProcessIF", typeof(GcModule)) + Component("MethodUI", typeof(GcScreen)) +
            "</ModuleCategory></PackageDefinition>");
        // The info file embeds the definition file's path and points the package at the driver
        // folder.
        Write(_key + "_PackageInfo.xml", "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition><Path>" + DriverFolder + "</Path></PackageInfo>");
        // The map file ships beside the build output; a shadow-copied driver needs a copy beside it.
        string shipped = Path.Combine(Path.GetDirectoryName(new Uri(typeof(UCCreator).Assembly.CodeBase).LocalPath), MapFile);
        // Written only when missing, and then added to the files Dispose deletes; a map file that
        // already exists is left alone.
        if (!File.Exists(Path.Combine(DriverFolder, MapFile)))
            Write(MapFile, File.ReadAllText(shipped));
    }

    public void Dispose()
    {
        // Deletes files in write order; File.Delete does not throw for a file that is already
        // gone.
        _files.ForEach(File.Delete);
    }

    private string Write(string name, string text)
    {
        // Overwrites any existing file of the same name.
        string path = Path.Combine(DriverFolder, name);
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    private static string Component(string element, Type type)
    {
        // Assembly.Location is absolute, so RelativeAssemblyPath receives a full path here.
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" + type.FullName + "</ClassName></" + element + ">";
    }

    // ---- the data system's side: devices the driver made, with their ID properties and device settings ----

    private readonly DDKHost _host = new DDKHost("GC-1");

    private static XElement Signal(string id, string name, string type)
    {
        // Entry for the stored settings. Its Type (Chromatogram, Aux or Monitor) is what the
        // channel test varies to see which same-named channels are acquired.
        return new XElement("Signal", new XElement("SignalID", id), new XElement("ModuleID", "GC2030"), new XElement("TraceNum", 1), new XElement("Type", type),
            new XElement("Enabled", true), new XElement("Name", name), new XElement("Factor", 1), new XElement("Unit", "pA"));
    }

    // A device as the driver creates it; settings null: no additional information.
    private IDevice Device(string name, IDevice owner, string logicalID, string unitID, string settings, params XElement[] signals)
    {
        // Creates devices, properties and channels through the host's IDDK interface.
        IDDK ddk = _host;
        IDevice device = ddk.CreateDevice(name, name);
        // Setting an owner makes this device a sub-device of the given one.
        if (owner != null) device.SetOwner(owner);
        // Module ID, logical ID and order ID properties, as the driver gives its devices.
        device.CreateProperty(InternalDDKPropertyID.SYSTEM_MODULE_ID, "", ddk.CreateString(16)).Update("GC2030");
        device.CreateProperty(InternalDDKPropertyID.SYSTEM_LOGICAL_ID, "", ddk.CreateString(30)).Update(logicalID);
        device.CreateProperty(InternalDDKPropertyID.SYSTEM_ORDER_ID, "", ddk.CreateInt(0, 127)).Update(0);
        if (settings != null)
        {
            // The device settings go into CBMConfiguration, with the signals beside them.
            var xml = new XElement("Device", new XAttribute("name", "GC"), new XElement("Parameter", new XAttribute("name", "Device Name"), name),
                new XElement("Enabled", true), new XElement("ModuleID", "GC2030"), new XElement("UnitID", unitID), new XElement("DeviceOrder", 0),
                new XElement("TypeName", "GC"), new XElement("ModelName", "GC-2030"), new XElement("CBMConfiguration", settings), new XElement("Signals", signals));
            // Stored under the same key that prefixes the package files the constructor wrote.
            device.StoreAdditionalInformation(new SymbolAdditionalInfo(xml.ToString(), _key).ToXML());
        }
        return device;
    }

    private IDevice Gc(string settings = "<GC><Unit id=\"GC\" main=\"true\" /><Desc>Nexis GC-2030</Desc></GC>", params XElement[] signals)
    {
        // Top-level device named GC; the default settings hold one main unit and a Desc, which
        // becomes the page caption.
        IDevice gc = Device("GC", null, "GC", "GC", settings, signals);
        // Writable numeric property with a range of -10 to 100 and one digit; the method step for
        // the screen's Oven_EquilTime value is expected to land on it.
        gc.CreateProperty("EquilibrationTime", "Equilibration time", ((IDDK)_host).CreateDouble(-10, 100, 1)).Writeable = true;
        return gc;
    }

    private IEditorPlugIn Open(IDevice device)
    {
        IEditorPlugIn plugIn = _host.CreateEditorPlugIn("Calvetix.Nexis", device);
        // Initialises the plug-in against the host's editor object, which then exposes the device
        // models and the system.
        new GCMethodEditorPlugIn().Initialize(plugIn);
        return plugIn;
    }

    private static IEnumerable<IPage> Pages(IDeviceModel model)
    {
        // Wizard pages first, then the pages of every editor view.
        return model.WizardPages.Concat(model.EditorDeviceViews.SelectMany(v => v.Pages));
    }

    private static GcScreen Screen(IPage page) { return page.Control.Controls.OfType<GcScreen>().Single(); }

    private static List<IPropertyStep> Steps(IEditMethod method)
    {
        // Flattens stages, time steps and symbol steps, keeping only property steps.
        return method.Stages.SelectMany(s => s.TimeSteps).SelectMany(t => t.SymbolSteps).OfType<IPropertyStep>().ToList();
    }

    // ---- jobs ----

    [Fact]
    public void TheHostOpensTheGCPages_AndAChangedValueIsSavedIntoTheMethod()
    {
        IEditorPlugIn plugIn = Open(Gc());

        // One device model for the GC, with a single wizard page and a single editor page. Both
        // are captioned with the Desc text and share one control.
        IDeviceModel model = Assert.Single(plugIn.DeviceModels);
        IPage wizard = Assert.Single(model.WizardPages);
        IPage editor = Assert.Single(model.EditorDeviceViews.SelectMany(v => v.Pages));
        Assert.Equal(new[] { "Nexis GC-2030", "Nexis GC-2030" }, new[] { wizard.Caption, editor.Caption });
        Assert.Same(wizard.Control, editor.Control);

        // Entering the page hands the method to the screen, where Oven_EquilTime starts at 3.
        IEditMethod method = _host.CreateMethod(EditMode.EditMethod);
        _host.EnterPage(editor, method);
        GcScreen screen = Screen(editor);
        Assert.Equal("3", screen.Read("Oven_EquilTime"));
        screen.Type("Oven_EquilTime", 7.5);
        // Leaving the page writes the screen's values into the method and returns any failure
        // messages; none are expected here.
        IList<string> failures = _host.LeavePage(editor);

        Assert.Empty(failures);
        // The typed value becomes a property step on the GC's EquilibrationTime.
        IPropertyStep step = Steps(method).Single(s => s.Symbol.Name == "EquilibrationTime");
        Assert.Equal("GC", step.Symbol.Parent.Name);
        Assert.Equal(7.5, ((Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue)step.SymbolValue).Value);
    }

    // ---- rules and error paths ----

    [Fact]
    public void OnlyDevicesWithSettingsGetPages_SubDevicesTheirOwn_CaptionFallsBackToTheUnit()
    {
        // The GC itself has no settings, so it gets no page.
        IDevice gc = Gc(settings: null);
        // The sampler has settings but no Desc; the oven has no settings at all.
        Device("Sampler", gc, "HSS", "SAMPLER", "<GC><Unit id=\"HSS\" /></GC>");
        Device("Oven", gc, "Oven", "OVEN", null);

        IEditorPlugIn plugIn = Open(gc);

        IDeviceModel model = Assert.Single(plugIn.DeviceModels);
        // Only the sampler's wizard and editor pages appear, captioned with its unit ID because it
        // has no Desc.
        Assert.Equal(new[] { "SAMPLER", "SAMPLER" }, Pages(model).Select(p => p.Caption));
    }

    [Fact]
    public void AuxAndMonitorChannelsAreAcquired_AndDevicesWithAnInjectCommandAreInjectors()
    {
        IDDK ddk = _host;
        // Three signals of different types, each with a channel of the same name owned by the GC.
        IDevice gc = Gc(signals: new[] { Signal("FID1", "FID", "Chromatogram"), Signal("Inj1Temp", "InjTemp", "Aux"), Signal("Press", "Pressure", "Monitor") });
        foreach (string name in new[] { "FID", "InjTemp", "Pressure" })
            ddk.CreateChannel(name, name, ddk.CreateDouble(0, 1000, 2)).SetOwner(gc);
        IDevice injector = Device("Injector", gc, "AOC", "AOC", null);
        // Only this sub-device has an Inject command; the oven's Start command does not make the
        // oven an injector.
        injector.CreateCommand("Inject", "Inject");
        Device("Oven", gc, "Oven", "OVEN", null).CreateCommand("Start", "Start");

        IEditorPlugIn plugIn = Open(gc);

        // The chromatogram channel FID is left out, while the Aux and Monitor channels are
        // acquired.
        Assert.Equal(new[] { "InjTemp", "Pressure" }, plugIn.System.DataAcquisition.Channels.Select(c => c.Name));
        Assert.Same(injector, plugIn.System.InjectorSubsystem.InjectorDevices.Single().Symbol);
    }

    [Fact]
    public void ADeviceWithReadyIsReadyForInjectOnce_ThoughBothPagesAreOpened()
    {
        IDevice gc = Gc();
        IDevice other = Gc();
        // Only the first GC has a Ready property.
        gc.CreateProperty("Ready", "Ready", ((IDDK)_host).CreateInt(0, 1));

        IEditorPlugIn withReady = Open(gc);
        IEditorPlugIn withoutReady = Open(other);
        // Both pages of each plug-in share one control, and entering both must not register the
        // device twice, which the Single check confirms.
        foreach (IEditorPlugIn plugIn in new[] { withReady, withoutReady })
            foreach (IPage page in Pages(plugIn.DeviceModels.Single()))
                _host.EnterPage(page, _host.CreateMethod(EditMode.EditMethod));

        Assert.Same(gc, withReady.System.InjectorSubsystem.ReadyForInjectDevices.Single().Symbol);
        Assert.Empty(withoutReady.System.InjectorSubsystem.ReadyForInjectDevices);
    }
}
