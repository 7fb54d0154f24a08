/*
 * Builds a CBM20A driver in simulation mode on a DDKHost, with a system controller and an oven
 * module, then checks the property tree, direct control of the oven and status updates. The
 * constructor writes a package definition beside the infrastructure assembly so that
 * PropertyFactory can load it under a fresh key. Driver wires the CM device factory around that
 * key and a demo response factory that echoes responses and status back unchanged. Each
 * OvenControl instance records itself in a static list, and the connected one is found by its
 * recorded connection call. Other facts call the custom property factories, the set-request
 * helpers, the help texts and a unified control shared by two modules directly. Dispose exits
 * every driver and deletes every package info file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Property;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using LCCMDriverModules;
using Xunit;

// Modules of a CBM20A system as the property factory meets them: the 075 test modules, with an
// oven whose method describes its temperature and whose control answers direct control.
namespace LCCBM20APropertyModules
{
    public class OvenProcess : MethodProcess
    {
        public OvenProcess()
        {
            // Declares Temperature as a read-write id so the method can describe it; the next line
            // gives it a starting value of 40.
            Method.Ids.Add(new Key("Temperature", 4, eKeyIdentificationAccessModeTypes.ReadWrite));
            Method.Values["Temperature"] = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble("Temperature", 40).GetInterface();
        }
    }

    /// <summary>
    /// Declaring IUCResourcesProvider again here maps the interface to the hiding
    /// GetResourceInterface below, so callers going through that interface get the "method" branch.
    /// </summary>
    public class OvenControl : StatusControl, Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider
    {
        /// <summary>Every oven control made (the property factory makes its own to read resources).</summary>
        public static readonly List<OvenControl> All = new List<OvenControl>();

        /// <summary>The method values direct control sets on the oven.</summary>
        public readonly LCDeviceControlModules.Resources Method = LCDeviceControlModules.Resources.Setting();

        public OvenControl()
        {
            // The oven reports 35.5 degrees and off; tests replace StatusXml to make it report
            // something else.
            StatusXml = "<Status><Temperature>35.5</Temperature><OvenOn>false</OvenOn></Status>";
            Method.Values["Temperature"] = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble("Temperature", 40).GetInterface();
            // All is static and shared across tests, which is why the test constructor clears it
            // first.
            All.Add(this);
        }

        /// <summary>
        /// Answers "method" with this instance's Method resources, so a direct-control set lands in
        /// Method.Values where a test can read it back.
        /// </summary>
        public new void GetResourceInterface(string identifier, out Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources)
        {
            if (identifier == "method")
            {
                resources = Method;
                return;
            }
            // Every other identifier, including status, is handled by the base control.
            base.GetResourceInterface(identifier, out resources);
        }
    }
}

// Part 074: the CBM20A driver's properties as the CBM20A driver (071) joins them to the LC driver
// core (075): the module properties of each unit, direct control of a property, and status.
public class ChromeleonLCDriverCBM20APropertyTests : IDisposable
{
    /// <summary>
    /// A simulation-mode configuration that takes only the package key and devices from its
    /// constructor; every other member returns a fixed value, an empty list or null.
    /// </summary>
    private class Configuration : IConfiguration
    {
        public Configuration(string key, params IDeviceSettings[] devices) { PackageKey = key; DeviceSettingsList = devices.ToList(); }
        public bool IsSimulationMode { get { return true; } }
        /// <summary>
        /// SYSCON1 becomes the root of symbol paths such as "SYSCON1.OVEN.TempCtrl".
        /// </summary>
        public string DeviceName { get { return "SYSCON1"; } }
        public string PackageKey { get; private set; }
        public string DriverName { get { return "CBM20A"; } }
        public string RestrictionKey { get { return "T074"; } }
        public string ConnectionType { get { return "LAN"; } }
        /// <summary>
        /// The OvenControl helper finds the connected control by the "SetConnectionInfo|demo" call
        /// that this value produces.
        /// </summary>
        public string ConnectionInfo { get { return "demo"; } }
        public bool IsDefault { get { return false; } }
        public bool EnableRemoteStartPort { get { return false; } }
        public List<IDeviceSettings> DeviceSettingsList { get; private set; }
        public List<string> AutoConfigIDList { get { return new List<string>(); } }
        public List<string> AutoConfigSettingsList { get { return new List<string>(); } }
        public string ToXMLString() { return "<Configuration/>"; }
        /// <summary>
        /// Changed configurations are always refused.
        /// </summary>
        public bool TryCreateChanged(string configXML, out IConfiguration created) { created = null; return false; }
        public IDeviceSettingsFactory GetDeviceSettingsFactory() { return null; }
        public SequenceProcessInfo GetSequenceProcessInfo() { return new SequenceProcessInfo(false, false, new Dictionary<IDeviceSettings, SequenceProcessModes>()); }
        public bool CanEditDeviceNameOnModulePage(string moduleID) { return true; }
        public int[] GetUnitOrderList(string[] autoConfigIDList) { return new int[0]; }
    }

    /// <summary>
    /// Device settings whose ModuleID also serves as UnitID and DeviceName; the IDs used here match
    /// the ModuleCategory IDs in the registered package.
    /// </summary>
    private class Device : IDeviceSettings
    {
        /// <summary>
        /// Each device starts with an empty Config element and no signals.
        /// </summary>
        public Device(string moduleID, int order) { ModuleID = moduleID; DeviceOrder = order; DeviceName = moduleID; CBMConfiguration = "<Config/>"; SignalSettingsList = new List<ISignalSettings>(); }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = null; return false; }
    }

    /// <summary>
    /// A demo response factory that passes responses and status through unchanged, so whatever an
    /// OvenControl's StatusXml holds reaches the driver as written.
    /// </summary>
    private class Responses : IUCDemoResponseFactory
    {
        public void InitializeDemoResponse(Dictionary<string, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> store, int deviceNumber = 0) { }
        public string CreateResponseXml(string requestXml, string responseXml, int deviceNumber = 0) { return responseXml; }
        public string CreateStatusXml(string statusXml, DemoRunStatus state, bool isParentStatus, double elapsedTime, int deviceNumber = 0, int masterDeviceNumber = 0) { return statusXml; }
        /// <summary>
        /// Property changes keep the value the caller gave.
        /// </summary>
        public Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue ChangePropetyValue(DemoRunStatus state, string id, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue keyValue, int deviceNumber = 0) { return keyValue; }
        /// <summary>
        /// A downloaded method goes straight to the process's SetMethodSettings.
        /// </summary>
        public void SetDownloadMethod(Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFMethod processIF, string methodXml, int deviceNumber = 0) { processIF.SetMethodSettings(methodXml); }
        public Dictionary<int, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue> CreateChromSettingsMap(List<ISignalSettings> signals, Calvetix.UniversalControl.ResourceInterfaces.IUCResources resources, int deviceNumber = 0)
        {
            // An empty map, so no chromatogram channels are built.
            return new Dictionary<int, Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue>();
        }
    }

    /// <summary>
    /// GUIDs keep the instrument name and package key unique per test instance, so package info
    /// files and loaded packages from different tests never share a name.
    /// </summary>
    private readonly string _instrument = "LC" + Guid.NewGuid().ToString("N");
    private readonly string _key = "T074_" + Guid.NewGuid().ToString("N");
    /// <summary>
    /// Package info files written by Register, deleted in Dispose.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    private readonly List<DriverPlugIn> _drivers = new List<DriverPlugIn>();

    /// <summary>
    /// For example, Component("ControlIF", "X") gives a ControlIF element naming class X in
    /// LC.Tests.dll.
    /// </summary>
    private static string Component(string tag, string className)
    {
        return "<" + tag + "><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath><ClassName>" + className + "</ClassName></" + tag + ">";
    }

    /// <summary>
    /// The ID, name resource and role are all set to id; every module shares the same Config class.
    /// </summary>
    private static string Module(string id, string control, string process)
    {
        return "<ModuleCategory><ID>" + id + "</ID><NameResource>" + id + "</NameResource><RoleID>" + id + "</RoleID>" +
               Component("ConfigIF", "LCDeviceControlModules.Config") + Component("ControlIF", control) +
               Component("ProcessIF", process) + "</ModuleCategory>";
    }

    // The package as 011 installs it for the CBM20A family: the system controller and an oven.
    public ChromeleonLCDriverCBM20APropertyTests()
    {
        // Without clearing, the OvenControl helper could match an instance left over from an
        // earlier test.
        LCCBM20APropertyModules.OvenControl.All.Clear();
        Register(_key, "<PackageDefinition><NameResource>CBM20A</NameResource><Order>1</Order>" +
            Module("SYSCON", "LCCMDriverModules.StatusControl", "LCCMDriverModules.MethodProcess") +
            Module("OVEN", "LCCBM20APropertyModules.OvenControl", "LCCBM20APropertyModules.OvenProcess") + "</PackageDefinition>");
    }

    // Installs a package definition under the key beside the infrastructure assembly and reads it once.
    private void Register(string key, string definition)
    {
        // The info file is named after the key and placed beside UCCreator's assembly; its Path
        // points to the folder of this test assembly.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            Path.GetDirectoryName(new Uri(typeof(ChromeleonLCDriverCBM20APropertyTests).Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        _files.Add(info);
        // The definition is supplied through a static for the GetPackage call only.
        string previous = LCInfrastructureTestPackage.Xml;
        LCInfrastructureTestPackage.Xml = definition;
        try
        {
            // A non-null package confirms the definition was read while the static still held it.
            Assert.NotNull(PackageDefinitionFactory.GetPackage(key));
        }
        finally
        {
            // Restored in finally, so the previous definition comes back even when the assert
            // fails.
            LCInfrastructureTestPackage.Xml = previous;
        }
    }

    public void Dispose()
    {
        // Exits each driver made by Driver, then deletes each info file; File.Delete does not
        // throw for a file that is already gone.
        _drivers.ForEach(one => one.Exit());
        _files.ForEach(File.Delete);
    }

    private DriverPlugIn Driver(DDKHost host)
    {
        // The method property map file name carries the test prefix.
        var map = new MapConverterFactory("T074_MethodPropertyMap.xml", new DefaultEnumValueTableFactory());
        var resolver = new DefaultIDResolverForKeyValue();
        var methodFactory = new MethodConverterValidatorFactory(map, resolver, new DefaultPropertyValueInternalToXML(), new DefaultPropertyValueFactoryUC(),
            new DefaultValidatorFactory(resolver, map, new Dictionary<string, List<string>>()));
        // The property factory is keyed by _key, so it reads the package that the constructor
        // registered.
        var properties = new PropertyFactory(_key, new DefaultPropertyUpdator(), new DefaultEnumValueTableFactory(), new Dictionary<PropertyCategory, string>());
        var factory = new DefaultCMDeviceFactory("/Calvetix/T074", "SYSCON", methodFactory, properties,
            new DefaultChannelDeviceFactory(), new DefaultDeviceControlFactory("/Calvetix/T074", "KeyLock", new Responses()),
            new SampleEntiresFactory(new DefaultInjectHandlingInfoFactory()), new DefaultInjectHandlingInfoFactory(), new NullTrayDescriptionFactory(),
            new DefaultProcessDefaultValueCreator(new NullPropertyFilter()), new DefaultSolventCalculator(), new NullDriverMethodPreValidator());
        // The system controller has order 1 and the oven order 2.
        var driver = new DriverPlugIn(new Configuration(_key, new Device("SYSCON", 1), new Device("OVEN", 2)),
            factory, new DefaultCMControlSendService(_key), "Calvetix.T074" + Guid.NewGuid().ToString("N"));
        // Init builds the driver's devices on the host, and the driver is kept so Dispose can exit
        // it.
        driver.Init(host);
        _drivers.Add(driver);
        return driver;
    }

    private static List<string> Names(ISymbol symbol)
    {
        return DDKHost.Children(symbol).Select(one => one.Name).ToList();
    }

    /// <summary>
    /// Polls every 100 ms, at most seconds*10 times (10 s by default), then checks done once more
    /// so a condition met during the last sleep still counts.
    /// </summary>
    private static bool Wait(Func<bool> done, int seconds = 10)
    {
        for (int i = 0; i < seconds * 10 && !done(); i++)
        {
            Thread.Sleep(100);
        }
        return done();
    }

    // ---- jobs ----

    [Fact]
    public void FactoryGivesEachUnitItsCBM20AProperties()
    {
        var host = new DDKHost(_instrument);
        Driver(host);

        // The controller is the host's only top-level device; the oven sits beneath it as
        // SYSCON1.OVEN.
        var device = Assert.Single(host.Devices);
        // The system controller's own commands and the oven's direct-control properties.
        Assert.Superset(new HashSet<string> { "ClearError", "LCStop" }, new HashSet<string>(Names(device)));
        // Superset checks only that these names are present; other children may exist too.
        Assert.Superset(new HashSet<string> { "TempCtrl", "LinearTemperature" }, new HashSet<string>(Names(host.Find("SYSCON1.OVEN"))));
    }

    [Fact]
    public void SettingTheOvenOnSendsTheControllerCommandToTheModule()
    {
        var host = new DDKHost(_instrument);
        var driver = Driver(host);
        // Connect makes the device control pass the "demo" connection info, which the OvenControl
        // helper needs to find the module.
        driver.Connect();

        host.SetProperty("SYSCON1.OVEN.TempCtrl", "1");

        // The demo device control (082) hands each request to the module twice.
        var calls = OvenControl().Calls.Where(one => one.StartsWith("DoRequestResponse")).ToList();
        Assert.NotEmpty(calls);
        // Each call is recorded as "DoRequestResponse|" followed by the request XML; the text
        // after the first bar is parsed and its Command element must be OvenOn.
        Assert.All(calls, one => Assert.Equal("OvenOn", (string)XElement.Parse(one.Substring(one.IndexOf('|') + 1)).Element("Command")));
        driver.Disconnect();
    }

    [Fact]
    public void TheOvenStatusUpdatesTheDirectControlProperty()
    {
        var host = new DDKHost(_instrument);
        var driver = Driver(host);
        driver.Connect();

        // The oven reports off, then on: the property follows each report.
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("SYSCON1.OVEN.TempCtrl")) == "False"));
        // The same status with OvenOn true; the property must then turn to "True".
        OvenControl().StatusXml = "<Status><Temperature>35.5</Temperature><OvenOn>true</OvenOn></Status>";

        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("SYSCON1.OVEN.TempCtrl")) == "True"));
        driver.Disconnect();
    }

    [Fact]
    public void TurningTheOvenOnSetsTheLastTemperatureReadWhileItsControlWasOn()
    {
        var host = new DDKHost(_instrument);
        var driver = Driver(host);
        driver.Connect();

        // The oven reports temperature control in use at 37.5, which differs from the method's 40.
        OvenControl().StatusXml = "<Status><UseTemperatureControl>true</UseTemperatureControl><Temperature>37.5</Temperature><OvenOn>false</OvenOn></Status>";
        // Waiting for the nominal value ensures 37.5 has been read before the oven is switched on.
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("SYSCON1.OVEN.Temperature.Nominal")) == "37.5"));

        host.SetProperty("SYSCON1.OVEN.TempCtrl", "1");

        // The cast is needed because the helper returns the base control type; the value was
        // written through the "method" resource branch.
        Assert.Equal(37.5, ((Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble)((LCCBM20APropertyModules.OvenControl)OvenControl()).Method.Values["Temperature"]).Value);
        driver.Disconnect();
    }

    /// <summary>The oven control the connected device control talks to.</summary>
    private static LCDeviceControlModules.Control OvenControl()
    {
        // Last with a predicate throws if no instance was connected, and it picks the most recent
        // connected one.
        return LCCBM20APropertyModules.OvenControl.All.Last(one => one.Calls.Contains("SetConnectionInfo|demo"));
    }

    // ---- rules and error paths ----

    [Fact]
    public void EachUnitGetsItsOwnCustomFactoryAndAnUnknownUnitTheDefault()
    {
        var info = new CMSystemStatusProperty.ConnectedDeviceInfo();
        // Each factory is chosen by the device's ModuleID: OVEN and SUBCON get their own, and FRC
        // falls back to the base factory.
        Assert.IsType<CustomPropertyFactoryColumnOven>(CustomPropertyFactory.CreateModulePropertyFactory("CBM20A", new Device("OVEN", 1), null, null, ref info));
        Assert.IsType<CustomPropertyFactorySubcon>(CustomPropertyFactory.CreateModulePropertyFactory("CBM20A", new Device("SUBCON", 1), null, null, ref info));
        Assert.IsType<CustomPropertyFactory>(CustomPropertyFactory.CreateModulePropertyFactory("CBM20A", new Device("FRC", 1), null, null, ref info));
    }

    [Fact]
    public void SubcontrollerValvesNotReadFromTheConfigurationAreLeftOut()
    {
        var factory = new CustomPropertyFactorySubcon("CBM20A", new DefaultPropertyUpdator());
        // A SUBCONB device whose configuration holds no valves.
        factory.Initialize(null, null, new Device("SUBCONB", 3), null, new DriverLogger("T074", "T074"));
        Assert.Empty(factory.CreateCustomConfigProperties(null));

        // Method properties are also empty for a plain method process.
        Assert.Empty(factory.CreateCustomMethodProperties(new MethodProcess()));
    }

    [Fact]
    public void ASetIsConfirmedOnlyWhenTheModuleAnswersEveryValueOK()
    {
        var logger = new DriverLogger("T074", "T074");
        // Builds a set request for SolenoidValveA with the value A-1.
        string request = DoDirectControlData.CreateSetPropertyRequestXml("SolenoidValveA", "A-1");
        var control = XElement.Parse(request);
        Assert.Equal("SetProperty", (string)control.Element("Command"));
        Assert.Contains("SolenoidValveA", (string)control.Element("Data"));

        // Wraps a ResourceResponse in a ControlResponse; the inner XML is escaped because Data
        // carries it as text.
        Func<string, string> answer = result =>
            "<ControlResponse><Command>SetProperty</Command><Data>" + System.Security.SecurityElement.Escape(
                "<ResourceResponse><ResourceID>method</ResourceID><Result>" + result + "</Result></ResourceResponse>") + "</Data></ControlResponse>";
        // A single OK result confirms the set.
        Assert.True(DoDirectControlData.ParseSetResponse(answer("<ResultData><ResourceResult>OK</ResourceResult></ResultData>"), logger));
        // One result that is not OK is enough to refuse the set, even next to an OK.
        Assert.False(DoDirectControlData.ParseSetResponse(answer("<ResultData><ResourceResult>OK</ResourceResult></ResultData><ResultData><ResourceResult>InvalidValue</ResourceResult></ResultData>"), logger));
        // Empty or non-XML answers give false instead of throwing.
        Assert.False(DoDirectControlData.ParseSetResponse("", logger));
        Assert.False(DoDirectControlData.ParseSetResponse("not xml", logger));
    }

    [Fact]
    public void HelpTextsAreFoundUnderTheUnitsNormalizedNames()
    {
        // A unit without help table gives the id back; numbered variants share one name; an
        // unknown name gives an empty text.
        Assert.Equal("Flow", PropertyHelpFactory.CreateHelpText("Unknown", "Flow"));
        string wavelength = PropertyHelpFactory.CreateHelpText("PDA", "Analog.Wavelength");
        Assert.False(string.IsNullOrEmpty(wavelength));
        Assert.Equal(wavelength, PropertyHelpFactory.CreateHelpText("PDA", "Analog2.Wavelength"));
        Assert.False(string.IsNullOrEmpty(PropertyHelpFactory.CreateHelpText("AD", "SamplingRate")));
        Assert.True(string.IsNullOrEmpty(PropertyHelpFactory.CreateHelpText("OVEN", "NoSuchProperty")));
    }

    [Fact]
    public void AChangedConfigurationSetsUpEveryDeviceOfTheSharedUnifiedControlAgain()
    {
        // A fresh key with two modules, DET1 and DET2, that name the same Unified class and have
        // no other interfaces.
        string key = "T074_" + Guid.NewGuid().ToString("N");
        string unified = Component("UnifiedControlIF", "LCDeviceControlModules.Unified");
        Register(key, "<PackageDefinition><NameResource>T074</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>DET1</ID><NameResource>DET1</NameResource>" + unified + "</ModuleCategory>" +
            "<ModuleCategory><ID>DET2</ID><NameResource>DET2</NameResource>" + unified + "</ModuleCategory></PackageDefinition>");

        var host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
        var factory = new PropertyFactory(key, new DefaultPropertyUpdator(), new DefaultEnumValueTableFactory(), new Dictionary<PropertyCategory, string>());
        // The key plus A, B or C in each configuration makes these calls unique among
        // Unified.Created, which may hold objects from other tests.
        var first = new DeviceSettings("First", "DET1", "DET1", "DET1", "<Config>" + key + "A</Config>", new List<SignalSettings>(), null, 1);
        var second = new DeviceSettings("Second", "DET2", "DET2", "DET2", "<Config>" + key + "B</Config>", new List<SignalSettings>(), null, 2);
        var device = ((Dionex.Chromeleon.DDK.IDDK)host).CreateDevice("CBM20A", "CBM20A");
        var logger = new DriverLogger(this, host.InstrumentName);

        // The first round sets up both devices; the second round repeats them after only the first
        // device's configuration has changed.
        factory.Create(host, device, null, first, new List<ICMChannel>(), logger);
        factory.Create(host, device, null, second, new List<ICMChannel>(), logger);
        // the first device comes back with a changed configuration, then the second as it was
        first.CBMConfiguration = "<Config>" + key + "C</Config>";
        factory.Create(host, device, null, first, new List<ICMChannel>(), logger);
        factory.Create(host, device, null, second, new List<ICMChannel>(), logger);

        // Single requires exactly one Unified object to have received the changed configuration
        // tagged 1; that same object must also hold the unchanged B configuration tagged 2.
        var renewed = LCDeviceControlModules.Unified.Created.Single(one => one.Calls.Contains("SetConfigSettings|1|<Config>" + key + "C</Config>"));
        Assert.Contains("SetConfigSettings|2|<Config>" + key + "B</Config>", renewed.Calls);
    }
}
