/*
 * Exercises the CBM-20A autosampler module the way the host loads it. Classes are created by name
 * from the module assembly with their parameterless constructors and are reached only through the
 * UniversalControl interfaces. Configuration XML is produced by feeding a hand-built auto
 * configuration record to ConfigIF, then passed on to ProcessIF, ControlIF, TileData and the
 * status UI. Control tests attach a DemoEngine through ICbmModule.SetCbm, so requests run without
 * hardware. UI tests show controls in a real Form and pump messages before reading them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverCBM20AAutosamplerTests
{
    /// <summary>
    /// Serves both as the assembly name and as the namespace prefix of every class created by name.
    /// </summary>
    const string Module = "Calvetix.LCDriver.CBM20A.Autosampler";

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces); configuration as auto configuration reports it ----

    static T Create<T>(string className)
    {
        // With throwOnError true, a misspelled class name fails the test at once instead of
        // yielding null and a later NullReferenceException.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    static string AutoConfig(int model, string serial = "L20445012345", bool demo = false)
    {
        // One sampler as auto configuration reports it: a single CbmConfigData whose ID is the
        // model, plus auxiliary SLOOP.V and RACKODR values that ConfigIF turns into
        // MaximumInjectionVolume 50 and RackOrder 1.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SAMPLER,
            Configurations = new[] { new CbmConfigData { ID = (ushort)model, Port = 0, Name = "SIL-30AC", ShortName = "SIL", SerialNo = serial, RomVersion = "2.10" } },
            Option = new byte[0x22],
            AuxEnv = new[] { new CbmParamData { Command = "SLOOP.V", Value = CBMCommand.MakeValueText(50f) }, new CbmParamData { Command = "RACKODR", Value = CBMCommand.MakeValueText(1f) } },
            DemoMode = demo,
        };
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Shortcut for the configuration XML as ConfigIF writes it after auto configuration; demo only
    /// sets DemoMode in the record.
    /// </summary>
    static string Configured(int model, bool demo = false)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, demo: demo));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string Value(string xml, string element)
    {
        // Reads a direct child of the root only; if the element is missing, Element returns null
        // and reading Value throws.
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        // Takes pairs of element name and new value; an odd count runs past the array, and each
        // element must already exist under the root.
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static IUCKeyValue Get(IUCResources resources, string id)
    {
        IUCKeyValue value;
        // Fails the test unless the lookup returns OK, so callers can cast the value directly.
        Assert.Equal(EResourceResult.OK, resources.GetResourceProperty(id, out value).ResourceResult);
        return value;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The key-value type follows the runtime type of value, so 20.0 is sent as a double and 20
        // as an int; anything not double, int or bool must be a string or the cast throws.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    static IUCProcessIFMethod Process(string config)
    {
        // Order matters: the configuration comes first, then the default method derived from it is
        // fed back, so the method resource has a complete method to edit.
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    static Form Show(Control control)
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        // The caller owns the returned form and disposes it with using; DoEvents lets the controls
        // finish showing before they are read.
        return form;
    }

    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL30AC));
        IUCResources resources = Resources(config, "config");
        // Edits made through the config resource appear in the XML from GetConfigSettings, so the
        // resource and the XML share one state.
        Assert.Equal(EResourceResult.OK, Set(resources, "UnitID", "AS-1"));
        Assert.Equal(EResourceResult.OK, Set(resources, "RinsePumpOption", true));
        string xml;
        config.GetConfigSettings(out xml);

        // Model and serial number come from auto configuration, while UnitID and RinsePumpOption
        // come from the resource edits; booleans are written as lowercase true.
        Assert.Equal(new[] { "SIL30AC", "L20445012345", "AS-1", "true" },
            new[] { "Model", "SerialNumber", "UnitID", "RinsePumpOption" }.Select(e => Value(xml, e)));
        Assert.Equal("L20445012345", ((IUCKeyValueString)Get(resources, "SerialNumber")).Value);

        var ui = Create<IUCUIConfigBase>("ConfigUI");
        // The config UI is loaded from ConfigIF's XML and must give UnitID back unchanged after
        // being shown.
        ui.SetConfigSettings(xml);
        using (Show((Control)ui))
        {
            Assert.Equal("AS-1", All((Control)ui).First(c => c.Name == "_ultraTextUnitID").Text);
            string back;
            ui.GetConfigSettings(out back);
            Assert.Equal("AS-1", Value(back, "UnitID"));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.SIL30AC));
        string before;
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        // A value over the limit is refused with InvalidValue rather than clamped; 5 is then
        // accepted.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "SamplingSpeed", 20.0));    // above 15 uL/s
        Assert.Equal(EResourceResult.OK, Set(method, "SamplingSpeed", 5.0));
        Assert.Equal(EResourceResult.OK, Set(method, "InjectionVolume", 20.0));
        string after;
        process.GetMethodSettings(out after);
        // Whole numbers are written without decimals (5, not 5.0), and Model is carried from the
        // configuration into the method.
        Assert.Equal(new[] { "5", "20", "SIL30AC" }, new[] { "SamplingSpeed", "InjectionVolume", "Model" }.Select(e => Value(after, e)));

        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        // The printed report shows one decimal place and pads the label with whitespace.
        Assert.Matches(@"Sampling Speed:\s+5\.0 ", report);
        // The audit trail compares the default method captured before the edits with the edited
        // one.
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Sampling", audit);
    }

    static IUCControlIFBase DemoControl(DemoEngine demo)
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        ((IUCControlIFBase)control).SetConfigSettings(Configured(LCID.SIL30AC, demo: true));
        ((ICbmModule)control).SetCbm(demo);
        return control;
    }

    static string Request(object control, string command, string data)
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return response;
    }

    static string Result(string response)
    {
        // Data holds XML as text, so it is parsed a second time to reach ResourceResult.
        return XElement.Parse(XElement.Parse(response).Element("Data").Value).Element("ResourceResult").Value;
    }

    [Fact]
    public void DemoControllerConnectsReportsStatusAndRunsPurge()
    {
        var demo = new DemoEngine();
        var control = DemoControl(demo);
        var log = new List<string>();
        ((IUCControlIFBaseEvents)control).LogError += (code, message, en) => { lock (log) log.Add(en); };

        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        // Status is available right after SetCbm and has a SamplerStatus root.
        Assert.Equal("SamplerStatus", XElement.Parse(status).Name.LocalName);

        Assert.Equal("OK", Result(Request(control, "Purge", string.Empty)));
        // Purge answers OK before it has started; the log is polled up to 50 times at 100 ms,
        // about 5 seconds, for the start message.
        for (int i = 0; i < 50 && !log.ToArray().Any(m => m.Contains("Purge started")); i++) System.Threading.Thread.Sleep(100);
        Assert.Contains(log.ToArray(), m => m.Contains("Purge started"));
        // The demo controller gave its sampler slot to this module.
        Assert.Equal(-1, demo.ConnectModule(EnumComponentID.SAMPLER, 0, new[] { "other" }));
    }

    static T Parse<T>(string xml)
    {
        // Uses a serializer built for T, so the XML root must match T's root name.
        return (T)new System.Xml.Serialization.XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));
    }

    static object Prop(object owner, string name)
    {
        // TileData's type is only loaded by name, so its public properties are read through
        // reflection.
        return owner.GetType().GetProperty(name).GetValue(owner, null);
    }

    /// <summary>
    /// A minimal online status; replacing eOnline or the Vial element derives the offline and
    /// changed-vial variants the other tests use.
    /// </summary>
    const string OnlineStatus = "<SamplerStatus><ConnectionState>eOnline</ConnectionState><Vial>1-15</Vial><Volume>10</Volume>"
        + "<MaximumInjectionVolume>50</MaximumInjectionVolume><CoolerTemperature_IsUsed>true</CoolerTemperature_IsUsed>"
        + "<CoolerTemperature>15</CoolerTemperature><CoolerTemperature_Actual>15.2</CoolerTemperature_Actual></SamplerStatus>";

    [Fact]
    public void StatusTileDataShowTheSamplerState()
    {
        object tile = Create<object>("TileData");
        tile.GetType().GetMethod("SetConfigData").Invoke(tile, new object[] { Parse<Calvetix.LCDriver.CBM20A.Autosampler.ConfigData>(Configured(LCID.SIL30AC)) });
        tile.GetType().GetMethod("SetStatusData").Invoke(tile, new object[] { Parse<Calvetix.LCDriver.CBM20A.Autosampler.StatusData>(OnlineStatus) });

        // Vial and numbers come back as text and the two flags as booleans; CoolerTemp shows the
        // actual 15.2, not the set 15.
        Assert.Equal(new object[] { "1-15", "50", "15.2", true, true },
            new[] { "Vial", "MaxVolume", "CoolerTemp", "CoolerOn", "ValueAvailable" }.Select(n => Prop(tile, n)).ToArray());

        tile.GetType().GetMethod("SetStatusData").Invoke(tile, new object[] { Parse<Calvetix.LCDriver.CBM20A.Autosampler.StatusData>(OnlineStatus.Replace("eOnline", "eOffline")) });
        // The same status marked eOffline makes ValueAvailable false, so values are flagged as
        // unavailable once the sampler goes offline.
        Assert.False((bool)Prop(tile, "ValueAvailable"));
    }

    /// <summary>The unified status tile panel: records what the sampler tile pushes into it.</summary>
    class TilePanel : ITilePanel
    {
        /// <summary>
        /// Only ShowActionUI records anything; every other member is a no-op, so the tile can call
        /// them without effect.
        /// </summary>
        public ITilePanelActionBase Shown;
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public void AddAction(EnumActionType actionType, Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData errorData) { }
        public void UpdatePdaErrorCode(ErrorDetailData errorData) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { Shown = actionUI; }
    }

    static string Shown(Control root, string name)
    {
        // DoEvents first, so text pushed by SetDeviceStatus has reached the controls; the control
        // is then found by Name anywhere in the tree.
        Application.DoEvents();
        return All(root).First(c => c.Name == name).Text;
    }

    [Fact]
    public void StatusTileCreatedByTheUnifiedStatusShowsTheSamplerState()
    {
        var panel = new TilePanel();
        // The unified status factory picks the module's StatusUI by component id; the full type
        // name is checked so a fallback tile would fail.
        IUCUIStatusControl tile = Calvetix.LCDriver.CBM20A.UnifiedStatus.DeviceCreator.CreateStatusUI(EnumComponentID.SAMPLER, Configured(LCID.SIL30AC), panel, null);
        Assert.Equal(Module + ".StatusUI", tile.GetType().FullName);
        using (Show((Control)tile))
        {
            tile.SetDeviceStatus(OnlineStatus);
            Assert.Equal("1-15", Shown((Control)tile, "Vial"));

            ((ITilePanelTile)tile).TileState = EnumTileState.Detail;
            // In Detail state the cooler temperature and maximum volume controls also carry the
            // status values.
            Assert.Equal(new[] { "15.2", "50" }, new[] { "CoolerTemp", "MaxVolume" }.Select(n => Shown((Control)tile, n)));
            // A second status replaces the shown vial, so the tile does not keep the first value.
            tile.SetDeviceStatus(OnlineStatus.Replace("<Vial>1-15</Vial>", "<Vial>2-7</Vial>"));
            Assert.Equal("2-7", Shown((Control)tile, "Vial"));
        }
    }

    static void Click(Control control)
    {
        // Control.OnClick is protected, so reflection raises Click directly, without focus or a
        // mouse event.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void CoolerSwitchOfTheTileSendsTheCoolerSettingToTheDriver()
    {
        var panel = new TilePanel();
        IUCUIStatusControl tile = Calvetix.LCDriver.CBM20A.UnifiedStatus.DeviceCreator.CreateStatusUI(EnumComponentID.SAMPLER, Configured(LCID.SIL30AC), panel, null);
        var sent = new List<string>();
        // Collects every request the tile would send to the driver.
        tile.RequestResponse += xml => sent.Add(xml);
        using (Show((Control)tile))
        {
            tile.SetDeviceStatus(OnlineStatus);
            Application.DoEvents();
            // Clicking the cooler switch opens the cooler settings through the panel's
            // ShowActionUI instead of sending a request at once.
            Click(All((Control)tile).First(c => c.Name == "CoolerOn"));
            var cooler = Assert.IsType<Calvetix.LCDriver.CBM20A.Autosampler.ParamUI.CoolerSettingControl>(panel.Shown);
            // The dialog starts from the current status: cooler in use, set to 15.
            Assert.True(cooler.UseTemperatureControl);
            Assert.Equal(15, cooler.CoolerTemperature);

            // Outside the cooler's range (4 to 40 degrees) nothing is sent.
            cooler.CoolerTemperature = 50;
            Click(cooler.Controls.OfType<Button>().First(b => b.Text == "OK"));
            // The out-of-range value never reached RequestResponse.
            Assert.Empty(sent);
            cooler.CoolerTemperature = 10;
            Click(cooler.Controls.OfType<Button>().First(b => b.Text == "OK"));
            // Single fails if more than one request went out, so one OK click sends exactly one.
            XElement request = XElement.Parse(sent.Single());
            Assert.Equal("SetProperty", request.Element("Command").Value);
            // The SetProperty request targets the method resource and carries the use flag and the
            // temperature as ID and Value pairs inside the Data XML.
            Assert.Equal(new[] { "method", "CoolerTemperature_IsUsed=true", "CoolerTemperature=10" },
                new[] { XElement.Parse(request.Element("Data").Value).Element("ResourceID").Value }.Concat(
                XElement.Parse(request.Element("Data").Value).Elements().Where(e => e.Element("ID") != null).Select(e => e.Element("ID").Value + "=" + e.Element("Value").Value)));
        }
    }

    // ---- rules and error paths the jobs rest on ----

    static Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo Injection(string vial, double volume)
    {
        // Wraps one vial and volume as a single injector named 1, the shape PerformInjection
        // receives.
        var injection = new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionType(vial, volume);
        return new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectionInfo
        {
            Injectors = new Calvetix.UniversalControl.DataInterfaces.IUCInjectorType[] { new Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation.UCInjectorType(injection, "1") }
        };
    }

    [Fact]
    public void InjectionIsRefusedForABadVialOrAVolumeAboveTheSampleLoop()
    {
        var control = (IUCControlAutosampler)DemoControl(new DemoEngine());
        // Sample loop 50 uL (auto configuration's SLOOP.V); tray 0 is the control vial rack (10 vials).
        var tooMuch = Assert.Throws<UCControlException>(() => control.PerformInjection(Injection("0:5", 60)));
        Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, tooMuch.ActionCode);
        Assert.Equal("The injection volume is out of range.", tooMuch.Message);
        // Vial 11 is past the ten vials of tray 0, and x15 lacks the tray:vial form; both give the
        // same message.
        Assert.Equal("The vial number is invalid.", Assert.Throws<UCControlException>(() => control.PerformInjection(Injection("0:11", 10))).Message);
        Assert.Equal("The vial number is invalid.", Assert.Throws<UCControlException>(() => control.PerformInjection(Injection("x15", 10))).Message);
        // Exactly the loop volume is accepted, so the volume limit is inclusive.
        control.PerformInjection(Injection("0:5", 50));
    }

    [Fact]
    public void DirectActionsNeedAConnectionAndAKnownCommand()
    {
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(Configured(LCID.SIL30AC));
        Assert.Equal("Unavailable", Result(Request(control, "Rinse", string.Empty)));       // no controller yet
        ((ICbmModule)control).SetCbm(new DemoEngine());
        Assert.Equal("OK", Result(Request(control, "Rinse", string.Empty)));
        // Once connected, Rinse succeeds, while Shutdown is not a known direct action and returns
        // UnknownID.
        Assert.Equal("UnknownID", Result(Request(control, "Shutdown", string.Empty)));
    }

    [Fact]
    public void AutoConfigurationReadsTheLoopVolumeRackOrderAndRackChanger()
    {
        // Parsed separately so a second configuration entry can later be added to the same record.
        var data = XDocument.Parse(AutoConfig(LCID.SIL20AC));
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        string xml;
        config.SetAutoConfigSettings(AutoConfig(LCID.SIL20AC));
        config.GetConfigSettings(out xml);
        // SIL20AC also gets 50 and 1 from SLOOP.V and RACKODR, and reports no rack changer while
        // only one unit is listed.
        Assert.Equal(new[] { "SIL20AC", "50", "1", "false" },
            new[] { "Model", "MaximumInjectionVolume", "RackOrder", "Attribute_RackChangerInstalled" }.Select(e => Value(xml, e)));

        // A second unit reported with the sampler is its rack changer.
        XElement configurations = data.Root.Element("Configurations");
        // The copy keeps the sampler's ID, port and serial number; only Name changes, and that
        // name becomes the rack changer model name.
        XElement changer = new XElement(configurations.Elements().First());
        changer.Element("Name").Value = "Rack Changer";
        configurations.Add(changer);
        config.SetAutoConfigSettings(data.ToString());
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "true", "Rack Changer" }, new[] { "Attribute_RackChangerInstalled", "RackChanger_ModelName" }.Select(e => Value(xml, e)));
    }

    [Fact]
    public void PlateTypesMapToTheControllerRackAndStackCodesBothWays()
    {
        Type util = Assembly.Load(Module).GetType(Module + ".SILUtil", true);
        // SILUtil's methods are static, so null is the target; each one takes a single argument.
        Func<string, object, object> call = (name, arg) => util.GetMethod(name).Invoke(null, new[] { arg });
        var plates = Enum.GetValues(typeof(Calvetix.LCDriver.CBM20A.CommonData.NeedleStrokeStackData.EnumPlateType));
        // One rack code per plate type, in enum order.
        Assert.Equal(new object[] { 252, 84, 85, 87, 86, 83 }, plates.Cast<object>().Select(p => call("GetRackCode_30ACMP", p)).ToArray());
        foreach (object plate in plates)
        {
            // Both mappings must round-trip for every plate type, so a new plate type needs codes
            // in both directions.
            Assert.Equal(plate, call("GetPlateType_30ACMP", call("GetRackCode_30ACMP", plate)));
            Assert.Equal(plate, call("GetPlateType", call("GetStackCode", plate)));
        }
        // An unknown code maps to None instead of throwing.
        Assert.Equal("None", call("GetPlateType_30ACMP", 81).ToString());       // a code of another rack family
    }
}
