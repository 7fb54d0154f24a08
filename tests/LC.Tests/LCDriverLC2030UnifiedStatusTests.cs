/*
 * Exercises the LC2030 unified status control, which keeps one status view per configured device
 * number and groups those views into tiles. Tests give it per-device configuration XML, made by
 * each module's ConfigIF from a serialized auto-configuration report, and then per-device status
 * XML. They inspect the resulting control tree by control name. Commands from the views leave
 * through the UnifiedRequestResponse event with their device number. Handlers play the host: they
 * answer DriverRequest queries and, in one test, pass commands to a UV ControlIF connected to a
 * DemoEngine. Other tests call DeviceCreator, UnifiedStatusData and UnifiedStatusFrameUI directly
 * to check port rules and tile grouping.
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
using Calvetix.LCDriver.LC2030.UnifiedStatus;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.UnifiedStatusInterfaces;
using Xunit;

/// <summary>The LC2030 unified status (part 177): the module status views its configuration names, created by class name, and the system tile.</summary>
public class LCDriverLC2030UnifiedStatusTests
{
    // ---- helpers: classes by name as the host-side driver creates them, module configurations
    //      as auto configuration reports them, forms under Xvfb ----

    static object Create(string assembly, string cls)
    {
        // The assembly-qualified name "namespace.class, assembly" relies on each class's namespace
        // being the same as its assembly name. throwOnError true turns a wrong name into an
        // exception.
        return Activator.CreateInstance(Type.GetType(assembly + "." + cls + ", " + assembly, true));
    }

    static IUCUIUnifiedStatusControl CreateUnified(string cls = "UnifiedStatusUI")
    {
        return (IUCUIUnifiedStatusControl)Create("Calvetix.LCDriver.LC2030.UnifiedStatus", cls);
    }

    /// <summary>A module's configuration as its ConfigIF writes it after auto configuration.</summary>
    static string Configured(string module, EnumComponentID id, byte[] envPar = null, byte[] option = null)
    {
        // Whatever module is configured, the reported unit is the LC2030C. EnvPar stays null
        // unless a caller supplies one, as the system controller helper does.
        var unit = new CbmConfigData { ID = LCID.LC2030C, Port = 0, Name = "LC-2030C", ShortName = "LC-2030C", SerialNo = "L21505512345", RomVersion = "1.10" };
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = id,
            ID = LCID.LC2030C,
            Configurations = new[] { unit, new CbmConfigData(), new CbmConfigData(), new CbmConfigData() },
            Option = option ?? new byte[0x22],
            EnvPar = envPar,
        };
        var sw = new StringWriter();
        AutoConfigData.Serializer.Serialize(sw, data);
        // The module name selects the assembly "Calvetix.LCDriver.LC2030." + module, and that
        // module's own ConfigIF turns the report into its configuration XML.
        var config = (IUCConfigIFAutoCFGBase)Create("Calvetix.LCDriver.LC2030." + module, "ConfigIF");
        config.SetAutoConfigSettings(sw.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    static string UvConfig() { return Configured("UVD", EnumComponentID.UV); }
    static string OvenConfig() { return Configured("Oven", EnumComponentID.OVEN); }
    /// <summary>The system controller; with the analog board it has a view of its own (a tile).</summary>
    static string SysconConfig(bool ad = false)
    {
        // The option block starts as 0x22 zero bytes parsed into LcnfOp, and only Ad1 is changed:
        // 1 with the analog board, 0 without. The environment block is a default LENV_LC2030
        // turned into bytes.
        LcnfOp op = LcnfOp.FromByteArray(new byte[0x22], 0);
        op.Ad1 = (byte)(ad ? 1 : 0);
        return Configured("SystemController", EnumComponentID.SYSCON, new LENV_LC2030().ToByteArray(), op.ToByteArray());
    }

    static string DefaultConfig(string module)
    {
        // This is a module's default configuration with no auto configuration applied; the PDA is
        // configured this way.
        string xml;
        ((IUCConfigIFBase)Create("Calvetix.LCDriver.LC2030." + module, "ConfigIF")).GetDefaultConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// These are minimal status documents, one per module kind. Tests build variants with
    /// string.Replace on exact fragments such as "&gt;254&lt;" and "&gt;257&lt;", so changing these
    /// constants can silently stop those replacements from matching.
    /// </summary>
    const string UvStatus = "<CombinedUvdStatus><ConnectionState>eOnline</ConnectionState><Lamp>1</Lamp><WavelengthMode>1</WavelengthMode>"
        + "<Wavelength1>254</Wavelength1><Signal1>0.01234</Signal1><UseTemperatureControl>true</UseTemperatureControl>"
        + "<CellTemperature>40</CellTemperature><CellTemperature_Actual>39.96</CellTemperature_Actual></CombinedUvdStatus>";
    const string OvenStatus = "<CombinedOvenStatus><ConnectionState>eOnline</ConnectionState><UseTemperatureControl>true</UseTemperatureControl>"
        + "<Temperature>60</Temperature><OvenOn>true</OvenOn><Temperature_Actual>58.25</Temperature_Actual><RoomTemp>23.4</RoomTemp>"
        + "<MaximumTemperatureLimit>85</MaximumTemperatureLimit><Valve_Position>3</Valve_Position></CombinedOvenStatus>";
    const string SysconStatus = "<CombinedSysconStatus><ConnectionState>eOnline</ConnectionState><Status1>257</Status1></CombinedSysconStatus>";

    static Form Show(Control control)
    {
        var form = new Form { Width = 1000, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// All walks the tree depth-first and yields each parent before its children.
    /// </summary>
    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static Control Find(Control root, string name)
    {
        // First throws InvalidOperationException when no control has the name, so a renamed
        // control fails the test at this point.
        return All(root).First(c => c.Name == name);
    }

    /// <summary>A click as the user makes it (the stand-in buttons take no focus, so the click is raised).</summary>
    static void Click(Control control)
    {
        // Reflection calls the protected Control.OnClick, which raises Click without focus or
        // mouse input. Pumping messages afterwards lets UI updates posted by the click run before
        // the test asserts.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>The host's answer to the tiles' driver requests: online, manual control allowed, not running.</summary>
    class Answer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    static void AnswerDriverRequests(string[] identifiers, ref IUCDriverRequest[] list)
    {
        // Every identifier is answered with success. Only identifier "2" gets false and all others
        // get true, which gives the online, control-allowed, not-running state the summary
        // describes.
        list = identifiers.Select(id => (IUCDriverRequest)new Answer { Identifier = id, ReturnValue = EDriverRequestReturnValue.eSuccess, RequestValue = id != "2" }).ToArray();
    }

    static IUCControlIFBase OnlineUv(DemoEngine demo, string config)
    {
        // The steps run in this order: configuration, link to the demo controller, connect, then
        // InitializeDevice, so the module reads its state from an online link.
        var control = (IUCControlIFBase)Create("Calvetix.LCDriver.LC2030.UVD", "ControlIF");
        control.SetConfigSettings(config);
        ((ICbmModule)control).SetCbm(demo);
        Assert.True(demo.ConnectInstrument());
        control.InitializeDevice();
        demo.PumpOn = false;                 // a monitor cycle of the controller
        return control;
    }

    static string Status(IUCControlIFBase control)
    {
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        return status;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationCreatesTheNamedModuleViewsAndTheyShowTheModuleState()
    {
        // Views are created from the configuration of device 1 (UV) and device 2 (oven). Statuses
        // are set afterwards and are routed by the same device numbers.
        IUCUIUnifiedStatusControl unified = CreateUnified();
        unified.SetConfigSettings(1, UvConfig());
        unified.SetConfigSettings(2, OvenConfig());
        unified.SetDeviceStatus(1, UvStatus);
        unified.SetDeviceStatus(2, OvenStatus);
        var ui = (Control)unified;
        using (Show(ui))
        {
            Assert.Contains(All(ui), c => c.GetType().FullName == "Calvetix.LCDriver.LC2030.UVD.StatusUI");
            Assert.Contains(All(ui), c => c.GetType().FullName == "Calvetix.LCDriver.LC2030.Oven.StatusUI");
            // The views round what they show: a signal of 0.01234 shows as "0.0123", and an oven
            // temperature of 58.25 shows as "58.3".
            Assert.Equal(new[] { "254", "0.0123", "40" }, new[] { "paramWave1", "monitSignal1", "paramCellTemp" }.Select(n => Find(ui, n).Text));
            Assert.Equal("58.3", Find(ui, "_monitOvenTemp").Text);

            // A new status for an already shown device updates the same control in place.
            unified.SetDeviceStatus(1, UvStatus.Replace(">254<", ">280<"));
            Application.DoEvents();
            Assert.Equal("280", Find(ui, "paramWave1").Text);
        }
    }

    [Fact]
    public void TileCommandsReachTheModuleControlThroughTheHost()
    {
        // DemoEngine is disposable and is released at the end of the test.
        using (var demo = new DemoEngine())
        {
            string config = UvConfig();
            IUCControlIFBase control = OnlineUv(demo, config);

            IUCUIUnifiedStatusControl unified = CreateUnified();
            unified.DriverRequest += AnswerDriverRequests;
            var sent = new List<int>();
            // The host passes each command of a view to that device's control module.
            unified.UnifiedRequestResponse += (device, xml) =>
            {
                sent.Add(device);
                string response;
                ((IUCControlDeviceControl)control).DoRequestResponse(xml, out response);
                unified.ReturnedRequestResponse(device, response);
            };
            // Device number 3 is arbitrary; the view, the commands and the status all use it.
            unified.SetConfigSettings(3, config);
            unified.SetDeviceStatus(3, Status(control));
            var ui = (Control)unified;
            using (Show(ui))
            {
                Assert.Equal("1", XElement.Parse(Status(control)).Element("WavelengthMode").Value);
                Click(Find(ui, "channelControl"));                  // one wavelength -> two
                Assert.Equal(new[] { 3 }, sent);
                Assert.Equal(1f, demo.Par.GetValue(71));           // dual code (mode - 1) sent to the controller
                // A second monitor cycle lets the control module's status pick up the new
                // wavelength mode before it is handed to the view.
                demo.PumpOn = false;
                unified.SetDeviceStatus(3, Status(control));
                Application.DoEvents();
                // The second channel panel appears only after the refreshed status arrives, not
                // from the click alone.
                Assert.True(Find(ui, "ultraPanelCh2").Visible);
            }
        }
    }

    [Fact]
    public void SystemTileShowsTheControllerStateAndSendsItsActionsToTheController()
    {
        IUCUIUnifiedStatusControl unified = CreateUnified();
        var sent = new List<Tuple<int, string>>();
        unified.UnifiedRequestResponse += (device, xml) => sent.Add(Tuple.Create(device, xml));
        unified.DriverRequest += AnswerDriverRequests;
        // Device 0 is the system controller and device 1 a UV detector. Until a controller status
        // arrives, the activate button stays disabled.
        unified.SetConfigSettings(0, SysconConfig());
        unified.SetConfigSettings(1, UvConfig());
        var ui = (Control)unified;
        using (Show(ui))
        {
            Control activate = Find(ui, "_buttonActivate");
            Assert.False(activate.Enabled);                           // no controller status yet
            unified.SetDeviceStatus(0, SysconStatus);                 // ready and activated
            Application.DoEvents();
            Assert.True(activate.Enabled);
            // The activate control is composite, so the click goes to its inner "_ultraButton".
            Click(Find(activate, "_ultraButton"));
            Assert.Single(sent);
            Assert.Equal(0, sent[0].Item1);                           // to the system controller's device
            // The command must be one of the two activation commands; the test accepts either
            // name.
            Assert.Contains(XElement.Parse(sent[0].Item2).Element("Command").Value, new[] { "ActOn", "ActOff" });
        }
    }

    [Fact]
    public void AControllerErrorEnablesTheErrorButtonAndOnlyItsClickAsksForTheErrorDetail()
    {
        IUCUIUnifiedStatusControl unified = CreateUnified();
        unified.DriverRequest += AnswerDriverRequests;
        unified.SetConfigSettings(0, SysconConfig());
        var ui = (Control)unified;
        var asked = new List<ErrorDetailData>();
        ((StatusTileUI)All(ui).First(c => c is StatusTileUI)).ErrorDetailInformationAdded += (s, e) => asked.Add(e.ErrorDetail);
        using (Show(ui))
        {
            // Status1 is changed and an ErrorDetail element carrying code 5 is inserted before the
            // closing tag.
            unified.SetDeviceStatus(0, SysconStatus.Replace(">257<", ">321<")          // the controller's error bit
                .Replace("</CombinedSysconStatus>", "<ErrorDetail><ErrorCode>5</ErrorCode></ErrorDetail></CombinedSysconStatus>"));
            Application.DoEvents();
            Control button = Find(ui, "_buttonShowErrorDitail");
            Assert.True(button.Enabled);
            Assert.Empty(asked);                                      // no click, no error display
            Click(Find(button, "_ultraButton"));
            Assert.Equal(5, asked.Single().ErrorCode);
        }
    }

    // ---- rules and error paths the jobs rest on ----

    static Tuple<bool, EnumComponentID, EnumModulePort> Component(string xml)
    {
        // The three results are wrapped into one tuple so each case compares in a single
        // Assert.Equal.
        EnumComponentID id;
        EnumModulePort port;
        bool ok = DeviceCreator.GetComponentID(xml, out id, out port);
        return Tuple.Create(ok, id, port);
    }

    [Fact]
    public void ComponentAndPortAreReadFromTheModuleConfiguration()
    {
        // Detectors take their port from the configuration; the analog board from its model.
        Assert.Equal(Tuple.Create(true, EnumComponentID.UV, EnumModulePort.B), Component(UvConfig().Replace("<ModulePort>A<", "<ModulePort>B<")));
        Assert.Equal(Tuple.Create(true, EnumComponentID.AD, EnumModulePort.B), Component("<Config><Type>AD</Type><Model>AD2</Model></Config>"));
        Assert.Equal(Tuple.Create(true, EnumComponentID.AD, EnumModulePort.A), Component("<Config><Type>AD</Type><Model>AD1</Model></Config>"));
        // The second sub-controller always sits on slot B, other modules on A.
        Assert.Equal(Tuple.Create(true, EnumComponentID.SUBCONB, EnumModulePort.B), Component("<Config><Type>SUBCONB</Type><ModulePort>A</ModulePort></Config>"));
        Assert.Equal(Tuple.Create(true, EnumComponentID.OVEN, EnumModulePort.A), Component(OvenConfig()));
        // A type the enumeration does not define is taken as the second sub-controller.
        Assert.Equal(Tuple.Create(true, EnumComponentID.SUBCONB, EnumModulePort.B), Component("<Config><Type>ELSD</Type></Config>"));
        // Malformed XML is refused; a configuration without a type is the caller's fault.
        Assert.False(Component("<Config><Type>UV").Item1);
        Assert.Throws<NullReferenceException>(() => Component("<Config><Model>AD2</Model></Config>"));
    }

    [Fact]
    public void ModulesShareTilesByKindWithThePumpFirstAndThePdaShownInTheDetectorTile()
    {
        // UnifiedStatusData is used here without any UI. SetConfigSettings returns the component
        // ID it read, and its out flag is false for the plain system controller and true for the
        // UV detector.
        var data = new UnifiedStatusData();
        bool update;
        Assert.Equal(EnumComponentID.SYSCON, data.SetConfigSettings(0, SysconConfig(), null, out update, ""));
        Assert.False(update);                                           // a plain system controller has no tile
        Assert.Equal(EnumComponentID.UV, data.SetConfigSettings(1, UvConfig(), null, out update, ""));
        Assert.True(update);
        data.SetConfigSettings(2, OvenConfig(), null, out update, "");
        // The FRC and pump entries are bare configurations holding only a type.
        Assert.Equal(EnumComponentID.FRC, data.SetConfigSettings(3, "<Config><Type>FRC</Type></Config>", null, out update, ""));
        data.SetConfigSettings(4, "<Config><Type>PUMP</Type></Config>", null, out update, "");
        data.SetConfigSettings(5, DefaultConfig("PDA"), null, out update, "");

        Calvetix.UniversalControl.UI.StatusInterfaces.IUCUIStatusControl view;
        Assert.False(data.GetStatusUI(3, out view));                    // no view class for this module: a closed tile only
        Assert.True(data.GetStatusUI(1, out view));
        var first = view;
        data.SetConfigSettings(1, UvConfig(), null, out update, "");    // the same device again keeps its first view
        data.GetStatusUI(1, out view);
        Assert.Same(first, view);

        // The tile order is PUMP, UV, OVEN, FRC even though the pump was configured fourth, so the
        // pump tile leads regardless of device order.
        var frame = new UnifiedStatusFrameUI();
        frame.TileFrameDataList = data.TileFrameDataList;
        Assert.Equal(new[] { EnumComponentID.PUMP, EnumComponentID.UV, EnumComponentID.OVEN, EnumComponentID.FRC },
            frame.TileFrameDataList.Select(t => t.ComponentID).ToArray());
        TileFrameData detectors = frame.TileFrameDataList[1];
        Assert.Equal(2, detectors.StatusUIList.Count);                  // UV and PDA in one tile
        Assert.Equal("PDA", detectors.CurrentKey);
        // The FRC tile, which has no view class, starts minimized.
        Assert.Equal(EnumTileState.Minimize, frame.TileFrameDataList[3].PanelState);
    }

    [Fact]
    public void OemSystemTypeTakesTheOemControllerViewAndAControllerWithItsOwnViewGetsATile()
    {
        // Both unified classes get the same analog-board controller configuration; only the OEM
        // class shows the OEM controller view.
        IUCUIUnifiedStatusControl oem = CreateUnified("Oem2UnifiedStatusUI");
        oem.SetConfigSettings(0, SysconConfig(ad: true));
        IUCUIUnifiedStatusControl standard = CreateUnified();
        standard.SetConfigSettings(0, SysconConfig(ad: true));
        Assert.Contains(All((Control)oem), c => c.GetType().Name == "Oem2StatusUI");
        Assert.DoesNotContain(All((Control)standard), c => c.GetType().Name == "Oem2StatusUI");
        Assert.Contains(All((Control)standard), c => c.GetType().FullName == "Calvetix.LCDriver.LC2030.SystemController.StatusUI");
    }

    [Fact]
    public void NothingIsSentWithoutControlRightsOrAnEnabledActionAndTheHostLogSaysWhy()
    {
        IUCUIUnifiedStatusControl unified = CreateUnified();
        var sent = new List<string>();
        var log = new List<string>();
        unified.UnifiedRequestResponse += (device, xml) => sent.Add(xml);
        // Only the English text of each log entry is kept.
        unified.LogEntry += (message, english) => log.Add(english);
        // The host grants no manual control.
        unified.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
            list = ids.Select(id => (IUCDriverRequest)new Answer { Identifier = id, ReturnValue = EDriverRequestReturnValue.eSuccess, RequestValue = id == "1" }).ToArray();
        unified.SetConfigSettings(0, SysconConfig());
        unified.SetConfigSettings(1, UvConfig());
        unified.SetDeviceStatus(0, SysconStatus);
        unified.SetDeviceStatus(1, UvStatus);
        var ui = (Control)unified;
        using (Show(ui))
        {
            // The channel click and the activate click would each send a command if allowed;
            // neither may reach UnifiedRequestResponse.
            Click(Find(ui, "channelControl"));
            Control activate = Find(ui, "_buttonActivate");
            Assert.False(activate.Enabled);
            Click(Find(activate, "_ultraButton"));
            Assert.Empty(sent);
            Assert.Contains(log, m => m.Contains("not enebled"));
        }
        // Status and responses for devices the configuration did not name are ignored.
        unified.SetDeviceStatus(7, UvStatus);
        unified.ReturnedRequestResponse(7, "<Response/>");
    }
}
