/*
 * Tests the controller host driver plug-in end to end, along with several helpers it relies on.
 * Started builds a demo configuration through the virtual auto configuration and hands it to a new
 * plug-in. It then calls InitPorts, Init and, if asked, Connect against a freshly named DDKHost,
 * and the facts read that host's device tree, property values and audit trail. Every started
 * plug-in is kept in _drivers so Dispose can call Exit on each one after the fact. The later facts
 * test the demo response factory, the vial position converter and the aux channel property name
 * factory directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CBM20A.Driver;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.LCDriver.CBM20A.AutoConfiguration;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.Hosting;
using Xunit;

// The CBM20A host driver (part 071, DriverID Calvetix.CBM20A) as the data system starts it: the stored
// configuration of 068 (devices found by 147's virtual auto configuration), InitPorts, Init, Connect on
// the stand-in DDKHost, in demo mode, with the installed CBM20A package (011), whose modules are driven
// through the unified control of 160 (its demo link is 179's DemoEngine).
public class ChromeleonLCDriverCBM20ADriverTests : IDisposable
{
    /// <summary>
    /// Holds every plug-in Started creates, in start order; ConnectInDemoBringsTheModuleStatusIn
    /// reaches its only driver as _drivers[0].
    /// </summary>
    private readonly List<CBM20ADriverPlugIn> _drivers = new List<CBM20ADriverPlugIn>();

    public void Dispose()
    {
        // xUnit calls Dispose after each fact, so Exit runs on every plug-in that fact started,
        // connected or not.
        _drivers.ForEach(one => one.Exit());
    }

    // A pump, an oven and a UV detector on the controller, found by the virtual auto configuration, stored in demo mode.
    private static string DemoConfiguration()
    {
        // The virtual model starts empty; each module is added with its default information, keyed
        // by the integer value of its EnumModuleID.
        var model = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
            new CalvetixVirtualAutoConfigDataCreator(), new CalvetixVirtualAutoConfigUIDataCreator()));
        foreach (var id in new[] { EnumModuleID.Pump, EnumModuleID.Oven, EnumModuleID.Detector })
            model.LCModulesModel.ModuleAdded(model.LCModulesModel.CreateDefaultModuleInformation((int)id));
        // The chosen modules travel as serialized AutoConfigUIData, marked as the virtual option,
        // into AutoConfigIF, which returns parallel arrays of device ids and settings.
        var info = new AutoConfigUIData { IPAddress = "127.0.0.1", OptionType = AutoConfigUIData.EnumOption.Virtual, VirtualAutoConfigData = model.GetAutoConfigurationData() };
        var autoConfig = new AutoConfigIF();
        autoConfig.SetAutoConfigInfo(XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info));
        string[] ids, settings;
        autoConfig.GetDeviceInformation(out ids, out settings);
        var config = new Config();
        // AutoConfiguration writes those devices into a fresh Config, and the demo switch is then
        // set in its XML text rather than on the object.
        new AutoConfiguration(ids, settings).UpdateConfigData(config);
        var xml = XElement.Parse(config.ToXMLString());
        // Setting Driver/IsSimulationMode to "True" in the stored XML is what puts the driver in
        // demo mode, so both elements must exist in the serialized Config.
        xml.Element("Driver").Element("IsSimulationMode").Value = true.ToString();
        return xml.ToString();
    }

    private DDKHost Started(bool connect)
    {
        // A new GUID in the host name keeps each fact's host distinct; format N gives 32 hex
        // digits without hyphens.
        var host = new DDKHost("CBM" + Guid.NewGuid().ToString("N"));
        var driver = new CBM20ADriverPlugIn();
        driver.Configuration = DemoConfiguration();
        driver.InitPorts(host);
        driver.Init(host);
        // The driver is recorded before Connect, so Dispose still calls Exit on it if Connect
        // throws.
        _drivers.Add(driver);
        if (connect)
        {
            driver.Connect();
        }
        return host;
    }

    private static List<string> Names(DDKHost host, string path)
    {
        // Lists the names of the direct children of the node at a dotted path such as
        // "CBM20A.Pump".
        return DDKHost.Children(host.Find(path)).Select(one => one.Name).ToList();
    }

    private static bool Wait(Func<bool> done)
    {
        // Polls up to 100 times, 100 ms apart, so a condition has about ten seconds to come true;
        // a last call after the loop decides the result, so a condition met during the final sleep
        // still passes.
        for (int i = 0; i < 100 && !done(); i++)
        {
            Thread.Sleep(100);
        }
        return done();
    }

    // ---- jobs ----

    [Fact]
    public void DriverMakesTheControllerWithADevicePerModuleAndTheirPropertiesCommandsAndChannels()
    {
        var host = Started(false);

        var controller = Assert.Single(host.Devices);
        Assert.Equal("CBM20A", controller.Name);
        // Superset only requires these names among the controller's children, so extra children
        // don't fail the fact.
        Assert.Superset(new HashSet<string> { "Pump", "ColumnOven", "UV", "UV_VIS_1", "OVEN-1 temperature", "ClearError", "LCStop", "Reset", "AbortRun" },
            new HashSet<string>(Names(host, "CBM20A")));
        Assert.Contains("Motor", Names(host, "CBM20A.Pump"));
        Assert.Contains("OvenOff", Names(host, "CBM20A.ColumnOven"));
        // ValueOf returns text, so the nominal oven temperature before any write is compared as
        // "40".
        Assert.Equal("40", DDKHost.ValueOf(host.Find("CBM20A.ColumnOven.Temperature.Nominal")));
    }

    [Fact]
    public void ConnectInDemoBringsTheModuleStatusIn()
    {
        var host = Started(false);
        // Before Connect the lamp mode reads "Off"; after it, Wait gives the demo link up to about
        // ten seconds to report "D2".
        Assert.Equal("Off", DDKHost.ValueOf(host.Find("CBM20A.UV.LampMode")));

        _drivers[0].Connect();

        // the demo link reports the UV lamp lit once connected
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("CBM20A.UV.LampMode")) == "D2"));
    }

    [Fact]
    public void TheStatusLoopKeepsReadingTheModulesOwnDemoStatus()
    {
        var host = Started(true);

        // polls go on: the controller's status, its system check and auto purge states are the modules' own
        // (a status described without a default no longer stands in for them), and no poll ends the loop
        Assert.True(Wait(() => DDKHost.ValueOf(host.Find("CBM20A.Status")) == "Ready"));
        // The fixed sleep lets several poll rounds pass after Ready appears, before the audit
        // trail is searched for the three failure messages.
        Thread.Sleep(2500);
        Assert.DoesNotContain(host.AuditTrail, one => one.Contains("status monitoring") || one.Contains("SystemCheckRunState is invalid") || one.Contains("[AutoPurgeRunState]"));

        // the oven switched on stays on in the controller's demo answer
        host.SetProperty("CBM20A.ColumnOven.TempCtrl", "True");
        // The sleep lets later polls overwrite the property, so reading "True" afterwards shows
        // the demo answer keeps the oven on, not just that the write landed.
        Thread.Sleep(1500);
        Assert.Equal("True", DDKHost.ValueOf(host.Find("CBM20A.ColumnOven.TempCtrl")));
    }

    [Fact]
    public void AnOvenTemperatureSetIsReadBack()
    {
        var host = Started(true);

        host.SetProperty("CBM20A.ColumnOven.Temperature.Nominal", "45");

        // The value is read straight after the write with no wait, so "45" must already be there
        // when SetProperty returns.
        Assert.Equal("45", DDKHost.ValueOf(host.Find("CBM20A.ColumnOven.Temperature.Nominal")));
    }

    [Fact]
    public void PumpOffGoesToThePumpAsACommand()
    {
        var host = Started(true);

        host.SetProperty("CBM20A.Pump.Motor", "False");

        Assert.Equal("False", DDKHost.ValueOf(host.Find("CBM20A.Pump.Motor")));
        // Besides the property value, the audit trail must record the PumpOff command, which ties
        // the Motor property to that command.
        Assert.Contains(host.AuditTrail, one => one.Contains("Executed PumpOff command"));
    }

    // ---- rules the jobs rest on ----

    private static ResourceRequestXml Request(string command) { return new ResourceRequestXml(command); }

    private class ResourceRequestXml
    {
        public readonly string Xml;
        /// <summary>
        /// Produces
        /// &lt;ControlRequest&gt;&lt;Command&gt;name&lt;/Command&gt;&lt;Data&gt;&lt;/Data&gt;&lt;/ControlRequest&gt;,
        /// the request shape CreateResponseXml is given in these facts.
        /// </summary>
        public ResourceRequestXml(string command) { Xml = new XElement("ControlRequest", new XElement("Command", command), new XElement("Data", "")).ToString(); }
    }

    private static Dictionary<string, IUCKeyValue> Store(params string[] keys)
    {
        // Each key maps to a double key value of 1, exposed as IUCKeyValue through GetInterface;
        // ToDictionary throws on a repeated key.
        return keys.ToDictionary(one => one, one => (IUCKeyValue)new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCKeyValueDouble(one, 1).GetInterface());
    }

    private static string Activate(DemoResponseFactory demo)
    {
        // Fills a status template holding Activate, PumpOn and OvenOn placeholders with 1 as the
        // last argument, and returns only the text of the filled Activate element.
        return (string)XElement.Parse(demo.CreateStatusXml("<Status><Activate/><PumpOn/><OvenOn/></Status>", DemoRunStatus.IDLE, true, 0, 1, 1)).Element("Activate");
    }

    [Fact]
    public void DemoActivationFollowsEveryPumpAndOvenAndActOffSwitchesAllOff()
    {
        var demo = new DemoResponseFactory();
        // Numbers 1 and 2 are registered with a Flow key and 3 with MaximumTemperatureLimit; the
        // fact treats 1 and 2 as pumps and 3 as the oven.
        demo.InitializeDemoResponse(Store("Flow"), 1);
        demo.InitializeDemoResponse(Store("Flow"), 2);
        demo.InitializeDemoResponse(Store("MaximumTemperatureLimit"), 3);

        demo.CreateResponseXml(Request("PumpOff").Xml, "", 1);
        Assert.Equal("false", Activate(demo));
        // every pump and oven on again: activation returns
        demo.CreateResponseXml(Request("PumpOn").Xml, "", 1);
        Assert.Equal("true", Activate(demo));

        demo.CreateResponseXml(Request("ActOff").Xml, "", 1);
        // After ActOff, the status built with 3 as the last argument reads "false" for Activate,
        // PumpOn and OvenOn alike.
        var status = XElement.Parse(demo.CreateStatusXml("<Status><Activate/><PumpOn/><OvenOn/></Status>", DemoRunStatus.IDLE, true, 0, 1, 3));
        Assert.Equal(new[] { "false", "false", "false" }, new[] { "Activate", "PumpOn", "OvenOn" }.Select(one => (string)status.Element(one)));

        // an oven turned on alone leaves activation off until every pump runs too
        demo.CreateResponseXml(Request("OvenOn").Xml, "", 3);
        Assert.Equal("false", Activate(demo));
        // ActOn, sent with 1, brings activation back to "true" without a separate PumpOn for each
        // pump.
        demo.CreateResponseXml(Request("ActOn").Xml, "", 1);
        Assert.Equal("true", Activate(demo));
    }

    [Fact]
    public void ADeviceNumberRegisteredTwiceIsRefused()
    {
        var demo = new DemoResponseFactory();
        demo.InitializeDemoResponse(Store("Flow"), 0);

        // Registering number 0 a second time throws ArgumentException, even with a different key
        // set.
        Assert.Throws<ArgumentException>(() => demo.InitializeDemoResponse(Store("MaximumTemperatureLimit"), 0));
    }

    private static DeviceSettings Sampler(string model, bool auto, bool changer, params string[] racks)
    {
        var map = new Dictionary<RackPositionID, string>();
        var positions = new[] { RackPositionID.MP_L, RackPositionID.MP_M, RackPositionID.MP_R };
        // A single rack sits at the Normal position; two or three racks fill MP_L, MP_M and MP_R
        // in that order.
        if (racks.Length == 1) positions = new[] { RackPositionID.Normal };
        for (int i = 0; i < racks.Length; i++) map.Add(positions[i], racks[i]);
        return new DeviceSettings("Sampler", "SAMPLER", "SAMPLER", model, string.Empty, new List<SignalSettings>(), new RackSetting(auto, changer, map, MTPOrderType.ColumnMajor), 1);
    }

    private static List<string> PositionNames(VialPositionConverter converter)
    {
        var type = converter.CreatePositionDDKType(new DDKHost("CBM_pos"));
        // NamedValues are sorted by Value, and each Name is read through reflection, giving the
        // position names in index order.
        return type.NamedValues.OrderBy(one => one.Value).Select(one => (string)one.GetType().GetProperty("Name").GetValue(one)).ToList();
    }

    [Fact]
    public void MultiplateSamplerOffersTwoPlatesPerRackAndConvertsWellNamesToIndices()
    {
        var converter = new VialPositionConverter(Sampler("SIL-30ACMP", false, false, "Plate_MTP96", "Plate_1p5ml", "Plate_MTP384"), true);

        var names = PositionNames(converter);
        // plates 1-2: 96 wells (12 a row), 3-4: 54 vials, 5-6: 384 wells (24 a row), then the 10 control vials
        Assert.Equal(2 * 96 + 2 * 54 + 2 * 384 + 10, names.Count);
        Assert.Equal("1:A1", names[0]);
        Assert.Equal("3:1", names[192]);
        Assert.Equal("0:10", names.Last());
        // Well B3 on a 12-column plate is (2-1)*12+3 = 15, and on plate 5's 24-column plate it is
        // 24+3 = 27; vial plates pass through unchanged, so 3:7 stays 3:7.
        Assert.Equal("2:15", converter.ToUCPosition("2:B3"));
        Assert.Equal("3:7", converter.ToUCPosition("3:7"));
        Assert.Equal("5:27", converter.ToUCPosition("5:B3"));

        // row major: plate 4 lies on the left rack again
        Assert.Equal("4:15", new VialPositionConverter(Sampler("SIL-30ACMP", false, false, "Plate_MTP96", "Plate_1p5ml", "Plate_MTP384"), false).ToUCPosition("4:B3"));
    }

    [Fact]
    public void SingleRackSamplerNamesItsVialsAndControlVialsAndAutoDetectionPassesThrough()
    {
        var converter = new VialPositionConverter(Sampler("SIL-20AC", false, false, "Rack_1p5ml_70"), true);

        var names = PositionNames(converter);
        Assert.Equal(70 + 10, names.Count);
        Assert.Equal("1_1", names[0]);
        Assert.Equal("2_10", names.Last());
        // Rack 1 names map to plate 1, while the control vial rack named 2 maps to plate 0, so 2_3
        // becomes 0:3.
        Assert.Equal("1:5", converter.ToUCPosition("1_5"));
        Assert.Equal("0:3", converter.ToUCPosition("2_3"));

        var auto = new VialPositionConverter(Sampler("SIL-20AC", true, false, "Rack_1p5ml_70"), true);
        // With auto detection on, the list holds 10 control vials plus two 384-well plates, and
        // names such as 1_5 pass through unchanged.
        Assert.Equal(10 + 2 * 384, PositionNames(auto).Count);
        Assert.Equal("1_5", auto.ToUCPosition("1_5"));
    }

    [Fact]
    public void PumpPressureRangeFollowsModelAndUnitAndTheDegasserHasItsOwnRange()
    {
        var factory = new AuxChannelPropertyNameFactory();
        var pump = new DeviceSettings("Pump", "ISO", "PUMP", "LC-30AD", string.Empty, new List<SignalSettings>(), null, 1);
        var none = new Dictionary<PropertyCategory, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions>();

        var bar = new SignalSettings(SignalType.Aux, "PumpA_Pressure", 1) { ModuleID = "ISO", Name = "ISO-1 PumpAPressure", Unit = "bar" };
        // Create returns the signal's Name and also fills in its range: for this pump model in
        // bar, a maximum of 1300 with no decimals.
        Assert.Equal("ISO-1 PumpAPressure", factory.Create(pump, bar, none));
        Assert.Equal(1300d, bar.MaxValue.Value);
        Assert.Equal(0, (int)bar.Digit);

        var degas = new SignalSettings(SignalType.Aux, "PumpA_DegasPressure", 2) { ModuleID = "ISO", Name = "degas", Unit = "kPa" };
        factory.Create(pump, degas, none);
        // The degasser pressure in kPa gets its own range, with a minimum of -500000.
        Assert.Equal(-500000d, degas.MinValue.Value);

        var oven = new SignalSettings(SignalType.Aux, "CellTemperature_Actual", 1) { ModuleID = "OVEN", Name = "oven", Unit = "C" };
        factory.Create(new DeviceSettings("Oven", "OVEN", "OVEN", "CTO-20AC", string.Empty, new List<SignalSettings>(), null, 1), oven, none);
        // The oven model's temperature channel in C gets a maximum of 60.
        Assert.Equal(60d, oven.MaxValue.Value);
    }
}
