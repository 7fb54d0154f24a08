using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.LCiSeries.Driver;
using Dionex.Chromeleon.Hosting;
using Xunit;

// The LCi series driver (part 091). Its entry point (LCiDriverPlugIn) and property factories are not built
// yet (they wait for the direct-control classes of part 074 and iSeries rack codes of 085), so these tests
// cover what the driver hands to the CM driver (075) for the sampler and the channels: the vial position
// converter (position type of the inject handler, DDK -> module positions) and the aux channel ranges.
public class ChromeleonLCDriverLCiSeriesDriverTests
{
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

    [Fact]
    public void Scratch091()
    {
        var config = new Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Config();
        var creator = new Calvetix.ChromeleonLCDriver.Infrastructure.UCCreator(config.PackageKey);
        var configIF = creator.CreateConfigIForCombinedConfigIF("LC2030") as Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase;
        string defaults;
        configIF.GetDefaultConfigSettings(out defaults);
        configIF.SetConfigSettings(defaults);
        var combined = (IDeviceSettingsCombined)config.GetDeviceSettingsFactory().CreateCombinedDeviceSettings(config.PackageKey, "LC2030", defaults, "LCi", 1, 1);
        ((IConfigurationUpdatable)config).UpdateDeviceSettings(combined.GetSubDeviceSettings().Where(d => d.ModuleID != "LC2030_SIL").ToList());
        ((IConfigurationUpdatable)config).UpdateGeneral(true, "LCi");
        var xml = config.ToXMLString();
        System.IO.Directory.CreateDirectory("/tmp/t091");
        System.IO.File.WriteAllText("/tmp/t091/config.xml", xml);
        var host = new DDKHost("LCi" + System.Guid.NewGuid().ToString("N"));
        var driver = new LCiDriverPlugIn();
        driver.Configuration = xml;
        driver.Init(host);
        var sb = new System.Text.StringBuilder();
        System.Action<Dionex.Chromeleon.Symbols.ISymbol, string> dump = null;
        dump = (sy, ind) => { sb.AppendLine(ind + sy.Name + " = " + DDKHost.ValueOf(sy) + " (" + sy.GetType().Name + ")"); foreach (var c in DDKHost.Children(sy)) dump(c, ind + "  "); };
        foreach (var d in host.Devices) dump(d, "");
        driver.Connect();
        System.Threading.Thread.Sleep(5000);
        sb.AppendLine("---- after connect");
        foreach (var d in host.Devices) dump(d, "");
        sb.AppendLine(string.Join("\n", host.AuditTrail));
        System.IO.File.WriteAllText("/tmp/t091/tree.txt", sb.ToString());
        driver.Disconnect();
        driver.Exit();
    }

    [Fact]
    public void Scratch091b()
    {
        var config = new Calvetix.ChromeleonLCDriver.LCiSeries.Configuration.Config();
        var creator = new Calvetix.ChromeleonLCDriver.Infrastructure.UCCreator(config.PackageKey);
        var configIF = creator.CreateConfigIForCombinedConfigIF("LC2030") as Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase;
        string defaults;
        configIF.GetDefaultConfigSettings(out defaults);
        var combined = (IDeviceSettingsCombined)config.GetDeviceSettingsFactory().CreateCombinedDeviceSettings(config.PackageKey, "LC2030", defaults, "LCi", 1, 1);
        var sb = new System.Text.StringBuilder();
        foreach (var sub in combined.GetSubDeviceSettings())
        {
            sb.AppendLine("== " + sub.ModuleID + " " + sub.DeviceName + " order " + sub.DeviceOrder);
            var cfg = creator.CreateConfigIF(sub.ModuleID) as Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFBase;
            cfg.SetConfigSettings(sub.CBMConfiguration);
            var ctl = creator.CreateControlIF(sub.ModuleID);
            sb.AppendLine("control " + (ctl == null ? "null" : ctl.GetType().FullName));
            ((Calvetix.UniversalControl.ControlInterfaces.IUCControlIFBase)ctl).SetConfigSettings(sub.CBMConfiguration);
            var prov = ctl as Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider;
            if (prov == null) continue;
            foreach (var id in new[] { "status", "method", "config" })
            {
                Calvetix.UniversalControl.ResourceInterfaces.IUCResources res = null;
                try { prov.GetResourceInterface(id, out res); } catch (System.Exception e) { sb.AppendLine(id + " get throws " + e.GetType().Name); continue; }
                var desc = res as Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions;
                if (desc == null) { sb.AppendLine(id + " none"); continue; }
                foreach (var d in desc.GetResourceDescriptions(""))
                {
                    Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue kv;
                    try { res.GetResourceProperty(d.ID, out kv); } catch (System.Exception e) { sb.AppendLine(id + "." + d.ID + " throws " + e.GetType().Name + " " + d.GetType().Name); }
                }
            }
        }
        System.IO.Directory.CreateDirectory("/tmp/t091");
        System.IO.File.WriteAllText("/tmp/t091/diag.txt", sb.ToString());
    }
}
