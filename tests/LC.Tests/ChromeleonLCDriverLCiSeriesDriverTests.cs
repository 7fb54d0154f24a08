using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Dionex.Chromeleon.Hosting;
using Xunit;

// The LCi series driver (part 091) as the data system joins it: LCiDriverPlugIn takes an iSeries configuration
// (090's Config, filled as its dialog does from the LC2030 model's combined configuration), builds one DDK
// device per module on the CM driver (075) with the property and command factories of this part, connects
// in demo mode, sets properties and runs commands by direct control; then the vial position converter and
// the aux channel ranges it hands to the CM driver.
public class ChromeleonLCDriverLCiSeriesDriverTests
{
    // The LC2030 model's modules as the configuration dialog adds them (its combined module split into
    // pump, autosampler, oven and system controller).
    private static string DemoConfiguration()
    {
        var config = new Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Config();
        var creator = new UCCreator(config.PackageKey);
        var model = (IUCConfigIFBase)creator.CreateConfigIForCombinedConfigIF("LC2030");
        string defaults;
        model.GetDefaultConfigSettings(out defaults);
        var combined = (IDeviceSettingsCombined)config.GetDeviceSettingsFactory().CreateCombinedDeviceSettings(config.PackageKey, "LC2030", defaults, "LCi", 1, 1);
        var updatable = (IConfigurationUpdatable)config;
        updatable.UpdateDeviceSettings(combined.GetSubDeviceSettings().ToList());
        updatable.UpdateGeneral(true, "LCi");
        return config.ToXMLString();
    }

    private static void WithConnectedDriver(Action<DDKHost> job)
    {
        var host = new DDKHost("LCi" + Guid.NewGuid().ToString("N"));
        var driver = new LCiDriverPlugIn();
        driver.Configuration = DemoConfiguration();
        driver.Init(host);
        try
        {
            driver.Connect();
            job(host);
        }
        finally
        {
            driver.Disconnect();
            driver.Exit();
        }
    }

    // ---- job: devices per module, connect, a property set and read back, a command ----

    [Fact]
    public void DriverBuildsTheModulesAndControlsThemDirectly()
    {
        WithConnectedDriver(host =>
        {
            Assert.Equal(new[] { "LCi" }, host.Devices.Select(d => d.Name).ToArray());
            Assert.IsAssignableFrom<Dionex.Chromeleon.Symbols.IDevice>(host.Find("LCi.Quaternary gradient pump"));
            Assert.IsAssignableFrom<Dionex.Chromeleon.Symbols.IDevice>(host.Find("LCi.Column oven"));
            Assert.IsAssignableFrom<Dionex.Chromeleon.Symbols.IDevice>(host.Find("LCi.Autosampler"));
            Assert.NotNull(host.Find("LCi.Quaternary gradient pump.Flow.Nominal"));
            Assert.NotNull(host.Find("LCi.Pump_Pressure"));
            Assert.Equal("On", DDKHost.ValueOf(host.Find("LCi.Power")));

            host.SetProperty("LCi.Quaternary gradient pump.Motor", "False");
            Assert.Equal("False", DDKHost.ValueOf(host.Find("LCi.Quaternary gradient pump.Motor")));
            host.RunCommand("LCi.ClearError");
            host.RunCommand("LCi.Autosampler.Purge");

            Assert.Contains("[Information] Quaternary gradient pump: Executed PumpOff command.", host.AuditTrail);
            Assert.Contains("[Information] LCi: Executed ClearError command.", host.AuditTrail);
            Assert.Contains("[Information] Autosampler: Executed Purge command.", host.AuditTrail);
        });
    }

    [Fact]
    public void TheStatusLoopReadsTheControllersOwnDemoStatusAndKeepsRunning()
    {
        WithConnectedDriver(host =>
        {
            // the controller's stop time is its own demo status (the method's 10 min), not a described default;
            // the modules without a CBM link in demo give empty monitor traces, so no poll ends the loop
            for (int i = 0; i < 50 && DDKHost.ValueOf(host.Find("LCi.StopTime")) != "10"; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("10", DDKHost.ValueOf(host.Find("LCi.StopTime")));
            System.Threading.Thread.Sleep(2500);
            Assert.DoesNotContain(host.AuditTrail, one => one.Contains("status monitoring"));
        });
    }

    // ---- rules the system controller, oven and pump properties rest on ----

    [Fact]
    public void ControllerValuesSendTheirCommandsAndMethodOnlyOrConfigValuesAreRefused()
    {
        WithConnectedDriver(host =>
        {
            // power and oven temperature control are switched by controller commands
            host.SetProperty("LCi.Power", "Off");
            Assert.Equal("Off", DDKHost.ValueOf(host.Find("LCi.Power")));
            host.SetProperty("LCi.Column oven.TempCtrl", "False");
            Assert.Contains("[Information] LCi: Executed InstrumentOff command.", host.AuditTrail);
            Assert.Contains("[Information] Column oven: TempCtrl: executed OvenOff.", host.AuditTrail);

            // the pump purge is a method value only, the remote start wait a configuration value
            var purge = Assert.ThrowsAny<Exception>(() => host.SetProperty("LCi.PumpPurge", "2"));
            Assert.Contains("Cannot change the following method commands or properties for manual operation", purge.Message);
            Assert.ThrowsAny<Exception>(() => host.SetProperty("LCi.WaitForRemoteStart", "On"));
            Assert.Equal("0", DDKHost.ValueOf(host.Find("LCi.PumpPurge")));

            // the cancel of every auto purge is a command with its request as argument
            host.RunCommand("LCi.AutoPurge_CancelAll");
            Assert.Contains("[Information] LCi: Executed AutoPurge_CancelAll command.", host.AuditTrail);
        });
    }

    [Fact]
    public void DemoAnswersEachModuleFromTheStoreThatHoldsTheValue()
    {
        // every LCi module is a demo device registered under device number 0
        var demo = new DemoResponseFactory();
        var pump = new Dictionary<string, IUCKeyValue> { { "Flow", new UCKeyValueDouble("Flow", 1.0).GetInterface() }, { "PumpOn", new UCKeyValueBool("PumpOn", true).GetInterface() } };
        var oven = new Dictionary<string, IUCKeyValue> { { "Temperature", new UCKeyValueDouble("Temperature", 40.0).GetInterface() }, { "OvenOn", new UCKeyValueBool("OvenOn", false).GetInterface() } };
        demo.InitializeDemoResponse(pump, 0);
        demo.InitializeDemoResponse(oven, 0);

        var given = new UCKeyValueDouble("Temperature", 25.0).GetInterface();
        Assert.Equal(40.0, ((IUCKeyValueDouble)demo.ChangePropetyValue(DemoRunStatus.IDLE, "Temperature", given, 0)).Value);
        Assert.Same(given, demo.ChangePropetyValue(DemoRunStatus.IDLE, "Unknown", given, 0));

        // a status takes the values of the store sharing most of its elements
        var status = XElement.Parse(demo.CreateStatusXml("<Status><Temperature>0</Temperature><OvenOn>true</OvenOn><Flow>9</Flow></Status>", DemoRunStatus.IDLE, false, 0, 0));
        Assert.Equal("40", status.Element("Temperature").Value);
        Assert.Equal("false", status.Element("OvenOn").Value);
        Assert.Equal("9", status.Element("Flow").Value);
        Assert.Equal(string.Empty, demo.CreateStatusXml(string.Empty, DemoRunStatus.IDLE, false, 0, 0));
    }

    private static DeviceSettings Sampler(bool autoDetection, string left, string right)
    {
        var racks = new Dictionary<RackPositionID, string>
        {
            { RackPositionID.iSeries_RackL, left },
            { RackPositionID.iSeries_RackR, right },
        };
        var rack = new RackSetting(autoDetection, false, racks, MTPOrderType.ColumnMajor);
        return new DeviceSettings("Sampler", "LC2030_SIL", "SAMPLER", "LC2030_SIL", string.Empty, new List<SignalSettings>(), rack, 1);
    }

    private static List<string> Names(VialPositionConverter converter)
    {
        var type = converter.CreatePositionDDKType(new DDKHost("LCi_1"));
        // the stand-in host keeps the name on its named value (the kit's interface shows only the value)
        return type.NamedValues.OrderBy(one => one.Value).Select(one => (string)one.GetType().GetProperty("Name").GetValue(one)).ToList();
    }

    // ---- job: the sampler's positions offered to the data system and sent to the module ----

    [Fact]
    public void FixedRacksListTheirPlatesAndWellNamesBecomeWellIndices()
    {
        var converter = new VialPositionConverter(Sampler(false, "Plate_MTP384", "Plate_1ml"), true);

        var names = Names(converter);
        // column major: plates 1 and 2 on the left 384-well rack, 3 and 4 on the right 84-vial rack
        Assert.Equal(384 * 2 + 84 * 2, names.Count);
        Assert.Equal("1:A1", names[0]);
        Assert.Equal("1:A24", names[23]);
        Assert.Equal("1:B1", names[24]);
        Assert.Equal("3:1", names[768]);
        Assert.Equal("4:84", names.Last());

        Assert.Equal("2:27", converter.ToUCPosition("2:B3"));
        Assert.Equal("3:5", converter.ToUCPosition("3:5"));
    }

    // ---- rules the sampler job rests on ----

    [Fact]
    public void RowMajorPutsPlatesOneAndThreeOnTheLeftRack()
    {
        var converter = new VialPositionConverter(Sampler(false, "Plate_DWP96", "Plate_1p5ml"), false);

        var names = Names(converter);
        Assert.Equal(96 * 2 + 54 * 2, names.Count);
        Assert.Equal(new[] { "1", "3", "2", "4" }, names.Select(one => one.Split(':')[0]).Distinct().ToArray());
        // plate 2 is on the right vial rack: the vial number passes as is; plate 3 is a 96-well plate (12 a row)
        Assert.Equal("2:B3", converter.ToUCPosition("2:B3"));
        Assert.Equal("3:15", converter.ToUCPosition("3:B3"));
        // a well name with no number after the row letter passes as is
        Assert.Equal("3:BX", converter.ToUCPosition("3:BX"));
    }

    [Fact]
    public void AutoDetectionAndUnknownRackTypesPassPositionsThrough()
    {
        var auto = new VialPositionConverter(Sampler(true, "Plate_MTP384", "Plate_1ml"), true);
        var names = Names(auto);
        Assert.Equal(4 * 384, names.Count);
        Assert.Equal("4:384", names.Last());
        Assert.Equal("2:B3", auto.ToUCPosition("2:B3"));

        // rack type names the driver does not know are skipped: their racks offer no positions
        var unknown = new VialPositionConverter(Sampler(false, "iSeries1ml", "Plate_4ml"), true);
        Assert.Equal(2 * 28, Names(unknown).Count);
        Assert.Equal("1:B3", unknown.ToUCPosition("1:B3"));
        Assert.Equal("4:7", unknown.ToUCPosition("4:7"));
    }

    // ---- job: aux channel names and ranges the CM driver's channel factory asks for ----

    [Fact]
    public void PumpPressureRangeFollowsTheReportedUnitAndModelEntriesApply()
    {
        var factory = new AuxChannelPropertyNameFactory();
        var pump = new DeviceSettings("Pump", "LC2030_QGE", "PUMP", "LC2030_QGE", string.Empty, new List<SignalSettings>(), null, 1);

        var pressure = new SignalSettings(SignalType.Aux, "Pump_Pressure", 1) { ModuleID = "LC2030_QGE", Name = "Pump_Pressure", Unit = "MPa" };
        Assert.Equal("Pump_Pressure", factory.Create(pump, pressure, new Dictionary<PropertyCategory, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions>()));
        Assert.Equal(0d, pressure.MinValue.Value);
        Assert.Equal(130d, pressure.MaxValue.Value);
        Assert.Equal(1, (int)pressure.Digit);

        var psi = new SignalSettings(SignalType.Aux, "Pump_Pressure", 1) { ModuleID = "LC2030_QGE", Name = "Pump_Pressure", Unit = "psi" };
        factory.Create(pump, psi, new Dictionary<PropertyCategory, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions>());
        Assert.Equal(19000d, psi.MaxValue.Value);
        Assert.Equal(0, (int)psi.Digit);

        // the degasser pressure of the LC2030 pump has its own fixed range; another model's module gets none
        var degas = new SignalSettings(SignalType.Aux, "Pump_DegasPressure", 2) { ModuleID = "LC2030_QGE", Name = "Pump_DegasPressure", Unit = "kPa" };
        factory.Create(pump, degas, new Dictionary<PropertyCategory, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions>());
        Assert.Equal(-500000d, degas.MinValue.Value);
        Assert.Equal(0d, degas.MaxValue.Value);

        var other = new SignalSettings(SignalType.Aux, "Pump_DegasPressure", 2) { ModuleID = "LC2050_QGE", Name = "Pump_DegasPressure", Unit = "kPa", MinValue = 1, MaxValue = 2 };
        factory.Create(pump, other, new Dictionary<PropertyCategory, Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions>());
        Assert.Equal(1d, other.MinValue.Value);
        Assert.Equal(2d, other.MaxValue.Value);
    }

    // ---- the property factory: modules that share one unified control class ----

    [Fact]
    public void AChangedConfigurationSetsUpEveryDeviceOfTheSharedUnifiedControlAgain()
    {
        string key = "T091_" + Guid.NewGuid().ToString("N");
        string info = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), key + "_PackageInfo.xml");
        System.IO.File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" +
            System.IO.Path.GetDirectoryName(new Uri(typeof(ChromeleonLCDriverLCiSeriesDriverTests).Assembly.CodeBase).LocalPath) + "</Path></PackageInfo>");
        string previous = LCInfrastructureTestPackage.Xml;
        string unified = "<UnifiedControlIF><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath><ClassName>LCDeviceControlModules.Unified</ClassName></UnifiedControlIF>";
        LCInfrastructureTestPackage.Xml = "<PackageDefinition><NameResource>T091</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>DET1</ID><NameResource>DET1</NameResource>" + unified + "</ModuleCategory>" +
            "<ModuleCategory><ID>DET2</ID><NameResource>DET2</NameResource>" + unified + "</ModuleCategory></PackageDefinition>";
        try
        {
            Assert.NotNull(PackageDefinitionFactory.GetPackage(key));
        }
        finally
        {
            LCInfrastructureTestPackage.Xml = previous;
            System.IO.File.Delete(info);
        }

        var host = new DDKHost("LCi" + Guid.NewGuid().ToString("N"));
        var factory = new PropertyFactory(key, new DefaultPropertyUpdator(), new Calvetix.ChromeleonLCDriver.LCiCustomConverters.EnumValueTableFactory(), new Dictionary<PropertyCategory, string>());
        var first = new DeviceSettings("First", "DET1", "DET1", "DET1", "<Config>" + key + "A</Config>", new List<SignalSettings>(), null, 1);
        var second = new DeviceSettings("Second", "DET2", "DET2", "DET2", "<Config>" + key + "B</Config>", new List<SignalSettings>(), null, 2);
        var device = ((Dionex.Chromeleon.DDK.IDDK)host).CreateDevice("LCi", "LCi");
        var logger = new DriverLogger(this, host.InstrumentName);

        factory.Create(host, device, null, first, new List<ICMChannel>(), logger);
        factory.Create(host, device, null, second, new List<ICMChannel>(), logger);
        // the first device comes back with a changed configuration, then the second as it was
        first.CBMConfiguration = "<Config>" + key + "C</Config>";
        factory.Create(host, device, null, first, new List<ICMChannel>(), logger);
        factory.Create(host, device, null, second, new List<ICMChannel>(), logger);

        // the object made for the changed configuration holds both devices' configurations
        var renewed = LCDeviceControlModules.Unified.Created.Single(one => one.Calls.Contains("SetConfigSettings|1|<Config>" + key + "C</Config>"));
        Assert.Contains("SetConfigSettings|2|<Config>" + key + "B</Config>", renewed.Calls);
    }
}
