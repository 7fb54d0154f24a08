/*
 * Tests the CBM20A unified status, where DeviceCreator reads a module's component id and port from
 * its configuration XML and creates the matching status tile class by name. The main test
 * configures a controller and two detectors on one DemoEngine and downloads a UV method. It then
 * shows the tiles in a form and checks the values they render from each module's status. The other
 * tests pin the port rules, the fallback for unknown types and malformed XML, and the choice of
 * controller tile by system type. They also cover the null result for modules without a tile, and
 * that a tile reports into the ITilePanel it was given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CBM20A.UnifiedStatus;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The CBM20A unified status (part 161): module status tiles created by class name from each module's configuration.</summary>
public class LCDriverCBM20AUnifiedStatusTests
{
    // ---- helpers: module classes by name, settings XML, a tile panel, forms under Xvfb ----

    static object Create(string module, string cls)
    {
        // Builds an assembly-qualified name from the module and class names, and the true argument
        // makes a missing type throw instead of returning null. For example ("UVD","ControlIF")
        // resolves Calvetix.LCDriver.CBM20A.UVD.ControlIF in the assembly
        // Calvetix.LCDriver.CBM20A.UVD.
        Type type = Type.GetType("Calvetix.LCDriver.CBM20A." + module + "." + cls + ", Calvetix.LCDriver.CBM20A." + module, true);
        return Activator.CreateInstance(type);
    }

    /// <summary>A module's default configuration with the given elements replaced.</summary>
    static string Config(string module, params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create(module, "ConfigIF")).GetDefaultConfigSettings(out xml);
        XElement root = XElement.Parse(xml);
        // Names and values alternate, and a missing top-level element, such as HasDeviceConfig in
        // a default, is added before it is set.
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// Asserts that GetComponentID succeeds and returns only the port, dropping the component id.
    /// </summary>
    static EnumModulePort Port(string xml)
    {
        EnumComponentID id;
        EnumModulePort port;
        Assert.True(DeviceCreator.GetComponentID(xml, out id, out port));
        return port;
    }

    /// <summary>The tile panel of the unified status: records what the tiles push into it.</summary>
    class TilePanel : ITilePanel
    {
        /// <summary>
        /// Stays null until a tile sets StatusPDA, so a test can tell the absence of a report from
        /// a zero.
        /// </summary>
        public int? PdaStatus;
        public List<ErrorDetailData> Errors = new List<ErrorDetailData>();
        /// <summary>
        /// Members the tiles may call but the tests do not check are given empty bodies.
        /// </summary>
        public int StatusSIL { set { } }
        public int StatusPDA { set { PdaStatus = value; } }
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData errorData) { Errors.Add(errorData); }
        public void UpdatePdaErrorCode(ErrorDetailData errorData) { Errors.Add(errorData); }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { }
    }

    /// <summary>
    /// Passed to DownloadSettings with its default values, false and null.
    /// </summary>
    class Download : Calvetix.UniversalControl.DataInterfaces.IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    /// <summary>
    /// Yields every descendant control depth-first, each parent before its children, so tests can
    /// find named controls nested inside a tile.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    // ---- job ----

    [Fact]
    public void UnifiedStatusShowsEachConfiguredModuleFromTheDemoController()
    {
        // A configured system: controller, UV detector on port A, fluorescence detector on port B.
        var configs = new[]
        {
            Tuple.Create("SystemController", Config("SystemController", "HasDeviceConfig", "true", "Model", "CBM20A", "DemoMode", "true")),
            Tuple.Create("UVD", Config("UVD", "HasDeviceConfig", "true", "ModulePort", "A", "ModelShortName", "SPD-20AV", "DemoMode", "true")),
            Tuple.Create("FLD", Config("FLD", "HasDeviceConfig", "true", "ModulePort", "B", "DemoMode", "true")),
        };
        // One demo engine is shared by all three modules, so they all report over the same
        // controller link.
        var demo = new DemoEngine();
        var panel = new TilePanel();
        var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
        var tiles = new Dictionary<string, IUCUIStatusControl>();
        var controls = new Dictionary<string, IUCControlIFBase>();
        foreach (var module in configs)
        {
            var control = (IUCControlIFBase)Create(module.Item1, "ControlIF");
            // Each module is configured, given the shared engine through ICbmModule, and
            // initialized, all before the engine is connected.
            control.SetConfigSettings(module.Item2);
            ((ICbmModule)control).SetCbm(demo);
            control.InitializeDevice();
            controls[module.Item1] = control;

            EnumComponentID id;
            EnumModulePort port;
            Assert.True(DeviceCreator.GetComponentID(module.Item2, out id, out port));
            // The tile is created from the component id read from the same configuration. With a
            // null system type, the tile is the module's own StatusUI class, as the next assertion
            // checks.
            IUCUIStatusControl tile = DeviceCreator.CreateStatusUI(id, module.Item2, panel, null);
            Assert.NotNull(tile);
            Assert.Equal("Calvetix.LCDriver.CBM20A." + module.Item1 + ".StatusUI", tile.GetType().FullName);
            tiles[module.Item1] = tile;
            flow.Controls.Add((Control)tile);
        }
        // ConnectInstrument runs only after every module holds the engine and is initialized.
        demo.ConnectInstrument();
        // The UV method goes to the controller; the next monitor report brings it into the status.
        var process = (IUCProcessIFMethod)Create("UVD", "ProcessIF");
        process.SetConfigSettings(configs[1].Item2);
        string method;
        process.GetDefaultMethodSettings(out method);
        XElement m = XElement.Parse(method);
        m.Element("Wavelength1").Value = "300";
        ((IUCControlRun)controls["UVD"]).DownloadSettings(m.ToString(), new Download());
        // The engine is connected again after the download, so the status read below already
        // carries the downloaded wavelength.
        demo.ConnectInstrument();

        using (var form = new Form { Width = 900, Height = 700 })
        {
            form.Controls.Add(flow);
            // The form is shown before statuses are applied, so the tiles' Visible values are real
            // ones.
            form.Show();
            foreach (var module in controls)
            {
                string status;
                ((IUCControlDeviceStatus)module.Value).GetDeviceStatus(out status);
                Assert.Equal("eOnline", XElement.Parse(status).Element("ConnectionState").Value);
                // Each tile gets only its own module's status XML, after the module has been
                // checked to be online.
                tiles[module.Key].SetDeviceStatus(status);
            }
            // DoEvents lets UI messages queued by SetDeviceStatus run before the controls are
            // inspected.
            Application.DoEvents();

            Assert.All(tiles.Values, t => Assert.True(((Control)t).Visible));
            Control uv = (Control)tiles["UVD"];
            // Each field is a control named after the setting, with a child named Value holding
            // its text. Single fails if the name occurs twice anywhere in the tile.
            Assert.Equal("SPD-20AV", All(uv).Single(c => c.Name == "ModelName").Controls["Value"].Text);
            Assert.Equal("300", All(uv).Single(c => c.Name == "Wavelength1").Controls["Value"].Text);
            Assert.False(All(uv).Single(c => c.Name == "Wavelength2").Visible);   // one-wavelength mode
        }
    }

    // ---- rules and error paths the job rests on ----

    [Fact]
    public void PortComesFromTheModuleKindsOwnSetting()
    {
        // A pump reads the port of its module entry, not the first port in the settings.
        string pump = Config("Pump");
        XElement root = XElement.Parse(pump);
        // A top-level ModulePort of C is added first, to show that a pump ignores it and reads
        // ModuleConfig/ModulePort, set here to B.
        root.AddFirst(new XElement("ModulePort", "C"));
        root.Element("ModuleConfig").Element("ModulePort").Value = "B";
        Assert.Equal(EnumModulePort.B, Port(root.ToString()));
        // Detectors and ovens read the port directly.
        Assert.Equal(EnumModulePort.D, Port(Config("RID", "ModulePort", "D")));
        // The analog board's second input sits on the second port; the first and an unknown model on the first.
        Assert.Equal(EnumModulePort.B, Port(Config("Analog", "Model", "AD2")));
        Assert.Equal(EnumModulePort.A, Port(Config("Analog", "Model", "AD1")));
        Assert.Equal(EnumModulePort.A, Port(Config("Analog", "Model", "Unknown")));
        // Subcontroller type A is the first slot, type B the second.
        Assert.Equal(EnumModulePort.A, Port(Config("Subcontroller", "Type", "SUBCON")));
        Assert.Equal(EnumModulePort.B, Port(Config("Subcontroller", "Type", "SUBCONB")));
        // A port text that names no port keeps the first.
        Assert.Equal(EnumModulePort.A, Port(Config("UVD", "ModulePort", "Z")));
    }

    [Fact]
    public void UnknownTypeIsTheSecondSubcontrollerAndBadXmlFails()
    {
        EnumComponentID id;
        EnumModulePort port;
        // Fraction is not a known type, yet parsing succeeds and falls back to the second
        // subcontroller on port B.
        Assert.True(DeviceCreator.GetComponentID("<Config><Type>Fraction</Type></Config>", out id, out port));
        Assert.Equal(EnumComponentID.SUBCONB, id);
        Assert.Equal(EnumModulePort.B, port);

        // The missing closing tag makes the XML unparsable, so GetComponentID returns false rather
        // than throwing.
        Assert.False(DeviceCreator.GetComponentID("<Config><Type>UV</Type>", out id, out port));
    }

    [Fact]
    public void SystemControllerTileFollowsTheSystemType()
    {
        string config = Config("SystemController", "HasDeviceConfig", "true");
        // The fourth argument is the system type: OEM_AB selects Oem2StatusUI and JASPER selects
        // JasperStatusUI.
        Assert.Equal("Oem2StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SYSCON, config, null, "OEM_AB").GetType().Name);
        Assert.Equal("JasperStatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SYSCON, config, null, "JASPER").GetType().Name);
        // Names are matched with case; anything else is the plain controller tile.
        Assert.Equal("StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SYSCON, config, null, "jasper").GetType().Name);
        Assert.Equal("StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SYSCON, config, null, null).GetType().Name);
        // Both subcontroller kinds share the subcontroller tile.
        string subcon = Config("Subcontroller");
        Assert.Equal("Calvetix.LCDriver.CBM20A.Subcontroller.StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SUBCON, subcon, null, null).GetType().FullName);
        Assert.Equal("Calvetix.LCDriver.CBM20A.Subcontroller.StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.SUBCONB, subcon, null, null).GetType().FullName);
    }

    [Fact]
    public void ModulesWithoutAStatusTileGiveNone()
    {
        // No assembly at all, no module.
        Assert.Null(DeviceCreator.CreateStatusUI(EnumComponentID.FRC, "<Config />", null, null));
        // The Unknown component id also yields null rather than an exception.
        Assert.Null(DeviceCreator.CreateStatusUI(EnumComponentID.Unknown, "<Config />", null, null));
    }

    [Fact]
    public void TileReportsToTheTilePanelItWasGiven()
    {
        var panel = new TilePanel();
        // The PDA tile gets the recording panel as its ITilePanel, and no system type.
        IUCUIStatusControl tile = DeviceCreator.CreateStatusUI(EnumComponentID.PDA, Config("PDA", "HasDeviceConfig", "true"), panel, null);
        tile.SetDeviceStatus("<PDAStatus><ConnectionState>eOnline</ConnectionState><ActionStatus>3</ActionStatus>"
            + "<ErrorDetail><ErrorCode>42</ErrorCode></ErrorDetail></PDAStatus>");
        // ActionStatus 3 from the status XML reaches the panel through StatusPDA, and the
        // ErrorDetail arrives as exactly one error update with code 42.
        Assert.Equal(3, panel.PdaStatus);
        Assert.Equal(42, panel.Errors.Single().ErrorCode);
    }
}
