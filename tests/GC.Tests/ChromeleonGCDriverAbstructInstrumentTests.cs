/*
 * Checks how an auto-configuration response travels as XML text and is applied to a configuration.
 * A response is built from entries or parsed from text. UpdateConfigData then sets the connection
 * type and takes ConnectionInfo from the SerialNo of the last valid entry. It also rebuilds
 * DeviceSettingsList through the factory the configuration hands out, mapping each AutoConfigID to
 * a module ID through the package named by PackageKey. That lookup reads files, so the constructor
 * installs a package for each case and Dispose deletes it. The recording Factory shows every
 * creation call together with the device order it was given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Xunit;

public class ChromeleonGCDriverAbstructInstrumentTests : IDisposable
{
    // A device setting as the instrument's factory makes it; a combined one owns subCount sub settings.
    private class Device : IDeviceSettings
    {
        /// <summary>
        /// Keeps the module ID and order the factory was given, so the built list can be checked.
        /// </summary>
        public Device(string moduleID, int order) { ModuleID = moduleID; DeviceOrder = order; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get; private set; }
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created) { created = null; return false; }
    }

    private class CombinedDevice : Device, IDeviceSettingsCombined
    {
        public CombinedDevice(string moduleID, int order, int subCount) : base(moduleID, order)
        {
            // Sub settings are named module plus index and take consecutive orders: ("Combined",
            // 1, 2) gives "Combined0" at order 1 and "Combined1" at order 2.
            _subs = Enumerable.Range(0, subCount).Select(i => (IDeviceSettings)new Device(moduleID + i, order + i)).ToList();
        }
        private readonly List<IDeviceSettings> _subs;
        public List<IDeviceSettings> GetSubDeviceSettings() { return _subs; }
    }

    // Records each creation call as "kind|package|module|configXML|autoConfigID|systemName|order".
    private class Factory : IDeviceSettingsFactory
    {
        /// <summary>
        /// Each call is recorded before its result is decided, so refused calls are counted too.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Makes plain creation return null; combined creation ignores it.
        /// </summary>
        public bool Refuse;
        public List<IDeviceSettings> Create(XElement allSettings) { return new List<IDeviceSettings>(); }
        public IDeviceSettings CreateOne(XElement oneSettings) { return null; }

        public IDeviceSettings CreateDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder)
        {
            Calls.Add(string.Join("|", "plain", packageKey, moduleID, configXML, autoConfigID, systemControlerName, deviceOrder));
            return Refuse ? null : new Device(moduleID, deviceOrder);
        }

        public IDeviceSettingsCombined CreateCombinedDeviceSettings(string packageKey, string moduleID, string configXML, string autoConfigID, string systemControlerName, int deviceOrder)
        {
            Calls.Add(string.Join("|", "combined", packageKey, moduleID, configXML, autoConfigID, systemControlerName, deviceOrder));
            return new CombinedDevice(moduleID, deviceOrder, 2);
        }
    }

    // A configuration that takes no updates.
    private class ReadOnlyConfig : IConfiguration
    {
        /// <summary>
        /// Implements only IConfiguration, so a response cannot apply updates to it. The protected
        /// setters let the updatable subclass write. The starting values "old type" and "old info"
        /// show whether anything was written, and DeviceSettingsList starts as null.
        /// </summary>
        public ReadOnlyConfig(string packageKey, Factory factory) { PackageKey = packageKey; DeviceFactory = factory; }
        public readonly Factory DeviceFactory;
        public bool IsSimulationMode { get; protected set; }
        public string DeviceName { get; protected set; } = "GC";
        public string PackageKey { get; private set; }
        public string ConnectionType { get; protected set; } = "old type";
        public string ConnectionInfo { get; protected set; } = "old info";
        public bool IsDefault { get { return false; } }
        public List<IDeviceSettings> DeviceSettingsList { get; protected set; }
        public string ToXMLString() { return string.Empty; }
        public bool TryCreateChanged(string configXML, out IConfiguration created) { created = null; return false; }
        /// <summary>
        /// The response gets the recording factory here, which is how device creation becomes
        /// visible to the asserts.
        /// </summary>
        public IDeviceSettingsFactory GetDeviceSettingsFactory() { return DeviceFactory; }
        public SequenceProcessInfo GetSequenceProcessInfo() { return null; }
        public string DriverName { get { return "GC"; } }
    }

    private class Config : ReadOnlyConfig, IConfigurationUpdatable
    {
        public Config(string packageKey, Factory factory) : base(packageKey, factory) { }
        /// <summary>
        /// Each update stores its arguments unchanged, so the asserts read back exactly what the
        /// response passed.
        /// </summary>
        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList) { DeviceSettingsList = deviceSettingsList; }
        public void UpdateConnectionInfo(string connectionType, string connectionInfo) { ConnectionType = connectionType; ConnectionInfo = connectionInfo; }
        public void UpdateGeneral(bool isSimulationMode, string deviceName) { IsSimulationMode = isSimulationMode; DeviceName = deviceName; }
    }

    private readonly List<string> _written = new List<string>();
    /// <summary>
    /// A fresh key for each instance gives each case its own package files, so cases never read
    /// each other's definitions.
    /// </summary>
    private readonly string _key = "T031_" + Guid.NewGuid().ToString("N");

    // Installs a package (plain module "GC", combined module "Combined" with sub module "Sub") under a
    // fresh key: "<key>_PackageInfo.xml" beside the infrastructure assembly names the definition.
    public ChromeleonGCDriverAbstructInstrumentTests()
    {
        // The definition goes in the temp folder; the info file beside the assembly gives only its
        // file name, with the folder in Path.
        string definition = Path.Combine(Path.GetTempPath(), _key + "_Definition.xml");
        File.WriteAllText(definition,
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC</ID><AutoConfigID>AC_GC</AutoConfigID></ModuleCategory>" +
            "<CombinedModuleCategory><ID>Combined</ID><AutoConfigID>AC_Combined</AutoConfigID>" +
            "<SubModuleCategory><ID>Sub</ID><AutoConfigID>AC_Sub</AutoConfigID></SubModuleCategory>" +
            "</CombinedModuleCategory></PackageDefinition>");
        _written.Add(definition);
        string info = Path.Combine(Path.GetDirectoryName(typeof(PackageInfo).Assembly.Location), _key + "_PackageInfo.xml");
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>" + Path.GetFileName(definition) +
                                "</PackageDefinition><Path>" + Path.GetTempPath() + "</Path></PackageInfo>");
        _written.Add(info);
    }

    public void Dispose()
    {
        // Removes the two files the constructor wrote.
        foreach (string path in _written)
        {
            File.Delete(path);
        }
    }

    private static string Entry(string autoConfigID, string configXML, string isCombined)
    {
        // The config XML is passed as a string, so XElement stores it as escaped text rather than
        // as child elements. IsCombined is plain text, so cases can try "False", "true" or values
        // that are not booleans.
        return new XElement("AutoConfigResponseEntry", new XElement("AutoConfigID", autoConfigID),
            new XElement("ConfigXML", configXML), new XElement("IsCombined", isCombined)).ToString();
    }

    private static string Response(params string[] entries)
    {
        // Every response built here reports connection type "USB", address "1" and an empty error
        // message.
        return "<AutoconfigResponse><ConnectionType>USB</ConnectionType><Address>1</Address><ErrorMessage />" +
               "<AutoConfigResponseEntryCollection>" + string.Concat(entries) + "</AutoConfigResponseEntryCollection></AutoconfigResponse>";
    }

    // ---- Jobs ----

    [Fact]
    public void AutoConfigResultFromTheDriverRebuildsTheConfigurationsDevices()
    {
        // The driver writes what the modules report; the configuration page reads it back and applies it.
        string hs = "<Config><SerialNo>HS-7</SerialNo></Config>";
        string gc = "<Config><SerialNo>GC-1</SerialNo></Config>";
        // ToXML here and the text constructor below form a round trip, so what gets applied is
        // what survives serialisation.
        string xml = new AutoConfigResponse("USB", "1", new List<AutoConfigResponseEntry>
        {
            new AutoConfigResponseEntry("AC_Combined", hs, true),
            new AutoConfigResponseEntry("AC_GC", gc, false),
        }).ToXML();
        // The package key is this instance's, so AC_GC and AC_Combined resolve to the modules
        // installed by the constructor.
        var config = new Config(_key, new Factory());

        var response = new AutoConfigResponse(xml);
        response.UpdateConfigData(config);

        Assert.True(response.IsSuccess());
        Assert.Equal("USB", config.ConnectionType);
        // ConnectionInfo is the SerialNo of the last entry, "GC-1", not the address "1".
        Assert.Equal("GC-1", config.ConnectionInfo);
        // The combined module's two sub settings take orders 1 and 2, so the next device is 3.
        Assert.Equal(new[]
        {
            "combined|" + _key + "|Combined|" + hs + "|AC_Combined|GC|1",
            "plain|" + _key + "|GC|" + gc + "|AC_GC|GC|3",
        }, config.DeviceFactory.Calls);
        // Only the two top-level settings enter the list; the combined setting's sub settings do
        // not.
        Assert.Equal(new[] { "Combined", "GC" }, config.DeviceSettingsList.Select(d => d.ModuleID));
    }

    [Fact]
    public void FailedAutoConfigTravelsAsItsErrorMessage()
    {
        // The failed response goes through ToXML and back, so its error message survives the text
        // form.
        var response = new AutoConfigResponse(AutoConfigResponse.CreateFailedresponse("no answer").ToXML());

        Assert.False(response.IsSuccess());
        Assert.Equal("no answer", response.GetErrorMessage());
    }

    [Fact]
    public void ModuleUniqueIDStringJoinsUnitAndOrderWithoutSeparator()
    {
        // Unit and order are joined directly, so "A1" with 2 and "A" with 12 both give "A12".
        Assert.Equal("A12", new ModuleUniqueID("A1", 2).GetUniqueIDString());
        Assert.Equal("A12", new ModuleUniqueID("A", 12).GetUniqueIDString());
    }

    // ---- Rules ----

    [Theory]
    [InlineData("<Other><AutoConfigID>AC_GC</AutoConfigID><ConfigXML>x</ConfigXML><IsCombined>false</IsCombined></Other>")]
    [InlineData("<AutoConfigResponseEntry><ConfigXML>x</ConfigXML><IsCombined>false</IsCombined></AutoConfigResponseEntry>")]
    [InlineData("<AutoConfigResponseEntry><AutoConfigID>AC_GC</AutoConfigID><ConfigXML /><IsCombined>false</IsCombined></AutoConfigResponseEntry>")]
    [InlineData("<AutoConfigResponseEntry><AutoConfigID>AC_GC</AutoConfigID><ConfigXML>x</ConfigXML><IsCombined>yes</IsCombined></AutoConfigResponseEntry>")]
    public void MalformedEntryIsInvalidAndDroppedFromTheResponse(string entry)
    {
        // The four entries have the wrong element name, no AutoConfigID, an empty ConfigXML, and
        // an IsCombined that is not a boolean; each makes IsValid false.
        Assert.False(new AutoConfigResponseEntry(XElement.Parse(entry)).IsValid());

        var config = new Config(_key, new Factory());
        // The valid entry still gets order 1, so the dropped entry takes no order number; "False"
        // with a capital letter is accepted.
        new AutoConfigResponse(Response(entry, Entry("AC_GC", "<Config />", "False"))).UpdateConfigData(config);

        Assert.Equal("plain|" + _key + "|GC|<Config />|AC_GC|GC|1", Assert.Single(config.DeviceFactory.Calls));
    }

    [Fact]
    public void LastValidEntryGivesTheSerialNumberAndOneWithoutSerialClearsIt()
    {
        var config = new Config(_key, new Factory());
        // "AC_Sub" belongs to the sub module, but the entry says it is not combined. So it reaches
        // the plain factory method as module "Sub" with order 2. Because it is the last entry, its
        // SerialNo "S2" becomes ConnectionInfo.
        new AutoConfigResponse(Response(Entry("AC_GC", "<C><SerialNo>S1</SerialNo></C>", "false"),
            Entry("AC_Sub", "<C><SerialNo>S2</SerialNo></C>", "false"))).UpdateConfigData(config);
        Assert.Equal("S2", config.ConnectionInfo);
        Assert.Equal("plain|" + _key + "|Sub|<C><SerialNo>S2</SerialNo></C>|AC_Sub|GC|2", config.DeviceFactory.Calls[1]);

        // Applied to the same configuration: the last entry has no SerialNo, so ConnectionInfo
        // becomes empty instead of keeping "S1".
        new AutoConfigResponse(Response(Entry("AC_GC", "<C><SerialNo>S1</SerialNo></C>", "false"),
            Entry("AC_GC", "<C />", "false"))).UpdateConfigData(config);
        Assert.Equal(string.Empty, config.ConnectionInfo);
    }

    [Fact]
    public void ResponseTextWithoutEntryTableOrWithBrokenConfigXMLCannotBeRead()
    {
        // Text without the entry collection cannot be read, and the constructor throws
        // NullReferenceException.
        Assert.Throws<NullReferenceException>(() => new AutoConfigResponse("<AutoconfigResponse />"));
        // The ConfigXML text "<C>" is parsed while the response is read, so broken config XML
        // throws XmlException from the constructor.
        Assert.Throws<XmlException>(() => new AutoConfigResponse(Response(Entry("AC_GC", "<C>", "false"))));

        // Missing connection type, address and error message read as empty: a success with no devices.
        var empty = new AutoConfigResponse("<AutoconfigResponse><AutoConfigResponseEntryCollection /></AutoconfigResponse>");
        Assert.True(empty.IsSuccess());
    }

    [Fact]
    public void ConfigurationThatTakesNoUpdatesIsLeftAlone()
    {
        // A configuration that is not IConfigurationUpdatable gets no factory calls and keeps its
        // old ConnectionInfo.
        var config = new ReadOnlyConfig(_key, new Factory());

        new AutoConfigResponse(Response(Entry("AC_GC", "<C><SerialNo>S1</SerialNo></C>", "false"))).UpdateConfigData(config);

        Assert.Empty(config.DeviceFactory.Calls);
        Assert.Equal("old info", config.ConnectionInfo);
    }

    [Fact]
    public void DeviceTheFactoryRefusesAbandonsTheDeviceUpdateButKeepsTheNewConnection()
    {
        var factory = new Factory { Refuse = true };
        var config = new Config(_key, factory);

        // Trace: the combined entry is created, since Refuse does not apply to it. The first AC_GC
        // entry gets null from the factory and the device update stops, so the third entry is
        // never passed on. That gives two calls and a DeviceSettingsList that is still null, while
        // the connection type is set anyway.
        new AutoConfigResponse(Response(Entry("AC_Combined", "<C />", "true"), Entry("AC_GC", "<C><SerialNo>S1</SerialNo></C>", "false"),
            Entry("AC_GC", "<C />", "false"))).UpdateConfigData(config);

        Assert.Null(config.DeviceSettingsList);
        Assert.Equal(2, factory.Calls.Count);
        Assert.Equal("USB", config.ConnectionType);
    }

    [Fact]
    public void UnknownAutoConfigIDReachesTheFactoryWithoutModuleID()
    {
        var config = new Config(_key, new Factory());

        new AutoConfigResponse(Response(Entry("AC_None", "<C />", "false"))).UpdateConfigData(config);

        // string.Join prints a null module ID as nothing. The empty field shows that an unknown
        // AutoConfigID passes a null or empty module ID, while the rest of the call is unchanged.
        Assert.Equal("plain|" + _key + "||<C />|AC_None|GC|1", Assert.Single(config.DeviceFactory.Calls));
    }
}
