/*
 * Tests that UnifiedControlIF builds a system controller and a pump from their configuration XML
 * by device number, joins both on one DemoEngine, sends status reads and requests to the module of
 * the given number, and enforces its configuration rules. The helpers take each module's default
 * ConfigIF settings, overwrite selected elements, and read private fields by reflection to check
 * the shared engine and the connection addresses. Tests follow one order: SetConfigSettings for
 * every device, then InitializeDevice, then requests, then TerminateDevice or Dispose. A test that
 * initializes the unified control disposes it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.LCDriver.CBM20A.UnifiedControl;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>The unified control of a CBM20A system (part 160): it creates the module classes by name and joins them on one controller link.</summary>
public class LCDriverCBM20AUnifiedControlTests
{
    // ---- helpers: module configurations as the host hands them over, the link the unified control made ----

    static string Default(Type configIF)
    {
        // Creates the ConfigIF type by reflection and asks it for its default settings XML, so
        // every helper below edits this baseline rather than building settings from scratch.
        string xml;
        ((IUCConfigIFBase)Activator.CreateInstance(configIF)).GetDefaultConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// Names and values alternate, so an odd count would index past the end. A missing top-level
    /// element is appended first, and only direct children of root are reached. For example
    /// ("DemoMode","true") sets or adds &lt;DemoMode&gt;true&lt;/DemoMode&gt;. root is changed in
    /// place and also returned as text.
    /// </summary>
    static string Replace(XElement root, params string[] nameValues)
    {
        for (int i = 0; i < nameValues.Length; i += 2)
        {
            if (root.Element(nameValues[i]) == null) root.Add(new XElement(nameValues[i]));
            root.Element(nameValues[i]).Value = nameValues[i + 1];
        }
        return root.ToString();
    }

    /// <summary>A system controller (pump A and a sampler installed) in demo mode, its link address given.</summary>
    static string Syscon(params string[] nameValues)
    {
        XElement root = XElement.Parse(Default(typeof(Calvetix.LCDriver.CBM20A.SystemController.ConfigIF)));
        Replace(root, "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X", "ModelShortName", "Controller X",
            "UnitID", "SC-1", "PumpOperationMode", "ISO", "Attribute_ContainPump", "true", "DemoMode", "true");
        // PumpA_Installed is nested under InstalledDevice, which Replace cannot reach, so it is
        // set directly; the element must exist in the default settings.
        root.Element("InstalledDevice").Element("PumpA_Installed").Value = "true";
        // ConnectionInfo is inserted after Type only when the default lacks it, so an existing one
        // is kept as it is.
        if (root.Element("ConnectionInfo") == null)
            root.Element("Type").AddAfterSelf(new XElement("ConnectionInfo", new XElement("Address", "192.168.200.99"),
                new XElement("SubAddress", ""), new XElement("Type", CbmConnectionType.TCPIP)));
        // The caller's pairs are applied last, so they can override any of the settings above, as
        // the second controller's UnitID does.
        return Replace(root, nameValues);
    }

    /// <summary>An isocratic pump (one LC20AD on port A) in demo mode.</summary>
    static string Pump()
    {
        XElement root = XElement.Parse(Default(typeof(Calvetix.LCDriver.CBM20A.Pump.ConfigIF)));
        // All three elements must read ISO for an isocratic pump, matching the controller's
        // PumpOperationMode.
        foreach (string name in new[] { "Type", "OperationMode", "SystemPumpMode" }) root.Element(name).Value = "ISO";
        XElement module = root.Element("ModuleConfig");
        module.Element("Model").Value = "LC20AD";
        module.Element("ModulePort").Value = "A";
        module.Element("UnitID").Value = "U1";
        return Replace(root, "HasDeviceConfig", "true", "PressureUnit", "2", "DemoMode", "true");
    }

    /// <summary>
    /// Reads a private instance field by name. If the field is not found, GetField gives null and
    /// the next line throws, failing the test.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        return (T)f.GetValue(owner);
    }

    /// <summary>
    /// The root name of the parsed status tells which kind of module answered.
    /// </summary>
    static XElement Status(UnifiedControlIF unified, int deviceNum)
    {
        string status;
        unified.GetDeviceStatus(deviceNum, out status);
        return XElement.Parse(status);
    }

    /// <summary>
    /// Wraps the command and data in request XML, sends it to the device number, and returns the
    /// text of the response's Data element.
    /// </summary>
    static string Request(UnifiedControlIF unified, int deviceNum, string command, string data)
    {
        string response;
        unified.DoRequestResponse(deviceNum, ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    /// <summary>Controller as device 0, pump as device 1, both on the code's demo engine, initialized.</summary>
    static UnifiedControlIF DemoSystem()
    {
        var unified = new UnifiedControlIF();
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Pump());
        // InitializeDevice comes after every SetConfigSettings call, because it checks the whole
        // set of devices for its single controller.
        unified.InitializeDevice();
        return unified;
    }

    /// <summary>
    /// A minimal IUCConnectionInfo that lets a test pass any address, sub-address and type to
    /// SetConnectionInfo.
    /// </summary>
    sealed class Connection : IUCConnectionInfo
    {
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string Details { get; set; }
        public bool SharedPort { get; set; }
        public string Type { get; set; }
    }

    // ---- jobs ----

    [Fact]
    public void DemoSystemConnectsItsModulesAndReportsTheirStatus()
    {
        var states = new List<string>();
        var unified = new UnifiedControlIF();
        // Subscribed before InitializeDevice, so connection state changes made during
        // initialization are also delivered.
        unified.SetDeviceConnectionState += (num, state) => states.Add(num + ":" + state);
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Pump());
        unified.InitializeDevice();
        try
        {
            // Both modules sit on one demo engine, which the unified control connected.
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            Assert.True(demo.Connected);
            // A second ConnectModule returns -1 for both component ids, because the unified
            // control has already connected each of them.
            Assert.Equal(-1, demo.ConnectModule(Calvetix.LCDriver.CommonData.EnumComponentID.SYSCON, 0, new[] { "other" }));
            Assert.Equal(-1, demo.ConnectModule(Calvetix.LCDriver.CommonData.EnumComponentID.ISO, 0, new[] { "other" }));

            XElement syscon = Status(unified, 0), pump = Status(unified, 1);
            Assert.Equal(new[] { "SysconStatus", "eOnline" }, new[] { syscon.Name.LocalName, syscon.Element("ConnectionState").Value });
            Assert.Equal(new[] { "PumpStatus", "eOnline" }, new[] { pump.Name.LocalName, pump.Element("ConnectionState").Value });

            unified.TerminateDevice();
            // TerminateDevice disconnects the shared engine, so the Dispose call in finally runs
            // on a terminated system.
            Assert.False(demo.Connected);
        }
        finally { unified.Dispose(); }
    }

    [Fact]
    public void CommandsReachTheModuleOfTheirDeviceNumber()
    {
        UnifiedControlIF unified = DemoSystem();
        try
        {
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            // PumpOn sent to device 0 reaches the controller: the reply carries OK, the demo
            // engine's pump flag is set, and the next status read shows it.
            Assert.Contains(">OK<", Request(unified, 0, "PumpOn", string.Empty));
            Assert.True(demo.PumpOn);
            Assert.Equal("true", Status(unified, 0).Element("PumpOn").Value);

            // Flow is set as a property of the "method" resource on device 1, and the demo
            // parameter slot 0 then holds it as the float 1.25.
            var flow = new ResourceRequestHelper { ResourceID = "method" };
            flow.AddProperty("Flow", 1.25);
            Assert.Contains(">OK<", Request(unified, 1, "SetProperty", flow.Serialize()));
            Assert.Equal(1.25f, demo.Par.GetValue(0));
        }
        finally { unified.Dispose(); }
    }

    // ---- rules and error paths ----

    [Fact]
    public void DeviceNumbersAreConfiguredOnceAndUnknownOnesAreRefused()
    {
        var unified = new UnifiedControlIF();
        unified.SetConfigSettings(0, Syscon());
        // A device number that is already configured is refused, whatever module the second
        // configuration describes.
        Assert.Throws<UCControlException>(() => unified.SetConfigSettings(0, Pump()));
        // An unconfigured device number throws, and the exception message names that number.
        var unknown = Assert.Throws<UCControlException>(() => Status(unified, 7));
        Assert.Contains("7", unknown.Message);
    }

    [Fact]
    public void InitializationNeedsExactlyOneSystemController()
    {
        var pumpOnly = new UnifiedControlIF();
        pumpOnly.SetConfigSettings(1, Pump());
        // Without a system controller, initialization throws before anything connects, so the demo
        // engine stays disconnected.
        Assert.Throws<UCControlException>(() => pumpOnly.InitializeDevice());
        Assert.False(Field<DemoEngine>(pumpOnly, "_cbmDemo").Connected);

        var twoControllers = new UnifiedControlIF();
        twoControllers.SetConfigSettings(0, Syscon());
        // A second controller is refused already at configuration time, even under a new device
        // number and a new UnitID.
        Assert.Throws<UCControlException>(() => twoControllers.SetConfigSettings(2, Syscon("UnitID", "SC-2")));
    }

    [Fact]
    public void TcpConnectionInfoSetsTheControllerAndPdaAddresses()
    {
        var unified = new UnifiedControlIF();
        unified.SetConfigSettings(0, Syscon());
        // With TCPIP, Address goes to the controller connection, and a first semicolon-separated
        // SubAddress field of the form PDA:address gives the PDA connection its address.
        unified.SetConnectionInfo(0, new Connection { Type = CbmConnectionType.TCPIP, Address = "10.0.0.5", SubAddress = "PDA:10.0.0.6;x" });
        Assert.Equal("10.0.0.5", Field<Calvetix.LCDriver.CBM20A.CbmNet.CbmConnection>(unified, "_cbm").Address);
        Assert.Equal("10.0.0.6", Field<Calvetix.LCDriver.CBM20A.CbmNet.PdaConnection_M20A>(unified, "_m20A").Address);

        // Only the first field may name the PDA; other connection types leave the addresses alone.
        unified.SetConnectionInfo(0, new Connection { Type = CbmConnectionType.TCPIP, Address = "10.0.0.7", SubAddress = "x;PDA:10.0.0.8" });
        // When the first field does not name the PDA, its address is cleared rather than kept from
        // the earlier call.
        Assert.Equal("", Field<Calvetix.LCDriver.CBM20A.CbmNet.PdaConnection_M20A>(unified, "_m20A").Address);
        unified.SetConnectionInfo(0, new Connection { Type = "USB", Address = "10.0.0.9", SubAddress = "PDA:10.0.0.10" });
        // The USB call left the controller at the address from the previous TCPIP call.
        Assert.Equal("10.0.0.7", Field<Calvetix.LCDriver.CBM20A.CbmNet.CbmConnection>(unified, "_cbm").Address);
    }
}
