/*
 * Tests how the unified status turns each module's configuration XML into a status view and groups
 * the views into tiles. The helpers load module classes by name from assemblies beside the test
 * assembly, build settings from a module's own default configuration, and supply a tile panel that
 * ignores everything pushed into it. The main test sets configurations per device number on
 * UnifiedStatusData, checks which view and tile each one produced, and feeds demo monitor data
 * through the analog control into its view. It then shows the tiles in a frame on a form. The
 * remaining tests pin the port, key, priority and refusal rules that path depends on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UnifiedStatus;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The BELRARO CBM20A unified status (part 003): module status views created by class name from each module's configuration, gathered into tiles.</summary>
public class BELRAROUnifiedStatusTests
{
    // ---- helpers: module classes by name, settings XML, a tile panel, forms under Xvfb ----

    static object Create(string module, string cls)
    {
        // CodeBase is a URI, so Uri.LocalPath turns it into a file path. The module assembly must
        // sit in the same folder, named after the module: "Oven" resolves
        // Calvetix.BELRARO.CBM20A.Oven.dll.
        string dll = Path.Combine(Path.GetDirectoryName(new Uri(typeof(BELRAROUnifiedStatusTests).Assembly.CodeBase).LocalPath), "Calvetix.BELRARO.CBM20A." + module + ".dll");
        // CreateInstanceFrom returns a handle, and Unwrap yields the instance. The type name is
        // the module namespace plus the class, so ("Oven", "ConfigIF") creates
        // Calvetix.BELRARO.CBM20A.Oven.ConfigIF.
        return Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A." + module + "." + cls).Unwrap();
    }

    /// <summary>A module's default configuration, configured, with the given elements replaced.</summary>
    static string Config(string module, params string[] nameValues)
    {
        string xml;
        ((IUCConfigIFBase)Create(module, "ConfigIF")).GetDefaultConfigSettings(out xml);
        XElement root = XElement.Parse(xml);
        // HasDeviceConfig=true is always put first, so every result counts as configured.
        // nameValues must come in name/value pairs; an odd count reads past the end of the array.
        string[] all = new[] { "HasDeviceConfig", "true" }.Concat(nameValues).ToArray();
        for (int i = 0; i < all.Length; i += 2)
        {
            // An element the default lacks is added empty before its value is set. A name given
            // twice keeps the later value, and a caller's HasDeviceConfig overrides the prepended
            // one.
            if (root.Element(all[i]) == null) root.Add(new XElement(all[i]));
            root.Element(all[i]).Value = all[i + 1];
        }
        return root.ToString();
    }

    /// <summary>
    /// Minimal settings holding only Type and ModulePort, for modules whose full default
    /// configuration the test does not need.
    /// </summary>
    static string Bare(string type, string port = "A")
    {
        return new XElement("Config", new XElement("Type", type), new XElement("ModulePort", port)).ToString();
    }

    static EnumModulePort Port(string xml)
    {
        EnumComponentID id;
        EnumModulePort port;
        // GetComponentID must succeed for the test to continue; the component ID is read but only
        // the port is returned.
        Assert.True(DeviceCreator.GetComponentID(xml, out id, out port));
        return port;
    }

    /// <summary>The tile panel of the unified status: what the module views push into it.</summary>
    class TilePanel : ITilePanel
    {
        /// <summary>
        /// Every member discards its input, and GetAction always yields null, so the views can push
        /// status without side effects.
        /// </summary>
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode, byte errorModuleID) { }
        public void UpdatePdaErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { }
    }

    /// <summary>
    /// Depth-first, parent-before-children walk over every descendant, so a control can be found by
    /// Name at any nesting depth.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    static IUCUIStatusControl View(UnifiedStatusData data, int deviceNum)
    {
        IUCUIStatusControl ui;
        // Fails the test if no view is stored under that device number.
        Assert.True(data.GetStatusUI(deviceNum, out ui));
        return ui;
    }

    // ---- job ----

    [Fact]
    public void UnifiedStatusCreatesTheConfiguredModuleViewsAndAModulesStatusReachesItsTile()
    {
        var data = new UnifiedStatusData();
        var panel = new TilePanel();
        string oven = Config("Oven", "DemoMode", "true", "ModelName", "CTO-20AC", "ModulePort", "A");
        // SetConfigSettings returns the component ID it read from the XML. Device numbers 0 to 3
        // become the keys that View looks up later.
        Assert.Equal(EnumComponentID.SYSCON, data.SetConfigSettings(0, Config("SystemController", "Model", "CBM20A"), panel));
        Assert.Equal(EnumComponentID.OVEN, data.SetConfigSettings(1, oven, panel));
        string analog = Config("Analog", "Model", "AD2", "DemoMode", "true");
        Assert.Equal(EnumComponentID.AD, data.SetConfigSettings(2, analog, panel));
        Assert.Equal(EnumComponentID.RF, data.SetConfigSettings(3, Bare("RF", "B"), panel));

        Assert.Equal("Calvetix.BELRARO.CBM20A.SystemController.StatusUI", View(data, 0).GetType().FullName);
        Assert.Equal("Calvetix.BELRARO.CBM20A.Oven.StatusUI", View(data, 1).GetType().FullName);
        Assert.Equal("Calvetix.BELRARO.CBM20A.Analog.StatusUI", View(data, 2).GetType().FullName);
        // The RF settings yield the FLD view class, so a view's class name need not match the
        // module kind.
        Assert.Equal("Calvetix.BELRARO.CBM20A.FLD.StatusUI", View(data, 3).GetType().FullName);

        // The controller has no tile; the detectors share one, the oven has its own.
        Assert.Equal(new[] { EnumComponentID.OVEN, EnumComponentID.AD }, data.TileFrameDataList.Select(t => t.ComponentID).ToArray());
        // Before the frame reorders the list, the oven tile is first, and its CurrentKey selects
        // its single view.
        TileFrameData ovenTile = data.TileFrameDataList[0];
        Assert.Same(View(data, 1), ovenTile.StatusUIList[ovenTile.CurrentKey]);
        // The AD2 model sits on port B, so its view is keyed "AnalogInput_B".
        Assert.Same(View(data, 2), data.TileFrameDataList[1].StatusUIList["AnalogInput_B"]);

        // The analog board's status from the demo controller's monitor cycle goes to its view.
        var control = (IUCControlIFBase)Create("Analog", "ControlIF");
        // The control gets the same settings as the view, so both describe the same board.
        control.SetConfigSettings(analog);
        control.InitializeDevice();
        var demo = new DemoEngine();
        // The demo engine must report a connection before SetCbm hands it to the module.
        Assert.True(demo.ConnectInstrument());
        ((ICbmModule)control).SetCbm(demo);
        // Raw values are written straight into the demo monitor buffer at fixed byte offsets. The
        // float 12.5 is what the view's monitSignal control must later show.
        Array.Copy(BitConverter.GetBytes(0x44u), 0, demo.Mon.Buffer, 587, 4);
        Array.Copy(BitConverter.GetBytes(12.5f), 0, demo.Mon.Buffer, 1419, 4);
        // The event-raising method is non-public, so reflection invokes it to stand in for a
        // monitor cycle; the control then reads the buffer.
        typeof(DemoEngine).GetMethod("FireMonitorDataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        // The control's status text is passed unchanged to the view; this is the only link between
        // device control and the UI in the test.
        View(data, 2).SetDeviceStatus(status);

        using (var form = new Form { Width = 1000, Height = 400 })
        {
            var frame = new UnifiedStatusFrameUI();
            form.Controls.Add(frame);
            // Assigning the list reorders that same list in place, which is why the next check
            // reads data.TileFrameDataList.
            frame.TileFrameDataList = data.TileFrameDataList;
            form.Show();
            // DoEvents lets the shown form process layout and pending messages before visibility
            // and text are checked.
            Application.DoEvents();
            // The frame orders its tiles: detectors before the oven.
            Assert.Equal(new[] { EnumComponentID.AD, EnumComponentID.OVEN }, data.TileFrameDataList.Select(t => t.ComponentID).ToArray());
            Control analogView = (Control)View(data, 2);
            Assert.Contains(analogView, All(frame));
            Assert.True(analogView.Visible);
            // Single fails if no control, or more than one, is named monitSignal.
            Assert.Equal("12.5", All(analogView).Single(c => c.Name == "monitSignal").Text);
        }
    }

    [Fact]
    public void AStatusWithAnErrorEnablesTheErrorButtonAndOnlyItsClickAsksForTheErrorDetail()
    {
        // BindingData must be set before UpdateStatus reads StatusIndicateData from it.
        var tile = new StatusTileUI { BindingData = new StatusTileData() };
        tile.AddAction(EnumActionType.ClearError, null);
        var asked = new List<ErrorDetailData>();
        tile.ErrorDetailInformationAdded += (s, e) => asked.Add(e.ErrorDetail);
        using (var form = new Form())
        {
            form.Controls.Add(tile);
            form.Show();
            // One error detail with code 5 is enough to put the tile into its error state.
            tile.BindingData.StatusIndicateData.ErrorCodeList = new ErrorDetailData { ErrorCode = 5 };
            tile.UpdateStatus();
            Application.DoEvents();
            // The name is matched exactly as the control spells it.
            Control button = All(tile).Single(c => c.Name == "_buttonShowErrorDitail");
            Assert.True(button.Enabled);
            Assert.Empty(asked);                                      // no click, no error display
            // Control.OnClick is protected, so reflection calls it on the inner button to simulate
            // a click without mouse input. Only this raises ErrorDetailInformationAdded.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(All(button).Single(c => c.Name == "_ultraButton"), new object[] { EventArgs.Empty });
            Assert.Equal(5, asked.Single().ErrorCode);
        }
    }

    // ---- rules and error paths the job rests on ----

    [Fact]
    public void PortComesFromTheModuleKindsOwnSetting()
    {
        // A pump reads the port of its module entry, not the first port in the settings.
        Assert.Equal(EnumModulePort.B, Port("<PumpConfig><Type>BGE</Type><ModulePort>C</ModulePort><ModuleConfig><ModulePort>B</ModulePort></ModuleConfig></PumpConfig>"));
        // Detectors and ovens read the first port; a port text that names no port keeps the first.
        Assert.Equal(EnumModulePort.D, Port(Bare("UV", "D")));
        // "Z" names no port, so the first port, A, is kept.
        Assert.Equal(EnumModulePort.A, Port(Bare("OVEN", "Z")));
        // The analog board's second input sits on the second port; the first and an unknown model on the first.
        Assert.Equal(EnumModulePort.B, Port(Config("Analog", "Model", "AD2")));
        // AD1 maps to port A, and an unrecognised model also falls back to A.
        Assert.Equal(EnumModulePort.A, Port(Config("Analog", "Model", "AD1")));
        Assert.Equal(EnumModulePort.A, Port(Config("Analog", "Model", "Unknown")));
        // Subcontroller type A is the first slot, type B the second.
        Assert.Equal(EnumModulePort.A, Port(Bare("SUBCON", "D")));
        // The port text is ignored for subcontrollers; only the type suffix decides, so D still
        // yields A or B.
        Assert.Equal(EnumModulePort.B, Port(Bare("SUBCONB", "D")));
    }

    [Fact]
    public void UnknownTypeIsTheSecondSubcontrollerAndBadXmlFails()
    {
        EnumComponentID id;
        EnumModulePort port;
        // An unrecognised type still succeeds and falls into the second subcontroller slot on port
        // B.
        Assert.True(DeviceCreator.GetComponentID("<Config><Type>Fraction</Type></Config>", out id, out port));
        Assert.Equal(EnumComponentID.SUBCONB, id);
        Assert.Equal(EnumModulePort.B, port);

        // The root element is never closed, so parsing fails and the call returns false instead of
        // throwing.
        Assert.False(DeviceCreator.GetComponentID("<Config><Type>UV</Type>", out id, out port));
    }

    [Fact]
    public void AnUnmappedModuleGivesNoView()
    {
        var panel = new TilePanel();
        // Component ID 0 maps to no view class, so no view is created.
        Assert.Null(DeviceCreator.CreateStatusUI((EnumComponentID)0, Bare("UV"), panel));
        Assert.Equal("Calvetix.BELRARO.CBM20A.PDA.StatusUI", DeviceCreator.CreateStatusUI(EnumComponentID.PDA, Config("PDA"), panel).GetType().FullName);
    }

    [Fact]
    public void EachDeviceNumberHoldsOneView()
    {
        var data = new UnifiedStatusData();
        var panel = new TilePanel();
        // The controller gets a view but no tile.
        data.SetConfigSettings(0, Config("SystemController", "Model", "CBM20A"), panel);
        // A controller view is stored, but the tile list stays empty.
        Assert.Empty(data.TileFrameDataList);

        // A second view for a taken device number, or none at all, is refused.
        IUCUIStatusControl first = View(data, 0);
        // Device number 0 is taken, so the new oven view is refused and discarded.
        Assert.False(data.AddStatusUI(0, DeviceCreator.CreateStatusUI(EnumComponentID.OVEN, Config("Oven"), panel)));
        // A null view is refused even under a free device number.
        Assert.False(data.AddStatusUI(7, null));
        Assert.Same(first, View(data, 0));
    }

    [Fact]
    public void DetectorsShareOneTileThatShowsThePdaFirst()
    {
        var data = new UnifiedStatusData();
        var panel = new TilePanel();
        // The analog input (AD1, port A) is added before the PDA, and its key comes first in the
        // shared detector tile. CurrentKey still ends up on the PDA.
        data.SetConfigSettings(2, Config("Analog", "Model", "AD1"), panel);
        data.SetConfigSettings(6, Config("PDA"), panel);
        TileFrameData tile = data.TileFrameDataList.Single();
        Assert.Equal(TileFrameData.EnumTileFrameType.Detector, tile.TileFrameType);
        Assert.Equal(new[] { "AnalogInput_A", "PDA" }, tile.StatusUIList.Keys.ToArray());
        Assert.Equal("PDA", tile.CurrentKey);
    }

    [Fact]
    public void TilesAreOrderedPumpsSubcontrollerSamplerDetectorsOven()
    {
        // The input order is scrambled so the result depends only on GetPriority; the second
        // subcontroller sorts after the oven.
        var ids = new[] { EnumComponentID.OVEN, EnumComponentID.SUBCONB, EnumComponentID.UV, EnumComponentID.SAMPLER, EnumComponentID.SUBCON, EnumComponentID.BGE };
        Assert.Equal(new[] { EnumComponentID.BGE, EnumComponentID.SUBCON, EnumComponentID.SAMPLER, EnumComponentID.UV, EnumComponentID.OVEN, EnumComponentID.SUBCONB },
            ids.OrderBy(TileFrameData.GetPriority).ToArray());
        // Pumps, samplers and the oven are keyed by port; detectors by kind and port; the rest by kind.
        Assert.Equal(new[] { "B", "B", "Detector_B", "AnalogInput_B", "Detector", "PDA", "SUBCONB" },
            new[] { TileFrameData.GetKey(EnumComponentID.BGE, EnumModulePort.B), TileFrameData.GetKey(EnumComponentID.OVEN, EnumModulePort.B),
                TileFrameData.GetKey(EnumComponentID.RF, EnumModulePort.B), TileFrameData.GetKey(EnumComponentID.AD, EnumModulePort.B),
                TileFrameData.GetKey(EnumComponentID.UV, EnumModulePort.B, false), TileFrameData.GetKey(EnumComponentID.PDA, EnumModulePort.B),
                TileFrameData.GetKey(EnumComponentID.SUBCONB, EnumModulePort.B) });
    }
}
