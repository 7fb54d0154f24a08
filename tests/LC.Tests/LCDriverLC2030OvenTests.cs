/*
 * Drives the integrated LC oven module from the host's side: helpers load its ConfigIF, ProcessIF,
 * ControlIF, StatusUI, ConfigUI and MethodUI classes by name and reach them only through their
 * interfaces. Configuration XML always begins as a serialized auto-configuration record and passes
 * through ConfigIF. Process, control and UI instances are then built from that XML, so that order
 * is required. Control facts join a DemoEngine as the controller and read its parameter table
 * after each request. UI facts show the controls in a form, pump the message loop and read child
 * control texts by name; every fact builds fresh instances and shares only the constants.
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
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.UI.ConfigInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

public class LCDriverLC2030OvenTests
{
    /// <summary>
    /// Serves as both the assembly name and the namespace prefix: Create loads the assembly by this
    /// name and looks types up as Module + "." + className, so the two must agree.
    /// </summary>
    const string Module = "Calvetix.LCDriver.LC2030.Oven";
    /// <summary>
    /// Valve IDs that AutoConfig writes into the option byte; the facts below show 212 read back as
    /// SixPositionValve with positions 1 to 6, and 210 as TwoPositionValve.
    /// </summary>
    const int ValveTwoPosition = 210, ValveSixPosition = 212;

    // ---- helpers: module classes created as the host-side driver does (by name, parameterless
    //      constructor, through the module interfaces), configuration as auto configuration
    //      reports it for the integrated LC, forms shown under Xvfb ----

    static T Create<T>(string className)
    {
        // Passing true to GetType makes a missing class throw at creation instead of yielding
        // null; the cast to T fails if the class lacks the interface the fact drives it through.
        return (T)Activator.CreateInstance(Assembly.Load(Module).GetType(Module + "." + className, true));
    }

    /// <summary>What auto configuration reports for the integrated LC's oven: model, valve ID (LCNF option byte of oven A's valve).</summary>
    static string AutoConfig(int model, int valve = 0, string name = "LC-2030C", bool demo = false)
    {
        // The block is 0x22 bytes so that index 0x18 exists; every other option byte stays zero.
        // With the default valve 0 the configuration comes back without a valve.
        byte[] option = new byte[0x22];
        option[0x18] = (byte)valve;
        // Only the first of the four configuration slots describes the oven, and the other three
        // stay empty records. The model number goes into both this unit's ID and the record's ID.
        var unit = new CbmConfigData { ID = (ushort)model, Port = 0, Name = name, ShortName = "CTO", SerialNo = "L21505512345", RomVersion = "1.10" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.OVEN,
            ID = model,
            Configurations = new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = option,
            DemoMode = demo,
        };
        // The record is handed over as XML text, the form SetAutoConfigSettings takes, written
        // with the type's own serializer.
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        return sw.ToString();
    }

    /// <summary>
    /// Runs an auto configuration through ConfigIF and returns the configuration XML it writes.
    /// Process, control and UI setups start from this XML.
    /// </summary>
    static string Configured(int model, int valve = 0)
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(model, valve));
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// Arguments come in name/value pairs: item i names a direct child of the root and item i + 1
    /// is its new text. An odd count throws IndexOutOfRangeException, and an unknown element name
    /// throws NullReferenceException.
    /// </summary>
    static string Edit(string xml, params string[] elementValues)
    {
        XDocument doc = XDocument.Parse(xml);
        for (int i = 0; i < elementValues.Length; i += 2) doc.Root.Element(elementValues[i]).Value = elementValues[i + 1];
        return doc.ToString();
    }

    /// <summary>
    /// Finds direct children of the root only, so nested elements are not found and a missing one
    /// throws.
    /// </summary>
    static string Value(string xml, string element)
    {
        return XDocument.Parse(xml).Root.Element(element).Value;
    }

    /// <summary>
    /// The resource set is looked up by ID: "config" on ConfigIF and "method" on ProcessIF here.
    /// The cast throws if the module offers no resources.
    /// </summary>
    static IUCResources Resources(object provider, string id)
    {
        IUCResources resources;
        ((IUCResourcesProvider)provider).GetResourceInterface(id, out resources);
        return resources;
    }

    static EResourceResult Set(IUCResources resources, string id, object value)
    {
        // The runtime type of value picks the key-value class: double, int, bool, or else string.
        // Passing 60 instead of 60.0 therefore sends an int, and any other non-string type throws
        // on the string cast.
        IUCKeyValue kv = value is double ? new KeyValueDouble { ID = id, Value = (double)value }
            : value is int ? (IUCKeyValue)new KeyValueInt(id, (int)value)
            : value is bool ? (IUCKeyValue)new KeyValueBool { ID = id, Value = (bool)value }
            : new KeyValueString { ID = id, Value = (string)value };
        // Only the result code is kept; callers compare it with OK, InvalidValue or UnknownID.
        return resources.SetResourceProperty(kv).ResourceResult;
    }

    /// <summary>
    /// The method is loaded after the configuration. The default method derived from that
    /// configuration is read and set back, so the returned process holds a valid method for the
    /// model and valve.
    /// </summary>
    static IUCProcessIFMethod Process(string config)
    {
        var process = Create<IUCProcessIFMethod>("ProcessIF");
        process.SetConfigSettings(config);
        string method;
        process.GetDefaultMethodSettings(out method);
        process.SetMethodSettings(method);
        return process;
    }

    /// <summary>
    /// The form is shown and the message loop pumped once, so the control is created, laid out and
    /// given its texts before they are read. Callers dispose the form through using.
    /// </summary>
    static Form Show(Control control)
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Walks the tree lazily and depth-first, parent before its children; the root itself is not
    /// returned.
    /// </summary>
    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static string Text(Control root, string name)
    {
        // Takes the first visible control of that name, so hidden controls with the same name are
        // skipped. Throws when none of them is visible.
        return All(root).First(c => c.Name == name && c.Visible).Text;
    }

    static void Click(Control control)
    {
        // OnClick is protected, so it is invoked by reflection to raise Click on controls that are
        // not buttons, such as the tile's temperature label. The loop is then pumped so the
        // handler's UI appears.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>The oven's control module joined to the demo controller as the driver joins it in demo mode.</summary>
    static IUCControlIFBase Connect(DemoEngine demo, string config)
    {
        // Steps run in this order: configuration, controller, connect, InitializeDevice.
        // InitializeDevice is where a valve mismatch with the controller throws, as the valve fact
        // shows.
        var control = Create<IUCControlIFBase>("ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(demo);
        Assert.True(demo.ConnectInstrument());
        control.InitializeDevice();
        return control;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    /// <summary>A direct command of the status tiles (command name, request XML); the result codes of the response.</summary>
    static string[] Command(IUCControlIFBase control, string command, string data)
    {
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, data), out response);
        // The payload comes as XML text inside the response's Data element, so it is parsed twice.
        // Every ResourceResult at any depth is collected, giving one code per resource or, for
        // example, UnknownID for a command the module does not handle.
        XElement result = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        return result.DescendantsAndSelf().Where(e => e.Name.LocalName == "ResourceResult").Select(e => e.Value).ToArray();
    }

    /// <summary>
    /// Online status with set temperature 60, actual 58.25, limit 85 and valve position 3. Other
    /// facts derive variants with string Replace on "58.25", "eOnline" and
    /// "&lt;Valve_Position&gt;3&lt;", so those substrings must stay exactly as written.
    /// </summary>
    const string OnlineStatus = "<CombinedOvenStatus><ConnectionState>eOnline</ConnectionState><UseTemperatureControl>true</UseTemperatureControl>"
        + "<Temperature>60</Temperature><OvenOn>true</OvenOn><Temperature_Actual>58.25</Temperature_Actual><RoomTemp>23.4</RoomTemp>"
        + "<MaximumTemperatureLimit>85</MaximumTemperatureLimit><Valve_Position>3</Valve_Position></CombinedOvenStatus>";

    /// <summary>A SetProperty/GetProperty request on the method resource, as the status tiles send it; the results.</summary>
    static string[] Request(IUCControlIFBase control, string command, string id, object value = null)
    {
        // The value type picks the AddProperty overload: double and bool go as such, and anything
        // else, including the null default, becomes the int 0.
        var request = new ResourceRequestHelper { ResourceID = "method" };
        if (value is double) request.AddProperty(id, (double)value);
        else if (value is bool) request.AddProperty(id, (bool)value);
        else request.AddProperty(id, 0);
        string response;
        ((IUCControlDeviceControl)control).DoRequestResponse(ControlRequestHelper.CreateXmlRequest(command, request.Serialize()), out response);
        XElement data = XElement.Parse(XElement.Parse(response).Element("Data").Value);
        // Results and values are gathered in document order, so a GetProperty answer reads as
        // result then value, for example OK then 55.
        return data.Descendants().Where(e => e.Name.LocalName == "ResourceResult" || e.Name.LocalName == "Value").Select(e => e.Value).ToArray();
    }

    /// <summary>The tile panel of the host: it shows the setting panels the tiles open.</summary>
    sealed class TilePanel : ITilePanel
    {
        public readonly List<ITilePanelActionBase> Shown = new List<ITilePanelActionBase>();
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData errorData) { }
        public void UpdatePdaErrorCode(ErrorDetailData errorData) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { Shown.Add(actionUI); }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationIsDetectedWrittenBackAndShownInTheConfigForm()
    {
        var config = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        config.SetAutoConfigSettings(AutoConfig(LCID.LC2030C, ValveSixPosition));
        IUCResources resources = Resources(config, "config");
        // The nickname set through the config resource must appear in the configuration XML
        // written afterwards.
        Assert.Equal(EResourceResult.OK, Set(resources, "Column3_Nickname", "C18-3"));
        string xml;
        config.GetConfigSettings(out xml);
        Assert.Equal(new[] { "LC2030C", "LC-2030C", "true", "SixPositionValve", "C18-3" },
            new[] { "Model", "ModelName", "Valve_Installed", "Valve_Type", "Column3_Nickname" }.Select(e => Value(xml, e)));

        // A fresh instance loaded from the written XML must write it back unchanged, so every
        // field has to survive the round trip.
        var again = Create<IUCConfigIFAutoCFGBase>("ConfigIF");
        ((IUCConfigIFBase)again).SetConfigSettings(xml);
        string back;
        again.GetConfigSettings(out back);
        Assert.Equal(xml, back);

        var form = Create<IUCUIConfigBase>("ConfigUI");
        // UseColumnSettings is switched on by editing the XML; with it on, the column setting
        // button is enabled.
        form.SetConfigSettings(Edit(xml, "UseColumnSettings", "true"));
        using (Show((Control)form))
        {
            Assert.True(All((Control)form).Single(c => c.Name == "_ultraButtonSetting").Enabled);    // column names can be edited
            Assert.True(form.ValidateConfigSettings());
            string fromForm;
            form.GetConfigSettings(out fromForm);
            Assert.Equal(new[] { "SixPositionValve", "C18-3" }, new[] { "Valve_Type", "Column3_Nickname" }.Select(e => Value(fromForm, e)));
        }
    }

    [Fact]
    public void MethodIsSetValidatedAndReported()
    {
        var process = Process(Configured(LCID.LC2030C, ValveSixPosition));
        string before;
        // The unchanged method is kept so the audit trail can compare it with the edited one.
        process.GetMethodSettings(out before);
        IUCResources method = Resources(process, "method");

        // 86 is refused and 60 accepted, so the read-back below shows 60.
        Assert.Equal(EResourceResult.InvalidValue, Set(method, "Temperature", 86.0));     // above 85 °C
        Assert.Equal(EResourceResult.OK, Set(method, "Temperature", 60.0));
        Assert.Equal(EResourceResult.OK, Set(method, "ValvePosition", "Position_4"));
        string after;
        process.GetMethodSettings(out after);
        Assert.Equal(new[] { "60", "Position_4" }, new[] { "Temperature", "ValvePosition" }.Select(e => Value(after, e)));

        // The report pads between the label and the value, hence the whitespace pattern.
        string report = ((IUCProcessIFFormatMethodSettings)process).FormatMethodSettings();
        Assert.Matches(@"Oven Temperature:\s+60", report);
        string audit = ((IUCProcessIFMethodSettingsAuditTrail)process).GetMethodSettingsAuditTrail(before, after);
        Assert.Contains("Oven Temperature", audit);
    }

    [Fact]
    public void ControlReadsTheOvenStatusAndSendsATemperatureThroughTheDemoController()
    {
        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = Connect(demo, Configured(LCID.LC2030C));
            demo.OvenOn = true;                                   // a monitor cycle with the oven on
            string status = Status(control);
            Assert.Equal(new[] { "eOnline", "true" }, new[] { "ConnectionState", "OvenOn" }.Select(e => Value(status, e)));

            // The temperature reaches the controller's parameter 49 and then reads back through
            // the method resource as 55, so both paths must agree.
            Assert.Equal(new[] { "OK" }, Command(control, "SetOvenTemperature",
                "<SetOvenTempRequest><UseTemperatureControl>true</UseTemperatureControl><OvenTemp>55</OvenTemp></SetOvenTempRequest>"));
            Assert.Equal(55f, demo.Par.GetValue(49));             // oven temperature parameter of the controller
            Assert.Equal(new[] { "OK", "55" }, Request(control, "GetProperty", "Temperature", 0.0));
        }
    }

    [Fact]
    public void StatusTilesShowTheOvenState()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var tile = (ITilePanelTile)status;
        status.SetConfigSettings(Edit(Configured(LCID.LC2030C, ValveSixPosition), "UseColumnSettings", "true", "Column3_Nickname", "C18-3"));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            // The actual 58.25 is shown to one decimal as 58.3, the set value as 60, the column
            // icon as Column3_Nickname for valve position 3, and the position label as "3.".
            Assert.Equal(new[] { "58.3", "60", "C18-3", "3." },
                new[] { "_monitOvenTemp", "_paramOvenTemp", "columnIcon", "ultraLabelPos" }.Select(n => Text(ui, n)));

            // A new reading is pushed before switching to the detail view, so the detail tile must
            // show 61.0, the latest value to one decimal, and not the first reading.
            status.SetDeviceStatus(OnlineStatus.Replace("58.25", "61"));
            Application.DoEvents();
            tile.TileState = EnumTileState.Detail;
            Application.DoEvents();
            // In detail state the tile's first child is the detail view.
            Assert.Equal("OvenDetailTile", ui.Controls[0].GetType().Name);
            Assert.Equal(new[] { "61.0", "23.4" }, new[] { "_monitOvenTemp", "_monitRoomTemp" }.Select(n => Text(ui, n)));
            Assert.Equal("Column Oven", tile.GetTabLabel(false));
        }
        // TileDisposed is called only after the form is gone.
        tile.TileDisposed();
    }

    [Fact]
    public void MethodFormShowsAndReturnsTheMethod()
    {
        string config = Configured(LCID.LC2030C, ValveSixPosition);
        var process = Process(config);
        Assert.Equal(EResourceResult.OK, Set(Resources(process, "method"), "Temperature", 65.0));
        string method;
        process.GetMethodSettings(out method);

        var form = Create<Calvetix.UniversalControl.UI.MethodInterfaces.IUCUIMethodBase>("MethodUI");
        form.SetConfigSettings(config);
        form.SetMethodSettings(method);
        using (Show((Control)form))
        {
            Assert.Contains(All((Control)form), c => c.Visible && c.Text == "65");
            string back;
            form.GetMethodSettings(out back);
            // Only the temperature was changed, so the valve position stays at the default
            // method's Position_1.
            Assert.Equal(new[] { "65", "Position_1" }, new[] { "Temperature", "ValvePosition" }.Select(e => Value(back, e)));
        }
    }

    // ---- rules and error paths ----

    const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";

    /// <summary>
    /// Left at defaults: DownloadOnly false and no injection location.
    /// </summary>
    sealed class DownloadInfo : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    /// <summary>Adds time program lines (time, command type, value element, value) to a method XML.</summary>
    static string WithProgram(string method, params object[] lines)
    {
        XDocument doc = XDocument.Parse(method);
        XElement program = doc.Root.Element("TimeProgram");
        // Lines come in groups of four; a trailing group with fewer items throws. The Command
        // element carries its concrete type as xsi:type and holds one value element named by the
        // third item.
        for (int i = 0; i < lines.Length; i += 4)
        {
            program.Add(new XElement("TimeProgramData", new XElement("Time", lines[i]),
                new XElement("Command", new XAttribute(XName.Get("type", Xsi), lines[i + 1]), new XElement((string)lines[i + 2], lines[i + 3]))));
        }
        return doc.ToString();
    }

    [Fact]
    public void TheValveTypeDecidesWhichPositionsAMethodMayTake()
    {
        IUCKeyValue value;
        IUCResources six = Resources(Process(Configured(LCID.LC2030C, ValveSixPosition)), "method");
        // A six-position valve takes positions 1 to 6, so Position_0 is refused and Position_6
        // accepted.
        Assert.Equal(EResourceResult.InvalidValue, Set(six, "ValvePosition", "Position_0"));
        Assert.Equal(EResourceResult.OK, Set(six, "ValvePosition", "Position_6"));

        IUCResources two = Resources(Process(Configured(LCID.LC2030C, ValveTwoPosition)), "method");
        Assert.Equal(EResourceResult.OK, Set(two, "ValvePosition", "Position_1"));
        // A two-position valve accepts Position_1 here and refuses Position_2.
        Assert.Equal(EResourceResult.InvalidValue, Set(two, "ValvePosition", "Position_2"));

        // No valve, or an MT model whose valve is fixed: the method has no valve position.
        Assert.Equal(EResourceResult.UnknownID, Resources(Process(Configured(LCID.LC2030C)), "method").GetResourceProperty("ValvePosition", out value).ResourceResult);
        // The MT model is given a valve ID, but its method still has no ValvePosition resource.
        Assert.Equal(EResourceResult.UnknownID, Resources(Process(Configured(LCID.LC2040CMT, ValveTwoPosition)), "method").GetResourceProperty("ValvePosition", out value).ResourceResult);
    }

    [Fact]
    public void CombinedConfigurationDefaultsGiveMTModelsTheirFixedTwoPositionValve()
    {
        var combined = Create<ICombinedModuleConfig>("ConfigIF");
        // The MT default includes the valve and a system check rotation count, all read back as
        // element text.
        string mt = combined.GetDefaultConfigSettings(EnumIntegratedLCModel.LC2040CMT);
        Assert.Equal(new[] { "LC2040CMT", "true", "TwoPositionValve", "20000" },
            new[] { "Model", "Valve_Installed", "Valve_Type", "SystemCheck_RotaryValveRotations" }.Select(e => Value(mt, e)));
        string plain = combined.GetDefaultConfigSettings(EnumIntegratedLCModel.LC2030C);
        Assert.Equal(new[] { "false", "None" }, new[] { "Valve_Installed", "Valve_Type" }.Select(e => Value(plain, e)));

        // The report lists the valve only where it can be chosen, and column names only with a valve.
        var config = Create<IUCConfigIFFormatConfigSettings>("ConfigIF");
        config.SetConfigSettings(Configured(LCID.LC2030C, ValveSixPosition));
        string report = config.FormatConfigSettings();
        Assert.Contains("<Valve>", report);
        Assert.Contains("<Column Settings>", report);
        // The same instance is loaded with each configuration in turn; every FormatConfigSettings
        // reflects only the last one set.
        config.SetConfigSettings(mt);
        report = config.FormatConfigSettings();
        Assert.DoesNotContain("<Valve>", report);
        Assert.Contains("<System Check Settings>", report);
        config.SetConfigSettings(plain);
        Assert.DoesNotContain("<Column Settings>", config.FormatConfigSettings());
    }

    [Fact]
    public void DirectControlSendsOnlyWhatTheControllerCanTake()
    {
        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = Connect(demo, Configured(LCID.LC2030C));
            Assert.Equal(new[] { "OK" }, Request(control, "SetProperty", "MaximumTemperatureLimit", 70.0));
            // The limit reaches the controller as parameter 63, stored as a float.
            Assert.Equal(70f, demo.Par.GetValue(63));

            // Switching control off sends temperature 0; a temperature is then refused.
            Assert.Equal(new[] { "OK" }, Command(control, "SetOvenTemperature",
                "<SetOvenTempRequest><UseTemperatureControl>false</UseTemperatureControl><OvenTemp>55</OvenTemp></SetOvenTempRequest>"));
            Assert.Equal(0f, demo.Par.GetValue(49));
            // While temperature control is off, a temperature is refused as Unavailable and not
            // sent.
            Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "Temperature", 55.0));
            Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "WaitOven", true));     // no controller parameter

            // With the controller's key lock on, a set is answered AccessDenied. After
            // disconnecting, the same set is Unavailable, and a command the module does not handle
            // gives UnknownID.
            demo.KeyLock = true;
            Assert.Equal(new[] { "AccessDenied" }, Request(control, "SetProperty", "UseTemperatureControl", true));
            demo.KeyLock = false;
            Assert.True(demo.DisconnectInstrument());
            Assert.Equal(new[] { "Unavailable" }, Request(control, "SetProperty", "UseTemperatureControl", true));
            Assert.Equal(new[] { "UnknownID" }, Command(control, "Start", ""));
        }
    }

    [Fact]
    public void TheTemperaturePanelOfTheTileSendsOnlyEntriesWithinTheLimits()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        var panel = new TilePanel();
        var sent = new List<string>();
        // Each request the tile raises is kept as its inner Data text, so the fact can check that
        // an invalid entry sends nothing.
        status.RequestResponse += xml => sent.Add(XElement.Parse(xml).Element("Data").Value);
        ((ITilePanelTile)status).SetTilePanel(panel);
        status.SetConfigSettings(Configured(LCID.LC2030C, ValveSixPosition));
        status.SetDeviceStatus(OnlineStatus);
        using (Show((Control)status))
        {
            // Clicking the set-temperature label opens the oven setting panel through the tile
            // panel's ShowActionUI.
            Click(All((Control)status).First(c => c.Name == "_paramOvenTemp"));
            var oven = (Control)panel.Shown.Last();
            Assert.Equal("OvenSettingControl", oven.GetType().Name);
            var closed = 0;
            ((IUCGenericItemObjectClosedEvent)oven).Close += () => closed++;
            NumericUpDown temperature = oven.Controls.OfType<NumericUpDown>().Single();
            Button ok = oven.Controls.OfType<Button>().First(b => b.Text == "OK");

            // An entry above the limit keeps the panel open and sends nothing. A valid entry sends
            // exactly one request and raises Close once.
            temperature.Value = 86;                            // above the oven's 85 °C
            ok.PerformClick();
            Assert.Empty(sent);
            Assert.Equal(0, closed);
            temperature.Value = 70;
            ok.PerformClick();
            Assert.Equal(1, closed);
            // UseTemperatureControl in the request is taken from the status given earlier, not
            // from the panel.
            Assert.Contains("<UseTemperatureControl>true</UseTemperatureControl>", sent.Single());   // as the first status said
            Assert.Contains("<OvenTemp>70</OvenTemp>", sent.Single());
        }
    }

    [Fact]
    public void TwoPositionValvesNameTheirColumnsFromPositionZeroAndOfflineClearsTheTile()
    {
        var status = Create<IUCUIStatusControl>("StatusUI");
        status.SetConfigSettings(Edit(Configured(LCID.LC2030C, ValveTwoPosition), "UseColumnSettings", "true", "Column1_Nickname", "C8-1", "Column2_Nickname", "C18-2"));
        // With a two-position valve, the reported position 0 shows the first column's nickname.
        status.SetDeviceStatus(OnlineStatus.Replace("<Valve_Position>3<", "<Valve_Position>0<"));
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            Assert.Equal("C8-1", Text(ui, "columnIcon"));             // position 0 is column 1
        }

        status = Create<IUCUIStatusControl>("StatusUI");
        status.SetConfigSettings(Configured(LCID.LC2030C, ValveSixPosition));
        // When the status is offline, both temperature fields are blank, even though the status
        // still carries temperatures.
        status.SetDeviceStatus(OnlineStatus.Replace("eOnline", "eOffline"));
        using (Show((Control)status))
        {
            Control ui = (Control)status;
            Assert.Equal(new[] { "", "" }, new[] { "_monitOvenTemp", "_paramOvenTemp" }.Select(n => Text(ui, n)));
        }
    }

    [Fact]
    public void TheControllerMustReportTheConfiguredValveAndTakeTheOvenOnce()
    {
        using (var demo = new DemoEngine())
        {
            var control = Create<IUCControlIFBase>("ControlIF");
            control.SetConfigSettings(Configured(LCID.LC2030C, ValveSixPosition));   // the demo controller has no valve
            ((ICbmModule)control).SetCbm(demo);
            Assert.True(demo.ConnectInstrument());
            // The configured six-position valve is not reported by the demo controller, so
            // InitializeDevice throws.
            Assert.ThrowsAny<Exception>(() => control.InitializeDevice());

            var second = Create<IUCControlIFBase>("ControlIF");
            second.SetConfigSettings(Configured(LCID.LC2030C));
            // The first module already holds the controller's oven slot, so joining a second
            // throws.
            Assert.ThrowsAny<Exception>(() => ((ICbmModule)second).SetCbm(demo));    // the oven slot is taken
        }
    }

    [Fact]
    public void TimeProgramStepsShapeTheExpectedTraceAndReachTheController()
    {
        var process = Process(Configured(LCID.LC2030C));
        string method;
        process.GetMethodSettings(out method);
        // Adds one step at 5 min that sets 60 °C; its xsi:type must survive the set/get round
        // trip.
        method = WithProgram(method, 5, "Integrated_Oven_Command_Temperature", "Temperature", 60);
        process.SetMethodSettings(method);
        string back;
        process.GetMethodSettings(out back);
        Assert.Equal("Integrated_Oven_Command_Temperature", XDocument.Parse(back).Root.Element("TimeProgram").Elements().Single()
            .Element("Command").Attribute(XName.Get("type", Xsi)).Value);

        double[] time, data;
        Assert.True(((IUCProcessIFExpectedTrace)process).GetExpectedTraceData(1, out time, out data));
        // Times are in seconds, so the step at 5 min becomes 300. It is listed twice to draw the
        // vertical jump from the default 40 to 60.
        Assert.Equal(new double[] { 0, 300, 300, 360 }, time);          // the step holds 40 °C until 5 min, then one minute more
        Assert.Equal(new double[] { 40, 40, 60, 60 }, data);

        // Downloaded to the controller: the oven temperature parameter and the program table.
        using (var demo = new DemoEngine())
        {
            IUCControlIFBase control = Connect(demo, Configured(LCID.LC2030C));
            demo.OvenOn = true;
            ((IUCControlRun)control).DownloadSettings(Edit(back, "Temperature", "45"), new DownloadInfo());
            Assert.Equal(45f, demo.Par.GetValue(49));
            string uploaded;
            ((IUCControlMethodUpload)control).UploadSettings(out uploaded);
            Assert.Single(XDocument.Parse(uploaded).Root.Element("TimeProgram").Elements());
        }
    }
}

